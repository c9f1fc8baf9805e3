/*
 * Looks up and fills in missing tax data for products in a local SQL Server database through a
 * Windows Forms window. Pressing Start runs IniciarProcessamento on the UI thread. It loads
 * products that have an EAN but lack an NCM or a tax code, then passes each EAN to
 * InteligenciaTributaria. On a hit it writes the result back through AtualizarProdutoLocal and
 * GarantirNCMCadastro, then pauses five seconds before the next product. All database methods
 * share the one Conexao field and disconnect and reconnect around each statement. The four
 * counters are shared between the loop and the labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    public class BuscaTributacaoProdutosInteligenciaTributaria : Form
    {
        /// <summary>
        /// Created fresh for each run. The token is read only at the top of each loop pass, so a
        /// cancel during a lookup or the five-second wait takes effect when the next product would
        /// start.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Shared by every database method here. Each one disconnects and reconnects before its
        /// statement and disconnects after it.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        /// <summary>
        /// Blocks a second run while one is in progress. It is set at the start of
        /// IniciarProcessamento and cleared in its finally block.
        /// </summary>
        private bool processandoEmAndamento = false;
        /// <summary>
        /// Per-run counters, reset at each start. Every processed product adds exactly one to
        /// either totalSucessos or totalErros, so Sucessos + Erros equals Processados after each
        /// loop pass.
        /// </summary>
        private int totalProdutos = 0;
        private int totalProcessados = 0;
        private int totalSucessos = 0;
        private int totalErros = 0;

        /// <summary>
        /// Passed unchanged to every BuscarProdutoFiscalAsync call.
        /// </summary>
        private int codigoEmpresa;
        private string regimeEmpresa;

        private Panel panelTopo;
        private Label lblTitulo;
        private Label lblStatus;
        private ProgressBar progressBar;
        private Button btnIniciar;
        private Button btnCancelar;
        private RichTextBox txtLog;
        private Panel panelEstatisticas;
        private Label lblTotal;
        private Label lblProcessados;
        private Label lblSucessos;
        private Label lblErros;

        private IContainer components = null;

        public BuscaTributacaoProdutosInteligenciaTributaria(int codigoEmpresa, string regimeEmpresa)
        {
            InitializeComponent();
            this.codigoEmpresa = codigoEmpresa;
            this.regimeEmpresa = regimeEmpresa;
        }

        // ========================================
        // CONSTRUTOR VAZIO
        // ========================================
        public BuscaTributacaoProdutosInteligenciaTributaria()
        {
            InitializeComponent();

            // Fixed values used when the window is opened without a company; every lookup then
            // receives 1 and "SN".
            codigoEmpresa = 1;
            regimeEmpresa = "SN";
        }

        // ========================================
        // EVENTOS DO FORMULÁRIO
        // ========================================
        private void BuscaTributacaoProdutosInteligenciaTributaria_Load(object sender, EventArgs e)
        {
            lblStatus.Text = "Aguardando início do processamento...";
            AtualizarEstatisticas();
        }

        /// <summary>
        /// An async void handler cannot pass exceptions back to its caller, so IniciarProcessamento
        /// catches its own errors.
        /// </summary>
        private async void btnIniciar_Click(object sender, EventArgs e)
        {
            await IniciarProcessamento();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Only requests cancellation; the running loop notices it before its next product.
            if (processandoEmAndamento && cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();

                AdicionarLog("Cancelamento solicitado pelo usuário...", Color.Orange);
                lblStatus.Text = "Cancelando...";
            }
        }

        // ========================================
        // PROCESSAMENTO PRINCIPAL
        // ========================================
        private async Task IniciarProcessamento()
        {
            // A second click while running returns at once. The Start button is also disabled, so
            // this mainly guards re-entry.
            if (processandoEmAndamento)
                return;

            processandoEmAndamento = true;
            cancellationTokenSource = new CancellationTokenSource();

            // Restored in the finally block on every exit, including the early return when nothing
            // is pending.
            btnIniciar.Enabled = false;
            btnCancelar.Enabled = true;

            totalProdutos = 0;
            totalProcessados = 0;
            totalSucessos = 0;
            totalErros = 0;

            progressBar.Value = 0;
            txtLog.Clear();

            AtualizarEstatisticas();

            AdicionarLog("═══════════════════════════════════════════════", Color.Cyan);
            AdicionarLog("INICIANDO BUSCA DE TRIBUTAÇÃO INTELIGENTE", Color.Cyan);
            AdicionarLog("═══════════════════════════════════════════════", Color.Cyan);

            try
            {
                lblStatus.Text = "Buscando produtos pendentes...";

                AdicionarLog("Buscando produtos pendentes no banco local...", Color.White);

                // Runs synchronously on the UI thread, so the window does not respond while the
                // query executes.
                List<ProdutoPendenteFiscal> produtos = BuscarProdutosPendentes();

                totalProdutos = produtos.Count;
                // ProgressBar needs a positive Maximum. With 0 products, Maximum becomes 1 and
                // Value stays 0, so the bar shows empty instead of full.
                progressBar.Maximum = totalProdutos == 0 ? 1 : totalProdutos;
                progressBar.Value = 0;

                if (totalProdutos == 0)
                {
                    AdicionarLog("Nenhum produto pendente encontrado.", Color.Yellow);
                    lblStatus.Text = "Nenhum produto pendente.";
                    // Because this return sits inside the try, the finally block still runs and
                    // resets the buttons and the flag.
                    return;
                }

                AdicionarLog($"Total de produtos encontrados: {totalProdutos}", Color.Cyan);

                AdicionarLog("───────────────────────────────────────────────", Color.Gray);

                // One lookup instance is reused for every product in this run.
                Classes.InteligenciaTributaria inteligencia = new Classes.InteligenciaTributaria();

                foreach (var produto in produtos)
                {
                    if (cancellationTokenSource.Token.IsCancellationRequested)
                    {
                        AdicionarLog("Processamento cancelado.", Color.Orange);
                        break;
                    }

                    // Incremented before the EAN check, so skipped products still count as
                    // processed and move the progress bar.
                    totalProcessados++;

                    lblStatus.Text =
                        $"Processando {totalProcessados}/{totalProdutos} - {produto.Descricao}";

                    AdicionarLog(
                        $"[{totalProcessados}/{totalProdutos}] Produto: {produto.Descricao}",
                        Color.White);

                    AdicionarLog(
                        $"EAN: {produto.EAN}",
                        Color.Gray);

                    try
                    {
                        // Counted as an error. The continue also skips the five-second wait, so
                        // the next product starts at once.
                        if (string.IsNullOrWhiteSpace(produto.EAN))
                        {
                            AdicionarLog(
                                "Produto sem EAN. Ignorado.",
                                Color.Orange);

                            totalErros++;
                            AtualizarTela();
                            continue;
                        }

                        // ========================================
                        // CONSULTA API
                        // ========================================
                        var produtoFiscal = await Task.Run(async () =>
                            await inteligencia.BuscarProdutoFiscalAsync(
                                produto.EAN,
                                codigoEmpresa,
                                regimeEmpresa,
                                5));

                        // The lookup ran on the thread pool, with 5 as its last argument. Control
                        // resumes here on the UI thread, so updating labels and the log is direct.
                        if (produtoFiscal.Encontrou)
                        {
                            // The product row is updated before the NCM row is ensured. If the
                            // update throws, no NCM row is inserted, and the catch below counts
                            // the product as an error.
                            AtualizarProdutoLocal(
                                produto.Codigo,
                                produtoFiscal);

                            GarantirNCMCadastro(produtoFiscal.NCM);

                            AdicionarLog(
                                "Tributação encontrada e atualizada com sucesso.",
                                Color.Green);

                            AdicionarLog(
                                $"Origem: {produtoFiscal.Origem}",
                                Color.Cyan);

                            AdicionarLog(
                                $"NCM: {produtoFiscal.NCM} | CEST: {produtoFiscal.CEST}",
                                Color.Cyan);

                            AdicionarLog(
                                $"CFOP: {produtoFiscal.CFOP} | CST ICMS: {produtoFiscal.CSTSaida}",
                                Color.Cyan);

                            AdicionarLog(
                                $"CST PIS/COFINS: {produtoFiscal.CSTPIS}/{produtoFiscal.CSTCOFINS}",
                                Color.Cyan);

                            // Green only for exactly "S". Any other value, including null, shows
                            // in yellow.
                            AdicionarLog(
                                $"Monofásico: {produtoFiscal.Monofasico}",
                                produtoFiscal.Monofasico == "S"
                                    ? Color.Green
                                    : Color.Yellow);

                            totalSucessos++;
                        }
                        else
                        {
                            AdicionarLog(
                                "Não encontrou tributação: "
                                + produtoFiscal.Mensagem,
                                Color.Orange);

                            totalErros++;
                        }
                    }
                    catch (Exception exProduto)
                    {
                        // A failure in one product is logged and counted, and the loop moves on to
                        // the next product.
                        AdicionarLog(
                            "ERRO no produto: " + exProduto.Message,
                            Color.Red);

                        totalErros++;
                    }

                    // Refreshes the counters and the bar after every product, whether it
                    // succeeded, failed or threw.
                    AtualizarTela();

                    AdicionarLog(
                        "Aguardando 5 segundos antes da próxima consulta...",
                        Color.Gray);

                    AdicionarLog(
                        "───────────────────────────────────────────────",
                        Color.Gray);

                    // Runs after every product, including the last one, and is not tied to the
                    // cancellation token.
                    await Task.Delay(5000);
                }

                AdicionarLog("═══════════════════════════════════════════════", Color.Cyan);

                AdicionarLog(
                    "PROCESSAMENTO FINALIZADO",
                    Color.Cyan);

                AdicionarLog(
                    $"Total: {totalProcessados} | Sucessos: {totalSucessos} | Erros: {totalErros}",
                    Color.Cyan);

                AdicionarLog("═══════════════════════════════════════════════", Color.Cyan);

                lblStatus.Text = "Processamento finalizado.";
            }
            catch (Exception ex)
            {
                // Reached mainly when loading the pending list fails. Per-product errors are
                // caught inside the loop.
                AdicionarLog("ERRO CRÍTICO: " + ex.Message, Color.Red);
                MessageBox.Show(ex.Message);
            }
            finally
            {
                processandoEmAndamento = false;

                btnIniciar.Enabled = true;
                btnCancelar.Enabled = false;
            }
        }

        // ========================================
        // BUSCAR PRODUTOS NO BANCO
        // ========================================
        private List<ProdutoPendenteFiscal> BuscarProdutosPendentes()
        {
            // Returns every product that has an EAN but whose NCM is empty or whose CodTributacao
            // is 0. Nothing is filtered by codigoEmpresa.
            List<ProdutoPendenteFiscal> lista =
                new List<ProdutoPendenteFiscal>();

            // Disconnects first, so the read starts from whatever connection conectar() returns.
            // That returned connection is the one handed to the SqlCommand below.
            conn.desconectar();
            conn.conectar();

            // The inner join yields one row per EAN. A product with two EAN rows appears twice and
            // is looked up twice. A product keeps matching here on later runs until it has both a
            // non-empty NCM and a non-zero CodTributacao.
            string sql = @"
        SELECT 
            P.Codigo,
            ISNULL(E.EAN, '') AS EAN,
            ISNULL(P.Descricao, '') AS Descricao,
            ISNULL(P.NCM, '') AS NCM,
            ISNULL(P.CodTributacao, 0) AS CodTributacao
        FROM Produto P
        INNER JOIN EAN E ON E.CodProduto = P.Codigo
        WHERE
            ISNULL(E.EAN, '') <> ''
            AND (
                ISNULL(P.NCM, '') = ''
                OR ISNULL(P.CodTributacao, 0) = 0
            )
        ORDER BY P.Codigo";

            using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
            {
                cmd.CommandTimeout = 30;

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // NULLs were already replaced by '' or 0 in the SELECT, so ToString and
                        // ToInt32 get non-null values.
                        lista.Add(new ProdutoPendenteFiscal()
                        {
                            Codigo =
                                Convert.ToInt32(dr["Codigo"]),

                            EAN =
                                dr["EAN"].ToString(),

                            Descricao =
                                dr["Descricao"].ToString(),

                            NCM =
                                dr["NCM"].ToString(),

                            CodTributacaoC =
                                Convert.ToInt32(dr["CodTributacao"])
                        });
                    }
                }
            }

            conn.desconectar();

            return lista;
        }

        /// <summary>
        /// Picks a TributacaoC code whose Descricao contains the CFOP or the CST text. Matches on
        /// both rank first, then CFOP only, then CST only, with ties broken by the lowest Codigo.
        /// Example: if row 7 mentions only the CST and row 9 only the CFOP, row 9 wins. Returns 0
        /// when nothing matches or anything throws.
        /// </summary>
        private int BuscarCodigoTributacaoPorCFOP(
            string cfop,
            string cst)
        {
            int codigo = 0;

            try
            {
                conn.desconectar();

                string sql = @"
            SELECT TOP 1 
                Codigo, 
                Descricao
            FROM TributacaoC 
            WHERE 
                Descricao LIKE @cfop
                OR Descricao LIKE @cst
            ORDER BY 
                CASE 
                    WHEN Descricao LIKE @cfop AND Descricao LIKE @cst THEN 1
                    WHEN Descricao LIKE @cfop THEN 2
                    WHEN Descricao LIKE @cst THEN 3
                    ELSE 4
                END,
                Codigo";

                // ExecuteScalar below returns the first column of the top row, which is Codigo.
                SqlCommand comando = new SqlCommand(sql, conn.conectar());

                // A null CFOP or CST turns into "%%" by string concatenation. That pattern matches
                // every non-null Descricao, so the lowest Codigo can win.
                comando.Parameters.AddWithValue(
                    "@cfop",
                    "%" + cfop + "%");

                comando.Parameters.AddWithValue(
                    "@cst",
                    "%" + cst + "%");

                conn.conectar();

                object retorno = comando.ExecuteScalar();

                if (retorno != null &&
                    retorno != System.DBNull.Value)
                {
                    codigo = Convert.ToInt32(retorno);
                }

                conn.desconectar();
            }
            catch
            {
                // Every exception ends here and the method returns 0, the same result as no match.
                conn.desconectar();
            }

            return codigo;
        }

        // ========================================
        // ATUALIZAR PRODUTO
        // ========================================
        private void AtualizarProdutoLocal(
            int codProduto,
            Classes.InteligenciaTributaria.ProdutoFiscalRetorno fiscal)
        {

            // When no tax row matches, this is 0 and 0 is written. The product then still
            // satisfies the pending query and is picked up again on the next run.
            int codTributacao =
                BuscarCodigoTributacaoPorCFOP(
                    fiscal.CFOP,
                    fiscal.CSTSaida);

            // The lookup above disconnected, so the connection is reset again before the update.
            conn.desconectar();
            conn.conectar();

            string sql = @"
        UPDATE Produto
        SET
            NCM = @NCM,
            CEST = @CEST,
            CodTributacao = @CodTributacao,
            CSTPISCOFINS = @CSTPISCOFINS           
        WHERE Codigo = @Codigo";

            using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
            {
                cmd.CommandTimeout = 30;

                cmd.Parameters.AddWithValue(
                    "@Codigo",
                    codProduto);

                // A null NCM or CEST is stored as an empty string. An empty NCM keeps the product
                // in the pending list.
                cmd.Parameters.AddWithValue(
                    "@NCM",
                    (fiscal.NCM ?? "").Trim());

                cmd.Parameters.AddWithValue(
                    "@CEST",
                    (fiscal.CEST ?? "").Trim());

                cmd.Parameters.AddWithValue(
                    "@CodTributacao",
                    codTributacao);
                // Only CSTPIS is written to the combined PIS/COFINS column; CSTCOFINS is shown in
                // the log but not saved.
                cmd.Parameters.AddWithValue(
                   "@CSTPISCOFINS",
                   fiscal.CSTPIS);
                cmd.ExecuteNonQuery();
            }

            conn.desconectar();
        }

        /// <summary>
        /// Adds a placeholder NCM row with zero rates when the code is not yet registered. The IF
        /// NOT EXISTS check makes repeated calls for the same code insert only once.
        /// </summary>
        private void GarantirNCMCadastro(string ncm)
        {
            if (string.IsNullOrWhiteSpace(ncm))
                return;

         

            conn.desconectar();
            conn.conectar();

            string sql = @"
                IF NOT EXISTS (SELECT 1 FROM NCM WHERE NCM = @NCM)
                BEGIN
                    INSERT INTO NCM
                    (
                        NCM,
                        CEST,
                        Descricao,
                        AliqNacIBPTax,
                        AliqImpIBPTax,
                        AliqEstIBPTax
                    )
                    VALUES
                    (
                        @NCM,
                        '',
                        'Descrição não informada',
                        0,
                        0,
                        0
                    )
                END";

            using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
            {
                // Trimmed the same way as in AtualizarProdutoLocal, so the key matches the value
                // written to Produto.
                cmd.Parameters.AddWithValue("@NCM", ncm.Trim());
                cmd.ExecuteNonQuery();
            }

            conn.desconectar();
        }

        // ========================================
        // INTERFACE
        // ========================================
        private void AtualizarTela()
        {
            AtualizarEstatisticas();

            // Maximum is at least 1 and totalProcessados never exceeds the list size, so in this
            // loop the value is always set. For example, item 3 of 10 gives Value 3.
            if (progressBar.Maximum > 0 &&
                totalProcessados <= progressBar.Maximum)
            {
                progressBar.Value = totalProcessados;
            }

            // Pumps pending window messages so labels and the bar repaint during the synchronous
            // database calls.
            Application.DoEvents();
        }

        private void AtualizarEstatisticas()
        {
            lblTotal.Text =
                $"Total: {totalProdutos}";

            lblProcessados.Text =
                $"Processados: {totalProcessados}";

            lblSucessos.Text =
                $"Sucessos: {totalSucessos}";

            lblErros.Text =
                $"Erros: {totalErros}";
        }

        private void AdicionarLog(
            string texto,
            Color cor)
        {
            // When called from another thread, the call is re-posted to the control's UI thread
            // and this call returns without appending.
            if (txtLog.InvokeRequired)
            {
                txtLog.Invoke(new Action(() =>
                {
                    AdicionarLog(texto, cor);
                }));

                return;
            }

            // Moves the caret to the end so the chosen colour applies to the appended text. It is
            // set back to ForeColor afterwards so later typing does not inherit it.
            txtLog.SelectionStart = txtLog.TextLength;
            txtLog.SelectionLength = 0;
            txtLog.SelectionColor = cor;

            txtLog.AppendText(
                DateTime.Now.ToString("HH:mm:ss")
                + " - "
                + texto
                + Environment.NewLine);

            txtLog.SelectionColor = txtLog.ForeColor;
            txtLog.ScrollToCaret();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code and wires the Click and Load handlers here. Cancel starts
        /// disabled and is enabled only while a run is active. The icon is read from the form's
        /// resource file.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(BuscaTributacaoProdutosInteligenciaTributaria));

            panelTopo = new Panel();
            lblTitulo = new Label();
            lblStatus = new Label();
            progressBar = new ProgressBar();
            btnIniciar = new Button();
            btnCancelar = new Button();
            txtLog = new RichTextBox();
            panelEstatisticas = new Panel();
            lblTotal = new Label();
            lblProcessados = new Label();
            lblSucessos = new Label();
            lblErros = new Label();

            panelTopo.SuspendLayout();
            panelEstatisticas.SuspendLayout();
            SuspendLayout();

            // panelTopo
            panelTopo.BackColor = Color.FromArgb(20, 120, 140);
            panelTopo.Controls.Add(lblTitulo);
            panelTopo.Dock = DockStyle.Top;
            panelTopo.Location = new Point(0, 0);
            panelTopo.Name = "panelTopo";
            panelTopo.Size = new Size(900, 58);
            panelTopo.TabIndex = 0;

            // lblTitulo
            lblTitulo.Dock = DockStyle.Fill;
            lblTitulo.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblTitulo.ForeColor = Color.White;
            lblTitulo.Location = new Point(0, 0);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Size = new Size(900, 58);
            lblTitulo.TabIndex = 0;
            lblTitulo.Text = "Busca Tributação Inteligente";
            lblTitulo.TextAlign = ContentAlignment.MiddleCenter;

            // lblStatus
            lblStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblStatus.Font = new Font("Segoe UI", 10F);
            lblStatus.Location = new Point(15, 75);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(870, 23);
            lblStatus.TabIndex = 1;
            lblStatus.Text = "Aguardando...";

            // progressBar
            progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            progressBar.Location = new Point(15, 105);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(870, 24);
            progressBar.TabIndex = 2;

            // btnIniciar
            btnIniciar.BackColor = Color.FromArgb(20, 120, 140);
            btnIniciar.FlatStyle = FlatStyle.Flat;
            btnIniciar.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnIniciar.ForeColor = Color.White;
            btnIniciar.Location = new Point(15, 145);
            btnIniciar.Name = "btnIniciar";
            btnIniciar.Size = new Size(145, 38);
            btnIniciar.TabIndex = 3;
            btnIniciar.Text = "Iniciar";
            btnIniciar.UseVisualStyleBackColor = false;
            btnIniciar.Click += new EventHandler(btnIniciar_Click);

            // btnCancelar
            btnCancelar.BackColor = Color.Firebrick;
            btnCancelar.Enabled = false;
            btnCancelar.FlatStyle = FlatStyle.Flat;
            btnCancelar.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnCancelar.ForeColor = Color.White;
            btnCancelar.Location = new Point(170, 145);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(145, 38);
            btnCancelar.TabIndex = 4;
            btnCancelar.Text = "Cancelar";
            btnCancelar.UseVisualStyleBackColor = false;
            btnCancelar.Click += new EventHandler(btnCancelar_Click);

            // panelEstatisticas
            panelEstatisticas.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelEstatisticas.BackColor = Color.WhiteSmoke;
            panelEstatisticas.Controls.Add(lblTotal);
            panelEstatisticas.Controls.Add(lblProcessados);
            panelEstatisticas.Controls.Add(lblSucessos);
            panelEstatisticas.Controls.Add(lblErros);
            panelEstatisticas.Location = new Point(330, 145);
            panelEstatisticas.Name = "panelEstatisticas";
            panelEstatisticas.Size = new Size(555, 38);
            panelEstatisticas.TabIndex = 5;

            // lblTotal
            lblTotal.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblTotal.Location = new Point(10, 9);
            lblTotal.Name = "lblTotal";
            lblTotal.Size = new Size(120, 20);
            lblTotal.TabIndex = 0;
            lblTotal.Text = "Total: 0";

            // lblProcessados
            lblProcessados.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblProcessados.Location = new Point(135, 9);
            lblProcessados.Name = "lblProcessados";
            lblProcessados.Size = new Size(140, 20);
            lblProcessados.TabIndex = 1;
            lblProcessados.Text = "Processados: 0";

            // lblSucessos
            lblSucessos.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblSucessos.ForeColor = Color.Green;
            lblSucessos.Location = new Point(285, 9);
            lblSucessos.Name = "lblSucessos";
            lblSucessos.Size = new Size(120, 20);
            lblSucessos.TabIndex = 2;
            lblSucessos.Text = "Sucessos: 0";

            // lblErros
            lblErros.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblErros.ForeColor = Color.Firebrick;
            lblErros.Location = new Point(415, 9);
            lblErros.Name = "lblErros";
            lblErros.Size = new Size(120, 20);
            lblErros.TabIndex = 3;
            lblErros.Text = "Erros: 0";

            // txtLog
            txtLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtLog.BackColor = Color.FromArgb(30, 30, 30);
            txtLog.Font = new Font("Consolas", 9F);
            txtLog.ForeColor = Color.White;
            txtLog.Location = new Point(15, 200);
            txtLog.Name = "txtLog";
            txtLog.ReadOnly = true;
            txtLog.Size = new Size(870, 335);
            txtLog.TabIndex = 6;
            txtLog.Text = "";

            // formulário
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(900, 550);
            Controls.Add(txtLog);
            Controls.Add(panelEstatisticas);
            Controls.Add(btnCancelar);
            Controls.Add(btnIniciar);
            Controls.Add(progressBar);
            Controls.Add(lblStatus);
            Controls.Add(panelTopo);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(900, 550);
            Name = "BuscaTributacaoProdutosInteligenciaTributaria";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Busca Tributação Inteligente";
            Load += new EventHandler(BuscaTributacaoProdutosInteligenciaTributaria_Load);

            panelTopo.ResumeLayout(false);
            panelEstatisticas.ResumeLayout(false);
            ResumeLayout(false);
        }

        // ========================================
        // CLASSE INTERNA
        // ========================================
        private class ProdutoPendenteFiscal
        {
            /// <summary>
            /// One row of the pending query. The same Codigo can appear in more than one instance,
            /// once per EAN.
            /// </summary>
            public int Codigo { get; set; }
            public string EAN { get; set; }
            public string Descricao { get; set; }
            public string NCM { get; set; }
            public int CodTributacaoC { get; set; }
        }
    }
}
