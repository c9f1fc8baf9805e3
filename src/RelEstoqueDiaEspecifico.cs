/*
 * Load fills the date with today's date and empties the grid. The Pesquisar button runs
 * buscarEstoque, which checks the date, runs one query, fills the grid row by row and adds up the
 * two total fields. The Imprimir button passes that grid and those totals to gerarRelatorioPDF, so
 * the PDF always shows the last search and not the current filter values. Enter moves focus
 * between fields and Escape closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Relatório do estoque de cada produto no fim de um dia: o estoque atual (ProdutoEstoque da
    /// empresa) menos as entradas e mais as saídas lançadas em Estoque depois daquele dia, com o
    /// valor pelo preço de custo. Filtra por seção e por produtos com estoque; soma no rodapé e
    /// imprime em PDF.
    /// </summary>
    public partial class RelEstoqueDiaEspecifico : Form
    {
        /// <summary>
        /// buscarEstoque disconnects before it opens this connection and again in its finally
        /// block, so each search starts and ends with no open connection.
        /// </summary>
        private Conexao conn = new Conexao();

        /// <summary>
        /// Dates are read in day/month order with this culture, and numbers are shown with a comma
        /// for decimals and a dot for thousands, so 1234.5 with N2 becomes 1.234,50.
        /// </summary>
        private CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// Each search sets these back to zero and then adds up the rows it shows. The PDF's totals
        /// line reads them.
        /// </summary>
        private decimal totalEstoqueDia = 0;
        private decimal totalValor = 0;

        public RelEstoqueDiaEspecifico()
        {
            InitializeComponent();
        }

        private void RelEstoqueDiaEspecifico_Load(object sender, EventArgs e)
        {
            // This format matches the pt-BR parse in buscarEstoque.
            dateInicio.Text = DateTime.Now.ToString("dd/MM/yyyy");
            dgvRelatorio.Rows.Clear();
        }

        private void RelEstoqueDiaEspecifico_KeyDown(object sender, KeyEventArgs e)
        {
            // This works while a child control has focus because the designer sets KeyPreview on
            // the form.
            if (e.KeyCode == Keys.Escape)
                Close();

            if (e.KeyCode == Keys.Return)
            {
                // Enter is swallowed and moves focus to the next control, or to the previous one
                // with Shift. At the last control it wraps to the first.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            buscarEstoque();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // Without this check the PDF would be built with no rows.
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

        private void buscarEstoque()
        {
            if (!DateTime.TryParse(dateInicio.Text, ptBR, DateTimeStyles.None, out DateTime data))
            {
                MessageBox.Show("Data inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // A future day is refused. For such a day nothing could fall after it, so it would
            // just repeat the current stock.
            if (data.Date > DateTime.Today)
            {
                MessageBox.Show("Data não pode ser maior que hoje!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The grid and totals are cleared before the query, so a failed or empty search leaves
            // zeros and not old results.
            dgvRelatorio.Rows.Clear();
            totalEstoqueDia = 0;
            totalValor = 0;
            lblTotal.Text = "Total: R$ 0,00";

            // Movimentos a partir do dia seguinte desfazem-se do estoque atual: entrada subtrai,
            // saída soma.
            string sql = "SELECT p.Codigo, p.Descricao, p.Unidade, p.NomeSecao, ISNULL(e.EstoqueAtual, 0) EstoqueAtual, " +
                "ISNULL((SELECT SUM(CASE WHEN m.TipoMovimento = 'E' THEN m.Quantidade ELSE -m.Quantidade END) FROM Estoque m " +
                "WHERE m.CodProduto = p.Codigo AND m.CodEmp = @CodEmp AND m.Data >= @DiaSeguinte), 0) MovimentoDepois, ISNULL(pre.PrecoCusto, 0) PrecoCusto " +
                "FROM Produto p INNER JOIN ProdutoEstoque e ON e.CodProduto = p.Codigo AND e.CodEmp = @CodEmp " +
                "LEFT JOIN ProdutoPreco pre ON pre.CodProduto = p.Codigo AND pre.CodEmp = @CodEmp";

            // The % wildcards are added in SQL and the text goes in as a parameter. The TextBox
            // forces upper case, so the match is on upper-case text.
            if (txbSecao.Text.Trim() != "")
                sql += " WHERE p.NomeSecao LIKE '%' + @Secao + '%'";

            sql += " ORDER BY p.Descricao";

            try
            {
                conn.desconectar();
                using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
                {
                    cmd.Parameters.Add("@CodEmp", SqlDbType.Int).Value = parametros.CodEmpresa;
                    // Using the day after with >= counts only movements after the chosen day ends.
                    // SqlDbType.Date drops the time part.
                    cmd.Parameters.Add("@DiaSeguinte", SqlDbType.Date).Value = data.Date.AddDays(1);
                    if (txbSecao.Text.Trim() != "")
                        cmd.Parameters.AddWithValue("@Secao", txbSecao.Text.Trim());

                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            decimal estoqueAtual = Convert.ToDecimal(rd["EstoqueAtual"]);
                            // Stock 10 now, with 5 in and 2 out after the day, gives
                            // MovimentoDepois 3 and a stock of 7 on that day.
                            decimal estoqueDia = estoqueAtual - Convert.ToDecimal(rd["MovimentoDepois"]);
                            decimal custo = Convert.ToDecimal(rd["PrecoCusto"]);

                            // The filter runs here, after the calculation, so the row count and
                            // totals cover only the rows shown.
                            if (chkSomenteComEstoque.Checked && estoqueDia <= 0)
                                continue;

                            // Each row is rounded before it is added, so the total matches the
                            // shown values. For example, 7 × 2,345 = 16,415 rounds to 16,42.
                            decimal valor = Math.Round(estoqueDia * custo, 2);
                            totalEstoqueDia += estoqueDia;
                            totalValor += valor;

                            // The cell order must match the eight columns defined in the designer.
                            dgvRelatorio.Rows.Add(rd["Codigo"].ToString(), rd["Descricao"].ToString(), rd["Unidade"].ToString(), rd["NomeSecao"].ToString(),
                                estoqueAtual.ToString("N3", ptBR), estoqueDia.ToString("N3", ptBR), custo.ToString("N2", ptBR), valor.ToString("N2", ptBR));
                        }
                    }
                }

                dgvRelatorio.ClearSelection();
                lblTotal.Text = "Produtos: " + dgvRelatorio.Rows.Count + "   Quantidade no dia: " + totalEstoqueDia.ToString("N3", ptBR) +
                    "   Valor no dia: R$ " + totalValor.ToString("N2", ptBR);

                // The label is already set, so it reads Produtos: 0 when this message appears.
                if (dgvRelatorio.Rows.Count == 0)
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao buscar o estoque: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                string secao = txbSecao.Text.Trim() == "" ? "Todas" : txbSecao.Text.Trim();

                // Both arrays have one entry per grid column, in order. The totals row puts the
                // quantity under Estoque no dia and the value under Valor no dia.
                string caminho = RelatorioPdf.Gerar("RelEstoqueDiaEspecifico.pdf", "Relatório de Estoque de um Dia",
                    "Estoque no fim do dia " + dateInicio.Text + "\nSeção: " + secao, dgvRelatorio, new[] { 2, 0, 1, 0, 2, 2, 2, 2 },
                    new[] { "", "Total", "", "", "", totalEstoqueDia.ToString("N3", ptBR), "", totalValor.ToString("N2", ptBR) });

                RelatorioPdf.Abrir(caminho);
            }
            catch (Exception erro)
            {
                // Any error ends up here, not only a file that is already open.
                MessageBox.Show("Erro ao gerar PDF. Verifique se o arquivo já está aberto.\n\n" + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
