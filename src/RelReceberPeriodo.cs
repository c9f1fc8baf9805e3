/*
 * Validates a due-date range typed in two date boxes, builds a ContaReceber query whose filters
 * follow the selected combo indexes and an optional client code, and fills the grid row by row
 * while adding to three running totals. Leaving the client-name box resolves the name to a code
 * through SelecaoRegistro.Cliente, and only that code adds the client filter. Printing reuses the
 * grid rows and totals left by the last search, so a search must run first. The shared connection
 * is closed before each query and again in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Relatório das contas a receber (ContaReceber da empresa) com vencimento no período: abertos,
    /// pagos ou todos; crediário (CRD/CRE, sem os créditos de cliente), cheque a prazo, cartão ou
    /// todos; um cliente ou todos. Soma valor, valor pago e saldo em aberto e imprime em PDF.
    /// </summary>
    public partial class RelReceberPeriodo : Form
    {
        private Conexao conn = new Conexao();

        /// <summary>
        /// Used both to parse the typed dates as day/month/year and to format amounts with N2, e.g.
        /// 1234.5 becomes "1.234,50".
        /// </summary>
        private CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// Totals are zeroed at the start of each search, grow per row read, and are read again by
        /// gerarRelatorioPDF for the footer.
        /// </summary>
        private decimal totalValor = 0;
        private decimal totalPago = 0;
        /// <summary>
        /// Sums Valor, not ValorPago, and only for rows without DataPagamento.
        /// </summary>
        private decimal totalAberto = 0;

        public RelReceberPeriodo()
        {
            InitializeComponent();
        }

        private void RelReceberPeriodo_Load(object sender, EventArgs e)
        {
            // The default range is the single day of today.
            dateInicio.Text = DateTime.Now.ToString("dd/MM/yyyy");
            dateFim.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // Index 0 means ABERTOS and CREDIÁRIO; buscarTitulos reads the indexes, not the text,
            // so the item order set in the designer must match its branches.
            cmbSituacao.SelectedIndex = 0;
            cmbTipo.SelectedIndex = 0;
            dgvRelatorio.Rows.Clear();
        }

        private void RelReceberPeriodo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

            if (e.KeyCode == Keys.Return)
            {
                // Keeps the focused control from also handling Enter; Shift+Enter moves focus
                // backwards.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void txbNomeCliente_Leave(object sender, EventArgs e)
        {
            // The code is cleared first, so a blank or unmatched name removes the client filter
            // instead of leaving an old code behind.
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

            // The code box is disabled, so this is the only place that fills it.
            txbCodCliente.Text = cliente["Codigo"].ToString();
            txbNomeCliente.Text = cliente["Nome"].ToString();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            buscarTitulos();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // Only checks for rows already in the grid; it does not run a search.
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

        private void buscarTitulos()
        {
            if (!DateTime.TryParse(dateInicio.Text, ptBR, DateTimeStyles.None, out DateTime dataInicial) ||
                !DateTime.TryParse(dateFim.Text, ptBR, DateTimeStyles.None, out DateTime dataFinal))
            {
                MessageBox.Show("Data inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Equal dates pass, giving a one-day range.
            if (DateTime.Compare(dataInicial, dataFinal) > 0)
            {
                MessageBox.Show("Data1 maior que a data2!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            dgvRelatorio.Rows.Clear();
            totalValor = 0;
            totalPago = 0;
            totalAberto = 0;
            lblTotal.Text = "Total: R$ 0,00";

            // The upper bound is exclusive on the day after dataFinal: 01/03 to 31/03 asks for
            // DataVencimento >= 01/03 and < 01/04, so rows on 31/03 with a time part still match.
            // A null DebitoCredito counts as 'D', so only rows marked 'C' are dropped.
            string sql = "SELECT Codigo, NomeCliente, TipoPagamento, Parcela, TotalParcela, DataMovimento, DataVencimento, ISNULL(Valor, 0) Valor, DataPagamento, ISNULL(ValorPago, 0) ValorPago " +
                "FROM ContaReceber WHERE CodEmp = @CodEmp AND DataVencimento >= @DataInicial AND DataVencimento < @DataFinalMaisUm AND ISNULL(DebitoCredito, 'D') <> 'C'";

            switch (cmbTipo.SelectedIndex)
            {
                case 0: sql += " AND TipoPagamento IN ('CRD', 'CRE')"; break;
                case 1: sql += " AND TipoPagamento = 'CHP'"; break;
                case 2: sql += " AND TipoPagamento = 'CRC'"; break;
            }

            if (cmbSituacao.SelectedIndex == 0)
                sql += " AND DataPagamento IS NULL";
            else if (cmbSituacao.SelectedIndex == 1)
                sql += " AND DataPagamento IS NOT NULL";

            if (txbCodCliente.Text != "")
                sql += " AND CodCliente = @CodCliente";

            sql += " ORDER BY DataVencimento, NomeCliente, Codigo";

            try
            {
                conn.desconectar();
                using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
                {
                    cmd.Parameters.Add("@CodEmp", SqlDbType.Int).Value = parametros.CodEmpresa;
                    cmd.Parameters.Add("@DataInicial", SqlDbType.Date).Value = dataInicial.Date;
                    cmd.Parameters.Add("@DataFinalMaisUm", SqlDbType.Date).Value = dataFinal.Date.AddDays(1);
                    if (txbCodCliente.Text != "")
                        cmd.Parameters.Add("@CodCliente", SqlDbType.Int).Value = Convert.ToInt32(txbCodCliente.Text);

                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            // ISNULL in the query turns null amounts into 0, so these conversions
                            // see no DBNull.
                            decimal valor = Convert.ToDecimal(rd["Valor"]);
                            decimal valorPago = Convert.ToDecimal(rd["ValorPago"]);
                            bool pago = rd["DataPagamento"] != DBNull.Value;
                            DateTime vencimento = Convert.ToDateTime(rd["DataVencimento"]);

                            totalValor += valor;
                            totalPago += valorPago;
                            if (!pago)
                                totalAberto += valor;

                            // An unpaid row due yesterday shows VENCIDO; one due today shows A
                            // VENCER.
                            string situacao = pago ? "PAGO" : (vencimento.Date < DateTime.Today ? "VENCIDO" : "A VENCER");

                            // Ten cells in the order of the ten designer columns; parcel shows as
                            // "2/5", and payment date and paid value stay blank for open rows.
                            dgvRelatorio.Rows.Add(rd["Codigo"].ToString(), rd["NomeCliente"].ToString().Trim(), rd["TipoPagamento"].ToString(),
                                rd["Parcela"].ToString() + "/" + rd["TotalParcela"].ToString(),
                                rd["DataMovimento"] == DBNull.Value ? "" : Convert.ToDateTime(rd["DataMovimento"]).ToString("dd/MM/yyyy"),
                                vencimento.ToString("dd/MM/yyyy"), valor.ToString("N2", ptBR),
                                pago ? Convert.ToDateTime(rd["DataPagamento"]).ToString("dd/MM/yyyy") : "",
                                pago ? valorPago.ToString("N2", ptBR) : "", situacao);
                        }
                    }
                }

                dgvRelatorio.ClearSelection();
                lblTotal.Text = "Títulos: " + dgvRelatorio.Rows.Count + "   Valor: R$ " + totalValor.ToString("N2", ptBR) +
                    "   Pago: R$ " + totalPago.ToString("N2", ptBR) + "   Em aberto: R$ " + totalAberto.ToString("N2", ptBR);

                // With zero rows the label is still updated to zero totals before the notice.
                if (dgvRelatorio.Rows.Count == 0)
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao buscar os títulos: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void gerarRelatorioPDF()
        {
            try
            {
                // The filter text comes from the controls as they are now, not as they were at the
                // last search.
                string cliente = txbCodCliente.Text == "" ? "Todos" : txbCodCliente.Text + " - " + txbNomeCliente.Text;

                // Both arrays have ten entries, one per grid column in grid order; the second
                // supplies the footer cells, with the totals placed under Valor, Valor pago and
                // Situação.
                string caminho = RelatorioPdf.Gerar("RelReceberPeriodo.pdf", "Relatório de Contas a Receber",
                    "Vencimento de " + dateInicio.Text + " até " + dateFim.Text + "\nSituação: " + cmbSituacao.Text + "   Tipo: " + cmbTipo.Text + "   Cliente: " + cliente,
                    dgvRelatorio, new[] { 2, 0, 1, 1, 1, 1, 2, 1, 2, 1 },
                    new[] { "", "Total", "", "", "", "", totalValor.ToString("N2", ptBR), "", totalPago.ToString("N2", ptBR), "Aberto: " + totalAberto.ToString("N2", ptBR) });

                RelatorioPdf.Abrir(caminho);
            }
            catch (Exception erro)
            {
                // Any failure, including the PDF file being open elsewhere, ends here without
                // opening a file.
                MessageBox.Show("Erro ao gerar PDF. Verifique se o arquivo já está aberto.\n\n" + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
