/*
 * A Windows Forms dialog that lists the database's base tables and a fixed set of views, shows the
 * row count of the one picked, and exports all its rows to an .xlsx workbook, a
 * semicolon-separated CSV or a pipe-separated TXT. On load it shows the company logo and fills the
 * combo box, recording each entry's bracketed SQL name in nomesQualificados. Picking an entry
 * strips its prefix into tabelaSelecionada and runs a count. An export button asks for a file
 * path, packs the choices into ExportacaoParametros and starts backgroundWorker1. The worker loads
 * the whole object into a DataTable, writes the file and reports progress, and the completion
 * handler re-enables the controls and offers to open the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OfficeOpenXml; // Certifique-se de ter o pacote EPPlus instalado
using OfficeOpenXml.Style;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    public class ExportarDados : Form
    {
        private Panel panelLogo;
        private GroupBox groupBoxSelecao;
        private ComboBox cmbTabela;
        private Label label1;
        private GroupBox groupBoxFormato;
        private Button btnExportarExcel;
        private Button btnExportarCSV;
        private Button btnExportarTXT;
        private GroupBox groupBoxProgresso;
        private ProgressBar progressBar1;
        private Label lblStatus;
        private Label lblRegistros;
        private BackgroundWorker backgroundWorker1;
        private ToolTip toolTip1;

        /// <summary>
        /// Shared by every query in the form; each query calls Abrir and disposes the returned
        /// connection in a using block.
        /// </summary>
        private ConexaoNova conn = new ConexaoNova();
        /// <summary>
        /// Display name of the current pick with its "[TABELA] " or "[VIEW] " prefix removed, such
        /// as "Clientes" or "vendas.Pedidos"; it is the key into nomesQualificados and stays empty
        /// until the first selection.
        /// </summary>
        private string tabelaSelecionada = "";
        private string formatoExportacao = "";
        /// <summary>
        /// Set by ContarRegistros; if a count fails it keeps the previous value, and while it is 0
        /// the progress handler leaves lblRegistros unchanged.
        /// </summary>
        private int totalRegistros = 0;
        /// <summary>
        /// Written by the export routines on the worker thread and read by
        /// backgroundWorker1_ProgressChanged on the UI thread, so the label shows the value at
        /// handling time, not at report time.
        /// </summary>
        private int registrosProcessados = 0;
        // Each listed name mapped to its bracketed, schema-qualified name for the count and select.
        private Dictionary<string, string> nomesQualificados = new Dictionary<string, string>();

        // LISTA DE VIEWS PERSONALIZADAS (você adiciona aqui)
        private List<string> viewsPersonalizadas = new List<string>
        {
            "vw_ProdutoTributacao",
            "vw_ProdutosCompleto"
        };

        private IContainer components = null;

        public ExportarDados()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any failure while reading or decoding the logo is swallowed by the empty catch, so the
        /// panel just stays blank and the table list below is still loaded.
        /// </summary>
        private void ExportarDados_Load(object sender, EventArgs e)
        {
            try
            {
                byte[] logoBytes = null;
                using (SqlConnection con = conn.Abrir())
                {
                    using (SqlCommand cmd = new SqlCommand("SELECT Logo FROM Empresa WHERE Codigo = @Codigo", con))
                    {
                        // The company code comes from parametros.CodEmpresa, and a NULL or missing
                        // Logo leaves logoBytes null.
                        cmd.Parameters.Add("@Codigo", SqlDbType.Int).Value = parametros.CodEmpresa;
                        object result = cmd.ExecuteScalar();
                        if (result != null && result != DBNull.Value)
                            logoBytes = (byte[])result;
                    }
                }

                if (logoBytes != null && logoBytes.Length > 0)
                {
                    using (var ms = new MemoryStream(logoBytes))
                    {
                        panelLogo.BackgroundImage = Image.FromStream(ms);
                    }
                }
            }
            catch { }

            CarregarTabelasDoBanco();
        }

        /// <summary>
        /// Fills cmbTabela with "[TABELA] name" entries from the database (name is "schema.name"
        /// outside the connection's default schema), then "[VIEW] name" entries from
        /// viewsPersonalizadas. These prefixes must match the ones stripped in
        /// cmbTabela_SelectedIndexChanged.
        /// </summary>
        private void CarregarTabelasDoBanco()
        {
            try
            {
                lblStatus.Text = "🔍 Carregando tabelas do banco de dados...";
                lblStatus.ForeColor = Color.Blue;
                // Lets the form repaint the status label before the blocking catalog query runs.
                Application.DoEvents();

                cmbTabela.Items.Clear();

                List<string> todosObjetos = new List<string>();

                // 1️⃣ Busca todas as TABELAS
                using (SqlConnection con = conn.Abrir())
                {
                    // Only base tables in the current database are read, sorted by name;
                    // SCHEMA_NAME() is returned on each row so the loop can compare every table's
                    // schema with the connection's default schema.
                    string sqlTabelas = @"
                        SELECT TABLE_SCHEMA, TABLE_NAME, SCHEMA_NAME() AS ESQUEMA_PADRAO
                        FROM INFORMATION_SCHEMA.TABLES 
                        WHERE TABLE_TYPE = 'BASE TABLE' 
                        AND TABLE_CATALOG = DB_NAME()
                        ORDER BY TABLE_NAME";

                    using (SqlCommand cmd = new SqlCommand(sqlTabelas, con))
                    {
                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                string esquema = dr["TABLE_SCHEMA"].ToString();
                                string nome = dr["TABLE_NAME"].ToString();
                                // With default schema dbo, dbo.Clientes is shown as "Clientes" and
                                // vendas.Pedidos as "vendas.Pedidos".
                                string exibido = esquema == dr["ESQUEMA_PADRAO"].ToString() ? nome : esquema + "." + nome;
                                // The indexer assigns rather than adds, so if two entries share a
                                // display name, the one written later wins; views are written
                                // after tables.
                                nomesQualificados[exibido] = $"[{esquema.Replace("]", "]]")}].[{nome.Replace("]", "]]")}]";
                                todosObjetos.Add("[TABELA] " + exibido);
                            }
                        }
                    }
                }

                // 2️⃣ Adiciona as VIEWS personalizadas
                if (viewsPersonalizadas.Count > 0)
                {
                    foreach (string view in viewsPersonalizadas)
                    {
                        todosObjetos.Add("[VIEW] " + view);
                        // Views get no schema, so SQL Server resolves them against the
                        // connection's default schema.
                        nomesQualificados[view] = $"[{view.Replace("]", "]]")}]";
                    }
                }

                cmbTabela.Items.AddRange(todosObjetos.ToArray());
                // The count covers tables and views together; with 10 tables and the 2 views it
                // reads "12 item(ns)".
                lblStatus.Text = $"✅ {todosObjetos.Count} item(ns) carregado(s) com sucesso!";
                lblStatus.ForeColor = Color.Green;
            }
            catch (Exception ex)
            {
                lblStatus.Text = "❌ Erro ao carregar tabelas!";
                lblStatus.ForeColor = Color.Red;
                // The combo box is left empty, so no export button can be enabled.
                MessageBox.Show($"Erro ao carregar tabelas: {ex.Message}", "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmbTabela_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 after Items.Clear, so the handler does nothing until a real item
            // is picked.
            if (cmbTabela.SelectedIndex >= 0)
            {
                tabelaSelecionada = cmbTabela.SelectedItem.ToString();

                // Remove o prefixo [TABELA] ou [VIEW]
                if (tabelaSelecionada.StartsWith("[TABELA] "))
                    tabelaSelecionada = tabelaSelecionada.Replace("[TABELA] ", "");
                else if (tabelaSelecionada.StartsWith("[VIEW] "))
                    tabelaSelecionada = tabelaSelecionada.Replace("[VIEW] ", "");

                // The designer starts these buttons disabled, so a selection is needed before any
                // export.
                btnExportarExcel.Enabled = true;
                btnExportarCSV.Enabled = true;
                btnExportarTXT.Enabled = true;

                lblStatus.Text = $"📋 Selecionado: {tabelaSelecionada}";
                lblStatus.ForeColor = Color.Blue;

                // Counting runs on the UI thread, so the form freezes for up to the 120-second
                // timeout on a large object.
                ContarRegistros();
            }
        }

        /// <summary>
        /// The count only feeds lblRegistros and the progress handler; the export itself re-reads
        /// every row and uses dados.Rows.Count.
        /// </summary>
        private void ContarRegistros()
        {
            try
            {
                using (SqlConnection con = conn.Abrir())
                {
                    // Each part of the name is wrapped in brackets with any "]" doubled, so "a]b"
                    // becomes [a]]b]. Tables carry their schema; the views resolve against the
                    // connection's default schema.
                    string sql = $"SELECT COUNT(*) FROM {nomesQualificados[tabelaSelecionada]}";
                    using (SqlCommand cmd = new SqlCommand(sql, con))
                    {
                        cmd.CommandTimeout = 120; // Timeout aumentado
                        // COUNT(*) comes back as a boxed int, so the direct cast is valid; a
                        // missing dictionary key, a failed query or a timeout all end in the catch
                        // below.
                        totalRegistros = (int)cmd.ExecuteScalar();
                    }
                }
                lblRegistros.Text = $"Total de registros: {totalRegistros:N0}";
            }
            catch (Exception)
            {
                lblRegistros.Text = "Erro ao contar registros";
            }
        }

        private void btnExportarExcel_Click(object sender, EventArgs e)
        {
            IniciarExportacao("EXCEL");
        }

        private void btnExportarCSV_Click(object sender, EventArgs e)
        {
            IniciarExportacao("CSV");
        }

        private void btnExportarTXT_Click(object sender, EventArgs e)
        {
            IniciarExportacao("TXT");
        }

        private void IniciarExportacao(string formato)
        {
            // Guards against a click before any selection, although the buttons stay disabled
            // until then.
            if (string.IsNullOrEmpty(tabelaSelecionada))
            {
                MessageBox.Show("Selecione uma tabela antes de exportar!", "Aviso",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The chosen format is stored in a field and also copied into the worker parameters,
            // and the worker reads only the copy.
            formatoExportacao = formato;

            // Dialog para salvar arquivo
            SaveFileDialog saveDialog = new SaveFileDialog();
            // The suggested name is the display name plus a yyyyMMdd_HHmmss timestamp, so
            // "vendas.Pedidos" gives "vendas.Pedidos_" followed by the time; the filter supplies
            // the extension.
            saveDialog.FileName = $"{tabelaSelecionada}_{DateTime.Now:yyyyMMdd_HHmmss}";

            switch (formato)
            {
                case "EXCEL":
                    saveDialog.Filter = "Arquivo Excel (*.xlsx)|*.xlsx";
                    break;
                case "CSV":
                    saveDialog.Filter = "Arquivo CSV (*.csv)|*.csv";
                    break;
                case "TXT":
                    saveDialog.Filter = "Arquivo TXT (*.txt)|*.txt";
                    break;
            }

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // Controls are disabled before the worker starts so a second click cannot call
                // RunWorkerAsync while it is busy, which BackgroundWorker rejects with an
                // exception.
                HabilitarControles(false);

                // Inicia exportação em background
                ExportacaoParametros parametros = new ExportacaoParametros
                {
                    CaminhoArquivo = saveDialog.FileName,
                    NomeTabela = tabelaSelecionada,
                    Formato = formatoExportacao
                };

                // Returns at once; DoWork runs on a pool thread while ProgressChanged and
                // RunWorkerCompleted come back on the UI thread.
                backgroundWorker1.RunWorkerAsync(parametros);
            }
        }

        /// <summary>
        /// Runs off the UI thread: it touches no controls directly and talks to the form only
        /// through ReportProgress and e.Result.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ExportacaoParametros parametros = (ExportacaoParametros)e.Argument;
            BackgroundWorker worker = sender as BackgroundWorker;

            try
            {
                DataTable dados = BuscarDados(parametros.NomeTabela, worker);

                // Checked only once, after the full fetch; cancellation is not checked during file
                // writing.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // An unknown format string matches no case, so nothing is written but the path is
                // still returned as a success.
                switch (parametros.Formato)
                {
                    case "EXCEL":
                        ExportarParaExcel(dados, parametros.CaminhoArquivo, worker);
                        break;
                    case "CSV":
                        ExportarParaCSV(dados, parametros.CaminhoArquivo, worker);
                        break;
                    case "TXT":
                        ExportarParaTXT(dados, parametros.CaminhoArquivo, worker);
                        break;
                }

                // RunWorkerCompleted treats any result without the "ERRO:" prefix as a file path
                // to offer opening.
                e.Result = parametros.CaminhoArquivo;
            }
            catch (Exception ex)
            {
                // Exceptions are turned into a prefixed message rather than rethrown, so e.Error
                // stays null and the completion handler detects failure by the "ERRO:" prefix
                // alone.
                e.Result = "ERRO: " + ex.Message;
            }
        }

        /// <summary>
        /// The whole table or view is loaded into memory in one Fill, so memory use grows with row
        /// count and the progress bar sits at 0 until the query finishes.
        /// </summary>
        private DataTable BuscarDados(string nomeTabela, BackgroundWorker worker)
        {
            DataTable dados = new DataTable();

            try
            {
                using (SqlConnection con = conn.Abrir())
                {
                    // Query mais simples possível
                    string sql = $"SELECT * FROM {nomesQualificados[nomeTabela]}";

                    using (SqlCommand cmd = new SqlCommand(sql, con))
                    {
                        cmd.CommandTimeout = 300; // 5 minutos de timeout

                        worker.ReportProgress(0, "🔄 Buscando dados da tabela...");

                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            da.Fill(dados);
                        }

                        // Progress runs 0 before the fetch, 30 after it, 35 at the headers, 35 to
                        // 95 while writing, and 95 just before saving.
                        worker.ReportProgress(30, $"✅ {dados.Rows.Count} registros encontrados");
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged so backgroundWorker1_DoWork turns the failure into its
                // "ERRO:" result.
                throw;
            }

            return dados;
        }

        private void ExportarParaExcel(DataTable dados, string caminhoArquivo, BackgroundWorker worker)
        {
            try
            {

                using (ExcelPackage package = new ExcelPackage())
                {
                    // The sheet is named from the tabelaSelecionada field, read here on the worker
                    // thread, not from the parameter object.
                    ExcelWorksheet worksheet = package.Workbook.Worksheets.Add(tabelaSelecionada);

                    // Cabeçalhos
                    worker.ReportProgress(35, "📝 Criando cabeçalhos...");
                    for (int col = 0; col < dados.Columns.Count; col++)
                    {
                        // EPPlus cells are 1-based, so column index col goes to column col + 1,
                        // headers fill row 1 and data row r goes to sheet row r + 2.
                        worksheet.Cells[1, col + 1].Value = dados.Columns[col].ColumnName;
                        worksheet.Cells[1, col + 1].Style.Font.Bold = true;
                        worksheet.Cells[1, col + 1].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[1, col + 1].Style.Fill.BackgroundColor.SetColor(Color.LightBlue);
                    }

                    // Dados
                    registrosProcessados = 0;
                    // With fewer than 100 rows no in-loop progress is reported, and the bar jumps
                    // from 35 to 95.
                    int progressoUpdate = 100; // Atualiza a cada 100 registros

                    for (int row = 0; row < dados.Rows.Count; row++)
                    {
                        for (int col = 0; col < dados.Columns.Count; col++)
                        {
                            object valor = dados.Rows[row][col];

                            // Trata valores nulos ou inválidos de data
                            if (valor == DBNull.Value || valor == null)
                            {
                                // Nulls become empty strings instead of empty cells.
                                worksheet.Cells[row + 2, col + 1].Value = "";
                            }
                            else if (valor is DateTime dt)
                            {
                                // Verifica se a data é válida (maior que 01/01/1900)
                                if (dt < new DateTime(1900, 1, 1) || dt > new DateTime(9999, 12, 31))
                                    worksheet.Cells[row + 2, col + 1].Value = "";
                                else
                                    worksheet.Cells[row + 2, col + 1].Value = dt;
                            }
                            else
                            {
                                // Other values keep their CLR type, so numbers stay numeric in the
                                // sheet.
                                worksheet.Cells[row + 2, col + 1].Value = valor;
                            }
                        }

                        registrosProcessados++;
                        if (registrosProcessados % progressoUpdate == 0)
                        {
                            // With 250 rows, reports fire at 100 and 200, giving 35 + 24 = 59 and
                            // 35 + 48 = 83; the cast truncates toward zero.
                            int progresso = 35 + (int)((double)registrosProcessados / dados.Rows.Count * 60);
                            worker.ReportProgress(progresso, $"📊 Exportando para Excel: {registrosProcessados} de {dados.Rows.Count}");
                        }
                    }

                    // Auto ajustar colunas
                    worksheet.Cells.AutoFitColumns();

                    worker.ReportProgress(95, "💾 Salvando arquivo...");

                    // Salvar
                    FileInfo arquivo = new FileInfo(caminhoArquivo);
                    package.SaveAs(arquivo);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void ExportarParaCSV(DataTable dados, string caminhoArquivo, BackgroundWorker worker)
        {
            // Passing false overwrites any existing file, and Encoding.UTF8 makes the writer emit
            // a byte-order mark first.
            using (StreamWriter sw = new StreamWriter(caminhoArquivo, false, Encoding.UTF8))
            {
                // Cabeçalhos
                worker.ReportProgress(35, "📝 Criando cabeçalhos...");
                var headers = dados.Columns.Cast<DataColumn>().Select(col => col.ColumnName);
                // Column names are joined unchanged; only the data values below are cleaned.
                sw.WriteLine(string.Join(";", headers));

                // Dados
                registrosProcessados = 0;
                int progressoUpdate = 100;

                foreach (DataRow row in dados.Rows)
                {
                    // Null and DBNull both become "". Any ";" inside a value is turned into "," so
                    // it cannot create an extra column, and line breaks become spaces so they cannot
                    // split a record. Values are not quoted.
                    var valores = row.ItemArray.Select(val => val?.ToString() ?? "").Select(val => val.Replace(";", ",").Replace("\r", " ").Replace("\n", " "));
                    sw.WriteLine(string.Join(";", valores));

                    registrosProcessados++;
                    if (registrosProcessados % progressoUpdate == 0)
                    {
                        // Same 35 to 95 scale as the Excel export, updated every 100 rows.
                        int progresso = 35 + (int)((double)registrosProcessados / dados.Rows.Count * 60);
                        worker.ReportProgress(progresso, $"📄 Exportando para CSV: {registrosProcessados} de {dados.Rows.Count}");
                    }
                }
            }
        }

        private void ExportarParaTXT(DataTable dados, string caminhoArquivo, BackgroundWorker worker)
        {
            using (StreamWriter sw = new StreamWriter(caminhoArquivo, false, Encoding.UTF8))
            {
                // Cabeçalhos
                worker.ReportProgress(35, "📝 Criando cabeçalhos...");
                var headers = dados.Columns.Cast<DataColumn>().Select(col => col.ColumnName);
                // Headers are pipe-joined unchanged and followed by a fixed 100-dash rule whatever
                // the column count.
                sw.WriteLine(string.Join("|", headers));
                sw.WriteLine(new string('-', 100));

                // Dados
                registrosProcessados = 0;
                int progressoUpdate = 100;

                foreach (DataRow row in dados.Rows)
                {
                    // Any "|" inside a value is replaced by a space so it cannot create an extra
                    // column, and line breaks become spaces so they cannot split a record.
                    var valores = row.ItemArray.Select(val => val?.ToString() ?? "").Select(val => val.Replace("|", " ").Replace("\r", " ").Replace("\n", " "));
                    sw.WriteLine(string.Join("|", valores));

                    registrosProcessados++;
                    if (registrosProcessados % progressoUpdate == 0)
                    {
                        int progresso = 35 + (int)((double)registrosProcessados / dados.Rows.Count * 60);
                        worker.ReportProgress(progresso, $"📝 Exportando para TXT: {registrosProcessados} de {dados.Rows.Count}");
                    }
                }
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Reported values never exceed 95, within the bar's default 0 to 100 range.
            progressBar1.Value = e.ProgressPercentage;

            if (e.UserState != null)
            {
                // UserState carries the status text passed as the second argument of
                // ReportProgress.
                lblStatus.Text = e.UserState.ToString();
            }

            if (totalRegistros > 0)
            {
                lblRegistros.Text = $"{registrosProcessados:N0} de {totalRegistros:N0} registros processados";
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs first so the form is usable again whatever the outcome.
            HabilitarControles(true);

            // e.Cancelled is true only when DoWork set e.Cancel after seeing CancellationPending.
            if (e.Cancelled)
            {
                lblStatus.Text = "❌ Exportação cancelada!";
                lblStatus.ForeColor = Color.Red;
            }
            else if (e.Result != null && e.Result.ToString().StartsWith("ERRO:"))
            {
                lblStatus.Text = "❌ Erro na exportação!";
                lblStatus.ForeColor = Color.Red;
                MessageBox.Show(e.Result.ToString(), "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                progressBar1.Value = 100;
                lblStatus.Text = "✅ Exportação concluída com sucesso!";
                lblStatus.ForeColor = Color.Green;

                DialogResult resultado = MessageBox.Show(
                    $"Exportação concluída com sucesso!\n\nDeseja abrir o arquivo?",
                    "Sucesso",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information);

                // e.Result here is the saved path placed there by DoWork.
                if (resultado == DialogResult.Yes && e.Result != null)
                {
                    // Passes the saved file path to Process.Start.
                    System.Diagnostics.Process.Start(e.Result.ToString());
                }
            }
        }

        /// <summary>
        /// Also used as the re-enable step after every run, so all three buttons come back even
        /// though they were first enabled by a selection.
        /// </summary>
        private void HabilitarControles(bool habilitar)
        {
            cmbTabela.Enabled = habilitar;
            btnExportarExcel.Enabled = habilitar;
            btnExportarCSV.Enabled = habilitar;
            btnExportarTXT.Enabled = habilitar;
        }

        private void ExportarDados_KeyDown(object sender, KeyEventArgs e)
        {
            // Only reached for key presses on child controls because KeyPreview is set in
            // InitializeComponent.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds toolTip1, the only component created with the container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExportarDados));
            panelLogo = new Panel();
            groupBoxSelecao = new GroupBox();
            cmbTabela = new ComboBox();
            label1 = new Label();
            groupBoxFormato = new GroupBox();
            btnExportarExcel = new Button();
            btnExportarCSV = new Button();
            btnExportarTXT = new Button();
            groupBoxProgresso = new GroupBox();
            progressBar1 = new ProgressBar();
            lblStatus = new Label();
            lblRegistros = new Label();
            backgroundWorker1 = new BackgroundWorker();
            toolTip1 = new ToolTip(components);
            groupBoxSelecao.SuspendLayout();
            groupBoxFormato.SuspendLayout();
            groupBoxProgresso.SuspendLayout();
            SuspendLayout();
            // 
            // panelLogo
            // 
            panelLogo.BackColor = Color.White;
            panelLogo.BackgroundImageLayout = ImageLayout.Zoom;
            panelLogo.BorderStyle = BorderStyle.FixedSingle;
            panelLogo.Location = new Point(12, 12);
            panelLogo.Name = "panelLogo";
            panelLogo.Size = new Size(660, 70);
            panelLogo.TabIndex = 3;
            // 
            // groupBoxSelecao
            // 
            groupBoxSelecao.Anchor = AnchorStyles.Top;
            groupBoxSelecao.BackColor = Color.WhiteSmoke;
            groupBoxSelecao.Controls.Add(cmbTabela);
            groupBoxSelecao.Controls.Add(label1);
            groupBoxSelecao.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            groupBoxSelecao.Location = new Point(12, 90);
            groupBoxSelecao.Name = "groupBoxSelecao";
            groupBoxSelecao.Size = new Size(660, 90);
            groupBoxSelecao.TabIndex = 0;
            groupBoxSelecao.TabStop = false;
            groupBoxSelecao.Text = "Seleção de Dados";
            // 
            // cmbTabela
            // 
            cmbTabela.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTabela.Font = new Font("Segoe UI", 10F);
            cmbTabela.FormattingEnabled = true;
            cmbTabela.Location = new Point(20, 45);
            cmbTabela.Name = "cmbTabela";
            cmbTabela.Size = new Size(620, 25);
            cmbTabela.TabIndex = 1;
            toolTip1.SetToolTip(cmbTabela, "Selecione a tabela ou view que deseja exportar.");
            cmbTabela.SelectedIndexChanged += new EventHandler(cmbTabela_SelectedIndexChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 9F);
            label1.Location = new Point(17, 25);
            label1.Name = "label1";
            label1.Size = new Size(136, 15);
            label1.TabIndex = 0;
            label1.Text = "Selecione a Tabela/View:";
            // 
            // groupBoxFormato
            // 
            groupBoxFormato.Anchor = AnchorStyles.Top;
            groupBoxFormato.BackColor = Color.WhiteSmoke;
            groupBoxFormato.Controls.Add(btnExportarExcel);
            groupBoxFormato.Controls.Add(btnExportarCSV);
            groupBoxFormato.Controls.Add(btnExportarTXT);
            groupBoxFormato.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            groupBoxFormato.Location = new Point(12, 190);
            groupBoxFormato.Name = "groupBoxFormato";
            groupBoxFormato.Size = new Size(660, 90);
            groupBoxFormato.TabIndex = 1;
            groupBoxFormato.TabStop = false;
            groupBoxFormato.Text = "Formato de Exportação";
            // 
            // btnExportarExcel
            // 
            btnExportarExcel.Enabled = false;
            btnExportarExcel.Font = new Font("Segoe UI", 10F);
            btnExportarExcel.ImageAlign = ContentAlignment.TopCenter;
            btnExportarExcel.Location = new Point(20, 25);
            btnExportarExcel.Name = "btnExportarExcel";
            btnExportarExcel.Size = new Size(180, 50);
            btnExportarExcel.TabIndex = 0;
            btnExportarExcel.Text = "Exportar Excel";
            btnExportarExcel.TextAlign = ContentAlignment.BottomCenter;
            toolTip1.SetToolTip(btnExportarExcel, "Exportar dados para arquivo Excel (.xlsx)");
            btnExportarExcel.UseVisualStyleBackColor = true;
            btnExportarExcel.Click += new EventHandler(btnExportarExcel_Click);
            // 
            // btnExportarCSV
            // 
            btnExportarCSV.Enabled = false;
            btnExportarCSV.Font = new Font("Segoe UI", 10F);
            btnExportarCSV.ImageAlign = ContentAlignment.TopCenter;
            btnExportarCSV.Location = new Point(240, 25);
            btnExportarCSV.Name = "btnExportarCSV";
            btnExportarCSV.Size = new Size(180, 50);
            btnExportarCSV.TabIndex = 1;
            btnExportarCSV.Text = "Exportar CSV";
            btnExportarCSV.TextAlign = ContentAlignment.BottomCenter;
            toolTip1.SetToolTip(btnExportarCSV, "Exportar dados para arquivo CSV (.csv)");
            btnExportarCSV.UseVisualStyleBackColor = true;
            btnExportarCSV.Click += new EventHandler(btnExportarCSV_Click);
            // 
            // btnExportarTXT
            // 
            btnExportarTXT.Enabled = false;
            btnExportarTXT.Font = new Font("Segoe UI", 10F);
            btnExportarTXT.ImageAlign = ContentAlignment.TopCenter;
            btnExportarTXT.Location = new Point(460, 25);
            btnExportarTXT.Name = "btnExportarTXT";
            btnExportarTXT.Size = new Size(180, 50);
            btnExportarTXT.TabIndex = 2;
            btnExportarTXT.Text = "Exportar TXT";
            btnExportarTXT.TextAlign = ContentAlignment.BottomCenter;
            toolTip1.SetToolTip(btnExportarTXT, "Exportar dados para arquivo texto (.txt)");
            btnExportarTXT.UseVisualStyleBackColor = true;
            btnExportarTXT.Click += new EventHandler(btnExportarTXT_Click);
            // 
            // groupBoxProgresso
            // 
            groupBoxProgresso.Anchor = AnchorStyles.Top;
            groupBoxProgresso.BackColor = Color.WhiteSmoke;
            groupBoxProgresso.Controls.Add(progressBar1);
            groupBoxProgresso.Controls.Add(lblStatus);
            groupBoxProgresso.Controls.Add(lblRegistros);
            groupBoxProgresso.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            groupBoxProgresso.Location = new Point(12, 290);
            groupBoxProgresso.Name = "groupBoxProgresso";
            groupBoxProgresso.Size = new Size(660, 90);
            groupBoxProgresso.TabIndex = 2;
            groupBoxProgresso.TabStop = false;
            groupBoxProgresso.Text = "Progresso";
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(20, 45);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(620, 20);
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.TabIndex = 1;
            // 
            // lblStatus
            // 
            lblStatus.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblStatus.ForeColor = Color.DodgerBlue;
            lblStatus.Location = new Point(20, 25);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(620, 15);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "Aguardando seleção...";
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblRegistros
            // 
            lblRegistros.Font = new Font("Segoe UI", 9F);
            lblRegistros.Location = new Point(20, 70);
            lblRegistros.Name = "lblRegistros";
            lblRegistros.Size = new Size(620, 15);
            lblRegistros.TabIndex = 2;
            lblRegistros.Text = "0 de 0 registros processados";
            lblRegistros.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // backgroundWorker1
            // 
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            // 
            // ExportarDados
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(21, 100, 148);
            ClientSize = new Size(684, 391);
            Controls.Add(panelLogo);
            Controls.Add(groupBoxProgresso);
            Controls.Add(groupBoxFormato);
            Controls.Add(groupBoxSelecao);
            Font = new Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExportarDados";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Exportar Dados - Tabelas e Views";
            Load += new EventHandler(ExportarDados_Load);
            KeyDown += new KeyEventHandler(ExportarDados_KeyDown);
            groupBoxSelecao.ResumeLayout(false);
            groupBoxSelecao.PerformLayout();
            groupBoxFormato.ResumeLayout(false);
            groupBoxProgresso.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Holds the path, name and format taken at click time, so the worker does not depend on
        /// the form fields for these choices.
        /// </summary>
        private class ExportacaoParametros
        {
            public string CaminhoArquivo { get; set; }
            public string NomeTabela { get; set; }
            public string Formato { get; set; }
        }
    }
}
