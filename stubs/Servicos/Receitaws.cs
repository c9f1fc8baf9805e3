// Stands in for receitaws (receitaws.com.br/v1/cnpj/{cnpj}, ConsultaCNPJ): the companies' public register by CNPJ.
using System.Text.Json.Nodes;

namespace ServicosStandIn;

/// <summary>
/// Its register is receitaws/{cnpj}.json in the data folder, put in by POST /_receitaws/{cnpj} on the stand-in
/// (the company's fields as receitaws has them: nome, fantasia, logradouro, numero, municipio, uf, …). A CNPJ
/// whose check digits are wrong is refused, one not registered is not found; both as receitaws answers them
/// (status "ERROR" and its message).
/// </summary>
public class Receitaws : IServico
{
    public string[] Hosts => ["receitaws.com.br"];

    public string[] Prefixos => ["/_receitaws/"];

    public Resposta Responder(Requisicao r)
    {
        bool registro = r.Caminho.StartsWith("/_receitaws/");
        string cnpj = string.Concat(r.Caminho.Split('/').Last().Where(char.IsDigit));
        if (!registro && !r.Caminho.StartsWith("/v1/cnpj/"))
            return Resposta.Texto(404, "não encontrado: " + r.Caminho);
        if (!Valido(cnpj))
            return Resposta.Json(registro ? 400 : 200, new { status = "ERROR", message = "CNPJ inválido" });
        string arquivo = Path.Combine(Program.Pasta("receitaws"), cnpj + ".json");
        if (registro)
        {
            if (r.Metodo != "POST")
                return Resposta.Texto(405, "use POST /_receitaws/{cnpj}");
            var empresa = r.Json.AsObject();
            empresa["cnpj"] = Convert.ToUInt64(cnpj).ToString(@"00\.000\.000\/0000\-00");
            empresa["status"] = "OK";
            File.WriteAllText(arquivo, empresa.ToJsonString());
            return Resposta.Json(201, empresa);
        }
        if (!File.Exists(arquivo))
            return Resposta.Json(200, new { status = "ERROR", message = "CNPJ não encontrado na base da Receita Federal" });
        var encontrada = JsonNode.Parse(File.ReadAllText(arquivo)).AsObject();
        encontrada["ultima_atualizacao"] = File.GetLastWriteTimeUtc(arquivo).ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
        encontrada["billing"] = new JsonObject { ["free"] = true, ["database"] = true };
        return Resposta.Json(200, encontrada);
    }

    /// <summary>14 digits, not all equal, with both modulo-11 check digits right.</summary>
    private static bool Valido(string cnpj)
    {
        if (cnpj.Length != 14 || cnpj.Distinct().Count() == 1)
            return false;
        for (int n = 12; n <= 13; n++)
        {
            int soma = 0;
            for (int i = 0; i < n; i++)
                soma += (cnpj[i] - '0') * ((n - 1 - i) % 8 + 2);
            int resto = soma % 11;
            if (cnpj[n] - '0' != (resto < 2 ? 0 : 11 - resto))
                return false;
        }
        return true;
    }
}
