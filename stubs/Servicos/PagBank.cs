// Stands in for PagBank's orders API (api.pagseguro.com and its sandbox sandbox.api.pagseguro.com: POST /orders with a
// PIX QR code and GET /orders/{id}, as PixCobrancaApi's PagBankPixCobrancaProvider calls it).
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace ServicosStandIn;

/// <summary>
/// The Bearer token must have the form of PagBank's tokens (a UUID followed by hex); any other is refused 401.
/// Each host and token is an account that sees only its own orders. An order gets its QR code with the dynamic
/// BR Code; until the pay call it has no charge, then one charge "PAID" with the amount and paid_at.
/// </summary>
public class PagBank : IServico
{
    private const string Servico = "pagbank";
    private static readonly Regex formaToken = new(@"^[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12}[0-9a-fA-F-]*$");
    private static readonly object trava = new();

    public string[] Hosts => ["api.pagseguro.com", "sandbox.api.pagseguro.com"];

    public Resposta Responder(Requisicao r)
    {
        string token = (r.Cabecalho("Authorization") ?? "") is var a && a.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? a[7..].Trim() : "";
        // Any token of this shape is accepted, and with the host it makes its own account; PagBank
        // accepts only tokens it has issued and answers 401 to any other, however well formed.
        if (!formaToken.IsMatch(token))
            return Erro(401, "UNAUTHORIZED", "Invalid credential. Review AUTHORIZATION header", null);
        string conta = r.Host + ":" + Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(token)))[..16];
        var daConta = Cobrancas.Todas(Servico).Where(c => (string)c["conta"] == conta).ToList();

        if (r.Metodo == "POST" && r.Caminho == "/orders")
            return Criar(r, conta, daConta);
        if (r.Metodo == "GET" && r.Caminho.StartsWith("/orders/"))
        {
            var pedido = daConta.FirstOrDefault(c => (string)c["id"] == r.Caminho["/orders/".Length..]);
            return pedido == null ? Erro(404, "NOT_FOUND", "Order not found", null) : Resposta.Json(200, Pedido(pedido));
        }
        return Erro(404, "NOT_FOUND", "Resource not found", null);
    }

    private static Resposta Criar(Requisicao r, string conta, List<JsonObject> daConta)
    {
        var corpo = r.Json.AsObject();
        var cliente = corpo["customer"];
        string documento = (string)cliente?["tax_id"] ?? "";
        if (string.IsNullOrWhiteSpace((string)cliente?["name"]) || !((string)cliente?["email"] ?? "").Contains('@'))
            return Erro(400, "40002", "invalid_parameter", "customer");
        if (documento.Length is not (11 or 14) || !documento.All(char.IsDigit))
            return Erro(400, "40002", "invalid_parameter", "customer.tax_id");
        int centavos = corpo["qr_codes"]?[0]?["amount"]?["value"]?.GetValue<int>() ?? 0;
        if (centavos <= 0)
            return Erro(400, "40002", "invalid_parameter", "qr_codes[0].amount.value");
        string idempotencia = r.Cabecalho("x-idempotency-key");
        lock (trava)
        {
            var repetido = idempotencia == null ? null : daConta.FirstOrDefault(c => (string)c["idempotencia"] == idempotencia);
            if (repetido != null)
                return Resposta.Json(201, Pedido(repetido));
            decimal valor = centavos / 100m;
            var dados = new JsonObject
            {
                ["id"] = "ORDE_" + Guid.NewGuid().ToString().ToUpperInvariant(), ["conta"] = conta, ["idempotencia"] = idempotencia,
                ["reference_id"] = (string)corpo["reference_id"], ["customer"] = cliente.DeepClone(), ["items"] = corpo["items"]?.DeepClone(),
                ["qr_id"] = "QRCO_" + Guid.NewGuid().ToString().ToUpperInvariant(), ["expiration_date"] = (string)corpo["qr_codes"][0]["expiration_date"],
                ["text"] = BrCode.Gerar((r.Host == "api.pagseguro.com" ? "" : "sandbox.") + "api.pagseguro.com/pix/v2/" + Guid.NewGuid().ToString().ToUpperInvariant(), valor, "PAGSEGURO INTERNET", "SAO PAULO", "", true),
            };
            return Resposta.Json(201, Pedido(Cobrancas.Nova(Servico, valor, dados)));
        }
    }

    /// <summary>The order as the API shows it, from the ledger's charge.</summary>
    private static JsonObject Pedido(JsonObject c)
    {
        int centavos = (int)Math.Round((decimal)c["valor"] * 100);
        var pedido = new JsonObject
        {
            ["id"] = (string)c["id"], ["reference_id"] = (string)c["reference_id"], ["created_at"] = Data((string)c["criadaEm"]),
            ["customer"] = c["customer"]?.DeepClone(), ["items"] = c["items"]?.DeepClone(),
            ["qr_codes"] = new JsonArray(new JsonObject
            {
                ["id"] = (string)c["qr_id"], ["expiration_date"] = (string)c["expiration_date"],
                ["amount"] = new JsonObject { ["value"] = centavos }, ["text"] = (string)c["text"], ["arrangements"] = new JsonArray("PIX"),
            }),
        };
        if (Cobrancas.Paga(c))
            pedido["charges"] = new JsonArray(new JsonObject
            {
                ["id"] = "CHAR_" + ((string)c["id"])[5..], ["reference_id"] = (string)c["reference_id"], ["status"] = "PAID",
                ["created_at"] = Data((string)c["pagoEm"]), ["paid_at"] = Data((string)c["pagoEm"]),
                ["amount"] = new JsonObject { ["value"] = centavos, ["currency"] = "BRL", ["summary"] = new JsonObject { ["total"] = centavos, ["paid"] = centavos, ["refunded"] = 0 } },
                ["payment_method"] = new JsonObject { ["type"] = "PIX" },
            });
        return pedido;
    }

    private static Resposta Erro(int status, string codigo, string descricao, string parametro) =>
        Resposta.Json(status, new JsonObject { ["error_messages"] = new JsonArray(new JsonObject { ["code"] = codigo, ["description"] = descricao, ["parameter_name"] = parametro }) });

    private static string Data(string local) => new DateTimeOffset(DateTime.Parse(local, CultureInfo.InvariantCulture)).ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz", CultureInfo.InvariantCulture);
}
