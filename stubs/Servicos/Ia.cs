// Stands in for the AI service of URL_API_IA (an OpenAI-style API: chat/completions and images/generations,
// IAssistenteDeVendas), served on the stand-in itself under /ia/ (URL_API_IA = http://127.0.0.1:<port>/ia/v1/).
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace ServicosStandIn;

/// <summary>
/// The one key it takes (Bearer) is in ia/chave.txt of the data folder, made at random at the first start;
/// CHAVE_API_IA must hold it. Each answer is built from the request: a tax suggestion fills the "CHAVE: &lt;…&gt;"
/// lines asked for from the product words it knows, any other question is answered from its own lines; an
/// image is drawn in the colours the prompt names.
/// </summary>
public class Ia : IServico
{
    public string[] Prefixos => ["/ia/"];

    private static string ArquivoChave => Path.Combine(Program.Pasta("ia"), "chave.txt");

    public Ia()
    {
        if (!File.Exists(ArquivoChave))
            File.WriteAllText(ArquivoChave, "sk-" + RandomNumberGenerator.GetHexString(32, true));
    }

    // NCM of the goods a shop sells most, by the first word of their description
    private static readonly Dictionary<string, (string ncm, string descricao)> ncms = new()
    {
        ["ARROZ"] = ("10063021", "Arroz semibranqueado ou branqueado, polido ou brunido, não parboilizado"),
        ["FEIJAO"] = ("07133319", "Feijão comum, seco, em grão, exceto para semeadura"),
        ["CAFE"] = ("09012100", "Café torrado, não descafeinado"),
        ["ACUCAR"] = ("17019900", "Outros açúcares de cana, no estado sólido"),
        ["LEITE"] = ("04012010", "Leite UHT (Ultra High Temperature)"),
        ["OLEO"] = ("15079011", "Óleo de soja refinado, em recipientes com capacidade inferior ou igual a 5 l"),
        ["BISCOITO"] = ("19053100", "Bolachas e biscoitos adicionados de edulcorante"),
        ["REFRIGERANTE"] = ("22021000", "Águas, incluindo as minerais e as gaseificadas, adicionadas de açúcar ou de outros edulcorantes"),
        ["CERVEJA"] = ("22030000", "Cervejas de malte"),
    };

    public Resposta Responder(Requisicao r)
    {
        if (r.Metodo != "POST")
            return Resposta.Texto(405, "use POST");
        if (r.Cabecalho("Authorization") != "Bearer " + File.ReadAllText(ArquivoChave).Trim())
            return Resposta.Json(401, new { error = new { message = "Incorrect API key provided.", type = "invalid_request_error", code = "invalid_api_key" } });
        var pedido = r.Json;
        if (r.Caminho.EndsWith("/chat/completions"))
        {
            // Only the last user message is read. The system message and earlier turns, which the
            // real API passes to the model, are ignored.
            var usuario = pedido["messages"].AsArray().LastOrDefault(m => (string)m["role"] == "user");
            string pergunta = (string)usuario?["content"] ?? "";
            string texto = Responder(pergunta);
            return Resposta.Json(200, new
            {
                id = "chatcmpl-" + RandomNumberGenerator.GetHexString(24, true),
                @object = "chat.completion",
                created = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                model = (string)pedido["model"] ?? "padrao",
                choices = new[] { new { index = 0, message = new { role = "assistant", content = texto }, finish_reason = "stop" } },
                usage = new { prompt_tokens = pergunta.Split(' ').Length, completion_tokens = texto.Split(' ').Length, total_tokens = pergunta.Split(' ').Length + texto.Split(' ').Length },
            });
        }
        if (r.Caminho.EndsWith("/images/generations"))
        {
            string prompt = (string)pedido["prompt"] ?? "";
            var tamanho = ((string)pedido["size"] ?? "1024x1024").Split('x').Select(int.Parse).ToArray();
            return Resposta.Json(200, new { created = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), data = new[] { new { b64_json = Convert.ToBase64String(Imagem(prompt, tamanho[0], tamanho[1])), revised_prompt = prompt } } });
        }
        return Resposta.Texto(404, "recurso desconhecido: " + r.Caminho);
    }

    private static string Responder(string pergunta)
    {
        var pedidos = Regex.Matches(pergunta, @"^([^:\n]+): <[^>\n]*>$", RegexOptions.Multiline);
        if (pedidos.Count > 0)
        {
            string produto = Regex.Match(pergunta, @"Produto: ([^\n(]+?)(?: \(EAN|\. Empresa|\n|$)").Groups[1].Value.Trim();
            string palavras = SemAcentos(produto).ToUpperInvariant();
            var achado = ncms.FirstOrDefault(n => Regex.IsMatch(palavras, @"\b" + n.Key));
            if (achado.Key == null)
                return $"Não identifiquei a classificação fiscal de \"{produto}\". Informe uma descrição mais completa (tipo, marca e embalagem).";
            bool dentroDoEstado = pergunta.Contains("dentro do estado", StringComparison.OrdinalIgnoreCase);
            return string.Join("\n", pedidos.Select(p => p.Groups[1].Value + ": " + (p.Groups[1].Value.ToUpperInvariant() switch
            {
                "NCM" => achado.Value.ncm,
                "DESCRIÇÃO NCM" => achado.Value.descricao,
                "CFOP" => dentroDoEstado ? "5102" : "6102",
                _ => "0",
            })));
        }
        var linhas = pergunta.Split('\n').Select(l => l.Trim()).Where(l => l != "").ToList();
        string ultima = linhas.Count == 0 ? "" : linhas[^1];
        int doisPontos = ultima.LastIndexOf(": ");
        string questao = doisPontos >= 0 && doisPontos + 2 < ultima.Length ? ultima[(doisPontos + 2)..] : ultima;
        var texto = new StringBuilder($"Sobre \"{questao}\":");
        foreach (var dado in linhas.Skip(1).Take(linhas.Count - 2))
            texto.Append("\n- aproveite: " + dado);
        if (linhas.Count <= 2)
            texto.Append(" acompanhe as vendas do dia no PDV e compare com a semana anterior.");
        return texto.ToString();
    }

    private static string SemAcentos(string s) =>
        string.Concat(s.Normalize(NormalizationForm.FormD).Where(c => System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark));

    private static readonly Dictionary<string, byte[]> cores = new()
    {
        ["VERMELHO"] = [220, 30, 30], ["AMARELO"] = [250, 210, 20], ["AZUL"] = [30, 80, 200], ["VERDE"] = [30, 160, 60],
        ["LARANJA"] = [245, 130, 20], ["PRETO"] = [0, 0, 0], ["BRANCO"] = [255, 255, 255],
    };

    /// <summary>A PNG in horizontal bands of the colours the prompt names (else one colour from its hash).</summary>
    private static byte[] Imagem(string prompt, int largura, int altura)
    {
        string texto = SemAcentos(prompt).ToUpperInvariant();
        var faixas = cores.Where(c => texto.Contains(c.Key)).OrderBy(c => texto.IndexOf(c.Key)).Select(c => c.Value).ToList();
        if (faixas.Count == 0)
            faixas.Add(SHA256.HashData(Encoding.UTF8.GetBytes(prompt))[..3]);
        var bruto = new MemoryStream();
        for (int y = 0; y < altura; y++)
        {
            bruto.WriteByte(0);
            var cor = faixas[y * faixas.Count / altura];
            for (int x = 0; x < largura; x++)
                bruto.Write(cor);
        }
        var dados = new MemoryStream();
        using (var z = new ZLibStream(dados, CompressionLevel.Optimal, true))
            bruto.WriteTo(z);
        var png = new MemoryStream();
        png.Write([137, 80, 78, 71, 13, 10, 26, 10]);
        var cabecalho = new byte[13];
        System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(cabecalho, largura);
        System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(cabecalho.AsSpan(4), altura);
        cabecalho[8] = 8; cabecalho[9] = 2;
        Bloco(png, "IHDR", cabecalho);
        Bloco(png, "IDAT", dados.ToArray());
        Bloco(png, "IEND", []);
        return png.ToArray();
    }

    private static void Bloco(Stream png, string tipo, byte[] dados)
    {
        var cabeca = new byte[4];
        System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(cabeca, dados.Length);
        png.Write(cabeca);
        var corpo = Encoding.ASCII.GetBytes(tipo).Concat(dados).ToArray();
        png.Write(corpo);
        uint crc = 0xFFFFFFFF;
        foreach (byte b in corpo)
        {
            crc ^= b;
            for (int i = 0; i < 8; i++)
                crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
        }
        System.Buffers.Binary.BinaryPrimitives.WriteUInt32BigEndian(cabeca, ~crc);
        png.Write(cabeca);
    }
}
