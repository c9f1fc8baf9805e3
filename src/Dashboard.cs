/*
 * Loads the figures of a sales and finance dashboard form: each method runs one SQL query over the
 * shared `conn` connection and writes the rows into a grid, label, text box or the sales chart.
 * AtualizaPainel is the refresh path that calls most loaders in sequence. Order matters there
 * because buscaTicketMedio parses label text that buscaQuantidadeVendas and the monthly-sales step
 * wrote just before it. The `empresa` string is spliced as raw SQL text into several queries as a
 * filter, while other queries pass parametros.CodEmpresa as a parameter. Most loaders catch their
 * own exceptions and show the message in a message box.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Principal
{
    public partial class Dashboard : Form
    {
        /// <summary>
        /// Rebuilds the monthly sales column chart for the current calendar year, labelling each
        /// column with its percentage change from the month before.
        /// </summary>
        private void geraGraficoVendas()
        {
            try
            {
                // The whole body runs through Invoke on the chart's UI thread. An exception thrown
                // inside the delegate comes back out of Invoke, so the outer catch still reports
                // it.
                graficoVendas.Invoke(new MethodInvoker(delegate
                {
                    // Series, titles, legends and custom labels are cleared first so that calling
                    // this again redraws from scratch instead of stacking a second series on the
                    // old one.
                    graficoVendas.Series.Clear();
                    graficoVendas.Titles.Clear();
                    graficoVendas.Legends.Clear();

                    graficoVendas.ChartAreas[0].AxisX.CustomLabels.Clear();
                    graficoVendas.ChartAreas[0].AxisY.CustomLabels.Clear();

                    // Both years come from the local clock. The previous year is only used for the
                    // December base figure that January is compared against.
                    int anoAtual = DateTime.Now.Year;
                    int anoAnterior = anoAtual - 1;

                    // ===============================
                    // 🔹 VENDAS MENSAIS
                    // ===============================

                    decimal[] vendasPorMes = new decimal[12];

                    // VENDAS (PDV + OS juntas por mês)
                    conn.desconectar();

                    // Point-of-sale sales (VendaC rows with no CodOrdemServicoC) and closed
                    // service orders (OrdemServicoC by DataFechamento) are added together per
                    // month. `empresa` sits between conditions, so it must be empty or a fragment
                    // that starts with AND.
                    string sqlVendas = $@"
SELECT MONTH(DataMovimento) Mes, SUM(TotalVenda) Total
FROM VendaC
WHERE Status <> 'A'
  AND YEAR(DataMovimento) = {anoAtual}
  {empresa} AND CodOrdemServicoC IS NULL
GROUP BY MONTH(DataMovimento)

UNION ALL

SELECT MONTH(DataFechamento) Mes, SUM(TotalOS) Total
FROM OrdemServicoC
WHERE YEAR(DataFechamento) = {anoAtual}
  {empresa}
GROUP BY MONTH(DataFechamento)
            ";
                    // Each row is one month from one of the two UNION ALL branches, so the same
                    // month can arrive twice, once from sales and once from service orders.
                    using (var cmd = new SqlCommand(sqlVendas, conn.conectar()))
                    using (var r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            // SQL months run from 1 to 12. Subtracting 1 maps them onto array
                            // slots 0 to 11, so month 3 goes into vendasPorMes[2].
                            int mesNum = Convert.ToInt32(r["Mes"]) - 1;
                            // The += adds the two branch rows of the same month. For example, 8000
                            // in sales and 1500 in service orders for March give 9500 in slot 2.
                            vendasPorMes[mesNum] += Convert.ToDecimal(r["Total"]);
                        }
                    }
                    // Closes the connection after the reader is disposed and before the next query
                    // opens it again through conectar.
                    conn.desconectar();

                    // ===============================
                    // 🔹 SALDO BASE (DEZEMBRO ANO ANTERIOR)
                    // ===============================
                    decimal saldoInicioAno = 0;
                    conn.desconectar();
                    // Returns a single row: the December total of the previous year, from sales
                    // plus service orders. When neither branch has rows, the outer SUM yields
                    // NULL.
                    string sqlSaldoInicial = $@"
SELECT SUM(Total) AS Total
FROM (
    SELECT SUM(TotalVenda) AS Total
    FROM VendaC
    WHERE Status <> 'A'
      AND YEAR(DataMovimento) = {anoAnterior}
      AND MONTH(DataMovimento) = 12
      {empresa} AND CodOrdemServicoC IS NULL

    UNION ALL

    SELECT SUM(TotalOS) AS Total
    FROM OrdemServicoC
    WHERE YEAR(DataFechamento) = {anoAnterior}
      AND MONTH(DataFechamento) = 12
      {empresa}
) X
            ";
                    using (var cmdSaldo = new SqlCommand(sqlSaldoInicial, conn.conectar()))
                    {
                        object result = cmdSaldo.ExecuteScalar();

                        // A NULL sum reaches here as DBNull.Value. In that case saldoInicioAno
                        // stays 0, and January's label then shows "-".
                        if (result != null && result != DBNull.Value)
                            saldoInicioAno = Convert.ToDecimal(result);
                    }
                    conn.desconectar();

                    // ===============================
                    // 🔹 ESCALA
                    // ===============================

                    decimal maiorValor = vendasPorMes.Max();

                    graficoVendas.BackColor = Color.White;

                    var area = graficoVendas.ChartAreas[0];

                    area.BackColor = Color.White;
                    area.BorderWidth = 0;

                    // Eixo X limpo (sem linhas internas)
                    area.AxisX.LineColor = Color.FromArgb(200, 200, 200);
                    area.AxisX.MajorGrid.Enabled = false;

                    area.AxisX.LabelStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                    area.AxisX.LabelStyle.ForeColor = Color.FromArgb(50, 50, 50);
                    area.AxisX.MajorTickMark.LineColor = Color.Transparent;

                    // Eixo Y moderno (linhas suaves)
                    area.AxisY.LineWidth = 0;
                    area.AxisY.MajorGrid.LineColor = Color.FromArgb(225, 225, 225);
                    area.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;

                    area.AxisY.LabelStyle.Font = new Font("Segoe UI", 6);
                    area.AxisY.LabelStyle.ForeColor = Color.FromArgb(80, 80, 80);
                    area.AxisY.MajorTickMark.LineColor = Color.Transparent;

                    // Adds 5000 of headroom and targets about ten gridlines. For example, a peak
                    // of 20000 gives a maximum of 25000 and an interval of 2500. With no sales at
                    // all, the maximum is 5000 and the interval 500. Math.Max keeps the interval
                    // at least 1.
                    area.AxisY.Maximum = decimal.ToDouble(maiorValor) + 5000;
                    area.AxisY.Interval =
                        Math.Max(1, decimal.ToDouble((maiorValor + 5000) / 10));
                    // N0 shows Y labels as whole numbers with group separators, in the current
                    // culture.
                    area.AxisY.LabelStyle.Format = "N0";

                    // ===============================
                    // 🔹 SÉRIE ÚNICA
                    // ===============================

                    var serieVendas = new Series("Vendas")
                    {
                        ChartType = SeriesChartType.Column,
                        Color = Color.FromArgb(0, 140, 160),
                        BorderWidth = 2,
                        ShadowColor = Color.Gray,
                        ShadowOffset = 2,
                        ToolTip = "R$ #VALY{N2}"
                    };

                    // PointWidth is a chart custom property, given as a fraction of the category
                    // width. At 0.75 each column fills three quarters of its slot.
                    serieVendas["PointWidth"] = "0.75";

                    // The abbreviations follow the array order, so meses[i] labels the total held
                    // in vendasPorMes[i].
                    string[] meses = { "Jan", "Fev", "Mar", "Abr", "Mai", "Jun",
                                       "Jul", "Ago", "Set", "Out", "Nov", "Dez" };

                    for (int i = 0; i < 12; i++)
                        serieVendas.Points.AddXY(meses[i], vendasPorMes[i]);

                    // The series is added before the labelling loop, but the points are already in
                    // place, so indexing Points[i] below is valid for all 12 months.
                    graficoVendas.Series.Add(serieVendas);

                    // ===============================
                    // 🔹 RÓTULOS EM %
                    // ===============================

                    for (int i = 0; i < vendasPorMes.Length; i++)
                    {
                        // Each month is compared with the month before it. January (i = 0) uses
                        // the previous December's total loaded above.
                        double atual = (double)vendasPorMes[i];
                        double anterior = i == 0
                            ? (double)saldoInicioAno
                            : (double)vendasPorMes[i - 1];

                        string percentual;

                        // A zero or negative base would make the ratio meaningless or divide by
                        // zero, so the label becomes "-" instead.
                        if (anterior <= 0)
                            percentual = "-";
                        else
                        {
                            // For example, a base of 10000 and a current value of 12000 give
                            // (12000 - 10000) / 10000 * 100 = 20, labelled "20%". A fall from
                            // 10000 to 7500 gives "-25%".
                            double calc = ((atual - anterior) / anterior) * 100;
                            // Math.Round on a double rounds halves to even, so 2.5 shows as "2%"
                            // and 3.5 as "4%".
                            percentual = Math.Round(calc) + "%";
                        }

                        // Each point gets its own black 6pt bold label, drawn horizontally.
                        serieVendas.Points[i].Label = percentual;
                        serieVendas.Points[i].LabelForeColor = Color.Black;
                        serieVendas.Points[i].Font = new Font("Segoe UI", 6, FontStyle.Bold);
                        serieVendas.Points[i].LabelAngle = 0;
                    }
                }));
            }
            catch (Exception erro)
            {
                // Query, conversion and chart errors from inside the Invoke all end here as a
                // single message box.
                MessageBox.Show(erro.Message);
            }
        }
        /// <summary>
        /// Refreshes the whole panel. Monthly sales are loaded first, then the other loaders in a
        /// fixed order, and finally the payable and daily sales totals are summed from their grids.
        /// </summary>
        private async void AtualizaPainel()
        {
            try
            {
                // This inner try keeps a failure in the monthly sales step from stopping the rest
                // of the refresh. The user sees the message with a note appended, and the loading
                // continues.
                try
                {
                    buscaVendaMensalGrid();
                    // Sums column 1 of the monthly sales grid. Empty cells count as 0, and the
                    // result is formatted N2.
                    lblVendasMes.Text = dgvVendasMes.Rows.Cast<DataGridViewRow>()
                        .Sum(i => Convert.ToDecimal(i.Cells[1].Value ?? 0)).ToString("N2");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não atualizou os valores de vendas mensais");
                }
                conn.desconectar();
                // Copies the monthly total onto the label that buscaTicketMedio later parses. That
                // is why this step has to come before the call to buscaTicketMedio.
                lblTotalVendasMes.Invoke(new MethodInvoker(delegate
                {
                    lblTotalVendasMes.Text = lblVendasMes.Text;
                }));
                buscaPagarGrid();
                buscaVendaDiariaGrid();
                // buscaQuantidadeVendas writes lblQuantidadeVendas, which buscaTicketMedio reads
                // next. Swapping these two calls would compute the ticket from a stale count.
                buscaQuantidadeVendas();
                buscaTicketMedio();
                buscaResultadoMensal();
                buscaSaldoBancario();
                buscaResultadoFinanceiro();
                buscaPrevisao();
                buscaSaldoCaixa();
                buscaProdutoMargem();

                // The grid totals are computed on the UI thread, from whatever rows dgvPagar
                // (column 3) and dgvVendas (column 1) hold at this point.
                dgvPagar.Invoke(new MethodInvoker(delegate
                {
                    lblPagarDia.Text = dgvPagar.Rows.Cast<DataGridViewRow>()
                        .Sum(i => Convert.ToDecimal(i.Cells[3].Value ?? 0)).ToString("N2");

                    lblTotalVendas.Text = dgvVendas.Rows.Cast<DataGridViewRow>()
                        .Sum(i => Convert.ToDecimal(i.Cells[1].Value ?? 0)).ToString("N2");

                    dgvPagar.ClearSelection();
                    dgvVendas.ClearSelection();
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Lists active bank accounts with their reconciled balance and shows the total in
        /// txbTotalConta.
        /// </summary>
        private void buscaSaldoBancario()
        {
            (dgvBancos as DataGridView).Rows.Clear();
            (dgvBancos as DataGridView).Refresh();
            try
            {
                conn.desconectar();
                // ISNULL turns missing balances into 0, so decimal.Parse below never sees an empty
                // value. Accounts whose Inativo is NULL count as active.
                string query = "select Codigo, Descricao, isnull(SaldoConciliado,0) SaldoConciliado, isnull(SaldoNaoConciliado,0) SaldoNaoConciliado, isnull(SaldoCompensar,0) SaldoCompensar from ContaBancaria where isnull(Inativo, 'N') = 'N' order by Descricao";
                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                conn.conectar();
                SqlDataReader leitor = cmd.ExecuteReader();
                if (leitor.HasRows)
                {
                    while (leitor.Read())
                    {
                        // The values are parsed from their string form using the current culture.
                        decimal _SaldoConciliado = decimal.Parse(leitor["SaldoConciliado"].ToString());
                        decimal _SaldoNaoConciliado = decimal.Parse(leitor["SaldoNaoConciliado"].ToString());
                        decimal _SaldoCompensar = decimal.Parse(leitor["SaldoCompensar"].ToString());

                        // The unreconciled balance is zeroed when nothing is pending compensation.
                        if (_SaldoCompensar == 0) _SaldoNaoConciliado = 0;

                        (dgvBancos as DataGridView).Rows.Add(leitor["Codigo"].ToString(),
                                                              leitor["Descricao"].ToString(),
                                                              _SaldoConciliado.ToString("N2"));
                        (dgvBancos as DataGridView).ClearSelection();
                    }
                }
                // Sums the N2 text in column 2. Convert.ToDecimal parses it with the same current
                // culture that formatted it, so group separators round-trip.
                txbTotalConta.Text = dgvBancos.Rows.Cast<DataGridViewRow>()
                        .Sum(i => Convert.ToDecimal(i.Cells[2].Value ?? 0)).ToString("N2");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Compares each day of the current month with a day-of-month average from the previous
        /// three whole months, and fills dgvResultadoFinanceiro with one row per day that has
        /// sales.
        /// </summary>
        private async void buscaResultadoFinanceiro()
        {
            (dgvResultadoFinanceiro as DataGridView).Rows.Clear();
            (dgvResultadoFinanceiro as DataGridView).Refresh();
            (dgvResultadoFinanceiro as DataGridView).RowTemplate.Height = 18;
            // `empresa` is inserted into both CTEs, so it must be empty or a condition starting
            // with AND.
            string emp = empresa;
            try
            {
                //Comparativo ultimos 3 meses e mes atual

                conn.desconectar();
                // The history window runs from the first day of the month three months back up to,
                // but not including, the first day of the current month. Rows join on the day
                // number alone, so day 31 only finds history in months that have a 31st. A day
                // with no history gets an average of 0, and its difference equals that day's
                // sales.
                string query = "WITH UltimosTresMeses AS (SELECT DAY(DataMovimento) AS DiaVenda, AVG(TotalVenda) OVER (PARTITION BY DAY(DataMovimento)) AS MediaVendaDia FROM VendaC WHERE DataMovimento >= DATEADD(MONTH, -3, DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()), 0)) " + emp + " AND DataMovimento < DATEADD(MONTH, 0, DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()), 0))), MesAtual AS (SELECT DAY(DataMovimento) AS DiaVenda, SUM(TotalVenda) AS VendaDia FROM VendaC WHERE MONTH(DataMovimento) = MONTH(GETDATE()) " + emp + " AND YEAR(DataMovimento) = YEAR(GETDATE()) GROUP BY DAY(DataMovimento)) SELECT m.DiaVenda, sum(isnull(u.MediaVendaDia,0)) / 3 MediaVendaDia, m.VendaDia,  isnull(m.VendaDia - sum(isnull(u.MediaVendaDia,0)) / 3,0) Diferenca FROM MesAtual m LEFT JOIN UltimosTresMeses u ON m.DiaVenda = u.DiaVenda Group BY m.DiaVenda, m.VendaDia, MediaVendaDia ORDER BY  m.DiaVenda;";
                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                conn.conectar();
                SqlDataReader leitor = cmd.ExecuteReader();
                if (leitor.HasRows)
                {
                    while (leitor.Read())
                    {
                        // VendaDia comes from the current-month CTE, which only has days with
                        // sales, so it is never NULL here.
                        decimal _venda = decimal.Parse(leitor["VendaDia"].ToString());
                        decimal _mediaVenda = decimal.Parse(leitor["MediaVendaDia"].ToString());
                        decimal _diferenca = decimal.Parse(leitor["Diferenca"].ToString());

                        (dgvResultadoFinanceiro as DataGridView).Rows.Add(leitor["DiaVenda"].ToString(),
                                                                          _mediaVenda.ToString("N0"),
                                                                          _venda.ToString("N0"),
                                                                          _diferenca.ToString("N0"));
                        (dgvResultadoFinanceiro as DataGridView).ClearSelection();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Lists today's products for the current company with their margin and markup, ordered
        /// from the lowest margin up, and colours each row by margin band.
        /// </summary>
        private void buscaProdutoMargem()
        {
            (dgvProdutoMargem as DataGridView).Rows.Clear();
            (dgvProdutoMargem as DataGridView).Refresh();

            try
            {
                conn.desconectar();

                // Net sale is PrecoTotal minus DescontoTotal, and cost is PrecoCusto times
                // Quantidade. Margin is profit over net sale, and markup is profit over cost. For
                // example, a net 200 and a cost 150 give a profit of 50, a margin of 25% and a
                // markup of 33%. HAVING drops products with no positive net sale, and the CASE
                // branches return 0 instead of dividing by zero.
                string query = @"
SELECT
    d.CodProduto,
    d.NomeProduto,

    SUM(ISNULL(d.PrecoTotal, 0) - ISNULL(d.DescontoTotal, 0)) AS VendaLiquida,

    SUM(ISNULL(d.PrecoCusto, 0) * ISNULL(d.Quantidade, 0)) AS CustoTotal,

    SUM(
        (ISNULL(d.PrecoTotal, 0) - ISNULL(d.DescontoTotal, 0)) 
        - 
        (ISNULL(d.PrecoCusto, 0) * ISNULL(d.Quantidade, 0))
    ) AS Lucro,

    CASE 
        WHEN SUM(ISNULL(d.PrecoTotal, 0) - ISNULL(d.DescontoTotal, 0)) <= 0 THEN 0
        ELSE
            (
                SUM(
                    (ISNULL(d.PrecoTotal, 0) - ISNULL(d.DescontoTotal, 0)) 
                    - 
                    (ISNULL(d.PrecoCusto, 0) * ISNULL(d.Quantidade, 0))
                )
                /
                SUM(ISNULL(d.PrecoTotal, 0) - ISNULL(d.DescontoTotal, 0))
            ) * 100
    END AS Margem,

    CASE 
        WHEN SUM(ISNULL(d.PrecoCusto, 0) * ISNULL(d.Quantidade, 0)) <= 0 THEN 0
        ELSE
            (
                SUM(
                    (ISNULL(d.PrecoTotal, 0) - ISNULL(d.DescontoTotal, 0)) 
                    - 
                    (ISNULL(d.PrecoCusto, 0) * ISNULL(d.Quantidade, 0))
                )
                /
                SUM(ISNULL(d.PrecoCusto, 0) * ISNULL(d.Quantidade, 0))
            ) * 100
    END AS Markup

FROM VendaC c
INNER JOIN VendaD d ON c.Codigo = d.CodigoVendaC
WHERE c.DataMovimento = @DataMovimento
AND c.CodEmp = @CodEmp
GROUP BY
    d.CodProduto,
    d.NomeProduto
HAVING SUM(ISNULL(d.PrecoTotal, 0) - ISNULL(d.DescontoTotal, 0)) > 0
ORDER BY Margem ASC";

                using (var cmd = new SqlCommand(query, conn.conectar()))
                {
                    // The match is on equality with today's date at midnight, so only rows whose
                    // DataMovimento holds exactly that value are counted.
                    cmd.Parameters.AddWithValue("@DataMovimento", DateTime.Today.Date);
                    cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                    using (var leitor = cmd.ExecuteReader())
                    {
                        while (leitor.Read())
                        {
                            string produto = leitor["CodProduto"].ToString() + " - " + leitor["NomeProduto"].ToString();

                            decimal margem = 0;
                            decimal markup = 0;
                            // When a value does not parse, TryParse leaves 0 in margem or markup,
                            // and that row falls into the yellow band.
                            decimal.TryParse(leitor["Margem"].ToString(), out margem);
                            decimal.TryParse(leitor["Markup"].ToString(), out markup);

                            // Rows.Add returns the new row's index, which is used right away to
                            // style that same row.
                            int row = dgvProdutoMargem.Rows.Add(
                                produto,
                                margem.ToString("N0") + "%",
                                markup.ToString("N0") + "%"
                            );

                            var gridRowProdutoMargem = dgvProdutoMargem.Rows[row];
                            // The bands are: below 0 is red, 0 up to but not including 10 is
                            // yellow, and 10 or more is green. For example, 9.6% shows as "10%"
                            // but is still coloured yellow, because the test uses the unrounded
                            // value.
                            if (margem < 0)
                            {
                                gridRowProdutoMargem.DefaultCellStyle.BackColor = Color.FromArgb(255, 199, 206);
                                gridRowProdutoMargem.DefaultCellStyle.ForeColor = Color.FromArgb(156, 0, 6);
                            }
                            else if (margem < 10)
                            {
                                gridRowProdutoMargem.DefaultCellStyle.BackColor = Color.FromArgb(255, 235, 156);
                                gridRowProdutoMargem.DefaultCellStyle.ForeColor = Color.FromArgb(156, 87, 0);
                            }
                            else
                            {
                                gridRowProdutoMargem.DefaultCellStyle.BackColor = Color.FromArgb(198, 239, 206);
                                gridRowProdutoMargem.DefaultCellStyle.ForeColor = Color.FromArgb(0, 97, 0);
                            }
                        }
                    }
                }

                dgvProdutoMargem.ClearSelection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The finally block closes the connection whether the query succeeded or failed.
                conn.desconectar();
            }
        }
        /// <summary>
        /// Shows this month's receivables, this month's payables and their difference in the
        /// forecast text boxes.
        /// </summary>
        private void buscaPrevisao()
        {
            try
            {
                decimal _total = 0;
                decimal _totalReceber = 0;
                decimal _totalPagar = 0;
                conn.desconectar();
                // Each branch is an aggregate with no GROUP BY, so it always returns exactly one
                // row, with ISNULL turning an empty month into 0. The tag '1' marks receivables
                // and '2' marks payables.
                string query = $@"select '1' ind, isnull(sum(Valor),0) Valor from ContaReceber where year(DataVencimento) = year(getdate()) and month(DataVencimento) = month(getdate()) {empresa} 
                                    union all
                                    select '2' ind, isnull(sum(Valor),0) Valor from ContaPagar where year(DataVencimento) = year(getdate()) and month(DataVencimento) = month(getdate()) {empresa}";
                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                conn.conectar();
                SqlDataReader leitor = cmd.ExecuteReader();
                if (leitor.HasRows)
                {
                    while (leitor.Read())
                    {
                        if (leitor["ind"].ToString() == "1") _totalReceber = decimal.Parse(leitor["Valor"].ToString());
                        if (leitor["ind"].ToString() == "2") _totalPagar = decimal.Parse(leitor["Valor"].ToString());
                        // The difference is recomputed after each row, so it is only final after
                        // both rows are read.
                        _total = _totalReceber - _totalPagar;
                    }
                    txbPrevisaoRecebimento.Text = _totalReceber.ToString("N2");
                    txbPrevisaoPagamento.Text = _totalPagar.ToString("N2");
                    txbPrevisaoResultado.Text = _total.ToString("N2");

                    // A zero or negative result is shown in dark red. For example, 5000 receivable
                    // and 7000 payable give -2000,00 in dark red.
                    if (_total <= 0) txbPrevisaoResultado.ForeColor = Color.DarkRed;
                    else txbPrevisaoResultado.ForeColor = Color.LightBlue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Lists active products whose stock is at or below a positive minimum, suggests a purchase
        /// quantity for each, and totals the suggestions.
        /// </summary>
        private void buscaSugestaoEstoque()
        {
            (dgvSugestaoEstoque as DataGridView).Rows.Clear();
            (dgvSugestaoEstoque as DataGridView).Refresh();
            try
            {
                conn.desconectar();
                // The suggestion is EstoqueMaximo minus EstoqueAtual. `empresa` follows the first
                // condition, so it must be empty or start with AND.
                string query = "select CodProduto, Descricao, EstoqueMinimo, EstoqueMaximo, EstoqueAtual, EstoqueMaximo - EstoqueAtual as Sugestao from ProdutoEstoque est inner join Produto prd on prd.Codigo = est.CodProduto where EstoqueMinimo > 0 " + empresa + " and EstoqueAtual <= EstoqueMinimo and prd.Ativo = 'S' order by prd.Descricao";
                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                conn.conectar();
                SqlDataReader leitor = cmd.ExecuteReader();
                if (leitor.HasRows)
                {
                    while (leitor.Read())
                    {
                        decimal _minimo = decimal.Parse(leitor["EstoqueMinimo"].ToString());
                        decimal _maximo = decimal.Parse(leitor["EstoqueMaximo"].ToString());
                        decimal _atual = decimal.Parse(leitor["EstoqueAtual"].ToString());
                        decimal _sugestao = decimal.Parse(leitor["Sugestao"].ToString());
                        // When the maximum does not exceed the current stock, the minimum is
                        // suggested instead. For example, a minimum of 10, a maximum of 8 and a
                        // current stock of 9 give -1, which becomes 10.
                        if (_sugestao <= 0) _sugestao = _minimo;

                        (dgvSugestaoEstoque as DataGridView).Rows.Add(leitor["CodProduto"].ToString(),
                                                                      leitor["CodProduto"].ToString() + " - " + leitor["Descricao"].ToString(),
                                                                      _minimo.ToString("N2"),
                                                                      _maximo.ToString("N2"),
                                                                      _atual.ToString("N2"),
                                                                      _sugestao.ToString("N2"));
                        (dgvSugestaoEstoque as DataGridView).ClearSelection();
                    }
                }
                // The total is a sum of quantities across products, not a money amount.
                txbTotalEstoqueCompra.Text = dgvSugestaoEstoque.Rows.Cast<DataGridViewRow>()
                    .Sum(i => Convert.ToDecimal(i.Cells[5].Value ?? 0)).ToString("N2");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Finds stocked products that have sold before for this company but not in the last 90
        /// days, and shows the value of the stock tied up in them.
        /// </summary>
        private void buscaProdutosSemGiro()
        {
            (dgvProdutosSemGiro as DataGridView).Rows.Clear();
            (dgvProdutosSemGiro as DataGridView).Refresh();
            try
            {
                conn.desconectar();
                // The inner join to VendaD keeps only products with at least one sale ever. The
                // NOT IN subquery removes those sold in the last 90 days. GROUP BY collapses the
                // many sale lines per product into one row.
                string query = "SELECT p.Codigo, p.Descricao, est.EstoqueAtual, pre.PrecoCusto FROM Produto p inner join VendaD d on d.CodProduto = p.Codigo " +
                               "LEFT JOIN VendaC v ON v.Codigo = d.CodigoVendaC inner join ProdutoEstoque est on est.CodProduto = p.Codigo inner join ProdutoPreco pre on pre.CodProduto = p.Codigo where pre.CodEmp = @CodEmp" +
                               " and v.CodEmp = @CodEmp" +
                               "  and est.CodEmp = @CodEmp" +
                               " and est.EstoqueAtual > 0 and p.Codigo NOT IN (SELECT DISTINCT CodProduto FROM VendaC c inner join VendaD d on c.Codigo = d.CodigoVendaC WHERE DataMovimento >= DATEADD(DAY, -90, GETDATE()) and c.CodEmp = @CodEmp" + 
                               ") GROUP BY p.Codigo, p.Descricao, est.EstoqueAtual, pre.PrecoCusto ORDER BY Descricao";
                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                // The company code is passed as a string and compared with every CodEmp column in
                // the query.
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                conn.conectar();
                SqlDataReader leitor = cmd.ExecuteReader();
                if (leitor.HasRows)
                {
                    while (leitor.Read())
                    {
                        decimal _preco = decimal.Parse(leitor["PrecoCusto"].ToString());
                        decimal _estoque = decimal.Parse(leitor["EstoqueAtual"].ToString());
                        // Tied-up value is cost times stock. For example, a cost of 12,50 and a
                        // stock of 4 give 50,00.
                        decimal _total = (_preco * _estoque);

                        (dgvProdutosSemGiro as DataGridView).Rows.Add(leitor["Codigo"].ToString() + " - " + leitor["Descricao"].ToString(),
                                                                      _preco.ToString("N2"),
                                                                      _estoque.ToString("N2"),
                                                                      _total.ToString("N2"));
                        (dgvProdutosSemGiro as DataGridView).ClearSelection();
                    }
                }
                // Sums the N2 text of column 3, so the label shows the total stock value held in
                // these products.
                lblValorPerdendoProdutosSemGiro.Text = dgvProdutosSemGiro.Rows.Cast<DataGridViewRow>()
                    .Sum(i => Convert.ToDecimal(i.Cells[3].Value ?? 0)).ToString("N2");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Finds products that would run out within seven days at the average daily rate of the
        /// last 30 days.
        /// </summary>
        private void buscaProdutosRuptura()
        {
            (dgvProdutosRuptura as DataGridView).Rows.Clear();
            (dgvProdutosRuptura as DataGridView).Refresh();
            try
            {
                conn.desconectar();
                // The daily rate is the units sold in 30 days divided by 30, and coverage is stock
                // divided by that rate. For example, 60 units sold give 2 a day, and a stock of 10
                // gives 5 days, which passes the limit of 7. Products listed as CodProdutoBase in
                // ProdutoComponentes are excluded.
                string query = "SELECT p.Codigo, p.Descricao, est.EstoqueAtual, pre.PrecoCusto, " +
                               " ISNULL(SUM(d.Quantidade) / 30.0, 0) AS MediaVendaDia, CASE WHEN ISNULL(SUM(d.Quantidade) / 30.0, 0) = 0 THEN NULL " +
                               "ELSE est.EstoqueAtual / (SUM(d.Quantidade) / 30.0) END AS DiasCobertura FROM Produto p " +
                               "INNER JOIN ProdutoEstoque est ON est.CodProduto = p.Codigo AND est.CodEmp = @CodEmp " +
                               "LEFT JOIN VendaD d ON d.CodProduto = p.Codigo LEFT JOIN VendaC v ON v.Codigo = d.CodigoVendaC AND v.CodEmp = @CodEmp " +
                               "inner join ProdutoPreco pre on pre.CodProduto = p.Codigo where pre.Codemp = @CodEmp and v.DataMovimento >= DATEADD(DAY, -30, GETDATE()) " +
                               "and p.Codigo not in (select CodProdutoBase from ProdutoComponentes) " +
                               "GROUP BY p.Codigo, p.Descricao, pre.PrecoCusto, est.EstoqueAtual HAVING ISNULL(SUM(d.Quantidade) / 30.0, 0) > 0 AND (est.EstoqueAtual / (SUM(d.Quantidade) / 30.0)) <= 7 order by p.Descricao";
                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                conn.conectar();
                SqlDataReader leitor = cmd.ExecuteReader();
                if (leitor.HasRows)
                {
                    while (leitor.Read())
                    {
                        decimal _preco = decimal.Parse(leitor["PrecoCusto"].ToString());
                        decimal _estoque = decimal.Parse(leitor["EstoqueAtual"].ToString());
                        decimal _venda = decimal.Parse(leitor["MediaVendaDia"].ToString());
                        // This is the cost of one day's average sales, not the value of the stock.
                        // For example, a cost of 3 at 2 units a day gives 6,00.
                        decimal _total = (_preco * _venda);

                        (dgvProdutosRuptura as DataGridView).Rows.Add(leitor["Codigo"].ToString() + " - " + leitor["Descricao"].ToString(),
                                                                      _preco.ToString("N2"),
                                                                      _estoque.ToString("N2"),
                                                                      _venda.ToString("N2"),
                                                                      _total.ToString("N2"));
                        (dgvProdutosRuptura as DataGridView).ClearSelection();
                    }
                }
                // Sums column 4, the daily cost figure, across all listed products.
                lblTotalPerdendoDinheiroRuptura.Text = dgvProdutosRuptura.Rows.Cast<DataGridViewRow>()
                    .Sum(i => Convert.ToDecimal(i.Cells[4].Value ?? 0)).ToString("N2");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Computes the average sale value: the monthly total label divided by the sales count
        /// label. Both labels must already be filled by the earlier steps of AtualizaPainel.
        /// </summary>
        private void buscaTicketMedio()
        {
            lblTicketMedio.Invoke(new MethodInvoker(delegate
            {
                lblTicketMedio.Text = "0,00";

                // A count of 0 falls back to a divisor of 1, so the division never fails, and with
                // no sales the ticket equals the total.
                decimal _quantidade = 1;
                if (decimal.Parse(lblQuantidadeVendas.Text) > 0)
                    _quantidade = decimal.Parse(lblQuantidadeVendas.Text);

                // Parses the label text in the current culture. For example, 12.000,00 over 40
                // sales gives 300,00.
                decimal _ticket = decimal.Parse(lblTotalVendasMes.Text) / _quantidade;
                lblTicketMedio.Text = _ticket.ToString("N2");
            }));
        }
        /// <summary>
        /// Counts this month's sales for lblQuantidadeVendas. It adds VendaC rows with a Status
        /// other than 'A' and no CodOrdemServicoC to OrdemServicoC rows with Status 'F' closed this
        /// month.
        /// </summary>
        private void buscaQuantidadeVendas()
        {
            conn.desconectar();
            // Year and month are written as quoted text from the local clock, such as '03', and
            // SQL Server converts them to compare with YEAR() and MONTH(). The outer SUM adds the
            // two branch counts into one value.
            string query = @"SELECT SUM(QtdVenda) as VALOR FROM (select isnull(COUNT(codigo),0) as QtdVenda from VendaC as c where " +
                           "c.Status <> 'A' and YEAR(c.DataMovimento) = '" + DateTime.Now.ToString("yyyy") + "' " + empresa +
                           " and MONTH(c.DataMovimento) = '" + DateTime.Now.ToString("MM") + "' and CodOrdemServicoC is null " +
                            " union all " +
                            " select isnull(count(Codigo),0) as QtdVenda from OrdemServicoC where Status = 'F' " + empresa +
                            " and YEAR(DataFechamento) = '" + DateTime.Now.ToString("yyyy") + "' and MONTH(DataFechamento) = '" +
                            DateTime.Now.ToString("MM") + "' ) T";
            SqlCommand cmd = new SqlCommand(query, conn.conectar());
            conn.conectar();
            SqlDataReader leitor = cmd.ExecuteReader();
            if (leitor.HasRows)
            {
                // An aggregate with no GROUP BY returns one row, so this single Read reaches the
                // combined count.
                leitor.Read();
                lblQuantidadeVendas.Invoke(new MethodInvoker(delegate
                {
                    // The label is written on its own thread through Invoke while the reader is
                    // still open, so the value is read before the disconnect below.
                    lblQuantidadeVendas.Text = int.Parse(leitor[0].ToString()).ToString();
                }));
            }
            conn.desconectar();
        }
    }
}
