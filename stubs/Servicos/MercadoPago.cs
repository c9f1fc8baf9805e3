// Stands in for Mercado Pago's payments API (api.mercadopago.com: /v1/payments create, get and search, as BoletoAPI,
// QRCodePixDinamico, FrmCaixa_MercadoPago and ConciliacaoMercadoPagoAPI call it) and its boleto ticket page
// (www.mercadopago.com.br/payments/{id}/ticket).
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace ServicosStandIn;

/// <summary>
/// The access token must have the form of Mercado Pago's private tokens (APP_USR- or TEST-, 16 digits, 6 digits,
/// 32 hex, 9 digits); any other is refused 401. Each token is an account: it sees only its own payments. A PIX
/// payment gets its dynamic BR Code (no QR image: the program draws it, or goes on without it); a boleto
/// (bolbradesco) gets the Bradesco barcode, typed line and ticket PDF. A payment is "pending" until the pay
/// call, then "approved" with date_approved and the amounts.
/// </summary>
public class MercadoPago : IServico
{
    private const string Servico = "mercadopago";
    private static readonly Regex formaToken = new(@"^(APP_USR|TEST)-\d{16}-\d{6}-[0-9a-f]{32}-\d{9}$");
    private static readonly object trava = new();

    public string[] Hosts => ["api.mercadopago.com", "www.mercadopago.com.br"];

    public Resposta Responder(Requisicao r)
    {
        if (r.Host == "www.mercadopago.com.br")
        {
            var m = Regex.Match(r.Caminho, @"^/payments/(\d+)/ticket$");
            var boleto = m.Success ? Cobrancas.Ler(m.Groups[1].Value) : null;
            return boleto == null || (string)boleto["servico"] != Servico || (string)boleto["payment_method_id"] != "bolbradesco"
                ? Resposta.Texto(404, "boleto não encontrado")
                : Resposta.Bytes(200, BoletoPdf.Gerar("237 - BANCO BRADESCO (MERCADO PAGO)", [
                    "Pagador: " + boleto["payer"]?["first_name"] + " " + boleto["payer"]?["last_name"] + " - " + boleto["payer"]?["identification"]?["number"],
                    "Vencimento: " + DateTime.Parse((string)boleto["vencimento"], CultureInfo.InvariantCulture).ToString("dd/MM/yyyy"),
                    "Valor: R$ " + ((decimal)boleto["valor"]).ToString("N2", new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "." }),
                    "Nosso número: " + boleto["nossoNumero"] + "   " + boleto["description"],
                ], (string)boleto["linhaDigitavel"], (string)boleto["codigoBarras"]), "application/pdf");
        }
        string token = (r.Cabecalho("Authorization") ?? "") is var a && a.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? a[7..].Trim() : "";
        // Any token of this shape is accepted and becomes its own account; Mercado Pago accepts
        // only tokens it has issued and answers 401 to any other, however well formed.
        if (!formaToken.IsMatch(token))
            return Resposta.Json(401, new { message = "invalid access token", error = "unauthorized", status = 401, cause = Array.Empty<object>() });
        string conta = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(token)))[..16];
        var daConta = Cobrancas.Todas(Servico).Where(c => (string)c["conta"] == conta).ToList();

        if (r.Metodo == "POST" && r.Caminho == "/v1/payments")
            return Criar(r, conta, daConta);
        if (r.Metodo == "GET" && r.Caminho == "/v1/payments/search")
            return Pesquisar(r, daConta);
        if (r.Metodo == "GET" && r.Caminho.StartsWith("/v1/payments/"))
        {
            var pagamento = daConta.FirstOrDefault(c => (string)c["id"] == r.Caminho["/v1/payments/".Length..]);
            return pagamento == null
                ? Resposta.Json(404, new { message = "Payment not found", error = "not_found", status = 404, cause = new[] { new { code = 2000, description = "Payment not found" } } })
                : Resposta.Json(200, Pagamento(pagamento));
        }
        return Resposta.Json(404, new { message = "resource not found", error = "not_found", status = 404 });
    }

    private static Resposta Criar(Requisicao r, string conta, List<JsonObject> daConta)
    {
        var pedido = r.Json.AsObject();
        string metodo = (string)pedido["payment_method_id"], email = (string)pedido["payer"]?["email"];
        decimal valor = pedido["transaction_amount"]?.GetValue<decimal>() ?? 0;
        // Only pix and bolbradesco are accepted here, while Mercado Pago's payments API also takes
        // cards and other payment methods.
        if (valor <= 0 || metodo is not ("pix" or "bolbradesco") || string.IsNullOrWhiteSpace(email) || !email.Contains('@'))
            return Resposta.Json(400, new { message = "transaction_amount, payment_method_id (pix, bolbradesco) and payer.email are required", error = "bad_request", status = 400 });
        string idempotencia = r.Cabecalho("X-Idempotency-Key");
        lock (trava)
        {
            var repetido = idempotencia == null ? null : daConta.FirstOrDefault(c => (string)c["idempotencia"] == idempotencia);
            if (repetido != null)
                return Resposta.Json(201, Pagamento(repetido));
            string id;
            do id = RandomNumberGenerator.GetInt32(100_000_000, 999_999_999).ToString() + RandomNumberGenerator.GetInt32(10, 99);
            while (Cobrancas.Ler(id) != null);
            var dados = new JsonObject
            {
                ["id"] = id, ["conta"] = conta, ["idempotencia"] = idempotencia, ["payment_method_id"] = metodo,
                ["description"] = (string)pedido["description"], ["external_reference"] = (string)pedido["external_reference"],
                ["payer"] = pedido["payer"]?.DeepClone(), ["date_of_expiration"] = (string)pedido["date_of_expiration"],
            };
            DateTimeOffset.TryParse((string)pedido["date_of_expiration"], CultureInfo.InvariantCulture, DateTimeStyles.None, out var expira);
            if (metodo == "pix")
                dados["qr_code"] = BrCode.Gerar("pix-qr.mercadopago.com/instore/o/v2/" + Guid.NewGuid(), valor, "MERCADO PAGO", "OSASCO", "", true);
            else
            {
                // Bradesco free field: agency, portfolio 09, nosso número (11), account, 0; the nosso número's digit is modulo 11 with weights 2..7 over portfolio and number
                string nossoNumero = id.PadLeft(11, '0'), carteira = "09";
                int soma = 0;
                for (int i = 0, peso = 2; i < 13; i++, peso = peso == 7 ? 2 : peso + 1)
                    soma += ((carteira + nossoNumero)[12 - i] - '0') * peso;
                int resto = soma % 11;
                DateTime vencimento = expira == default ? DateTime.Today.AddDays(3) : expira.Date;
                string codigo = Febraban.CodigoBarras("237", vencimento, valor, "3381" + carteira + nossoNumero + "0183385" + "0");
                dados["nossoNumero"] = carteira + "/" + nossoNumero + "-" + (resto == 0 ? "0" : resto == 1 ? "P" : (11 - resto).ToString());
                dados["vencimento"] = vencimento.ToString("yyyy-MM-dd");
                dados["codigoBarras"] = codigo;
                dados["linhaDigitavel"] = Febraban.LinhaDigitavel(codigo);
            }
            return Resposta.Json(201, Pagamento(Cobrancas.Nova(Servico, valor, dados)));
        }
    }

    private static Resposta Pesquisar(Requisicao r, List<JsonObject> daConta)
    {
        string campo = r.Consulta.GetValueOrDefault("range") ?? "date_created";
        var pagamentos = daConta.Select(Pagamento).Where(p =>
        {
            if (r.Consulta.TryGetValue("status", out var status) && (string)p["status"] != status) return false;
            if (r.Consulta.TryGetValue("external_reference", out var referencia) && (string)p["external_reference"] != referencia) return false;
            if (!DateTimeOffset.TryParse((string)p[campo], CultureInfo.InvariantCulture, DateTimeStyles.None, out var data)) return false;
            if (r.Consulta.TryGetValue("begin_date", out var de) && data < DateTimeOffset.Parse(de, CultureInfo.InvariantCulture)) return false;
            return !r.Consulta.TryGetValue("end_date", out var ate) || data <= DateTimeOffset.Parse(ate, CultureInfo.InvariantCulture);
        }).OrderBy(p => (string)p[r.Consulta.GetValueOrDefault("sort") ?? "date_created"] ?? (string)p["date_created"]).ToList();
        if (r.Consulta.GetValueOrDefault("criteria") == "desc")
            pagamentos.Reverse();
        int limite = int.TryParse(r.Consulta.GetValueOrDefault("limit"), out int l) ? Math.Clamp(l, 1, 1000) : 30;
        int inicio = int.TryParse(r.Consulta.GetValueOrDefault("offset"), out int o) ? Math.Max(o, 0) : 0;
        return Resposta.Json(200, new JsonObject
        {
            ["paging"] = new JsonObject { ["total"] = pagamentos.Count, ["limit"] = limite, ["offset"] = inicio },
            ["results"] = new JsonArray(pagamentos.Skip(inicio).Take(limite).Select(p => (JsonNode)p).ToArray()),
        });
    }

    /// <summary>The payment as the API shows it, from the ledger's charge.</summary>
    private static JsonObject Pagamento(JsonObject c)
    {
        bool pago = Cobrancas.Paga(c);
        decimal valor = (decimal)c["valor"];
        bool pix = (string)c["payment_method_id"] == "pix";
        string ticket = pix ? null : "https://www.mercadopago.com.br/payments/" + c["id"] + "/ticket";
        return new JsonObject
        {
            ["id"] = long.Parse((string)c["id"]),
            ["status"] = pago ? "approved" : "pending",
            ["status_detail"] = pago ? "accredited" : "pending_waiting_" + (pix ? "transfer" : "payment"),
            ["date_created"] = Data((string)c["criadaEm"]),
            ["date_approved"] = pago ? Data((string)c["pagoEm"]) : null,
            ["date_last_updated"] = Data((string)(c["pagoEm"] ?? c["criadaEm"])),
            ["date_of_expiration"] = (string)c["date_of_expiration"],
            ["description"] = (string)c["description"],
            ["external_reference"] = (string)c["external_reference"],
            ["payment_method_id"] = (string)c["payment_method_id"],
            ["payment_type_id"] = pix ? "bank_transfer" : "ticket",
            ["payment_method"] = new JsonObject { ["id"] = (string)c["payment_method_id"], ["type"] = pix ? "bank_transfer" : "ticket" },
            ["currency_id"] = "BRL",
            ["transaction_amount"] = valor,
            ["payer"] = c["payer"]?.DeepClone(),
            ["transaction_details"] = new JsonObject
            {
                ["net_received_amount"] = pago ? valor : 0, ["total_paid_amount"] = valor, ["overpaid_amount"] = 0, ["installment_amount"] = 0,
                ["external_resource_url"] = ticket, ["verification_code"] = pix ? null : (string)c["id"],
            },
            ["barcode"] = pix ? null : new JsonObject { ["content"] = (string)c["codigoBarras"] },
            ["point_of_interaction"] = new JsonObject
            {
                ["type"] = pix ? "PIX" : "TICKET",
                ["transaction_data"] = new JsonObject { ["qr_code"] = (string)c["qr_code"], ["ticket_url"] = ticket },
            },
        };
    }

    private static string Data(string local) => new DateTimeOffset(DateTime.Parse(local, CultureInfo.InvariantCulture)).ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz", CultureInfo.InvariantCulture);
}
