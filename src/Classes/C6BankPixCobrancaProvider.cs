/*
 * Creates, queries and cancels immediate Pix charges through a bank's HTTPS API, authenticating
 * with a client certificate and an OAuth client-credentials token. Every public call first gets a
 * bearer token from ObterToken, which reuses a cached token until shortly before it expires, then
 * builds a fresh HttpClient through CriarHttpClient. That client carries a certificate from a PFX
 * file that GarantirPFX creates once per ClientId by running OpenSSL on the configured CRT and KEY
 * files. Successful replies are mapped by ConverterRetornoC6, and any non-success status becomes
 * an exception carrying the raw reply.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Principal.Classes
{
    /// <summary>
    /// The token cache lives on the instance, so reusing one instance lets several calls share a
    /// token instead of authenticating each time.
    /// </summary>
    public class C6BankPixCobrancaProvider : IPixCobrancaProvider
    {
        private readonly PixCredenciaisApi credenciais;

        /// <summary>
        /// The cached bearer token and the local time after which ObterToken must fetch a new one.
        /// Both start empty, so the first call always authenticates.
        /// </summary>
        private string accessToken;
        private DateTime accessTokenExpiraEm;

        /// <summary>
        /// Fixed locations for the OpenSSL executable and for the folder of generated PFX files,
        /// plus the export password used both to write and to read those files.
        /// </summary>
        private readonly string caminhoOpenSSL = @"C:\ObvaNo\OpenSSL\openssl.exe";
        private readonly string pastaPFX = @"C:\ObvaNo\Certificados";
        private readonly string senhaPFX = "123456";

        public C6BankPixCobrancaProvider(PixCredenciaisApi credenciais)
        {
            this.credenciais = credenciais;
        }

        /// <summary>
        /// Sends the body to PUT /cob/{TxId} when the caller supplies a TxId, otherwise to POST
        /// /cob so the server assigns one. A blank request key falls back to credenciais.ChavePix.
        /// </summary>
        public async Task<PixCobrancaResponseApi> CriarCobrancaImediata(PixCobrancaRequestApi request)
        {
            var token = await ObterToken();

            using (HttpClient client = CriarHttpClient())
            {
                client.DefaultRequestHeaders.Authorization =
                    new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);

                var body = new
                {
                    calendario = new
                    {
                        expiracao = request.Expiracao
                    },

                    valor = new
                    {
                        original = FormatarValorPix(request.Valor),
                        modalidadeAlteracao = 0
                    },

                    chave = string.IsNullOrWhiteSpace(request.ChavePix)
                        ? credenciais.ChavePix
                        : request.ChavePix,

                    solicitacaoPagador = request.SolicitacaoPagador
                };

                // Null properties are omitted, so a null SolicitacaoPagador leaves that field out
                // of the JSON rather than sending null.
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(
                    body,
                    Newtonsoft.Json.Formatting.None,
                    new Newtonsoft.Json.JsonSerializerSettings
                    {
                        NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                    });

                var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");

                HttpResponseMessage response;

                if (string.IsNullOrWhiteSpace(request.TxId))
                    response = await client.PostAsync(BasePixUrl + "/cob", content);
                else
                    response = await client.PutAsync(BasePixUrl + "/cob/" + request.TxId, content);

                // The body is read before the status check so that the exception can include the
                // server's reply.
                var retorno = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    throw new Exception("Erro ao criar cobrança PIX C6:\n" + retorno);

                return ConverterRetornoC6(retorno);
            }
        }

        /// <summary>
        /// Fetches the charge with GET /cob/{txId}. The txId is concatenated into the URL as given.
        /// </summary>
        public async Task<PixCobrancaResponseApi> ConsultarCobrancaImediata(string txId)
        {
            var token = await ObterToken();

            using (HttpClient client = CriarHttpClient())
            {
                client.DefaultRequestHeaders.Authorization =
                    new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);

                var response = await client.GetAsync(BasePixUrl + "/cob/" + txId);
                var retorno = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    throw new Exception("Erro ao consultar cobrança PIX C6:\n" + retorno);

                return ConverterRetornoC6(retorno);
            }
        }

        /// <summary>
        /// A blank txId returns without contacting the server. Otherwise the charge status is
        /// PATCHed to the removed-by-receiver value, and nothing is returned on success.
        /// </summary>
        public async Task CancelarCobrancaImediata(string txId)
        {
            if (string.IsNullOrWhiteSpace(txId))
                return;

            var token = await ObterToken();

            using (HttpClient client = CriarHttpClient())
            {
                client.DefaultRequestHeaders.Authorization =
                    new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);

                var body = new
                {
                    status = "REMOVIDA_PELO_USUARIO_RECEBEDOR"
                };

                var json = Newtonsoft.Json.JsonConvert.SerializeObject(body);
                var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");

                var request = new HttpRequestMessage(new HttpMethod("PATCH"), BasePixUrl + "/cob/" + txId);
                request.Content = content;

                var response = await client.SendAsync(request);
                var retorno = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    throw new Exception("Erro ao cancelar cobrança PIX C6:\n" + retorno);
            }
        }

        /// <summary>
        /// Returns the cached token while the current time is before accessTokenExpiraEm. Otherwise
        /// it posts client_id, client_secret and grant_type as a form to the auth URL and caches
        /// the result.
        /// </summary>
        private async Task<string> ObterToken()
        {
            if (!string.IsNullOrWhiteSpace(accessToken) && DateTime.Now < accessTokenExpiraEm)
                return accessToken;

            using (HttpClient client = CriarHttpClient())
            {
                // ClientId and ClientSecret are trimmed, so stray spaces from configuration are
                // not sent. A null value throws at this point.
                var dados = new System.Collections.Generic.Dictionary<string, string>
{
    { "client_id", credenciais.ClientId.Trim() },
    { "client_secret", credenciais.ClientSecret.Trim() },
    { "grant_type", "client_credentials" }
};

                var content = new FormUrlEncodedContent(dados);

                var response = await client.PostAsync(BaseAuthUrl + "/", content);
                var retorno = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                {
                    // The message reports only whether the id and secret are filled, not their
                    // values, along with the certificate file paths.
                    throw new Exception(
                        "Erro ao obter token C6 PIX:\n" +
                        "URL: " + BaseAuthUrl + "/\n" +
                        "ClientId preenchido: " + (!string.IsNullOrWhiteSpace(credenciais.ClientId)) + "\n" +
                        "ClientSecret preenchido: " + (!string.IsNullOrWhiteSpace(credenciais.ClientSecret)) + "\n" +
                        "CRT: " + credenciais.ArquivoCRT + "\n" +
                        "KEY: " + credenciais.ArquivoKEY + "\n\n" +
                        "Retorno:\n" + retorno);
                }

                dynamic json = Newtonsoft.Json.JsonConvert.DeserializeObject(retorno);

                accessToken = json.access_token;
                // The expiry is shortened by 30 seconds. An expires_in of 3600 keeps the token for
                // 3570 seconds, and a missing value falls back to 300, giving 270.
                int expiresIn = json.expires_in != null ? Convert.ToInt32(json.expires_in) : 300;
                accessTokenExpiraEm = DateTime.Now.AddSeconds(expiresIn - 30);

                return accessToken;
            }
        }

        /// <summary>
        /// Each client gets its own handler holding the certificate for mutual TLS, and the
        /// caller's using block disposes it. The 90-second timeout applies to each request.
        /// </summary>
        private HttpClient CriarHttpClient()
        {
            string pfxCompativel = GarantirPFX();

            var certificado = new X509Certificate2(
                pfxCompativel,
                senhaPFX,
                X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable
            );

            var handler = new HttpClientHandler();
            handler.ClientCertificates.Add(certificado);

            return new HttpClient(handler)
            {
                Timeout = TimeSpan.FromSeconds(90)
            };
        }

        /// <summary>
        /// Returns the PFX path for this ClientId, named from its digits only, so ClientId "ab-12"
        /// gives c6pix_12.pfx. An existing file is reused as it is. Only when the file is absent
        /// are the CRT, KEY and OpenSSL paths checked and a new file generated.
        /// </summary>
        private string GarantirPFX()
        {
            if (!Directory.Exists(pastaPFX))
                Directory.CreateDirectory(pastaPFX);

            string pfxDestino = Path.Combine(pastaPFX, "c6pix_" + SomenteNumeros(credenciais.ClientId) + ".pfx");

            if (File.Exists(pfxDestino))
                return pfxDestino;

            if (!File.Exists(credenciais.ArquivoCRT))
                throw new Exception("Arquivo CRT C6 PIX não encontrado:\n" + credenciais.ArquivoCRT);

            if (!File.Exists(credenciais.ArquivoKEY))
                throw new Exception("Arquivo KEY C6 PIX não encontrado:\n" + credenciais.ArquivoKEY);

            if (!File.Exists(caminhoOpenSSL))
                throw new Exception("OpenSSL não encontrado:\n" + caminhoOpenSSL);

            var argumentos = "pkcs12 -export -out \"" + pfxDestino + "\" -inkey \"" + credenciais.ArquivoKEY + "\" -in \"" + credenciais.ArquivoCRT + "\" -passout pass:" + senhaPFX;

            var processo = new System.Diagnostics.Process();
            processo.StartInfo.FileName = caminhoOpenSSL;
            processo.StartInfo.Arguments = argumentos;
            processo.StartInfo.UseShellExecute = false;
            processo.StartInfo.RedirectStandardError = true;
            processo.StartInfo.RedirectStandardOutput = true;
            processo.StartInfo.CreateNoWindow = true;
            processo.Start();

            // Standard error is read to the end before WaitForExit, so a large error output cannot
            // fill the pipe and stall both processes.
            string erro = processo.StandardError.ReadToEnd();
            processo.WaitForExit();

            if (processo.ExitCode != 0)
                throw new Exception("Erro ao gerar PFX C6 PIX:\n" + erro);

            return pfxDestino;
        }

        /// <summary>
        /// Maps the charge JSON onto the response object. Missing fields become null, a missing
        /// revisao becomes 0, and the raw text is kept in JsonOriginal.
        /// </summary>
        private PixCobrancaResponseApi ConverterRetornoC6(string json)
        {
            dynamic retorno = Newtonsoft.Json.JsonConvert.DeserializeObject(json);

            return new PixCobrancaResponseApi
            {
                TxId = retorno.txid,
                Status = retorno.status,
                PixCopiaECola = retorno.pixCopiaECola,
                Revisao = retorno.revisao != null ? Convert.ToInt32(retorno.revisao) : 0,
                JsonOriginal = json
            };
        }

        /// <summary>
        /// Both base URLs switch together on credenciais.Producao, so token and charge calls always
        /// go to the same environment.
        /// </summary>
        private string BaseAuthUrl
        {
            get
            {
                return credenciais.Producao
                    ? "https://baas-api.c6bank.info/v1/auth"
                    : "https://baas-api-sandbox.c6bank.info/v1/auth";
            }
        }

        private string BasePixUrl
        {
            get
            {
                return credenciais.Producao
                    ? "https://baas-api.c6bank.info/v2/pix"
                    : "https://baas-api-sandbox.c6bank.info/v2/pix";
            }
        }

        private static string FormatarValorPix(string valor)
        {
            decimal numero;

            // A value with a comma is tried first as Brazilian format, so "1.234,5" becomes 1234.5.
            // Otherwise, or if that fails, commas are turned into points and it is parsed as
            // invariant. If both parses fail, numero stays 0 and "0.00" is sent.
            if (valor.IndexOf(',') < 0 || !decimal.TryParse(valor, NumberStyles.Any, new CultureInfo("pt-BR"), out numero))
                decimal.TryParse(valor.Replace(",", "."), NumberStyles.Any, CultureInfo.InvariantCulture, out numero);

            // The result always has two decimals and a point separator. For example, 1234.5
            // becomes "1234.50" and 10 becomes "10.00".
            return numero.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Keeps only the characters for which char.IsDigit is true. Null or blank input gives an
        /// empty string, which makes the PFX name c6pix_.pfx.
        /// </summary>
        private static string SomenteNumeros(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
                return "";

            string retorno = "";

            foreach (char c in texto)
            {
                if (char.IsDigit(c))
                    retorno += c.ToString();
            }

            return retorno;
        }
    }
}
