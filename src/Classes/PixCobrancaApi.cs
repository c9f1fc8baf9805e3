/*
 * Creates and queries immediate PIX charges through a bank's HTTP API. PixCobrancaProviderFactory
 * picks an IPixCobrancaProvider according to the bank set in PixCredenciaisApi. The PagBank
 * implementation validates a PixCobrancaRequestApi and turns it into an orders request with the
 * amount in centavos. It posts that request with a bearer token and maps the JSON reply to
 * PixCobrancaResponseApi. A later query uses the order id returned in TxId, and EstaPago on the
 * result tells whether the status counts as paid.
 */
using System;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace Principal.Classes
{
    /// <summary>
    /// The factory reads Banco; the PagBank provider reads only Token, ClientSecret and Producao.
    /// </summary>
    public class PixCredenciaisApi
    {
        public PixBancoApi Banco { get; set; }
        public string ClientId { get; set; }
        public string Token { get; set; }
        public string ClientSecret { get; set; }
        public string Scope { get; set; }
        public string ArquivoCRT { get; set; }
        public string ArquivoKEY { get; set; }
        public string ChavePix { get; set; }
        /// <summary>
        /// Defaults to true, so a new instance targets production unless set otherwise.
        /// </summary>
        public bool Producao { get; set; } = true;
    }

    public class PixCobrancaRequestApi
    {
        /// <summary>
        /// The amount is text. It is parsed as pt-BR first (for example "12,34"), then as
        /// invariant. A value without a comma (for example "10.50") is tried as invariant first.
        /// </summary>
        public string Valor { get; set; }
        public string ChavePix { get; set; }
        /// <summary>
        /// Lifetime of the charge in seconds; in the PagBank provider, zero or negative falls back
        /// to 3600.
        /// </summary>
        public int Expiracao { get; set; } = 3600;
        public string TxId { get; set; }
        public string NomeCliente { get; set; }
        public string EmailCliente { get; set; }
        public string DocumentoCliente { get; set; }
        public string DddCliente { get; set; }
        public string TelefoneCliente { get; set; }
        public string NomeItem { get; set; }
        public string ReferenceId { get; set; }
        /// <summary>
        /// Not sent by the PagBank provider, and neither are ChavePix and TxId.
        /// </summary>
        public string SolicitacaoPagador { get; set; } = "Pagamento";
    }

    public class PixCobrancaResponseApi
    {
        public string QrCodeId { get; set; }
        public string QrCodePngUrl { get; set; }
        public string QrCodeBase64Url { get; set; }
        public string TxId { get; set; }
        public string Status { get; set; }
        public string PixCopiaECola { get; set; }
        /// <summary>
        /// Always 0 when filled by the PagBank provider.
        /// </summary>
        public int Revisao { get; set; }
        /// <summary>
        /// The raw response body, kept as received.
        /// </summary>
        public string JsonOriginal { get; set; }

        /// <summary>
        /// True only for an exact, case-sensitive match of one of the four strings. Null, or the
        /// PagBank fallback "AGUARDANDO", counts as not paid.
        /// </summary>
        public bool EstaPago()
        {
            return Status == "CONCLUIDA" || Status == "PAGO" || Status == "COMPLETA" || Status == "PAID";
        }
    }

    public static class PixCobrancaProviderFactory
    {
        /// <summary>
        /// Dispatches on credenciais.Banco. Any other value throws NotImplementedException naming
        /// the bank, and a null credenciais throws when Banco is read.
        /// </summary>
        public static IPixCobrancaProvider Criar(PixCredenciaisApi credenciais)
        {
            if (credenciais.Banco == PixBancoApi.PagBank) return new PagBankPixCobrancaProvider(credenciais);
            if (credenciais.Banco == PixBancoApi.C6Bank) return new C6BankPixCobrancaProvider(credenciais);

            throw new NotImplementedException("Banco PIX ainda não implementado: " + credenciais.Banco);
        }
    }

    public class PagBankPixCobrancaProvider : IPixCobrancaProvider
    {
        private readonly PixCredenciaisApi credenciais;

        public PagBankPixCobrancaProvider(PixCredenciaisApi credenciais)
        {
            this.credenciais = credenciais;
        }

        /// <summary>
        /// Validation comes first, so missing customer data fails before any HTTP call. A
        /// non-success status throws with the response body; network errors and the 90-second
        /// timeout surface as HttpClient exceptions.
        /// </summary>
        public async Task<PixCobrancaResponseApi> CriarCobrancaImediata(PixCobrancaRequestApi request)
        {
            ValidarCriacao(request);

            using (var client = CriarHttpClient())
            {
                // The same referenceId becomes the order reference, the item reference and the
                // x-idempotency-key header, so resending with the same ReferenceId carries the
                // same key. Without one, a fresh 32-hex-digit GUID is used on each call.
                string referenceId = !string.IsNullOrWhiteSpace(request.ReferenceId)
                    ? request.ReferenceId
                    : Guid.NewGuid().ToString("N");
                int valorEmCentavos = ConverterValorParaCentavos(request.Valor);
                // Taken from the local clock. Expiracao 600 at 14:00 gives 14:10:00 followed by
                // the local offset, such as "-03:00", written by zzz.
                DateTimeOffset expiraEm = DateTimeOffset.Now.AddSeconds(request.Expiracao <= 0
                    ? 3600
                    : request.Expiracao);

                var body = new
                {
                    reference_id = referenceId,
                    customer = new
                    {
                        name = request.NomeCliente,
                        email = request.EmailCliente,
                        tax_id = SomenteNumeros(request.DocumentoCliente),
                        phones = new[]
                        {
                            new
                            {
                                // The country code is fixed at 55. Area and number are reduced to
                                // digits, so "(11)" becomes "11".
                                country = "55",
                                area = SomenteNumeros(request.DddCliente),
                                number = SomenteNumeros(request.TelefoneCliente),
                                type = "MOBILE"
                            }
                        }
                    },
                    items = new[]
                    {
                        new
                        {
                            // One item with quantity 1 whose unit amount is the whole charge, the
                            // same value as the QR code amount.
                            reference_id = referenceId,
                            name = string.IsNullOrWhiteSpace(request.NomeItem) ? "Pagamento de venda" : request.NomeItem,
                            quantity = 1,
                            unit_amount = valorEmCentavos
                        }
                    },
                    qr_codes = new[]
                    {
                        new
                        {
                            amount = new { value = valorEmCentavos },
                            expiration_date = expiraEm.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture)
                        }
                    }
                };

                // NullValueHandling.Ignore leaves null properties out of the JSON instead of
                // sending them as null.
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(body, Newtonsoft.Json.Formatting.None,
                    new Newtonsoft.Json.JsonSerializerSettings
                    {
                        NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                    });
                var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
                var mensagem = new HttpRequestMessage(HttpMethod.Post, BaseOrdersUrl);
                mensagem.Content = content;
                mensagem.Headers.Add("x-idempotency-key", referenceId);
                var response = await client.SendAsync(mensagem);

                string retorno = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception("Erro ao criar pedido PIX PagBank:\n" + retorno);
                }

                return ConverterRetornoPagBank(retorno);
            }
        }

        /// <summary>
        /// txId must be the order id that ConverterRetornoPagBank stored in TxId. It is URL-escaped
        /// and appended to the orders endpoint.
        /// </summary>
        public async Task<PixCobrancaResponseApi> ConsultarCobrancaImediata(string txId)
        {
            if (string.IsNullOrWhiteSpace(txId))
                throw new ArgumentException("Informe o order_id PagBank para consultar a cobranca.", "txId");

            using (var client = CriarHttpClient())
            {
                var response = await client.GetAsync(BaseOrdersUrl + "/" + Uri.EscapeDataString(txId));
                string retorno = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception("Erro ao consultar pedido PIX PagBank:\n" + retorno);
                }

                return ConverterRetornoPagBank(retorno);
            }
        }

        public Task CancelarCobrancaImediata(string txId)
        {
            return Task.CompletedTask;
        }

        private HttpClient CriarHttpClient()
        {
            // Token wins; ClientSecret is used only when Token is blank. Surrounding whitespace is
            // trimmed before the value goes into the Authorization header.
            string token = !string.IsNullOrWhiteSpace(credenciais.Token)
                ? credenciais.Token
                : credenciais.ClientSecret;

            if (string.IsNullOrWhiteSpace(token))
                throw new Exception("Token PagBank nao informado.");

            // A new client is created for each call, and the callers' using blocks dispose it.
            var client = new HttpClient();
            client.Timeout = TimeSpan.FromSeconds(90);
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token.Trim());
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
            return client;
        }

        /// <summary>
        /// Throws on the first missing field, in this order. Only null or blank values are
        /// rejected; formats are not checked.
        /// </summary>
        private void ValidarCriacao(PixCobrancaRequestApi request)
        {
            if (request == null) throw new ArgumentNullException("request");
            if (string.IsNullOrWhiteSpace(request.Valor)) throw new Exception("Valor do PIX PagBank nao informado.");
            if (string.IsNullOrWhiteSpace(request.NomeCliente)) throw new Exception("NomeCliente e obrigatorio para criar pedido PagBank.");
            if (string.IsNullOrWhiteSpace(request.EmailCliente)) throw new Exception("EmailCliente e obrigatorio para criar pedido PagBank.");
            if (string.IsNullOrWhiteSpace(request.DocumentoCliente)) throw new Exception("DocumentoCliente e obrigatorio para criar pedido PagBank.");
            if (string.IsNullOrWhiteSpace(request.DddCliente) || string.IsNullOrWhiteSpace(request.TelefoneCliente))
                throw new Exception("DddCliente e TelefoneCliente sao obrigatorios para criar pedido PagBank.");
        }

        private PixCobrancaResponseApi ConverterRetornoPagBank(string json)
        {
            Newtonsoft.Json.Linq.JObject obj = Newtonsoft.Json.Linq.JObject.Parse(json);
            // Only the first qr_codes entry is read. When there is none, the text, the id and both
            // links are null.
            Newtonsoft.Json.Linq.JToken qrCode = obj["qr_codes"] != null && obj["qr_codes"].HasValues ? obj["qr_codes"][0] : null;

            return new PixCobrancaResponseApi
            {
                TxId = (string)obj["id"],
                Status = ObterStatus(obj),
                PixCopiaECola = qrCode == null ? null : (string)qrCode["text"],
                QrCodeId = qrCode == null ? null : (string)qrCode["id"],
                QrCodePngUrl = ObterLink(qrCode, "image/png"),
                QrCodeBase64Url = ObterLink(qrCode, "text/plain"),
                Revisao = 0,
                JsonOriginal = json
            };
        }

        /// <summary>
        /// Prefers the first charge's status, then the first QR code's status, then the constant
        /// "AGUARDANDO".
        /// </summary>
        private static string ObterStatus(Newtonsoft.Json.Linq.JObject obj)
        {
            var charges = obj["charges"];
            if (charges != null && charges.HasValues)
            {
                string chargeStatus = (string)charges[0]["status"];
                if (!string.IsNullOrWhiteSpace(chargeStatus)) return chargeStatus;
            }

            var qrCodes = obj["qr_codes"];
            if (qrCodes != null && qrCodes.HasValues)
            {
                string qrStatus = (string)qrCodes[0]["status"];
                if (!string.IsNullOrWhiteSpace(qrStatus)) return qrStatus;
            }

            return "AGUARDANDO";
        }

        /// <summary>
        /// Returns the href of the first link whose media matches, ignoring case, such as
        /// "image/png". Returns null when no link matches.
        /// </summary>
        private static string ObterLink(Newtonsoft.Json.Linq.JToken qrCode, string media)
        {
            if (qrCode == null || qrCode["links"] == null) return null;
            foreach (var link in qrCode["links"])
            {
                string linkMedia = (string)link["media"];
                if (string.Equals(linkMedia, media, StringComparison.OrdinalIgnoreCase))
                    return (string)link["href"];
            }
            return null;
        }

        /// <summary>
        /// Chooses the production or the sandbox orders endpoint from credenciais.Producao.
        /// </summary>
        private string BaseOrdersUrl
        {
            get
            {
                return credenciais.Producao
                    ? "https://api.pagseguro.com/orders"
                    : "https://sandbox.api.pagseguro.com/orders";
            }
        }

        /// <summary>
        /// "10.50" has no comma and parses invariantly to 10.50, giving 1050. "12,34" skips that
        /// path and parses as pt-BR to 12.34, giving 1234, and "1.234,56" gives 123456. If every
        /// parse fails, the out value is 0. Rounding is away from zero, so "0,005" becomes 1.
        /// Amounts beyond the Int32 range in centavos throw OverflowException.
        /// </summary>
        private static int ConverterValorParaCentavos(string valor)
        {
            decimal decimalValor = 0;
            bool lidoInvariante = !valor.Contains(",") && decimal.TryParse(valor, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalValor);
            if (!lidoInvariante && !decimal.TryParse(valor, NumberStyles.Any, new CultureInfo("pt-BR"), out decimalValor))
                decimal.TryParse(valor.Replace(",", "."), NumberStyles.Any, CultureInfo.InvariantCulture, out decimalValor);

            return Convert.ToInt32(Math.Round(decimalValor * 100, 0, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Keeps only the characters char.IsDigit accepts, so "(11) 98765-4321" gives
        /// "11987654321". Null, empty or whitespace input yields "".
        /// </summary>
        private static string SomenteNumeros(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto)) return "";
            string resultado = "";
            foreach (char c in texto)
            {
                if (char.IsDigit(c)) resultado += c;
            }
            return resultado;
        }
    }
}
