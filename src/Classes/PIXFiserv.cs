/*
 * Wraps a PIX charge API reached over HTTPS, with an optional client certificate, to get an OAuth
 * client-credentials token, create charges and look them up by txid. GerarTokenAsync sets the
 * token and its expiry time, which are shared instance state. CriarCobrancaAsync and
 * ConsultarCobrancaAsync request a new token when none is held or it has expired, then send it as
 * a Bearer header. Each call builds its own HttpClientHandler and HttpClient and loads the
 * certificate file again when a path is set. Errors and caught exceptions come back in a
 * GenericResult with Success false and a Message rather than being thrown. The small classes at
 * the end are the JSON shapes that responses deserialize into.
 */
using System;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Principal.Classes
{
    /// <summary>
    /// Holds the credentials, the host and one cached token per instance, so calls made on the same
    /// object reuse that token.
    /// </summary>
    public class PIXFiserv
    {
        private readonly string _clientId;
        private readonly string _clientSecret;
        private readonly string _certificadoPath;
        private readonly string _baseUrl;
        /// <summary>
        /// Stays null until the first successful token request. An empty or null value makes the
        /// next create or query call request a token first.
        /// </summary>
        private string _accessToken;
        /// <summary>
        /// This is a UTC instant compared against DateTime.UtcNow. For example, an expires_in of
        /// 3600 received at 12:00 UTC makes the token count as expired from 13:00 UTC on.
        /// </summary>
        private DateTime _accessTokenExpiraEm;

        public PIXFiserv(string clientId, string clientSecret, string certificadoPath, bool sandbox = false)
        {
            _clientId = clientId;
            _clientSecret = clientSecret;
            _certificadoPath = certificadoPath;
            // The sandbox flag only picks the host. Every request path below is relative to this
            // base address.
            _baseUrl = sandbox ? "https://sandbox.api.fiserv.com.br" : "https://api.fiserv.com.br";
        }

        /// <summary>
        /// Posts the form body grant_type=client_credentials with Basic credentials. The cached
        /// token is replaced only on a success status. A failed request leaves the old token and
        /// expiry as they were.
        /// </summary>
        public async Task<GenericResult<TokenFiserv>> GerarTokenAsync()
        {
            var result = new GenericResult<TokenFiserv>();

            try
            {
                using (var handler = new HttpClientHandler())
                {
                    if (!string.IsNullOrEmpty(_certificadoPath))
                    {
                        // The certificate file is opened with a fixed password string. A missing
                        // file or a wrong password throws, and the catch block turns that into the
                        // result's Message.
                        var cert = new X509Certificate2(_certificadoPath, "senha_certificado");
                        handler.ClientCertificates.Add(cert);
                    }

                    using (var client = new HttpClient(handler))
                    {
                        client.BaseAddress = new Uri(_baseUrl);

                        // The value is client id and secret joined by a colon, then
                        // Base64-encoded. For example, "abc" and "xyz" give "abc:xyz", which
                        // becomes "YWJjOnh5eg==". ASCII encoding turns any non-ASCII character
                        // into '?'.
                        string credentials = Convert.ToBase64String(
                            Encoding.ASCII.GetBytes($"{_clientId}:{_clientSecret}")
                        );
                        client.DefaultRequestHeaders.Add("Authorization", $"Basic {credentials}");

                        var content = new StringContent(
                            "grant_type=client_credentials",
                            Encoding.UTF8,
                            "application/x-www-form-urlencoded"
                        );

                        var response = await client.PostAsync("/oauth/token", content);
                        var jsonResponse = await response.Content.ReadAsStringAsync();

                        // On a non-success status the raw response body is put into Message so the
                        // caller can see the server's error text.
                        if (response.IsSuccessStatusCode)
                        {
                            result.Result = JsonConvert.DeserializeObject<TokenFiserv>(jsonResponse);
                            result.Success = true;
                            // The token is kept on the instance, so later create and query calls
                            // on this object send it as a Bearer token without requesting a new
                            // one until it expires.
                            _accessToken = result.Result.access_token;
                            // A missing or zero expires_in sets the expiry to the current moment,
                            // so the next call requests a new token.
                            _accessTokenExpiraEm = DateTime.UtcNow.AddSeconds(result.Result.expires_in);
                        }
                        else
                        {
                            result.Success = false;
                            result.Message = $"Erro ao gerar token: {jsonResponse}";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Returns the created charge, whose txid, status and pixCopiaECola come from the server's
        /// response. expiracaoSegundos is sent as calendario.expiracao and defaults to one hour.
        /// </summary>
        public async Task<GenericResult<CobrancaPIXFiserv>> CriarCobrancaAsync(
            decimal valor,
            string descricao,
            string txid = null,
            int expiracaoSegundos = 3600)
        {
            var result = new GenericResult<CobrancaPIXFiserv>();

            try
            {
                // A token is requested only when none is cached or it has expired. If that request
                // fails, creation stops here and no charge request is sent.
                if (string.IsNullOrEmpty(_accessToken) || DateTime.UtcNow >= _accessTokenExpiraEm)
                {
                    // A successful call updates _accessToken, which the Authorization header
                    // further down reads. The header therefore carries the newly issued token.
                    var tokenResult = await GerarTokenAsync();
                    if (!tokenResult.Success)
                    {
                        result.Success = false;
                        result.Message = "Falha ao obter token";
                        return result;
                    }
                }

                using (var handler = new HttpClientHandler())
                {
                    if (!string.IsNullOrEmpty(_certificadoPath))
                    {
                        var cert = new X509Certificate2(_certificadoPath, "senha_certificado");
                        handler.ClientCertificates.Add(cert);
                    }

                    using (var client = new HttpClient(handler))
                    {
                        client.BaseAddress = new Uri(_baseUrl);
                        client.DefaultRequestHeaders.Add("Authorization", $"Bearer {_accessToken}");

                        // Gerar txid se não fornecido
                        txid = txid ?? Guid.NewGuid().ToString("N").Substring(0, 26);

                        // The txid is not part of this body. It only appears in the request path.
                        var payload = new
                        {
                            calendario = new { expiracao = expiracaoSegundos },
                            valor = new { original = valor.ToString("F2").Replace(",", ".") },
                            chave = "sua_chave_pix",
                            solicitacaoPagador = descricao
                        };

                        string jsonContent = JsonConvert.SerializeObject(payload);
                        var content = new StringContent(jsonContent, Encoding.UTF8, "application/json");

                        // The charge is created by PUT to a path keyed by txid. When no txid is
                        // given, one is made from a GUID's 32 hex digits ("N" format) cut to the
                        // first 26.
                        var response = await client.PutAsync($"/pix/v2/cob/{txid}", content);
                        var jsonResponse = await response.Content.ReadAsStringAsync();

                        if (response.IsSuccessStatusCode)
                        {
                            result.Result = JsonConvert.DeserializeObject<CobrancaPIXFiserv>(jsonResponse);
                            result.Success = true;
                            // Only creation keeps the raw response body in Json alongside the
                            // deserialized object.
                            result.Json = jsonResponse;
                        }
                        else
                        {
                            result.Success = false;
                            result.Message = $"Erro ao criar cobrança: {jsonResponse}";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Looks up a charge by the txid that was used or returned when it was created. On success,
        /// Result holds the charge's current state, such as its status.
        /// </summary>
        public async Task<GenericResult<CobrancaPIXFiserv>> ConsultarCobrancaAsync(string txid)
        {
            var result = new GenericResult<CobrancaPIXFiserv>();

            try
            {
                if (string.IsNullOrEmpty(_accessToken) || DateTime.UtcNow >= _accessTokenExpiraEm)
                {
                    await GerarTokenAsync();
                }

                using (var handler = new HttpClientHandler())
                {
                    if (!string.IsNullOrEmpty(_certificadoPath))
                    {
                        var cert = new X509Certificate2(_certificadoPath, "senha_certificado");
                        handler.ClientCertificates.Add(cert);
                    }

                    using (var client = new HttpClient(handler))
                    {
                        client.BaseAddress = new Uri(_baseUrl);
                        client.DefaultRequestHeaders.Add("Authorization", $"Bearer {_accessToken}");

                        // This is the same path used by creation, sent with GET instead of PUT.
                        var response = await client.GetAsync($"/pix/v2/cob/{txid}");
                        var jsonResponse = await response.Content.ReadAsStringAsync();

                        if (response.IsSuccessStatusCode)
                        {
                            result.Result = JsonConvert.DeserializeObject<CobrancaPIXFiserv>(jsonResponse);
                            result.Success = true;
                        }
                        else
                        {
                            result.Success = false;
                            result.Message = $"Erro ao consultar: {jsonResponse}";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message = ex.Message;
            }

            return result;
        }
    }

    /// <summary>
    /// Holds the token response. access_token is cached, and expires_in is read as a number of
    /// seconds when the expiry time is computed.
    /// </summary>
    public class TokenFiserv
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
    }

    /// <summary>
    /// Describes a charge as returned by both create and query. Property names are written exactly
    /// as the JSON keys they are read from.
    /// </summary>
    public class CobrancaPIXFiserv
    {
        public string txid { get; set; }
        public string status { get; set; }
        public CalendarioFiserv calendario { get; set; }
        public ValorFiserv valor { get; set; }
        public string chave { get; set; }
        public LocFiserv loc { get; set; }
        public string pixCopiaECola { get; set; }
    }

    public class CalendarioFiserv
    {
        /// <summary>
        /// This is the creation timestamp reported by the server, parsed into a DateTime.
        /// </summary>
        public DateTime criacao { get; set; }
        public int expiracao { get; set; }
    }

    public class ValorFiserv
    {
        /// <summary>
        /// The amount is declared as a decimal here, although the request sends it as a two-decimal
        /// string.
        /// </summary>
        public decimal original { get; set; }
    }

    /// <summary>
    /// Holds the location data that the server reports for a charge.
    /// </summary>
    public class LocFiserv
    {
        public int id { get; set; }
        public string location { get; set; }
        public string tipoCob { get; set; }
    }
}
