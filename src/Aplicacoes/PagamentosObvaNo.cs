/*
 * Loads one client's billing data from SQL Server and shows it in two grids: open receivables,
 * with late interest added, and payment history, plus the monthly fee and due day in a top band.
 * The loader reads everything on a worker thread into a DadosPagamentoCliente, then marshals back
 * to the UI thread to fill the labels and grids. Clicking Pagar on an open row opens a modal PIX
 * form. If the shared parametros.pagoupix flag is true once that form closes, BaixarTituloPago
 * marks the title as paid, writes a bank-movement entry and reloads. The client name read during
 * loading is reused to build the payment's external reference.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace Principal.Aplicacoes
{
    public class PagamentosObvaNo : Form
    {
        private const string API_BASE_URL = "https://api.pagamentos.example";
        /// <summary>
        /// Key for every query and for the payment reference; stays 0 when the parameterless
        /// constructor is used, so the queries then look up client code 0.
        /// </summary>
        private int clienteId;
        private Panel panelTopo;
        private Label lblValorMensalidade;
        private Label lblMensalidadeAtual;
        private Panel panelEsquerdo;
        private DataGridView dgvValoresAbertos;
        private Label lblValoresAbertos;
        private Panel panelDireito;
        private DataGridView dgvPagamentosRealizados;
        private Label lblHistoricoPagamentos;
        private Label lblDiaVencimento;
        private Label lblDiaVencimentoTitulo;
        private DataGridViewTextBoxColumn colVencimentoAberto;
        private DataGridViewTextBoxColumn colValorAberto;
        private DataGridViewButtonColumn colAcaoPagar;
        private DataGridViewTextBoxColumn colVencimentoPago;
        private DataGridViewTextBoxColumn colValorPago;
        private DataGridViewTextBoxColumn colDataPagamento;
        /// <summary>
        /// Connection and reused command used only by BaixarTituloPago; loading opens its own
        /// connection inside Task.Run instead.
        /// </summary>
        private Principal.Classes.ConexaoNuvem connNuvem = new Principal.Classes.ConexaoNuvem();
        private System.Data.SqlClient.SqlCommand comandoNuvem = new System.Data.SqlClient.SqlCommand();
        /// <summary>
        /// Filled by the loader on the worker thread; stays empty until a load finds the client
        /// row, and is read later when building the PIX reference.
        /// </summary>
        private string nomeCliente = "";
        private System.ComponentModel.IContainer components = null;

        public PagamentosObvaNo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the id is stored;
        /// data loads later, on Load.
        /// </summary>
        public PagamentosObvaNo(int clienteId) : this()
        {
            this.clienteId = clienteId;
        }

        /// <summary>
        /// Errors inside the worker are already caught and shown by the loader, so this catch only
        /// sees what escapes it, such as a failed Invoke; the finally restores the cursor either
        /// way.
        /// </summary>
        private async void PagamentosObvaNo_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                await CarregarDadosPagamentosAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao carregar dados de pagamentos: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs the four queries in sequence on one connection, then hands the result to the UI
        /// thread. Any exception clears conexaoOk, so the grids are left as they were and a single
        /// generic error box appears instead of partial data.
        /// </summary>
        private async Task CarregarDadosPagamentosAsync()
        {
            // Executar query em thread separada para não travar a UI
            await Task.Run(() =>
            {
                // Stays true only if every query finished; a bad value, such as a null
                // DataVencimento reaching Convert.ToDateTime, lands in the general catch and
                // clears it.
                bool conexaoOk = true;
                DadosPagamentoCliente dadosPagamento = null;

                try
                {
                    // Criar conexão dentro do Task.Run para evitar cross-thread issues
                    using (System.Data.SqlClient.SqlConnection sqlConn = new Principal.Classes.ConexaoNuvem().conectar())
                    {
                        dadosPagamento = new DadosPagamentoCliente();

                        // Buscar informações do cliente (Valor da Mensalidade e Dia de Vencimento)
                        string queryCliente = @"
SELECT ISNULL(DiaVencimentoPadrao, 0) AS DiaVencimento, 
       ISNULL(ValorMensalidade, 0) AS ValorMensalidade
FROM Cliente WITH (NOLOCK)
WHERE Codigo = @CodCliente";

                        using (System.Data.SqlClient.SqlCommand cmdCliente = new System.Data.SqlClient.SqlCommand(queryCliente, sqlConn))
                        {
                            cmdCliente.CommandTimeout = 20;
                            cmdCliente.Parameters.AddWithValue("@CodCliente", clienteId);

                            using (System.Data.SqlClient.SqlDataReader dr = cmdCliente.ExecuteReader())
                            {
                                // With no matching client row both fields keep their defaults, so
                                // the header shows a fee of 0 and due day 0.
                                if (dr.Read())
                                {
                                    dadosPagamento.ValorMensalidade = dr["ValorMensalidade"] != DBNull.Value ? Convert.ToDecimal(dr["ValorMensalidade"]) : 0m;
                                    // ISNULL in the query already turns a null into 0, so a
                                    // missing due day reaches here as 0 rather than DBNull.
                                    dadosPagamento.DiaVencimento = dr["DiaVencimento"] != DBNull.Value ? Convert.ToInt32(dr["DiaVencimento"]) : 10;
                                }
                            }
                        }

                        // Buscar títulos em aberto
                        string queryAberto = @"
SELECT Codigo, DataVencimento, Valor
FROM ContaReceber WITH (NOLOCK)
WHERE CodCliente = @CodCliente
  AND (DataPagamento IS NULL OR ValorPago IS NULL)
ORDER BY DataVencimento ASC";

                        // This filter and the one for paid rows are complements, so each
                        // ContaReceber row of the client lands in exactly one of the two lists.
                        using (System.Data.SqlClient.SqlCommand cmdAberto = new System.Data.SqlClient.SqlCommand(queryAberto, sqlConn))
                        {
                            cmdAberto.CommandTimeout = 20;
                            cmdAberto.Parameters.AddWithValue("@CodCliente", clienteId);

                            using (System.Data.SqlClient.SqlDataReader dr = cmdAberto.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                    int codigo = Convert.ToInt32(dr["Codigo"]);
                                    DateTime dataVencimento = Convert.ToDateTime(dr["DataVencimento"]);
                                    decimal valorOriginal = dr["Valor"] != DBNull.Value ? Convert.ToDecimal(dr["Valor"]) : 0m;

                                    // Calcular juros e multa (esperar 2 dias após vencimento)
                                    decimal valorJuros = 0m;
                                    decimal valorMulta = 0m;
                                    decimal valorTotal = valorOriginal;

                                    // Whole days between today and the due date, with the time of
                                    // day ignored; negative for titles not yet due.
                                    TimeSpan diasAtraso = DateTime.Now.Date - dataVencimento.Date;
                                    // Two-day grace period: due 2 days ago gives 0 and no
                                    // interest, due 3 days ago gives 1 charged day.
                                    int diasAposVencimento = diasAtraso.Days - 2;

                                    if (diasAposVencimento > 0)
                                    {
                                        // Juros: 2% ao mês proporcional
                                        decimal taxaDiaria = 2m / 30m;
                                        // Simple daily rate of 2%/30. Example: 300.00 due 10 days
                                        // ago gives 8 charged days, 300 × (2/30) × 8 / 100 = 1.60,
                                        // total 301.60.
                                        valorJuros = (valorOriginal * taxaDiaria * diasAposVencimento) / 100m;

                                        // valorMulta stays 0m in this code, so the total is the
                                        // original value plus interest.
                                        valorTotal = valorOriginal + valorJuros + valorMulta;
                                    }

                                    // Valor here holds the amount with interest, and that is the
                                    // amount the payment flow later charges.
                                    dadosPagamento.ValoresEmAberto.Add(new PagamentoObvaNo
                                    {
                                        Id = codigo,
                                        DataVencimento = dataVencimento,
                                        Valor = valorTotal,
                                        Pago = false
                                    });
                                }
                            }
                        }

                        // Buscar pagamentos realizados
                        string queryRealizados = @"
SELECT Codigo, DataVencimento, ValorPago, DataPagamento
FROM ContaReceber WITH (NOLOCK)
WHERE CodCliente = @CodCliente
  AND DataPagamento IS NOT NULL
  AND ValorPago IS NOT NULL
ORDER BY DataPagamento DESC";

                        using (System.Data.SqlClient.SqlCommand cmdRealizados = new System.Data.SqlClient.SqlCommand(queryRealizados, sqlConn))
                        {
                            cmdRealizados.CommandTimeout = 20;
                            cmdRealizados.Parameters.AddWithValue("@CodCliente", clienteId);

                            using (System.Data.SqlClient.SqlDataReader dr = cmdRealizados.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                    // For paid rows Valor is the ValorPago column, not the
                                    // original title value.
                                    dadosPagamento.PagamentosRealizados.Add(new PagamentoObvaNo
                                    {
                                        Id = Convert.ToInt32(dr["Codigo"]),
                                        DataVencimento = Convert.ToDateTime(dr["DataVencimento"]),
                                        Valor = dr["ValorPago"] != DBNull.Value ? Convert.ToDecimal(dr["ValorPago"]) : 0m,
                                        DataPagamento = dr["DataPagamento"] != DBNull.Value ? Convert.ToDateTime(dr["DataPagamento"]) : (DateTime?)null,
                                        Pago = true
                                    });
                                }
                            }
                        }

                        // Buscar nome do cliente para a descrição do título
                        string queryNome = @"
                        SELECT Nome
                        FROM Cliente WITH (NOLOCK)
                        WHERE Codigo = @CodCliente";

                        using (System.Data.SqlClient.SqlCommand cmdNome = new System.Data.SqlClient.SqlCommand(queryNome, sqlConn))
                        {
                            cmdNome.CommandTimeout = 20;
                            cmdNome.Parameters.AddWithValue("@CodCliente", clienteId);

                            using (System.Data.SqlClient.SqlDataReader dr = cmdNome.ExecuteReader())
                            {
                                if (dr.Read())
                                {
                                    nomeCliente = dr["Nome"] != DBNull.Value ? dr["Nome"].ToString() : "Cliente";
                                }
                            }
                        }

                        new Principal.Classes.ConexaoNuvem().desconectar();
                    }
                }
                catch (System.Data.SqlClient.SqlException sqlEx)
                {
                    System.Diagnostics.Debug.WriteLine("[Pagamentos] Erro SQL ao buscar pagamentos: " + sqlEx.Message);
                    conexaoOk = false;
                }
                catch (TimeoutException)
                {
                    System.Diagnostics.Debug.WriteLine("[Pagamentos] Timeout ao buscar dados do servidor");
                    conexaoOk = false;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine("[Pagamentos] Erro ao buscar dados: " + ex.Message);
                    conexaoOk = false;
                }

                // Atualizar UI na thread da UI
                if (this.InvokeRequired)
                {
                    // The lambda runs on a thread-pool thread, where InvokeRequired is true;
                    // Invoke blocks the worker until the labels and grids are updated on the UI
                    // thread.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (conexaoOk && dadosPagamento != null)
                        {
                            AtualizarInformacoesMensalidade(dadosPagamento);
                            PreencherValoresAbertos(dadosPagamento.ValoresEmAberto);
                            PreencherPagamentosRealizados(dadosPagamento.PagamentosRealizados);
                        }
                        else
                        {
                            MessageBox.Show("Erro ao buscar dados do servidor.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }));
                }
                else
                {
                    // Same update run directly, for when the check reports no marshalling is
                    // needed.
                    if (conexaoOk && dadosPagamento != null)
                    {
                        AtualizarInformacoesMensalidade(dadosPagamento);
                        PreencherValoresAbertos(dadosPagamento.ValoresEmAberto);
                        PreencherPagamentosRealizados(dadosPagamento.PagamentosRealizados);
                    }
                    else
                    {
                        MessageBox.Show("Erro ao buscar dados do servidor.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            });
        }

        private void AtualizarInformacoesMensalidade(DadosPagamentoCliente dados)
        {
            // C2 formats with the current culture's currency symbol and two decimals.
            lblValorMensalidade.Text = dados.ValorMensalidade.ToString("C2");
            lblDiaVencimento.Text = $"Todo dia {dados.DiaVencimento}";
        }

        /// <summary>
        /// Rebuilds the grid from scratch; an empty or null list leaves it with no rows.
        /// </summary>
        private void PreencherValoresAbertos(List<PagamentoObvaNo> valoresAbertos)
        {
            dgvValoresAbertos.Rows.Clear();

            if (valoresAbertos != null && valoresAbertos.Count > 0)
            {
                foreach (var pagamento in valoresAbertos.OrderBy(p => p.DataVencimento))
                {
                    // The third value is only a placeholder, since the button column shows its own
                    // text.
                    dgvValoresAbertos.Rows.Add(
                        pagamento.DataVencimento.ToString("dd/MM/yyyy"),
                        pagamento.Valor,
                        "Pagar"
                    );

                    // The model object is kept on the row so the click handler can recover the
                    // title id and amount without reparsing cell text.
                    dgvValoresAbertos.Rows[dgvValoresAbertos.Rows.Count - 1].Tag = pagamento;

                    // Destacar vencidos em vermelho
                    if (pagamento.DataVencimento < DateTime.Now.Date)
                    {
                        dgvValoresAbertos.Rows[dgvValoresAbertos.Rows.Count - 1].DefaultCellStyle.BackColor = 
                            Color.FromArgb(255, 220, 220);
                    }
                }
            }
        }

        private void PreencherPagamentosRealizados(List<PagamentoObvaNo> pagamentosRealizados)
        {
            dgvPagamentosRealizados.Rows.Clear();

            if (pagamentosRealizados != null && pagamentosRealizados.Count > 0)
            {
                // Descending by payment date; a null date would sort last, though the query only
                // returns rows with a payment date.
                foreach (var pagamento in pagamentosRealizados.OrderByDescending(p => p.DataPagamento))
                {
                    dgvPagamentosRealizados.Rows.Add(
                        pagamento.DataVencimento.ToString("dd/MM/yyyy"),
                        pagamento.Valor,
                        pagamento.DataPagamento.HasValue ? pagamento.DataPagamento.Value.ToString("dd/MM/yyyy") : "-"
                    );

                    dgvPagamentosRealizados.Rows[dgvPagamentosRealizados.Rows.Count - 1].DefaultCellStyle.BackColor = 
                        Color.FromArgb(220, 255, 220);
                }
            }
        }

        /// <summary>
        /// RowIndex ≥ 0 skips header clicks, and the column check ignores clicks on the date and
        /// value cells.
        /// </summary>
        private async void dgvValoresAbertos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvValoresAbertos.Columns["colAcaoPagar"].Index)
            {
                PagamentoObvaNo pagamento = dgvValoresAbertos.Rows[e.RowIndex].Tag as PagamentoObvaNo;
                if (pagamento != null)
                {
                    await ProcessarPagamentoPix(pagamento);
                }
            }
        }

        /// <summary>
        /// Opens the PIX form for the row's amount and writes the payment off only when the flag is
        /// true after the form closes.
        /// </summary>
        private async Task ProcessarPagamentoPix(PagamentoObvaNo pagamento)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // External reference, e.g. "{client name} - REC: 57" for title 57; empty name if
                // the loader never found the client.
                string codigoExterno = $"{nomeCliente} - REC: {pagamento.Id}";

                // Reset before the dialog so a true left over from an earlier payment cannot
                // trigger a write-off for this one.
                parametros.pagoupix = false;

                FrmCaixa_MercadoPago formPix = new FrmCaixa_MercadoPago(
                    pagamento.Valor,
                    "YOUR_MERCADOPAGO_ACCESS_TOKEN",
                    codigoExterno,
                    "99999999999",
                    "financeiro@pagamentos.example",
                    "FULANO DE TAL"
                );
                // Modal: execution waits here until the PIX form closes.
                formPix.ShowDialog();

                if (parametros.pagoupix)
                {
                    BaixarTituloPago(pagamento);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao processar pagamento: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Records the payment: updates the receivable, then inserts a credit in
        /// MovimentacaoBancaria, both with the net value after a 1% deduction.
        /// </summary>
        private void BaixarTituloPago(PagamentoObvaNo pagamento)
        {
            try
            {
                // Example: Valor 301.60 gives taxa 3.016 and net 298.584, which N2 rounds to
                // 298.58.
                decimal taxa = pagamento.Valor * 1m / 100m;
                decimal valorLiquido = pagamento.Valor - taxa;
                // The cleanup below assumes a culture with '.' as group and ',' as decimal
                // separator: "1.234,50" becomes "1234,50", then "1234.50", which is sent as a
                // string parameter.
                string valorTexto = valorLiquido.ToString("N2");
                valorTexto = valorTexto.Replace(".", "");
                valorTexto = valorTexto.Replace(',', '.');

                // Each statement disconnects, then reconnects the shared command; Parameters.Clear
                // is needed because the same command object carries the previous statement's
                // parameters.
                connNuvem.desconectar();
                comandoNuvem.Connection = connNuvem.conectar();
                // Setting both ValorPago and DataPagamento moves the title from the open query to
                // the paid query on the next load.
                comandoNuvem.CommandText = "UPDATE ContaReceber SET ValorPago = @valorPago, DataPagamento = GETDATE(), Observacao = ISNULL(Observacao, '') + ' : PAGO PELO PIX DO MERCADO PAGO' WHERE Codigo = @idConta";
                comandoNuvem.Parameters.Clear();
                comandoNuvem.Parameters.AddWithValue("@valorPago", valorTexto);
                comandoNuvem.Parameters.AddWithValue("@idConta", pagamento.Id);
                comandoNuvem.ExecuteNonQuery();
                connNuvem.desconectar();

                connNuvem.desconectar();
                comandoNuvem.Connection = connNuvem.conectar();
                // Credit ('C') entry with the same net value; TitulosBaixa and the history text
                // carry the title id to tie the entry to the receivable.
                comandoNuvem.CommandText = "INSERT INTO MovimentacaoBancaria(CodConta, Historico, CodContaPagar, CodigoOperacao, DescricaoOperacao, TipoCreditoDebito, DataMovimento, DataVencimento, Compensado, Estornado, DataCompensacao, SaldoAntComp, ValorMovimento, CodTipoConta, ProvenienteDeBaixa, TitulosBaixa) VALUES(4, @historico, -1, 1, 'ENTRADA RECEBIMENTO', 'C', GETDATE(), GETDATE(), 'S', 'N', GETDATE(), 0, @valorMovimento, 1, 'S', @titulosBaixa)";
                comandoNuvem.Parameters.Clear();
                comandoNuvem.Parameters.AddWithValue("@historico", "BAIXA RECEBER REALIZADO PELO PIX - TITULO " + pagamento.Id.ToString());
                comandoNuvem.Parameters.AddWithValue("@valorMovimento", valorTexto);
                comandoNuvem.Parameters.AddWithValue("@titulosBaixa", pagamento.Id.ToString());
                comandoNuvem.ExecuteNonQuery();
                connNuvem.desconectar();

                // Not awaited: the method returns at once, and the grids refresh when the
                // background load finishes.
                CarregarDadosPagamentosAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao baixar o título:\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panels are added fill-first, then left, then top; WinForms docks the last-added control
        /// first, so the top band and left panel take their space before the right panel fills the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloValorAberto = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloValorPago = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagamentosObvaNo));
            this.panelTopo = new Panel();
            this.lblDiaVencimento = new Label();
            this.lblDiaVencimentoTitulo = new Label();
            this.lblValorMensalidade = new Label();
            this.lblMensalidadeAtual = new Label();
            this.panelEsquerdo = new Panel();
            this.dgvValoresAbertos = new DataGridView();
            this.lblValoresAbertos = new Label();
            this.panelDireito = new Panel();
            this.dgvPagamentosRealizados = new DataGridView();
            this.lblHistoricoPagamentos = new Label();
            this.colVencimentoAberto = new DataGridViewTextBoxColumn();
            this.colValorAberto = new DataGridViewTextBoxColumn();
            this.colAcaoPagar = new DataGridViewButtonColumn();
            this.colVencimentoPago = new DataGridViewTextBoxColumn();
            this.colValorPago = new DataGridViewTextBoxColumn();
            this.colDataPagamento = new DataGridViewTextBoxColumn();
            this.panelTopo.SuspendLayout();
            this.panelEsquerdo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValoresAbertos)).BeginInit();
            this.panelDireito.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamentosRealizados)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTopo
            // 
            this.panelTopo.BackColor = Color.FromArgb(21, 100, 148);
            this.panelTopo.Controls.Add(this.lblDiaVencimento);
            this.panelTopo.Controls.Add(this.lblDiaVencimentoTitulo);
            this.panelTopo.Controls.Add(this.lblValorMensalidade);
            this.panelTopo.Controls.Add(this.lblMensalidadeAtual);
            this.panelTopo.Dock = DockStyle.Top;
            this.panelTopo.Location = new Point(0, 0);
            this.panelTopo.Name = "panelTopo";
            this.panelTopo.Size = new Size(750, 100);
            this.panelTopo.TabIndex = 0;
            // 
            // lblDiaVencimento
            // 
            this.lblDiaVencimento.AutoSize = true;
            this.lblDiaVencimento.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            this.lblDiaVencimento.ForeColor = Color.White;
            this.lblDiaVencimento.Location = new Point(312, 50);
            this.lblDiaVencimento.Name = "lblDiaVencimento";
            this.lblDiaVencimento.Size = new Size(116, 25);
            this.lblDiaVencimento.TabIndex = 3;
            this.lblDiaVencimento.Text = "Todo dia 10";
            // 
            // lblDiaVencimentoTitulo
            // 
            this.lblDiaVencimentoTitulo.AutoSize = true;
            this.lblDiaVencimentoTitulo.Font = new Font("Segoe UI", 10F);
            this.lblDiaVencimentoTitulo.ForeColor = Color.LightGray;
            this.lblDiaVencimentoTitulo.Location = new Point(312, 20);
            this.lblDiaVencimentoTitulo.Name = "lblDiaVencimentoTitulo";
            this.lblDiaVencimentoTitulo.Size = new Size(136, 19);
            this.lblDiaVencimentoTitulo.TabIndex = 2;
            this.lblDiaVencimentoTitulo.Text = "Data de Vencimento:";
            // 
            // lblValorMensalidade
            // 
            this.lblValorMensalidade.AutoSize = true;
            this.lblValorMensalidade.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            this.lblValorMensalidade.ForeColor = Color.White;
            this.lblValorMensalidade.Location = new Point(50, 50);
            this.lblValorMensalidade.Name = "lblValorMensalidade";
            this.lblValorMensalidade.Size = new Size(128, 32);
            this.lblValorMensalidade.TabIndex = 1;
            this.lblValorMensalidade.Text = "R$ 199,90";
            // 
            // lblMensalidadeAtual
            // 
            this.lblMensalidadeAtual.AutoSize = true;
            this.lblMensalidadeAtual.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblMensalidadeAtual.ForeColor = Color.White;
            this.lblMensalidadeAtual.Location = new Point(50, 20);
            this.lblMensalidadeAtual.Name = "lblMensalidadeAtual";
            this.lblMensalidadeAtual.Size = new Size(157, 21);
            this.lblMensalidadeAtual.TabIndex = 0;
            this.lblMensalidadeAtual.Text = "Mensalidade Atual:";
            // 
            // panelEsquerdo
            // 
            this.panelEsquerdo.Controls.Add(this.dgvValoresAbertos);
            this.panelEsquerdo.Controls.Add(this.lblValoresAbertos);
            this.panelEsquerdo.Dock = DockStyle.Left;
            this.panelEsquerdo.Location = new Point(0, 100);
            this.panelEsquerdo.Name = "panelEsquerdo";
            this.panelEsquerdo.Padding = new Padding(20);
            this.panelEsquerdo.Size = new Size(361, 377);
            this.panelEsquerdo.TabIndex = 1;
            // 
            // dgvValoresAbertos
            // 
            this.dgvValoresAbertos.AllowUserToAddRows = false;
            this.dgvValoresAbertos.AllowUserToDeleteRows = false;
            this.dgvValoresAbertos.BackgroundColor = Color.White;
            this.dgvValoresAbertos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvValoresAbertos.Columns.AddRange(new DataGridViewColumn[] {
                this.colVencimentoAberto,
                this.colValorAberto,
                this.colAcaoPagar});
            this.dgvValoresAbertos.Location = new Point(20, 60);
            this.dgvValoresAbertos.Name = "dgvValoresAbertos";
            this.dgvValoresAbertos.RowHeadersVisible = false;
            this.dgvValoresAbertos.Size = new Size(311, 302);
            this.dgvValoresAbertos.TabIndex = 1;
            this.dgvValoresAbertos.CellContentClick += new DataGridViewCellEventHandler(this.dgvValoresAbertos_CellContentClick);
            // 
            // lblValoresAbertos
            // 
            this.lblValoresAbertos.BackColor = Color.FromArgb(21, 100, 148);
            this.lblValoresAbertos.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblValoresAbertos.ForeColor = Color.White;
            this.lblValoresAbertos.Location = new Point(20, 20);
            this.lblValoresAbertos.Name = "lblValoresAbertos";
            this.lblValoresAbertos.Padding = new Padding(10);
            this.lblValoresAbertos.Size = new Size(311, 40);
            this.lblValoresAbertos.TabIndex = 0;
            this.lblValoresAbertos.Text = "Valores em Aberto";
            this.lblValoresAbertos.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelDireito
            // 
            this.panelDireito.Controls.Add(this.dgvPagamentosRealizados);
            this.panelDireito.Controls.Add(this.lblHistoricoPagamentos);
            this.panelDireito.Dock = DockStyle.Fill;
            this.panelDireito.Location = new Point(361, 100);
            this.panelDireito.Name = "panelDireito";
            this.panelDireito.Padding = new Padding(20);
            this.panelDireito.Size = new Size(389, 377);
            this.panelDireito.TabIndex = 2;
            // 
            // dgvPagamentosRealizados
            // 
            this.dgvPagamentosRealizados.AllowUserToAddRows = false;
            this.dgvPagamentosRealizados.AllowUserToDeleteRows = false;
            this.dgvPagamentosRealizados.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPagamentosRealizados.BackgroundColor = Color.White;
            this.dgvPagamentosRealizados.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPagamentosRealizados.Columns.AddRange(new DataGridViewColumn[] {
                this.colVencimentoPago,
                this.colValorPago,
                this.colDataPagamento});
            this.dgvPagamentosRealizados.Location = new Point(20, 60);
            this.dgvPagamentosRealizados.Name = "dgvPagamentosRealizados";
            this.dgvPagamentosRealizados.ReadOnly = true;
            this.dgvPagamentosRealizados.RowHeadersVisible = false;
            this.dgvPagamentosRealizados.Size = new Size(348, 302);
            this.dgvPagamentosRealizados.TabIndex = 1;
            // 
            // lblHistoricoPagamentos
            // 
            this.lblHistoricoPagamentos.BackColor = Color.FromArgb(40, 167, 69);
            this.lblHistoricoPagamentos.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblHistoricoPagamentos.ForeColor = Color.White;
            this.lblHistoricoPagamentos.Location = new Point(20, 20);
            this.lblHistoricoPagamentos.Name = "lblHistoricoPagamentos";
            this.lblHistoricoPagamentos.Padding = new Padding(10);
            this.lblHistoricoPagamentos.Size = new Size(348, 40);
            this.lblHistoricoPagamentos.TabIndex = 0;
            this.lblHistoricoPagamentos.Text = "Histórico de Pagamentos";
            this.lblHistoricoPagamentos.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // colVencimentoAberto
            // 
            this.colVencimentoAberto.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colVencimentoAberto.HeaderText = "Vencimento";
            this.colVencimentoAberto.Name = "colVencimentoAberto";
            this.colVencimentoAberto.Width = 120;
            // 
            // colValorAberto
            // 
            this.colValorAberto.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            estiloValorAberto.Format = "C2";
            estiloValorAberto.NullValue = null;
            this.colValorAberto.DefaultCellStyle = estiloValorAberto;
            this.colValorAberto.HeaderText = "Valor";
            this.colValorAberto.Name = "colValorAberto";
            this.colValorAberto.Width = 80;
            // 
            // colAcaoPagar
            // 
            this.colAcaoPagar.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colAcaoPagar.FillWeight = 80F;
            this.colAcaoPagar.HeaderText = "Ação";
            this.colAcaoPagar.Name = "colAcaoPagar";
            this.colAcaoPagar.Text = "Pagar";
            this.colAcaoPagar.UseColumnTextForButtonValue = true;
            // 
            // colVencimentoPago
            // 
            this.colVencimentoPago.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colVencimentoPago.HeaderText = "Vencimento";
            this.colVencimentoPago.Name = "colVencimentoPago";
            this.colVencimentoPago.ReadOnly = true;
            this.colVencimentoPago.Width = 120;
            // 
            // colValorPago
            // 
            this.colValorPago.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            estiloValorPago.Format = "C2";
            estiloValorPago.NullValue = null;
            this.colValorPago.DefaultCellStyle = estiloValorPago;
            this.colValorPago.HeaderText = "Valor Pago";
            this.colValorPago.Name = "colValorPago";
            this.colValorPago.ReadOnly = true;
            // 
            // colDataPagamento
            // 
            this.colDataPagamento.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colDataPagamento.HeaderText = "Data Pagamento";
            this.colDataPagamento.Name = "colDataPagamento";
            this.colDataPagamento.ReadOnly = true;
            this.colDataPagamento.Width = 120;
            // 
            // PagamentosObvaNo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 254, 253);
            this.ClientSize = new Size(750, 477);
            this.Controls.Add(this.panelDireito);
            this.Controls.Add(this.panelEsquerdo);
            this.Controls.Add(this.panelTopo);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PagamentosObvaNo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pagamentos ObvaNo";
            this.Load += new EventHandler(this.PagamentosObvaNo_Load);
            this.panelTopo.ResumeLayout(false);
            this.panelTopo.PerformLayout();
            this.panelEsquerdo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvValoresAbertos)).EndInit();
            this.panelDireito.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamentosRealizados)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Carries everything the loader reads to the UI thread; both lists start empty so the reader
    /// loops can Add without null checks.
    /// </summary>
    public class DadosPagamentoCliente
    {
        public decimal ValorMensalidade { get; set; }
        public int DiaVencimento { get; set; }
        public List<PagamentoObvaNo> ValoresEmAberto { get; set; }
        public List<PagamentoObvaNo> PagamentosRealizados { get; set; }

        public DadosPagamentoCliente()
        {
            ValoresEmAberto = new List<PagamentoObvaNo>();
            PagamentosRealizados = new List<PagamentoObvaNo>();
        }
    }

    /// <summary>
    /// One receivable row; Pago tells which query it came from, and Valor holds the amount with
    /// interest for open rows and ValorPago for paid ones.
    /// </summary>
    public class PagamentoObvaNo
    {
        public int Id { get; set; }
        public DateTime DataVencimento { get; set; }
        public decimal Valor { get; set; }
        public DateTime? DataPagamento { get; set; }
        public bool Pago { get; set; }
        public string CodigoPix { get; set; }
    }

    public class PixResponse
    {
        public string CodigoPix { get; set; }
        public string QrCodeBase64 { get; set; }
        public DateTime DataExpiracao { get; set; }
    }
}
