/*
 * Reads approved Mercado Pago payments for a date range through the payments search REST endpoint
 * and turns each one into an ImportacaoOFX.TransacaoOFX, so they can be handled like the lines of
 * a bank statement. LerExtratoPagamentos checks and normalises the token, then pages through
 * PesquisarPagamentos. PesquisarPagamentos builds a fresh authenticated HttpClient for each
 * request and deserialises the JSON into the response classes at the bottom of the file. Each
 * result goes through ConverterPagamentoEmTransacaoOFX. Progress text is pushed to
 * ProgressoLeitura subscribers before each page and once at the end. Every HTTP call blocks the
 * calling thread.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Principal.Classes;

namespace Principal.Classes
{
    public class ConciliacaoMercadoPagoAPI
    {
        private const string UrlPesquisarPagamentos = "https://api.mercadopago.com/v1/payments/search";

        /// <summary>
        /// Raised synchronously on the calling thread. When no handler is attached, the messages
        /// are simply dropped.
        /// </summary>
        public event EventHandler<string> ProgressoLeitura;

        /// <summary>
        /// Returns one transaction per approved payment created between the start of dataInicial
        /// and the last second of dataFinal. usarValorLiquido chooses the net amount over the gross
        /// one. Throws on a blank or malformed token and on any non-success HTTP status.
        /// </summary>
        public List<ImportacaoOFX.TransacaoOFX> LerExtratoPagamentos(
            string accessToken,
            DateTime dataInicial,
            DateTime dataFinal,
            bool usarValorLiquido)
        {
            if (string.IsNullOrWhiteSpace(accessToken))
                throw new Exception("Access Token do Mercado Pago nao informado.");

            accessToken = PrepararAccessToken(accessToken);

            List<ImportacaoOFX.TransacaoOFX> lista = new List<ImportacaoOFX.TransacaoOFX>();

            // Paging is driven by offset. With limit 50 and a reported total of 120, the requests
            // use offsets 0, 50 and 100; offset then becomes 150, which is not below 120, so the
            // loop ends. If a response carries no paging block, total stays 0 and only the first
            // page is read.
            int limit = 50;
            int offset = 0;
            int total = 0;

            do
            {
                // The page number is offset / limit + 1, so offset 100 shows page 3.
                OnProgresso("Consultando Mercado Pago. Pagina " + ((offset / limit) + 1).ToString() + "...");

                MercadoPagoSearchPaymentsResponse resposta = PesquisarPagamentos(
                    accessToken,
                    dataInicial,
                    dataFinal,
                    limit,
                    offset);

                if (resposta == null)
                    break;

                if (resposta.paging != null)
                    total = resposta.paging.total;

                // An empty page stops the loop even if total promised more rows. This also ends
                // the loop when PesquisarPagamentos substitutes an empty response for a null
                // deserialisation.
                if (resposta.results == null || resposta.results.Count == 0)
                    break;

                foreach (MercadoPagoPagamentoResumo pagamento in resposta.results)
                {
                    ImportacaoOFX.TransacaoOFX transacao =
                        ConverterPagamentoEmTransacaoOFX(pagamento, usarValorLiquido);

                    // The converter returns null for payments that are null or not approved, and
                    // those are skipped rather than added.
                    if (transacao != null)
                        lista.Add(transacao);
                }

                offset += limit;

            } while (offset < total);

            OnProgresso("Consulta finalizada. Transacoes carregadas: " + lista.Count.ToString());

            return lista;
        }

        /// <summary>
        /// Performs one search request for a single page, sorted ascending by creation date and
        /// filtered to approved status. Returns the parsed response with the raw JSON attached. A
        /// non-success status raises an exception whose message carries the HTTP code and the
        /// response body.
        /// </summary>
        private MercadoPagoSearchPaymentsResponse PesquisarPagamentos(
            string accessToken,
            DateTime dataInicial,
            DateTime dataFinal,
            int limit,
            int offset)
        {
            using (HttpClient client = CriarHttpClient(accessToken))
            {
                string dataInicialMp = FormatarDataUtcMercadoPago(dataInicial.Date);
                // The end bound is dataFinal's day at 23:59:59, so the whole final day is
                // included. Both bounds are then converted from local time to UTC; for example,
                // local midnight at UTC-3 is sent as 03:00:00Z.
                string dataFinalMp = FormatarDataUtcMercadoPago(dataFinal.Date.AddDays(1).AddSeconds(-1));

                string url =
                    UrlPesquisarPagamentos +
                    "?sort=date_created" +
                    "&criteria=asc" +
                    "&range=date_created" +
                    "&begin_date=" + Uri.EscapeDataString(dataInicialMp) +
                    "&end_date=" + Uri.EscapeDataString(dataFinalMp) +
                    "&status=approved" +
                    "&limit=" + limit.ToString() +
                    "&offset=" + offset.ToString();

                // Blocking on the task keeps this method synchronous. The body is read before the
                // status check so the error text can include it.
                HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult();
                string json = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception(
                        "Erro ao consultar pagamentos Mercado Pago. Status HTTP: " +
                        ((int)response.StatusCode).ToString() +
                        "\n\n" + json);
                }

                MercadoPagoSearchPaymentsResponse resultado =
                    JsonConvert.DeserializeObject<MercadoPagoSearchPaymentsResponse>(json);

                // The method never returns null, so callers only need to check paging and results.
                if (resultado == null)
                    resultado = new MercadoPagoSearchPaymentsResponse();

                resultado.JsonRetornoOriginal = json;

                return resultado;
            }
        }

        /// <summary>
        /// Maps one payment to a transaction. Returns null for a null payment or for any status
        /// other than approved, compared without regard to case.
        /// </summary>
        private ImportacaoOFX.TransacaoOFX ConverterPagamentoEmTransacaoOFX(
            MercadoPagoPagamentoResumo pagamento,
            bool usarValorLiquido)
        {
            if (pagamento == null)
                return null;

            if (!string.Equals(pagamento.status, "approved", StringComparison.OrdinalIgnoreCase))
                return null;

            // The date falls back from date_approved to date_created to today. TryParse writes
            // DateTime.MinValue to data when the chosen text does not parse, so an unreadable date
            // gives MinValue rather than today.
            DateTime data = DateTime.Today;

            if (!string.IsNullOrWhiteSpace(pagamento.date_approved))
                DateTime.TryParse(pagamento.date_approved, out data);
            else if (!string.IsNullOrWhiteSpace(pagamento.date_created))
                DateTime.TryParse(pagamento.date_created, out data);

            decimal valor = pagamento.transaction_amount;

            // The net amount replaces the gross transaction_amount only when it is requested and
            // strictly positive. A zero or missing net amount keeps the gross value.
            if (usarValorLiquido &&
                pagamento.transaction_details != null &&
                pagamento.transaction_details.net_received_amount > 0)
            {
                valor = pagamento.transaction_details.net_received_amount;
            }

            string idPagamento = pagamento.id.ToString();
            string referencia = NuloSeVazio(pagamento.external_reference);
            string descricao = NuloSeVazio(pagamento.description);

            // With no description and external_reference "123", the text becomes "Pagamento
            // Mercado Pago - Ref. 123".
            if (string.IsNullOrWhiteSpace(descricao))
                descricao = "Pagamento Mercado Pago";

            if (!string.IsNullOrWhiteSpace(referencia))
                descricao = descricao + " - Ref. " + referencia;

            ImportacaoOFX.TransacaoOFX transacao = new ImportacaoOFX.TransacaoOFX();
            transacao.Data = data.Date;
            transacao.Descricao = descricao;
            transacao.Documento = idPagamento;
            // Zero and positive amounts are CREDIT; only a negative amount gives DEBIT.
            transacao.TipoTransacao = valor >= 0 ? "CREDIT" : "DEBIT";
            transacao.Valor = valor;
            // The payment id is used both as Documento and, prefixed with MP-, as Historico.
            transacao.Historico = "MP-" + idPagamento;

            return transacao;
        }

        /// <summary>
        /// Builds a new HttpClient carrying the Bearer token and a JSON Accept header.
        /// PesquisarPagamentos disposes it after its single request.
        /// </summary>
        private HttpClient CriarHttpClient(string accessToken)
        {
            // This sets the process-wide ServicePointManager protocol, so it affects every
            // connection made through that stack in the process, not just this client.
            System.Net.ServicePointManager.SecurityProtocol =
                System.Net.SecurityProtocolType.Tls12;

            HttpClient client = new HttpClient();

            // Remove qualquer header antigo antes de definir o atual.
            client.DefaultRequestHeaders.Remove("Authorization");

            client.DefaultRequestHeaders.TryAddWithoutValidation(
                "Authorization",
                "Bearer " + accessToken);

            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(
                new MediaTypeWithQualityHeaderValue("application/json"));

            return client;
        }

        /// <summary>
        /// Trims the token and strips a leading "Bearer " (seven characters, any case). Only tokens
        /// starting with APP_USR- or TEST- are accepted; anything else throws. Example: " bearer
        /// APP_USR-x " becomes "APP_USR-x".
        /// </summary>
        private static string PrepararAccessToken(string accessToken)
        {
            accessToken = accessToken.Trim();

            // Caso o usuario cole o token com a palavra Bearer na frente,
            // removemos para nao duplicar o cabecalho.
            if (accessToken.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                accessToken = accessToken.Substring(7).Trim();

            if (!accessToken.StartsWith("APP_USR-", StringComparison.OrdinalIgnoreCase) &&
                !accessToken.StartsWith("TEST-", StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception(
                    "Access Token Mercado Pago invalido. Use o token privado iniciado por APP_USR- ou TEST-.");
            }

            return accessToken;
        }

        /// <summary>
        /// Formats in UTC with the invariant culture, so the digits and separators do not depend on
        /// the machine's locale. ToUniversalTime treats a value whose Kind is Unspecified as local
        /// time.
        /// </summary>
        private static string FormatarDataUtcMercadoPago(DateTime data)
        {
            return data.ToUniversalTime().ToString(
                "yyyy-MM-dd'T'HH:mm:ss'Z'",
                System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns an empty string, not null, for null or whitespace input, and the trimmed text
        /// otherwise. Callers can therefore test the result with IsNullOrWhiteSpace and concatenate
        /// it without null checks.
        /// </summary>
        private static string NuloSeVazio(string texto)
        {
            return string.IsNullOrWhiteSpace(texto) ? "" : texto.Trim();
        }

        private void OnProgresso(string mensagem)
        {
            if (ProgressoLeitura != null)
                ProgressoLeitura(this, mensagem);
        }
    }

    /// <summary>
    /// Shape of the search response. The property names match the JSON keys so Newtonsoft.Json can
    /// bind them.
    /// </summary>
    public class MercadoPagoSearchPaymentsResponse
    {
        public MercadoPagoPaging paging { get; set; }
        public List<MercadoPagoPagamentoResumo> results { get; set; }

        /// <summary>
        /// Excluded from deserialisation; PesquisarPagamentos fills it afterwards with the raw
        /// body.
        /// </summary>
        [JsonIgnore]
        public string JsonRetornoOriginal { get; set; }
    }

    public class MercadoPagoPaging
    {
        /// <summary>
        /// The full result count across all pages, used to bound the paging loop in
        /// LerExtratoPagamentos.
        /// </summary>
        public int total { get; set; }
        public int limit { get; set; }
        public int offset { get; set; }
    }

    public class MercadoPagoPagamentoResumo
    {
        public long id { get; set; }
        public string status { get; set; }
        public string status_detail { get; set; }
        public string date_created { get; set; }
        public string date_approved { get; set; }
        public string description { get; set; }
        public string external_reference { get; set; }
        public decimal transaction_amount { get; set; }
        public MercadoPagoTransactionDetails transaction_details { get; set; }
        public MercadoPagoPaymentMethod payment_method { get; set; }
    }

    public class MercadoPagoTransactionDetails
    {
        /// <summary>
        /// Read by ConverterPagamentoEmTransacaoOFX when the net amount is requested. The other
        /// fields here are carried but not used in this file.
        /// </summary>
        public decimal net_received_amount { get; set; }
        public decimal total_paid_amount { get; set; }
        public decimal overpaid_amount { get; set; }
        public decimal installment_amount { get; set; }
        public string external_resource_url { get; set; }
        public string payment_method_reference_id { get; set; }
    }

    public class MercadoPagoPaymentMethod
    {
        public string id { get; set; }
        public string type { get; set; }
    }
}
