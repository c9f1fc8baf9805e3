// Stands in for C6 Bank's BaaS API (baas-api.c6bank.info and its sandbox baas-api-sandbox.c6bank.info, mutual TLS): the
// token (v1/auth), bank slips (v1/bank_slips) with nosso número, barcode, typed line and PDF, and immediate PIX
// charges (v2/pix/cob) with txid and BR Code, each kept in the charges' ledger.
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json.Nodes;

namespace ServicosStandIn;

public class C6 : IServico
{
    private static readonly Dictionary<string, (string cliente, DateTime expira)> tokens = [];

    public string[] Hosts => ["baas-api.c6bank.info", "baas-api-sandbox.c6bank.info"];

    public bool PedeCertificadoCliente => true;

    public Resposta Responder(Requisicao r)
    {
        if (r.CertificadoCliente == null)
            return Erro(403, "Forbidden", "client certificate required (mutual TLS)");
        if (r.Metodo == "POST" && r.Caminho.TrimEnd('/') == "/v1/auth")
            return Token(r);
        string cliente;
        lock (tokens)
            cliente = tokens.TryGetValue((r.Cabecalho("Authorization") ?? "").Replace("Bearer ", ""), out var t) && t.expira > DateTime.Now ? t.cliente : null;
        if (cliente == null)
            return Erro(401, "Unauthorized", "invalid or expired access token");
        string[] partes = r.Caminho.Trim('/').Split('/');
        if (r.Caminho == "/v1/bank_slips" && r.Metodo == "POST")
            return EmitirBoleto(r, cliente);
        if (r.Caminho == "/v2/pix/cob" && r.Metodo == "POST" || partes.Length == 4 && r.Caminho.StartsWith("/v2/pix/cob/") && r.Metodo == "PUT")
            return CriarPix(r, cliente, partes.Length == 4 ? partes[3] : Guid.NewGuid().ToString("N"));
        int i = partes[0] == "v2" ? 3 : 2;
        var cobranca = partes.Length > i ? Cobrancas.Ler(partes[i]) : null;
        if (cobranca == null || (string)cobranca["servico"] != "c6" || (string)cobranca["cliente"] != cliente)
            return Erro(404, "Not Found", "resource not found: " + r.Caminho);
        bool paga = Cobrancas.Paga(cobranca);
        if (r.Caminho.StartsWith("/v1/bank_slips/") && r.Metodo == "GET")
            return partes.Length == 4 && partes[3] == "pdf" ? Resposta.Bytes(200, Pdf(cobranca), "application/pdf") : Resposta.Json(200, Boleto(cobranca));
        if (r.Caminho.StartsWith("/v2/pix/cob/") && r.Metodo == "PATCH" && !paga)
        {
            // A PATCH here keeps only its status, and one with no status still removes the charge.
            // The PIX API lets a PATCH revise other fields and leaves the status alone when none
            // is sent.
            cobranca["status"] = (string)r.Json["status"] ?? "REMOVIDA_PELO_USUARIO_RECEBEDOR";
            Cobrancas.Gravar(cobranca);
        }
        if (r.Caminho.StartsWith("/v2/pix/cob/") && r.Metodo is "GET" or "PATCH")
            return Resposta.Json(200, Pix(cobranca));
        return Erro(405, "Method Not Allowed", r.Metodo + " " + r.Caminho);
    }

    /// <summary>client_credentials: a client id is bound to the secret it first came with (kept in the data folder).</summary>
    private static Resposta Token(Requisicao r)
    {
        var form = r.Formulario;
        string id = form.GetValueOrDefault("client_id"), segredo = form.GetValueOrDefault("client_secret");
        if (form.GetValueOrDefault("grant_type") != "client_credentials" || string.IsNullOrEmpty(id) || string.IsNullOrEmpty(segredo))
            return Resposta.Json(400, new { error = "invalid_request", error_description = "grant_type client_credentials, client_id and client_secret are required" });
        string arquivo = Path.Combine(Program.Pasta("c6"), "clientes.json");
        lock (tokens)
        {
            if (!Credenciais.Confere(arquivo, id, segredo))
                return Resposta.Json(401, new { error = "invalid_client", error_description = "invalid client_id or client_secret" });
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = (id, DateTime.Now.AddSeconds(600));
            return Resposta.Json(200, new { access_token = token, token_type = "Bearer", expires_in = 600 });
        }
    }

    /// <summary>Bank 336's slip: nosso número (9 digits and its modulo-11 digit) in the free field with the beneficiary code and wallet.</summary>
    private static Resposta EmitirBoleto(Requisicao r, string cliente)
    {
        var pedido = r.Json;
        decimal valor = (decimal?)pedido["amount"] ?? 0;
        string documento = (string)pedido["payer"]?["tax_id"], nome = (string)pedido["payer"]?["name"];
        if (valor <= 0 || !DateTime.TryParse((string)pedido["due_date"], out DateTime vencimento) || documento?.Length is not (11 or 14) || string.IsNullOrEmpty(nome))
            return Erro(400, "Bad Request", "amount, due_date and payer (name, tax_id) are required");
        string sequencia = (Cobrancas.Todas("c6").Count + 1).ToString("D9");
        int digito = 11 - Febraban.Modulo11(sequencia);
        string nossoNumero = sequencia + (digito > 9 ? 0 : digito);
        string codigo = Febraban.CodigoBarras("336", vencimento, valor, string.Concat(cliente.Where(char.IsDigit)).PadLeft(12, '0')[^12..] + nossoNumero + "213");
        var cobranca = Cobrancas.Nova("c6", valor, new JsonObject
        {
            ["id"] = Guid.NewGuid().ToString(), ["tipo"] = "boleto", ["cliente"] = cliente, ["external_reference"] = (string)pedido["external_reference"],
            ["due_date"] = vencimento.ToString("yyyy-MM-dd"), ["pagador"] = nome + " - CPF/CNPJ " + documento, ["beneficiario"] = Nome(r.CertificadoCliente),
            ["our_number"] = nossoNumero, ["barcode"] = codigo, ["digitable_line"] = Febraban.LinhaDigitavel(codigo),
        });
        var resposta = Boleto(cobranca);
        resposta["pdf_base64"] = Convert.ToBase64String(Pdf(cobranca));
        return Resposta.Json(201, resposta);
    }

    private static JsonObject Boleto(JsonObject c)
    {
        bool paga = Cobrancas.Paga(c);
        return new JsonObject
        {
            ["id"] = (string)c["id"], ["external_reference"] = (string)c["external_reference"], ["status"] = paga ? "PAID" : "REGISTERED",
            ["amount"] = (decimal)c["valor"], ["due_date"] = (string)c["due_date"], ["our_number"] = (string)c["our_number"],
            ["barcode"] = (string)c["barcode"], ["digitable_line"] = (string)c["digitable_line"],
            ["paid_amount"] = paga ? (decimal)c["valor"] : null, ["payment_date"] = paga ? ((string)c["pagoEm"])[..10] : null,
        };
    }

    private static byte[] Pdf(JsonObject c) => BoletoPdf.Gerar("336 - C6 BANK", [
        "Beneficiario: " + c["beneficiario"], "Pagador: " + c["pagador"], "Referencia: " + c["external_reference"],
        "Nosso numero: " + c["our_number"], "Vencimento: " + c["due_date"], "Valor: " + ((decimal)c["valor"]).ToString("0.00", CultureInfo.InvariantCulture)],
        (string)c["digitable_line"], (string)c["barcode"]);

    /// <summary>An immediate charge (cob) to the key given, with its dynamic BR Code; txid from the path (PUT) or new (POST).</summary>
    private static Resposta CriarPix(Requisicao r, string cliente, string txid)
    {
        var pedido = r.Json;
        decimal.TryParse((string)pedido["valor"]?["original"], NumberStyles.Number, CultureInfo.InvariantCulture, out decimal valor);
        string chave = (string)pedido["chave"];
        if (valor <= 0 || string.IsNullOrEmpty(chave) || txid.Length is < 26 or > 35 || !txid.All(char.IsLetterOrDigit))
            return Erro(400, "Cobrança inválida", "valor.original maior que zero, chave e txid (26 a 35 letras ou dígitos) são obrigatórios");
        if (Cobrancas.Ler(txid) != null)
            return Erro(409, "Conflict", "txid já utilizado: " + txid);
        string local = r.Host + "/v2/pix/qr/" + Guid.NewGuid().ToString("N");
        var cobranca = Cobrancas.Nova("c6", valor, new JsonObject
        {
            ["id"] = txid, ["tipo"] = "pix", ["cliente"] = cliente, ["chave"] = chave, ["expiracao"] = (int?)pedido["calendario"]?["expiracao"] ?? 86400,
            ["solicitacaoPagador"] = (string)pedido["solicitacaoPagador"], ["location"] = local,
            ["pixCopiaECola"] = BrCode.Gerar(local, valor, Nome(r.CertificadoCliente), "SAO PAULO", txid, true),
        });
        return Resposta.Json(201, Pix(cobranca));
    }

    /// <summary>The cob as the PIX API shows it: ATIVA while open, CONCLUIDA with its pix once paid.</summary>
    private static JsonObject Pix(JsonObject c)
    {
        bool paga = Cobrancas.Paga(c);
        string status = paga ? "CONCLUIDA" : (string)c["status"] == "ABERTA" ? "ATIVA" : (string)c["status"];
        var pix = new JsonObject
        {
            ["calendario"] = new JsonObject { ["criacao"] = (string)c["criadaEm"], ["expiracao"] = (int)c["expiracao"] },
            ["txid"] = (string)c["id"], ["revisao"] = 0, ["location"] = (string)c["location"], ["status"] = status,
            ["valor"] = new JsonObject { ["original"] = ((decimal)c["valor"]).ToString("0.00", CultureInfo.InvariantCulture) },
            ["chave"] = (string)c["chave"], ["solicitacaoPagador"] = (string)c["solicitacaoPagador"], ["pixCopiaECola"] = (string)c["pixCopiaECola"],
        };
        if (paga)
            pix["pix"] = new JsonArray(new JsonObject
            {
                ["endToEndId"] = "E33600000" + ((string)c["id"])[..20], ["txid"] = (string)c["id"], ["horario"] = (string)c["pagoEm"],
                ["valor"] = ((decimal)c["valor"]).ToString("0.00", CultureInfo.InvariantCulture),
            });
        return pix;
    }

    private static string Nome(X509Certificate2 certificado) => certificado.GetNameInfo(X509NameType.SimpleName, false);

    private static Resposta Erro(int status, string titulo, string detalhe) => Resposta.Json(status, new { title = titulo, status, detail = detalhe });
}
