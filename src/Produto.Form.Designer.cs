// Designer part of the product register (Produto): the controls its code names, laid out in
// tabs (general data, prices and promotion, taxes, stock, suppliers and EAN, scale, consumer
// button, image, vehicle), with the existing handlers wired by name. Produto.Designer.cs is
// ordinary code of the form, not this part.

namespace Principal
{
    partial class Produto
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excluirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opcoesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produtosemPromocaoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preçosPorEmpresaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.estoquePorEmpresaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entradasPorProdutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acertarEstoqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.validadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extratoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicarProdutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logDeAlteraçãoDePreçoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolGravar = new System.Windows.Forms.ToolStripButton();
            this.toolBuscar = new System.Windows.Forms.ToolStripButton();
            this.toolExcluir = new System.Windows.Forms.ToolStripButton();
            this.toolLimpar = new System.Windows.Forms.ToolStripButton();
            this.toolInformacoes = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txbCodigo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbEAN = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbDescricao = new System.Windows.Forms.TextBox();
            this.chkInativo = new System.Windows.Forms.CheckBox();
            this.txbProd = new System.Windows.Forms.TextBox();
            this.lblInformacoesSefaz = new System.Windows.Forms.Label();
            this.tabProduto = new System.Windows.Forms.TabControl();
            this.tabGerais = new System.Windows.Forms.TabPage();
            this.tabPrecos = new System.Windows.Forms.TabPage();
            this.tabTributacao = new System.Windows.Forms.TabPage();
            this.tabEstoque = new System.Windows.Forms.TabPage();
            this.tabFornecedores = new System.Windows.Forms.TabPage();
            this.tabBalanca = new System.Windows.Forms.TabPage();
            this.tabConsumer = new System.Windows.Forms.TabPage();
            this.tabImagem = new System.Windows.Forms.TabPage();
            this.tabVeiculo = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbDescricaoResumida = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbCodFabricante = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txbUnidade = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txbDescricaoCompleta = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbTipoProduto = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txbCodSecao = new System.Windows.Forms.TextBox();
            this.txbSecao = new System.Windows.Forms.TextBox();
            this.btnSecao = new System.Windows.Forms.Button();
            this.btnCadastroSecao = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txbCodFamilia = new System.Windows.Forms.TextBox();
            this.txbNomeFamilia = new System.Windows.Forms.TextBox();
            this.btnFamilia = new System.Windows.Forms.Button();
            this.btnCadastroFamilia = new System.Windows.Forms.Button();
            this.btnNovaFamilia = new System.Windows.Forms.Button();
            this.btnConsultaProduto = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txbPrecoCusto = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txbMargem = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txbPrecoVenda = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txbMargemRealVenda = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txbMargemPrazo = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txbPrecoPrazo = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txbMargemRealVendaPrazo = new System.Windows.Forms.TextBox();
            this.btnSugestaoPreco = new System.Windows.Forms.Button();
            this.btnSimulaPreco = new System.Windows.Forms.Button();
            this.btnPrecosEmpresas = new System.Windows.Forms.Button();
            this.rtbLog = new System.Windows.Forms.RichTextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txbNCM = new System.Windows.Forms.TextBox();
            this.txbDescricaoNCM = new System.Windows.Forms.TextBox();
            this.btnCadNCM = new System.Windows.Forms.Button();
            this.lblNCMValido = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txbCEST = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbCSTPISCOFINS = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txbCodTributacao = new System.Windows.Forms.TextBox();
            this.txbNomeTributacao = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txbPrecoPromocao = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txbDataInicialPromocao = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txbDataFinalPromocao = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txbCodPromocao = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txbMargemMarkupPromocao = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txbMargemRealPromocao = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkDiferenciaGelado = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txbPrecoDiferenciaGelado = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cmbFormaPagamento = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txbValorAcrescimoDesconto = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.dgvDescontoAcrescimo = new System.Windows.Forms.DataGridView();
            this.FormaPagamentoDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValorDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txbCodCSTIBSCBS = new System.Windows.Forms.TextBox();
            this.txbDescricaoCSTIBSCBS = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txbCodClassTrib = new System.Windows.Forms.TextBox();
            this.txbDescricaoClassTrib = new System.Windows.Forms.TextBox();
            this.btnConsultarGTIN = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txbCodProdutoANP = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txbDescricaoProdutoANP = new System.Windows.Forms.TextBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txbEstoque = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txbEstoqueMinimo = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txbEstoqueMaximo = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txbMediaVendas = new System.Windows.Forms.TextBox();
            this.lblEstoqueCongelado = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.txbCorredor = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txbPrateleira = new System.Windows.Forms.TextBox();
            this.btnAcertarEstoque = new System.Windows.Forms.Button();
            this.btnEstoqueEmpresa = new System.Windows.Forms.Button();
            this.btnBuscarEntradas = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txbDataUltimaEntrada = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txbCustoUltimaEntrada = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txbUsuarioUltimaEntrada = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txbFornecedorUltimaEntrada = new System.Windows.Forms.TextBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.chkPermiteDecimal = new System.Windows.Forms.CheckBox();
            this.chkImprimirFicha = new System.Windows.Forms.CheckBox();
            this.chkEnviaForcaVendas = new System.Windows.Forms.CheckBox();
            this.chkUsoContinuo = new System.Windows.Forms.CheckBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txbDiasUsoContinuo = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txbCodVasilhame = new System.Windows.Forms.TextBox();
            this.txbNomeVasilhame = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.label47 = new System.Windows.Forms.Label();
            this.txbQuantidadeEmbalagem = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txbCodPontoImpressao = new System.Windows.Forms.TextBox();
            this.txbNomePontoImpressao = new System.Windows.Forms.TextBox();
            this.btnNovoPontoImpressao = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txbCodFornecedor = new System.Windows.Forms.TextBox();
            this.txbFornecedor = new System.Windows.Forms.TextBox();
            this.btnInserirFornecedor = new System.Windows.Forms.Button();
            this.btnExcluirProdutoFornecedor = new System.Windows.Forms.Button();
            this.dgvProdutoFornecedor = new System.Windows.Forms.DataGridView();
            this.CodigoPF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodProdutoFornecedorPF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodFornecedorPF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NomeFornecedorPF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuantidadeEmbalagemPF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.dgvEAN = new System.Windows.Forms.DataGridView();
            this.EANCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.chkProdutoBalanca = new System.Windows.Forms.CheckBox();
            this.radioPeso = new System.Windows.Forms.RadioButton();
            this.radioUnidade = new System.Windows.Forms.RadioButton();
            this.label50 = new System.Windows.Forms.Label();
            this.txbCodigoBal = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txbDescricaoBalanca = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txbDiasValidade = new System.Windows.Forms.TextBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.chkBotaoConsumer = new System.Windows.Forms.CheckBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txbDescricaoConsumer = new System.Windows.Forms.TextBox();
            this.picImagemProduto = new System.Windows.Forms.PictureBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txbLinkImagem = new System.Windows.Forms.TextBox();
            this.btnBaixarImagem = new System.Windows.Forms.Button();
            this.btnAdicionarComputador = new System.Windows.Forms.Button();
            this.btnLimparImagem = new System.Windows.Forms.Button();
            this.btnImagemPromocional = new System.Windows.Forms.Button();
            this.linkVideoTutorial = new System.Windows.Forms.LinkLabel();
            this.label55 = new System.Windows.Forms.Label();
            this.txbMarca = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txbModelo = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txbAno = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txbChassi = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txbMotor = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txbFrota = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txbVersao = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txbCor = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolUsuariodata = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabProduto.SuspendLayout();
            this.tabGerais.SuspendLayout();
            this.tabPrecos.SuspendLayout();
            this.tabTributacao.SuspendLayout();
            this.tabEstoque.SuspendLayout();
            this.tabFornecedores.SuspendLayout();
            this.tabBalanca.SuspendLayout();
            this.tabConsumer.SuspendLayout();
            this.tabImagem.SuspendLayout();
            this.tabVeiculo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDescontoAcrescimo)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutoFornecedor)).BeginInit();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEAN)).BeginInit();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImagemProduto)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolStripMenuItem,
            this.opcoesToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Size = new System.Drawing.Size(980, 24);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 0;
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salvarToolStripMenuItem,
            this.excluirToolStripMenuItem,
            this.clienteToolStripMenuItem});
            this.menuToolStripMenuItem.Text = "Acesso";
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            // 
            // salvarToolStripMenuItem
            // 
            this.salvarToolStripMenuItem.Text = "Salvar";
            this.salvarToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.salvarToolStripMenuItem.Name = "salvarToolStripMenuItem";
            this.salvarToolStripMenuItem.Click += new System.EventHandler(this.salvarToolStripMenuItem_Click);
            // 
            // excluirToolStripMenuItem
            // 
            this.excluirToolStripMenuItem.Text = "Excluir";
            this.excluirToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.excluirToolStripMenuItem.Name = "excluirToolStripMenuItem";
            this.excluirToolStripMenuItem.Click += new System.EventHandler(this.excluirToolStripMenuItem_Click);
            // 
            // clienteToolStripMenuItem
            // 
            this.clienteToolStripMenuItem.Text = "Localizar";
            this.clienteToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.clienteToolStripMenuItem.Name = "clienteToolStripMenuItem";
            this.clienteToolStripMenuItem.Click += new System.EventHandler(this.clienteToolStripMenuItem_Click);
            // 
            // opcoesToolStripMenuItem
            // 
            this.opcoesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.produtosemPromocaoToolStripMenuItem,
            this.preçosPorEmpresaToolStripMenuItem,
            this.estoquePorEmpresaToolStripMenuItem,
            this.entradasPorProdutoToolStripMenuItem,
            this.acertarEstoqueToolStripMenuItem,
            this.validadeToolStripMenuItem,
            this.extratoToolStripMenuItem,
            this.duplicarProdutoToolStripMenuItem,
            this.logDeAlteraçãoDePreçoToolStripMenuItem});
            this.opcoesToolStripMenuItem.Text = "Opções";
            this.opcoesToolStripMenuItem.Name = "opcoesToolStripMenuItem";
            // 
            // produtosemPromocaoToolStripMenuItem
            // 
            this.produtosemPromocaoToolStripMenuItem.Text = "Produtos em Promoção";
            this.produtosemPromocaoToolStripMenuItem.Name = "produtosemPromocaoToolStripMenuItem";
            this.produtosemPromocaoToolStripMenuItem.Click += new System.EventHandler(this.produtosemPromocaoToolStripMenuItem_Click);
            // 
            // preçosPorEmpresaToolStripMenuItem
            // 
            this.preçosPorEmpresaToolStripMenuItem.Text = "Preços por Empresa";
            this.preçosPorEmpresaToolStripMenuItem.Name = "preçosPorEmpresaToolStripMenuItem";
            this.preçosPorEmpresaToolStripMenuItem.Click += new System.EventHandler(this.preçosPorEmpresaToolStripMenuItem_Click);
            // 
            // estoquePorEmpresaToolStripMenuItem
            // 
            this.estoquePorEmpresaToolStripMenuItem.Text = "Estoque por Empresa";
            this.estoquePorEmpresaToolStripMenuItem.Name = "estoquePorEmpresaToolStripMenuItem";
            this.estoquePorEmpresaToolStripMenuItem.Click += new System.EventHandler(this.estoquePorEmpresaToolStripMenuItem_Click);
            // 
            // entradasPorProdutoToolStripMenuItem
            // 
            this.entradasPorProdutoToolStripMenuItem.Text = "Entradas por Produto";
            this.entradasPorProdutoToolStripMenuItem.Name = "entradasPorProdutoToolStripMenuItem";
            this.entradasPorProdutoToolStripMenuItem.Click += new System.EventHandler(this.entradasPorProdutoToolStripMenuItem_Click);
            // 
            // acertarEstoqueToolStripMenuItem
            // 
            this.acertarEstoqueToolStripMenuItem.Text = "Acertar Estoque";
            this.acertarEstoqueToolStripMenuItem.Name = "acertarEstoqueToolStripMenuItem";
            this.acertarEstoqueToolStripMenuItem.Click += new System.EventHandler(this.acertarEstoqueToolStripMenuItem_Click);
            // 
            // validadeToolStripMenuItem
            // 
            this.validadeToolStripMenuItem.Text = "Validade";
            this.validadeToolStripMenuItem.Name = "validadeToolStripMenuItem";
            this.validadeToolStripMenuItem.Click += new System.EventHandler(this.validadeToolStripMenuItem_Click);
            // 
            // extratoToolStripMenuItem
            // 
            this.extratoToolStripMenuItem.Text = "Extrato";
            this.extratoToolStripMenuItem.Name = "extratoToolStripMenuItem";
            this.extratoToolStripMenuItem.Click += new System.EventHandler(this.extratoToolStripMenuItem_Click);
            // 
            // duplicarProdutoToolStripMenuItem
            // 
            this.duplicarProdutoToolStripMenuItem.Text = "Duplicar Produto";
            this.duplicarProdutoToolStripMenuItem.Name = "duplicarProdutoToolStripMenuItem";
            this.duplicarProdutoToolStripMenuItem.Click += new System.EventHandler(this.duplicarProdutoToolStripMenuItem_Click);
            // 
            // logDeAlteraçãoDePreçoToolStripMenuItem
            // 
            this.logDeAlteraçãoDePreçoToolStripMenuItem.Text = "Log de Alteração de Preço";
            this.logDeAlteraçãoDePreçoToolStripMenuItem.Name = "logDeAlteraçãoDePreçoToolStripMenuItem";
            this.logDeAlteraçãoDePreçoToolStripMenuItem.Click += new System.EventHandler(this.logDeAlteraçãoDePreçoToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolGravar,
            this.toolBuscar,
            this.toolExcluir,
            this.toolLimpar,
            this.toolInformacoes});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Size = new System.Drawing.Size(980, 25);
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolGravar
            // 
            this.toolGravar.Text = "Gravar";
            this.toolGravar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolGravar.ToolTipText = "Gravar";
            this.toolGravar.Name = "toolGravar";
            this.toolGravar.Click += new System.EventHandler(this.salvarToolStripMenuItem_Click);
            // 
            // toolBuscar
            // 
            this.toolBuscar.Text = "Localizar";
            this.toolBuscar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolBuscar.ToolTipText = "Localizar";
            this.toolBuscar.Name = "toolBuscar";
            this.toolBuscar.Click += new System.EventHandler(this.clienteToolStripMenuItem_Click);
            // 
            // toolExcluir
            // 
            this.toolExcluir.Text = "Excluir";
            this.toolExcluir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolExcluir.ToolTipText = "Excluir";
            this.toolExcluir.Name = "toolExcluir";
            this.toolExcluir.Click += new System.EventHandler(this.excluirToolStripMenuItem_Click);
            // 
            // toolLimpar
            // 
            this.toolLimpar.Text = "Limpar";
            this.toolLimpar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolLimpar.ToolTipText = "Limpar";
            this.toolLimpar.Name = "toolLimpar";
            this.toolLimpar.Click += new System.EventHandler(this.toolLimpar_Click);
            // 
            // toolInformacoes
            // 
            this.toolInformacoes.Text = "Ajuda";
            this.toolInformacoes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolInformacoes.ToolTipText = "Ajuda";
            this.toolInformacoes.Name = "toolInformacoes";
            this.toolInformacoes.Click += new System.EventHandler(this.toolInformacoes_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblInformacoesSefaz);
            this.panel1.Controls.Add(this.txbProd);
            this.panel1.Controls.Add(this.chkInativo);
            this.panel1.Controls.Add(this.txbDescricao);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txbEAN);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txbCodigo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(5, 52);
            this.panel1.Size = new System.Drawing.Size(960, 68);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Text = "Código";
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.TabIndex = 3;
            // 
            // txbCodigo
            // 
            this.txbCodigo.Location = new System.Drawing.Point(8, 22);
            this.txbCodigo.Size = new System.Drawing.Size(80, 20);
            this.txbCodigo.Name = "txbCodigo";
            this.txbCodigo.TabIndex = 4;
            this.txbCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbCodigo_KeyDown_1);
            this.txbCodigo.Leave += new System.EventHandler(this.txbCodigo_Leave);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(96, 6);
            this.label2.Text = "Código de Barras (EAN)";
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.TabIndex = 5;
            // 
            // txbEAN
            // 
            this.txbEAN.Location = new System.Drawing.Point(96, 22);
            this.txbEAN.Size = new System.Drawing.Size(140, 20);
            this.txbEAN.MaxLength = 14;
            this.txbEAN.Name = "txbEAN";
            this.txbEAN.TabIndex = 6;
            this.txbEAN.Leave += new System.EventHandler(this.txbEAN_Leave_1);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(244, 6);
            this.label3.Text = "Descrição";
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.TabIndex = 7;
            // 
            // txbDescricao
            // 
            this.txbDescricao.Location = new System.Drawing.Point(244, 22);
            this.txbDescricao.Size = new System.Drawing.Size(440, 20);
            this.txbDescricao.MaxLength = 120;
            this.txbDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbDescricao.Name = "txbDescricao";
            this.txbDescricao.TabIndex = 8;
            this.txbDescricao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbDescricao_KeyDown_1);
            this.txbDescricao.Leave += new System.EventHandler(this.txbDescricao_Leave);
            // 
            // chkInativo
            // 
            this.chkInativo.Location = new System.Drawing.Point(700, 24);
            this.chkInativo.Size = new System.Drawing.Size(70, 17);
            this.chkInativo.Text = "Inativo";
            this.chkInativo.AutoSize = true;
            this.chkInativo.UseVisualStyleBackColor = true;
            this.chkInativo.Name = "chkInativo";
            this.chkInativo.TabIndex = 9;
            // 
            // txbProd
            // 
            this.txbProd.Location = new System.Drawing.Point(8, 44);
            this.txbProd.Size = new System.Drawing.Size(676, 20);
            this.txbProd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbProd.BackColor = System.Drawing.SystemColors.Control;
            this.txbProd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.txbProd.ReadOnly = true;
            this.txbProd.TabStop = false;
            this.txbProd.Name = "txbProd";
            this.txbProd.TabIndex = 10;
            // 
            // lblInformacoesSefaz
            // 
            this.lblInformacoesSefaz.Location = new System.Drawing.Point(700, 46);
            this.lblInformacoesSefaz.Size = new System.Drawing.Size(230, 13);
            this.lblInformacoesSefaz.Text = "Dados fiscais da consulta RECEITA/SEFAZ";
            this.lblInformacoesSefaz.AutoSize = true;
            this.lblInformacoesSefaz.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblInformacoesSefaz.Visible = false;
            this.lblInformacoesSefaz.Name = "lblInformacoesSefaz";
            this.lblInformacoesSefaz.TabIndex = 11;
            // 
            // tabProduto
            // 
            this.tabProduto.Controls.Add(this.tabGerais);
            this.tabProduto.Controls.Add(this.tabPrecos);
            this.tabProduto.Controls.Add(this.tabTributacao);
            this.tabProduto.Controls.Add(this.tabEstoque);
            this.tabProduto.Controls.Add(this.tabFornecedores);
            this.tabProduto.Controls.Add(this.tabBalanca);
            this.tabProduto.Controls.Add(this.tabConsumer);
            this.tabProduto.Controls.Add(this.tabImagem);
            this.tabProduto.Controls.Add(this.tabVeiculo);
            this.tabProduto.Location = new System.Drawing.Point(5, 124);
            this.tabProduto.Size = new System.Drawing.Size(960, 470);
            this.tabProduto.Name = "tabProduto";
            this.tabProduto.TabIndex = 12;
            // 
            // tabGerais
            // 
            this.tabGerais.Controls.Add(this.groupBox4);
            this.tabGerais.Controls.Add(this.groupBox3);
            this.tabGerais.Controls.Add(this.groupBox2);
            this.tabGerais.Controls.Add(this.groupBox1);
            this.tabGerais.Text = "Dados Gerais";
            this.tabGerais.Padding = new System.Windows.Forms.Padding(3);
            this.tabGerais.UseVisualStyleBackColor = true;
            this.tabGerais.Name = "tabGerais";
            // 
            // tabPrecos
            // 
            this.tabPrecos.Controls.Add(this.groupBox7);
            this.tabPrecos.Controls.Add(this.groupBox6);
            this.tabPrecos.Controls.Add(this.groupBox5);
            this.tabPrecos.Text = "Preços e Promoção";
            this.tabPrecos.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrecos.UseVisualStyleBackColor = true;
            this.tabPrecos.Name = "tabPrecos";
            // 
            // tabTributacao
            // 
            this.tabTributacao.Controls.Add(this.groupBox9);
            this.tabTributacao.Controls.Add(this.groupBox8);
            this.tabTributacao.Text = "Tributação";
            this.tabTributacao.Padding = new System.Windows.Forms.Padding(3);
            this.tabTributacao.UseVisualStyleBackColor = true;
            this.tabTributacao.Name = "tabTributacao";
            // 
            // tabEstoque
            // 
            this.tabEstoque.Controls.Add(this.groupBox12);
            this.tabEstoque.Controls.Add(this.groupBox11);
            this.tabEstoque.Controls.Add(this.groupBox10);
            this.tabEstoque.Text = "Estoque";
            this.tabEstoque.Padding = new System.Windows.Forms.Padding(3);
            this.tabEstoque.UseVisualStyleBackColor = true;
            this.tabEstoque.Name = "tabEstoque";
            // 
            // tabFornecedores
            // 
            this.tabFornecedores.Controls.Add(this.groupBox14);
            this.tabFornecedores.Controls.Add(this.groupBox13);
            this.tabFornecedores.Text = "Fornecedores e EAN";
            this.tabFornecedores.Padding = new System.Windows.Forms.Padding(3);
            this.tabFornecedores.UseVisualStyleBackColor = true;
            this.tabFornecedores.Name = "tabFornecedores";
            // 
            // tabBalanca
            // 
            this.tabBalanca.Controls.Add(this.groupBox15);
            this.tabBalanca.Text = "Balança";
            this.tabBalanca.Padding = new System.Windows.Forms.Padding(3);
            this.tabBalanca.UseVisualStyleBackColor = true;
            this.tabBalanca.Name = "tabBalanca";
            // 
            // tabConsumer
            // 
            this.tabConsumer.Controls.Add(this.groupBox16);
            this.tabConsumer.Text = "Consumer";
            this.tabConsumer.Padding = new System.Windows.Forms.Padding(3);
            this.tabConsumer.UseVisualStyleBackColor = true;
            this.tabConsumer.Name = "tabConsumer";
            // 
            // tabImagem
            // 
            this.tabImagem.Controls.Add(this.linkVideoTutorial);
            this.tabImagem.Controls.Add(this.btnImagemPromocional);
            this.tabImagem.Controls.Add(this.btnLimparImagem);
            this.tabImagem.Controls.Add(this.btnAdicionarComputador);
            this.tabImagem.Controls.Add(this.btnBaixarImagem);
            this.tabImagem.Controls.Add(this.txbLinkImagem);
            this.tabImagem.Controls.Add(this.label54);
            this.tabImagem.Controls.Add(this.picImagemProduto);
            this.tabImagem.Text = "Imagem";
            this.tabImagem.Padding = new System.Windows.Forms.Padding(3);
            this.tabImagem.UseVisualStyleBackColor = true;
            this.tabImagem.Name = "tabImagem";
            // 
            // tabVeiculo
            // 
            this.tabVeiculo.Controls.Add(this.txbCor);
            this.tabVeiculo.Controls.Add(this.label62);
            this.tabVeiculo.Controls.Add(this.txbVersao);
            this.tabVeiculo.Controls.Add(this.label61);
            this.tabVeiculo.Controls.Add(this.txbFrota);
            this.tabVeiculo.Controls.Add(this.label60);
            this.tabVeiculo.Controls.Add(this.txbMotor);
            this.tabVeiculo.Controls.Add(this.label59);
            this.tabVeiculo.Controls.Add(this.txbChassi);
            this.tabVeiculo.Controls.Add(this.label58);
            this.tabVeiculo.Controls.Add(this.txbAno);
            this.tabVeiculo.Controls.Add(this.label57);
            this.tabVeiculo.Controls.Add(this.txbModelo);
            this.tabVeiculo.Controls.Add(this.label56);
            this.tabVeiculo.Controls.Add(this.txbMarca);
            this.tabVeiculo.Controls.Add(this.label55);
            this.tabVeiculo.Text = "Veículo";
            this.tabVeiculo.Padding = new System.Windows.Forms.Padding(3);
            this.tabVeiculo.UseVisualStyleBackColor = true;
            this.tabVeiculo.Name = "tabVeiculo";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbTipoProduto);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txbDescricaoCompleta);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txbUnidade);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txbCodFabricante);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txbDescricaoResumida);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Size = new System.Drawing.Size(465, 150);
            this.groupBox1.Text = "Descrição";
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 13;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 18);
            this.label4.Text = "Descrição Resumida";
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.TabIndex = 14;
            // 
            // txbDescricaoResumida
            // 
            this.txbDescricaoResumida.Location = new System.Drawing.Point(8, 34);
            this.txbDescricaoResumida.Size = new System.Drawing.Size(220, 20);
            this.txbDescricaoResumida.MaxLength = 30;
            this.txbDescricaoResumida.Name = "txbDescricaoResumida";
            this.txbDescricaoResumida.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(236, 18);
            this.label5.Text = "Código do Fabricante";
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.TabIndex = 16;
            // 
            // txbCodFabricante
            // 
            this.txbCodFabricante.Location = new System.Drawing.Point(236, 34);
            this.txbCodFabricante.Size = new System.Drawing.Size(130, 20);
            this.txbCodFabricante.Name = "txbCodFabricante";
            this.txbCodFabricante.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(374, 18);
            this.label6.Text = "Unidade";
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.TabIndex = 18;
            // 
            // txbUnidade
            // 
            this.txbUnidade.Location = new System.Drawing.Point(374, 34);
            this.txbUnidade.Size = new System.Drawing.Size(80, 20);
            this.txbUnidade.MaxLength = 6;
            this.txbUnidade.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbUnidade.Name = "txbUnidade";
            this.txbUnidade.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 60);
            this.label7.Text = "Descrição Completa";
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.TabIndex = 20;
            // 
            // txbDescricaoCompleta
            // 
            this.txbDescricaoCompleta.Location = new System.Drawing.Point(8, 76);
            this.txbDescricaoCompleta.Size = new System.Drawing.Size(330, 40);
            this.txbDescricaoCompleta.Multiline = true;
            this.txbDescricaoCompleta.Name = "txbDescricaoCompleta";
            this.txbDescricaoCompleta.TabIndex = 21;
            this.txbDescricaoCompleta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbDescricaoCompleta_KeyDown);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(346, 60);
            this.label8.Text = "Tipo do Produto";
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.TabIndex = 22;
            // 
            // cmbTipoProduto
            // 
            this.cmbTipoProduto.Items.AddRange(new object[] {
            "1-FINAL",
            "2-MATERIA PRIMA",
            "3-RECEITA",
            "4-DESMEMBRAMENTO"});
            this.cmbTipoProduto.Location = new System.Drawing.Point(346, 76);
            this.cmbTipoProduto.Size = new System.Drawing.Size(108, 21);
            this.cmbTipoProduto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoProduto.FormattingEnabled = true;
            this.cmbTipoProduto.Name = "cmbTipoProduto";
            this.cmbTipoProduto.TabIndex = 23;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnConsultaProduto);
            this.groupBox2.Controls.Add(this.btnNovaFamilia);
            this.groupBox2.Controls.Add(this.btnCadastroFamilia);
            this.groupBox2.Controls.Add(this.btnFamilia);
            this.groupBox2.Controls.Add(this.txbNomeFamilia);
            this.groupBox2.Controls.Add(this.txbCodFamilia);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.btnCadastroSecao);
            this.groupBox2.Controls.Add(this.btnSecao);
            this.groupBox2.Controls.Add(this.txbSecao);
            this.groupBox2.Controls.Add(this.txbCodSecao);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(477, 6);
            this.groupBox2.Size = new System.Drawing.Size(465, 150);
            this.groupBox2.Text = "Classificação";
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 24;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 18);
            this.label9.Text = "Seção";
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.TabIndex = 25;
            // 
            // txbCodSecao
            // 
            this.txbCodSecao.Location = new System.Drawing.Point(8, 34);
            this.txbCodSecao.Size = new System.Drawing.Size(50, 20);
            this.txbCodSecao.ReadOnly = true;
            this.txbCodSecao.TabStop = false;
            this.txbCodSecao.Name = "txbCodSecao";
            this.txbCodSecao.TabIndex = 26;
            // 
            // txbSecao
            // 
            this.txbSecao.Location = new System.Drawing.Point(62, 34);
            this.txbSecao.Size = new System.Drawing.Size(230, 20);
            this.txbSecao.Name = "txbSecao";
            this.txbSecao.TabIndex = 27;
            this.txbSecao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbSecao_KeyDown_1);
            this.txbSecao.Leave += new System.EventHandler(this.txbSecao_Leave);
            // 
            // btnSecao
            // 
            this.btnSecao.Location = new System.Drawing.Point(296, 33);
            this.btnSecao.Size = new System.Drawing.Size(52, 23);
            this.btnSecao.Text = "...";
            this.btnSecao.UseVisualStyleBackColor = true;
            this.btnSecao.Name = "btnSecao";
            this.btnSecao.TabIndex = 28;
            this.btnSecao.Click += new System.EventHandler(this.btnSecao_Click);
            // 
            // btnCadastroSecao
            // 
            this.btnCadastroSecao.Location = new System.Drawing.Point(352, 33);
            this.btnCadastroSecao.Size = new System.Drawing.Size(52, 23);
            this.btnCadastroSecao.Text = "Seção";
            this.btnCadastroSecao.UseVisualStyleBackColor = true;
            this.btnCadastroSecao.Name = "btnCadastroSecao";
            this.btnCadastroSecao.TabIndex = 29;
            this.btnCadastroSecao.Click += new System.EventHandler(this.btnCadastroSecao_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(406, 33);
            this.button1.Size = new System.Drawing.Size(52, 23);
            this.button1.Text = "Categ.";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Name = "button1";
            this.button1.TabIndex = 30;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 62);
            this.label10.Text = "Família";
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.TabIndex = 31;
            // 
            // txbCodFamilia
            // 
            this.txbCodFamilia.Location = new System.Drawing.Point(8, 78);
            this.txbCodFamilia.Size = new System.Drawing.Size(50, 20);
            this.txbCodFamilia.ReadOnly = true;
            this.txbCodFamilia.TabStop = false;
            this.txbCodFamilia.Name = "txbCodFamilia";
            this.txbCodFamilia.TabIndex = 32;
            // 
            // txbNomeFamilia
            // 
            this.txbNomeFamilia.Location = new System.Drawing.Point(62, 78);
            this.txbNomeFamilia.Size = new System.Drawing.Size(230, 20);
            this.txbNomeFamilia.Name = "txbNomeFamilia";
            this.txbNomeFamilia.TabIndex = 33;
            this.txbNomeFamilia.Leave += new System.EventHandler(this.txbNomeFamilia_Leave);
            // 
            // btnFamilia
            // 
            this.btnFamilia.Location = new System.Drawing.Point(296, 77);
            this.btnFamilia.Size = new System.Drawing.Size(52, 23);
            this.btnFamilia.Text = "Família";
            this.btnFamilia.UseVisualStyleBackColor = true;
            this.btnFamilia.Name = "btnFamilia";
            this.btnFamilia.TabIndex = 34;
            this.btnFamilia.Click += new System.EventHandler(this.btnFamilia_Click);
            // 
            // btnCadastroFamilia
            // 
            this.btnCadastroFamilia.Location = new System.Drawing.Point(352, 77);
            this.btnCadastroFamilia.Size = new System.Drawing.Size(52, 23);
            this.btnCadastroFamilia.Text = "Editar";
            this.btnCadastroFamilia.UseVisualStyleBackColor = true;
            this.btnCadastroFamilia.Name = "btnCadastroFamilia";
            this.btnCadastroFamilia.TabIndex = 35;
            this.btnCadastroFamilia.Click += new System.EventHandler(this.btnCadastroFamilia_Click);
            // 
            // btnNovaFamilia
            // 
            this.btnNovaFamilia.Location = new System.Drawing.Point(406, 77);
            this.btnNovaFamilia.Size = new System.Drawing.Size(52, 23);
            this.btnNovaFamilia.Text = "Nova";
            this.btnNovaFamilia.UseVisualStyleBackColor = true;
            this.btnNovaFamilia.Name = "btnNovaFamilia";
            this.btnNovaFamilia.TabIndex = 36;
            this.btnNovaFamilia.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // btnConsultaProduto
            // 
            this.btnConsultaProduto.Location = new System.Drawing.Point(8, 112);
            this.btnConsultaProduto.Size = new System.Drawing.Size(140, 23);
            this.btnConsultaProduto.Text = "Consulta do Produto";
            this.btnConsultaProduto.UseVisualStyleBackColor = true;
            this.btnConsultaProduto.Name = "btnConsultaProduto";
            this.btnConsultaProduto.TabIndex = 37;
            this.btnConsultaProduto.Click += new System.EventHandler(this.btnConsultaProduto_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rtbLog);
            this.groupBox3.Controls.Add(this.btnPrecosEmpresas);
            this.groupBox3.Controls.Add(this.btnSimulaPreco);
            this.groupBox3.Controls.Add(this.btnSugestaoPreco);
            this.groupBox3.Controls.Add(this.txbMargemRealVendaPrazo);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.txbPrecoPrazo);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.txbMargemPrazo);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.txbMargemRealVenda);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.txbPrecoVenda);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txbMargem);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.txbPrecoCusto);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Location = new System.Drawing.Point(6, 160);
            this.groupBox3.Size = new System.Drawing.Size(465, 205);
            this.groupBox3.Text = "Preços";
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabIndex = 38;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 18);
            this.label11.Text = "Preço Custo";
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.TabIndex = 39;
            // 
            // txbPrecoCusto
            // 
            this.txbPrecoCusto.Location = new System.Drawing.Point(8, 34);
            this.txbPrecoCusto.Size = new System.Drawing.Size(90, 20);
            this.txbPrecoCusto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoCusto.Name = "txbPrecoCusto";
            this.txbPrecoCusto.TabIndex = 40;
            this.txbPrecoCusto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPrecoCusto_KeyDown_1);
            this.txbPrecoCusto.Leave += new System.EventHandler(this.txbPrecoCusto_Leave_1);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(106, 18);
            this.label12.Text = "Markup %";
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            this.label12.TabIndex = 41;
            // 
            // txbMargem
            // 
            this.txbMargem.Location = new System.Drawing.Point(106, 34);
            this.txbMargem.Size = new System.Drawing.Size(70, 20);
            this.txbMargem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbMargem.Name = "txbMargem";
            this.txbMargem.TabIndex = 42;
            this.txbMargem.Leave += new System.EventHandler(this.txbMargem_Leave);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(184, 18);
            this.label13.Text = "Preço Venda";
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.TabIndex = 43;
            // 
            // txbPrecoVenda
            // 
            this.txbPrecoVenda.Location = new System.Drawing.Point(184, 34);
            this.txbPrecoVenda.Size = new System.Drawing.Size(90, 20);
            this.txbPrecoVenda.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoVenda.Name = "txbPrecoVenda";
            this.txbPrecoVenda.TabIndex = 44;
            this.txbPrecoVenda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPrecoVenda_KeyDown_1);
            this.txbPrecoVenda.Leave += new System.EventHandler(this.txbPrecoVenda_Leave_1);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(282, 18);
            this.label14.Text = "Margem Real";
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.TabIndex = 45;
            // 
            // txbMargemRealVenda
            // 
            this.txbMargemRealVenda.Location = new System.Drawing.Point(282, 34);
            this.txbMargemRealVenda.Size = new System.Drawing.Size(80, 20);
            this.txbMargemRealVenda.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbMargemRealVenda.ReadOnly = true;
            this.txbMargemRealVenda.TabStop = false;
            this.txbMargemRealVenda.Name = "txbMargemRealVenda";
            this.txbMargemRealVenda.TabIndex = 46;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(106, 60);
            this.label15.Text = "Markup Prazo %";
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.TabIndex = 47;
            // 
            // txbMargemPrazo
            // 
            this.txbMargemPrazo.Location = new System.Drawing.Point(106, 76);
            this.txbMargemPrazo.Size = new System.Drawing.Size(70, 20);
            this.txbMargemPrazo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbMargemPrazo.Name = "txbMargemPrazo";
            this.txbMargemPrazo.TabIndex = 48;
            this.txbMargemPrazo.Leave += new System.EventHandler(this.txbMargemPrazo_Leave);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(184, 60);
            this.label16.Text = "Preço a Prazo";
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.TabIndex = 49;
            // 
            // txbPrecoPrazo
            // 
            this.txbPrecoPrazo.Location = new System.Drawing.Point(184, 76);
            this.txbPrecoPrazo.Size = new System.Drawing.Size(90, 20);
            this.txbPrecoPrazo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoPrazo.Name = "txbPrecoPrazo";
            this.txbPrecoPrazo.TabIndex = 50;
            this.txbPrecoPrazo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPrecoPrazo_KeyDown_1);
            this.txbPrecoPrazo.Leave += new System.EventHandler(this.txbPrecoPrazo_Leave);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(282, 60);
            this.label17.Text = "Margem Real Prazo";
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.TabIndex = 51;
            // 
            // txbMargemRealVendaPrazo
            // 
            this.txbMargemRealVendaPrazo.Location = new System.Drawing.Point(282, 76);
            this.txbMargemRealVendaPrazo.Size = new System.Drawing.Size(80, 20);
            this.txbMargemRealVendaPrazo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbMargemRealVendaPrazo.ReadOnly = true;
            this.txbMargemRealVendaPrazo.TabStop = false;
            this.txbMargemRealVendaPrazo.Name = "txbMargemRealVendaPrazo";
            this.txbMargemRealVendaPrazo.TabIndex = 52;
            // 
            // btnSugestaoPreco
            // 
            this.btnSugestaoPreco.Location = new System.Drawing.Point(370, 32);
            this.btnSugestaoPreco.Size = new System.Drawing.Size(88, 23);
            this.btnSugestaoPreco.Text = "Sugestão";
            this.btnSugestaoPreco.UseVisualStyleBackColor = true;
            this.btnSugestaoPreco.Name = "btnSugestaoPreco";
            this.btnSugestaoPreco.TabIndex = 53;
            this.btnSugestaoPreco.Click += new System.EventHandler(this.btnSugestaoPreco_Click);
            // 
            // btnSimulaPreco
            // 
            this.btnSimulaPreco.Location = new System.Drawing.Point(370, 60);
            this.btnSimulaPreco.Size = new System.Drawing.Size(88, 23);
            this.btnSimulaPreco.Text = "Simular";
            this.btnSimulaPreco.UseVisualStyleBackColor = true;
            this.btnSimulaPreco.Name = "btnSimulaPreco";
            this.btnSimulaPreco.TabIndex = 54;
            this.btnSimulaPreco.Click += new System.EventHandler(this.btnSimulaPreco_Click);
            // 
            // btnPrecosEmpresas
            // 
            this.btnPrecosEmpresas.Location = new System.Drawing.Point(370, 88);
            this.btnPrecosEmpresas.Size = new System.Drawing.Size(88, 23);
            this.btnPrecosEmpresas.Text = "Por Empresa";
            this.btnPrecosEmpresas.UseVisualStyleBackColor = true;
            this.btnPrecosEmpresas.Name = "btnPrecosEmpresas";
            this.btnPrecosEmpresas.TabIndex = 55;
            this.btnPrecosEmpresas.Click += new System.EventHandler(this.btnPrecosEmpresas_Click);
            // 
            // rtbLog
            // 
            this.rtbLog.Location = new System.Drawing.Point(8, 118);
            this.rtbLog.Size = new System.Drawing.Size(450, 80);
            this.rtbLog.Text = "";
            this.rtbLog.ReadOnly = true;
            this.rtbLog.TabStop = false;
            this.rtbLog.Name = "rtbLog";
            this.rtbLog.TabIndex = 56;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txbNomeTributacao);
            this.groupBox4.Controls.Add(this.txbCodTributacao);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.cmbCSTPISCOFINS);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.txbCEST);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.lblNCMValido);
            this.groupBox4.Controls.Add(this.btnCadNCM);
            this.groupBox4.Controls.Add(this.txbDescricaoNCM);
            this.groupBox4.Controls.Add(this.txbNCM);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Location = new System.Drawing.Point(477, 160);
            this.groupBox4.Size = new System.Drawing.Size(465, 205);
            this.groupBox4.Text = "Fiscal";
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabIndex = 57;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 18);
            this.label18.Text = "NCM";
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.TabIndex = 58;
            // 
            // txbNCM
            // 
            this.txbNCM.Location = new System.Drawing.Point(8, 34);
            this.txbNCM.Size = new System.Drawing.Size(90, 20);
            this.txbNCM.MaxLength = 8;
            this.txbNCM.Name = "txbNCM";
            this.txbNCM.TabIndex = 59;
            this.txbNCM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNCM_KeyDown);
            this.txbNCM.Leave += new System.EventHandler(this.txbNCM_Leave);
            // 
            // txbDescricaoNCM
            // 
            this.txbDescricaoNCM.Location = new System.Drawing.Point(102, 34);
            this.txbDescricaoNCM.Size = new System.Drawing.Size(290, 20);
            this.txbDescricaoNCM.ReadOnly = true;
            this.txbDescricaoNCM.TabStop = false;
            this.txbDescricaoNCM.Name = "txbDescricaoNCM";
            this.txbDescricaoNCM.TabIndex = 60;
            // 
            // btnCadNCM
            // 
            this.btnCadNCM.Location = new System.Drawing.Point(396, 33);
            this.btnCadNCM.Size = new System.Drawing.Size(62, 23);
            this.btnCadNCM.Text = "NCM";
            this.btnCadNCM.UseVisualStyleBackColor = true;
            this.btnCadNCM.Name = "btnCadNCM";
            this.btnCadNCM.TabIndex = 61;
            this.btnCadNCM.Click += new System.EventHandler(this.btnCadNCM_Click);
            // 
            // lblNCMValido
            // 
            this.lblNCMValido.Location = new System.Drawing.Point(8, 58);
            this.lblNCMValido.Size = new System.Drawing.Size(80, 13);
            this.lblNCMValido.Text = "NCM válido";
            this.lblNCMValido.AutoSize = true;
            this.lblNCMValido.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblNCMValido.Visible = false;
            this.lblNCMValido.Name = "lblNCMValido";
            this.lblNCMValido.TabIndex = 62;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 74);
            this.label19.Text = "CEST";
            this.label19.AutoSize = true;
            this.label19.Name = "label19";
            this.label19.TabIndex = 63;
            // 
            // txbCEST
            // 
            this.txbCEST.Location = new System.Drawing.Point(8, 90);
            this.txbCEST.Size = new System.Drawing.Size(90, 20);
            this.txbCEST.MaxLength = 7;
            this.txbCEST.Name = "txbCEST";
            this.txbCEST.TabIndex = 64;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(102, 74);
            this.label20.Text = "CST PIS/COFINS";
            this.label20.AutoSize = true;
            this.label20.Name = "label20";
            this.label20.TabIndex = 65;
            // 
            // cmbCSTPISCOFINS
            // 
            this.cmbCSTPISCOFINS.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "60",
            "61",
            "62",
            "63",
            "64",
            "65",
            "66",
            "67",
            "70",
            "71",
            "72",
            "73",
            "74",
            "75",
            "98",
            "99"});
            this.cmbCSTPISCOFINS.Location = new System.Drawing.Point(102, 90);
            this.cmbCSTPISCOFINS.Size = new System.Drawing.Size(90, 21);
            this.cmbCSTPISCOFINS.FormattingEnabled = true;
            this.cmbCSTPISCOFINS.Name = "cmbCSTPISCOFINS";
            this.cmbCSTPISCOFINS.TabIndex = 66;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 118);
            this.label21.Text = "Tributação ICMS";
            this.label21.AutoSize = true;
            this.label21.Name = "label21";
            this.label21.TabIndex = 67;
            // 
            // txbCodTributacao
            // 
            this.txbCodTributacao.Location = new System.Drawing.Point(8, 134);
            this.txbCodTributacao.Size = new System.Drawing.Size(50, 20);
            this.txbCodTributacao.ReadOnly = true;
            this.txbCodTributacao.TabStop = false;
            this.txbCodTributacao.Name = "txbCodTributacao";
            this.txbCodTributacao.TabIndex = 68;
            // 
            // txbNomeTributacao
            // 
            this.txbNomeTributacao.Location = new System.Drawing.Point(62, 134);
            this.txbNomeTributacao.Size = new System.Drawing.Size(396, 20);
            this.txbNomeTributacao.Name = "txbNomeTributacao";
            this.txbNomeTributacao.TabIndex = 69;
            this.txbNomeTributacao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNomeTributacao_KeyDown);
            this.txbNomeTributacao.Leave += new System.EventHandler(this.txbNomeTributacao_Leave);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button3);
            this.groupBox5.Controls.Add(this.txbMargemRealPromocao);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.txbMargemMarkupPromocao);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.txbCodPromocao);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.txbDataFinalPromocao);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.txbDataInicialPromocao);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.txbPrecoPromocao);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Size = new System.Drawing.Size(465, 130);
            this.groupBox5.Text = "Promoção";
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabIndex = 70;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 18);
            this.label22.Text = "Preço Promoção";
            this.label22.AutoSize = true;
            this.label22.Name = "label22";
            this.label22.TabIndex = 71;
            // 
            // txbPrecoPromocao
            // 
            this.txbPrecoPromocao.Location = new System.Drawing.Point(8, 34);
            this.txbPrecoPromocao.Size = new System.Drawing.Size(90, 20);
            this.txbPrecoPromocao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoPromocao.Name = "txbPrecoPromocao";
            this.txbPrecoPromocao.TabIndex = 72;
            this.txbPrecoPromocao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPrecoPromocao_KeyDown_1);
            this.txbPrecoPromocao.Leave += new System.EventHandler(this.txbPrecoPromocao_Leave_1);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(106, 18);
            this.label23.Text = "Início";
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            this.label23.TabIndex = 73;
            // 
            // txbDataInicialPromocao
            // 
            this.txbDataInicialPromocao.Location = new System.Drawing.Point(106, 34);
            this.txbDataInicialPromocao.Size = new System.Drawing.Size(80, 20);
            this.txbDataInicialPromocao.MaxLength = 10;
            this.txbDataInicialPromocao.Name = "txbDataInicialPromocao";
            this.txbDataInicialPromocao.TabIndex = 74;
            this.txbDataInicialPromocao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbDataInicialPromocao_KeyPress);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(194, 18);
            this.label24.Text = "Fim";
            this.label24.AutoSize = true;
            this.label24.Name = "label24";
            this.label24.TabIndex = 75;
            // 
            // txbDataFinalPromocao
            // 
            this.txbDataFinalPromocao.Location = new System.Drawing.Point(194, 34);
            this.txbDataFinalPromocao.Size = new System.Drawing.Size(80, 20);
            this.txbDataFinalPromocao.MaxLength = 10;
            this.txbDataFinalPromocao.Name = "txbDataFinalPromocao";
            this.txbDataFinalPromocao.TabIndex = 76;
            this.txbDataFinalPromocao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbDataFinalPromocao_KeyPress);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(282, 18);
            this.label25.Text = "Cód. Promoção";
            this.label25.AutoSize = true;
            this.label25.Name = "label25";
            this.label25.TabIndex = 77;
            // 
            // txbCodPromocao
            // 
            this.txbCodPromocao.Location = new System.Drawing.Point(282, 34);
            this.txbCodPromocao.Size = new System.Drawing.Size(80, 20);
            this.txbCodPromocao.ReadOnly = true;
            this.txbCodPromocao.TabStop = false;
            this.txbCodPromocao.Name = "txbCodPromocao";
            this.txbCodPromocao.TabIndex = 78;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 62);
            this.label26.Text = "Markup Promoção";
            this.label26.AutoSize = true;
            this.label26.Name = "label26";
            this.label26.TabIndex = 79;
            // 
            // txbMargemMarkupPromocao
            // 
            this.txbMargemMarkupPromocao.Location = new System.Drawing.Point(8, 78);
            this.txbMargemMarkupPromocao.Size = new System.Drawing.Size(90, 20);
            this.txbMargemMarkupPromocao.ReadOnly = true;
            this.txbMargemMarkupPromocao.TabStop = false;
            this.txbMargemMarkupPromocao.Name = "txbMargemMarkupPromocao";
            this.txbMargemMarkupPromocao.TabIndex = 80;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(106, 62);
            this.label27.Text = "Margem Real Promoção";
            this.label27.AutoSize = true;
            this.label27.Name = "label27";
            this.label27.TabIndex = 81;
            // 
            // txbMargemRealPromocao
            // 
            this.txbMargemRealPromocao.Location = new System.Drawing.Point(106, 78);
            this.txbMargemRealPromocao.Size = new System.Drawing.Size(90, 20);
            this.txbMargemRealPromocao.ReadOnly = true;
            this.txbMargemRealPromocao.TabStop = false;
            this.txbMargemRealPromocao.Name = "txbMargemRealPromocao";
            this.txbMargemRealPromocao.TabIndex = 82;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(282, 76);
            this.button3.Size = new System.Drawing.Size(176, 23);
            this.button3.Text = "Produtos em Promoção";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Name = "button3";
            this.button3.TabIndex = 83;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txbPrecoDiferenciaGelado);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.chkDiferenciaGelado);
            this.groupBox6.Location = new System.Drawing.Point(477, 6);
            this.groupBox6.Size = new System.Drawing.Size(465, 130);
            this.groupBox6.Text = "Preço Diferenciado Gelado";
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabIndex = 84;
            // 
            // chkDiferenciaGelado
            // 
            this.chkDiferenciaGelado.Location = new System.Drawing.Point(8, 22);
            this.chkDiferenciaGelado.Size = new System.Drawing.Size(160, 17);
            this.chkDiferenciaGelado.Text = "Diferencia preço gelado";
            this.chkDiferenciaGelado.AutoSize = true;
            this.chkDiferenciaGelado.UseVisualStyleBackColor = true;
            this.chkDiferenciaGelado.Name = "chkDiferenciaGelado";
            this.chkDiferenciaGelado.TabIndex = 85;
            this.chkDiferenciaGelado.Click += new System.EventHandler(this.chkDiferenciaGelado_Click_1);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(8, 48);
            this.label28.Text = "Diferença";
            this.label28.AutoSize = true;
            this.label28.Name = "label28";
            this.label28.TabIndex = 86;
            // 
            // txbPrecoDiferenciaGelado
            // 
            this.txbPrecoDiferenciaGelado.Location = new System.Drawing.Point(8, 64);
            this.txbPrecoDiferenciaGelado.Size = new System.Drawing.Size(90, 20);
            this.txbPrecoDiferenciaGelado.Enabled = false;
            this.txbPrecoDiferenciaGelado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoDiferenciaGelado.Name = "txbPrecoDiferenciaGelado";
            this.txbPrecoDiferenciaGelado.TabIndex = 87;
            this.txbPrecoDiferenciaGelado.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPrecoDiferenciaGelado_KeyDown_1);
            this.txbPrecoDiferenciaGelado.Leave += new System.EventHandler(this.txbPrecoDiferenciaGelado_Leave_1);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.dgvDescontoAcrescimo);
            this.groupBox7.Controls.Add(this.button5);
            this.groupBox7.Controls.Add(this.txbValorAcrescimoDesconto);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.cmbFormaPagamento);
            this.groupBox7.Controls.Add(this.label29);
            this.groupBox7.Location = new System.Drawing.Point(6, 142);
            this.groupBox7.Size = new System.Drawing.Size(936, 295);
            this.groupBox7.Text = "Acréscimo / Desconto por Forma de Pagamento";
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabIndex = 88;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(8, 18);
            this.label29.Text = "Forma de Pagamento";
            this.label29.AutoSize = true;
            this.label29.Name = "label29";
            this.label29.TabIndex = 89;
            // 
            // cmbFormaPagamento
            // 
            this.cmbFormaPagamento.Items.AddRange(new object[] {
            "TODOS",
            "DIN",
            "CHV",
            "CHP",
            "CRC",
            "CRD",
            "PIX",
            "TKT"});
            this.cmbFormaPagamento.Location = new System.Drawing.Point(8, 34);
            this.cmbFormaPagamento.Size = new System.Drawing.Size(120, 21);
            this.cmbFormaPagamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormaPagamento.FormattingEnabled = true;
            this.cmbFormaPagamento.Name = "cmbFormaPagamento";
            this.cmbFormaPagamento.TabIndex = 90;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(136, 18);
            this.label30.Text = "Valor (+ acréscimo / - desconto)";
            this.label30.AutoSize = true;
            this.label30.Name = "label30";
            this.label30.TabIndex = 91;
            // 
            // txbValorAcrescimoDesconto
            // 
            this.txbValorAcrescimoDesconto.Location = new System.Drawing.Point(136, 34);
            this.txbValorAcrescimoDesconto.Size = new System.Drawing.Size(100, 20);
            this.txbValorAcrescimoDesconto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbValorAcrescimoDesconto.Name = "txbValorAcrescimoDesconto";
            this.txbValorAcrescimoDesconto.TabIndex = 92;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(244, 33);
            this.button5.Size = new System.Drawing.Size(80, 23);
            this.button5.Text = "Inserir";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Name = "button5";
            this.button5.TabIndex = 93;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // dgvDescontoAcrescimo
            // 
            this.dgvDescontoAcrescimo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FormaPagamentoDA,
            this.ValorDA});
            this.dgvDescontoAcrescimo.Location = new System.Drawing.Point(8, 62);
            this.dgvDescontoAcrescimo.Size = new System.Drawing.Size(420, 225);
            this.dgvDescontoAcrescimo.AllowUserToAddRows = false;
            this.dgvDescontoAcrescimo.ReadOnly = true;
            this.dgvDescontoAcrescimo.RowHeadersVisible = false;
            this.dgvDescontoAcrescimo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDescontoAcrescimo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDescontoAcrescimo.Name = "dgvDescontoAcrescimo";
            this.dgvDescontoAcrescimo.TabIndex = 94;
            // 
            // FormaPagamentoDA
            // 
            this.FormaPagamentoDA.HeaderText = "Forma de Pagamento";
            this.FormaPagamentoDA.Width = 200;
            this.FormaPagamentoDA.Name = "FormaPagamentoDA";
            // 
            // ValorDA
            // 
            this.ValorDA.HeaderText = "Valor";
            this.ValorDA.Width = 150;
            this.ValorDA.Name = "ValorDA";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.btnConsultarGTIN);
            this.groupBox8.Controls.Add(this.txbDescricaoClassTrib);
            this.groupBox8.Controls.Add(this.txbCodClassTrib);
            this.groupBox8.Controls.Add(this.label32);
            this.groupBox8.Controls.Add(this.txbDescricaoCSTIBSCBS);
            this.groupBox8.Controls.Add(this.txbCodCSTIBSCBS);
            this.groupBox8.Controls.Add(this.label31);
            this.groupBox8.Location = new System.Drawing.Point(6, 6);
            this.groupBox8.Size = new System.Drawing.Size(936, 150);
            this.groupBox8.Text = "Reforma Tributária (IBS/CBS)";
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabIndex = 95;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(8, 18);
            this.label31.Text = "CST IBS/CBS";
            this.label31.AutoSize = true;
            this.label31.Name = "label31";
            this.label31.TabIndex = 96;
            // 
            // txbCodCSTIBSCBS
            // 
            this.txbCodCSTIBSCBS.Location = new System.Drawing.Point(8, 34);
            this.txbCodCSTIBSCBS.Size = new System.Drawing.Size(60, 20);
            this.txbCodCSTIBSCBS.ReadOnly = true;
            this.txbCodCSTIBSCBS.TabStop = false;
            this.txbCodCSTIBSCBS.Name = "txbCodCSTIBSCBS";
            this.txbCodCSTIBSCBS.TabIndex = 97;
            // 
            // txbDescricaoCSTIBSCBS
            // 
            this.txbDescricaoCSTIBSCBS.Location = new System.Drawing.Point(72, 34);
            this.txbDescricaoCSTIBSCBS.Size = new System.Drawing.Size(380, 20);
            this.txbDescricaoCSTIBSCBS.Name = "txbDescricaoCSTIBSCBS";
            this.txbDescricaoCSTIBSCBS.TabIndex = 98;
            this.txbDescricaoCSTIBSCBS.Leave += new System.EventHandler(this.txbDescricaoCSTIBSCBS_Leave);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(8, 62);
            this.label32.Text = "Classificação Tributária";
            this.label32.AutoSize = true;
            this.label32.Name = "label32";
            this.label32.TabIndex = 99;
            // 
            // txbCodClassTrib
            // 
            this.txbCodClassTrib.Location = new System.Drawing.Point(8, 78);
            this.txbCodClassTrib.Size = new System.Drawing.Size(60, 20);
            this.txbCodClassTrib.ReadOnly = true;
            this.txbCodClassTrib.TabStop = false;
            this.txbCodClassTrib.Name = "txbCodClassTrib";
            this.txbCodClassTrib.TabIndex = 100;
            // 
            // txbDescricaoClassTrib
            // 
            this.txbDescricaoClassTrib.Location = new System.Drawing.Point(72, 78);
            this.txbDescricaoClassTrib.Size = new System.Drawing.Size(380, 20);
            this.txbDescricaoClassTrib.Name = "txbDescricaoClassTrib";
            this.txbDescricaoClassTrib.TabIndex = 101;
            this.txbDescricaoClassTrib.Leave += new System.EventHandler(this.txbDescricaoClassTrib_Leave);
            // 
            // btnConsultarGTIN
            // 
            this.btnConsultarGTIN.Location = new System.Drawing.Point(460, 76);
            this.btnConsultarGTIN.Size = new System.Drawing.Size(140, 23);
            this.btnConsultarGTIN.Text = "Consultar GTIN";
            this.btnConsultarGTIN.UseVisualStyleBackColor = true;
            this.btnConsultarGTIN.Name = "btnConsultarGTIN";
            this.btnConsultarGTIN.TabIndex = 102;
            this.btnConsultarGTIN.Click += new System.EventHandler(this.btnConsultarGTIN_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.txbDescricaoProdutoANP);
            this.groupBox9.Controls.Add(this.label34);
            this.groupBox9.Controls.Add(this.txbCodProdutoANP);
            this.groupBox9.Controls.Add(this.label33);
            this.groupBox9.Location = new System.Drawing.Point(6, 162);
            this.groupBox9.Size = new System.Drawing.Size(936, 80);
            this.groupBox9.Text = "Combustível (ANP)";
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabIndex = 103;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 18);
            this.label33.Text = "Código ANP";
            this.label33.AutoSize = true;
            this.label33.Name = "label33";
            this.label33.TabIndex = 104;
            // 
            // txbCodProdutoANP
            // 
            this.txbCodProdutoANP.Location = new System.Drawing.Point(8, 34);
            this.txbCodProdutoANP.Size = new System.Drawing.Size(100, 20);
            this.txbCodProdutoANP.Name = "txbCodProdutoANP";
            this.txbCodProdutoANP.TabIndex = 105;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(116, 18);
            this.label34.Text = "Descrição ANP";
            this.label34.AutoSize = true;
            this.label34.Name = "label34";
            this.label34.TabIndex = 106;
            // 
            // txbDescricaoProdutoANP
            // 
            this.txbDescricaoProdutoANP.Location = new System.Drawing.Point(116, 34);
            this.txbDescricaoProdutoANP.Size = new System.Drawing.Size(336, 20);
            this.txbDescricaoProdutoANP.Name = "txbDescricaoProdutoANP";
            this.txbDescricaoProdutoANP.TabIndex = 107;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.btnBuscarEntradas);
            this.groupBox10.Controls.Add(this.btnEstoqueEmpresa);
            this.groupBox10.Controls.Add(this.btnAcertarEstoque);
            this.groupBox10.Controls.Add(this.txbPrateleira);
            this.groupBox10.Controls.Add(this.label40);
            this.groupBox10.Controls.Add(this.txbCorredor);
            this.groupBox10.Controls.Add(this.label39);
            this.groupBox10.Controls.Add(this.lblEstoqueCongelado);
            this.groupBox10.Controls.Add(this.txbMediaVendas);
            this.groupBox10.Controls.Add(this.label38);
            this.groupBox10.Controls.Add(this.txbEstoqueMaximo);
            this.groupBox10.Controls.Add(this.label37);
            this.groupBox10.Controls.Add(this.txbEstoqueMinimo);
            this.groupBox10.Controls.Add(this.label36);
            this.groupBox10.Controls.Add(this.txbEstoque);
            this.groupBox10.Controls.Add(this.label35);
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Size = new System.Drawing.Size(465, 160);
            this.groupBox10.Text = "Estoque";
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabIndex = 108;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(8, 18);
            this.label35.Text = "Estoque Atual";
            this.label35.AutoSize = true;
            this.label35.Name = "label35";
            this.label35.TabIndex = 109;
            // 
            // txbEstoque
            // 
            this.txbEstoque.Location = new System.Drawing.Point(8, 34);
            this.txbEstoque.Size = new System.Drawing.Size(90, 20);
            this.txbEstoque.Enabled = false;
            this.txbEstoque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbEstoque.Name = "txbEstoque";
            this.txbEstoque.TabIndex = 110;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(106, 18);
            this.label36.Text = "Mínimo";
            this.label36.AutoSize = true;
            this.label36.Name = "label36";
            this.label36.TabIndex = 111;
            // 
            // txbEstoqueMinimo
            // 
            this.txbEstoqueMinimo.Location = new System.Drawing.Point(106, 34);
            this.txbEstoqueMinimo.Size = new System.Drawing.Size(90, 20);
            this.txbEstoqueMinimo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbEstoqueMinimo.Name = "txbEstoqueMinimo";
            this.txbEstoqueMinimo.TabIndex = 112;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(204, 18);
            this.label37.Text = "Máximo";
            this.label37.AutoSize = true;
            this.label37.Name = "label37";
            this.label37.TabIndex = 113;
            // 
            // txbEstoqueMaximo
            // 
            this.txbEstoqueMaximo.Location = new System.Drawing.Point(204, 34);
            this.txbEstoqueMaximo.Size = new System.Drawing.Size(90, 20);
            this.txbEstoqueMaximo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbEstoqueMaximo.Name = "txbEstoqueMaximo";
            this.txbEstoqueMaximo.TabIndex = 114;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(302, 18);
            this.label38.Text = "Média de Vendas";
            this.label38.AutoSize = true;
            this.label38.Name = "label38";
            this.label38.TabIndex = 115;
            // 
            // txbMediaVendas
            // 
            this.txbMediaVendas.Location = new System.Drawing.Point(302, 34);
            this.txbMediaVendas.Size = new System.Drawing.Size(90, 20);
            this.txbMediaVendas.ReadOnly = true;
            this.txbMediaVendas.TabStop = false;
            this.txbMediaVendas.Name = "txbMediaVendas";
            this.txbMediaVendas.TabIndex = 116;
            // 
            // lblEstoqueCongelado
            // 
            this.lblEstoqueCongelado.Location = new System.Drawing.Point(8, 60);
            this.lblEstoqueCongelado.Size = new System.Drawing.Size(120, 13);
            this.lblEstoqueCongelado.Text = "ESTOQUE CONGELADO";
            this.lblEstoqueCongelado.AutoSize = true;
            this.lblEstoqueCongelado.ForeColor = System.Drawing.Color.Red;
            this.lblEstoqueCongelado.Visible = false;
            this.lblEstoqueCongelado.Name = "lblEstoqueCongelado";
            this.lblEstoqueCongelado.TabIndex = 117;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(8, 78);
            this.label39.Text = "Corredor";
            this.label39.AutoSize = true;
            this.label39.Name = "label39";
            this.label39.TabIndex = 118;
            // 
            // txbCorredor
            // 
            this.txbCorredor.Location = new System.Drawing.Point(8, 94);
            this.txbCorredor.Size = new System.Drawing.Size(90, 20);
            this.txbCorredor.Name = "txbCorredor";
            this.txbCorredor.TabIndex = 119;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(106, 78);
            this.label40.Text = "Prateleira";
            this.label40.AutoSize = true;
            this.label40.Name = "label40";
            this.label40.TabIndex = 120;
            // 
            // txbPrateleira
            // 
            this.txbPrateleira.Location = new System.Drawing.Point(106, 94);
            this.txbPrateleira.Size = new System.Drawing.Size(90, 20);
            this.txbPrateleira.Name = "txbPrateleira";
            this.txbPrateleira.TabIndex = 121;
            // 
            // btnAcertarEstoque
            // 
            this.btnAcertarEstoque.Location = new System.Drawing.Point(8, 124);
            this.btnAcertarEstoque.Size = new System.Drawing.Size(120, 23);
            this.btnAcertarEstoque.Text = "Acertar Estoque";
            this.btnAcertarEstoque.UseVisualStyleBackColor = true;
            this.btnAcertarEstoque.Name = "btnAcertarEstoque";
            this.btnAcertarEstoque.TabIndex = 122;
            this.btnAcertarEstoque.Click += new System.EventHandler(this.btnAcertarEstoque_Click);
            // 
            // btnEstoqueEmpresa
            // 
            this.btnEstoqueEmpresa.Location = new System.Drawing.Point(134, 124);
            this.btnEstoqueEmpresa.Size = new System.Drawing.Size(120, 23);
            this.btnEstoqueEmpresa.Text = "Estoque por Empresa";
            this.btnEstoqueEmpresa.UseVisualStyleBackColor = true;
            this.btnEstoqueEmpresa.Name = "btnEstoqueEmpresa";
            this.btnEstoqueEmpresa.TabIndex = 123;
            this.btnEstoqueEmpresa.Click += new System.EventHandler(this.btnEstoqueEmpresa_Click);
            // 
            // btnBuscarEntradas
            // 
            this.btnBuscarEntradas.Location = new System.Drawing.Point(260, 124);
            this.btnBuscarEntradas.Size = new System.Drawing.Size(120, 23);
            this.btnBuscarEntradas.Text = "Entradas";
            this.btnBuscarEntradas.UseVisualStyleBackColor = true;
            this.btnBuscarEntradas.Name = "btnBuscarEntradas";
            this.btnBuscarEntradas.TabIndex = 124;
            this.btnBuscarEntradas.Click += new System.EventHandler(this.btnBuscarEntradas_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.txbFornecedorUltimaEntrada);
            this.groupBox11.Controls.Add(this.label44);
            this.groupBox11.Controls.Add(this.txbUsuarioUltimaEntrada);
            this.groupBox11.Controls.Add(this.label43);
            this.groupBox11.Controls.Add(this.txbCustoUltimaEntrada);
            this.groupBox11.Controls.Add(this.label42);
            this.groupBox11.Controls.Add(this.txbDataUltimaEntrada);
            this.groupBox11.Controls.Add(this.label41);
            this.groupBox11.Location = new System.Drawing.Point(477, 6);
            this.groupBox11.Size = new System.Drawing.Size(465, 160);
            this.groupBox11.Text = "Última Entrada";
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabIndex = 125;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(8, 18);
            this.label41.Text = "Data";
            this.label41.AutoSize = true;
            this.label41.Name = "label41";
            this.label41.TabIndex = 126;
            // 
            // txbDataUltimaEntrada
            // 
            this.txbDataUltimaEntrada.Location = new System.Drawing.Point(8, 34);
            this.txbDataUltimaEntrada.Size = new System.Drawing.Size(90, 20);
            this.txbDataUltimaEntrada.ReadOnly = true;
            this.txbDataUltimaEntrada.TabStop = false;
            this.txbDataUltimaEntrada.Name = "txbDataUltimaEntrada";
            this.txbDataUltimaEntrada.TabIndex = 127;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(106, 18);
            this.label42.Text = "Custo";
            this.label42.AutoSize = true;
            this.label42.Name = "label42";
            this.label42.TabIndex = 128;
            // 
            // txbCustoUltimaEntrada
            // 
            this.txbCustoUltimaEntrada.Location = new System.Drawing.Point(106, 34);
            this.txbCustoUltimaEntrada.Size = new System.Drawing.Size(90, 20);
            this.txbCustoUltimaEntrada.ReadOnly = true;
            this.txbCustoUltimaEntrada.TabStop = false;
            this.txbCustoUltimaEntrada.Name = "txbCustoUltimaEntrada";
            this.txbCustoUltimaEntrada.TabIndex = 129;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(204, 18);
            this.label43.Text = "Usuário";
            this.label43.AutoSize = true;
            this.label43.Name = "label43";
            this.label43.TabIndex = 130;
            // 
            // txbUsuarioUltimaEntrada
            // 
            this.txbUsuarioUltimaEntrada.Location = new System.Drawing.Point(204, 34);
            this.txbUsuarioUltimaEntrada.Size = new System.Drawing.Size(150, 20);
            this.txbUsuarioUltimaEntrada.ReadOnly = true;
            this.txbUsuarioUltimaEntrada.TabStop = false;
            this.txbUsuarioUltimaEntrada.Name = "txbUsuarioUltimaEntrada";
            this.txbUsuarioUltimaEntrada.TabIndex = 131;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(8, 62);
            this.label44.Text = "Fornecedor";
            this.label44.AutoSize = true;
            this.label44.Name = "label44";
            this.label44.TabIndex = 132;
            // 
            // txbFornecedorUltimaEntrada
            // 
            this.txbFornecedorUltimaEntrada.Location = new System.Drawing.Point(8, 78);
            this.txbFornecedorUltimaEntrada.Size = new System.Drawing.Size(346, 20);
            this.txbFornecedorUltimaEntrada.ReadOnly = true;
            this.txbFornecedorUltimaEntrada.TabStop = false;
            this.txbFornecedorUltimaEntrada.Name = "txbFornecedorUltimaEntrada";
            this.txbFornecedorUltimaEntrada.TabIndex = 133;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.btnNovoPontoImpressao);
            this.groupBox12.Controls.Add(this.txbNomePontoImpressao);
            this.groupBox12.Controls.Add(this.txbCodPontoImpressao);
            this.groupBox12.Controls.Add(this.label48);
            this.groupBox12.Controls.Add(this.txbQuantidadeEmbalagem);
            this.groupBox12.Controls.Add(this.label47);
            this.groupBox12.Controls.Add(this.button4);
            this.groupBox12.Controls.Add(this.txbNomeVasilhame);
            this.groupBox12.Controls.Add(this.txbCodVasilhame);
            this.groupBox12.Controls.Add(this.label46);
            this.groupBox12.Controls.Add(this.txbDiasUsoContinuo);
            this.groupBox12.Controls.Add(this.label45);
            this.groupBox12.Controls.Add(this.chkUsoContinuo);
            this.groupBox12.Controls.Add(this.chkEnviaForcaVendas);
            this.groupBox12.Controls.Add(this.chkImprimirFicha);
            this.groupBox12.Controls.Add(this.chkPermiteDecimal);
            this.groupBox12.Location = new System.Drawing.Point(6, 172);
            this.groupBox12.Size = new System.Drawing.Size(936, 190);
            this.groupBox12.Text = "Outras Informações";
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.TabIndex = 134;
            // 
            // chkPermiteDecimal
            // 
            this.chkPermiteDecimal.Location = new System.Drawing.Point(8, 22);
            this.chkPermiteDecimal.Size = new System.Drawing.Size(150, 17);
            this.chkPermiteDecimal.Text = "Permite quantidade decimal";
            this.chkPermiteDecimal.AutoSize = true;
            this.chkPermiteDecimal.UseVisualStyleBackColor = true;
            this.chkPermiteDecimal.Name = "chkPermiteDecimal";
            this.chkPermiteDecimal.TabIndex = 135;
            // 
            // chkImprimirFicha
            // 
            this.chkImprimirFicha.Location = new System.Drawing.Point(200, 22);
            this.chkImprimirFicha.Size = new System.Drawing.Size(100, 17);
            this.chkImprimirFicha.Text = "Imprimir ficha";
            this.chkImprimirFicha.AutoSize = true;
            this.chkImprimirFicha.UseVisualStyleBackColor = true;
            this.chkImprimirFicha.Name = "chkImprimirFicha";
            this.chkImprimirFicha.TabIndex = 136;
            // 
            // chkEnviaForcaVendas
            // 
            this.chkEnviaForcaVendas.Location = new System.Drawing.Point(340, 22);
            this.chkEnviaForcaVendas.Size = new System.Drawing.Size(150, 17);
            this.chkEnviaForcaVendas.Text = "Envia para força de vendas";
            this.chkEnviaForcaVendas.AutoSize = true;
            this.chkEnviaForcaVendas.UseVisualStyleBackColor = true;
            this.chkEnviaForcaVendas.Name = "chkEnviaForcaVendas";
            this.chkEnviaForcaVendas.TabIndex = 137;
            // 
            // chkUsoContinuo
            // 
            this.chkUsoContinuo.Location = new System.Drawing.Point(8, 50);
            this.chkUsoContinuo.Size = new System.Drawing.Size(100, 17);
            this.chkUsoContinuo.Text = "Uso contínuo";
            this.chkUsoContinuo.AutoSize = true;
            this.chkUsoContinuo.UseVisualStyleBackColor = true;
            this.chkUsoContinuo.Name = "chkUsoContinuo";
            this.chkUsoContinuo.TabIndex = 138;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(120, 51);
            this.label45.Text = "Dias";
            this.label45.AutoSize = true;
            this.label45.Name = "label45";
            this.label45.TabIndex = 139;
            // 
            // txbDiasUsoContinuo
            // 
            this.txbDiasUsoContinuo.Location = new System.Drawing.Point(154, 48);
            this.txbDiasUsoContinuo.Size = new System.Drawing.Size(50, 20);
            this.txbDiasUsoContinuo.Name = "txbDiasUsoContinuo";
            this.txbDiasUsoContinuo.TabIndex = 140;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(8, 80);
            this.label46.Text = "Vasilhame";
            this.label46.AutoSize = true;
            this.label46.Name = "label46";
            this.label46.TabIndex = 141;
            // 
            // txbCodVasilhame
            // 
            this.txbCodVasilhame.Location = new System.Drawing.Point(8, 96);
            this.txbCodVasilhame.Size = new System.Drawing.Size(50, 20);
            this.txbCodVasilhame.ReadOnly = true;
            this.txbCodVasilhame.TabStop = false;
            this.txbCodVasilhame.Name = "txbCodVasilhame";
            this.txbCodVasilhame.TabIndex = 142;
            // 
            // txbNomeVasilhame
            // 
            this.txbNomeVasilhame.Location = new System.Drawing.Point(62, 96);
            this.txbNomeVasilhame.Size = new System.Drawing.Size(230, 20);
            this.txbNomeVasilhame.Name = "txbNomeVasilhame";
            this.txbNomeVasilhame.TabIndex = 143;
            this.txbNomeVasilhame.Leave += new System.EventHandler(this.txbNomeVasilhame_Leave);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(296, 95);
            this.button4.Size = new System.Drawing.Size(60, 23);
            this.button4.Text = "Novo";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Name = "button4";
            this.button4.TabIndex = 144;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(364, 80);
            this.label47.Text = "Qtd. Embalagem";
            this.label47.AutoSize = true;
            this.label47.Name = "label47";
            this.label47.TabIndex = 145;
            // 
            // txbQuantidadeEmbalagem
            // 
            this.txbQuantidadeEmbalagem.Location = new System.Drawing.Point(364, 96);
            this.txbQuantidadeEmbalagem.Size = new System.Drawing.Size(90, 20);
            this.txbQuantidadeEmbalagem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbQuantidadeEmbalagem.Name = "txbQuantidadeEmbalagem";
            this.txbQuantidadeEmbalagem.TabIndex = 146;
            this.txbQuantidadeEmbalagem.Leave += new System.EventHandler(this.txbQuantidadeEmbalagem_Leave);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(8, 124);
            this.label48.Text = "Ponto de Impressão";
            this.label48.AutoSize = true;
            this.label48.Name = "label48";
            this.label48.TabIndex = 147;
            // 
            // txbCodPontoImpressao
            // 
            this.txbCodPontoImpressao.Location = new System.Drawing.Point(8, 140);
            this.txbCodPontoImpressao.Size = new System.Drawing.Size(50, 20);
            this.txbCodPontoImpressao.ReadOnly = true;
            this.txbCodPontoImpressao.TabStop = false;
            this.txbCodPontoImpressao.Name = "txbCodPontoImpressao";
            this.txbCodPontoImpressao.TabIndex = 148;
            // 
            // txbNomePontoImpressao
            // 
            this.txbNomePontoImpressao.Location = new System.Drawing.Point(62, 140);
            this.txbNomePontoImpressao.Size = new System.Drawing.Size(230, 20);
            this.txbNomePontoImpressao.Name = "txbNomePontoImpressao";
            this.txbNomePontoImpressao.TabIndex = 149;
            this.txbNomePontoImpressao.Leave += new System.EventHandler(this.txbNomePontoImpressao_Leave);
            // 
            // btnNovoPontoImpressao
            // 
            this.btnNovoPontoImpressao.Location = new System.Drawing.Point(296, 139);
            this.btnNovoPontoImpressao.Size = new System.Drawing.Size(60, 23);
            this.btnNovoPontoImpressao.Text = "Novo";
            this.btnNovoPontoImpressao.UseVisualStyleBackColor = true;
            this.btnNovoPontoImpressao.Name = "btnNovoPontoImpressao";
            this.btnNovoPontoImpressao.TabIndex = 150;
            this.btnNovoPontoImpressao.Click += new System.EventHandler(this.button3_Click_2);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.dgvProdutoFornecedor);
            this.groupBox13.Controls.Add(this.btnExcluirProdutoFornecedor);
            this.groupBox13.Controls.Add(this.btnInserirFornecedor);
            this.groupBox13.Controls.Add(this.txbFornecedor);
            this.groupBox13.Controls.Add(this.txbCodFornecedor);
            this.groupBox13.Controls.Add(this.label49);
            this.groupBox13.Location = new System.Drawing.Point(6, 6);
            this.groupBox13.Size = new System.Drawing.Size(600, 430);
            this.groupBox13.Text = "Fornecedores do Produto";
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.TabIndex = 151;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(8, 18);
            this.label49.Text = "Fornecedor";
            this.label49.AutoSize = true;
            this.label49.Name = "label49";
            this.label49.TabIndex = 152;
            // 
            // txbCodFornecedor
            // 
            this.txbCodFornecedor.Location = new System.Drawing.Point(8, 34);
            this.txbCodFornecedor.Size = new System.Drawing.Size(60, 20);
            this.txbCodFornecedor.ReadOnly = true;
            this.txbCodFornecedor.TabStop = false;
            this.txbCodFornecedor.Name = "txbCodFornecedor";
            this.txbCodFornecedor.TabIndex = 153;
            // 
            // txbFornecedor
            // 
            this.txbFornecedor.Location = new System.Drawing.Point(72, 34);
            this.txbFornecedor.Size = new System.Drawing.Size(300, 20);
            this.txbFornecedor.Name = "txbFornecedor";
            this.txbFornecedor.TabIndex = 154;
            this.txbFornecedor.Leave += new System.EventHandler(this.txbFornecedor_Leave);
            // 
            // btnInserirFornecedor
            // 
            this.btnInserirFornecedor.Location = new System.Drawing.Point(378, 33);
            this.btnInserirFornecedor.Size = new System.Drawing.Size(100, 23);
            this.btnInserirFornecedor.Text = "Inserir";
            this.btnInserirFornecedor.UseVisualStyleBackColor = true;
            this.btnInserirFornecedor.Name = "btnInserirFornecedor";
            this.btnInserirFornecedor.TabIndex = 155;
            this.btnInserirFornecedor.Click += new System.EventHandler(this.btnInserirFornecedor_Click);
            // 
            // btnExcluirProdutoFornecedor
            // 
            this.btnExcluirProdutoFornecedor.Location = new System.Drawing.Point(484, 33);
            this.btnExcluirProdutoFornecedor.Size = new System.Drawing.Size(100, 23);
            this.btnExcluirProdutoFornecedor.Text = "Excluir";
            this.btnExcluirProdutoFornecedor.UseVisualStyleBackColor = true;
            this.btnExcluirProdutoFornecedor.Name = "btnExcluirProdutoFornecedor";
            this.btnExcluirProdutoFornecedor.TabIndex = 156;
            this.btnExcluirProdutoFornecedor.Click += new System.EventHandler(this.btnExcluirProdutoFornecedor_Click);
            // 
            // dgvProdutoFornecedor
            // 
            this.dgvProdutoFornecedor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodigoPF,
            this.CodProdutoFornecedorPF,
            this.CodFornecedorPF,
            this.NomeFornecedorPF,
            this.QuantidadeEmbalagemPF});
            this.dgvProdutoFornecedor.Location = new System.Drawing.Point(8, 62);
            this.dgvProdutoFornecedor.Size = new System.Drawing.Size(584, 360);
            this.dgvProdutoFornecedor.AllowUserToAddRows = false;
            this.dgvProdutoFornecedor.AllowUserToDeleteRows = false;
            this.dgvProdutoFornecedor.RowHeadersVisible = false;
            this.dgvProdutoFornecedor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProdutoFornecedor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProdutoFornecedor.Name = "dgvProdutoFornecedor";
            this.dgvProdutoFornecedor.TabIndex = 157;
            this.dgvProdutoFornecedor.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProdutoFornecedor_CellClick);
            // 
            // CodigoPF
            // 
            this.CodigoPF.HeaderText = "Código";
            this.CodigoPF.Width = 60;
            this.CodigoPF.ReadOnly = true;
            this.CodigoPF.Name = "CodigoPF";
            // 
            // CodProdutoFornecedorPF
            // 
            this.CodProdutoFornecedorPF.HeaderText = "Cód. Produto Fornecedor";
            this.CodProdutoFornecedorPF.Width = 130;
            this.CodProdutoFornecedorPF.Name = "CodProdutoFornecedorPF";
            // 
            // CodFornecedorPF
            // 
            this.CodFornecedorPF.HeaderText = "Cód. Fornecedor";
            this.CodFornecedorPF.Width = 90;
            this.CodFornecedorPF.ReadOnly = true;
            this.CodFornecedorPF.Name = "CodFornecedorPF";
            // 
            // NomeFornecedorPF
            // 
            this.NomeFornecedorPF.HeaderText = "Fornecedor";
            this.NomeFornecedorPF.Width = 180;
            this.NomeFornecedorPF.ReadOnly = true;
            this.NomeFornecedorPF.Name = "NomeFornecedorPF";
            // 
            // QuantidadeEmbalagemPF
            // 
            this.QuantidadeEmbalagemPF.HeaderText = "Qtd. Embalagem";
            this.QuantidadeEmbalagemPF.Width = 100;
            this.QuantidadeEmbalagemPF.Name = "QuantidadeEmbalagemPF";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.dgvEAN);
            this.groupBox14.Location = new System.Drawing.Point(612, 6);
            this.groupBox14.Size = new System.Drawing.Size(330, 430);
            this.groupBox14.Text = "Códigos de Barras (EAN)";
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.TabIndex = 158;
            // 
            // dgvEAN
            // 
            this.dgvEAN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EANCol});
            this.dgvEAN.Location = new System.Drawing.Point(8, 22);
            this.dgvEAN.Size = new System.Drawing.Size(314, 400);
            this.dgvEAN.AllowUserToAddRows = false;
            this.dgvEAN.AllowUserToDeleteRows = true;
            this.dgvEAN.ReadOnly = true;
            this.dgvEAN.RowHeadersVisible = true;
            this.dgvEAN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEAN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEAN.Name = "dgvEAN";
            this.dgvEAN.TabIndex = 159;
            // 
            // EANCol
            // 
            this.EANCol.HeaderText = "EAN";
            this.EANCol.Width = 250;
            this.EANCol.Name = "EANCol";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.txbDiasValidade);
            this.groupBox15.Controls.Add(this.label52);
            this.groupBox15.Controls.Add(this.txbDescricaoBalanca);
            this.groupBox15.Controls.Add(this.label51);
            this.groupBox15.Controls.Add(this.txbCodigoBal);
            this.groupBox15.Controls.Add(this.label50);
            this.groupBox15.Controls.Add(this.radioUnidade);
            this.groupBox15.Controls.Add(this.radioPeso);
            this.groupBox15.Controls.Add(this.chkProdutoBalanca);
            this.groupBox15.Location = new System.Drawing.Point(6, 6);
            this.groupBox15.Size = new System.Drawing.Size(600, 150);
            this.groupBox15.Text = "Produto de Balança";
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.TabIndex = 160;
            // 
            // chkProdutoBalanca
            // 
            this.chkProdutoBalanca.Location = new System.Drawing.Point(8, 22);
            this.chkProdutoBalanca.Size = new System.Drawing.Size(130, 17);
            this.chkProdutoBalanca.Text = "Produto de balança";
            this.chkProdutoBalanca.AutoSize = true;
            this.chkProdutoBalanca.UseVisualStyleBackColor = true;
            this.chkProdutoBalanca.Name = "chkProdutoBalanca";
            this.chkProdutoBalanca.TabIndex = 161;
            // 
            // radioPeso
            // 
            this.radioPeso.Location = new System.Drawing.Point(160, 22);
            this.radioPeso.Size = new System.Drawing.Size(60, 17);
            this.radioPeso.Text = "Peso";
            this.radioPeso.AutoSize = true;
            this.radioPeso.Checked = true;
            this.radioPeso.TabStop = true;
            this.radioPeso.UseVisualStyleBackColor = true;
            this.radioPeso.Name = "radioPeso";
            this.radioPeso.TabIndex = 162;
            // 
            // radioUnidade
            // 
            this.radioUnidade.Location = new System.Drawing.Point(230, 22);
            this.radioUnidade.Size = new System.Drawing.Size(70, 17);
            this.radioUnidade.Text = "Unidade";
            this.radioUnidade.AutoSize = true;
            this.radioUnidade.UseVisualStyleBackColor = true;
            this.radioUnidade.Name = "radioUnidade";
            this.radioUnidade.TabIndex = 163;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(8, 50);
            this.label50.Text = "Código Balança";
            this.label50.AutoSize = true;
            this.label50.Name = "label50";
            this.label50.TabIndex = 164;
            // 
            // txbCodigoBal
            // 
            this.txbCodigoBal.Location = new System.Drawing.Point(8, 66);
            this.txbCodigoBal.Size = new System.Drawing.Size(90, 20);
            this.txbCodigoBal.Name = "txbCodigoBal";
            this.txbCodigoBal.TabIndex = 165;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(106, 50);
            this.label51.Text = "Descrição Balança";
            this.label51.AutoSize = true;
            this.label51.Name = "label51";
            this.label51.TabIndex = 166;
            // 
            // txbDescricaoBalanca
            // 
            this.txbDescricaoBalanca.Location = new System.Drawing.Point(106, 66);
            this.txbDescricaoBalanca.Size = new System.Drawing.Size(250, 20);
            this.txbDescricaoBalanca.MaxLength = 22;
            this.txbDescricaoBalanca.Name = "txbDescricaoBalanca";
            this.txbDescricaoBalanca.TabIndex = 167;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(364, 50);
            this.label52.Text = "Dias de Validade";
            this.label52.AutoSize = true;
            this.label52.Name = "label52";
            this.label52.TabIndex = 168;
            // 
            // txbDiasValidade
            // 
            this.txbDiasValidade.Location = new System.Drawing.Point(364, 66);
            this.txbDiasValidade.Size = new System.Drawing.Size(80, 20);
            this.txbDiasValidade.Name = "txbDiasValidade";
            this.txbDiasValidade.TabIndex = 169;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.txbDescricaoConsumer);
            this.groupBox16.Controls.Add(this.label53);
            this.groupBox16.Controls.Add(this.chkBotaoConsumer);
            this.groupBox16.Location = new System.Drawing.Point(6, 6);
            this.groupBox16.Size = new System.Drawing.Size(600, 100);
            this.groupBox16.Text = "Botão Consumer";
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.TabIndex = 170;
            // 
            // chkBotaoConsumer
            // 
            this.chkBotaoConsumer.Location = new System.Drawing.Point(8, 22);
            this.chkBotaoConsumer.Size = new System.Drawing.Size(150, 17);
            this.chkBotaoConsumer.Text = "Mostrar botão no PDV";
            this.chkBotaoConsumer.AutoSize = true;
            this.chkBotaoConsumer.UseVisualStyleBackColor = true;
            this.chkBotaoConsumer.Name = "chkBotaoConsumer";
            this.chkBotaoConsumer.TabIndex = 171;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(8, 50);
            this.label53.Text = "Descrição no Botão";
            this.label53.AutoSize = true;
            this.label53.Name = "label53";
            this.label53.TabIndex = 172;
            // 
            // txbDescricaoConsumer
            // 
            this.txbDescricaoConsumer.Location = new System.Drawing.Point(8, 66);
            this.txbDescricaoConsumer.Size = new System.Drawing.Size(300, 20);
            this.txbDescricaoConsumer.MaxLength = 30;
            this.txbDescricaoConsumer.Name = "txbDescricaoConsumer";
            this.txbDescricaoConsumer.TabIndex = 173;
            // 
            // picImagemProduto
            // 
            this.picImagemProduto.Location = new System.Drawing.Point(6, 6);
            this.picImagemProduto.Size = new System.Drawing.Size(320, 320);
            this.picImagemProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImagemProduto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImagemProduto.TabStop = false;
            this.picImagemProduto.Name = "picImagemProduto";
            this.picImagemProduto.TabIndex = 174;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(336, 6);
            this.label54.Text = "Link da Imagem";
            this.label54.AutoSize = true;
            this.label54.Name = "label54";
            this.label54.TabIndex = 175;
            // 
            // txbLinkImagem
            // 
            this.txbLinkImagem.Location = new System.Drawing.Point(336, 22);
            this.txbLinkImagem.Size = new System.Drawing.Size(500, 20);
            this.txbLinkImagem.Name = "txbLinkImagem";
            this.txbLinkImagem.TabIndex = 176;
            // 
            // btnBaixarImagem
            // 
            this.btnBaixarImagem.Location = new System.Drawing.Point(336, 50);
            this.btnBaixarImagem.Size = new System.Drawing.Size(140, 23);
            this.btnBaixarImagem.Text = "Baixar da Internet";
            this.btnBaixarImagem.UseVisualStyleBackColor = true;
            this.btnBaixarImagem.Name = "btnBaixarImagem";
            this.btnBaixarImagem.TabIndex = 177;
            this.btnBaixarImagem.Click += new System.EventHandler(this.btnBaixarImagem_Click);
            // 
            // btnAdicionarComputador
            // 
            this.btnAdicionarComputador.Location = new System.Drawing.Point(482, 50);
            this.btnAdicionarComputador.Size = new System.Drawing.Size(140, 23);
            this.btnAdicionarComputador.Text = "Do Computador";
            this.btnAdicionarComputador.UseVisualStyleBackColor = true;
            this.btnAdicionarComputador.Name = "btnAdicionarComputador";
            this.btnAdicionarComputador.TabIndex = 178;
            this.btnAdicionarComputador.Click += new System.EventHandler(this.btnAdicionarComputador_Click);
            // 
            // btnLimparImagem
            // 
            this.btnLimparImagem.Location = new System.Drawing.Point(628, 50);
            this.btnLimparImagem.Size = new System.Drawing.Size(100, 23);
            this.btnLimparImagem.Text = "Limpar";
            this.btnLimparImagem.UseVisualStyleBackColor = true;
            this.btnLimparImagem.Name = "btnLimparImagem";
            this.btnLimparImagem.TabIndex = 179;
            this.btnLimparImagem.Click += new System.EventHandler(this.btnLimparImagem_Click);
            // 
            // btnImagemPromocional
            // 
            this.btnImagemPromocional.Location = new System.Drawing.Point(734, 50);
            this.btnImagemPromocional.Size = new System.Drawing.Size(140, 23);
            this.btnImagemPromocional.Text = "Imagem Promocional";
            this.btnImagemPromocional.UseVisualStyleBackColor = true;
            this.btnImagemPromocional.Name = "btnImagemPromocional";
            this.btnImagemPromocional.TabIndex = 198;
            this.btnImagemPromocional.Click += new System.EventHandler(this.btnImagemPromocional_Click);
            // 
            // linkVideoTutorial
            // 
            this.linkVideoTutorial.Location = new System.Drawing.Point(336, 84);
            this.linkVideoTutorial.Size = new System.Drawing.Size(120, 13);
            this.linkVideoTutorial.Text = "Vídeo tutorial";
            this.linkVideoTutorial.AutoSize = true;
            this.linkVideoTutorial.Name = "linkVideoTutorial";
            this.linkVideoTutorial.TabIndex = 180;
            this.linkVideoTutorial.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkVideoTutorial_LinkClicked);
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(8, 10);
            this.label55.Text = "Marca";
            this.label55.AutoSize = true;
            this.label55.Name = "label55";
            this.label55.TabIndex = 181;
            // 
            // txbMarca
            // 
            this.txbMarca.Location = new System.Drawing.Point(8, 26);
            this.txbMarca.Size = new System.Drawing.Size(190, 20);
            this.txbMarca.Name = "txbMarca";
            this.txbMarca.TabIndex = 182;
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(208, 10);
            this.label56.Text = "Modelo";
            this.label56.AutoSize = true;
            this.label56.Name = "label56";
            this.label56.TabIndex = 183;
            // 
            // txbModelo
            // 
            this.txbModelo.Location = new System.Drawing.Point(208, 26);
            this.txbModelo.Size = new System.Drawing.Size(190, 20);
            this.txbModelo.Name = "txbModelo";
            this.txbModelo.TabIndex = 184;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(408, 10);
            this.label57.Text = "Ano";
            this.label57.AutoSize = true;
            this.label57.Name = "label57";
            this.label57.TabIndex = 185;
            // 
            // txbAno
            // 
            this.txbAno.Location = new System.Drawing.Point(408, 26);
            this.txbAno.Size = new System.Drawing.Size(190, 20);
            this.txbAno.Name = "txbAno";
            this.txbAno.TabIndex = 186;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(608, 10);
            this.label58.Text = "Chassi";
            this.label58.AutoSize = true;
            this.label58.Name = "label58";
            this.label58.TabIndex = 187;
            // 
            // txbChassi
            // 
            this.txbChassi.Location = new System.Drawing.Point(608, 26);
            this.txbChassi.Size = new System.Drawing.Size(190, 20);
            this.txbChassi.Name = "txbChassi";
            this.txbChassi.TabIndex = 188;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(8, 56);
            this.label59.Text = "Motor";
            this.label59.AutoSize = true;
            this.label59.Name = "label59";
            this.label59.TabIndex = 189;
            // 
            // txbMotor
            // 
            this.txbMotor.Location = new System.Drawing.Point(8, 72);
            this.txbMotor.Size = new System.Drawing.Size(190, 20);
            this.txbMotor.Name = "txbMotor";
            this.txbMotor.TabIndex = 190;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(208, 56);
            this.label60.Text = "Frota";
            this.label60.AutoSize = true;
            this.label60.Name = "label60";
            this.label60.TabIndex = 191;
            // 
            // txbFrota
            // 
            this.txbFrota.Location = new System.Drawing.Point(208, 72);
            this.txbFrota.Size = new System.Drawing.Size(190, 20);
            this.txbFrota.Name = "txbFrota";
            this.txbFrota.TabIndex = 192;
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(408, 56);
            this.label61.Text = "Versão";
            this.label61.AutoSize = true;
            this.label61.Name = "label61";
            this.label61.TabIndex = 193;
            // 
            // txbVersao
            // 
            this.txbVersao.Location = new System.Drawing.Point(408, 72);
            this.txbVersao.Size = new System.Drawing.Size(190, 20);
            this.txbVersao.Name = "txbVersao";
            this.txbVersao.TabIndex = 194;
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(608, 56);
            this.label62.Text = "Cor";
            this.label62.AutoSize = true;
            this.label62.Name = "label62";
            this.label62.TabIndex = 195;
            // 
            // txbCor
            // 
            this.txbCor.Location = new System.Drawing.Point(608, 72);
            this.txbCor.Size = new System.Drawing.Size(190, 20);
            this.txbCor.Name = "txbCor";
            this.txbCor.TabIndex = 196;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolUsuariodata});
            this.statusStrip1.Location = new System.Drawing.Point(0, 600);
            this.statusStrip1.Size = new System.Drawing.Size(980, 22);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 197;
            // 
            // toolUsuariodata
            // 
            this.toolUsuariodata.Text = "";
            this.toolUsuariodata.Name = "toolUsuariodata";
            // 
            // Produto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 622);
            this.MainMenuStrip = this.menuStrip1;
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Produto";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabProduto);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "Produto";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Produto_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Produto_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Produto_KeyPress);
            this.Load += new System.EventHandler(this.Produto_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImagemProduto)).EndInit();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEAN)).EndInit();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutoFornecedor)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDescontoAcrescimo)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabVeiculo.ResumeLayout(false);
            this.tabVeiculo.PerformLayout();
            this.tabImagem.ResumeLayout(false);
            this.tabImagem.PerformLayout();
            this.tabConsumer.ResumeLayout(false);
            this.tabConsumer.PerformLayout();
            this.tabBalanca.ResumeLayout(false);
            this.tabBalanca.PerformLayout();
            this.tabFornecedores.ResumeLayout(false);
            this.tabFornecedores.PerformLayout();
            this.tabEstoque.ResumeLayout(false);
            this.tabEstoque.PerformLayout();
            this.tabTributacao.ResumeLayout(false);
            this.tabTributacao.PerformLayout();
            this.tabPrecos.ResumeLayout(false);
            this.tabPrecos.PerformLayout();
            this.tabGerais.ResumeLayout(false);
            this.tabGerais.PerformLayout();
            this.tabProduto.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salvarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excluirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clienteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opcoesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem produtosemPromocaoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preçosPorEmpresaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem estoquePorEmpresaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entradasPorProdutoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem acertarEstoqueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem validadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extratoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem duplicarProdutoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logDeAlteraçãoDePreçoToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolGravar;
        private System.Windows.Forms.ToolStripButton toolBuscar;
        private System.Windows.Forms.ToolStripButton toolExcluir;
        private System.Windows.Forms.ToolStripButton toolLimpar;
        private System.Windows.Forms.ToolStripButton toolInformacoes;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbCodigo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbEAN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbDescricao;
        private System.Windows.Forms.CheckBox chkInativo;
        private System.Windows.Forms.TextBox txbProd;
        private System.Windows.Forms.Label lblInformacoesSefaz;
        private System.Windows.Forms.TabControl tabProduto;
        private System.Windows.Forms.TabPage tabGerais;
        private System.Windows.Forms.TabPage tabPrecos;
        private System.Windows.Forms.TabPage tabTributacao;
        private System.Windows.Forms.TabPage tabEstoque;
        private System.Windows.Forms.TabPage tabFornecedores;
        private System.Windows.Forms.TabPage tabBalanca;
        private System.Windows.Forms.TabPage tabConsumer;
        private System.Windows.Forms.TabPage tabImagem;
        private System.Windows.Forms.TabPage tabVeiculo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbDescricaoResumida;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbCodFabricante;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbUnidade;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbDescricaoCompleta;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbTipoProduto;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txbCodSecao;
        private System.Windows.Forms.TextBox txbSecao;
        private System.Windows.Forms.Button btnSecao;
        private System.Windows.Forms.Button btnCadastroSecao;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbCodFamilia;
        private System.Windows.Forms.TextBox txbNomeFamilia;
        private System.Windows.Forms.Button btnFamilia;
        private System.Windows.Forms.Button btnCadastroFamilia;
        private System.Windows.Forms.Button btnNovaFamilia;
        private System.Windows.Forms.Button btnConsultaProduto;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txbPrecoCusto;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txbMargem;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txbPrecoVenda;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txbMargemRealVenda;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txbMargemPrazo;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txbPrecoPrazo;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txbMargemRealVendaPrazo;
        private System.Windows.Forms.Button btnSugestaoPreco;
        private System.Windows.Forms.Button btnSimulaPreco;
        private System.Windows.Forms.Button btnPrecosEmpresas;
        private System.Windows.Forms.RichTextBox rtbLog;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txbNCM;
        private System.Windows.Forms.TextBox txbDescricaoNCM;
        private System.Windows.Forms.Button btnCadNCM;
        private System.Windows.Forms.Label lblNCMValido;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txbCEST;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbCSTPISCOFINS;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txbCodTributacao;
        private System.Windows.Forms.TextBox txbNomeTributacao;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txbPrecoPromocao;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txbDataInicialPromocao;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txbDataFinalPromocao;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txbCodPromocao;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txbMargemMarkupPromocao;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txbMargemRealPromocao;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox chkDiferenciaGelado;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txbPrecoDiferenciaGelado;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cmbFormaPagamento;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txbValorAcrescimoDesconto;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.DataGridView dgvDescontoAcrescimo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormaPagamentoDA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValorDA;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txbCodCSTIBSCBS;
        private System.Windows.Forms.TextBox txbDescricaoCSTIBSCBS;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txbCodClassTrib;
        private System.Windows.Forms.TextBox txbDescricaoClassTrib;
        private System.Windows.Forms.Button btnConsultarGTIN;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txbCodProdutoANP;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txbDescricaoProdutoANP;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txbEstoque;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txbEstoqueMinimo;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txbEstoqueMaximo;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txbMediaVendas;
        private System.Windows.Forms.Label lblEstoqueCongelado;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txbCorredor;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txbPrateleira;
        private System.Windows.Forms.Button btnAcertarEstoque;
        private System.Windows.Forms.Button btnEstoqueEmpresa;
        private System.Windows.Forms.Button btnBuscarEntradas;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txbDataUltimaEntrada;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txbCustoUltimaEntrada;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txbUsuarioUltimaEntrada;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txbFornecedorUltimaEntrada;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.CheckBox chkPermiteDecimal;
        private System.Windows.Forms.CheckBox chkImprimirFicha;
        private System.Windows.Forms.CheckBox chkEnviaForcaVendas;
        private System.Windows.Forms.CheckBox chkUsoContinuo;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txbDiasUsoContinuo;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txbCodVasilhame;
        private System.Windows.Forms.TextBox txbNomeVasilhame;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txbQuantidadeEmbalagem;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txbCodPontoImpressao;
        private System.Windows.Forms.TextBox txbNomePontoImpressao;
        private System.Windows.Forms.Button btnNovoPontoImpressao;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txbCodFornecedor;
        private System.Windows.Forms.TextBox txbFornecedor;
        private System.Windows.Forms.Button btnInserirFornecedor;
        private System.Windows.Forms.Button btnExcluirProdutoFornecedor;
        private System.Windows.Forms.DataGridView dgvProdutoFornecedor;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodigoPF;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodProdutoFornecedorPF;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodFornecedorPF;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomeFornecedorPF;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuantidadeEmbalagemPF;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.DataGridView dgvEAN;
        private System.Windows.Forms.DataGridViewTextBoxColumn EANCol;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.CheckBox chkProdutoBalanca;
        private System.Windows.Forms.RadioButton radioPeso;
        private System.Windows.Forms.RadioButton radioUnidade;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txbCodigoBal;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txbDescricaoBalanca;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txbDiasValidade;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.CheckBox chkBotaoConsumer;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txbDescricaoConsumer;
        private System.Windows.Forms.PictureBox picImagemProduto;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txbLinkImagem;
        private System.Windows.Forms.Button btnBaixarImagem;
        private System.Windows.Forms.Button btnAdicionarComputador;
        private System.Windows.Forms.Button btnLimparImagem;
        private System.Windows.Forms.Button btnImagemPromocional;
        private System.Windows.Forms.LinkLabel linkVideoTutorial;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txbMarca;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox txbModelo;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox txbAno;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox txbChassi;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txbMotor;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox txbFrota;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox txbVersao;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox txbCor;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolUsuariodata;
    }
}
