// Stands in for the delivery status API (URL_API_STATUS_DELIVERY, SincronizadorStatusDeliveryPDV: the PDV posts each
// order's new situation), served on the stand-in itself under /delivery/ (URL_API_STATUS_DELIVERY = http://127.0.0.1:<port>/delivery/status).
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ServicosStandIn;

/// <summary>
/// POST /delivery/status takes the JSON of AtualizacaoStatusDeliveryApiRequest (CNPJ, Plataforma, ID and Situacao
/// required, else 400). The Bearer token (TOKEN_API_STATUS_DELIVERY) that a CNPJ first came with is bound to it in
/// delivery/{cnpj}/token.txt; a call for that CNPJ with another token, or none, is refused 401. Each order is kept as
/// delivery/{cnpj}/{plataforma}-{id}.json: its current situation and the history of every one received.
/// GET /_delivery/pedidos?cnpj=… lists a company's orders.
/// </summary>
public class StatusDelivery : IServico
{
    public string[] Prefixos => ["/delivery/", "/_delivery/"];

    private static readonly object trava = new();

    public Resposta Responder(Requisicao r)
    {
        if (r.Caminho == "/_delivery/pedidos" && r.Metodo == "GET")
        {
            string empresa = string.Concat((r.Consulta.GetValueOrDefault("cnpj") ?? "").Where(char.IsDigit));
            if (empresa == "")
                return Resposta.Json(400, new { sucesso = false, mensagem = "Informe cnpj." });
            var lista = new JsonArray();
            lock (trava)
                foreach (var arquivo in Directory.GetFiles(Program.Pasta(Path.Combine("delivery", empresa)), "*.json").Order())
                    lista.Add(JsonNode.Parse(File.ReadAllText(arquivo)));
            return Resposta.Json(200, lista);
        }
        if (r.Caminho != "/delivery/status")
            return Resposta.Json(404, new { sucesso = false, mensagem = "Recurso não encontrado: " + r.Caminho });
        if (r.Metodo != "POST")
            return Resposta.Json(405, new { sucesso = false, mensagem = "Use POST." });
        JsonObject pedido;
        try { pedido = r.Json as JsonObject; }
        catch (JsonException) { pedido = null; }
        string Campo(string nome) => pedido?[nome] is JsonValue v && v.TryGetValue(out string s) ? s.Trim() : "";
        string cnpj = string.Concat(Campo("CNPJ").Where(char.IsDigit));
        var faltam = new[] { "CNPJ", "Plataforma", "ID", "Situacao" }.Where(c => (c == "CNPJ" ? cnpj : Campo(c)) == "").ToList();
        if (faltam.Count > 0)
            return Resposta.Json(400, new { sucesso = false, mensagem = "Campos obrigatórios não informados: " + string.Join(", ", faltam) + "." });
        string token = r.Cabecalho("Authorization") is string a && a.StartsWith("Bearer ") ? a[7..].Trim() : "";
        lock (trava)
        {
            string pasta = Program.Pasta(Path.Combine("delivery", cnpj));
            string arquivoToken = Path.Combine(pasta, "token.txt");
            if (!File.Exists(arquivoToken) && token != "")
                File.WriteAllText(arquivoToken, token);
            if (File.Exists(arquivoToken) && File.ReadAllText(arquivoToken) != token)
                return Resposta.Json(401, new { sucesso = false, mensagem = "Token inválido para o CNPJ " + cnpj + "." });
            string nome = string.Concat((Campo("Plataforma") + "-" + Campo("ID")).Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
            string arquivo = Path.Combine(pasta, nome + ".json");
            var atual = File.Exists(arquivo) ? JsonNode.Parse(File.ReadAllText(arquivo)).AsObject() : new JsonObject { ["Historico"] = new JsonArray() };
            var historico = atual["Historico"].AsArray();
            atual.Remove("Historico");
            foreach (var campo in pedido)
                atual[campo.Key] = campo.Value?.DeepClone();
            atual["CNPJ"] = cnpj;
            atual["RecebidoEm"] = DateTime.Now.ToString("s");
            historico.Add(atual.DeepClone());
            atual["Historico"] = historico;
            File.WriteAllText(arquivo, atual.ToJsonString());
            return Resposta.Json(200, new JsonObject { ["sucesso"] = true, ["pedido"] = atual.DeepClone() });
        }
    }
}
