/*
 * Reads sales from the VendaC table for the current company and a date range, counting sales and
 * summing TotalVenda per calendar day and hour, then shows the result as a colour-coded grid with
 * two summary labels. Clicking Buscar runs ValidarFiltros, then buscaMapa rebuilds the grid
 * columns, loads the raw rows into listMapaCalor, merges them by row label and hour, and fills,
 * paints and summarises the grid in that order. Two combo boxes steer shared helpers:
 * cboAgrupamento picks row labels and sort keys (weekday or day of month), and cboMetrica picks
 * sale count or billed value for display, colour and peaks. The fields horaInicio and horaFim hold
 * the inclusive hour range that builds the columns and filters every later step, so columns and
 * data always come from the same values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public class MapaCalor : Form
    {
        private DataGridView dgvMapaCalor;
        private Button btnBuscar;
        private GroupBox groupBox2;
        private txtData dateFim;
        private txtData dateInicio;
        private Label label2;
        private Label label3;
        private GroupBox groupBox1;
        private txtInteiro txbHorasFinal;
        private txtInteiro txbHorasInicio;
        private Label label1;
        private Label label4;
        private Label lblResumo;
        private Label lblHoraPico;
        private Panel panelTopo;
        private GroupBox groupBox3;
        private ComboBox cboAgrupamento;
        private GroupBox groupBox4;
        private ComboBox cboMetrica;
        private Panel panelResumo;
        private Label label5;
        private Panel panelPico;
        private Label label6;
        private readonly Conexao conn = new Conexao();
        /// <summary>
        /// Raw per-date, per-hour rows from the last query, cleared at the start of each search.
        /// Dia and Ordem are fixed when a row is read, using the cboAgrupamento choice at that
        /// moment.
        /// </summary>
        private readonly List<MapaCalorVenda> listMapaCalor = new List<MapaCalorVenda>();
        /// <summary>
        /// Inclusive hour range. ValidarFiltros and MontarGridMapaCalor both set it from the text
        /// boxes, and the columns, grouping, filling and painting all read it.
        /// </summary>
        private int horaInicio = 0;
        private int horaFim = 23;
        private IContainer components = null;

        public MapaCalor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets defaults of today for both dates, hours 00 to 23, and the first item of each combo
        /// box. The helpers test SelectedIndex == 1, so index 0 gives weekday rows and sale counts.
        /// </summary>
        private void MapaCalor_Load(object sender, EventArgs e)
        {
            dateInicio.Text = DateTime.Now.ToShortDateString();
            dateFim.Text = DateTime.Now.ToShortDateString();
            txbHorasInicio.Text = "00";
            txbHorasFinal.Text = "23";
            cboMetrica.SelectedIndex = 0;
            cboAgrupamento.SelectedIndex = 0;
            lblResumo.Text = "";
            lblHoraPico.Text = "";
        }

        /// <summary>
        /// Runs one full search. Callers validate the filters first, because the date parsing and
        /// int.Parse calls below throw on bad text.
        /// </summary>
        private void buscaMapa()
        {
            listMapaCalor.Clear();
            // Rebuilds the columns before the query, so horaInicio and horaFim match the text
            // boxes for the filtering done later.
            MontarGridMapaCalor();
            dgvMapaCalor.Rows.Clear();

            DateTime dataInicial = DateTime.Parse(dateInicio.Text).Date;
            DateTime dataFinal = DateTime.Parse(dateFim.Text).Date;
            lblHoraPico.Text = "";
            lblResumo.Text = "";

            try
            {
                // The connection is closed before it is reopened, and again in the finally block,
                // so it is released even when the read throws.
                conn.desconectar();
                // Rows are filtered on DataMovimento but grouped by the date and hour of DataHora.
                // The range is half-open: a final date D becomes "< D plus one day", so sales at
                // any time on D are included.
                string sql = @"SELECT
                          CAST(DataHora AS date) AS DataVenda,
                          DATEPART(HOUR, DataHora) AS Hora,
                          COUNT(*) AS Quantidade,
                          SUM(ISNULL(TotalVenda, 0)) AS ValorFaturado
                      FROM VendaC
                      WHERE Status <> 'A'
                        AND CodEmp = @CodEmp
                        AND DataMovimento >= @DataInicial
                        AND DataMovimento < @DataFinalMaisUm
                      GROUP BY CAST(DataHora AS date), DATEPART(HOUR, DataHora)";

                using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
                {
                    cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                    cmd.Parameters.AddWithValue("@DataInicial", dataInicial);
                    cmd.Parameters.AddWithValue("@DataFinalMaisUm", dataFinal.AddDays(1));

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            DateTime dataVenda = Convert.ToDateTime(dr["DataVenda"]);
                            listMapaCalor.Add(new MapaCalorVenda
                            {
                                DataVenda = dataVenda,
                                Dia = ObterDescricaoAgrupamento(dataVenda),
                                Ordem = ObterOrdemAgrupamento(dataVenda),
                                Hora = Convert.ToInt32(dr["Hora"]),
                                Quantidade = Convert.ToInt32(dr["Quantidade"]),
                                ValorFaturado = Convert.ToDecimal(dr["ValorFaturado"])
                            });
                        }
                    }
                }
            }
            finally
            {
                conn.desconectar();
            }

            // In weekday mode, different dates with the same weekday merge here into one cell per
            // weekday and hour.
            var dados = AgruparDados(listMapaCalor);

            // With no data the grid keeps its empty columns and only the labels explain why.
            if (dados.Count == 0)
            {
                lblResumo.Text = "Sem dados no periodo.";
                lblHoraPico.Text = "Sem dados.";
                return;
            }

            // Painting reads the cell text written by PreencherMapaCalor, so filling must come
            // first.
            PreencherMapaCalor(dados, dataInicial, dataFinal);
            PintarMapaCalor(dados);
            MostrarResumoPico(dados);
            MostrarResumoHoraPicoGeral(dados);
        }

        /// <summary>
        /// Builds a frozen "Dia" column plus one "H{hora}" column per hour in range. For example, 8
        /// to 18 gives eleven columns, H8 to H18, captioned 08h to 18h. Other methods look cells up
        /// by these names.
        /// </summary>
        private void MontarGridMapaCalor()
        {
            horaInicio = int.Parse(txbHorasInicio.Text);
            horaFim = int.Parse(txbHorasFinal.Text);

            dgvMapaCalor.Columns.Clear();
            dgvMapaCalor.Rows.Clear();
            dgvMapaCalor.AllowUserToAddRows = false;
            dgvMapaCalor.AllowUserToDeleteRows = false;
            dgvMapaCalor.ReadOnly = true;
            dgvMapaCalor.RowHeadersVisible = false;
            dgvMapaCalor.MultiSelect = false;
            dgvMapaCalor.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvMapaCalor.TabStop = false;
            // The selection colours are set equal to the normal colours so a selected cell still
            // shows its heat colour.
            dgvMapaCalor.DefaultCellStyle.SelectionBackColor = dgvMapaCalor.DefaultCellStyle.BackColor;
            dgvMapaCalor.DefaultCellStyle.SelectionForeColor = dgvMapaCalor.DefaultCellStyle.ForeColor;

            dgvMapaCalor.Columns.Add("Dia", cboAgrupamento.SelectedIndex == 1 ? "Dia do mes" : "Dia da semana");
            dgvMapaCalor.Columns["Dia"].Width = cboAgrupamento.SelectedIndex == 1 ? 100 : 125;
            dgvMapaCalor.Columns["Dia"].Frozen = true;
            dgvMapaCalor.Columns["Dia"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            for (int hora = horaInicio; hora <= horaFim; hora++)
            {
                dgvMapaCalor.Columns.Add($"H{hora}", hora.ToString("00") + "h");
                dgvMapaCalor.Columns[$"H{hora}"].Width = 58;
                dgvMapaCalor.Columns[$"H{hora}"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// Keeps only hours in range and sums count and value per (Dia, Ordem, Hora), ordered by
        /// Ordem then hour. For example, three Mondays at 10h with 4, 6 and 5 sales become one row
        /// with Quantidade 15.
        /// </summary>
        private List<MapaCalorVenda> AgruparDados(List<MapaCalorVenda> dados)
        {
            return dados.Where(x => x.Hora >= horaInicio && x.Hora <= horaFim)
                .GroupBy(x => new { x.Dia, x.Ordem, x.Hora })
                .Select(g => new MapaCalorVenda
                {
                    Dia = g.Key.Dia,
                    Ordem = g.Key.Ordem,
                    Hora = g.Key.Hora,
                    Quantidade = g.Sum(x => x.Quantidade),
                    ValorFaturado = g.Sum(x => x.ValorFaturado)
                })
                .OrderBy(x => x.Ordem)
                .ThenBy(x => x.Hora)
                .ToList();
        }

        /// <summary>
        /// Finds the highest cell value for the chosen metric and lists every cell that ties with
        /// it, ordered by row then hour, for example "Pico: 12 vendas em Segunda-feira as 10h,
        /// Sexta-feira as 10h".
        /// </summary>
        private void MostrarResumoPico(List<MapaCalorVenda> dados)
        {
            if (dados == null || dados.Count == 0)
            {
                lblResumo.Text = "Sem dados no periodo.";
                return;
            }

            var maxValor = dados.Max(ValorSelecionado);
            // Can be reached when every cell is zero, for example a value total of 0 when the
            // value metric is selected.
            if (maxValor <= 0)
            {
                lblResumo.Text = "Sem dados dentro do intervalo de horas.";
                return;
            }

            var picos = dados.Where(x => ValorSelecionado(x) == maxValor)
                .OrderBy(x => x.Ordem)
                .ThenBy(x => x.Hora)
                .ToList();

            var texto = picos.Select(p => $"{p.Dia} as {p.Hora:00}h").ToList();
            lblResumo.Text = cboMetrica.SelectedIndex == 1
                ? "Pico: " + FormatarValor(maxValor) + " em " + string.Join(", ", texto)
                : $"Pico: {maxValor:N0} vendas em {string.Join(", ", texto)}";
        }

        /// <summary>
        /// Adds the chosen metric across all rows for each hour and reports the hour with the
        /// largest total. On a tie, OrderByDescending keeps the order of the groups, so the hour
        /// met first in dados wins.
        /// </summary>
        private void MostrarResumoHoraPicoGeral(List<MapaCalorVenda> dados)
        {
            var picoHora = dados.Where(x => x.Hora >= horaInicio && x.Hora <= horaFim)
                .GroupBy(x => x.Hora)
                .Select(g => new
                {
                    Hora = g.Key,
                    Total = g.Sum(ValorSelecionado)
                })
                .OrderByDescending(x => x.Total)
                .FirstOrDefault();

            if (picoHora == null || picoHora.Total <= 0)
            {
                lblHoraPico.Text = "Sem dados.";
                return;
            }

            lblHoraPico.Text = cboMetrica.SelectedIndex == 1
                ? $"Horario mais forte: {picoHora.Hora:00}h ({FormatarValor(picoHora.Total)} no periodo)"
                : $"Horario mais forte: {picoHora.Hora:00}h ({picoHora.Total:N0} vendas no periodo)";
        }

        /// <summary>
        /// Writes one grid row per entry from ObterLinhas, even for days without sales, and finds
        /// each cell's data by matching Dia text and hour. Cells with no data get an empty string.
        /// </summary>
        private void PreencherMapaCalor(List<MapaCalorVenda> dados, DateTime dataInicial, DateTime dataFinal)
        {
            dgvMapaCalor.Rows.Clear();
            foreach (var linha in ObterLinhas(dataInicial, dataFinal))
            {
                int rowIndex = dgvMapaCalor.Rows.Add();
                dgvMapaCalor.Rows[rowIndex].Cells["Dia"].Value = linha.Dia;
                // A new Font object is created for every row header cell.
                dgvMapaCalor.Rows[rowIndex].Cells["Dia"].Style.Font = new Font(dgvMapaCalor.Font, FontStyle.Bold);

                for (int hora = horaInicio; hora <= horaFim; hora++)
                {
                    var item = dados.FirstOrDefault(x => x.Dia == linha.Dia && x.Hora == hora);
                    dgvMapaCalor.Rows[rowIndex].Cells[$"H{hora}"].Value = item == null ? "" : FormatarValor(ValorSelecionado(item));
                }
            }
        }

        /// <summary>
        /// In day-of-month mode this returns one row per calendar day from start to end inclusive,
        /// so a five-day range gives five rows. Otherwise it returns seven fixed weekday rows,
        /// Sunday first. These labels must match the text from ObterDescricaoAgrupamento exactly,
        /// because cells are matched by Dia.
        /// </summary>
        private List<MapaCalorLinha> ObterLinhas(DateTime dataInicial, DateTime dataFinal)
        {
            if (cboAgrupamento.SelectedIndex == 1)
            {
                var linhas = new List<MapaCalorLinha>();
                for (DateTime dia = dataInicial.Date; dia <= dataFinal.Date; dia = dia.AddDays(1))
                {
                    linhas.Add(new MapaCalorLinha { Dia = ObterDescricaoAgrupamento(dia), Ordem = ObterOrdemAgrupamento(dia) });
                }

                return linhas;
            }

            return new List<MapaCalorLinha>
            {
                new MapaCalorLinha { Dia = "Domingo", Ordem = 0 },
                new MapaCalorLinha { Dia = "Segunda-feira", Ordem = 1 },
                new MapaCalorLinha { Dia = "Terca-feira", Ordem = 2 },
                new MapaCalorLinha { Dia = "Quarta-feira", Ordem = 3 },
                new MapaCalorLinha { Dia = "Quinta-feira", Ordem = 4 },
                new MapaCalorLinha { Dia = "Sexta-feira", Ordem = 5 },
                new MapaCalorLinha { Dia = "Sabado", Ordem = 6 }
            };
        }

        /// <summary>
        /// Colours each cell by its share of the largest cell value. Empty cells get white with
        /// grey text, and the two darkest colours get white text to stay readable.
        /// </summary>
        private void PintarMapaCalor(List<MapaCalorVenda> dados)
        {
            if (dados == null || dados.Count == 0) return;

            var max = dados.Max(ValorSelecionado);
            if (max <= 0) return;

            foreach (DataGridViewRow row in dgvMapaCalor.Rows)
            {
                for (int hora = horaInicio; hora <= horaFim; hora++)
                {
                    DataGridViewCell cell = row.Cells[$"H{hora}"];
                    // The count metric formats zero as an empty string, so such cells are painted
                    // as empty. The value metric always writes a currency string, so its cells are
                    // always looked up.
                    if (cell.Value == null || cell.Value.ToString() == "")
                    {
                        cell.Style.BackColor = Color.White;
                        cell.Style.ForeColor = Color.FromArgb(80, 80, 80);
                        continue;
                    }

                    string dia = row.Cells["Dia"].Value.ToString();
                    var item = dados.FirstOrDefault(x => x.Dia == dia && x.Hora == hora);
                    if (item == null) continue;

                    Color cor = CorPorIntensidade(ValorSelecionado(item), max);
                    cell.Style.BackColor = cor;
                    cell.Style.ForeColor = cor == Color.DarkRed || cor == Color.OrangeRed
                        ? Color.White
                        : Color.FromArgb(35, 35, 35);
                }
            }
        }

        /// <summary>
        /// Day-of-month labels use "dd/MM". Weekday labels use the same fixed texts as ObterLinhas.
        /// </summary>
        private string ObterDescricaoAgrupamento(DateTime data)
        {
            if (cboAgrupamento.SelectedIndex == 1) return data.ToString("dd/MM", CultureInfo.CurrentCulture);

            switch (data.DayOfWeek)
            {
                case DayOfWeek.Sunday: return "Domingo";
                case DayOfWeek.Monday: return "Segunda-feira";
                case DayOfWeek.Tuesday: return "Terca-feira";
                case DayOfWeek.Wednesday: return "Quarta-feira";
                case DayOfWeek.Thursday: return "Quinta-feira";
                case DayOfWeek.Friday: return "Sexta-feira";
                default: return "Sabado";
            }
        }

        private int ObterOrdemAgrupamento(DateTime data)
        {
            // A day becomes an eight-digit year-month-day number, so later days compare greater
            // and rows sort by date. Weekday mode uses DayOfWeek, where Sunday is 0.
            if (cboAgrupamento.SelectedIndex == 1) return int.Parse(data.ToString("yyyyMMdd"));
            return (int)data.DayOfWeek;
        }

        /// <summary>
        /// Index 1 selects the billed value. Any other index, including 0, selects the sale count,
        /// converted to decimal so both metrics share one code path.
        /// </summary>
        private decimal ValorSelecionado(MapaCalorVenda item)
        {
            return cboMetrica.SelectedIndex == 1 ? item.ValorFaturado : item.Quantidade;
        }

        private string FormatarValor(decimal valor)
        {
            if (cboMetrica.SelectedIndex == 1)
                return valor.ToString("C2", CultureInfo.CurrentCulture);

            // Zero or negative counts show as an empty string, which the grid and PintarMapaCalor
            // treat as "no data".
            return valor <= 0 ? "" : valor.ToString("N0", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Each step uses a strict "greater than" test. For example, 9 of a maximum of 12 is 0.75,
        /// which gives OrangeRed, and exactly 0.80 also gives OrangeRed rather than DarkRed.
        /// Anything at or below 0.20 gives LightGreen.
        /// </summary>
        private Color CorPorIntensidade(decimal valor, decimal max)
        {
            if (valor <= 0 || max <= 0) return Color.White;
            double intensidade = (double)(valor / max);
            if (intensidade > 0.80d) return Color.DarkRed;
            if (intensidade > 0.60d) return Color.OrangeRed;
            if (intensidade > 0.40d) return Color.Gold;
            if (intensidade > 0.20d) return Color.YellowGreen;
            return Color.LightGreen;
        }

        /// <summary>
        /// Checks the filters in order: date order, blank hours, the 0 to 23 range, then hour
        /// order. It shows a message and returns false at the first failure, and stores horaInicio
        /// and horaFim as it goes.
        /// </summary>
        private bool ValidarFiltros()
        {
            DateTime dataInicio = Convert.ToDateTime(dateInicio.Text);
            DateTime dataFim = Convert.ToDateTime(dateFim.Text);

            // Equal dates pass, so a single-day search is allowed.
            if (DateTime.Compare(dataInicio, dataFim) > 0)
            {
                MessageBox.Show("Data inicial maior que a data final!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (txbHorasInicio.Text == "")
            {
                MessageBox.Show("Horas de inicio nao pode ficar em branco!");
                txbHorasInicio.Focus();
                return false;
            }

            if (txbHorasFinal.Text == "")
            {
                MessageBox.Show("Horas final nao pode ficar em branco!");
                txbHorasFinal.Focus();
                return false;
            }

            horaInicio = int.Parse(txbHorasInicio.Text);
            horaFim = int.Parse(txbHorasFinal.Text);

            if (horaInicio < 0 || horaInicio > 23 || horaFim < 0 || horaFim > 23)
            {
                MessageBox.Show("Informe horas entre 0 e 23.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // Equal hours pass, which produces a grid with a single hour column.
            if (horaInicio > horaFim)
            {
                MessageBox.Show("Hora inicial maior que a hora final!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (!ValidarFiltros()) return;
            buscaMapa();
        }

        /// <summary>
        /// Key value 27 is Escape, which closes the form. Enter is turned into Tab (Shift+Enter
        /// into Shift+Tab) to move focus. This works because KeyPreview is set, so the form sees
        /// keys before its controls do.
        /// </summary>
        private void MapaCalor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27)) Close();
            if (e.KeyCode == Keys.Return) SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
        }

        /// <summary>
        /// Marks the Enter character as handled so the focused control does not also process it
        /// after KeyDown moved focus.
        /// </summary>
        private void MapaCalor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) e.Handled = true;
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
        /// Builds the layout and hooks up the Load, KeyDown, KeyPress and Buscar click handlers.
        /// The order of the combo box items sets the indexes the helpers test: cboAgrupamento index
        /// 1 is day of month, and cboMetrica index 1 is billed value.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MapaCalor));
            dgvMapaCalor = new DataGridView();
            btnBuscar = new Button();
            groupBox2 = new GroupBox();
            dateFim = new txtData();
            dateInicio = new txtData();
            label2 = new Label();
            label3 = new Label();
            groupBox1 = new GroupBox();
            txbHorasFinal = new txtInteiro();
            txbHorasInicio = new txtInteiro();
            label1 = new Label();
            label4 = new Label();
            lblResumo = new Label();
            lblHoraPico = new Label();
            panelTopo = new Panel();
            groupBox3 = new GroupBox();
            cboAgrupamento = new ComboBox();
            groupBox4 = new GroupBox();
            cboMetrica = new ComboBox();
            panelResumo = new Panel();
            label5 = new Label();
            panelPico = new Panel();
            label6 = new Label();
            ((ISupportInitialize)dgvMapaCalor).BeginInit();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            panelTopo.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            panelResumo.SuspendLayout();
            panelPico.SuspendLayout();
            SuspendLayout();
            //
            // dgvMapaCalor
            //
            dgvMapaCalor.AllowUserToAddRows = false;
            dgvMapaCalor.AllowUserToDeleteRows = false;
            dgvMapaCalor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvMapaCalor.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgvMapaCalor.BackgroundColor = Color.White;
            dgvMapaCalor.BorderStyle = BorderStyle.None;
            dgvMapaCalor.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgvMapaCalor.ColumnHeadersHeight = 32;
            dgvMapaCalor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvMapaCalor.EnableHeadersVisualStyles = false;
            dgvMapaCalor.GridColor = Color.FromArgb(224, 230, 234);
            dgvMapaCalor.Location = new Point(12, 126);
            dgvMapaCalor.MultiSelect = false;
            dgvMapaCalor.Name = "dgvMapaCalor";
            dgvMapaCalor.ReadOnly = true;
            dgvMapaCalor.RowHeadersVisible = false;
            dgvMapaCalor.RowTemplate.Height = 30;
            dgvMapaCalor.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvMapaCalor.Size = new Size(1188, 514);
            dgvMapaCalor.TabIndex = 241;
            //
            // btnBuscar
            //
            btnBuscar.BackColor = Color.FromArgb(38, 105, 171);
            btnBuscar.FlatAppearance.BorderSize = 0;
            btnBuscar.FlatStyle = FlatStyle.Flat;
            btnBuscar.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnBuscar.ForeColor = Color.White;
            btnBuscar.Location = new Point(704, 16);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(118, 64);
            btnBuscar.TabIndex = 9;
            btnBuscar.Text = "Buscar";
            btnBuscar.UseVisualStyleBackColor = false;
            btnBuscar.Click += new EventHandler(btnBuscar_Click);
            //
            // groupBox2
            //
            groupBox2.Controls.Add(dateFim);
            groupBox2.Controls.Add(dateInicio);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(label3);
            groupBox2.Font = new Font("Segoe UI", 9F);
            groupBox2.ForeColor = Color.FromArgb(45, 55, 65);
            groupBox2.Location = new Point(14, 9);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(170, 79);
            groupBox2.TabIndex = 0;
            groupBox2.TabStop = false;
            groupBox2.Text = "Periodo de venda";
            //
            // dateFim
            //
            dateFim.Location = new Point(45, 48);
            dateFim.Name = "dateFim";
            dateFim.Size = new Size(102, 23);
            dateFim.TabIndex = 2;
            //
            // dateInicio
            //
            dateInicio.Location = new Point(45, 22);
            dateInicio.Name = "dateInicio";
            dateInicio.Size = new Size(102, 23);
            dateInicio.TabIndex = 1;
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new Point(15, 51);
            label2.Name = "label2";
            label2.Size = new Size(26, 15);
            label2.TabIndex = 89;
            label2.Text = "Ate";
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point(18, 25);
            label3.Name = "label3";
            label3.Size = new Size(22, 15);
            label3.TabIndex = 89;
            label3.Text = "De";
            //
            // groupBox1
            //
            groupBox1.Controls.Add(txbHorasFinal);
            groupBox1.Controls.Add(txbHorasInicio);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label4);
            groupBox1.Font = new Font("Segoe UI", 9F);
            groupBox1.ForeColor = Color.FromArgb(45, 55, 65);
            groupBox1.Location = new Point(190, 9);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(144, 79);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "Periodo de horas";
            //
            // txbHorasFinal
            //
            txbHorasFinal.Location = new Point(45, 48);
            txbHorasFinal.Name = "txbHorasFinal";
            txbHorasFinal.Size = new Size(78, 23);
            txbHorasFinal.TabIndex = 6;
            txbHorasFinal.TextAlign = HorizontalAlignment.Right;
            //
            // txbHorasInicio
            //
            txbHorasInicio.Location = new Point(45, 22);
            txbHorasInicio.Name = "txbHorasInicio";
            txbHorasInicio.Size = new Size(78, 23);
            txbHorasInicio.TabIndex = 5;
            txbHorasInicio.TextAlign = HorizontalAlignment.Right;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new Point(15, 51);
            label1.Name = "label1";
            label1.Size = new Size(26, 15);
            label1.TabIndex = 89;
            label1.Text = "Ate";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new Point(18, 25);
            label4.Name = "label4";
            label4.Size = new Size(22, 15);
            label4.TabIndex = 89;
            label4.Text = "De";
            //
            // lblResumo
            //
            lblResumo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblResumo.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblResumo.ForeColor = Color.FromArgb(45, 55, 65);
            lblResumo.Location = new Point(12, 28);
            lblResumo.Name = "lblResumo";
            lblResumo.Size = new Size(348, 37);
            lblResumo.TabIndex = 242;
            lblResumo.Text = "Resumo";
            //
            // lblHoraPico
            //
            lblHoraPico.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblHoraPico.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblHoraPico.ForeColor = Color.FromArgb(45, 55, 65);
            lblHoraPico.Location = new Point(12, 28);
            lblHoraPico.Name = "lblHoraPico";
            lblHoraPico.Size = new Size(300, 37);
            lblHoraPico.TabIndex = 243;
            lblHoraPico.Text = "Hora de Pico";
            //
            // panelTopo
            //
            panelTopo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelTopo.BackColor = Color.White;
            panelTopo.Controls.Add(groupBox3);
            panelTopo.Controls.Add(groupBox4);
            panelTopo.Controls.Add(groupBox2);
            panelTopo.Controls.Add(groupBox1);
            panelTopo.Controls.Add(btnBuscar);
            panelTopo.Location = new Point(12, 12);
            panelTopo.Name = "panelTopo";
            panelTopo.Size = new Size(1188, 98);
            panelTopo.TabIndex = 246;
            //
            // groupBox3
            //
            groupBox3.Controls.Add(cboAgrupamento);
            groupBox3.Font = new Font("Segoe UI", 9F);
            groupBox3.ForeColor = Color.FromArgb(45, 55, 65);
            groupBox3.Location = new Point(524, 9);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(170, 79);
            groupBox3.TabIndex = 8;
            groupBox3.TabStop = false;
            groupBox3.Text = "Mostrar por";
            //
            // cboAgrupamento
            //
            cboAgrupamento.DropDownStyle = ComboBoxStyle.DropDownList;
            cboAgrupamento.FormattingEnabled = true;
            cboAgrupamento.Items.AddRange(new object[] { "Dias da semana", "Dias do mes" });
            cboAgrupamento.Location = new Point(14, 32);
            cboAgrupamento.Name = "cboAgrupamento";
            cboAgrupamento.Size = new Size(144, 23);
            cboAgrupamento.TabIndex = 8;
            //
            // groupBox4
            //
            groupBox4.Controls.Add(cboMetrica);
            groupBox4.Font = new Font("Segoe UI", 9F);
            groupBox4.ForeColor = Color.FromArgb(45, 55, 65);
            groupBox4.Location = new Point(340, 9);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(178, 79);
            groupBox4.TabIndex = 7;
            groupBox4.TabStop = false;
            groupBox4.Text = "Informacao";
            //
            // cboMetrica
            //
            cboMetrica.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMetrica.FormattingEnabled = true;
            cboMetrica.Items.AddRange(new object[] { "Clientes atendidos", "Valor faturado" });
            cboMetrica.Location = new Point(14, 32);
            cboMetrica.Name = "cboMetrica";
            cboMetrica.Size = new Size(148, 23);
            cboMetrica.TabIndex = 7;
            //
            // panelResumo
            //
            panelResumo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            panelResumo.BackColor = Color.White;
            panelResumo.Controls.Add(label5);
            panelResumo.Controls.Add(lblResumo);
            panelResumo.Location = new Point(12, 655);
            panelResumo.Name = "panelResumo";
            panelResumo.Size = new Size(372, 76);
            panelResumo.TabIndex = 247;
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI", 8.25F);
            label5.ForeColor = Color.FromArgb(95, 105, 115);
            label5.Location = new Point(12, 10);
            label5.Name = "label5";
            label5.Size = new Size(99, 13);
            label5.TabIndex = 244;
            label5.Text = "Maior movimento";
            //
            // panelPico
            //
            panelPico.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            panelPico.BackColor = Color.White;
            panelPico.Controls.Add(label6);
            panelPico.Controls.Add(lblHoraPico);
            panelPico.Location = new Point(396, 655);
            panelPico.Name = "panelPico";
            panelPico.Size = new Size(324, 76);
            panelPico.TabIndex = 248;
            //
            // label6
            //
            label6.AutoSize = true;
            label6.Font = new Font("Segoe UI", 8.25F);
            label6.ForeColor = Color.FromArgb(95, 105, 115);
            label6.Location = new Point(12, 10);
            label6.Name = "label6";
            label6.Size = new Size(111, 13);
            label6.TabIndex = 244;
            label6.Text = "Horario mais forte";
            //
            // MapaCalor
            //
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(238, 244, 247);
            ClientSize = new Size(1212, 743);
            Controls.Add(panelPico);
            Controls.Add(panelResumo);
            Controls.Add(panelTopo);
            Controls.Add(dgvMapaCalor);
            Font = new Font("Segoe UI", 9F);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimumSize = new Size(980, 560);
            Name = "MapaCalor";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Mapa de Calor";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(MapaCalor_Load);
            KeyDown += new KeyEventHandler(MapaCalor_KeyDown);
            KeyPress += new KeyPressEventHandler(MapaCalor_KeyPress);
            ((ISupportInitialize)dgvMapaCalor).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panelTopo.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            panelResumo.ResumeLayout(false);
            panelResumo.PerformLayout();
            panelPico.ResumeLayout(false);
            panelPico.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// One heat-map cell's data. Grouped instances from AgruparDados leave DataVenda at its
        /// default, because only raw rows set it.
        /// </summary>
        public class MapaCalorVenda
        {
            public DateTime DataVenda { get; set; }
            public string Dia { get; set; }
            public int Ordem { get; set; }
            public int Hora { get; set; }
            public int Quantidade { get; set; }
            public decimal ValorFaturado { get; set; }
        }

        /// <summary>
        /// A grid row's label and sort key, produced by ObterLinhas.
        /// </summary>
        private class MapaCalorLinha
        {
            public string Dia { get; set; }
            public int Ordem { get; set; }
        }
    }
}
