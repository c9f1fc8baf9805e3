/*
 * Shows sales totals for a chosen date range as a column chart, one column per month or per day,
 * with four summary cards for total, growth, mean and best period. On load the range is set to the
 * first day of the current month through today, month grouping is selected, the chart is blanked
 * and a search runs; the Buscar button runs the same search again. BuscarVendasAsync checks the
 * period, then builds a list with one zero-valued slot per period and adds SQL totals into
 * matching slots on a worker thread. Back on the UI thread that same list feeds both the chart and
 * the cards. Printing draws the whole form into a bitmap and scales it onto one landscape page.
 */
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Principal.Relatorios
{
    public partial class RelVendasGrafico : Form
    {
        /// <summary>
        /// Used only inside BuscarDadosVendas, which calls desconectar both before opening the
        /// command's connection and after reading the results.
        /// </summary>
        private readonly Conexao conn = new Conexao();
        private readonly BuscaParametroDinamico parametro = new BuscaParametroDinamico();

        // Designer-controlled fields
        private Panel panelFiltros;
        private Panel panelResumo;
        private Panel cardMaior;
        private Panel cardMedia;
        private Panel cardCrescimento;
        private Panel cardTotal;
        private Panel panelGrafico;
        private Button btnImprimir;
        private Button btnBuscar;
        private Chart graficoVendas;
        private ComboBox cmbAgrupamento;
        private Label lblAgrupamento;
        private txtData dateFim;
        private txtData dateInicio;
        private Label lblAte;
        private Label lblDe;
        private Label lblPeriodo;
        private Label lblMaiorValor;
        private Label lblMaiorTitulo;
        private Label lblMediaValor;
        private Label lblMediaTitulo;
        private Label lblCrescimentoValor;
        private Label lblCrescimentoTitulo;
        private Label lblTotalValor;
        private Label lblTotalTitulo;

        public RelVendasGrafico()
        {
            InitializeComponent();
        }

        private async void RelVendasGrafico_Load(object sender, EventArgs e)
        {
            dateInicio.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToString("dd/MM/yyyy");
            dateFim.Text = DateTime.Today.ToString("dd/MM/yyyy");
            // Index 0 is "Mes" in the designer's item list, and BuscarVendasAsync reads index 0 as
            // month grouping, so the first load groups by month.
            cmbAgrupamento.SelectedIndex = 0;
            ConfigurarGraficoVazio();
            await BuscarVendasAsync();
        }

        /// <summary>
        /// Errors need no handling here because BuscarVendasAsync catches every exception and shows
        /// it in a message box.
        /// </summary>
        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            await BuscarVendasAsync();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // The preview dialog raises PrintPage through Documento_PrintPage, so it prints
            // whatever the form shows at that moment.
            using (PrintDocument doc = new PrintDocument())
            {
                doc.DocumentName = "Relatorio de Vendas com Grafico";
                doc.DefaultPageSettings.Landscape = true;
                doc.PrintPage += Documento_PrintPage;

                using (PrintPreviewDialog preview = new PrintPreviewDialog())
                {
                    preview.Document = doc;
                    preview.WindowState = FormWindowState.Maximized;
                    preview.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Copies the form at its current window size into a bitmap and fits it inside the page
        /// margins, keeping its aspect ratio. For example, a 1184x761 form on a 1000x700 margin
        /// area gives ratios 0.845 and 0.920. The smaller one is used, giving about 1000x642,
        /// centred horizontally and aligned to the top. HasMorePages is never set, so one page is
        /// printed.
        /// </summary>
        private void Documento_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Bitmap image = new Bitmap(Width, Height))
            {
                DrawToBitmap(image, new Rectangle(0, 0, image.Width, image.Height));

                Rectangle area = e.MarginBounds;
                float ratio = Math.Min((float)area.Width / image.Width, (float)area.Height / image.Height);
                int largura = (int)(image.Width * ratio);
                int altura = (int)(image.Height * ratio);
                int x = area.Left + (area.Width - largura) / 2;
                int y = area.Top;

                e.Graphics.DrawImage(image, new Rectangle(x, y, largura, altura));
            }
        }

        private async Task BuscarVendasAsync()
        {
            try
            {
                // This return still runs the finally block, which only restores the button's
                // normal state.
                if (!TryObterPeriodo(out DateTime inicio, out DateTime fim))
                    return;

                btnBuscar.Enabled = false;
                btnBuscar.Text = "Buscando...";

                // The grouping choice is read here on the UI thread, because the worker lambda
                // below must not touch controls.
                bool agruparPorMes = cmbAgrupamento.SelectedIndex == 0;
                // The query runs on a thread-pool thread so the form stays responsive; the await
                // then resumes on the UI thread, where the chart and labels can be updated.
                var dados = await Task.Run(() => BuscarDadosVendas(inicio, fim, agruparPorMes));

                PreencherGrafico(dados, agruparPorMes, inicio, fim);
                PreencherResumo(dados);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Relatorio de Vendas", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                btnBuscar.Enabled = true;
                btnBuscar.Text = "Buscar";
            }
        }

        /// <summary>
        /// Both texts must match dd/MM/yyyy exactly, so a day or month without a leading zero is
        /// rejected. On each failure the user is warned and focus moves to the bad field. An equal
        /// start and end date is accepted and yields a single day or month.
        /// </summary>
        private bool TryObterPeriodo(out DateTime inicio, out DateTime fim)
        {
            inicio = DateTime.MinValue;
            fim = DateTime.MinValue;

            if (!DateTime.TryParseExact(dateInicio.Text, "dd/MM/yyyy", System.Globalization.CultureInfo.GetCultureInfo("pt-BR"), System.Globalization.DateTimeStyles.None, out inicio))
            {
                MessageBox.Show("Informe a data inicial no formato dd/MM/aaaa.", "Periodo invalido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dateInicio.Focus();
                return false;
            }

            if (!DateTime.TryParseExact(dateFim.Text, "dd/MM/yyyy", System.Globalization.CultureInfo.GetCultureInfo("pt-BR"), System.Globalization.DateTimeStyles.None, out fim))
            {
                MessageBox.Show("Informe a data final no formato dd/MM/aaaa.", "Periodo invalido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dateFim.Focus();
                return false;
            }

            if (fim < inicio)
            {
                MessageBox.Show("A data final nao pode ser menor que a data inicial.", "Periodo invalido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dateFim.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the list made by CriarPeriodos. The dictionary holds references to those same
        /// items, so adding to totais[chave].Valor fills the returned list. Periods with no sales
        /// stay at zero, and SQL rows whose key has no slot are ignored.
        /// </summary>
        private List<VendaGraficoItem> BuscarDadosVendas(DateTime inicio, DateTime fim, bool agruparPorMes)
        {
            var periodos = CriarPeriodos(inicio, fim, agruparPorMes);
            var totais = periodos.ToDictionary(x => x.Chave, x => x);

            // CONVERT style 120 gives yyyy-mm-dd hh:mi:ss. Cutting it to char(7) or char(10)
            // leaves yyyy-MM or yyyy-MM-dd, which matches the Chave formats built in
            // CriarPeriodos.
            string campoAgrupamento = agruparPorMes
                ? "CONVERT(char(7), DataMovimento, 120)"
                : "CONVERT(char(10), DataMovimento, 120)";

            string campoOsAgrupamento = agruparPorMes
                ? "CONVERT(char(7), DataFechamento, 120)"
                : "CONVERT(char(10), DataFechamento, 120)";

            // Takes sales from VendaC, skipping status 'A' and any row linked to a service order,
            // grouped by movement date. It adds service orders from OrdemServicoC by closing date,
            // and the outer GROUP BY sums both sources per period. Only the two fixed grouping
            // expressions are put into the text; all values are passed as parameters.
            string sql = $@"
                SELECT Periodo, SUM(Total) Total
                FROM (
                    SELECT {campoAgrupamento} Periodo, SUM(ISNULL(TotalVenda, 0)) Total
                    FROM VendaC
                    WHERE Status <> 'A'
                      AND DataMovimento >= @Inicio
                      AND DataMovimento < @Fim
                     and CodEmp = @CodEmp
                      AND CodOrdemServicoC IS NULL
                    GROUP BY {campoAgrupamento}

                    UNION ALL

                    SELECT {campoOsAgrupamento} Periodo, SUM(ISNULL(TotalOS, 0)) Total
                    FROM OrdemServicoC
                    WHERE DataFechamento >= @Inicio
                      AND DataFechamento < @Fim
                      and CodEmp = @CodEmp
                    GROUP BY {campoOsAgrupamento}
                ) Vendas
                GROUP BY Periodo
                ORDER BY Periodo";

            conn.desconectar();

            using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
            {
                cmd.Parameters.Add("@Inicio", SqlDbType.DateTime).Value = inicio.Date;
                // The upper bound is midnight after the end date and is compared with <, so
                // movements at any time on the last day are included.
                cmd.Parameters.Add("@Fim", SqlDbType.DateTime).Value = fim.Date.AddDays(1);
                cmd.Parameters.AddWithValue("@CodEmp", parametro.CodEmpresa);

                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        string chave = Convert.ToString(dr["Periodo"]);
                        decimal total = dr["Total"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["Total"]);

                        if (totais.ContainsKey(chave))
                            totais[chave].Valor += total;
                    }
                }
            }

            conn.desconectar();
            return periodos;
        }

        /// <summary>
        /// Builds one zero-valued slot per period, in order. For months it steps from the first day
        /// of the start month to the first day of the end month, inclusive, so a range covering
        /// parts of three calendar months gives three slots. For days it makes one slot per
        /// calendar day, inclusive.
        /// </summary>
        private List<VendaGraficoItem> CriarPeriodos(DateTime inicio, DateTime fim, bool agruparPorMes)
        {
            var periodos = new List<VendaGraficoItem>();

            if (agruparPorMes)
            {
                var atual = new DateTime(inicio.Year, inicio.Month, 1);
                var limite = new DateTime(fim.Year, fim.Month, 1);

                while (atual <= limite)
                {
                    periodos.Add(new VendaGraficoItem
                    {
                        Chave = atual.ToString("yyyy-MM"),
                        Rotulo = atual.ToString("MMM/yy", System.Globalization.CultureInfo.GetCultureInfo("pt-BR")),
                        Valor = 0
                    });
                    atual = atual.AddMonths(1);
                }
            }
            else
            {
                for (var atual = inicio.Date; atual <= fim.Date; atual = atual.AddDays(1))
                {
                    periodos.Add(new VendaGraficoItem
                    {
                        Chave = atual.ToString("yyyy-MM-dd"),
                        Rotulo = atual.ToString("dd/MM"),
                        Valor = 0
                    });
                }
            }

            return periodos;
        }

        /// <summary>
        /// Rebuilds the chart area and series on every search, so no settings or points from an
        /// earlier run remain.
        /// </summary>
        private void PreencherGrafico(List<VendaGraficoItem> dados, bool agruparPorMes, DateTime inicio, DateTime fim)
        {
            graficoVendas.Series.Clear();
            graficoVendas.Titles.Clear();
            graficoVendas.Legends.Clear();
            graficoVendas.ChartAreas.Clear();

            var area = new ChartArea("AreaVendas");
            graficoVendas.ChartAreas.Add(area);

            graficoVendas.BackColor = Color.White;
            graficoVendas.BorderlineColor = Color.Transparent;

            area.BackColor = Color.White;
            area.BorderWidth = 0;
            area.AxisX.LineColor = Color.FromArgb(210, 220, 224);
            area.AxisX.MajorGrid.Enabled = false;
            area.AxisX.LabelStyle.Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            area.AxisX.LabelStyle.ForeColor = Color.FromArgb(53, 65, 70);
            area.AxisX.LabelStyle.Angle = agruparPorMes ? -45 : 0;
            area.AxisX.LabelStyle.IsEndLabelVisible = true;
            area.AxisX.LabelStyle.TruncatedLabels = false;
            area.AxisX.IsLabelAutoFit = false;
            area.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.None;
            area.AxisX.MajorTickMark.LineColor = Color.Transparent;
            // Month columns are labelled one by one; for days the label step grows with the number
            // of days.
            area.AxisX.Interval = agruparPorMes ? 1 : CalcularIntervaloEixoX(dados.Count);
            area.AxisX.IntervalType = DateTimeIntervalType.Number;

            area.AxisY.LineWidth = 0;
            area.AxisY.MajorGrid.LineColor = Color.FromArgb(224, 232, 235);
            area.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            area.AxisY.LabelStyle.Font = new Font("Segoe UI", 8F);
            area.AxisY.LabelStyle.ForeColor = Color.FromArgb(84, 96, 102);
            area.AxisY.LabelStyle.Format = "N0";
            area.AxisY.MajorTickMark.LineColor = Color.Transparent;

            // The Y axis goes up to 122% of the largest period, leaving space above the tallest
            // column. For example, a top value of 5000 gives a maximum of 6100 with gridlines
            // every 762.5. When every value is zero or below, the axis is fixed at 100 with steps
            // of 12.5.
            decimal maiorValor = dados.Count == 0 ? 0 : dados.Max(x => x.Valor);
            area.AxisY.Maximum = maiorValor <= 0 ? 100 : (double)(maiorValor * 1.22m);
            area.AxisY.Interval = Math.Max(1, area.AxisY.Maximum / 8);

            var serie = new Series("Vendas")
            {
                ChartType = SeriesChartType.Column,
                Color = Color.FromArgb(0, 144, 166),
                BorderColor = Color.FromArgb(0, 113, 132),
                BorderWidth = 1,
                ShadowColor = Color.FromArgb(45, 0, 0, 0),
                ShadowOffset = 1,
                Font = new Font("Segoe UI", 8F, FontStyle.Bold),
                LabelForeColor = Color.FromArgb(35, 45, 50),
                IsValueShownAsLabel = false,
                ToolTip = "#VALX\nR$ #VALY{N2}"
            };
            serie["PointWidth"] = agruparPorMes ? "0.65" : "0.82";

            for (int i = 0; i < dados.Count; i++)
            {
                var ponto = new DataPoint();
                ponto.AxisLabel = dados[i].Rotulo;
                ponto.YValues = new double[] { (double)dados[i].Valor };
                // Each column shows its percentage change from the previous period; this per-point
                // tooltip replaces the series one.
                ponto.Label = CalcularLabelPercentual(dados, i);
                ponto.ToolTip = dados[i].Rotulo + "\nTotal: R$ " + dados[i].Valor.ToString("N2");

                // Zero or negative periods are drawn grey, and a period lower than the one before
                // it is orange. Every other period keeps the series colour.
                if (dados[i].Valor <= 0)
                    ponto.Color = Color.FromArgb(194, 210, 216);
                else if (i > 0 && dados[i].Valor < dados[i - 1].Valor) ponto.Color = Color.FromArgb(236, 119, 94);

                serie.Points.Add(ponto);
            }

            graficoVendas.Series.Add(serie);

            var titulo = new Title(
                "Vendas por " + (agruparPorMes ? "mes" : "dia") + " - " + inicio.ToString("dd/MM/yyyy") + " ate " + fim.ToString("dd/MM/yyyy"),
                Docking.Top,
                new Font("Segoe UI Semibold", 12F, FontStyle.Bold),
                Color.FromArgb(34, 48, 56));
            titulo.Alignment = ContentAlignment.MiddleLeft;
            graficoVendas.Titles.Add(titulo);
        }

        /// <summary>
        /// Sets the X-axis label step from the number of days. For example, 15 days labels every
        /// day, 31 days every third day, and 60 days every seventh.
        /// </summary>
        private int CalcularIntervaloEixoX(int quantidade)
        {
            if (quantidade <= 18) return 1;
            if (quantidade <= 45) return 3;
            return 7;
        }

        /// <summary>
        /// Works out the change from the previous period as a whole percentage with an explicit
        /// sign. For example, 200 followed by 250 gives "+25%", and 250 followed by 200 gives
        /// "-20%". The first period, and any period after one that is zero or below, shows "-" so
        /// there is no division by zero.
        /// </summary>
        private string CalcularLabelPercentual(List<VendaGraficoItem> dados, int indice)
        {
            if (indice == 0) return "-";

            decimal anterior = dados[indice - 1].Valor;
            decimal atual = dados[indice].Valor;

            if (anterior <= 0) return "-";

            decimal percentual = ((atual - anterior) / anterior) * 100;
            return percentual.ToString("+0;-0;0", System.Globalization.CultureInfo.InvariantCulture) + "%";
        }

        /// <summary>
        /// Fills the cards from the same list as the chart. The mean is taken over every period,
        /// including empty ones: 300, 0 and 600 give a total of 900 and a mean of 300.
        /// OrderByDescending is stable, so when two periods tie for the largest value, the earliest
        /// one is shown.
        /// </summary>
        private void PreencherResumo(List<VendaGraficoItem> dados)
        {
            decimal total = dados.Sum(x => x.Valor);
            decimal media = dados.Count == 0 ? 0 : total / dados.Count;
            VendaGraficoItem maior = dados.OrderByDescending(x => x.Valor).FirstOrDefault();

            // Growth compares only the first and last periods, not the overall trend. For example,
            // 400 then 500 gives +25.0, written with the current culture's decimal separator.
            decimal primeiro = dados.Count == 0 ? 0 : dados.First().Valor;
            decimal ultimo = dados.Count == 0 ? 0 : dados.Last().Valor;

            lblTotalValor.Text = "R$ " + total.ToString("N2");
            lblMediaValor.Text = "R$ " + media.ToString("N2");
            lblMaiorValor.Text = maior == null ? "R$ 0,00" : maior.Rotulo + " - R$ " + maior.Valor.ToString("N2");

            // A first period of zero or below would make the division impossible, so the card
            // shows a grey "-" instead.
            if (primeiro <= 0)
            {
                lblCrescimentoValor.Text = "-";
                lblCrescimentoValor.ForeColor = Color.FromArgb(84, 96, 102);
            }
            else
            {
                decimal percentual = ((ultimo - primeiro) / primeiro) * 100;
                lblCrescimentoValor.Text = percentual.ToString("+0.0;-0.0;0.0") + "%";
                lblCrescimentoValor.ForeColor = percentual >= 0
                    ? Color.FromArgb(0, 128, 90)
                    : Color.FromArgb(210, 70, 55);
            }
        }

        /// <summary>
        /// Leaves a single empty area with the same name the designer uses, so nothing is drawn
        /// before the first search finishes.
        /// </summary>
        private void ConfigurarGraficoVazio()
        {
            graficoVendas.Series.Clear();
            graficoVendas.Titles.Clear();
            graficoVendas.Legends.Clear();
            graficoVendas.ChartAreas.Clear();
            graficoVendas.ChartAreas.Add(new ChartArea("AreaVendas"));
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees these keys before the focused
        /// control. Key code 27 is Escape and closes the form. Enter moves focus to the next
        /// control, and Shift+Enter moves it to the previous one.
        /// </summary>
        private void RelVendasGrafico_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
                Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        private void RelVendasGrafico_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Stops the Enter character from being passed on to the focused control once KeyDown
            // has already moved the focus.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// One chart slot: Chave matches the period string returned by SQL, Rotulo is the axis
        /// label, and Valor is increased as query rows are read.
        /// </summary>
        private class VendaGraficoItem
        {
            public string Chave { get; set; }
            public string Rotulo { get; set; }
            public decimal Valor { get; set; }
        }
    }
}
