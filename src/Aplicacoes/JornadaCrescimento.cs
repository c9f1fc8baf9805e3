/*
 * Counts and lists the products that have no cost for one company, and shows the result as a
 * single mission on a Windows Forms screen. The query is a Func<DataTable>. It is either injected
 * through ConfigurarMissaoProdutosSemCusto or built at Load from the company code. AtualizarMissao
 * runs the query and checks for the four required columns, then passes to MostrarMissao or, on any
 * exception, to MostrarEstadoSemDados. Both display methods rewrite the same nine targets, so the
 * screen reflects the latest attempt. The score, reward and other indicator cards are never
 * updated after InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Tela da Jornada de Crescimento do Negócio.
    ///
    /// Estrutura principal:
    /// - StatusStrip Principal
    /// - Panel Conteúdo
    /// - TableLayoutPanel Principal
    /// - Panel Cabeçalho
    /// - TableLayoutPanel Resumo
    /// - TableLayoutPanel Centro
    /// - TableLayoutPanel Indicadores
    /// </summary>
    public class JornadaCrescimento : Form
    {
        #region Regras da missão inicial

        /// <summary>
        /// Shown as "+30" in the Pontos column, and only while at least one product is pending.
        /// </summary>
        private const int PontosMissaoSemCusto = 30;

        /// <summary>
        /// Consulta que deve retornar as colunas CodProduto, Descricao, PrecoCusto e PrecoVenda.
        /// </summary>
        private Func<DataTable> consultarProdutosSemCusto;
        /// <summary>
        /// Holds the last valid query result. It is reset to null at the start of each refresh, so
        /// after a failure it stays null.
        /// </summary>
        private DataTable produtosSemCusto;
        /// <summary>
        /// The default query's lambda captures this field, so the value is read on every call, not
        /// only once at Load.
        /// </summary>
        private int codigoEmpresa;

        #endregion

        #region Controles

        private TableLayoutPanel tlpDetalhesMissao;
        private Panel pnlOrientacao;
        private Label lblOrientacaoTitulo;
        private Label lblOrientacao;
        private Label lblQuantidadeDetalhes;
        private DataGridView dgvProdutosMissao;
        private DataGridViewTextBoxColumn colProdutoCodigo;
        private DataGridViewTextBoxColumn colProdutoDescricao;
        private DataGridViewTextBoxColumn colProdutoCusto;
        private DataGridViewTextBoxColumn colProdutoVenda;
        private StatusStrip statusPrincipal;
        private ToolStripStatusLabel lblStatus;
        private ToolStripStatusLabel lblSistema;
        private Panel pnlConteudo;
        private TableLayoutPanel tlpPrincipal;
        private Panel pnlCabecalho;
        private Button btnAtualizarMissao;
        private Label lblTitulo;
        private Label lblSubtitulo;
        private TableLayoutPanel tlpResumo;
        private GroupBox grpScore;
        private Label lblIconeScore;
        private Label lblScoreValor;
        private ProgressBar prgScore;
        private Label lblPercentualScore;
        private Label lblNivelAtual;
        private Label lblProximoNivel;
        private GroupBox grpRecompensa;
        private Label lblIconeRecompensa;
        private Label lblTituloRecompensa;
        private Label lblFaltamPontos;
        private ProgressBar prgRecompensa;
        private Label lblProgressoRecompensa;
        private GroupBox grpImpacto;
        private Label lblIconeImpacto;
        private Label lblImpactoValor;
        private Label lblImpactoDescricao;
        private Label lblImpactoEstoque;
        private Label lblImpactoCusto;
        private Label lblImpactoParados;
        private TableLayoutPanel tlpCentro;
        private GroupBox grpMissoes;
        private DataGridView dgvMissoes;
        private DataGridViewTextBoxColumn colPrioridade;
        private DataGridViewTextBoxColumn colRecomendacao;
        private DataGridViewTextBoxColumn colPorQueFazer;
        private DataGridViewTextBoxColumn colPontos;
        private GroupBox grpDica;
        private Label lblDicaIcone;
        private Label lblDicaBadge;
        private Label lblDicaTitulo;
        private Label lblDicaTexto;
        private TableLayoutPanel tlpIndicadores;
        private Panel pnlIndicador0;
        private Label lblIndicador0;
        private Label lblEstoqueCriticoValor;
        private Panel pnlIndicador1;
        private Label lblIndicador1;
        private Label lblSemCustoValor;
        private Panel pnlIndicador2;
        private Label lblIndicador2;
        private Label lblProdutosParadosValor;
        private Panel pnlIndicador3;
        private Label lblIndicador3;
        private Label lblMetaSemanaValor;
        private IContainer components = null;

        #endregion

        public JornadaCrescimento()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Liga a missão inicial à consulta existente no sistema.
        /// Use uma consulta parametrizada dentro da função informada, filtrando pela empresa.
        /// </summary>
        public void ConfigurarMissaoProdutosSemCusto(Func<DataTable> consultarProdutos)
        {
            if (consultarProdutos == null) throw new ArgumentNullException(nameof(consultarProdutos));
            consultarProdutosSemCusto = consultarProdutos;
            // Before the handle exists, Load will run the refresh, so only an already-shown form
            // refreshes here.
            if (IsHandleCreated) AtualizarMissao();
        }

        private void JornadaCrescimento_Load(object sender, EventArgs e)
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            // A query configured before Load takes precedence, and the company-based default is
            // installed only when none was set.
            if (consultarProdutosSemCusto == null)
            {
                codigoEmpresa = parametros.CodEmpresa;
                consultarProdutosSemCusto = () => JornadaCrescimentoConsulta.ConsultarProdutosSemCusto(codigoEmpresa);
            }
            AtualizarMissao();
        }

        private void AtualizarMissao()
        {
            // Clearing first means that a failed query cannot leave an earlier result bound to the
            // details grid.
            produtosSemCusto = null;
            if (consultarProdutosSemCusto == null)
            {
                MostrarEstadoSemDados("Aguardando consulta", "A consulta de produtos ainda precisa ser conectada.");
                return;
            }

            try
            {
                DataTable resultado = consultarProdutosSemCusto();
                // Any missing column is turned into an exception so that it takes the same catch
                // path as a failing query.
                if (resultado == null || !resultado.Columns.Contains("CodProduto") ||
                    !resultado.Columns.Contains("Descricao") || !resultado.Columns.Contains("PrecoCusto") ||
                    !resultado.Columns.Contains("PrecoVenda"))
                    throw new InvalidOperationException("A consulta deve retornar CodProduto, Descricao, PrecoCusto e PrecoVenda.");

                produtosSemCusto = resultado;
                MostrarMissao();
            }
            catch (Exception ex)
            {
                // Catches everything thrown by the query and by MostrarMissao. The grids and
                // labels switch to the unavailable state before the message box opens.
                MostrarEstadoSemDados("Consulta indisponível", "Não foi possível consultar os produtos. Tente novamente.");
                MessageBox.Show(this, "Não foi possível carregar a missão.\n\n" + ex.Message, "Jornada de Crescimento",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Counts distinct CodProduto values rather than rows. For example, rows with codes 5, 5
        /// and 9 give 2, while the details grid still shows three rows.
        /// </summary>
        private int ContarProdutos()
        {
            HashSet<int> codigos = new HashSet<int>();
            // A DBNull code makes Convert.ToInt32 throw, which ends in AtualizarMissao's catch.
            foreach (DataRow row in produtosSemCusto.Rows) codigos.Add(Convert.ToInt32(row["CodProduto"]));
            return codigos.Count;
        }

        private DataTable CriarTabelaMissoes()
        {
            // These column names must match the DataPropertyName values of dgvMissoes, including
            // the accent and spaces, or the cells stay blank because AutoGenerateColumns is off.
            DataTable tabela = new DataTable();
            tabela.Columns.Add("Prioridade");
            tabela.Columns.Add("Recomendação");
            tabela.Columns.Add("Por que fazer");
            tabela.Columns.Add("Pontos");
            return tabela;
        }

        private void MostrarEstadoSemDados(string estado, string mensagem)
        {
            // An empty table keeps the configured headers visible instead of leaving the grid
            // unbound.
            dgvMissoes.DataSource = CriarTabelaMissoes();
            lblSemCustoValor.Text = "--";
            lblImpactoValor.Text = "--";
            lblImpactoDescricao.Text = estado;
            lblImpactoEstoque.Text = mensagem;
            lblStatus.Text = estado;
            dgvProdutosMissao.DataSource = null;
            lblQuantidadeDetalhes.Text = estado;
            lblOrientacao.Text = mensagem;
        }

        private void MostrarMissao()
        {
            int produtos = ContarProdutos();
            DataTable tabela = CriarTabelaMissoes();
            // With 3 products this adds "Atenção", "Descubra seu lucro real", "3 produtos ativos
            // sem custo", "+30". With 0 it adds "Em dia", the same title, "Nenhum produto ativo
            // sem custo", "--".
            tabela.Rows.Add(produtos > 0 ? "Atenção" : "Em dia", "Descubra seu lucro real",
                produtos > 0 ? produtos + " produtos ativos sem custo" : "Nenhum produto ativo sem custo",
                produtos > 0 ? "+" + PontosMissaoSemCusto : "--");

            dgvMissoes.DataSource = tabela;
            // Clears the automatic first-row highlight that binding leaves behind.
            dgvMissoes.ClearSelection();

            lblSemCustoValor.Text = produtos.ToString();
            lblImpactoValor.Text = produtos.ToString();
            lblImpactoDescricao.Text = "produtos ativos sem custo";
            lblImpactoEstoque.Text = produtos > 0 ? "Informe os custos para calcular a margem." : "Custos cadastrados: nenhuma pendência.";
            lblStatus.Text = produtos > 0 ? "Missão disponível: Descubra seu lucro real." : "Nenhuma pendência de custo encontrada.";

            // The whole query table is bound. Only the four columns with a matching
            // DataPropertyName appear, and null prices show "--" through estiloValor.
            dgvProdutosMissao.DataSource = produtosSemCusto;
            lblQuantidadeDetalhes.Text = produtos + " produtos pendentes";
            lblOrientacao.Text = produtos > 0
                ? "No cadastro de produtos, informe o custo real dos itens abaixo. Depois, verifique o progresso para atualizar as pendências."
                : "Nenhum produto ativo sem custo foi encontrado na empresa atual.";
        }

        private void dgvMissoes_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A negative row index is the header row. Matching on the column Name "Prioridade"
            // keeps the other columns at their default color.
            if (e.RowIndex < 0 || dgvMissoes.Columns[e.ColumnIndex].Name != "Prioridade") return;
            // "Em dia" is painted green, and any other value, such as "Atenção", is painted
            // orange.
            e.CellStyle.ForeColor = Convert.ToString(e.Value) == "Em dia"
                ? Color.FromArgb(20, 130, 45)
                : Color.FromArgb(210, 125, 0);
        }

        private void btnAtualizarMissao_Click(object sender, EventArgs e)
        {
            AtualizarMissao();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Layout

        /// <summary>
        /// Builds the control tree: content panel and status strip on the form, then a four-row
        /// main table of header, summary, centre and indicators. dgvMissoes is placed in the
        /// 100-pixel first row of tlpDetalhesMissao inside grpMissoes, above the guidance panel,
        /// the product grid and the count label. The Load handler is attached here, so the query
        /// runs only once the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tlpDetalhesMissao = new TableLayoutPanel();
            pnlOrientacao = new Panel();
            lblOrientacaoTitulo = new Label();
            lblOrientacao = new Label();
            lblQuantidadeDetalhes = new Label();
            dgvProdutosMissao = new DataGridView();
            colProdutoCodigo = new DataGridViewTextBoxColumn();
            colProdutoDescricao = new DataGridViewTextBoxColumn();
            colProdutoCusto = new DataGridViewTextBoxColumn();
            colProdutoVenda = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle estiloValor = new DataGridViewCellStyle();
            statusPrincipal = new StatusStrip();
            lblStatus = new ToolStripStatusLabel();
            lblSistema = new ToolStripStatusLabel();
            pnlConteudo = new Panel();
            tlpPrincipal = new TableLayoutPanel();
            pnlCabecalho = new Panel();
            btnAtualizarMissao = new Button();
            lblTitulo = new Label();
            lblSubtitulo = new Label();
            tlpResumo = new TableLayoutPanel();
            grpScore = new GroupBox();
            lblIconeScore = new Label();
            lblScoreValor = new Label();
            prgScore = new ProgressBar();
            lblPercentualScore = new Label();
            lblNivelAtual = new Label();
            lblProximoNivel = new Label();
            grpRecompensa = new GroupBox();
            lblIconeRecompensa = new Label();
            lblTituloRecompensa = new Label();
            lblFaltamPontos = new Label();
            prgRecompensa = new ProgressBar();
            lblProgressoRecompensa = new Label();
            grpImpacto = new GroupBox();
            lblIconeImpacto = new Label();
            lblImpactoValor = new Label();
            lblImpactoDescricao = new Label();
            lblImpactoEstoque = new Label();
            lblImpactoCusto = new Label();
            lblImpactoParados = new Label();
            tlpCentro = new TableLayoutPanel();
            grpMissoes = new GroupBox();
            dgvMissoes = new DataGridView();
            colPrioridade = new DataGridViewTextBoxColumn();
            colRecomendacao = new DataGridViewTextBoxColumn();
            colPorQueFazer = new DataGridViewTextBoxColumn();
            colPontos = new DataGridViewTextBoxColumn();
            grpDica = new GroupBox();
            lblDicaIcone = new Label();
            lblDicaBadge = new Label();
            lblDicaTitulo = new Label();
            lblDicaTexto = new Label();
            tlpIndicadores = new TableLayoutPanel();
            pnlIndicador0 = new Panel();
            lblIndicador0 = new Label();
            lblEstoqueCriticoValor = new Label();
            pnlIndicador1 = new Panel();
            lblIndicador1 = new Label();
            lblSemCustoValor = new Label();
            pnlIndicador2 = new Panel();
            lblIndicador2 = new Label();
            lblProdutosParadosValor = new Label();
            pnlIndicador3 = new Panel();
            lblIndicador3 = new Label();
            lblMetaSemanaValor = new Label();
            DataGridViewCellStyle estiloCabecalho = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCelula = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloPontos = new DataGridViewCellStyle();
            statusPrincipal.SuspendLayout();
            pnlConteudo.SuspendLayout();
            tlpPrincipal.SuspendLayout();
            pnlCabecalho.SuspendLayout();
            tlpResumo.SuspendLayout();
            grpScore.SuspendLayout();
            grpRecompensa.SuspendLayout();
            grpImpacto.SuspendLayout();
            tlpCentro.SuspendLayout();
            grpMissoes.SuspendLayout();
            grpDica.SuspendLayout();
            tlpIndicadores.SuspendLayout();
            pnlIndicador0.SuspendLayout();
            pnlIndicador1.SuspendLayout();
            pnlIndicador2.SuspendLayout();
            pnlIndicador3.SuspendLayout();
            ((ISupportInitialize)dgvMissoes).BeginInit();
            tlpDetalhesMissao.SuspendLayout();
            pnlOrientacao.SuspendLayout();
            ((ISupportInitialize)dgvProdutosMissao).BeginInit();
            SuspendLayout();
            //
            // statusPrincipal
            //
            statusPrincipal.Name = "statusPrincipal";
            statusPrincipal.Dock = DockStyle.Bottom;
            statusPrincipal.Items.Add(lblStatus);
            statusPrincipal.Items.Add(lblSistema);
            lblStatus.Name = "lblStatus";
            lblStatus.Text = "Aguardando consulta";
            lblStatus.Spring = true;
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            lblSistema.Name = "lblSistema";
            lblSistema.Text = "ObvaNo | Sistema";
            //
            // pnlConteudo
            //
            pnlConteudo.Name = "pnlConteudo";
            pnlConteudo.Dock = DockStyle.Fill;
            pnlConteudo.Padding = new Padding(16);
            pnlConteudo.AutoScroll = true;
            pnlConteudo.BackColor = Color.FromArgb(238, 243, 247);
            pnlConteudo.Controls.Add(tlpPrincipal);
            //
            // tlpPrincipal
            //
            tlpPrincipal.Name = "tlpPrincipal";
            tlpPrincipal.Dock = DockStyle.Fill;
            tlpPrincipal.ColumnCount = 1;
            tlpPrincipal.RowCount = 4;
            tlpPrincipal.Margin = new Padding(0);
            tlpPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 80f));
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 170f));
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 86f));
            tlpPrincipal.Controls.Add(pnlCabecalho, 0, 0);
            tlpPrincipal.Controls.Add(tlpResumo, 0, 1);
            tlpPrincipal.Controls.Add(tlpCentro, 0, 2);
            tlpPrincipal.Controls.Add(tlpIndicadores, 0, 3);
            //
            // pnlCabecalho
            //
            pnlCabecalho.Name = "pnlCabecalho";
            pnlCabecalho.Size = new Size(1248, 80);
            pnlCabecalho.Controls.Add(btnAtualizarMissao);
            pnlCabecalho.Dock = DockStyle.Fill;
            pnlCabecalho.Controls.Add(lblTitulo);
            pnlCabecalho.Controls.Add(lblSubtitulo);
            btnAtualizarMissao.Name = "btnAtualizarMissao";
            btnAtualizarMissao.Text = "Verificar progresso";
            btnAtualizarMissao.Location = new Point(1088, 8);
            btnAtualizarMissao.Size = new Size(150, 34);
            btnAtualizarMissao.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnAtualizarMissao.Click += btnAtualizarMissao_Click;
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Text = "Jornada de Crescimento do Negócio";
            lblTitulo.Location = new Point(0, 0);
            lblTitulo.Size = new Size(840, 42);
            lblTitulo.Font = new Font("Segoe UI", 22f, FontStyle.Bold);
            lblTitulo.ForeColor = Color.FromArgb(8, 30, 72);
            lblTitulo.TextAlign = ContentAlignment.MiddleLeft;
            lblSubtitulo.Name = "lblSubtitulo";
            lblSubtitulo.Text = "Recomendações práticas para vender mais e melhorar a margem";
            lblSubtitulo.Location = new Point(2, 43);
            lblSubtitulo.Size = new Size(970, 26);
            lblSubtitulo.Font = new Font("Segoe UI", 11f, FontStyle.Regular);
            lblSubtitulo.ForeColor = Color.FromArgb(40, 58, 80);
            lblSubtitulo.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tlpResumo
            //
            tlpResumo.Name = "tlpResumo";
            tlpResumo.Dock = DockStyle.Fill;
            tlpResumo.ColumnCount = 3;
            tlpResumo.RowCount = 1;
            tlpResumo.Margin = new Padding(0);
            tlpResumo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33f));
            tlpResumo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33f));
            tlpResumo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.34f));
            tlpResumo.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpResumo.Controls.Add(grpScore, 0, 0);
            tlpResumo.Controls.Add(grpRecompensa, 1, 0);
            tlpResumo.Controls.Add(grpImpacto, 2, 0);
            //
            // grpScore
            //
            grpScore.Name = "grpScore";
            grpScore.Text = "Score do Negócio";
            grpScore.Dock = DockStyle.Fill;
            grpScore.BackColor = Color.White;
            grpScore.ForeColor = Color.FromArgb(8, 30, 72);
            grpScore.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            grpScore.Margin = new Padding(6);
            grpScore.Padding = new Padding(12);
            grpScore.Controls.Add(lblIconeScore);
            grpScore.Controls.Add(lblScoreValor);
            grpScore.Controls.Add(prgScore);
            grpScore.Controls.Add(lblPercentualScore);
            grpScore.Controls.Add(lblNivelAtual);
            grpScore.Controls.Add(lblProximoNivel);
            lblIconeScore.Name = "lblIconeScore";
            lblIconeScore.Text = "▥";
            lblIconeScore.Location = new Point(16, 38);
            lblIconeScore.Size = new Size(60, 60);
            lblIconeScore.Font = new Font("Segoe UI", 26f, FontStyle.Bold);
            lblIconeScore.ForeColor = Color.FromArgb(0, 86, 170);
            lblIconeScore.TextAlign = ContentAlignment.MiddleCenter;
            lblIconeScore.BackColor = Color.FromArgb(226, 240, 255);
            lblScoreValor.Name = "lblScoreValor";
            lblScoreValor.Text = "-- / 1000";
            lblScoreValor.Location = new Point(90, 30);
            lblScoreValor.Size = new Size(220, 42);
            lblScoreValor.Font = new Font("Segoe UI", 24f, FontStyle.Bold);
            lblScoreValor.ForeColor = Color.FromArgb(8, 30, 72);
            lblScoreValor.TextAlign = ContentAlignment.MiddleLeft;
            prgScore.Name = "prgScore";
            prgScore.Location = new Point(94, 78);
            prgScore.Size = new Size(170, 18);
            prgScore.Maximum = 1000;
            lblPercentualScore.Name = "lblPercentualScore";
            lblPercentualScore.Text = "--";
            lblPercentualScore.Location = new Point(270, 78);
            lblPercentualScore.Size = new Size(42, 18);
            lblPercentualScore.Font = new Font("Segoe UI", 9f, FontStyle.Regular);
            lblPercentualScore.ForeColor = Color.FromArgb(40, 58, 80);
            lblPercentualScore.TextAlign = ContentAlignment.MiddleLeft;
            lblNivelAtual.Name = "lblNivelAtual";
            lblNivelAtual.Text = "Score aguardando integração";
            lblNivelAtual.Location = new Point(90, 102);
            lblNivelAtual.Size = new Size(230, 23);
            lblNivelAtual.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            lblNivelAtual.ForeColor = Color.FromArgb(0, 86, 170);
            lblNivelAtual.TextAlign = ContentAlignment.MiddleLeft;
            lblProximoNivel.Name = "lblProximoNivel";
            lblProximoNivel.Text = "Pontos por conclusão validada";
            lblProximoNivel.Location = new Point(90, 126);
            lblProximoNivel.Size = new Size(230, 22);
            lblProximoNivel.Font = new Font("Segoe UI", 9f, FontStyle.Regular);
            lblProximoNivel.ForeColor = Color.FromArgb(40, 58, 80);
            lblProximoNivel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // grpRecompensa
            //
            grpRecompensa.Name = "grpRecompensa";
            grpRecompensa.Text = "Próxima Recompensa";
            grpRecompensa.Dock = DockStyle.Fill;
            grpRecompensa.BackColor = Color.White;
            grpRecompensa.ForeColor = Color.FromArgb(8, 30, 72);
            grpRecompensa.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            grpRecompensa.Margin = new Padding(6);
            grpRecompensa.Padding = new Padding(12);
            grpRecompensa.Controls.Add(lblIconeRecompensa);
            grpRecompensa.Controls.Add(lblTituloRecompensa);
            grpRecompensa.Controls.Add(lblFaltamPontos);
            grpRecompensa.Controls.Add(prgRecompensa);
            grpRecompensa.Controls.Add(lblProgressoRecompensa);
            lblIconeRecompensa.Name = "lblIconeRecompensa";
            lblIconeRecompensa.Text = "□";
            lblIconeRecompensa.Location = new Point(16, 38);
            lblIconeRecompensa.Size = new Size(60, 60);
            lblIconeRecompensa.Font = new Font("Segoe UI", 26f, FontStyle.Bold);
            lblIconeRecompensa.ForeColor = Color.FromArgb(0, 86, 170);
            lblIconeRecompensa.TextAlign = ContentAlignment.MiddleCenter;
            lblIconeRecompensa.BackColor = Color.FromArgb(226, 240, 255);
            lblTituloRecompensa.Name = "lblTituloRecompensa";
            lblTituloRecompensa.Text = "Guia de Formação de Preço";
            lblTituloRecompensa.Location = new Point(90, 29);
            lblTituloRecompensa.Size = new Size(220, 47);
            lblTituloRecompensa.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            lblTituloRecompensa.ForeColor = Color.FromArgb(8, 30, 72);
            lblTituloRecompensa.TextAlign = ContentAlignment.MiddleLeft;
            lblFaltamPontos.Name = "lblFaltamPontos";
            lblFaltamPontos.Text = "Missão: +30 pontos";
            lblFaltamPontos.Location = new Point(90, 78);
            lblFaltamPontos.Size = new Size(210, 22);
            lblFaltamPontos.Font = new Font("Segoe UI", 10f, FontStyle.Regular);
            lblFaltamPontos.ForeColor = Color.FromArgb(40, 58, 80);
            lblFaltamPontos.TextAlign = ContentAlignment.MiddleLeft;
            prgRecompensa.Name = "prgRecompensa";
            prgRecompensa.Location = new Point(94, 111);
            prgRecompensa.Size = new Size(146, 18);
            prgRecompensa.Maximum = 500;
            lblProgressoRecompensa.Name = "lblProgressoRecompensa";
            lblProgressoRecompensa.Text = "--";
            lblProgressoRecompensa.Location = new Point(246, 111);
            lblProgressoRecompensa.Size = new Size(68, 18);
            lblProgressoRecompensa.Font = new Font("Segoe UI", 9f, FontStyle.Regular);
            lblProgressoRecompensa.ForeColor = Color.FromArgb(40, 58, 80);
            lblProgressoRecompensa.TextAlign = ContentAlignment.MiddleLeft;
            //
            // grpImpacto
            //
            grpImpacto.Name = "grpImpacto";
            grpImpacto.Text = "Diagnóstico da missão";
            grpImpacto.Dock = DockStyle.Fill;
            grpImpacto.BackColor = Color.White;
            grpImpacto.ForeColor = Color.FromArgb(8, 30, 72);
            grpImpacto.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            grpImpacto.Margin = new Padding(6);
            grpImpacto.Padding = new Padding(12);
            grpImpacto.Controls.Add(lblIconeImpacto);
            grpImpacto.Controls.Add(lblImpactoValor);
            grpImpacto.Controls.Add(lblImpactoDescricao);
            grpImpacto.Controls.Add(lblImpactoEstoque);
            grpImpacto.Controls.Add(lblImpactoCusto);
            grpImpacto.Controls.Add(lblImpactoParados);
            lblIconeImpacto.Name = "lblIconeImpacto";
            lblIconeImpacto.Text = "↗";
            lblIconeImpacto.Location = new Point(16, 38);
            lblIconeImpacto.Size = new Size(60, 60);
            lblIconeImpacto.Font = new Font("Segoe UI", 26f, FontStyle.Bold);
            lblIconeImpacto.ForeColor = Color.FromArgb(20, 130, 45);
            lblIconeImpacto.TextAlign = ContentAlignment.MiddleCenter;
            lblIconeImpacto.BackColor = Color.FromArgb(225, 246, 234);
            lblImpactoValor.Name = "lblImpactoValor";
            lblImpactoValor.Text = "--";
            lblImpactoValor.Location = new Point(90, 23);
            lblImpactoValor.Size = new Size(220, 38);
            lblImpactoValor.Font = new Font("Segoe UI", 22f, FontStyle.Bold);
            lblImpactoValor.ForeColor = Color.FromArgb(20, 130, 45);
            lblImpactoValor.TextAlign = ContentAlignment.MiddleLeft;
            lblImpactoDescricao.Name = "lblImpactoDescricao";
            lblImpactoDescricao.Text = "produtos ativos sem custo";
            lblImpactoDescricao.Location = new Point(90, 61);
            lblImpactoDescricao.Size = new Size(220, 20);
            lblImpactoDescricao.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            lblImpactoDescricao.ForeColor = Color.FromArgb(20, 130, 45);
            lblImpactoDescricao.TextAlign = ContentAlignment.MiddleLeft;
            lblImpactoEstoque.Name = "lblImpactoEstoque";
            lblImpactoEstoque.Text = "Aguardando consulta";
            lblImpactoEstoque.Location = new Point(90, 82);
            lblImpactoEstoque.Size = new Size(220, 64);
            lblImpactoEstoque.Font = new Font("Segoe UI", 9f, FontStyle.Regular);
            lblImpactoEstoque.ForeColor = Color.FromArgb(180, 40, 40);
            lblImpactoEstoque.TextAlign = ContentAlignment.MiddleLeft;
            lblImpactoCusto.Name = "lblImpactoCusto";
            lblImpactoCusto.Text = "";
            lblImpactoCusto.Location = new Point(90, 105);
            lblImpactoCusto.Size = new Size(220, 20);
            lblImpactoCusto.Font = new Font("Segoe UI", 9f, FontStyle.Regular);
            lblImpactoCusto.ForeColor = Color.FromArgb(180, 40, 40);
            lblImpactoCusto.TextAlign = ContentAlignment.MiddleLeft;
            lblImpactoParados.Name = "lblImpactoParados";
            lblImpactoParados.Text = "";
            lblImpactoParados.Location = new Point(90, 128);
            lblImpactoParados.Size = new Size(220, 20);
            lblImpactoParados.Font = new Font("Segoe UI", 9f, FontStyle.Regular);
            lblImpactoParados.ForeColor = Color.FromArgb(210, 125, 0);
            lblImpactoParados.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tlpCentro
            //
            tlpCentro.Name = "tlpCentro";
            tlpCentro.Dock = DockStyle.Fill;
            tlpCentro.ColumnCount = 2;
            tlpCentro.RowCount = 1;
            tlpCentro.Margin = new Padding(0);
            tlpCentro.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66f));
            tlpCentro.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34f));
            tlpCentro.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpCentro.Controls.Add(grpMissoes, 0, 0);
            tlpCentro.Controls.Add(grpDica, 1, 0);
            //
            // grpMissoes
            //
            grpMissoes.Name = "grpMissoes";
            grpMissoes.Text = "Missões Recomendadas";
            grpMissoes.Dock = DockStyle.Fill;
            grpMissoes.BackColor = Color.White;
            grpMissoes.ForeColor = Color.FromArgb(8, 30, 72);
            grpMissoes.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            grpMissoes.Margin = new Padding(6);
            grpMissoes.Padding = new Padding(12);
            grpMissoes.Controls.Add(tlpDetalhesMissao);
            //
            // dgvMissoes
            //
            dgvMissoes.Name = "dgvMissoes";
            dgvMissoes.Dock = DockStyle.Fill;
            dgvMissoes.BackgroundColor = Color.White;
            dgvMissoes.BorderStyle = BorderStyle.None;
            dgvMissoes.ReadOnly = true;
            dgvMissoes.AllowUserToAddRows = false;
            dgvMissoes.AllowUserToDeleteRows = false;
            dgvMissoes.AllowUserToResizeRows = false;
            dgvMissoes.RowHeadersVisible = false;
            dgvMissoes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMissoes.MultiSelect = false;
            dgvMissoes.AutoGenerateColumns = false;
            dgvMissoes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvMissoes.EnableHeadersVisualStyles = false;
            dgvMissoes.RowTemplate.Height = 42;
            dgvMissoes.ColumnHeadersHeight = 42;
            dgvMissoes.CellFormatting += dgvMissoes_CellFormatting;
            dgvMissoes.Columns.Add(colPrioridade);
            dgvMissoes.Columns.Add(colRecomendacao);
            dgvMissoes.Columns.Add(colPorQueFazer);
            dgvMissoes.Columns.Add(colPontos);
            colPrioridade.Name = "Prioridade";
            colPrioridade.HeaderText = "Prioridade";
            colPrioridade.DataPropertyName = "Prioridade";
            colPrioridade.FillWeight = 18f;
            colPrioridade.ReadOnly = true;
            colRecomendacao.Name = "Recomendacao";
            colRecomendacao.HeaderText = "Recomendação";
            colRecomendacao.DataPropertyName = "Recomendação";
            colRecomendacao.FillWeight = 36f;
            colRecomendacao.ReadOnly = true;
            colPorQueFazer.Name = "PorQueFazer";
            colPorQueFazer.HeaderText = "Por que fazer";
            colPorQueFazer.DataPropertyName = "Por que fazer";
            colPorQueFazer.FillWeight = 32f;
            colPorQueFazer.ReadOnly = true;
            colPontos.Name = "Pontos";
            colPontos.HeaderText = "Pontos";
            colPontos.DataPropertyName = "Pontos";
            colPontos.FillWeight = 14f;
            colPontos.ReadOnly = true;
            //
            // tlpDetalhesMissao
            //
            tlpDetalhesMissao.Name = "tlpDetalhesMissao";
            tlpDetalhesMissao.Dock = DockStyle.Fill;
            tlpDetalhesMissao.ColumnCount = 1;
            tlpDetalhesMissao.RowCount = 4;
            tlpDetalhesMissao.Margin = new Padding(0);
            tlpDetalhesMissao.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlpDetalhesMissao.RowStyles.Add(new RowStyle(SizeType.Absolute, 100f));
            tlpDetalhesMissao.RowStyles.Add(new RowStyle(SizeType.Absolute, 104f));
            tlpDetalhesMissao.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpDetalhesMissao.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            tlpDetalhesMissao.Controls.Add(dgvMissoes, 0, 0);
            tlpDetalhesMissao.Controls.Add(pnlOrientacao, 0, 1);
            tlpDetalhesMissao.Controls.Add(dgvProdutosMissao, 0, 2);
            tlpDetalhesMissao.Controls.Add(lblQuantidadeDetalhes, 0, 3);
            //
            // pnlOrientacao
            //
            pnlOrientacao.Name = "pnlOrientacao";
            pnlOrientacao.Dock = DockStyle.Fill;
            pnlOrientacao.Padding = new Padding(4, 8, 4, 8);
            pnlOrientacao.Controls.Add(lblOrientacao);
            pnlOrientacao.Controls.Add(lblOrientacaoTitulo);
            lblOrientacaoTitulo.Name = "lblOrientacaoTitulo";
            lblOrientacaoTitulo.Text = "O que fazer";
            lblOrientacaoTitulo.Dock = DockStyle.Top;
            lblOrientacaoTitulo.Height = 26;
            lblOrientacaoTitulo.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            lblOrientacao.Name = "lblOrientacao";
            lblOrientacao.Text = "Aguardando consulta de produtos.";
            lblOrientacao.Dock = DockStyle.Fill;
            lblOrientacao.Font = new Font("Segoe UI", 10f);
            lblQuantidadeDetalhes.Name = "lblQuantidadeDetalhes";
            lblQuantidadeDetalhes.Text = "Aguardando consulta";
            lblQuantidadeDetalhes.Dock = DockStyle.Fill;
            lblQuantidadeDetalhes.Font = new Font("Segoe UI", 9f);
            lblQuantidadeDetalhes.TextAlign = ContentAlignment.MiddleLeft;
            //
            // dgvProdutosMissao
            //
            dgvProdutosMissao.Name = "dgvProdutosMissao";
            dgvProdutosMissao.Dock = DockStyle.Fill;
            dgvProdutosMissao.BackgroundColor = Color.White;
            dgvProdutosMissao.BorderStyle = BorderStyle.None;
            dgvProdutosMissao.AutoGenerateColumns = false;
            dgvProdutosMissao.ReadOnly = true;
            dgvProdutosMissao.AllowUserToAddRows = false;
            dgvProdutosMissao.AllowUserToDeleteRows = false;
            dgvProdutosMissao.RowHeadersVisible = false;
            dgvProdutosMissao.MultiSelect = false;
            dgvProdutosMissao.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvProdutosMissao.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvProdutosMissao.RowTemplate.Height = 32;
            dgvProdutosMissao.Font = new Font("Segoe UI", 9f);
            dgvProdutosMissao.Columns.AddRange(new DataGridViewColumn[] { colProdutoCodigo, colProdutoDescricao, colProdutoCusto, colProdutoVenda });
            estiloValor.Format = "N2";
            estiloValor.NullValue = "--";
            estiloValor.Alignment = DataGridViewContentAlignment.MiddleRight;
            colProdutoCodigo.Name = "colProdutoCodigo";
            colProdutoCodigo.HeaderText = "Código";
            colProdutoCodigo.DataPropertyName = "CodProduto";
            colProdutoCodigo.FillWeight = 15f;
            colProdutoCodigo.ReadOnly = true;
            colProdutoDescricao.Name = "colProdutoDescricao";
            colProdutoDescricao.HeaderText = "Produto";
            colProdutoDescricao.DataPropertyName = "Descricao";
            colProdutoDescricao.FillWeight = 55f;
            colProdutoDescricao.ReadOnly = true;
            colProdutoCusto.Name = "colProdutoCusto";
            colProdutoCusto.HeaderText = "Custo";
            colProdutoCusto.DataPropertyName = "PrecoCusto";
            colProdutoCusto.FillWeight = 15f;
            colProdutoCusto.ReadOnly = true;
            colProdutoCusto.DefaultCellStyle = estiloValor;
            colProdutoVenda.Name = "colProdutoVenda";
            colProdutoVenda.HeaderText = "Venda";
            colProdutoVenda.DataPropertyName = "PrecoVenda";
            colProdutoVenda.FillWeight = 15f;
            colProdutoVenda.ReadOnly = true;
            colProdutoVenda.DefaultCellStyle = estiloValor;
            //
            // grpDica
            //
            grpDica.Name = "grpDica";
            grpDica.Text = "Recompensa da missão";
            grpDica.Dock = DockStyle.Fill;
            grpDica.BackColor = Color.White;
            grpDica.ForeColor = Color.FromArgb(8, 30, 72);
            grpDica.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            grpDica.Margin = new Padding(6);
            grpDica.Padding = new Padding(12);
            grpDica.Controls.Add(lblDicaIcone);
            grpDica.Controls.Add(lblDicaBadge);
            grpDica.Controls.Add(lblDicaTitulo);
            grpDica.Controls.Add(lblDicaTexto);
            lblDicaIcone.Name = "lblDicaIcone";
            lblDicaIcone.Text = "";
            lblDicaIcone.Location = new Point(16, 30);
            lblDicaIcone.Size = new Size(40, 40);
            lblDicaIcone.Font = new Font("Segoe UI", 22f, FontStyle.Bold);
            lblDicaIcone.ForeColor = Color.FromArgb(20, 130, 45);
            lblDicaIcone.TextAlign = ContentAlignment.MiddleLeft;
            lblDicaBadge.Name = "lblDicaBadge";
            lblDicaBadge.Text = "Bloqueada";
            lblDicaBadge.Location = new Point(66, 32);
            lblDicaBadge.Size = new Size(240, 30);
            lblDicaBadge.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            lblDicaBadge.ForeColor = Color.FromArgb(20, 130, 45);
            lblDicaBadge.TextAlign = ContentAlignment.MiddleLeft;
            lblDicaTitulo.Name = "lblDicaTitulo";
            lblDicaTitulo.Text = "Guia de Formação de Preço";
            lblDicaTitulo.Location = new Point(16, 76);
            lblDicaTitulo.Size = new Size(294, 48);
            lblDicaTitulo.Font = new Font("Segoe UI", 12f, FontStyle.Bold);
            lblDicaTitulo.ForeColor = Color.FromArgb(8, 30, 72);
            lblDicaTitulo.TextAlign = ContentAlignment.MiddleLeft;
            lblDicaTexto.Name = "lblDicaTexto";
            lblDicaTexto.Text = "Entenda como usar custo, despesas e margem para revisar os preços dos seus produtos.";
            lblDicaTexto.Location = new Point(16, 128);
            lblDicaTexto.Size = new Size(294, 72);
            lblDicaTexto.Font = new Font("Segoe UI", 10f, FontStyle.Regular);
            lblDicaTexto.ForeColor = Color.FromArgb(40, 58, 80);
            lblDicaTexto.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tlpIndicadores
            //
            tlpIndicadores.Name = "tlpIndicadores";
            tlpIndicadores.Dock = DockStyle.Fill;
            tlpIndicadores.ColumnCount = 4;
            tlpIndicadores.RowCount = 1;
            tlpIndicadores.Margin = new Padding(0);
            tlpIndicadores.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpIndicadores.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpIndicadores.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpIndicadores.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpIndicadores.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpIndicadores.Controls.Add(pnlIndicador0, 0, 0);
            tlpIndicadores.Controls.Add(pnlIndicador1, 1, 0);
            tlpIndicadores.Controls.Add(pnlIndicador2, 2, 0);
            tlpIndicadores.Controls.Add(pnlIndicador3, 3, 0);
            //
            // pnlIndicador0
            //
            pnlIndicador0.Name = "pnlIndicador0";
            pnlIndicador0.Dock = DockStyle.Fill;
            pnlIndicador0.BackColor = Color.White;
            pnlIndicador0.Margin = new Padding(6);
            pnlIndicador0.Controls.Add(lblIndicador0);
            pnlIndicador0.Controls.Add(lblEstoqueCriticoValor);
            lblIndicador0.Name = "lblIndicador0";
            lblIndicador0.Text = "Estoque crítico";
            lblIndicador0.Location = new Point(12, 5);
            lblIndicador0.Size = new Size(215, 22);
            lblIndicador0.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            lblIndicador0.ForeColor = Color.FromArgb(8, 30, 72);
            lblIndicador0.TextAlign = ContentAlignment.MiddleLeft;
            lblEstoqueCriticoValor.Name = "lblEstoqueCriticoValor";
            lblEstoqueCriticoValor.Text = "--";
            lblEstoqueCriticoValor.Location = new Point(12, 29);
            lblEstoqueCriticoValor.Size = new Size(215, 38);
            lblEstoqueCriticoValor.Font = new Font("Segoe UI", 21f, FontStyle.Bold);
            lblEstoqueCriticoValor.ForeColor = Color.FromArgb(200, 30, 30);
            lblEstoqueCriticoValor.TextAlign = ContentAlignment.MiddleLeft;
            //
            // pnlIndicador1
            //
            pnlIndicador1.Name = "pnlIndicador1";
            pnlIndicador1.Dock = DockStyle.Fill;
            pnlIndicador1.BackColor = Color.White;
            pnlIndicador1.Margin = new Padding(6);
            pnlIndicador1.Controls.Add(lblIndicador1);
            pnlIndicador1.Controls.Add(lblSemCustoValor);
            lblIndicador1.Name = "lblIndicador1";
            lblIndicador1.Text = "Sem custo";
            lblIndicador1.Location = new Point(12, 5);
            lblIndicador1.Size = new Size(215, 22);
            lblIndicador1.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            lblIndicador1.ForeColor = Color.FromArgb(8, 30, 72);
            lblIndicador1.TextAlign = ContentAlignment.MiddleLeft;
            lblSemCustoValor.Name = "lblSemCustoValor";
            lblSemCustoValor.Text = "--";
            lblSemCustoValor.Location = new Point(12, 29);
            lblSemCustoValor.Size = new Size(215, 38);
            lblSemCustoValor.Font = new Font("Segoe UI", 21f, FontStyle.Bold);
            lblSemCustoValor.ForeColor = Color.FromArgb(210, 125, 0);
            lblSemCustoValor.TextAlign = ContentAlignment.MiddleLeft;
            //
            // pnlIndicador2
            //
            pnlIndicador2.Name = "pnlIndicador2";
            pnlIndicador2.Dock = DockStyle.Fill;
            pnlIndicador2.BackColor = Color.White;
            pnlIndicador2.Margin = new Padding(6);
            pnlIndicador2.Controls.Add(lblIndicador2);
            pnlIndicador2.Controls.Add(lblProdutosParadosValor);
            lblIndicador2.Name = "lblIndicador2";
            lblIndicador2.Text = "Parados";
            lblIndicador2.Location = new Point(12, 5);
            lblIndicador2.Size = new Size(215, 22);
            lblIndicador2.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            lblIndicador2.ForeColor = Color.FromArgb(8, 30, 72);
            lblIndicador2.TextAlign = ContentAlignment.MiddleLeft;
            lblProdutosParadosValor.Name = "lblProdutosParadosValor";
            lblProdutosParadosValor.Text = "--";
            lblProdutosParadosValor.Location = new Point(12, 29);
            lblProdutosParadosValor.Size = new Size(215, 38);
            lblProdutosParadosValor.Font = new Font("Segoe UI", 21f, FontStyle.Bold);
            lblProdutosParadosValor.ForeColor = Color.FromArgb(210, 125, 0);
            lblProdutosParadosValor.TextAlign = ContentAlignment.MiddleLeft;
            //
            // pnlIndicador3
            //
            pnlIndicador3.Name = "pnlIndicador3";
            pnlIndicador3.Dock = DockStyle.Fill;
            pnlIndicador3.BackColor = Color.White;
            pnlIndicador3.Margin = new Padding(6);
            pnlIndicador3.Controls.Add(lblIndicador3);
            pnlIndicador3.Controls.Add(lblMetaSemanaValor);
            lblIndicador3.Name = "lblIndicador3";
            lblIndicador3.Text = "Meta da semana";
            lblIndicador3.Location = new Point(12, 5);
            lblIndicador3.Size = new Size(215, 22);
            lblIndicador3.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            lblIndicador3.ForeColor = Color.FromArgb(8, 30, 72);
            lblIndicador3.TextAlign = ContentAlignment.MiddleLeft;
            lblMetaSemanaValor.Name = "lblMetaSemanaValor";
            lblMetaSemanaValor.Text = "--";
            lblMetaSemanaValor.Location = new Point(12, 29);
            lblMetaSemanaValor.Size = new Size(215, 38);
            lblMetaSemanaValor.Font = new Font("Segoe UI", 21f, FontStyle.Bold);
            lblMetaSemanaValor.ForeColor = Color.FromArgb(20, 130, 45);
            lblMetaSemanaValor.TextAlign = ContentAlignment.MiddleLeft;
            //
            // estilos da grade de missões
            //
            estiloCabecalho.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            estiloCabecalho.BackColor = Color.FromArgb(232, 238, 245);
            estiloCabecalho.ForeColor = Color.FromArgb(20, 35, 55);
            estiloCabecalho.WrapMode = DataGridViewTriState.True;
            dgvMissoes.ColumnHeadersDefaultCellStyle = estiloCabecalho;
            estiloCelula.Font = new Font("Segoe UI", 9f);
            estiloCelula.SelectionBackColor = Color.FromArgb(226, 240, 255);
            estiloCelula.SelectionForeColor = Color.FromArgb(8, 30, 72);
            estiloCelula.WrapMode = DataGridViewTriState.True;
            dgvMissoes.DefaultCellStyle = estiloCelula;
            estiloPontos.ForeColor = Color.FromArgb(20, 130, 45);
            estiloPontos.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            colPontos.DefaultCellStyle = estiloPontos;
            //
            // JornadaCrescimento
            //
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1280, 820);
            MinimumSize = new Size(1060, 720);
            Font = new Font("Segoe UI", 9f);
            BackColor = Color.FromArgb(238, 243, 247);
            Name = "JornadaCrescimento";
            Text = "ObvaNo - Jornada de Crescimento";
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            Controls.Add(pnlConteudo);
            Controls.Add(statusPrincipal);
            Load += JornadaCrescimento_Load;
            statusPrincipal.ResumeLayout(false);
            statusPrincipal.PerformLayout();
            pnlConteudo.ResumeLayout(false);
            tlpPrincipal.ResumeLayout(false);
            pnlCabecalho.ResumeLayout(false);
            tlpResumo.ResumeLayout(false);
            grpScore.ResumeLayout(false);
            grpRecompensa.ResumeLayout(false);
            grpImpacto.ResumeLayout(false);
            tlpCentro.ResumeLayout(false);
            grpMissoes.ResumeLayout(false);
            grpDica.ResumeLayout(false);
            tlpIndicadores.ResumeLayout(false);
            pnlIndicador0.ResumeLayout(false);
            pnlIndicador1.ResumeLayout(false);
            pnlIndicador2.ResumeLayout(false);
            pnlIndicador3.ResumeLayout(false);
            ((ISupportInitialize)dgvMissoes).EndInit();
            tlpDetalhesMissao.ResumeLayout(false);
            pnlOrientacao.ResumeLayout(false);
            ((ISupportInitialize)dgvProdutosMissao).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
