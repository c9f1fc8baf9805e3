/*
 * Builds a profitability report of one company's sales over a date range. The search checks the
 * two dates, runs one grouped SQL query over sale headers (VendaC) and their items (VendaD), and
 * fills the grid row by row. While filling, it adds each row to four running totals held in
 * fields. A checkbox chooses whether rows are grouped by product or by sale, which changes both
 * the grouping key and the description column. Printing sends the grid and a footer built from the
 * same totals to RelatorioPdf, so the footer matches whatever the last search loaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Relatório de lucratividade das vendas do período, pela mesma conta do painel financeiro:
    /// venda líquida (PrecoTotal - DescontoTotal dos itens), custo (PrecoCusto x Quantidade),
    /// lucro, margem (lucro / venda) e markup (lucro / custo). Agrupa por produto ou por venda,
    /// soma tudo no rodapé e imprime em PDF.
    /// </summary>
    public partial class RelVendasLucratividade : Form
    {
        private Conexao conn = new Conexao();

        private CultureInfo ptBR = new CultureInfo("pt-BR");

        private int codigoEmpresa;

        /// <summary>
        /// Only buscarLucratividade writes these totals, and it resets them at the start of each
        /// search. The label and the PDF footer read them, so they reflect the rows currently in
        /// the grid.
        /// </summary>
        private decimal totalQuantidade = 0;
        private decimal totalVendaLiquida = 0;
        private decimal totalCusto = 0;
        private decimal totalLucro = 0;

        public RelVendasLucratividade(int codigoEmpresa)
        {
            InitializeComponent();
            this.codigoEmpresa = codigoEmpresa;
        }

        private void RelVendasLucratividade_Load(object sender, EventArgs e)
        {
            dateInicio.Text = DateTime.Now.ToString("dd/MM/yyyy");
            dateFim.Text = DateTime.Now.ToString("dd/MM/yyyy");
            dgvRelatorio.Rows.Clear();
        }

        private void RelVendasLucratividade_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // Enter moves focus to the next control and Shift+Enter to the previous one.
                // SuppressKeyPress keeps the Enter key from also reaching the focused control.
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            buscarLucratividade();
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

        /// <summary>
        /// Margem e markup em percentual; 0 quando o divisor é zero.
        /// </summary>
        static decimal percentual(decimal parte, decimal todo)
        {
            // Example: percentual(25, 100) returns 25.00. A zero or negative divisor returns 0, so
            // a group with no cost or no net sale shows 0 instead of throwing on division by zero.
            return todo <= 0 ? 0 : Math.Round(parte / todo * 100, 2);
        }

        private void buscarLucratividade()
        {
            // Both dates are read in pt-BR day/month/year order. If either one fails to parse, the
            // search stops before the grid is touched.
            if (!DateTime.TryParse(dateInicio.Text, ptBR, DateTimeStyles.None, out DateTime dataInicial) ||
                !DateTime.TryParse(dateFim.Text, ptBR, DateTimeStyles.None, out DateTime dataFinal))
            {
                MessageBox.Show("Data inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Equal dates are accepted and select a single day.
            if (DateTime.Compare(dataInicial, dataFinal) > 0)
            {
                MessageBox.Show("Data1 maior que a data2!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The grid and totals are cleared before the query runs. If the query fails, the
            // screen then shows an empty grid and zero totals rather than the previous results.
            dgvRelatorio.Rows.Clear();
            totalQuantidade = 0;
            totalVendaLiquida = 0;
            totalCusto = 0;
            totalLucro = 0;
            lblTotal.Text = "Total: R$ 0,00";

            // Por produto agrupa os itens pelo produto; por venda, pela venda (com o cliente).
            string chave = chkPorVenda.Checked ? "c.Codigo" : "d.CodProduto";
            // Rows are grouped only by the key, so MAX picks one name per group. The key is also
            // pasted into the SQL text, but it always comes from one of these two fixed strings.
            string descricao = chkPorVenda.Checked ? "MAX(c.NomeCliente)" : "MAX(d.NomeProduto)";

            // Sales with Status 'A' are excluded. The end bound is "< end date + 1 day", so any
            // time on the last day is included. Example: an end date D keeps rows up to, but not
            // including, midnight of D+1.
            string sql = "SELECT " + chave + " AS Codigo, " + descricao + " AS Descricao, SUM(ISNULL(d.Quantidade, 0)) AS Quantidade, " +
                "SUM(ISNULL(d.PrecoTotal, 0) - ISNULL(d.DescontoTotal, 0)) AS VendaLiquida, " +
                "SUM(ISNULL(d.PrecoCusto, 0) * ISNULL(d.Quantidade, 0)) AS CustoTotal " +
                "FROM VendaC c INNER JOIN VendaD d ON c.Codigo = d.CodigoVendaC " +
                "WHERE c.Status <> 'A' AND c.CodEmp = @CodEmp AND c.DataMovimento >= @DataInicial AND c.DataMovimento < @DataFinalMaisUm " +
                "GROUP BY " + chave + " ORDER BY " + chave;

            try
            {
                conn.desconectar();
                using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
                {
                    cmd.Parameters.Add("@CodEmp", SqlDbType.Int).Value = codigoEmpresa;
                    cmd.Parameters.Add("@DataInicial", SqlDbType.Date).Value = dataInicial.Date;
                    cmd.Parameters.Add("@DataFinalMaisUm", SqlDbType.Date).Value = dataFinal.Date.AddDays(1);

                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            decimal quantidade = Convert.ToDecimal(rd["Quantidade"]);
                            // Each row is rounded to cents before being added to the totals. This
                            // keeps the footer equal to the sum of the displayed values. Profit is
                            // computed from the rounded figures.
                            decimal vendaLiquida = Math.Round(Convert.ToDecimal(rd["VendaLiquida"]), 2);
                            decimal custo = Math.Round(Convert.ToDecimal(rd["CustoTotal"]), 2);
                            decimal lucro = vendaLiquida - custo;

                            totalQuantidade += quantidade;
                            totalVendaLiquida += vendaLiquida;
                            totalCusto += custo;
                            totalLucro += lucro;

                            // These eight values must stay in the same column order as the
                            // alignment and footer arrays passed to RelatorioPdf.Gerar.
                            dgvRelatorio.Rows.Add(rd["Codigo"].ToString(), rd["Descricao"].ToString().Trim(), quantidade.ToString("N3", ptBR),
                                vendaLiquida.ToString("N2", ptBR), custo.ToString("N2", ptBR), lucro.ToString("N2", ptBR),
                                percentual(lucro, vendaLiquida).ToString("N2", ptBR), percentual(lucro, custo).ToString("N2", ptBR));
                        }
                    }
                }

                dgvRelatorio.ClearSelection();
                // The screen footer shows margin only. Markup totals appear only in the PDF.
                lblTotal.Text = "Venda líquida: R$ " + totalVendaLiquida.ToString("N2", ptBR) + "   Custo: R$ " + totalCusto.ToString("N2", ptBR) +
                    "   Lucro: R$ " + totalLucro.ToString("N2", ptBR) + "   Margem: " + percentual(totalLucro, totalVendaLiquida).ToString("N2", ptBR) + "%";

                // When nothing is found, the footer still shows zero totals and a notice is shown.
                if (dgvRelatorio.Rows.Count == 0)
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao buscar as vendas: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                // The int array holds one alignment value per grid column, and the string array
                // holds the footer row, both in the grid's eight-column order. The footer
                // percentages are recomputed from the totals, not summed from the row percentages.
                string caminho = RelatorioPdf.Gerar("RelVendasLucratividade.pdf", "Relatório de Vendas com Lucratividade",
                    "Período de " + dateInicio.Text + " até " + dateFim.Text + "\nAgrupado por " + (chkPorVenda.Checked ? "venda" : "produto"),
                    dgvRelatorio, new[] { 2, 0, 2, 2, 2, 2, 2, 2 },
                    new[] { "", "Total", totalQuantidade.ToString("N3", ptBR), totalVendaLiquida.ToString("N2", ptBR), totalCusto.ToString("N2", ptBR),
                        totalLucro.ToString("N2", ptBR), percentual(totalLucro, totalVendaLiquida).ToString("N2", ptBR), percentual(totalLucro, totalCusto).ToString("N2", ptBR) });

                RelatorioPdf.Abrir(caminho);
            }
            catch (Exception erro)
            {
                // Any failure in generating or opening the PDF lands here, with the exception
                // message appended.
                MessageBox.Show("Erro ao gerar PDF. Verifique se o arquivo já está aberto.\n\n" + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
