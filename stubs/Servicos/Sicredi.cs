// Stands in for Sicredi's partner API (api-parceiro.sicredi.com.br): the password-grant token with the x-api-key,
// and the boleto registration, query and PDF of the cobrança API (BoletoAPI's Sicredi calls).
using System.Collections.Concurrent;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace ServicosStandIn;

/// <summary>
/// The x-api-key must be a UUID; the user is the beneficiary code (5 digits) and the cooperative (4), and its access
/// code is the one it first signed in with (kept in sicredi/acessos.json): another code for it is refused. Each token
/// (5 minutes) serves only its own key and account. A boleto gets its nosso número (YY, byte 2, sequence, modulo-11
/// digit over cooperative, posto and beneficiary), the 748 barcode and typed line and a PDF; its situation is
/// "EM CARTEIRA" until the pay call, then "LIQUIDADO" with the amount and date.
/// </summary>
public class Sicredi : IServico
{
    private const string Servico = "sicredi";
    private readonly ConcurrentDictionary<string, (string chave, string usuario, DateTime expira)> tokens = new();
    private static readonly object trava = new();

    public string[] Hosts => ["api-parceiro.sicredi.com.br"];

    public Resposta Responder(Requisicao r)
    {
        if (r.Metodo == "POST" && r.Caminho == "/auth/openapi/token")
            return Token(r);
        if (!r.Caminho.StartsWith("/cobranca/boleto/v1/boletos"))
            return Erro(404, "recurso não encontrado: " + r.Caminho);
        if (!tokens.TryGetValue(Portador(r), out var sessao) || sessao.expira < DateTime.Now || sessao.chave != r.Cabecalho("x-api-key"))
            return Erro(401, "Token inválido, expirado ou de outra x-api-key");
        string beneficiario = sessao.usuario[..5], cooperativa = sessao.usuario[5..];
        var daConta = Cobrancas.Todas(Servico).Where(c => (string)c["codigoBeneficiario"] == beneficiario && (string)c["cooperativa"] == cooperativa);

        if (r.Metodo == "POST" && r.Caminho == "/cobranca/boleto/v1/boletos")
            return Registrar(r, beneficiario, cooperativa);
        if (r.Metodo == "GET" && r.Caminho == "/cobranca/boleto/v1/boletos/pdf")
        {
            var boleto = daConta.FirstOrDefault(c => (string)c["linhaDigitavel"] == r.Consulta.GetValueOrDefault("linhaDigitavel"));
            return boleto == null ? Erro(404, "Boleto não encontrado para a linha digitável") : Resposta.Bytes(200, Pdf(boleto), "application/pdf");
        }
        if (r.Metodo == "GET" && r.Caminho == "/cobranca/boleto/v1/boletos")
        {
            if (r.Consulta.GetValueOrDefault("codigoBeneficiario") != beneficiario)
                return Erro(403, "Beneficiário não pertence ao usuário do token");
            var boleto = daConta.FirstOrDefault(c => (string)c["nossoNumero"] == r.Consulta.GetValueOrDefault("nossoNumero"));
            return boleto == null ? Erro(404, "Boleto não encontrado") : Resposta.Json(200, Consulta(boleto));
        }
        return Erro(405, "método não suportado");
    }

    private Resposta Token(Requisicao r)
    {
        var campos = r.Formulario;
        string chave = r.Cabecalho("x-api-key") ?? "", usuario = campos.GetValueOrDefault("username") ?? "", senha = campos.GetValueOrDefault("password") ?? "";
        if (!Guid.TryParseExact(chave, "D", out _))
            return Erro(401, "x-api-key inválida");
        // Only the password grant is served here. The refresh_token handed out below is never
        // accepted, since a refresh_token grant fails this check with 400, whereas the service
        // renews tokens with it.
        if (campos.GetValueOrDefault("grant_type") != "password" || campos.GetValueOrDefault("scope") != "cobranca" || r.Cabecalho("context") != "COBRANCA")
            return Resposta.Json(400, new { error = "invalid_request", error_description = "grant_type password, scope cobranca e context COBRANCA" });
        if (usuario.Length != 9 || !usuario.All(char.IsDigit) || senha == "")
            return Resposta.Json(401, new { error = "invalid_grant", error_description = "Invalid user credentials" });
        string hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(senha)));
        if (!Credenciais.Confere(Path.Combine(Program.Pasta(Servico), "acessos.json"), usuario, hash))
            return Resposta.Json(401, new { error = "invalid_grant", error_description = "Invalid user credentials" });
        string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();
        tokens[token] = (chave, usuario, DateTime.Now.AddMinutes(5));
        return Resposta.Json(200, new { access_token = token, token_type = "bearer", refresh_token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant(), expires_in = 300, refresh_expires_in = 1800, scope = "cobranca" });
    }

    private static Resposta Registrar(Requisicao r, string beneficiario, string cooperativa)
    {
        var pedido = r.Json.AsObject();
        string posto = r.Cabecalho("posto") ?? "";
        if (r.Cabecalho("cooperativa") != cooperativa || posto.Length != 2 || (string)pedido["codigoBeneficiario"] != beneficiario)
            return Erro(403, "Cooperativa, posto ou beneficiário não conferem com o usuário do token");
        decimal valor = pedido["valor"]?.GetValue<decimal>() ?? 0;
        if (valor <= 0 || !DateTime.TryParseExact((string)pedido["dataVencimento"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var vencimento)
            || string.IsNullOrWhiteSpace((string)pedido["pagador"]?["documento"]) || string.IsNullOrWhiteSpace((string)pedido["pagador"]?["nome"]))
            return Erro(422, "valor, dataVencimento (yyyy-MM-dd), pagador.documento e pagador.nome são obrigatórios");
        lock (trava)
        {
            var daConta = Cobrancas.Todas(Servico).Where(c => (string)c["codigoBeneficiario"] == beneficiario && (string)c["cooperativa"] == cooperativa).ToList();
            string nossoNumero = (string)pedido["nossoNumero"];
            if (nossoNumero == null)
            {
                string ano = DateTime.Now.ToString("yy"), sequencia = (daConta.Count(c => ((string)c["nossoNumero"]).StartsWith(ano)) + 1).ToString("D5");
                int resto = Febraban.Modulo11(cooperativa + posto + beneficiario + ano + "2" + sequencia);
                nossoNumero = ano + "2" + sequencia + (resto <= 1 ? 0 : 11 - resto);
            }
            else if (daConta.Any(c => (string)c["nossoNumero"] == nossoNumero))
                return Erro(422, "Nosso número já utilizado: " + nossoNumero);
            // free field: registered (1), simple portfolio (1), nosso número, cooperative, posto, beneficiary, amount given, 0, modulo-11 digit
            string livre = "11" + nossoNumero + cooperativa + posto + beneficiario + "10";
            int r11 = Febraban.Modulo11(livre);
            string codigo = Febraban.CodigoBarras("748", vencimento, valor, livre + (r11 <= 1 ? 0 : 11 - r11));
            var boleto = Cobrancas.Nova(Servico, valor, new JsonObject
            {
                ["id"] = "748" + cooperativa + posto + beneficiario + nossoNumero,
                ["codigoBeneficiario"] = beneficiario, ["cooperativa"] = cooperativa, ["posto"] = posto, ["nossoNumero"] = nossoNumero,
                ["seuNumero"] = (string)pedido["seuNumero"], ["dataVencimento"] = vencimento.ToString("yyyy-MM-dd"),
                ["codigoBarras"] = codigo, ["linhaDigitavel"] = Febraban.LinhaDigitavel(codigo), ["pagador"] = pedido["pagador"].DeepClone(),
            });
            // txid and qrCode are always null here, even for a hybrid boleto, which the service
            // answers with its Pix charge.
            return Resposta.Json(201, new { txid = (string)null, qrCode = (string)null, linhaDigitavel = (string)boleto["linhaDigitavel"], codigoBarras = codigo, cooperativa, posto, nossoNumero });
        }
    }

    private static JsonObject Consulta(JsonObject b)
    {
        bool paga = Cobrancas.Paga(b);
        // The liquidation always shows the nominal amount, with fine, rebate, interest and
        // discount at 0, whereas the service reports the amounts of the actual payment.
        return new JsonObject
        {
            ["linhaDigitavel"] = (string)b["linhaDigitavel"], ["codigoBarras"] = (string)b["codigoBarras"], ["carteira"] = "SIMPLES COM REGISTRO",
            ["seuNumero"] = (string)b["seuNumero"], ["nossoNumero"] = (string)b["nossoNumero"], ["dataEmissao"] = ((string)b["criadaEm"])[..10],
            ["dataVencimento"] = (string)b["dataVencimento"], ["valorNominal"] = (decimal)b["valor"], ["situacao"] = paga ? "LIQUIDADO" : "EM CARTEIRA",
            ["dadosLiquidacao"] = paga ? new JsonObject { ["data"] = ((string)b["pagoEm"])[..10], ["valor"] = (decimal)b["valor"], ["multa"] = 0, ["abatimento"] = 0, ["juros"] = 0, ["desconto"] = 0 } : null,
            ["dataMovimento"] = paga ? ((string)b["pagoEm"])[..10] : null,
        };
    }

    private static byte[] Pdf(JsonObject b) => BoletoPdf.Gerar("748 - SICREDI", [
        "Beneficiário: cooperativa " + b["cooperativa"] + " posto " + b["posto"] + " código " + b["codigoBeneficiario"],
        "Pagador: " + b["pagador"]?["nome"] + " - " + b["pagador"]?["documento"],
        "Vencimento: " + DateTime.ParseExact((string)b["dataVencimento"], "yyyy-MM-dd", CultureInfo.InvariantCulture).ToString("dd/MM/yyyy"),
        "Valor: R$ " + ((decimal)b["valor"]).ToString("N2", new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "." }),
        "Nosso número: " + b["nossoNumero"] + "   Seu número: " + b["seuNumero"],
    ], (string)b["linhaDigitavel"], (string)b["codigoBarras"]);

    private static string Portador(Requisicao r) => (r.Cabecalho("Authorization") ?? "") is var a && a.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? a[7..].Trim() : "";

    private static Resposta Erro(int status, string mensagem) => Resposta.Json(status, new { code = status.ToString(), message = mensagem });
}
