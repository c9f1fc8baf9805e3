// Written from its callers (Aplicacoes/MensalidadeProximoVencimento.cs, Aplicacoes/PagamentosObvaNo.cs):
// the Mercado Pago PIX payment dialog of the fee check, missing from the first commit. It talks to
// the Mercado Pago API itself (api.mercadopago.com, /v1/payments), as the program's other Mercado
// Pago code does. Only an "approved" answer from the API sets
// parametros.pagoupix: any failure, refusal or cancel leaves it false.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Cobra um valor por PIX no Mercado Pago: cria o pagamento, mostra o QR Code e o copia e cola
    /// e consulta o pagamento a cada 5 segundos. Com o status "approved" grava
    /// parametros.pagoupix = true e fecha; o chamador só então baixa os títulos. Se o PIX não pode
    /// ser gerado, é recusado ou o usuário cancela, a tela fecha com parametros.pagoupix false.
    /// </summary>
    public partial class FrmCaixa_MercadoPago : Form
    {
        private const string UrlPagamentos = "https://api.mercadopago.com/v1/payments";
        private static readonly CultureInfo ptBR = new CultureInfo("pt-BR");

        private readonly decimal valor;
        private readonly string accessToken;
        private readonly string descricao;
        private readonly string documentoPagador;
        private readonly string emailPagador;
        private readonly string nomePagador;

        private long idPagamento = 0;
        private bool consultando = false;

        /// <param name="valor">Valor a cobrar.</param>
        /// <param name="accessToken">Access token da conta Mercado Pago que recebe.</param>
        /// <param name="descricao">Descrição do pagamento (vai também em external_reference).</param>
        /// <param name="documentoPagador">CPF ou CNPJ do pagador.</param>
        /// <param name="emailPagador">E-mail do pagador.</param>
        /// <param name="nomePagador">Nome do pagador.</param>
        public FrmCaixa_MercadoPago(decimal valor, string accessToken, string descricao, string documentoPagador, string emailPagador, string nomePagador)
        {
            InitializeComponent();
            this.valor = valor;
            this.accessToken = accessToken;
            this.descricao = descricao;
            this.documentoPagador = documentoPagador;
            this.emailPagador = emailPagador;
            this.nomePagador = nomePagador;
            parametros.pagoupix = false;
        }

        private async void FrmCaixa_MercadoPago_Load(object sender, EventArgs e)
        {
            lblDescricao.Text = descricao;
            lblValor.Text = valor.ToString("C2", ptBR);
            lblStatus.Text = "Gerando o PIX...";
            btnCopiar.Enabled = false;

            try
            {
                JObject pagamento = await enviar(HttpMethod.Post, UrlPagamentos, corpoPagamento());

                idPagamento = (long?)pagamento["id"] ?? 0;
                string copiaECola = (string)pagamento.SelectToken("point_of_interaction.transaction_data.qr_code");
                string qrCodeBase64 = (string)pagamento.SelectToken("point_of_interaction.transaction_data.qr_code_base64");
                if (idPagamento <= 0 || string.IsNullOrWhiteSpace(copiaECola))
                    throw new Exception("Mercado Pago não retornou o QR Code do PIX.");

                if (IsDisposed) return;
                txbCopiaECola.Text = copiaECola;
                btnCopiar.Enabled = true;
                if (!string.IsNullOrWhiteSpace(qrCodeBase64))
                    picQRCode.Image = Image.FromStream(new MemoryStream(Convert.FromBase64String(qrCodeBase64)));
                lblStatus.Text = "Aguardando o pagamento...";
                timerConsulta.Start();
            }
            catch (Exception ex)
            {
                if (IsDisposed) return;
                lblStatus.Text = "PIX não gerado.";
                MessageBox.Show("Não foi possível gerar o PIX no Mercado Pago: " + ex.Message, "PIX", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        private string corpoPagamento()
        {
            string documento = new string((documentoPagador ?? "").Where(char.IsDigit).ToArray());
            string nome = (nomePagador ?? "").Trim();
            int espaco = nome.IndexOf(' ');

            var corpo = new
            {
                transaction_amount = Math.Round(valor, 2),
                description = descricao,
                external_reference = descricao,
                payment_method_id = "pix",
                // O QR Code vale por 30 minutos.
                date_of_expiration = DateTime.Now.AddMinutes(30).ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz", CultureInfo.InvariantCulture),
                payer = new
                {
                    email = emailPagador,
                    first_name = espaco > 0 ? nome.Substring(0, espaco) : nome,
                    last_name = espaco > 0 ? nome.Substring(espaco + 1) : "",
                    identification = new
                    {
                        type = documento.Length > 11 ? "CNPJ" : "CPF",
                        number = documento
                    }
                }
            };
            return JsonConvert.SerializeObject(corpo);
        }

        /// <summary>
        /// Chama a API com o access token; uma resposta que não é de sucesso vira exceção com o
        /// texto devolvido pelo Mercado Pago.
        /// </summary>
        private async Task<JObject> enviar(HttpMethod metodo, string url, string json)
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

            using (HttpClient cliente = new HttpClient())
            using (HttpRequestMessage requisicao = new HttpRequestMessage(metodo, url))
            {
                cliente.Timeout = TimeSpan.FromSeconds(30);
                requisicao.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
                if (json != null)
                {
                    requisicao.Headers.Add("X-Idempotency-Key", Guid.NewGuid().ToString());
                    requisicao.Content = new StringContent(json, Encoding.UTF8, "application/json");
                }

                using (HttpResponseMessage resposta = await cliente.SendAsync(requisicao))
                {
                    string retorno = await resposta.Content.ReadAsStringAsync();
                    if (!resposta.IsSuccessStatusCode)
                        throw new Exception("HTTP " + (int)resposta.StatusCode + ": " + retorno);
                    return JObject.Parse(retorno);
                }
            }
        }

        private async void timerConsulta_Tick(object sender, EventArgs e)
        {
            if (consultando || idPagamento <= 0) return;
            consultando = true;
            try
            {
                JObject pagamento = await enviar(HttpMethod.Get, UrlPagamentos + "/" + idPagamento, null);
                string status = (string)pagamento["status"] ?? "";
                if (IsDisposed) return;

                if (status == "approved")
                {
                    timerConsulta.Stop();
                    parametros.pagoupix = true;
                    lblStatus.Text = "Pagamento confirmado!";
                    MessageBox.Show("Pagamento confirmado!", "PIX", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else if (status == "rejected" || status == "cancelled" || status == "refunded" || status == "charged_back")
                {
                    timerConsulta.Stop();
                    lblStatus.Text = "Pagamento não aprovado (" + status + ").";
                    MessageBox.Show("Pagamento não aprovado pelo Mercado Pago (" + status + ").", "PIX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Close();
                }
                else
                    lblStatus.Text = "Aguardando o pagamento... (" + status + ")";
            }
            catch (Exception ex)
            {
                // Uma consulta que falha não encerra a cobrança: a próxima tenta de novo.
                if (!IsDisposed)
                    lblStatus.Text = "Falha ao consultar o pagamento: " + ex.Message;
            }
            finally
            {
                consultando = false;
            }
        }

        private void btnCopiar_Click(object sender, EventArgs e)
        {
            if (txbCopiaECola.Text != "")
                Clipboard.SetText(txbCopiaECola.Text);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmCaixa_MercadoPago_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerConsulta.Stop();
        }
    }
}
