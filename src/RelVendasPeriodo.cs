/*
 * Lists the current company's sales in a chosen date range, optionally filtered by payment method
 * and terminal, and can print the listed rows to PDF. The search button runs buscarVendas, which
 * rebuilds the grid and recalculates the subtotal, discount and total fields. gerarRelatorioPDF
 * then reuses the grid rows and those fields, so the PDF always reflects the last completed
 * search. Printing is refused while the grid is empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Relatório das vendas do período (VendaC finalizadas, Status diferente de 'A', da empresa em
    /// uso), com filtro de forma de pagamento e terminal; lista na grade, soma subtotal, desconto e
    /// total e imprime em PDF.
    /// </summary>
    public partial class RelVendasPeriodo : Form
    {
        private Conexao conn = new Conexao();

        /// <summary>
        /// Fixes day/month/year parsing of the date boxes and Brazilian number formatting
        /// (thousands dot, decimal comma) in the grid, the label and the PDF.
        /// </summary>
        private CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// Running sums of the last search, reset at the start of each search; the PDF total row
        /// reads them, so they must match the grid contents.
        /// </summary>
        private decimal totalSubTotal = 0;
        private decimal totalDesconto = 0;
        private decimal totalVendas = 0;

        public RelVendasPeriodo()
        {
            InitializeComponent();
        }

        private void RelVendasPeriodo_Load(object sender, EventArgs e)
        {
            dateInicio.Text = DateTime.Now.ToString("dd/MM/yyyy");
            dateFim.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // Index 0 is treated as "no payment filter": the search and the PDF header only filter
            // when the index is greater than 0.
            cmbFormaPagamento.SelectedIndex = 0;
            dgvRelatorio.Rows.Clear();
        }

        private void RelVendasPeriodo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // Enter moves focus like Tab (Shift+Enter goes backwards), and suppressing the key
                // stops the focused control from handling Enter itself.
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            buscarVendas();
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

        private void buscarVendas()
        {
            // Both boxes are parsed as pt-BR, so the first number is the day; any unparsable text
            // stops the search before the grid is touched.
            if (!DateTime.TryParse(dateInicio.Text, ptBR, DateTimeStyles.None, out DateTime dataInicial) ||
                !DateTime.TryParse(dateFim.Text, ptBR, DateTimeStyles.None, out DateTime dataFinal))
            {
                MessageBox.Show("Data inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (DateTime.Compare(dataInicial, dataFinal) > 0)
            {
                MessageBox.Show("Data1 maior que a data2!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Clearing before the query means a failed query leaves an empty grid and zero totals
            // rather than stale rows.
            dgvRelatorio.Rows.Clear();
            totalSubTotal = 0;
            totalDesconto = 0;
            totalVendas = 0;
            lblTotal.Text = "Total: R$ 0,00";

            try
            {
                conn.desconectar();

                // ISNULL turns missing amounts into 0, so Convert.ToDecimal below never receives
                // DBNull and the sums stay valid.
                string sql = "SELECT Codigo, DataHora, NomeCliente, FormaPagamento, ISNULL(SubTotal, 0) SubTotal, ISNULL(Desconto, 0) Desconto, ISNULL(TotalVenda, 0) TotalVenda, " +
                    "Usuario, Terminal FROM VendaC WHERE Status <> 'A' AND CodEmp = @CodEmp AND DataMovimento >= @DataInicial AND DataMovimento < @DataFinalMaisUm";

                // The chosen method is matched as a substring, so a stored value that merely
                // contains the combo text also matches.
                if (cmbFormaPagamento.SelectedIndex > 0)
                    sql += " AND FormaPagamento LIKE '%' + @FormaPagamento + '%'";
                if (txbTerminal.Text.Trim() != "")
                    sql += " AND Terminal = @Terminal";

                sql += " ORDER BY DataHora, Codigo";

                using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
                {
                    cmd.Parameters.Add("@CodEmp", SqlDbType.Int).Value = parametros.CodEmpresa;
                    cmd.Parameters.Add("@DataInicial", SqlDbType.Date).Value = dataInicial.Date;
                    // The upper bound is exclusive and one day past the end date, so the whole
                    // last day counts: an end date of the 5th selects DataMovimento before the
                    // 6th, including times late on the 5th.
                    cmd.Parameters.Add("@DataFinalMaisUm", SqlDbType.Date).Value = dataFinal.Date.AddDays(1);
                    if (cmbFormaPagamento.SelectedIndex > 0)
                        cmd.Parameters.AddWithValue("@FormaPagamento", cmbFormaPagamento.Text);
                    if (txbTerminal.Text.Trim() != "")
                        cmd.Parameters.Add("@Terminal", SqlDbType.Int).Value = Convert.ToInt32(txbTerminal.Text.Trim());

                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            decimal subTotal = Convert.ToDecimal(rd["SubTotal"]);
                            decimal desconto = Convert.ToDecimal(rd["Desconto"]);
                            decimal total = Convert.ToDecimal(rd["TotalVenda"]);
                            totalSubTotal += subTotal;
                            totalDesconto += desconto;
                            totalVendas += total;

                            // A null DataHora shows as a blank cell instead of failing the
                            // conversion.
                            string dataHora = rd["DataHora"] == DBNull.Value ? "" : Convert.ToDateTime(rd["DataHora"]).ToString("dd/MM/yyyy HH:mm:ss");

                            dgvRelatorio.Rows.Add(rd["Codigo"].ToString(), dataHora, rd["NomeCliente"].ToString().Trim(), rd["FormaPagamento"].ToString(),
                                subTotal.ToString("N2", ptBR), desconto.ToString("N2", ptBR), total.ToString("N2", ptBR), rd["Usuario"].ToString(), rd["Terminal"].ToString());
                        }
                    }
                }

                dgvRelatorio.ClearSelection();
                // The row count comes from the grid after loading, so it equals the number of
                // sales read.
                lblTotal.Text = "Vendas: " + dgvRelatorio.Rows.Count + "   Subtotal: R$ " + totalSubTotal.ToString("N2", ptBR) +
                    "   Desconto: R$ " + totalDesconto.ToString("N2", ptBR) + "   Total: R$ " + totalVendas.ToString("N2", ptBR);

                if (dgvRelatorio.Rows.Count == 0)
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao buscar vendas: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                string forma = cmbFormaPagamento.SelectedIndex > 0 ? cmbFormaPagamento.Text : "Todas";
                string terminal = txbTerminal.Text.Trim() == "" ? "Todos" : txbTerminal.Text.Trim();

                // The nine alignments (0 left, 1 center, 2 right) and nine total texts follow the
                // grid's visible columns in display order. The amounts are right-aligned, and the
                // total row places the sale count under the client column and the three sums under
                // their amount columns.
                string caminho = RelatorioPdf.Gerar("RelVendasPeriodo.pdf", "Relatório de Vendas no Período",
                    "Período de " + dateInicio.Text + " até " + dateFim.Text + "\nForma de pagamento: " + forma + "   Terminal: " + terminal,
                    dgvRelatorio, new[] { 2, 1, 0, 1, 2, 2, 2, 0, 1 },
                    new[] { "", "Total", dgvRelatorio.Rows.Count + " vendas", "", totalSubTotal.ToString("N2", ptBR), totalDesconto.ToString("N2", ptBR), totalVendas.ToString("N2", ptBR), "", "" });

                RelatorioPdf.Abrir(caminho);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao gerar PDF. Verifique se o arquivo já está aberto.\n\n" + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
