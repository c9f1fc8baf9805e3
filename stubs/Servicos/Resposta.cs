// Stands in for the outside web services: an HTTP/1.1 response, always sent with its Content-Length.
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ServicosStandIn;

public class Resposta
{
    public int Status = 200;
    public string TipoConteudo = "text/plain; charset=utf-8";
    public Dictionary<string, string> Cabecalhos = new(StringComparer.OrdinalIgnoreCase);
    public byte[] Corpo = [];

    public static Resposta Texto(int status, string texto, string tipo = "text/plain; charset=utf-8") =>
        new() { Status = status, TipoConteudo = tipo, Corpo = Encoding.UTF8.GetBytes(texto) };

    // UTF-8 as the services send it, not \u escapes
    private static readonly JsonSerializerOptions opcoes = new() { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    public static Resposta Json(int status, JsonNode json) => Texto(status, json?.ToJsonString(opcoes) ?? "null", "application/json; charset=utf-8");

    /// <summary>An object serialised as JSON (anonymous types welcome).</summary>
    public static Resposta Json(int status, object valor) => Texto(status, JsonSerializer.Serialize(valor, opcoes), "application/json; charset=utf-8");

    public static Resposta Bytes(int status, byte[] corpo, string tipo) => new() { Status = status, TipoConteudo = tipo, Corpo = corpo };

    public void Enviar(Stream s, bool fechar, bool semCorpo)
    {
        var t = new StringBuilder($"HTTP/1.1 {Status} {Motivo(Status)}\r\nContent-Type: {TipoConteudo}\r\nContent-Length: {Corpo.Length}\r\n");
        foreach (var c in Cabecalhos) t.Append($"{c.Key}: {c.Value}\r\n");
        t.Append(fechar ? "Connection: close\r\n\r\n" : "Connection: keep-alive\r\n\r\n");
        Escrever(s, t.ToString());
        if (!semCorpo) s.Write(Corpo);
        s.Flush();
    }

    public static void Escrever(Stream s, string texto)
    {
        s.Write(Encoding.ASCII.GetBytes(texto));
        s.Flush();
    }

    /// <summary>
    /// Codes missing from this table get the reason phrase "Status" rather than their standard one,
    /// so 429 goes out as "429 Status".
    /// </summary>
    public static string Motivo(int status) => status switch
    {
        200 => "OK", 201 => "Created", 204 => "No Content", 400 => "Bad Request", 401 => "Unauthorized",
        403 => "Forbidden", 404 => "Not Found", 405 => "Method Not Allowed", 409 => "Conflict", 422 => "Unprocessable Entity",
        500 => "Internal Server Error", 502 => "Bad Gateway", _ => "Status"
    };
}
