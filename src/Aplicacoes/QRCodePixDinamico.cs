/*
 * Creates a dynamic PIX charge for a sale, shows it as a QR code and as copy-paste text, then
 * polls until it is paid, expires or is cancelled. On Shown, buscaContaPix loads the account and
 * the company phone, and criaCobranca either posts a payment straight to Mercado Pago or builds a
 * bank provider through PixCobrancaProviderFactory. Every 3 seconds the timer calls consultaPago.
 * Whether provedor is null decides which API is asked and whether Cancel also cancels the charge.
 * Both idCobranca and provedor must be filled by criaCobranca before polling can do anything.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Cobrança PIX dinâmica da conta PIX (cliente do tipo PIX) pelo provedor do seu TipoPIX:
    /// MercadoPago (API de pagamentos, com o token da conta), PagBank ou C6Bank (provedores de
    /// cobrança imediata). Mostra o QR Code e o copia e cola e consulta a cobrança até ser paga:
    /// Pago = true e txIDRetorno = identificador da cobrança. Cancelar fecha sem pagamento.
    /// </summary>
    public partial class QRCodePixDinamico : Form
    {
        private const string UrlPagamentosMercadoPago = "https://api.mercadopago.com/v1/payments";

        Conexao conn = new Conexao();
        BuscaParametroDinamico parametrodinamico = new BuscaParametroDinamico();
        string valor;
        int codigoPix;
        int codigoEmpresa;
        bool homologacao;

        string tipoPix = "";
        string tokenMercadoPago = "";
        string emailPagador = "";
        string cpfPagador = "";
        string chavePix = "";
        string telefonePagador = "";
        /// <summary>
        /// Stays empty until a charge is created; the timer and the cancel button both check it
        /// before acting.
        /// </summary>
        string idCobranca = "";
        /// <summary>
        /// Stays null on the Mercado Pago path; that null is what sends consultaPago to the Mercado
        /// Pago request.
        /// </summary>
        IPixCobrancaProvider provedor;
        /// <summary>
        /// Tick awaits a network call, so a 3-second tick can fire while the previous query is
        /// still pending; this flag skips those ticks.
        /// </summary>
        bool consultando = false;
        DateTime expiraEm;

        /// <summary>
        /// Read by the caller after the dialog closes; both are set only by a confirmed payment in
        /// timerConsulta_Tick.
        /// </summary>
        public bool Pago = false;
        public string txIDRetorno = "";

        /// <summary>
        /// valor: texto pt-BR ("12,50"). codigoPix: código do cadastro do PIX. homologacao: usa o
        /// ambiente de testes do provedor.
        /// </summary>
        public QRCodePixDinamico(string valor, int codigoPix, int codigoEmpresa, bool homologacao)
        {
            InitializeComponent();
            this.valor = valor;
            this.codigoPix = codigoPix;
            this.codigoEmpresa = codigoEmpresa;
            this.homologacao = homologacao;
            lblValor.Text = "R$ " + valor;
        }

        private async void QRCodePixDinamico_Shown(object sender, EventArgs e)
        {
            try
            {
                buscaContaPix();
                lblSituacao.Text = "Gerando a cobrança...";
                // The await resumes on the UI thread, so the text box and labels below can be set
                // directly.
                string copiaECola = await criaCobranca();
                txbCopiaECola.Text = copiaECola;
                mostraQRCode(copiaECola);
                lblSituacao.Text = "Aguardando o pagamento...";
                // The ten-minute local deadline matches the 600-second Expiracao and the Mercado
                // Pago date_of_expiration sent with the charge.
                expiraEm = DateTime.Now.AddMinutes(10);
                timerConsulta.Start();
            }
            catch (Exception erro)
            {
                // On any failure the timer never starts, so the form stays open until the user
                // cancels.
                lblSituacao.Text = "Não foi possível gerar a cobrança PIX.";
                MessageBox.Show("Não foi possível gerar a cobrança PIX: " + erro.Message, "PIX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void buscaContaPix()
        {
            conn.desconectar();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT TipoPIX, TokenMercadoPago, EmailMercadoPago, CPFMercadoPago, ChavePIX FROM Cliente WHERE Codigo = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigoPix);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // A missing PIX record throws here, and the message reaches the user through
                    // the catch in Shown.
                    if (!dr.Read()) throw new Exception("PIX " + codigoPix + " não encontrado.");
                    tipoPix = dr["TipoPIX"].ToString().Trim();
                    tokenMercadoPago = dr["TokenMercadoPago"].ToString().Trim();
                    emailPagador = dr["EmailMercadoPago"].ToString().Trim();
                    cpfPagador = dr["CPFMercadoPago"].ToString().Trim();
                    chavePix = dr["ChavePIX"].ToString().Trim();
                }
                // O pagador da cobrança é a empresa (NomeCliente): o telefone é o do seu cadastro.
                cmd = new SqlCommand("SELECT Telefone FROM Empresa WHERE Codigo = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigoEmpresa);
                // Only digits are kept: "(11) 98765-4321" becomes "11987654321". With no company
                // row, Convert.ToString(null) gives "" and the phone stays empty.
                telefonePagador = System.Text.RegularExpressions.Regex.Replace(Convert.ToString(cmd.ExecuteScalar()), @"\D", "");
            }
            finally
            {
                conn.desconectar();
            }
        }

        private async Task<string> criaCobranca()
        {
            // Mercado Pago is matched ignoring case; every other TipoPIX must parse to a
            // PixBancoApi member, also ignoring case, or an exception is thrown.
            if (string.Equals(tipoPix, "MercadoPago", StringComparison.OrdinalIgnoreCase))
                return await criaPagamentoMercadoPago();

            PixBancoApi banco;
            if (!Enum.TryParse(tipoPix, true, out banco))
                throw new Exception("Tipo de PIX sem cobrança dinâmica: " + tipoPix);

            // The client id, client secret and certificate files are read per company through
            // buscaParametroDinamico; the token reuses the account's TokenMercadoPago value.
            PixCredenciaisApi credenciais = new PixCredenciaisApi
            {
                Banco = banco,
                Token = tokenMercadoPago,
                ClientId = parametrodinamico.buscaParametroDinamico("PIX_CLIENT_ID", codigoEmpresa, "PIX", "CLIENT ID DA API PIX DO BANCO (COBRANÇA DINÂMICA)", ""),
                ClientSecret = parametrodinamico.buscaParametroDinamico("PIX_CLIENT_SECRET", codigoEmpresa, "PIX", "CLIENT SECRET DA API PIX DO BANCO (COBRANÇA DINÂMICA)", ""),
                ArquivoCRT = parametrodinamico.buscaParametroDinamico("PIX_ARQUIVO_CRT", codigoEmpresa, "PIX", "ARQUIVO .CRT DO CERTIFICADO DA API PIX DO BANCO", ""),
                ArquivoKEY = parametrodinamico.buscaParametroDinamico("PIX_ARQUIVO_KEY", codigoEmpresa, "PIX", "ARQUIVO .KEY DO CERTIFICADO DA API PIX DO BANCO", ""),
                ChavePix = chavePix,
                Producao = !homologacao
            };
            // Assigning provedor here marks the bank path for consultaPago and btnCancelar_Click.
            provedor = PixCobrancaProviderFactory.Criar(credenciais);
            // The phone is split into its first two digits and the rest: "11987654321" gives DDD
            // "11" and number "987654321". A phone of two digits or fewer sends both fields empty.
            PixCobrancaResponseApi resposta = await provedor.CriarCobrancaImediata(new PixCobrancaRequestApi
            {
                Valor = valor,
                ChavePix = chavePix,
                Expiracao = 600,
                NomeCliente = parametros.empresa,
                EmailCliente = emailPagador,
                DocumentoCliente = cpfPagador,
                DddCliente = telefonePagador.Length > 2 ? telefonePagador.Substring(0, 2) : "",
                TelefoneCliente = telefonePagador.Length > 2 ? telefonePagador.Substring(2) : "",
                NomeItem = "VENDA PDV",
                SolicitacaoPagador = "VENDA PDV"
            });
            // TxId is kept in idCobranca so the timer can query this charge and Cancel can cancel
            // it.
            idCobranca = resposta.TxId;
            return resposta.PixCopiaECola;
        }

        private HttpClient clienteMercadoPago()
        {
            // Each call builds a client with a 30-second timeout and sends the account token as a
            // Bearer header.
            HttpClient cliente = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
            cliente.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", tokenMercadoPago);
            return cliente;
        }

        private async Task<string> criaPagamentoMercadoPago()
        {
            // The value is read with pt-BR separators: "12,50" gives 12.50 and "1.234,56" gives
            // 1234.56. Text that does not parse throws, and the catch in Shown reports it.
            decimal valorDecimal = decimal.Parse(valor, NumberStyles.Number, new CultureInfo("pt-BR"));
            JObject corpo = new JObject
            {
                ["transaction_amount"] = valorDecimal,
                ["description"] = "VENDA PDV",
                ["payment_method_id"] = "pix",
                ["date_of_expiration"] = DateTime.Now.AddMinutes(10).ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz"),
                ["payer"] = new JObject
                {
                    ["email"] = emailPagador,
                    ["identification"] = new JObject { ["type"] = "CPF", ["number"] = cpfPagador }
                }
            };

            using (HttpClient cliente = clienteMercadoPago())
            {
                HttpRequestMessage requisicao = new HttpRequestMessage(HttpMethod.Post, UrlPagamentosMercadoPago);
                // A new GUID is generated on every call, so no two requests share an idempotency
                // key.
                requisicao.Headers.Add("X-Idempotency-Key", Guid.NewGuid().ToString());
                requisicao.Content = new StringContent(corpo.ToString(), Encoding.UTF8, "application/json");
                HttpResponseMessage resposta = await cliente.SendAsync(requisicao);
                string json = await resposta.Content.ReadAsStringAsync();
                // On a non-success status, the code and response body go into the exception
                // message shown by Shown.
                if (!resposta.IsSuccessStatusCode)
                    throw new Exception("Mercado Pago respondeu " + (int)resposta.StatusCode + ": " + json);

                JObject retorno = JObject.Parse(json);
                idCobranca = (string)retorno["id"];
                // The payment id is also stored in parametros.idmercadopago, where other code can
                // read it.
                parametros.idmercadopago = idCobranca;
                // If qr_code is absent the method returns "", and mostraQRCode then leaves the
                // picture empty.
                return (string)retorno.SelectToken("point_of_interaction.transaction_data.qr_code") ?? "";
            }
        }

        private async Task<bool> consultaPago()
        {
            if (provedor != null)
            {
                PixCobrancaResponseApi resposta = await provedor.ConsultarCobrancaImediata(idCobranca);
                return resposta.EstaPago();
            }

            using (HttpClient cliente = clienteMercadoPago())
            {
                string json = await cliente.GetStringAsync(UrlPagamentosMercadoPago + "/" + idCobranca);
                // Only the status "approved" counts as paid; any other status keeps the timer
                // polling.
                return (string)JObject.Parse(json)["status"] == "approved";
            }
        }

        private void mostraQRCode(string copiaECola)
        {
            // Empty text, as returned when no qr_code came back, leaves the picture box blank.
            if (string.IsNullOrWhiteSpace(copiaECola)) return;
            QRCoder.QRCodeGenerator gerador = new QRCoder.QRCodeGenerator();
            QRCoder.QRCodeData dados = gerador.CreateQrCode(copiaECola, QRCoder.QRCodeGenerator.ECCLevel.M);
            QRCoder.QRCode qrCode = new QRCoder.QRCode(dados);
            // GetGraphic(10) draws 10 pixels per module, and the Zoom size mode scales the image
            // into the 250×250 box.
            picQRCode.Image = (Image)qrCode.GetGraphic(10);
        }

        private async void timerConsulta_Tick(object sender, EventArgs e)
        {
            if (consultando || string.IsNullOrEmpty(idCobranca)) return;
            consultando = true;
            try
            {
                // Pago and txIDRetorno are set before Close, so the caller can read them as soon
                // as ShowDialog returns.
                if (await consultaPago())
                {
                    timerConsulta.Stop();
                    Pago = true;
                    txIDRetorno = idCobranca;
                    lblSituacao.Text = "Pagamento confirmado!";
                    Close();
                    return;
                }
                // After the deadline polling stops, but the form stays open until the user presses
                // Cancel.
                if (DateTime.Now > expiraEm)
                {
                    timerConsulta.Stop();
                    lblSituacao.Text = "Cobrança expirada sem pagamento.";
                }
            }
            catch (Exception erro)
            {
                // A failed query only updates the label; the timer keeps running, so the next tick
                // tries again.
                lblSituacao.Text = "Falha ao consultar o pagamento: " + erro.Message;
            }
            finally
            {
                // Reset in finally so a thrown query does not block every later tick.
                consultando = false;
            }
        }

        private void btnCopiar_Click(object sender, EventArgs e)
        {
            if (txbCopiaECola.Text != "") Clipboard.SetText(txbCopiaECola.Text);
        }

        private async void btnCancelar_Click(object sender, EventArgs e)
        {
            // The timer is stopped before awaiting the cancel call, so no tick can query the
            // charge while it is being cancelled.
            timerConsulta.Stop();
            if (provedor != null && !string.IsNullOrEmpty(idCobranca))
            {
                // Only the bank path cancels the charge, and any error from that call is ignored.
                // A Mercado Pago payment is left as it is.
                try { await provedor.CancelarCobrancaImediata(idCobranca); } catch { }
            }
            Close();
        }

        private void QRCodePixDinamico_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops polling however the form closes, whether by payment, Cancel, Escape or the
            // window's close box.
            timerConsulta.Stop();
        }
    }
}
