// Stands in for Banco Inter's API (cdpj.partners.bancointer.com.br, mutual TLS): the OAuth token, and the boleto
// charges (cobranca/v3) with their nosso número, barcode, typed line, PIX code and PDF, kept in the charges' ledger.
using System.Text.Json.Nodes;

namespace ServicosStandIn;

public class Inter : IServico
{
    private static readonly Dictionary<string, (string cliente, DateTime expira)> tokens = [];

    public string[] Hosts => ["cdpj.partners.bancointer.com.br"];

    public bool PedeCertificadoCliente => true;

    public Resposta Responder(Requisicao r)
    {
        // Only the presence of a client certificate is checked here, and any certificate passes,
        // since the proxy's TLS callback accepts all; Inter's API accepts only the certificate
        // issued for the integration.
        if (r.CertificadoCliente == null)
            return Erro(403, "Certificado do cliente ausente", "a API exige TLS mútuo com o certificado da integração");
        if (r.Metodo == "POST" && r.Caminho == "/oauth/v2/token")
            return Token(r);
        string cliente;
        lock (tokens)
            cliente = tokens.TryGetValue((r.Cabecalho("Authorization") ?? "").Replace("Bearer ", ""), out var t) && t.expira > DateTime.Now ? t.cliente : null;
        if (cliente == null)
            return Erro(401, "Não autorizado", "token ausente, inválido ou expirado");
        const string base_ = "/cobranca/v3/cobrancas";
        if (r.Metodo == "POST" && r.Caminho == base_)
            return Emitir(r, cliente);
        string[] partes = r.Caminho.StartsWith(base_ + "/") ? r.Caminho[(base_.Length + 1)..].Split('/') : [];
        var cobranca = partes.Length > 0 ? Cobrancas.Ler(partes[0]) : null;
        if (r.Metodo != "GET" || cobranca == null || (string)cobranca["servico"] != "inter" || (string)cobranca["cliente"] != cliente)
            return Erro(404, "Cobrança não encontrada", "nenhuma cobrança " + r.Caminho);
        if (partes.Length == 2 && partes[1] == "pdf")
            return Resposta.Json(200, new { pdf = Convert.ToBase64String(BoletoPdf.Gerar("077 - BANCO INTER", [
                "Beneficiario: " + cobranca["beneficiario"], "Pagador: " + cobranca["pagador"],
                "Seu numero: " + cobranca["seuNumero"], "Nosso numero: " + cobranca["nossoNumero"], "Vencimento: " + cobranca["dataVencimento"],
                "Valor: " + ((decimal)cobranca["valor"]).ToString("0.00"), "Pix copia e cola: " + cobranca["pixCopiaECola"]],
                (string)cobranca["linhaDigitavel"], (string)cobranca["codigoBarras"])) });
        bool paga = Cobrancas.Paga(cobranca);
        return Resposta.Json(200, new
        {
            cobranca = new
            {
                codigoSolicitacao = (string)cobranca["id"], seuNumero = (string)cobranca["seuNumero"], dataEmissao = ((string)cobranca["criadaEm"])[..10],
                dataVencimento = (string)cobranca["dataVencimento"], valorNominal = (decimal)cobranca["valor"], tipoCobranca = "SIMPLES",
                situacao = paga ? "RECEBIDO" : "A_RECEBER", dataSituacao = ((string)(paga ? cobranca["pagoEm"] : cobranca["criadaEm"]))[..10],
                valorTotalRecebido = paga ? (decimal)cobranca["valor"] : 0m, origemRecebimento = paga ? "BOLETO" : null, arquivada = false,
            },
            boleto = new { nossoNumero = (string)cobranca["nossoNumero"], codigoBarras = (string)cobranca["codigoBarras"], linhaDigitavel = (string)cobranca["linhaDigitavel"] },
            pix = new { txid = (string)cobranca["txid"], pixCopiaECola = (string)cobranca["pixCopiaECola"] },
        });
    }

    /// <summary>client_credentials: a client id is bound to the secret it first came with (kept in the data folder).</summary>
    private static Resposta Token(Requisicao r)
    {
        var form = r.Formulario;
        string id = form.GetValueOrDefault("client_id"), segredo = form.GetValueOrDefault("client_secret");
        if (form.GetValueOrDefault("grant_type") != "client_credentials" || string.IsNullOrEmpty(id) || string.IsNullOrEmpty(segredo))
            return Resposta.Json(400, new { error = "invalid_request", error_description = "grant_type client_credentials, client_id e client_secret são obrigatórios" });
        string arquivo = Path.Combine(Program.Pasta("inter"), "clientes.json");
        lock (tokens)
        {
            // Inter accepts only the client id and secret it issued for an integration; this stub
            // checks the pair against its own clientes.json file in the data folder instead.
            if (!Credenciais.Confere(arquivo, id, segredo))
                return Resposta.Json(401, new { error = "invalid_client", error_description = "client_id ou client_secret inválido" });
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = (id, DateTime.Now.AddHours(1));
            return Resposta.Json(200, new { access_token = token, token_type = "Bearer", expires_in = 3600, scope = form.GetValueOrDefault("scope") });
        }
    }

    /// <summary>Registers the boleto: nosso número (10 digits and its modulo-11 digit), bank 077's barcode and typed line, and a PIX charge.</summary>
    private static Resposta Emitir(Requisicao r, string cliente)
    {
        var pedido = r.Json;
        decimal valor = (decimal?)pedido["valorNominal"] ?? 0;
        string documento = (string)pedido["pagador"]?["cpfCnpj"], nome = (string)pedido["pagador"]?["nome"];
        if (valor < 2.5m || !DateTime.TryParse((string)pedido["dataVencimento"], out DateTime vencimento) || string.IsNullOrEmpty((string)pedido["seuNumero"])
            || documento?.Length is not (11 or 14) || string.IsNullOrEmpty(nome))
            return Erro(400, "Requisição inválida", "seuNumero, valorNominal (mínimo 2,50), dataVencimento e pagador (cpfCnpj, nome) são obrigatórios");
        string sequencia = (Cobrancas.Todas("inter").Count + 1).ToString("D10");
        int digito = 11 - Febraban.Modulo11(sequencia);
        string nossoNumero = sequencia + (digito > 9 ? 0 : digito);
        // free field: agency 0001, wallet 112, the operation (the client id's last 7 digits) and the nosso número
        string codigo = Febraban.CodigoBarras("077", vencimento, valor, "0001112" + string.Concat(cliente.Where(char.IsDigit)).PadLeft(7, '0')[^7..] + nossoNumero);
        string id = Guid.NewGuid().ToString(), txid = Guid.NewGuid().ToString("N");
        string beneficiario = r.CertificadoCliente.GetNameInfo(System.Security.Cryptography.X509Certificates.X509NameType.SimpleName, false);
        Cobrancas.Nova("inter", valor, new JsonObject
        {
            ["id"] = id, ["cliente"] = cliente, ["seuNumero"] = (string)pedido["seuNumero"], ["dataVencimento"] = vencimento.ToString("yyyy-MM-dd"),
            ["pagador"] = nome + " - CPF/CNPJ " + documento, ["beneficiario"] = beneficiario, ["nossoNumero"] = nossoNumero, ["codigoBarras"] = codigo,
            ["linhaDigitavel"] = Febraban.LinhaDigitavel(codigo), ["txid"] = txid,
            ["pixCopiaECola"] = BrCode.Gerar("cdpj.partners.bancointer.com.br/pix/v2/qr/" + txid, valor, beneficiario, "BELO HORIZONTE", txid, true),
        });
        return Resposta.Json(200, new { codigoSolicitacao = id });
    }

    private static Resposta Erro(int status, string titulo, string detalhe) => Resposta.Json(status, new { title = titulo, detail = detalhe });
}
