// Stands in for the counter ("Balcão") app's API (ENDPOINT_BALCAO, PDV buscaIntegracoes): POST api/integracoes/buscar-pendentes,
// served on the stand-in itself under /balcao/ (ENDPOINT_BALCAO = http://127.0.0.1:<port>/balcao/).
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.Data.SqlClient;

namespace ServicosStandIn;

/// <summary>
/// The app's backend puts its orders into the store's own database (VendaIntegracaoC/D), where the PDV imports them
/// and moves their Situacao on; so the pending orders are read from that database, whose connection string is in
/// balcao/conexao.txt of the data folder (read on every call): the rows of the company asked for whose Situacao is
/// still 'P' (or null).
/// </summary>
public class Balcao : IServico
{
    public string[] Prefixos => ["/balcao/"];

    public Resposta Responder(Requisicao r)
    {
        if (r.Caminho != "/balcao/api/integracoes/buscar-pendentes")
            return Resposta.Json(404, new { success = false, message = "Recurso não encontrado: " + r.Caminho });
        if (r.Metodo != "POST")
            return Resposta.Json(405, new { success = false, message = "Use POST." });
        string codEmp;
        try { codEmp = r.Json?["codEmp"]?.ToString(); }
        catch (JsonException) { codEmp = null; }
        if (!int.TryParse(codEmp, out int empresa))
            return Resposta.Json(400, new { success = false, message = "Informe codEmp (código da empresa)." });
        string arquivo = Path.Combine(Program.Pasta("balcao"), "conexao.txt");
        if (!File.Exists(arquivo))
            return Resposta.Json(503, new { success = false, message = "Banco da loja não configurado (balcao/conexao.txt)." });
        var pedidos = new JsonArray();
        using (var conn = new SqlConnection(File.ReadAllText(arquivo).Trim()))
        {
            conn.Open();
            var comando = new SqlCommand(@"select ID, Plataforma, NumeroVenda, Cliente, Total, Data from VendaIntegracaoC
                                           where isnull(Situacao, 'P') = 'P' and CodEmp = @CodEmp order by Data desc", conn);
            comando.Parameters.AddWithValue("@CodEmp", empresa);
            using var leitor = comando.ExecuteReader();
            while (leitor.Read())
                pedidos.Add(new JsonObject
                {
                    ["id"] = leitor["ID"] as string,
                    ["plataforma"] = leitor["Plataforma"] as string,
                    ["numeroVenda"] = leitor["NumeroVenda"] as string,
                    ["cliente"] = leitor["Cliente"] as string,
                    ["total"] = leitor["Total"] is decimal total ? total : null,
                    ["data"] = leitor["Data"] is DateTime data ? data.ToString("yyyy-MM-ddTHH:mm:ss") : null,
                });
        }
        return Resposta.Json(200, new JsonObject { ["success"] = true, ["data"] = pedidos });
    }
}
