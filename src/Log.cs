/*
 * Shows audit log records from the database in a grid and exports them to a PDF. The form fills
 * its filter combos from the database when it loads, and then builds a parameterized query from
 * the chosen user, operation, table and date range. It loads the rows into the grid and colours
 * each row's operation cell. Printing reads back only what the grid holds, so a search must run
 * before a PDF can be made. All database work goes through the one shared Conexao field, and each
 * path ends by calling desconectar on it.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Font = iTextSharp.text.Font;

namespace Principal
{
    /// <summary>
    /// Window for browsing and printing the log, laid out by InitializeComponent with keyboard
    /// shortcuts: F2 searches, Esc closes, Enter moves focus.
    /// </summary>
    public class Log : Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuToolStripMenuItem;
        private ToolStripMenuItem clienteToolStripMenuItem;
        private Panel pnlHeader;
        private Label lblTitulo;
        private Panel pnlAccent;
        private Panel pnlFiltros;
        private Label lblPeriodoAte;
        private txtData dateFim;
        private Label lblPeriodoDe;
        private txtData dateInicio;
        private Label lblPeriodo;
        private ComboBox cmbTabela;
        private Label label5;
        private ComboBox cbTipo;
        private Label label3;
        private ComboBox cbUsuario;
        private Label label2;
        private Button btnBuscar;
        private DataGridView dgvTipo;
        private DataGridViewTextBoxColumn Referencia;
        private DataGridViewTextBoxColumn Tabela;
        private DataGridViewTextBoxColumn Usuario;
        private DataGridViewTextBoxColumn Operacao;
        private DataGridViewTextBoxColumn Data;
        private DataGridViewTextBoxColumn Observacao;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblStatus;
        private ToolStripStatusLabel lblResumoFiltro;
        private Button btnImpressao;

        /// <summary>
        /// Shared by every query on the form. conectar supplies the connection for each command or
        /// adapter, and desconectar is called after each use.
        /// </summary>
        readonly Conexao conn = new Conexao();
        public int codigo = 0;
        private System.ComponentModel.IContainer components = null;

        public Log()
        {
            InitializeComponent();
        }

        private void Log_Load(object sender, EventArgs e)
        {
            dateInicio.Text = DateTime.Now.ToShortDateString();
            dateFim.Text = DateTime.Now.ToShortDateString();
            CarregarTiposOperacao();
            CarregarComboBanco(cbUsuario, $"select Usuario from Usuario union all select 'TODOS' order by Usuario", "Usuario");
            CarregarComboBanco(cmbTabela, $"select distinct Tabela from Log union all select 'TODOS' order by Tabela", "Tabela");
            SelecionarValor(cbUsuario, "TODOS");
            SelecionarValor(cmbTabela, "TODOS");
            SelecionarValor(cbTipo, "TODOS");
            AtualizarResumoFiltros();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscaLog();
        }

        private void clienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buscaLog();
        }

        /// <summary>
        /// Marking Enter as handled stops the key from also acting as a character or a default
        /// action, because Log_KeyDown already turns it into a focus move.
        /// </summary>
        private void Log_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
            }
        }

        private void Log_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27)) //ESC fecha a janela
            {
                Close();
            }

            // Plain Enter sends Tab and Shift+Enter sends Shift+Tab, so Enter moves focus forward
            // or backward through the controls. The form sees these keys first because KeyPreview
            // is set.
            if (e.KeyCode == Keys.Return)//Enter
            {
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        /// <summary>
        /// Runs the search from the current filters and fills dgvTipo by hand, one row per record
        /// read. The grid is cleared before validation, so an invalid period, an empty result or an
        /// error all leave it empty.
        /// </summary>
        private void buscaLog()
        {   
            LimparGrid();

            if (!DateTime.TryParse(dateInicio.Text, out DateTime dataInicial) ||
                !DateTime.TryParse(dateFim.Text, out DateTime dataFinal))
            {
                MessageBox.Show("Informe um periodo valido para consultar o log.",
                    "Periodo invalido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dateInicio.Focus();
                return;
            }

            // Only the date parts are compared, so a start and end on the same day is a valid
            // one-day range.
            if (dataInicial.Date > dataFinal.Date)
            {
                MessageBox.Show("A data inicial nao pode ser maior que a data final.",
                    "Periodo invalido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dateInicio.Focus();
                return;
            }

            // The button stays disabled until the finally block re-enables it, so a second search
            // can't start while one is running.
            Cursor = Cursors.WaitCursor;
            btnBuscar.Enabled = false;
            lblStatus.Text = "Buscando...";

            SqlDataReader leitura = null;
            try
            {   
                SqlCommand consulta = CriarComandoBusca(dataInicial.Date, dataFinal.Date);
                leitura = consulta.ExecuteReader();

                if (!leitura.HasRows)
                {
                    lblStatus.Text = "Nenhum registro encontrado";
                    MessageBox.Show("Nenhum dado foi encontrado!",
                        "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Returning here still runs the finally block, which closes the reader,
                    // disconnects and restores the button and cursor.
                    return;
                }

                while (leitura.Read())
                {
                    // The values are passed in the grid's column order: Referencia, Tabela,
                    // Usuario, Operacao, Data, Observacao. The query's Cliente field fills the
                    // Referencia column.
                    dgvTipo.Rows.Add(
                        leitura["Cliente"].ToString(),
                        leitura["Tabela"].ToString(),
                        leitura["Usuario"].ToString(),
                        leitura["Operacao"].ToString(),
                        leitura["Data"].ToString(),
                        leitura["Observacao"].ToString()
                        );
                }

                dgvTipo.ClearSelection();
                dgvTipo.Focus();
                // AllowUserToAddRows is off, so Rows.Count holds only data rows. A count of 1
                // gives the singular text, and 7 gives "7 registros encontrados".
                lblStatus.Text = dgvTipo.Rows.Count == 1
                    ? "1 registro encontrado"
                    : dgvTipo.Rows.Count + " registros encontrados";
                AtualizarResumoFiltros();
                ColorirOperacoes();
            }
            catch (Exception ex)
            {
                lblStatus.Text = "Erro ao consultar";
                MessageBox.Show("Nao foi possivel consultar o log.\n\n" + ex.Message,
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (leitura != null)
                {
                    leitura.Close();
                }
                // This is called on every path, including when building the command failed before
                // any reader existed.
                conn.desconectar();
                btnBuscar.Enabled = true;
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// These fixed strings must match the values stored in the Operacao field, because
        /// CriarComandoBusca compares them for equality.
        /// </summary>
        private void CarregarTiposOperacao()
        {
            cbTipo.Items.Clear();
            cbTipo.Items.Add("INSERT");
            cbTipo.Items.Add("UPDATE");
            cbTipo.Items.Add("DELETE");
            cbTipo.Items.Add("TODOS");
        }

        /// <summary>
        /// Replaces the combo's items with the query result. ValueMember and DisplayMember are both
        /// set to the same field, so SelectedValue equals the shown text, which SelecionarValor
        /// relies on.
        /// </summary>
        private void CarregarComboBanco(ComboBox combo, string query, string campo)
        {
            SqlDataAdapter da = new SqlDataAdapter(query, conn.conectar());
            DataTable dt = new DataTable();
            dt.Clear();

            // The data source is cleared before the new table is filled, so the combo never stays
            // bound to a previous table while the adapter runs.
            combo.DataSource = null;
            da.Fill(dt);
            combo.DataSource = dt;
            combo.ValueMember = campo;
            combo.DisplayMember = campo;
            combo.Refresh();
            conn.desconectar();
        }

        /// <summary>
        /// Selects by value first. When that leaves nothing selected, for example in cbTipo, which
        /// holds plain strings with no ValueMember, setting Text picks the matching item in the
        /// list.
        /// </summary>
        private void SelecionarValor(ComboBox combo, string valor)
        {
            combo.SelectedValue = valor;
            if (combo.SelectedIndex < 0)
            {
                combo.Text = valor;
            }
        }

        private SqlCommand CriarComandoBusca(DateTime dataInicial, DateTime dataFinal)
        {
            SqlCommand comando = new SqlCommand();
            comando.Connection = conn.conectar();

            // Styles 103 and 14 give dd/mm/yyyy and hh:mi:ss:mmm. The second is cut to 8
            // characters, so the displayed Data reads as date plus hh:mi:ss.
            string sql = @"SELECT Codigo,
                                    Cliente,
                                    Tabela,
                                    Usuario,
                                    Operacao,
                                    CONVERT(VARCHAR(10), Data, 103) + ' ' + CONVERT(VARCHAR(8), Data, 14) AS Data,
                                    Observacao
                             FROM Log
                             WHERE DataSemHora BETWEEN @DataInicial AND @DataFinal";

            // User values are bound as parameters, never concatenated into the SQL text.
            if (cbUsuario.Text != "TODOS")
            {
                sql += " AND Usuario = @Usuario";
                comando.Parameters.AddWithValue("@Usuario", cbUsuario.Text);
            }

            if (cmbTabela.Text != "TODOS")
            {
                sql += " AND Tabela = @Tabela";
                comando.Parameters.AddWithValue("@Tabela", cmbTabela.Text);
            }

            if (cbTipo.Text != "TODOS")
            {
                sql += " AND Operacao = @Operacao";
                comando.Parameters.AddWithValue("@Operacao", cbTipo.Text);
            }

            // Qualifying the name as Log.Data sorts by the stored date column, so the newest
            // entries come first in time order, not in the alias's text order.
            sql += " ORDER BY Log.Data DESC";

            comando.CommandText = sql;
            // Both dates are sent as yyyy-MM-dd text, and BETWEEN includes both ends. Choosing 05
            // to 05 of the same month matches every row whose DataSemHora is that day.
            comando.Parameters.AddWithValue("@DataInicial", dataInicial.ToString("yyyy-MM-dd"));
            comando.Parameters.AddWithValue("@DataFinal", dataFinal.ToString("yyyy-MM-dd"));

            return comando;
        }

        private void LimparGrid()
        {
            // The data source is cleared before Rows.Clear, because a grid that is still bound
            // does not allow its rows to be cleared directly.
            dgvTipo.DataSource = null;
            dgvTipo.Rows.Clear();
            dgvTipo.Refresh();
        }

        private void AtualizarResumoFiltros()
        {
            lblResumoFiltro.Text =
                "Usuario: " + ValorFiltro(cbUsuario.Text) +
                "  |  Tipo: " + ValorFiltro(cbTipo.Text) +
                "  |  Tabela: " + ValorFiltro(cmbTabela.Text) +
                "  |  Periodo: " + dateInicio.Text + " ate " + dateFim.Text;
        }

        private string ValorFiltro(string valor)
        {
            return string.IsNullOrWhiteSpace(valor) ? "TODOS" : valor;
        }

        /// <summary>
        /// Colours only the Operacao cell, and only for the three known operations. Any other value
        /// keeps the grid's default style. The darker SelectionForeColor keeps the text readable on
        /// the selection background.
        /// </summary>
        private void ColorirOperacoes()
        {
            foreach (DataGridViewRow linha in dgvTipo.Rows)
            {
                string operacao = Convert.ToString(linha.Cells["Operacao"].Value);
                DataGridViewCell celula = linha.Cells["Operacao"];

                if (operacao == "INSERT")
                {
                    celula.Style.ForeColor = Color.FromArgb(0, 121, 107);
                    celula.Style.SelectionForeColor = Color.FromArgb(0, 77, 64);
                }
                else if (operacao == "UPDATE")
                {
                    celula.Style.ForeColor = Color.FromArgb(21, 101, 192);
                    celula.Style.SelectionForeColor = Color.FromArgb(13, 71, 161);
                }
                else if (operacao == "DELETE")
                {
                    celula.Style.ForeColor = Color.FromArgb(198, 40, 40);
                    celula.Style.SelectionForeColor = Color.FromArgb(183, 28, 28);
                }
            }
        }

        private void btnImpressao_Click(object sender, EventArgs e)
        {
            GerarPdfLog();
        }

        /// <summary>
        /// Builds the PDF from the grid's current contents, not from a new query. Sections are
        /// added in page order: title, filters, table, footer.
        /// </summary>
        private void GerarPdfLog()
        {
            if (dgvTipo.Rows.Count == 0)
            {
                MessageBox.Show("Nao ha registros para imprimir.",
                    "Impressao", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            SaveFileDialog salvar = new SaveFileDialog();
            salvar.Title = "Salvar impressao do log";
            salvar.Filter = "Arquivo PDF (*.pdf)|*.pdf";
            salvar.FileName = "Log_Operacoes_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".pdf";

            if (salvar.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Landscape A4 with 24-point margins on each side gives the six-column table more
            // width.
            Document documento = new Document(PageSize.A4.Rotate(), 24, 24, 24, 24);
            try
            {
                PdfWriter.GetInstance(documento, new FileStream(salvar.FileName, FileMode.Create));
                documento.Open();

                AdicionarTituloPdf(documento);
                AdicionarFiltrosPdf(documento);
                AdicionarTabelaPdf(documento);
                AdicionarRodapePdf(documento);
                // The document is closed before AbrirPdf so the file is complete on disk when the
                // viewer opens it.
                documento.Close();
                AbrirPdf(salvar.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao gerar PDF:\n\n" + ex.Message,
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Reached when an exception left the document open, so the file is still closed.
                if (documento.IsOpen())
                {
                    documento.Close();
                }
            }
        }

        /// <summary>
        /// Opens the saved file with the program the system associates with it. A failure here only
        /// warns, because the PDF is already written.
        /// </summary>
        private void AbrirPdf(string caminhoArquivo)
        {
            if (!File.Exists(caminhoArquivo))
            {
                return;
            }

            try
            {
                Process.Start(caminhoArquivo);
            }
            catch (Exception ex)
            {
                MessageBox.Show("O PDF foi salvo, mas nao foi possivel abrir automaticamente.\n\n" + ex.Message,
                    "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Builds the banner as a single borderless cell in a full-width table, so the dark
        /// background spans the whole page width.
        /// </summary>
        private void AdicionarTituloPdf(Document documento)
        {
            Font fonteTitulo = FontFactory.GetFont("Helvetica-Bold", 16, BaseColor.White);
            Font fonteSubtitulo = FontFactory.GetFont("Helvetica", 9, new BaseColor(180, 190, 205));

            PdfPTable tabelaTitulo = new PdfPTable(1);
            tabelaTitulo.WidthPercentage = 100;

            PdfPCell celulaTitulo = new PdfPCell();
            celulaTitulo.BackgroundColor = new BaseColor(25, 34, 49);
            celulaTitulo.Border = 0;
            celulaTitulo.PaddingTop = 10;
            celulaTitulo.PaddingBottom = 10;
            celulaTitulo.PaddingLeft = 12;
            celulaTitulo.AddElement(new Phrase("LOG DE OPERACOES", fonteTitulo));
            celulaTitulo.AddElement(new Phrase("Auditoria operacional com leitura por filtros", fonteSubtitulo));

            tabelaTitulo.AddCell(celulaTitulo);
            documento.Add(tabelaTitulo);
        }

        /// <summary>
        /// Uses the same filter text as the status bar summary, plus the time the PDF was
        /// generated.
        /// </summary>
        private void AdicionarFiltrosPdf(Document documento)
        {
            Font fonteFiltros = FontFactory.GetFont("Helvetica", 9, BaseColor.DarkGray);
            Paragraph filtros = new Paragraph(
                "Usuario: " + ValorFiltro(cbUsuario.Text) +
                "   |   Tipo: " + ValorFiltro(cbTipo.Text) +
                "   |   Tabela: " + ValorFiltro(cmbTabela.Text) +
                "   |   Periodo: " + dateInicio.Text + " ate " + dateFim.Text +
                "   |   Gerado em: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"),
                fonteFiltros);

            filtros.SpacingBefore = 10;
            filtros.SpacingAfter = 12;
            documento.Add(filtros);
        }

        private void AdicionarTabelaPdf(Document documento)
        {
            Font fonteCabecalho = FontFactory.GetFont("Helvetica-Bold", 9, BaseColor.White);
            Font fonteColuna = FontFactory.GetFont("Helvetica", 8, BaseColor.Black);

            PdfPTable tabela = new PdfPTable(6);
            tabela.WidthPercentage = 100;
            // The relative widths add up to 100, so each one acts as a percentage of the page
            // width: Observacao gets 32% and Operacao gets 12%.
            tabela.SetWidths(new float[] { 15, 13, 13, 12, 15, 32 });

            AdicionarCabecalhoPdf(tabela, "Referencia", fonteCabecalho);
            AdicionarCabecalhoPdf(tabela, "Tabela", fonteCabecalho);
            AdicionarCabecalhoPdf(tabela, "Usuario", fonteCabecalho);
            AdicionarCabecalhoPdf(tabela, "Operacao", fonteCabecalho);
            AdicionarCabecalhoPdf(tabela, "Data/Hora", fonteCabecalho);
            AdicionarCabecalhoPdf(tabela, "Observacao", fonteCabecalho);

            // PdfPTable fills cells left to right and wraps every six. The six calls below must
            // stay in the same order as the header calls, or the values shift under the wrong
            // headings.
            foreach (DataGridViewRow linha in dgvTipo.Rows)
            {
                // Skips the grid's placeholder row. With AllowUserToAddRows off, none exists, but
                // the check keeps the export correct if that setting changes.
                if (linha.IsNewRow)
                {
                    continue;
                }

                // Cells are looked up by column Name, as set in InitializeComponent, not by header
                // text.
                AdicionarCelulaPdf(tabela, linha.Cells["Referencia"].Value, fonteColuna);
                AdicionarCelulaPdf(tabela, linha.Cells["Tabela"].Value, fonteColuna);
                AdicionarCelulaPdf(tabela, linha.Cells["Usuario"].Value, fonteColuna);
                AdicionarCelulaOperacaoPdf(tabela, linha.Cells["Operacao"].Value, fonteColuna);
                AdicionarCelulaPdf(tabela, linha.Cells["Data"].Value, fonteColuna);
                AdicionarCelulaPdf(tabela, linha.Cells["Observacao"].Value, fonteColuna);
            }

            documento.Add(tabela);
        }

        private void AdicionarRodapePdf(Document documento)
        {
            Font fonteRodape = FontFactory.GetFont("Helvetica", 8, new BaseColor(90, 100, 115));
            // The count comes from dgvTipo.Rows, the same rows that AdicionarTabelaPdf printed.
            Paragraph rodape = new Paragraph(dgvTipo.Rows.Count + " registro(s) impresso(s).", fonteRodape);
            rodape.Alignment = Element.ALIGN_RIGHT;
            rodape.SpacingBefore = 10;
            documento.Add(rodape);
        }

        private void AdicionarCabecalhoPdf(PdfPTable tabela, string texto, Font fonte)
        {
            PdfPCell celula = new PdfPCell(new Phrase(texto, fonte));
            celula.BackgroundColor = new BaseColor(36, 48, 68);
            celula.Padding = 6;
            celula.BorderColor = new BaseColor(220, 225, 232);
            tabela.AddCell(celula);
        }

        private void AdicionarCelulaPdf(PdfPTable tabela, object valor, Font fonte)
        {
            PdfPCell celula = new PdfPCell(new Phrase(Convert.ToString(valor), fonte));
            celula.Padding = 5;
            celula.BorderColor = new BaseColor(230, 235, 241);
            tabela.AddCell(celula);
        }

        /// <summary>
        /// Same as AdicionarCelulaPdf, plus a pale background for INSERT, UPDATE or DELETE. This
        /// mirrors the grid's colour coding for print. Any other value gets no fill.
        /// </summary>
        private void AdicionarCelulaOperacaoPdf(PdfPTable tabela, object valor, Font fonte)
        {
            string operacao = Convert.ToString(valor);
            PdfPCell celula = new PdfPCell(new Phrase(operacao, fonte));
            celula.Padding = 5;
            celula.BorderColor = new BaseColor(230, 235, 241);

            if (operacao == "INSERT")
            {
                celula.BackgroundColor = new BaseColor(224, 247, 250);
            }
            else if (operacao == "UPDATE")
            {
                celula.BackgroundColor = new BaseColor(227, 242, 253);
            }
            else if (operacao == "DELETE")
            {
                celula.BackgroundColor = new BaseColor(255, 235, 238);
            }

            tabela.AddCell(celula);
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only on an explicit dispose. The base Form
            // then releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It sets the grid read-only, with single full-row selection and no
        /// user-added rows, and binds F2 on the Buscar menu item to the same search as the button.
        /// It also turns on KeyPreview so the form's key handlers see keys before the focused
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloCabecalho = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCelula = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloLinhas = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Log));
            this.menuStrip1 = new MenuStrip();
            this.menuToolStripMenuItem = new ToolStripMenuItem();
            this.clienteToolStripMenuItem = new ToolStripMenuItem();
            this.pnlHeader = new Panel();
            this.lblTitulo = new Label();
            this.pnlAccent = new Panel();
            this.pnlFiltros = new Panel();
            this.lblPeriodoAte = new Label();
            this.dateFim = new txtData();
            this.lblPeriodoDe = new Label();
            this.dateInicio = new txtData();
            this.lblPeriodo = new Label();
            this.cmbTabela = new ComboBox();
            this.label5 = new Label();
            this.cbTipo = new ComboBox();
            this.label3 = new Label();
            this.cbUsuario = new ComboBox();
            this.label2 = new Label();
            this.btnBuscar = new Button();
            this.dgvTipo = new DataGridView();
            this.Referencia = new DataGridViewTextBoxColumn();
            this.Tabela = new DataGridViewTextBoxColumn();
            this.Usuario = new DataGridViewTextBoxColumn();
            this.Operacao = new DataGridViewTextBoxColumn();
            this.Data = new DataGridViewTextBoxColumn();
            this.Observacao = new DataGridViewTextBoxColumn();
            this.statusStrip1 = new StatusStrip();
            this.lblStatus = new ToolStripStatusLabel();
            this.lblResumoFiltro = new ToolStripStatusLabel();
            this.btnImpressao = new Button();
            this.menuStrip1.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTipo)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = Color.FromArgb(21, 28, 39);
            this.menuStrip1.ForeColor = Color.White;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.menuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1120, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.clienteToolStripMenuItem});
            this.menuToolStripMenuItem.MergeAction = MergeAction.Replace;
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.menuToolStripMenuItem.Text = "Acesso";
            // 
            // clienteToolStripMenuItem
            // 
            this.clienteToolStripMenuItem.Name = "clienteToolStripMenuItem";
            this.clienteToolStripMenuItem.ShortcutKeys = Keys.F2;
            this.clienteToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.clienteToolStripMenuItem.Text = "Buscar";
            this.clienteToolStripMenuItem.Click += new EventHandler(this.clienteToolStripMenuItem_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnlHeader.BackColor = Color.FromArgb(21, 100, 148);
            this.pnlHeader.Controls.Add(this.btnImpressao);
            this.pnlHeader.Controls.Add(this.lblTitulo);
            this.pnlHeader.Controls.Add(this.pnlAccent);
            this.pnlHeader.Location = new System.Drawing.Point(0, 24);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1120, 45);
            this.pnlHeader.TabIndex = 1;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Segoe UI Semibold", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(17, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(235, 37);
            this.lblTitulo.TabIndex = 1;
            this.lblTitulo.Text = "Log de Operações";
            // 
            // pnlAccent
            // 
            this.pnlAccent.BackColor = Color.FromArgb(0, 188, 212);
            this.pnlAccent.Dock = DockStyle.Left;
            this.pnlAccent.Location = new System.Drawing.Point(0, 0);
            this.pnlAccent.Name = "pnlAccent";
            this.pnlAccent.Size = new System.Drawing.Size(6, 45);
            this.pnlAccent.TabIndex = 0;
            // 
            // pnlFiltros
            // 
            this.pnlFiltros.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnlFiltros.BackColor = Color.White;
            this.pnlFiltros.Controls.Add(this.lblPeriodoAte);
            this.pnlFiltros.Controls.Add(this.dateFim);
            this.pnlFiltros.Controls.Add(this.lblPeriodoDe);
            this.pnlFiltros.Controls.Add(this.dateInicio);
            this.pnlFiltros.Controls.Add(this.lblPeriodo);
            this.pnlFiltros.Controls.Add(this.cmbTabela);
            this.pnlFiltros.Controls.Add(this.label5);
            this.pnlFiltros.Controls.Add(this.cbTipo);
            this.pnlFiltros.Controls.Add(this.label3);
            this.pnlFiltros.Controls.Add(this.cbUsuario);
            this.pnlFiltros.Controls.Add(this.label2);
            this.pnlFiltros.Controls.Add(this.btnBuscar);
            this.pnlFiltros.Location = new System.Drawing.Point(24, 75);
            this.pnlFiltros.Name = "pnlFiltros";
            this.pnlFiltros.Padding = new Padding(18, 14, 18, 14);
            this.pnlFiltros.Size = new System.Drawing.Size(1072, 86);
            this.pnlFiltros.TabIndex = 2;
            // 
            // lblPeriodoAte
            // 
            this.lblPeriodoAte.AutoSize = true;
            this.lblPeriodoAte.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPeriodoAte.ForeColor = Color.FromArgb(82, 95, 112);
            this.lblPeriodoAte.Location = new System.Drawing.Point(741, 24);
            this.lblPeriodoAte.Name = "lblPeriodoAte";
            this.lblPeriodoAte.Size = new System.Drawing.Size(24, 13);
            this.lblPeriodoAte.TabIndex = 11;
            this.lblPeriodoAte.Text = "Até";
            // 
            // dateFim
            // 
            this.dateFim.BorderStyle = BorderStyle.FixedSingle;
            this.dateFim.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.dateFim.Location = new System.Drawing.Point(744, 40);
            this.dateFim.Name = "dateFim";
            this.dateFim.Size = new System.Drawing.Size(98, 25);
            this.dateFim.TabIndex = 5;
            // 
            // lblPeriodoDe
            // 
            this.lblPeriodoDe.AutoSize = true;
            this.lblPeriodoDe.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPeriodoDe.ForeColor = Color.FromArgb(82, 95, 112);
            this.lblPeriodoDe.Location = new System.Drawing.Point(626, 24);
            this.lblPeriodoDe.Name = "lblPeriodoDe";
            this.lblPeriodoDe.Size = new System.Drawing.Size(21, 13);
            this.lblPeriodoDe.TabIndex = 9;
            this.lblPeriodoDe.Text = "De";
            // 
            // dateInicio
            // 
            this.dateInicio.BorderStyle = BorderStyle.FixedSingle;
            this.dateInicio.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.dateInicio.Location = new System.Drawing.Point(629, 40);
            this.dateInicio.Name = "dateInicio";
            this.dateInicio.Size = new System.Drawing.Size(98, 25);
            this.dateInicio.TabIndex = 4;
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.AutoSize = true;
            this.lblPeriodo.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.lblPeriodo.ForeColor = Color.FromArgb(23, 31, 42);
            this.lblPeriodo.Location = new System.Drawing.Point(626, 8);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Size = new System.Drawing.Size(48, 15);
            this.lblPeriodo.TabIndex = 7;
            this.lblPeriodo.Text = "Período";
            // 
            // cmbTabela
            // 
            this.cmbTabela.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTabela.FlatStyle = FlatStyle.Flat;
            this.cmbTabela.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cmbTabela.FormattingEnabled = true;
            this.cmbTabela.Location = new System.Drawing.Point(420, 40);
            this.cmbTabela.Name = "cmbTabela";
            this.cmbTabela.RightToLeft = RightToLeft.No;
            this.cmbTabela.Size = new System.Drawing.Size(174, 25);
            this.cmbTabela.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.label5.ForeColor = Color.FromArgb(23, 31, 42);
            this.label5.Location = new System.Drawing.Point(417, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 15);
            this.label5.TabIndex = 6;
            this.label5.Text = "Tabela";
            // 
            // cbTipo
            // 
            this.cbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTipo.FlatStyle = FlatStyle.Flat;
            this.cbTipo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbTipo.FormattingEnabled = true;
            this.cbTipo.Location = new System.Drawing.Point(221, 40);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.RightToLeft = RightToLeft.No;
            this.cbTipo.Size = new System.Drawing.Size(168, 25);
            this.cbTipo.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.label3.ForeColor = Color.FromArgb(23, 31, 42);
            this.label3.Location = new System.Drawing.Point(218, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Tipo";
            // 
            // cbUsuario
            // 
            this.cbUsuario.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUsuario.FlatStyle = FlatStyle.Flat;
            this.cbUsuario.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbUsuario.FormattingEnabled = true;
            this.cbUsuario.Location = new System.Drawing.Point(21, 40);
            this.cbUsuario.Name = "cbUsuario";
            this.cbUsuario.RightToLeft = RightToLeft.No;
            this.cbUsuario.Size = new System.Drawing.Size(168, 25);
            this.cbUsuario.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.label2.ForeColor = Color.FromArgb(23, 31, 42);
            this.label2.Location = new System.Drawing.Point(18, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Usuário";
            // 
            // btnBuscar
            // 
            this.btnBuscar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnBuscar.BackColor = Color.FromArgb(0, 150, 136);
            this.btnBuscar.Cursor = Cursors.Hand;
            this.btnBuscar.FlatAppearance.BorderSize = 0;
            this.btnBuscar.FlatStyle = FlatStyle.Flat;
            this.btnBuscar.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            this.btnBuscar.ForeColor = Color.White;
            this.btnBuscar.Location = new System.Drawing.Point(920, 30);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(131, 36);
            this.btnBuscar.TabIndex = 6;
            this.btnBuscar.Text = "Buscar logs";
            this.btnBuscar.UseVisualStyleBackColor = false;
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
            // 
            // dgvTipo
            // 
            this.dgvTipo.AllowUserToAddRows = false;
            this.dgvTipo.AllowUserToDeleteRows = false;
            this.dgvTipo.AllowUserToResizeRows = false;
            this.dgvTipo.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvTipo.BackgroundColor = Color.White;
            this.dgvTipo.BorderStyle = BorderStyle.None;
            this.dgvTipo.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvTipo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            estiloCabecalho.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalho.BackColor = Color.FromArgb(21, 100, 148);
            estiloCabecalho.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            estiloCabecalho.ForeColor = Color.White;
            estiloCabecalho.SelectionBackColor = Color.FromArgb(21, 100, 148);
            estiloCabecalho.SelectionForeColor = Color.White;
            estiloCabecalho.WrapMode = DataGridViewTriState.True;
            this.dgvTipo.ColumnHeadersDefaultCellStyle = estiloCabecalho;
            this.dgvTipo.ColumnHeadersHeight = 38;
            this.dgvTipo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTipo.Columns.AddRange(new DataGridViewColumn[] {
            this.Referencia,
            this.Tabela,
            this.Usuario,
            this.Operacao,
            this.Data,
            this.Observacao});
            estiloCelula.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCelula.BackColor = Color.White;
            estiloCelula.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            estiloCelula.ForeColor = Color.FromArgb(31, 41, 55);
            estiloCelula.SelectionBackColor = Color.FromArgb(224, 247, 250);
            estiloCelula.SelectionForeColor = Color.FromArgb(13, 71, 79);
            estiloCelula.WrapMode = DataGridViewTriState.False;
            this.dgvTipo.DefaultCellStyle = estiloCelula;
            this.dgvTipo.EnableHeadersVisualStyles = false;
            this.dgvTipo.GridColor = Color.FromArgb(230, 235, 241);
            this.dgvTipo.Location = new System.Drawing.Point(24, 167);
            this.dgvTipo.MultiSelect = false;
            this.dgvTipo.Name = "dgvTipo";
            this.dgvTipo.ReadOnly = true;
            this.dgvTipo.RowHeadersVisible = false;
            estiloLinhas.BackColor = Color.FromArgb(248, 250, 252);
            this.dgvTipo.RowsDefaultCellStyle = estiloLinhas;
            this.dgvTipo.RowTemplate.Height = 32;
            this.dgvTipo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvTipo.Size = new System.Drawing.Size(1072, 466);
            this.dgvTipo.TabIndex = 7;
            // 
            // Referencia
            // 
            this.Referencia.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Referencia.HeaderText = "Referência";
            this.Referencia.Name = "Referencia";
            this.Referencia.ReadOnly = true;
            this.Referencia.Width = 140;
            // 
            // Tabela
            // 
            this.Tabela.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Tabela.HeaderText = "Tabela";
            this.Tabela.Name = "Tabela";
            this.Tabela.ReadOnly = true;
            this.Tabela.Width = 125;
            // 
            // Usuario
            // 
            this.Usuario.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Usuario.HeaderText = "Usuário";
            this.Usuario.Name = "Usuario";
            this.Usuario.ReadOnly = true;
            this.Usuario.Width = 125;
            // 
            // Operacao
            // 
            this.Operacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Operacao.HeaderText = "Operação";
            this.Operacao.Name = "Operacao";
            this.Operacao.ReadOnly = true;
            this.Operacao.Width = 110;
            // 
            // Data
            // 
            this.Data.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Data.HeaderText = "Data/Hora";
            this.Data.Name = "Data";
            this.Data.ReadOnly = true;
            this.Data.Width = 150;
            // 
            // Observacao
            // 
            this.Observacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Observacao.HeaderText = "Observação";
            this.Observacao.Name = "Observacao";
            this.Observacao.ReadOnly = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = Color.White;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.lblStatus,
            this.lblResumoFiltro});
            this.statusStrip1.Location = new System.Drawing.Point(0, 655);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1120, 24);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblStatus
            // 
            this.lblStatus.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.lblStatus.ForeColor = Color.FromArgb(82, 95, 112);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(111, 19);
            this.lblStatus.Text = "Aguardando busca";
            // 
            // lblResumoFiltro
            // 
            this.lblResumoFiltro.ForeColor = Color.FromArgb(82, 95, 112);
            this.lblResumoFiltro.Name = "lblResumoFiltro";
            this.lblResumoFiltro.Size = new System.Drawing.Size(160, 19);
            this.lblResumoFiltro.Text = "Selecione os filtros desejados";
            // 
            // btnImpressao
            // 
            this.btnImpressao.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnImpressao.BackColor = Color.FromArgb(0, 150, 136);
            this.btnImpressao.Cursor = Cursors.Hand;
            this.btnImpressao.FlatAppearance.BorderSize = 0;
            this.btnImpressao.FlatStyle = FlatStyle.Flat;
            this.btnImpressao.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            this.btnImpressao.ForeColor = Color.White;
            this.btnImpressao.Location = new System.Drawing.Point(965, 4);
            this.btnImpressao.Name = "btnImpressao";
            this.btnImpressao.Size = new System.Drawing.Size(131, 36);
            this.btnImpressao.TabIndex = 12;
            this.btnImpressao.Text = "Imprimir";
            this.btnImpressao.UseVisualStyleBackColor = false;
            this.btnImpressao.Click += new EventHandler(this.btnImpressao_Click);
            // 
            // Log
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(241, 245, 249);
            this.ClientSize = new System.Drawing.Size(1120, 679);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dgvTipo);
            this.Controls.Add(this.pnlFiltros);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(1136, 718);
            this.Name = "Log";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Log de Operações";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.Log_Load);
            this.KeyDown += new KeyEventHandler(this.Log_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.Log_KeyPress);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlFiltros.ResumeLayout(false);
            this.pnlFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTipo)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
