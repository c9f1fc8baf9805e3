/*
 * Loads one customer's receivables from ContaReceber into a grid, gives each row a status and
 * builds running totals that feed both the on-screen label and the PDF header. Leaving the name
 * box runs a lookup that fills the customer code, and the search requires that code. The search
 * then builds its SQL from the status combo and an optional due-date range, reads the rows and
 * rebuilds the totals from zero. textoTotais reads the four total fields, so it shows the result
 * of the last search that passed validation. Printing reuses the grid exactly as filled and
 * refuses when the grid is empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Carteira do cliente: os títulos a prazo (crediário CRD/CRE e cheque a prazo) e os créditos
    /// (ContaReceber com DebitoCredito 'C', gerados por devolução e troca) de um cliente, abertos,
    /// pagos ou todos, com vencimento opcional. Mostra quanto ele deve, quanto está vencido, o
    /// crédito que tem e o saldo, e imprime em PDF.
    /// </summary>
    public partial class CarteiraCliente : Form
    {
        /// <summary>
        /// Shared connection helper; buscarCarteira calls desconectar in its finally block, so no
        /// connection stays open from one search to the next.
        /// </summary>
        private Conexao conn = new Conexao();

        /// <summary>
        /// Used both to parse the date boxes and to format money with N2, so 1234.5 prints as
        /// "1.234,50".
        /// </summary>
        private CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// The four totals are summed row by row in buscarCarteira and read by textoTotais; they
        /// are reset only once a search has passed validation.
        /// </summary>
        private decimal totalDebitos = 0;
        private decimal totalVencido = 0;
        private decimal totalCreditos = 0;
        private decimal totalPago = 0;

        public CarteiraCliente()
        {
            InitializeComponent();
        }

        private void CarteiraCliente_Load(object sender, EventArgs e)
        {
            // Sem datas, a carteira traz todos os vencimentos.
            dateInicio.Text = "";
            dateFim.Text = "";
            // Index 0 filters open titles (DataPagamento IS NULL) and index 1 paid ones; any other
            // index adds no payment filter.
            cmbSituacao.SelectedIndex = 0;
            dgvRelatorio.Rows.Clear();
        }

        private void CarteiraCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // Enter moves focus like Tab, and Shift+Enter moves backwards; SuppressKeyPress
                // keeps the key from reaching the focused control.
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void txbNomeCliente_Leave(object sender, EventArgs e)
        {
            // The code is cleared first, so an empty or failed lookup leaves no stale customer
            // behind, and buscarCarteira then refuses to search.
            txbCodCliente.Text = "";
            if (txbNomeCliente.Text.Trim() == "")
                return;

            DataRow cliente = SelecaoRegistro.Cliente(this, txbNomeCliente.Text);
            if (cliente == null)
            {
                txbNomeCliente.Text = "";
                MessageBox.Show("Cliente não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            txbCodCliente.Text = cliente["Codigo"].ToString();
            txbNomeCliente.Text = cliente["Nome"].ToString();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            buscarCarteira();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (dgvRelatorio.Rows.Count <= 0)
            {
                MessageBox.Show("Sem dados para impressão!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            gerarRelatorioPDF();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buscarCarteira()
        {
            if (txbCodCliente.Text == "")
            {
                MessageBox.Show("Escolha o cliente!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbNomeCliente.Focus();
                return;
            }

            DateTime dataInicial = DateTime.MinValue;
            DateTime dataFinal = DateTime.MinValue;
            // The date filter applies if either box has text, but both must then parse, so filling
            // only one box ends in "Data inválida!".
            bool comDatas = dateInicio.Text.Trim() != "" || dateFim.Text.Trim() != "";
            if (comDatas)
            {
                if (!DateTime.TryParse(dateInicio.Text, ptBR, DateTimeStyles.None, out dataInicial) ||
                    !DateTime.TryParse(dateFim.Text, ptBR, DateTimeStyles.None, out dataFinal))
                {
                    MessageBox.Show("Data inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Equal dates are accepted and give a single-day range.
                if (DateTime.Compare(dataInicial, dataFinal) > 0)
                {
                    MessageBox.Show("Data1 maior que a data2!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            dgvRelatorio.Rows.Clear();
            totalDebitos = 0;
            totalVencido = 0;
            totalCreditos = 0;
            totalPago = 0;
            lblTotal.Text = "Total: R$ 0,00";

            // ISNULL makes a row with no DebitoCredito count as a debit and missing amounts count
            // as zero; the OR keeps credit rows whatever their payment type.
            string sql = "SELECT Codigo, ISNULL(DebitoCredito, 'D') DebitoCredito, TipoPagamento, CodVendaC, DataMovimento, DataVencimento, ISNULL(Valor, 0) Valor, " +
                "DataPagamento, ISNULL(ValorPago, 0) ValorPago, Observacao FROM ContaReceber " +
                "WHERE CodCliente = @CodCliente AND (TipoPagamento IN ('CRD', 'CRE', 'CHP') OR DebitoCredito = 'C')";

            if (cmbSituacao.SelectedIndex == 0)
                sql += " AND DataPagamento IS NULL";
            else if (cmbSituacao.SelectedIndex == 1)
                sql += " AND DataPagamento IS NOT NULL";

            // The upper bound is exclusive and set one day after dataFinal, so a range ending on
            // day D sends D+1 and still keeps rows due at any time on D.
            if (comDatas)
                sql += " AND DataVencimento >= @DataInicial AND DataVencimento < @DataFinalMaisUm";

            sql += " ORDER BY DataVencimento, Codigo";

            try
            {
                conn.desconectar();
                using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
                {
                    // Convert.ToInt32 can only fail here if the code box holds non-numeric text,
                    // because an empty code returned earlier.
                    cmd.Parameters.Add("@CodCliente", SqlDbType.Int).Value = Convert.ToInt32(txbCodCliente.Text);
                    if (comDatas)
                    {
                        cmd.Parameters.Add("@DataInicial", SqlDbType.Date).Value = dataInicial.Date;
                        cmd.Parameters.Add("@DataFinalMaisUm", SqlDbType.Date).Value = dataFinal.Date.AddDays(1);
                    }

                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            decimal valor = Convert.ToDecimal(rd["Valor"]);
                            decimal valorPago = Convert.ToDecimal(rd["ValorPago"]);
                            bool pago = rd["DataPagamento"] != DBNull.Value;
                            bool credito = rd["DebitoCredito"].ToString() == "C";
                            DateTime? vencimento = rd["DataVencimento"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(rd["DataVencimento"]);

                            string situacao;
                            // Paid rows add ValorPago to totalPago, open credits add Valor to
                            // totalCreditos, and open debits add Valor to totalDebitos. Open
                            // debits also add to totalVencido when due before today. Example: an
                            // open debit of 100 due yesterday and an open credit of 30 give Em
                            // aberto 100, Vencido 100, Créditos 30, Saldo 70.
                            if (pago)
                            {
                                situacao = credito ? "UTILIZADO" : "PAGO";
                                totalPago += valorPago;
                            }
                            else if (credito)
                            {
                                situacao = "CRÉDITO";
                                totalCreditos += valor;
                            }
                            else
                            {
                                totalDebitos += valor;
                                // A debit with no due date is never counted as overdue.
                                bool vencido = vencimento.HasValue && vencimento.Value.Date < DateTime.Today;
                                if (vencido)
                                    totalVencido += valor;
                                situacao = vencido ? "VENCIDO" : "A VENCER";
                            }

                            // Each row carries 11 values in grid-column order, matching the
                            // 11-entry array passed to RelatorioPdf.Gerar; the payment date and
                            // amount stay blank on open rows.
                            dgvRelatorio.Rows.Add(rd["Codigo"].ToString(), credito ? "C" : "D", rd["TipoPagamento"].ToString(), rd["CodVendaC"].ToString(),
                                rd["DataMovimento"] == DBNull.Value ? "" : Convert.ToDateTime(rd["DataMovimento"]).ToString("dd/MM/yyyy"),
                                vencimento.HasValue ? vencimento.Value.ToString("dd/MM/yyyy") : "", valor.ToString("N2", ptBR),
                                pago ? Convert.ToDateTime(rd["DataPagamento"]).ToString("dd/MM/yyyy") : "", pago ? valorPago.ToString("N2", ptBR) : "",
                                situacao, rd["Observacao"].ToString());
                        }
                    }
                }

                dgvRelatorio.ClearSelection();
                lblTotal.Text = textoTotais();

                // The "no data" message appears only after the totals label is already set, which
                // for an empty result shows all zeros.
                if (dgvRelatorio.Rows.Count == 0)
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao buscar a carteira: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and on error alike, so the connection is released even when the
                // query throws.
                conn.desconectar();
            }
        }

        /// <summary>
        /// Saldo = débitos em aberto menos créditos em aberto (negativo: a empresa deve ao cliente).
        /// </summary>
        string textoTotais()
        {
            // Saldo counts only open rows, because paid rows go to totalPago alone; with the
            // paid-only filter, Saldo is therefore 0,00.
            return "Em aberto: R$ " + totalDebitos.ToString("N2", ptBR) + "   Vencido: R$ " + totalVencido.ToString("N2", ptBR) +
                "   Créditos: R$ " + totalCreditos.ToString("N2", ptBR) + "   Saldo: R$ " + (totalDebitos - totalCreditos).ToString("N2", ptBR) +
                "   Pago: R$ " + totalPago.ToString("N2", ptBR);
        }

        private void gerarRelatorioPDF()
        {
            try
            {
                string periodo = dateInicio.Text.Trim() == "" && dateFim.Text.Trim() == "" ? "Todos os vencimentos" : "Vencimento de " + dateInicio.Text + " até " + dateFim.Text;

                // The header repeats the customer, the period, the status text and the same totals
                // line as the screen; the int array has one entry per grid column.
                string caminho = RelatorioPdf.Gerar("CarteiraCliente.pdf", "Carteira do Cliente",
                    "Cliente: " + txbCodCliente.Text + " - " + txbNomeCliente.Text + "\n" + periodo + "   Situação: " + cmbSituacao.Text + "\n" + textoTotais(),
                    dgvRelatorio, new[] { 2, 1, 1, 2, 1, 1, 2, 1, 2, 1, 0 }, null);

                RelatorioPdf.Abrir(caminho);
            }
            catch (Exception erro)
            {
                // Any failure while building or opening the PDF is reported here, and the message
                // points to a file that is already open.
                MessageBox.Show("Erro ao gerar PDF. Verifique se o arquivo já está aberto.\n\n" + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
