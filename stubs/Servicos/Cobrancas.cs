// Stands in for the banks' and payment services' ledgers: each charge (boleto or PIX) a service registers is
// kept as one JSON file in the data folder; it stays open until the stand-in's pay call
// (POST /_pagar/{id}, a test's or a person's call) marks it paid. No charge is paid on its own.
using System.Text.Json.Nodes;

namespace ServicosStandIn;

public class Cobrancas : IServico
{
    private static readonly object trava = new();

    public string[] Prefixos => ["/_pagar/", "/_cobrancas"];

    /// <summary>Registers a charge of servico (its own fields in dados) and returns it with its Id, Status "ABERTA".</summary>
    public static JsonObject Nova(string servico, decimal valor, JsonObject dados)
    {
        lock (trava)
        {
            dados ??= new JsonObject();
            dados["id"] ??= Guid.NewGuid().ToString("N")[..20];
            dados["servico"] = servico;
            dados["valor"] = valor;
            dados["status"] = "ABERTA";
            dados["criadaEm"] = DateTime.Now.ToString("s");
            Gravar(dados);
            return dados;
        }
    }

    public static JsonObject Ler(string id)
    {
        string arquivo = Arquivo(id);
        lock (trava)
            return File.Exists(arquivo) ? JsonNode.Parse(File.ReadAllText(arquivo)).AsObject() : null;
    }

    /// <summary>The charges of one service, oldest first.</summary>
    public static List<JsonObject> Todas(string servico)
    {
        lock (trava)
            return Directory.GetFiles(Program.Pasta("cobrancas"), "*.json")
                .Select(f => JsonNode.Parse(File.ReadAllText(f)).AsObject())
                .Where(c => (string)c["servico"] == servico)
                .OrderBy(c => (string)c["criadaEm"]).ToList();
    }

    public static void Gravar(JsonObject cobranca)
    {
        lock (trava)
            File.WriteAllText(Arquivo((string)cobranca["id"]), cobranca.ToJsonString());
    }

    public static bool Paga(JsonObject cobranca) => (string)cobranca["status"] == "PAGA";

    private static string Arquivo(string id) =>
        Path.Combine(Program.Pasta("cobrancas"), string.Concat(id.Where(char.IsLetterOrDigit)) + ".json");

    /// <summary>POST /_pagar/{id}: marks the charge paid now, with its own amount. GET /_cobrancas?servico=X lists them.</summary>
    public Resposta Responder(Requisicao r)
    {
        if (r.Caminho.StartsWith("/_cobrancas"))
            return Resposta.Json(200, new JsonArray(Todas(r.Consulta.GetValueOrDefault("servico") ?? "").Select(c => (JsonNode)c.DeepClone()).ToArray()));
        if (r.Metodo != "POST")
            return Resposta.Texto(405, "use POST /_pagar/{id}");
        lock (trava)
        {
            var cobranca = Ler(r.Caminho["/_pagar/".Length..]);
            if (cobranca == null)
                return Resposta.Texto(404, "cobrança não encontrada");
            cobranca["status"] = "PAGA";
            cobranca["pagoEm"] = DateTime.Now.ToString("s");
            Gravar(cobranca);
            return Resposta.Json(200, cobranca);
        }
    }
}
