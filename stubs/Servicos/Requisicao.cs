// Stands in for the outside web services: an HTTP/1.1 request as the program's clients send it.
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;

namespace ServicosStandIn;

public class Requisicao
{
    public string Metodo;
    /// <summary>The path without the query, e.g. "/v1/chat/completions".</summary>
    public string Caminho;
    public Dictionary<string, string> Consulta = new();
    /// <summary>The host asked for (CONNECT or Host header), without the port.</summary>
    public string Host;
    public Dictionary<string, string> Cabecalhos = new(StringComparer.OrdinalIgnoreCase);
    public byte[] Corpo = [];
    public X509Certificate2 CertificadoCliente;

    public string Texto => Encoding.UTF8.GetString(Corpo);
    /// <summary>The fields of a form body (application/x-www-form-urlencoded).</summary>
    public Dictionary<string, string> Formulario => Campos(Texto);
    public JsonNode Json => JsonNode.Parse(Texto);
    public string Cabecalho(string nome) => Cabecalhos.TryGetValue(nome, out var v) ? v : null;

    /// <summary>Reads one request (Content-Length or chunked body); null when the client closed the connection.</summary>
    public static Requisicao Ler(Stream s)
    {
        string linha = Linha(s);
        while (linha == "") linha = Linha(s);
        if (linha == null) return null;
        var partes = linha.Split(' ');
        var r = new Requisicao { Metodo = partes[0] };
        string alvo = partes.Length > 1 ? partes[1] : "/";
        for (string l = Linha(s); !string.IsNullOrEmpty(l); l = Linha(s))
        {
            int i = l.IndexOf(':');
            // A repeated header keeps only its last value here, where HTTP lets repeated fields be
            // joined into one comma-separated list.
            if (i > 0) r.Cabecalhos[l[..i].Trim()] = l[(i + 1)..].Trim();
        }
        if (alvo.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || alvo.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
            var uri = new Uri(alvo);
            r.Host = uri.Host;
            alvo = uri.PathAndQuery;
        }
        else if (r.Metodo == "CONNECT")
            r.Host = alvo.Split(':')[0];
        else
            r.Host = (r.Cabecalho("Host") ?? "").Split(':')[0];
        int q = alvo.IndexOf('?');
        r.Caminho = Uri.UnescapeDataString(q < 0 ? alvo : alvo[..q]);
        if (q >= 0)
            r.Consulta = Campos(alvo[(q + 1)..]);
        if (r.Metodo == "CONNECT") return r;
        if (string.Equals(r.Cabecalho("Expect"), "100-continue", StringComparison.OrdinalIgnoreCase))
            Resposta.Escrever(s, "HTTP/1.1 100 Continue\r\n\r\n");
        if ((r.Cabecalho("Transfer-Encoding") ?? "").Contains("chunked", StringComparison.OrdinalIgnoreCase))
        {
            var corpo = new MemoryStream();
            for (int n; (n = Convert.ToInt32(Linha(s).Split(';')[0].Trim(), 16)) > 0; Linha(s))
                corpo.Write(Bytes(s, n));
            // The trailer fields after the last chunk are read and dropped here, not added to the
            // headers as HTTP allows.
            while (!string.IsNullOrEmpty(Linha(s))) { }
            r.Corpo = corpo.ToArray();
        }
        else if (int.TryParse(r.Cabecalho("Content-Length"), out int tamanho))
            r.Corpo = Bytes(s, tamanho);
        return r;
    }

    /// <summary>The name=value pairs of a query string or form body, decoded.</summary>
    private static Dictionary<string, string> Campos(string texto)
    {
        var campos = new Dictionary<string, string>();
        foreach (var par in texto.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int i = par.IndexOf('=');
            campos[Uri.UnescapeDataString(i < 0 ? par : par[..i])] = i < 0 ? "" : Uri.UnescapeDataString(par[(i + 1)..].Replace('+', ' '));
        }
        return campos;
    }

    private static byte[] Bytes(Stream s, int n)
    {
        var b = new byte[n];
        s.ReadExactly(b);
        return b;
    }

    private static string Linha(Stream s)
    {
        var b = new List<byte>();
        for (int c; (c = s.ReadByte()) != '\n'; b.Add((byte)c))
            if (c < 0) return b.Count == 0 ? null : throw new IOException("conexão encerrada no meio de uma linha");
        return Encoding.UTF8.GetString(b.ToArray()).TrimEnd('\r');
    }
}
