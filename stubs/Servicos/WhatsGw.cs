// Stands in for the WhatsGW gateway (app.whatsgw.com.br/api/WhatsGw/Send, CriarBoletos' boleto by WhatsApp).
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace ServicosStandIn;

/// <summary>
/// Takes the form-urlencoded message with the key in whatsgw/chave.txt of the data folder (made at random at the
/// first start; CHAVE_TOKEN_WHATS_GW must hold it) and keeps each message sent in whatsgw/saida: its fields as
/// {message_id}.json and a document's file, decoded from message_body, as {message_id}-{file name}.
/// </summary>
public class WhatsGw : IServico
{
    public string[] Hosts => ["app.whatsgw.com.br"];

    private static string ArquivoChave => Path.Combine(Program.Pasta("whatsgw"), "chave.txt");

    public WhatsGw()
    {
        if (!File.Exists(ArquivoChave))
            File.WriteAllText(ArquivoChave, RandomNumberGenerator.GetHexString(32, true));
    }

    public Resposta Responder(Requisicao r)
    {
        if (r.Metodo != "POST" || r.Caminho != "/api/WhatsGw/Send")
            return Resposta.Texto(404, "não encontrado: " + r.Caminho);
        var campos = r.Formulario;
        string Campo(string nome) => campos.GetValueOrDefault(nome) ?? "";
        if (Campo("apikey") != File.ReadAllText(ArquivoChave).Trim())
            return Resposta.Json(401, new { result = "error", message = "apikey inválida" });
        if (Campo("phone_number") == "" || Campo("contact_phone_number").Length < 12 || !Campo("contact_phone_number").All(char.IsDigit))
            return Resposta.Json(400, new { result = "error", message = "phone_number e contact_phone_number (55 + DDD + número) são obrigatórios" });
        string saida = Program.Pasta(Path.Combine("whatsgw", "saida"));
        long id = DateTime.UtcNow.Ticks;
        var mensagem = new JsonObject { ["message_id"] = id, ["recebidaEm"] = DateTime.Now.ToString("s") };
        foreach (var c in campos.Where(c => c.Key is not ("apikey" or "message_body")))
            mensagem[c.Key] = c.Value;
        if (Campo("message_type") == "text")
            mensagem["message_body"] = Campo("message_body");
        else
        {
            byte[] arquivo = Convert.FromBase64String(Campo("message_body"));
            string nome = id + "-" + string.Concat(Path.GetFileName(Campo("message_body_filename")).Where(ch => !Path.GetInvalidFileNameChars().Contains(ch)));
            File.WriteAllBytes(Path.Combine(saida, nome), arquivo);
            mensagem["arquivo"] = nome;
            mensagem["tamanho"] = arquivo.Length;
        }
        File.WriteAllText(Path.Combine(saida, id + ".json"), mensagem.ToJsonString());
        return Resposta.Json(200, new { result = "success", phone_number = Campo("phone_number"), contact_phone_number = Campo("contact_phone_number"), message_custom_id = Campo("message_custom_id"), message_id = id });
    }
}
