namespace Principal
{
    partial class EmissaoNFE
    {
        /// <summary>
        /// Cria e posiciona os controles da tela de emissão de NF-e (cabeçalho, abas de
        /// destinatário, produtos, transporte, pagamento, referência e dados adicionais) e liga
        /// os eventos aos métodos de mesmo nome.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ImpressaoChequeVista = new System.Drawing.Printing.PrintDocument();
            this.ImpressaoVendaVista = new System.Drawing.Printing.PrintDocument();
            this.previaImpressao = new System.Windows.Forms.PrintPreviewDialog();
            this.ImpressaoChequePrazo = new System.Drawing.Printing.PrintDocument();
            this.ImpressaoCrediario = new System.Drawing.Printing.PrintDocument();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excluirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buscarVendaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dinheiroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label26 = new System.Windows.Forms.Label();
            this.txbNumeroNota = new System.Windows.Forms.TextBox();
            this.txbCodigo = new System.Windows.Forms.TextBox();
            this.txbDataAtual = new Principal.txtData();
            this.label21 = new System.Windows.Forms.Label();
            this.txbCodCliente = new System.Windows.Forms.TextBox();
            this.ImpressaoCartao = new System.Drawing.Printing.PrintDocument();
            this.label5 = new System.Windows.Forms.Label();
            this.txbNomeCliente = new System.Windows.Forms.TextBox();
            this.lblCliFor = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.tabDados = new System.Windows.Forms.TabControl();
            this.tabDadosNFE = new System.Windows.Forms.TabPage();
            this.tabProdutos = new System.Windows.Forms.TabPage();
            this.tabDadosAdicionais = new System.Windows.Forms.TabPage();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.cmbFinalidade = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txbOutrasDespesas = new Principal.txtValor();
            this.txbDesconto = new Principal.txtValor();
            this.txbContribuinteICMS = new Principal.txtData();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbCSTPISCOFINS = new System.Windows.Forms.ComboBox();
            this.cmbCSOSN = new System.Windows.Forms.ComboBox();
            this.txbNomeProduto = new System.Windows.Forms.TextBox();
            this.btnInserir = new System.Windows.Forms.Button();
            this.txbPrecoVendaTotal = new Principal.txtValor();
            this.txbICMSST = new Principal.txtValor();
            this.txbIPI = new Principal.txtValor();
            this.txbICMS = new Principal.txtValor();
            this.txbPrecoVenda = new Principal.txtValor();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txbCFOP = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbNCM = new Principal.txtData();
            this.txbDescricaoCFOP = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txbQuantidade = new Principal.txtQtd();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txbCodProduto = new System.Windows.Forms.TextBox();
            this.dgvProduto = new System.Windows.Forms.DataGridView();
            this.label20 = new System.Windows.Forms.Label();
            this.tabPagamento = new System.Windows.Forms.TabPage();
            this.label30 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txbNomeTipoNotaFiscal = new System.Windows.Forms.TextBox();
            this.txbCodTipoNotaFiscal = new System.Windows.Forms.TextBox();
            this.cmbDestinoOperacao = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbEstado = new System.Windows.Forms.TextBox();
            this.txbBairro = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.txbCidade = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txbEndereco = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txbRG = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txbCPF = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txbIVA = new Principal.txtValor();
            this.label52 = new System.Windows.Forms.Label();
            this.txbRedICMSST = new Principal.txtValor();
            this.label43 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.cmbCSTIPI = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.txbCodTipoContribuinte = new System.Windows.Forms.TextBox();
            this.txbNomeTipoContribuinte = new System.Windows.Forms.TextBox();
            this.abaDadosNFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abaProdutosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abaDadosAdicionaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abaPagamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGravarNota = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txbNaturezaOperacao = new System.Windows.Forms.TextBox();
            this.txbChaveNFE = new System.Windows.Forms.TextBox();
            this.lblCodNotaFiscalC = new System.Windows.Forms.Label();
            this.txbNumeroEndereco = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txbCEP = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txbEmail = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.lblIBGE = new System.Windows.Forms.Label();
            this.lblFisicaJuridica = new System.Windows.Forms.Label();
            this.txbStatusNFe = new System.Windows.Forms.Label();
            this.txbTotalTributosNacionais = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txbTotalTributosEstaduais = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.enviarNFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimirNFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgvPagamento = new System.Windows.Forms.DataGridView();
            this.lblDiferenca = new System.Windows.Forms.Label();
            this.lblTotalPagamento = new System.Windows.Forms.Label();
            this.lblTotalNotaPagamento = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.btnInserirPagamento = new System.Windows.Forms.Button();
            this.label44 = new System.Windows.Forms.Label();
            this.txbValorPagamento = new Principal.txtValor();
            this.label42 = new System.Windows.Forms.Label();
            this.cmbIndPagamento = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.cmbMeioPagamento = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.enviarEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEnviarEmail = new System.Windows.Forms.Button();
            this.Cod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MeiodePagamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IndPagamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataVencimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.consultaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disponibilidadeSEFAZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultarChaveNFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkConsultaChaveResumida = new System.Windows.Forms.LinkLabel();
            this.linkConsultaDisponibilidadeSefaz = new System.Windows.Forms.LinkLabel();
            this.tabReferencia = new System.Windows.Forms.TabPage();
            this.dgvChaveReferenciada = new System.Windows.Forms.DataGridView();
            this.btnInserirChave = new System.Windows.Forms.Button();
            this.label57 = new System.Windows.Forms.Label();
            this.Indice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Chave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblValorIPIDevolvido = new System.Windows.Forms.Label();
            this.txbValorIPIDevolvido = new Principal.txtValor();
            this.txbPercentualIPIDevolvido = new Principal.txtValor();
            this.lblPercentualIPIDevolvido = new System.Windows.Forms.Label();
            this.txbChaveReferenciada = new System.Windows.Forms.TextBox();
            this.txbObervacao = new System.Windows.Forms.TextBox();
            this.cartaDeCorreçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enviarCartaDeCorreçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inutilizarNFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inutilizarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimirCartaDeCorreçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enviarEmailCartaDeCorreçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devolverEntradaToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolGravar = new System.Windows.Forms.ToolStripButton();
            this.toolBuscar = new System.Windows.Forms.ToolStripButton();
            this.toolLimpar = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolExportarXML = new System.Windows.Forms.ToolStripButton();
            this.tabTransportadora = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioSEM = new System.Windows.Forms.RadioButton();
            this.radioDES = new System.Windows.Forms.RadioButton();
            this.radioREM = new System.Windows.Forms.RadioButton();
            this.radioTER = new System.Windows.Forms.RadioButton();
            this.radioFOB = new System.Windows.Forms.RadioButton();
            this.radioCIF = new System.Windows.Forms.RadioButton();
            this.label58 = new System.Windows.Forms.Label();
            this.txbPlacaTranportadora = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txbNomeTransportadora = new System.Windows.Forms.TextBox();
            this.txbCodTransportadora = new System.Windows.Forms.TextBox();
            this.cmbUFTransportadora = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.txbEspecieTransportadora = new System.Windows.Forms.TextBox();
            this.txbQuantidadeTransportadora = new Principal.txtQtd();
            this.label60 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.txbPesoLiquidoTransportadora = new Principal.txtValor();
            this.label62 = new System.Windows.Forms.Label();
            this.txbPesoBrutoTransportadora = new Principal.txtValor();
            this.label64 = new System.Windows.Forms.Label();
            this.txbMarcaTransportadora = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txbCidadeTransportadora = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.txbEnderecoTransportadora = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txbRGTransportadora = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txbCPFTransportadora = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txbUFTransportadora = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.txbNumeroVolumeTransportadora = new Principal.txtInteiro();
            this.label71 = new System.Windows.Forms.Label();
            this.toolExcluirNfe = new System.Windows.Forms.ToolStripButton();
            this.radioFornecedor = new System.Windows.Forms.RadioButton();
            this.radioCliente = new System.Windows.Forms.RadioButton();
            this.lblClienteFornecedor = new System.Windows.Forms.Label();
            this.imprimirModoEtiquetaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label75 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.lblTotalNota = new System.Windows.Forms.TextBox();
            this.lblTotalProduto = new System.Windows.Forms.TextBox();
            this.lblQuantidade = new Principal.txtValor();
            this.lblBaseICMSST = new Principal.txtValor();
            this.lblBaseICMS = new Principal.txtValor();
            this.lblQntEntrada = new Principal.txtValor();
            this.lblValorIPI = new Principal.txtValor();
            this.lblValorICMSST = new Principal.txtValor();
            this.lblValorICMS = new Principal.txtValor();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.statusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPrevia = new System.Windows.Forms.Button();
            this.txbHoraSaidaNFe = new System.Windows.Forms.MaskedTextBox();
            this.importarXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txbBuscaProduto = new System.Windows.Forms.TextBox();
            this.btnNFEPendente = new System.Windows.Forms.Button();
            this.txbDataSaida = new Principal.txtData();
            this.datePagamento = new Principal.txtData();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioEntrada = new System.Windows.Forms.RadioButton();
            this.radioSaida = new System.Windows.Forms.RadioButton();
            this.lblPedidoXPed = new System.Windows.Forms.Label();
            this.txbNumeroPedidoXPed = new System.Windows.Forms.TextBox();
            this.informaçõesDoCertificadoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportarXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.txbRedICMS = new Principal.txtValor3CasasDecimais();
            this.panelPersonalizado19 = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado21 = new Principal.Aplicacoes.PanelPersonalizado();
            this.label28 = new System.Windows.Forms.Label();
            this.panelPersonalizado1 = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado2 = new Principal.Aplicacoes.PanelPersonalizado();
            this.label31 = new System.Windows.Forms.Label();
            this.selecionarCertificadoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelPersonalizado3 = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado4 = new Principal.Aplicacoes.PanelPersonalizado();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelPersonalizado5 = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado6 = new Principal.Aplicacoes.PanelPersonalizado();
            this.label34 = new System.Windows.Forms.Label();
            this.btnPDF = new System.Windows.Forms.Button();
            this.cmbOrigem = new System.Windows.Forms.ComboBox();
            this.Itens = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodProd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Produto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Un = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qtd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSOSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ICMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.red_ICMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ICMSST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Red_ICMSST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._IVA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSTPisCofins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSTIPI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._IPI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NCM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFOP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescricaoCFOP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BICMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VLICMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BICMSST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VLICMSST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImpEstadual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImpNacional = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CEST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VlIPIDEVOL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PerIPIDevolvido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VLIPI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Origem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BaseIPI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSTIBSCBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassTributaria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AliquotaDiferido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txbDiferido = new Principal.txtValor3CasasDecimais();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.gerarXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txbValorFrete = new Principal.txtValor();
            this.label27 = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tabDados.SuspendLayout();
            this.tabDadosNFE.SuspendLayout();
            this.tabProdutos.SuspendLayout();
            this.tabDadosAdicionais.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPagamento.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabReferencia.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabTransportadora.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panelPersonalizado19.SuspendLayout();
            this.panelPersonalizado21.SuspendLayout();
            this.panelPersonalizado1.SuspendLayout();
            this.panelPersonalizado2.SuspendLayout();
            this.panelPersonalizado3.SuspendLayout();
            this.panelPersonalizado4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelPersonalizado5.SuspendLayout();
            this.panelPersonalizado6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChaveReferenciada)).BeginInit();
            this.SuspendLayout();
            // 
            // ImpressaoChequeVista
            // 
            // 
            // ImpressaoVendaVista
            // 
            // 
            // previaImpressao
            // 
            // 
            // ImpressaoChequePrazo
            // 
            // 
            // ImpressaoCrediario
            // 
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Text = "F4 Dados adicionais";
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Text = "F3 Pagamento";
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Text = "F2 Produtos";
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripStatusLabel1, this.toolStripStatusLabel2, this.toolStripStatusLabel3, this.toolStripStatusLabel4, this.toolStripStatusLabel5});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripSeparator2
            // 
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.menuToolStripMenuItem, this.consultaToolStripMenuItem, this.enviarNFeToolStripMenuItem, this.imprimirNFeToolStripMenuItem, this.enviarEmailToolStripMenuItem, this.cartaDeCorreçãoToolStripMenuItem, this.inutilizarNFeToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.buscarVendaToolStripMenuItem, this.importarXMLToolStripMenuItem, this.gerarXMLToolStripMenuItem, this.exportarXMLToolStripMenuItem, this.excluirToolStripMenuItem, this.abaDadosNFeToolStripMenuItem, this.abaProdutosToolStripMenuItem, this.abaPagamentoToolStripMenuItem, this.abaDadosAdicionaisToolStripMenuItem, this.dinheiroToolStripMenuItem, this.toolStripSeparator1, this.sairToolStripMenuItem});
            this.menuToolStripMenuItem.Text = "Menu";
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            // 
            // excluirToolStripMenuItem
            // 
            this.excluirToolStripMenuItem.Text = "Excluir item";
            this.excluirToolStripMenuItem.Name = "excluirToolStripMenuItem";
            this.excluirToolStripMenuItem.Click += new System.EventHandler(this.excluirToolStripMenuItem_Click);
            // 
            // buscarVendaToolStripMenuItem
            // 
            this.buscarVendaToolStripMenuItem.Text = "Buscar nota";
            this.buscarVendaToolStripMenuItem.Name = "buscarVendaToolStripMenuItem";
            this.buscarVendaToolStripMenuItem.Click += new System.EventHandler(this.buscarVendaToolStripMenuItem_Click);
            // 
            // sairToolStripMenuItem
            // 
            this.sairToolStripMenuItem.Text = "Sair";
            this.sairToolStripMenuItem.Name = "sairToolStripMenuItem";
            // 
            // toolStripSeparator1
            // 
            // 
            // dinheiroToolStripMenuItem
            // 
            this.dinheiroToolStripMenuItem.Text = "Gravar nota";
            this.dinheiroToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.dinheiroToolStripMenuItem.Visible = false;
            this.dinheiroToolStripMenuItem.Name = "dinheiroToolStripMenuItem";
            this.dinheiroToolStripMenuItem.Click += new System.EventHandler(this.dinheiroToolStripMenuItem_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 4);
            this.label26.Text = "Código";
            this.label26.Name = "label26";
            // 
            // txbNumeroNota
            // 
            this.txbNumeroNota.Location = new System.Drawing.Point(96, 19);
            this.txbNumeroNota.Size = new System.Drawing.Size(90, 20);
            this.txbNumeroNota.TabIndex = 0;
            this.txbNumeroNota.Name = "txbNumeroNota";
            // 
            // txbCodigo
            // 
            this.txbCodigo.Location = new System.Drawing.Point(8, 19);
            this.txbCodigo.Size = new System.Drawing.Size(80, 20);
            this.txbCodigo.TabIndex = 1;
            this.txbCodigo.Name = "txbCodigo";
            this.txbCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbCodigo_KeyDown);
            this.txbCodigo.Leave += new System.EventHandler(this.txbCodigo_Leave);
            // 
            // txbDataAtual
            // 
            this.txbDataAtual.Location = new System.Drawing.Point(194, 19);
            this.txbDataAtual.Size = new System.Drawing.Size(120, 20);
            this.txbDataAtual.TabIndex = 2;
            this.txbDataAtual.Name = "txbDataAtual";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(96, 4);
            this.label21.Text = "Número NF-e";
            this.label21.Name = "label21";
            // 
            // txbCodCliente
            // 
            this.txbCodCliente.Location = new System.Drawing.Point(10, 50);
            this.txbCodCliente.Size = new System.Drawing.Size(70, 20);
            this.txbCodCliente.TabIndex = 3;
            this.txbCodCliente.Name = "txbCodCliente";
            // 
            // ImpressaoCartao
            // 
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(194, 4);
            this.label5.Text = "Data/Hora";
            this.label5.Name = "label5";
            // 
            // txbNomeCliente
            // 
            this.txbNomeCliente.Location = new System.Drawing.Point(84, 50);
            this.txbNomeCliente.Size = new System.Drawing.Size(380, 20);
            this.txbNomeCliente.TabIndex = 4;
            this.txbNomeCliente.Name = "txbNomeCliente";
            this.txbNomeCliente.Leave += new System.EventHandler(this.txbNomeCliente_Leave);
            // 
            // lblCliFor
            // 
            this.lblCliFor.Location = new System.Drawing.Point(10, 34);
            this.lblCliFor.Text = "Cliente";
            this.lblCliFor.AutoSize = true;
            this.lblCliFor.Name = "lblCliFor";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label26);
            this.panel7.Controls.Add(this.txbCodigo);
            this.panel7.Controls.Add(this.label21);
            this.panel7.Controls.Add(this.txbNumeroNota);
            this.panel7.Controls.Add(this.label5);
            this.panel7.Controls.Add(this.txbDataAtual);
            this.panel7.Controls.Add(this.label7);
            this.panel7.Controls.Add(this.txbChaveNFE);
            this.panel7.Controls.Add(this.label29);
            this.panel7.Controls.Add(this.txbStatusNFe);
            this.panel7.Controls.Add(this.lblCodNotaFiscalC);
            this.panel7.Controls.Add(this.btnNFEPendente);
            this.panel7.Controls.Add(this.label3);
            this.panel7.Controls.Add(this.txbCodTipoNotaFiscal);
            this.panel7.Controls.Add(this.txbNomeTipoNotaFiscal);
            this.panel7.Controls.Add(this.label10);
            this.panel7.Controls.Add(this.txbNaturezaOperacao);
            this.panel7.Controls.Add(this.label6);
            this.panel7.Controls.Add(this.cmbFinalidade);
            this.panel7.Controls.Add(this.label11);
            this.panel7.Controls.Add(this.cmbDestinoOperacao);
            this.panel7.Controls.Add(this.groupBox3);
            this.panel7.Controls.Add(this.btnGravarNota);
            this.panel7.Controls.Add(this.btnEnviar);
            this.panel7.Controls.Add(this.btnPrevia);
            this.panel7.Controls.Add(this.btnImprimir);
            this.panel7.Controls.Add(this.btnPDF);
            this.panel7.Controls.Add(this.btnEnviarEmail);
            this.panel7.Location = new System.Drawing.Point(0, 52);
            this.panel7.Size = new System.Drawing.Size(1264, 92);
            this.panel7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel7.Name = "panel7";
            // 
            // tabDados
            // 
            this.tabDados.Controls.Add(this.tabDadosNFE);
            this.tabDados.Controls.Add(this.tabProdutos);
            this.tabDados.Controls.Add(this.tabTransportadora);
            this.tabDados.Controls.Add(this.tabPagamento);
            this.tabDados.Controls.Add(this.tabReferencia);
            this.tabDados.Controls.Add(this.tabDadosAdicionais);
            this.tabDados.Location = new System.Drawing.Point(0, 146);
            this.tabDados.Size = new System.Drawing.Size(1264, 498);
            this.tabDados.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabDados.Name = "tabDados";
            // 
            // tabDadosNFE
            // 
            this.tabDadosNFE.Controls.Add(this.panelPersonalizado1);
            this.tabDadosNFE.Text = "Destinatário";
            this.tabDadosNFE.UseVisualStyleBackColor = true;
            this.tabDadosNFE.Name = "tabDadosNFE";
            // 
            // tabProdutos
            // 
            this.tabProdutos.Controls.Add(this.dgvProduto);
            this.tabProdutos.Controls.Add(this.panel1);
            this.tabProdutos.Controls.Add(this.panel8);
            this.tabProdutos.Text = "Produtos";
            this.tabProdutos.UseVisualStyleBackColor = true;
            this.tabProdutos.Name = "tabProdutos";
            // 
            // tabDadosAdicionais
            // 
            this.tabDadosAdicionais.Controls.Add(this.panelPersonalizado5);
            this.tabDadosAdicionais.Controls.Add(this.panelPersonalizado6);
            this.tabDadosAdicionais.Controls.Add(this.panelPersonalizado19);
            this.tabDadosAdicionais.Controls.Add(this.panelPersonalizado21);
            this.tabDadosAdicionais.Controls.Add(this.panel2);
            this.tabDadosAdicionais.Text = "Dados adicionais";
            this.tabDadosAdicionais.UseVisualStyleBackColor = true;
            this.tabDadosAdicionais.Name = "tabDadosAdicionais";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(982, 48);
            this.btnImprimir.Size = new System.Drawing.Size(58, 40);
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.TabIndex = 5;
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnEnviar
            // 
            this.btnEnviar.Location = new System.Drawing.Point(1044, 4);
            this.btnEnviar.Size = new System.Drawing.Size(58, 40);
            this.btnEnviar.Text = "Enviar NF-e";
            this.btnEnviar.BackColor = System.Drawing.Color.FromArgb(0, 105, 121);
            this.btnEnviar.ForeColor = System.Drawing.Color.White;
            this.btnEnviar.TabIndex = 6;
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // cmbFinalidade
            // 
            this.cmbFinalidade.Location = new System.Drawing.Point(488, 61);
            this.cmbFinalidade.Size = new System.Drawing.Size(120, 21);
            this.cmbFinalidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinalidade.FormattingEnabled = true;
            this.cmbFinalidade.Items.AddRange(new object[] {"NORMAL", "COMPLEMENTAR", "AJUSTE", "DEVOLUÇÃO"});
            this.cmbFinalidade.TabIndex = 7;
            this.cmbFinalidade.Name = "cmbFinalidade";
            this.cmbFinalidade.SelectedIndexChanged += new System.EventHandler(this.cmbFinalidade_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(250, 46);
            this.label10.Text = "Natureza da operação";
            this.label10.Name = "label10";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(488, 46);
            this.label6.Text = "Finalidade";
            this.label6.Name = "label6";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(616, 46);
            this.label11.Text = "Destino da operação";
            this.label11.Name = "label11";
            // 
            // txbOutrasDespesas
            // 
            this.txbOutrasDespesas.Location = new System.Drawing.Point(106, 29);
            this.txbOutrasDespesas.Size = new System.Drawing.Size(90, 20);
            this.txbOutrasDespesas.TabIndex = 8;
            this.txbOutrasDespesas.Name = "txbOutrasDespesas";
            this.txbOutrasDespesas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbOutrasDespesas_KeyDown);
            this.txbOutrasDespesas.Leave += new System.EventHandler(this.txbOutrasDespesas_Leave);
            // 
            // txbDesconto
            // 
            this.txbDesconto.Location = new System.Drawing.Point(8, 29);
            this.txbDesconto.Size = new System.Drawing.Size(90, 20);
            this.txbDesconto.TabIndex = 9;
            this.txbDesconto.Name = "txbDesconto";
            this.txbDesconto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbDesconto_KeyDown);
            this.txbDesconto.Leave += new System.EventHandler(this.txbDesconto_Leave);
            // 
            // txbContribuinteICMS
            // 
            this.txbContribuinteICMS.Location = new System.Drawing.Point(788, 49);
            this.txbContribuinteICMS.Size = new System.Drawing.Size(140, 20);
            this.txbContribuinteICMS.TabIndex = 10;
            this.txbContribuinteICMS.Name = "txbContribuinteICMS";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txbCodProduto);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txbNomeProduto);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.txbBuscaProduto);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.txbQuantidade);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.txbPrecoVenda);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.txbPrecoVendaTotal);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txbNCM);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.txbCFOP);
            this.panel1.Controls.Add(this.txbDescricaoCFOP);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.cmbCSOSN);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.cmbOrigem);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.txbICMS);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.txbRedICMS);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.txbICMSST);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.txbRedICMSST);
            this.panel1.Controls.Add(this.label39);
            this.panel1.Controls.Add(this.txbIVA);
            this.panel1.Controls.Add(this.label42);
            this.panel1.Controls.Add(this.cmbCSTIPI);
            this.panel1.Controls.Add(this.label44);
            this.panel1.Controls.Add(this.txbIPI);
            this.panel1.Controls.Add(this.label45);
            this.panel1.Controls.Add(this.cmbCSTPISCOFINS);
            this.panel1.Controls.Add(this.lblPercentualIPIDevolvido);
            this.panel1.Controls.Add(this.txbPercentualIPIDevolvido);
            this.panel1.Controls.Add(this.lblValorIPIDevolvido);
            this.panel1.Controls.Add(this.txbValorIPIDevolvido);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.btnInserir);
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Size = new System.Drawing.Size(1256, 150);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            // 
            // cmbCSTPISCOFINS
            // 
            this.cmbCSTPISCOFINS.Location = new System.Drawing.Point(702, 55);
            this.cmbCSTPISCOFINS.Size = new System.Drawing.Size(90, 21);
            this.cmbCSTPISCOFINS.FormattingEnabled = true;
            this.cmbCSTPISCOFINS.Items.AddRange(new object[] {"01", "02", "03", "04", "05", "06", "07", "08", "09", "49", "50", "51", "52", "53", "54", "55", "56", "60", "61", "62", "63", "64", "65", "66", "67", "70", "71", "72", "73", "74", "75", "98", "99"});
            this.cmbCSTPISCOFINS.TabIndex = 11;
            this.cmbCSTPISCOFINS.Name = "cmbCSTPISCOFINS";
            // 
            // cmbCSOSN
            // 
            this.cmbCSOSN.Location = new System.Drawing.Point(6, 55);
            this.cmbCSOSN.Size = new System.Drawing.Size(80, 21);
            this.cmbCSOSN.FormattingEnabled = true;
            this.cmbCSOSN.Items.AddRange(new object[] {"101", "102", "103", "201", "202", "203", "300", "400", "500", "900", "00", "10", "20", "30", "40", "41", "50", "51", "60", "70", "90"});
            this.cmbCSOSN.TabIndex = 12;
            this.cmbCSOSN.Name = "cmbCSOSN";
            // 
            // txbNomeProduto
            // 
            this.txbNomeProduto.Location = new System.Drawing.Point(80, 17);
            this.txbNomeProduto.Size = new System.Drawing.Size(300, 20);
            this.txbNomeProduto.TabIndex = 13;
            this.txbNomeProduto.Name = "txbNomeProduto";
            this.txbNomeProduto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNomeProduto_KeyDown_1);
            this.txbNomeProduto.Leave += new System.EventHandler(this.txbNomeProduto_Leave);
            // 
            // btnInserir
            // 
            this.btnInserir.Location = new System.Drawing.Point(620, 100);
            this.btnInserir.Size = new System.Drawing.Size(100, 32);
            this.btnInserir.Text = "Inserir";
            this.btnInserir.TabIndex = 14;
            this.btnInserir.Name = "btnInserir";
            this.btnInserir.Click += new System.EventHandler(this.btnInserir_Click_1);
            // 
            // txbPrecoVendaTotal
            // 
            this.txbPrecoVendaTotal.Location = new System.Drawing.Point(686, 17);
            this.txbPrecoVendaTotal.Size = new System.Drawing.Size(90, 20);
            this.txbPrecoVendaTotal.TabIndex = 15;
            this.txbPrecoVendaTotal.Name = "txbPrecoVendaTotal";
            this.txbPrecoVendaTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPrecoVendaTotal_KeyDown);
            this.txbPrecoVendaTotal.Leave += new System.EventHandler(this.txbPrecoVendaTotal_Leave);
            // 
            // txbICMSST
            // 
            this.txbICMSST.Location = new System.Drawing.Point(382, 55);
            this.txbICMSST.Size = new System.Drawing.Size(60, 20);
            this.txbICMSST.TabIndex = 16;
            this.txbICMSST.Name = "txbICMSST";
            this.txbICMSST.Leave += new System.EventHandler(this.txbICMSST_Leave);
            // 
            // txbIPI
            // 
            this.txbIPI.Location = new System.Drawing.Point(638, 55);
            this.txbIPI.Size = new System.Drawing.Size(60, 20);
            this.txbIPI.TabIndex = 17;
            this.txbIPI.Name = "txbIPI";
            this.txbIPI.Leave += new System.EventHandler(this.txbIPI_Leave);
            // 
            // txbICMS
            // 
            this.txbICMS.Location = new System.Drawing.Point(244, 55);
            this.txbICMS.Size = new System.Drawing.Size(60, 20);
            this.txbICMS.TabIndex = 18;
            this.txbICMS.Name = "txbICMS";
            this.txbICMS.Leave += new System.EventHandler(this.txbICMS_Leave);
            // 
            // txbPrecoVenda
            // 
            this.txbPrecoVenda.Location = new System.Drawing.Point(592, 17);
            this.txbPrecoVenda.Size = new System.Drawing.Size(90, 20);
            this.txbPrecoVenda.TabIndex = 19;
            this.txbPrecoVenda.Name = "txbPrecoVenda";
            this.txbPrecoVenda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPrecoVenda_KeyDown);
            this.txbPrecoVenda.Leave += new System.EventHandler(this.txbPrecoVenda_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(308, 40);
            this.label15.Text = "Red. ICMS %";
            this.label15.Name = "label15";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(244, 40);
            this.label14.Text = "ICMS %";
            this.label14.Name = "label14";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 40);
            this.label12.Text = "CSOSN/CST";
            this.label12.Name = "label12";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(686, 2);
            this.label19.Text = "Preço total";
            this.label19.Name = "label19";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(90, 40);
            this.label13.Text = "Origem";
            this.label13.Name = "label13";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(864, 2);
            this.label16.Text = "CFOP";
            this.label16.Name = "label16";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(592, 2);
            this.label9.Text = "Preço unitário";
            this.label9.Name = "label9";
            // 
            // txbCFOP
            // 
            this.txbCFOP.Location = new System.Drawing.Point(864, 17);
            this.txbCFOP.Size = new System.Drawing.Size(50, 20);
            this.txbCFOP.TabIndex = 20;
            this.txbCFOP.Name = "txbCFOP";
            this.txbCFOP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbCFOP_KeyDown_1);
            this.txbCFOP.Leave += new System.EventHandler(this.txbCFOP_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(780, 2);
            this.label4.Text = "NCM";
            this.label4.Name = "label4";
            // 
            // txbNCM
            // 
            this.txbNCM.Location = new System.Drawing.Point(780, 17);
            this.txbNCM.Size = new System.Drawing.Size(80, 20);
            this.txbNCM.TabIndex = 21;
            this.txbNCM.Name = "txbNCM";
            // 
            // txbDescricaoCFOP
            // 
            this.txbDescricaoCFOP.Location = new System.Drawing.Point(918, 17);
            this.txbDescricaoCFOP.Size = new System.Drawing.Size(220, 20);
            this.txbDescricaoCFOP.TabIndex = 22;
            this.txbDescricaoCFOP.Name = "txbDescricaoCFOP";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(508, 2);
            this.label18.Text = "Quantidade";
            this.label18.Name = "label18";
            // 
            // txbQuantidade
            // 
            this.txbQuantidade.Location = new System.Drawing.Point(508, 17);
            this.txbQuantidade.Size = new System.Drawing.Size(80, 20);
            this.txbQuantidade.TabIndex = 23;
            this.txbQuantidade.Name = "txbQuantidade";
            this.txbQuantidade.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbQuantidade_KeyDown_1);
            this.txbQuantidade.Leave += new System.EventHandler(this.txbQuantidade_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(80, 2);
            this.label2.Text = "Produto";
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 2);
            this.label1.Text = "Código";
            this.label1.Name = "label1";
            // 
            // txbCodProduto
            // 
            this.txbCodProduto.Location = new System.Drawing.Point(6, 17);
            this.txbCodProduto.Size = new System.Drawing.Size(70, 20);
            this.txbCodProduto.TabIndex = 24;
            this.txbCodProduto.Name = "txbCodProduto";
            // 
            // dgvProduto
            // 
            this.dgvProduto.AllowUserToAddRows = false;
            this.dgvProduto.BackgroundColor = System.Drawing.Color.White;
            this.dgvProduto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProduto.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Itens, this.CodProd, this.Produto, this.Un, this.PrecoUnit, this.Qtd, this.PrecoTotal, this.CSOSN, this.ICMS, this.red_ICMS, this.ICMSST, this.Red_ICMSST, this._IVA, this.CSTPisCofins, this.CSTIPI, this._IPI, this.NCM, this.CFOP, this.DescricaoCFOP, this.BICMS, this.VLICMS, this.BICMSST, this.VLICMSST, this.ImpEstadual, this.ImpNacional, this.CEST, this.EAN, this.VlIPIDEVOL, this.PerIPIDevolvido, this.VLIPI, this.Origem, this.BaseIPI, this.CSTIBSCBS, this.ClassTributaria, this.AliquotaDiferido});
            this.dgvProduto.MultiSelect = false;
            this.dgvProduto.ReadOnly = true;
            this.dgvProduto.RowHeadersVisible = false;
            this.dgvProduto.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProduto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProduto.TabIndex = 25;
            this.dgvProduto.Name = "dgvProduto";
            this.dgvProduto.DoubleClick += new System.EventHandler(this.dgvProduto_DoubleClick);
            this.dgvProduto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProduto_KeyDown);
            this.dgvProduto.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProduto_CellClick);
            this.dgvProduto.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvProduto_RowsRemoved);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(384, 2);
            this.label20.Text = "Código de barras";
            this.label20.Name = "label20";
            // 
            // tabPagamento
            // 
            this.tabPagamento.Controls.Add(this.panelPersonalizado3);
            this.tabPagamento.Text = "Pagamento";
            this.tabPagamento.UseVisualStyleBackColor = true;
            this.tabPagamento.Name = "tabPagamento";
            this.tabPagamento.Click += new System.EventHandler(this.tabPagamento_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(382, 40);
            this.label30.Text = "ICMS ST %";
            this.label30.Name = "label30";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(118, 172);
            this.label33.Text = "Hora de saída";
            this.label33.Name = "label33";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 172);
            this.label37.Text = "Data de saída";
            this.label37.Name = "label37";
            // 
            // txbNomeTipoNotaFiscal
            // 
            this.txbNomeTipoNotaFiscal.Location = new System.Drawing.Point(62, 61);
            this.txbNomeTipoNotaFiscal.Size = new System.Drawing.Size(180, 20);
            this.txbNomeTipoNotaFiscal.TabIndex = 26;
            this.txbNomeTipoNotaFiscal.Name = "txbNomeTipoNotaFiscal";
            this.txbNomeTipoNotaFiscal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNomeTipoNotaFiscal_KeyDown);
            this.txbNomeTipoNotaFiscal.Leave += new System.EventHandler(this.txbNomeTipoNotaFiscal_Leave);
            // 
            // txbCodTipoNotaFiscal
            // 
            this.txbCodTipoNotaFiscal.Location = new System.Drawing.Point(8, 61);
            this.txbCodTipoNotaFiscal.Size = new System.Drawing.Size(50, 20);
            this.txbCodTipoNotaFiscal.TabIndex = 27;
            this.txbCodTipoNotaFiscal.Name = "txbCodTipoNotaFiscal";
            // 
            // cmbDestinoOperacao
            // 
            this.cmbDestinoOperacao.Location = new System.Drawing.Point(616, 61);
            this.cmbDestinoOperacao.Size = new System.Drawing.Size(190, 21);
            this.cmbDestinoOperacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDestinoOperacao.FormattingEnabled = true;
            this.cmbDestinoOperacao.Items.AddRange(new object[] {"1 - Operação Interna", "2 - Operação Interestadual", "3 - Operação com Exterior"});
            this.cmbDestinoOperacao.TabIndex = 28;
            this.cmbDestinoOperacao.Name = "cmbDestinoOperacao";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 46);
            this.label3.Text = "Tipo de nota";
            this.label3.Name = "label3";
            // 
            // txbEstado
            // 
            this.txbEstado.Location = new System.Drawing.Point(902, 95);
            this.txbEstado.Size = new System.Drawing.Size(40, 20);
            this.txbEstado.TabIndex = 29;
            this.txbEstado.Name = "txbEstado";
            // 
            // txbBairro
            // 
            this.txbBairro.Location = new System.Drawing.Point(486, 95);
            this.txbBairro.Size = new System.Drawing.Size(200, 20);
            this.txbBairro.TabIndex = 30;
            this.txbBairro.Name = "txbBairro";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(902, 80);
            this.label51.Text = "UF";
            this.label51.Name = "label51";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(694, 80);
            this.label50.Text = "Cidade";
            this.label50.Name = "label50";
            // 
            // txbCidade
            // 
            this.txbCidade.Location = new System.Drawing.Point(694, 95);
            this.txbCidade.Size = new System.Drawing.Size(200, 20);
            this.txbCidade.TabIndex = 31;
            this.txbCidade.Name = "txbCidade";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(486, 80);
            this.label49.Text = "Bairro";
            this.label49.Name = "label49";
            // 
            // txbEndereco
            // 
            this.txbEndereco.Location = new System.Drawing.Point(10, 95);
            this.txbEndereco.Size = new System.Drawing.Size(380, 20);
            this.txbEndereco.TabIndex = 32;
            this.txbEndereco.Name = "txbEndereco";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(10, 80);
            this.label48.Text = "Endereço";
            this.label48.Name = "label48";
            // 
            // txbRG
            // 
            this.txbRG.Location = new System.Drawing.Point(630, 49);
            this.txbRG.Size = new System.Drawing.Size(150, 20);
            this.txbRG.TabIndex = 33;
            this.txbRG.Name = "txbRG";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(630, 34);
            this.label47.Text = "RG/IE";
            this.label47.Name = "label47";
            // 
            // txbCPF
            // 
            this.txbCPF.Location = new System.Drawing.Point(472, 49);
            this.txbCPF.Size = new System.Drawing.Size(150, 20);
            this.txbCPF.TabIndex = 34;
            this.txbCPF.Name = "txbCPF";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(472, 34);
            this.label46.Text = "CPF/CNPJ";
            this.label46.Name = "label46";
            // 
            // txbIVA
            // 
            this.txbIVA.Location = new System.Drawing.Point(510, 55);
            this.txbIVA.Size = new System.Drawing.Size(60, 20);
            this.txbIVA.TabIndex = 35;
            this.txbIVA.Name = "txbIVA";
            this.txbIVA.Leave += new System.EventHandler(this.txbIVA_Leave);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(10, 126);
            this.label52.Text = "E-mail";
            this.label52.Name = "label52";
            // 
            // txbRedICMSST
            // 
            this.txbRedICMSST.Location = new System.Drawing.Point(446, 55);
            this.txbRedICMSST.Size = new System.Drawing.Size(60, 20);
            this.txbRedICMSST.TabIndex = 36;
            this.txbRedICMSST.Name = "txbRedICMSST";
            this.txbRedICMSST.Leave += new System.EventHandler(this.txbRedICMSST_Leave);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(748, 126);
            this.label43.Text = "Pessoa";
            this.label43.AutoSize = true;
            this.label43.Name = "label43";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(660, 126);
            this.label40.Text = "IBGE";
            this.label40.AutoSize = true;
            this.label40.Name = "label40";
            // 
            // cmbCSTIPI
            // 
            this.cmbCSTIPI.Location = new System.Drawing.Point(574, 55);
            this.cmbCSTIPI.Size = new System.Drawing.Size(60, 21);
            this.cmbCSTIPI.FormattingEnabled = true;
            this.cmbCSTIPI.Items.AddRange(new object[] {"00", "01", "02", "03", "04", "05", "49", "50", "51", "52", "53", "54", "55", "99"});
            this.cmbCSTIPI.TabIndex = 37;
            this.cmbCSTIPI.Name = "cmbCSTIPI";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(398, 126);
            this.label53.Text = "Tipo de contribuinte";
            this.label53.Name = "label53";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(788, 34);
            this.label54.Text = "Contribuinte ICMS";
            this.label54.Name = "label54";
            // 
            // txbCodTipoContribuinte
            // 
            this.txbCodTipoContribuinte.Location = new System.Drawing.Point(398, 141);
            this.txbCodTipoContribuinte.Size = new System.Drawing.Size(50, 20);
            this.txbCodTipoContribuinte.TabIndex = 38;
            this.txbCodTipoContribuinte.Name = "txbCodTipoContribuinte";
            // 
            // txbNomeTipoContribuinte
            // 
            this.txbNomeTipoContribuinte.Location = new System.Drawing.Point(452, 141);
            this.txbNomeTipoContribuinte.Size = new System.Drawing.Size(200, 20);
            this.txbNomeTipoContribuinte.TabIndex = 39;
            this.txbNomeTipoContribuinte.Name = "txbNomeTipoContribuinte";
            // 
            // abaDadosNFeToolStripMenuItem
            // 
            this.abaDadosNFeToolStripMenuItem.Text = "Aba destinatário";
            this.abaDadosNFeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.abaDadosNFeToolStripMenuItem.Visible = false;
            this.abaDadosNFeToolStripMenuItem.Name = "abaDadosNFeToolStripMenuItem";
            this.abaDadosNFeToolStripMenuItem.Click += new System.EventHandler(this.abaDadosNFeToolStripMenuItem_Click);
            // 
            // abaProdutosToolStripMenuItem
            // 
            this.abaProdutosToolStripMenuItem.Text = "Aba produtos";
            this.abaProdutosToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.abaProdutosToolStripMenuItem.Visible = false;
            this.abaProdutosToolStripMenuItem.Name = "abaProdutosToolStripMenuItem";
            this.abaProdutosToolStripMenuItem.Click += new System.EventHandler(this.abaProdutosToolStripMenuItem_Click);
            // 
            // abaDadosAdicionaisToolStripMenuItem
            // 
            this.abaDadosAdicionaisToolStripMenuItem.Text = "Aba dados adicionais";
            this.abaDadosAdicionaisToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.abaDadosAdicionaisToolStripMenuItem.Visible = false;
            this.abaDadosAdicionaisToolStripMenuItem.Name = "abaDadosAdicionaisToolStripMenuItem";
            this.abaDadosAdicionaisToolStripMenuItem.Click += new System.EventHandler(this.abaDadosAdicionaisToolStripMenuItem_Click);
            // 
            // abaPagamentoToolStripMenuItem
            // 
            this.abaPagamentoToolStripMenuItem.Text = "Aba pagamento";
            this.abaPagamentoToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.abaPagamentoToolStripMenuItem.Visible = false;
            this.abaPagamentoToolStripMenuItem.Name = "abaPagamentoToolStripMenuItem";
            this.abaPagamentoToolStripMenuItem.Click += new System.EventHandler(this.abaPagamentoToolStripMenuItem_Click);
            // 
            // btnGravarNota
            // 
            this.btnGravarNota.Location = new System.Drawing.Point(982, 4);
            this.btnGravarNota.Size = new System.Drawing.Size(58, 40);
            this.btnGravarNota.Text = "Gravar";
            this.btnGravarNota.Visible = false;
            this.btnGravarNota.TabIndex = 40;
            this.btnGravarNota.Name = "btnGravarNota";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(322, 4);
            this.label7.Text = "Chave de acesso";
            this.label7.Name = "label7";
            // 
            // txbNaturezaOperacao
            // 
            this.txbNaturezaOperacao.Location = new System.Drawing.Point(250, 61);
            this.txbNaturezaOperacao.Size = new System.Drawing.Size(230, 20);
            this.txbNaturezaOperacao.TabIndex = 41;
            this.txbNaturezaOperacao.Name = "txbNaturezaOperacao";
            // 
            // txbChaveNFE
            // 
            this.txbChaveNFE.Location = new System.Drawing.Point(322, 19);
            this.txbChaveNFE.Size = new System.Drawing.Size(330, 20);
            this.txbChaveNFE.TabIndex = 42;
            this.txbChaveNFE.Name = "txbChaveNFE";
            // 
            // lblCodNotaFiscalC
            // 
            this.lblCodNotaFiscalC.Location = new System.Drawing.Point(774, 22);
            this.lblCodNotaFiscalC.Size = new System.Drawing.Size(60, 18);
            this.lblCodNotaFiscalC.Text = "";
            this.lblCodNotaFiscalC.Visible = false;
            this.lblCodNotaFiscalC.Name = "lblCodNotaFiscalC";
            // 
            // txbNumeroEndereco
            // 
            this.txbNumeroEndereco.Location = new System.Drawing.Point(398, 95);
            this.txbNumeroEndereco.Size = new System.Drawing.Size(80, 20);
            this.txbNumeroEndereco.TabIndex = 43;
            this.txbNumeroEndereco.Name = "txbNumeroEndereco";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(398, 80);
            this.label8.Text = "Número";
            this.label8.Name = "label8";
            // 
            // txbCEP
            // 
            this.txbCEP.Location = new System.Drawing.Point(950, 95);
            this.txbCEP.Size = new System.Drawing.Size(100, 20);
            this.txbCEP.TabIndex = 44;
            this.txbCEP.Name = "txbCEP";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(950, 80);
            this.label24.Text = "CEP";
            this.label24.Name = "label24";
            // 
            // txbEmail
            // 
            this.txbEmail.Location = new System.Drawing.Point(10, 141);
            this.txbEmail.Size = new System.Drawing.Size(380, 20);
            this.txbEmail.TabIndex = 45;
            this.txbEmail.Name = "txbEmail";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(660, 4);
            this.label29.Text = "Status";
            this.label29.Name = "label29";
            // 
            // lblIBGE
            // 
            this.lblIBGE.Location = new System.Drawing.Point(660, 144);
            this.lblIBGE.Size = new System.Drawing.Size(80, 18);
            this.lblIBGE.Text = "";
            this.lblIBGE.Name = "lblIBGE";
            // 
            // lblFisicaJuridica
            // 
            this.lblFisicaJuridica.Location = new System.Drawing.Point(748, 144);
            this.lblFisicaJuridica.Size = new System.Drawing.Size(40, 18);
            this.lblFisicaJuridica.Text = "";
            this.lblFisicaJuridica.Name = "lblFisicaJuridica";
            // 
            // txbStatusNFe
            // 
            this.txbStatusNFe.Location = new System.Drawing.Point(660, 20);
            this.txbStatusNFe.Size = new System.Drawing.Size(110, 20);
            this.txbStatusNFe.Text = "PENDENTE";
            this.txbStatusNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txbStatusNFe.ForeColor = System.Drawing.Color.Navy;
            this.txbStatusNFe.Name = "txbStatusNFe";
            // 
            // txbTotalTributosNacionais
            // 
            this.txbTotalTributosNacionais.Location = new System.Drawing.Point(8, 65);
            this.txbTotalTributosNacionais.Size = new System.Drawing.Size(100, 20);
            this.txbTotalTributosNacionais.TabIndex = 46;
            this.txbTotalTributosNacionais.Name = "txbTotalTributosNacionais";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(118, 50);
            this.label35.Text = "Tributos estaduais";
            this.label35.Name = "label35";
            // 
            // txbTotalTributosEstaduais
            // 
            this.txbTotalTributosEstaduais.Location = new System.Drawing.Point(118, 65);
            this.txbTotalTributosEstaduais.Size = new System.Drawing.Size(100, 20);
            this.txbTotalTributosEstaduais.TabIndex = 47;
            this.txbTotalTributosEstaduais.Name = "txbTotalTributosEstaduais";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(6, 36);
            this.label32.Text = "Total pago:";
            this.label32.AutoSize = true;
            this.label32.Name = "label32";
            // 
            // enviarNFeToolStripMenuItem
            // 
            this.enviarNFeToolStripMenuItem.Text = "Enviar NF-e";
            this.enviarNFeToolStripMenuItem.Name = "enviarNFeToolStripMenuItem";
            this.enviarNFeToolStripMenuItem.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // imprimirNFeToolStripMenuItem
            // 
            this.imprimirNFeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.imprimirModoEtiquetaToolStripMenuItem});
            this.imprimirNFeToolStripMenuItem.Text = "Imprimir NF-e";
            this.imprimirNFeToolStripMenuItem.Name = "imprimirNFeToolStripMenuItem";
            this.imprimirNFeToolStripMenuItem.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Text = "F1 Destinatário";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Text = "ESC Sair";
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            // 
            // dgvPagamento
            // 
            this.dgvPagamento.AllowUserToAddRows = false;
            this.dgvPagamento.BackgroundColor = System.Drawing.Color.White;
            this.dgvPagamento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPagamento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Cod, this.MeiodePagamento, this.IndPagamento, this.Valor, this.DataVencimento});
            this.dgvPagamento.MultiSelect = false;
            this.dgvPagamento.ReadOnly = true;
            this.dgvPagamento.RowHeadersVisible = false;
            this.dgvPagamento.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPagamento.Location = new System.Drawing.Point(10, 52);
            this.dgvPagamento.Size = new System.Drawing.Size(700, 300);
            this.dgvPagamento.TabIndex = 48;
            this.dgvPagamento.Name = "dgvPagamento";
            this.dgvPagamento.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPagamento_CellClick);
            this.dgvPagamento.AllowUserToDeleteRowsChanged += new System.EventHandler(this.dgvPagamento_AllowUserToDeleteRowsChanged);
            this.dgvPagamento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPagamento_KeyPress);
            this.dgvPagamento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPagamento_KeyDown);
            this.dgvPagamento.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvPagamento_RowsRemoved);
            // 
            // lblDiferenca
            // 
            this.lblDiferenca.Location = new System.Drawing.Point(130, 64);
            this.lblDiferenca.Size = new System.Drawing.Size(140, 18);
            this.lblDiferenca.Text = "0,00";
            this.lblDiferenca.Name = "lblDiferenca";
            // 
            // lblTotalPagamento
            // 
            this.lblTotalPagamento.Location = new System.Drawing.Point(130, 36);
            this.lblTotalPagamento.Size = new System.Drawing.Size(140, 18);
            this.lblTotalPagamento.Text = "0,00";
            this.lblTotalPagamento.Name = "lblTotalPagamento";
            // 
            // lblTotalNotaPagamento
            // 
            this.lblTotalNotaPagamento.Location = new System.Drawing.Point(130, 8);
            this.lblTotalNotaPagamento.Size = new System.Drawing.Size(140, 18);
            this.lblTotalNotaPagamento.Text = "0,00";
            this.lblTotalNotaPagamento.Name = "lblTotalNotaPagamento";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(198, 6);
            this.label56.Text = "Indicador";
            this.label56.Name = "label56";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(10, 6);
            this.label55.Text = "Meio de pagamento";
            this.label55.Name = "label55";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(702, 40);
            this.label45.Text = "CST PIS/COFINS";
            this.label45.Name = "label45";
            // 
            // btnInserirPagamento
            // 
            this.btnInserirPagamento.Location = new System.Drawing.Point(512, 18);
            this.btnInserirPagamento.Size = new System.Drawing.Size(90, 26);
            this.btnInserirPagamento.Text = "Inserir";
            this.btnInserirPagamento.TabIndex = 49;
            this.btnInserirPagamento.Name = "btnInserirPagamento";
            this.btnInserirPagamento.Click += new System.EventHandler(this.btnInserirPagamento_Click);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(638, 40);
            this.label44.Text = "IPI %";
            this.label44.Name = "label44";
            // 
            // txbValorPagamento
            // 
            this.txbValorPagamento.Location = new System.Drawing.Point(296, 21);
            this.txbValorPagamento.Size = new System.Drawing.Size(100, 20);
            this.txbValorPagamento.TabIndex = 50;
            this.txbValorPagamento.Name = "txbValorPagamento";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(574, 40);
            this.label42.Text = "CST IPI";
            this.label42.Name = "label42";
            // 
            // cmbIndPagamento
            // 
            this.cmbIndPagamento.Location = new System.Drawing.Point(198, 21);
            this.cmbIndPagamento.Size = new System.Drawing.Size(90, 21);
            this.cmbIndPagamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIndPagamento.FormattingEnabled = true;
            this.cmbIndPagamento.Items.AddRange(new object[] {"Vista", "Prazo"});
            this.cmbIndPagamento.TabIndex = 51;
            this.cmbIndPagamento.Name = "cmbIndPagamento";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(510, 40);
            this.label39.Text = "IVA %";
            this.label39.Name = "label39";
            // 
            // cmbMeioPagamento
            // 
            this.cmbMeioPagamento.Location = new System.Drawing.Point(10, 21);
            this.cmbMeioPagamento.Size = new System.Drawing.Size(180, 21);
            this.cmbMeioPagamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMeioPagamento.FormattingEnabled = true;
            this.cmbMeioPagamento.Items.AddRange(new object[] {"Dinheiro", "Cheque", "Cartão de Crédito", "Cartão de Débito", "Crédito Loja", "Vale Alimentação", "Vale Refeição", "Vale Presente", "Vale Combustível", "Boleto Bancário", "Depósito Bancário", "PIX", "Transferência Bancária", "Sem Pagamento", "Outros"});
            this.cmbMeioPagamento.TabIndex = 52;
            this.cmbMeioPagamento.Name = "cmbMeioPagamento";
            this.cmbMeioPagamento.SelectedIndexChanged += new System.EventHandler(this.cmbMeioPagamento_SelectedIndexChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(446, 40);
            this.label36.Text = "Red. ST %";
            this.label36.Name = "label36";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label31);
            this.panel6.Controls.Add(this.lblTotalNotaPagamento);
            this.panel6.Controls.Add(this.label32);
            this.panel6.Controls.Add(this.lblTotalPagamento);
            this.panel6.Controls.Add(this.label34);
            this.panel6.Controls.Add(this.lblDiferenca);
            this.panel6.Location = new System.Drawing.Point(720, 52);
            this.panel6.Size = new System.Drawing.Size(300, 120);
            this.panel6.Name = "panel6";
            // 
            // enviarEmailToolStripMenuItem
            // 
            this.enviarEmailToolStripMenuItem.Text = "Enviar e-mail";
            this.enviarEmailToolStripMenuItem.Name = "enviarEmailToolStripMenuItem";
            this.enviarEmailToolStripMenuItem.Click += new System.EventHandler(this.enviarEmailToolStripMenuItem_Click);
            // 
            // btnEnviarEmail
            // 
            this.btnEnviarEmail.Location = new System.Drawing.Point(1106, 48);
            this.btnEnviarEmail.Size = new System.Drawing.Size(58, 40);
            this.btnEnviarEmail.Text = "E-mail";
            this.btnEnviarEmail.TabIndex = 53;
            this.btnEnviarEmail.Name = "btnEnviarEmail";
            this.btnEnviarEmail.Click += new System.EventHandler(this.btnEnviarEmail_Click);
            // 
            // Cod
            // 
            this.Cod.HeaderText = "Cód.";
            this.Cod.ReadOnly = true;
            this.Cod.Width = 50;
            this.Cod.Name = "Cod";
            // 
            // MeiodePagamento
            // 
            this.MeiodePagamento.HeaderText = "Meio de pagamento";
            this.MeiodePagamento.ReadOnly = true;
            this.MeiodePagamento.Width = 220;
            this.MeiodePagamento.Name = "MeiodePagamento";
            // 
            // IndPagamento
            // 
            this.IndPagamento.HeaderText = "Indicador";
            this.IndPagamento.ReadOnly = true;
            this.IndPagamento.Width = 80;
            this.IndPagamento.Name = "IndPagamento";
            // 
            // Valor
            // 
            this.Valor.HeaderText = "Valor";
            this.Valor.ReadOnly = true;
            this.Valor.Width = 80;
            this.Valor.Name = "Valor";
            // 
            // DataVencimento
            // 
            this.DataVencimento.HeaderText = "Vencimento";
            this.DataVencimento.ReadOnly = true;
            this.DataVencimento.Width = 80;
            this.DataVencimento.Name = "DataVencimento";
            // 
            // consultaToolStripMenuItem
            // 
            this.consultaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.statusToolStripMenuItem, this.disponibilidadeSEFAZToolStripMenuItem, this.consultarChaveNFeToolStripMenuItem, this.informaçõesDoCertificadoToolStripMenuItem, this.selecionarCertificadoToolStripMenuItem});
            this.consultaToolStripMenuItem.Text = "Consulta";
            this.consultaToolStripMenuItem.Name = "consultaToolStripMenuItem";
            // 
            // disponibilidadeSEFAZToolStripMenuItem
            // 
            this.disponibilidadeSEFAZToolStripMenuItem.Text = "Disponibilidade SEFAZ";
            this.disponibilidadeSEFAZToolStripMenuItem.Name = "disponibilidadeSEFAZToolStripMenuItem";
            this.disponibilidadeSEFAZToolStripMenuItem.Click += new System.EventHandler(this.disponibilidadeSEFAZToolStripMenuItem_Click);
            // 
            // consultarChaveNFeToolStripMenuItem
            // 
            this.consultarChaveNFeToolStripMenuItem.Text = "Consultar chave NF-e";
            this.consultarChaveNFeToolStripMenuItem.Name = "consultarChaveNFeToolStripMenuItem";
            this.consultarChaveNFeToolStripMenuItem.Click += new System.EventHandler(this.consultarChaveNFeToolStripMenuItem_Click);
            // 
            // linkConsultaChaveResumida
            // 
            this.linkConsultaChaveResumida.Location = new System.Drawing.Point(200, 230);
            this.linkConsultaChaveResumida.AutoSize = true;
            this.linkConsultaChaveResumida.Text = "Consulta resumida da chave";
            this.linkConsultaChaveResumida.TabIndex = 54;
            this.linkConsultaChaveResumida.Name = "linkConsultaChaveResumida";
            this.linkConsultaChaveResumida.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkConsultaChaveResumida_LinkClicked);
            // 
            // linkConsultaDisponibilidadeSefaz
            // 
            this.linkConsultaDisponibilidadeSefaz.Location = new System.Drawing.Point(10, 230);
            this.linkConsultaDisponibilidadeSefaz.AutoSize = true;
            this.linkConsultaDisponibilidadeSefaz.Text = "Disponibilidade da SEFAZ";
            this.linkConsultaDisponibilidadeSefaz.TabIndex = 55;
            this.linkConsultaDisponibilidadeSefaz.Name = "linkConsultaDisponibilidadeSefaz";
            this.linkConsultaDisponibilidadeSefaz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkConsultaDisponibilidadeSefaz_LinkClicked);
            // 
            // tabReferencia
            // 
            this.tabReferencia.Controls.Add(this.panelPersonalizado4);
            this.tabReferencia.Text = "Referência";
            this.tabReferencia.UseVisualStyleBackColor = true;
            this.tabReferencia.Name = "tabReferencia";
            // 
            // dgvChaveReferenciada
            // 
            this.dgvChaveReferenciada.AllowUserToAddRows = false;
            this.dgvChaveReferenciada.BackgroundColor = System.Drawing.Color.White;
            this.dgvChaveReferenciada.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChaveReferenciada.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Indice, this.Chave});
            this.dgvChaveReferenciada.MultiSelect = false;
            this.dgvChaveReferenciada.ReadOnly = true;
            this.dgvChaveReferenciada.RowHeadersVisible = false;
            this.dgvChaveReferenciada.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChaveReferenciada.Location = new System.Drawing.Point(10, 52);
            this.dgvChaveReferenciada.Size = new System.Drawing.Size(500, 300);
            this.dgvChaveReferenciada.TabIndex = 56;
            this.dgvChaveReferenciada.Name = "dgvChaveReferenciada";
            this.dgvChaveReferenciada.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChaveReferenciada_CellClick);
            // 
            // btnInserirChave
            // 
            this.btnInserirChave.Location = new System.Drawing.Point(346, 18);
            this.btnInserirChave.Size = new System.Drawing.Size(90, 26);
            this.btnInserirChave.Text = "Inserir";
            this.btnInserirChave.TabIndex = 57;
            this.btnInserirChave.Name = "btnInserirChave";
            this.btnInserirChave.Click += new System.EventHandler(this.btnInserirChave_Click);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(296, 6);
            this.label57.Text = "Valor";
            this.label57.Name = "label57";
            // 
            // Indice
            // 
            this.Indice.HeaderText = "Item";
            this.Indice.ReadOnly = true;
            this.Indice.Width = 50;
            this.Indice.Name = "Indice";
            // 
            // Chave
            // 
            this.Chave.HeaderText = "Chave referenciada";
            this.Chave.ReadOnly = true;
            this.Chave.Width = 340;
            this.Chave.Name = "Chave";
            // 
            // lblValorIPIDevolvido
            // 
            this.lblValorIPIDevolvido.AutoSize = true;
            this.lblValorIPIDevolvido.Location = new System.Drawing.Point(880, 40);
            this.lblValorIPIDevolvido.Text = "IPI devolvido";
            this.lblValorIPIDevolvido.Name = "lblValorIPIDevolvido";
            // 
            // txbValorIPIDevolvido
            // 
            this.txbValorIPIDevolvido.Location = new System.Drawing.Point(880, 55);
            this.txbValorIPIDevolvido.Size = new System.Drawing.Size(80, 20);
            this.txbValorIPIDevolvido.TabIndex = 58;
            this.txbValorIPIDevolvido.Name = "txbValorIPIDevolvido";
            // 
            // txbPercentualIPIDevolvido
            // 
            this.txbPercentualIPIDevolvido.Location = new System.Drawing.Point(796, 55);
            this.txbPercentualIPIDevolvido.Size = new System.Drawing.Size(80, 20);
            this.txbPercentualIPIDevolvido.TabIndex = 59;
            this.txbPercentualIPIDevolvido.Name = "txbPercentualIPIDevolvido";
            this.txbPercentualIPIDevolvido.Leave += new System.EventHandler(this.txbPercentualIPIDevolvido_Leave);
            // 
            // lblPercentualIPIDevolvido
            // 
            this.lblPercentualIPIDevolvido.AutoSize = true;
            this.lblPercentualIPIDevolvido.Location = new System.Drawing.Point(796, 40);
            this.lblPercentualIPIDevolvido.Text = "% IPI devolvido";
            this.lblPercentualIPIDevolvido.Name = "lblPercentualIPIDevolvido";
            // 
            // txbChaveReferenciada
            // 
            this.txbChaveReferenciada.Location = new System.Drawing.Point(10, 21);
            this.txbChaveReferenciada.Size = new System.Drawing.Size(330, 20);
            this.txbChaveReferenciada.TabIndex = 60;
            this.txbChaveReferenciada.Name = "txbChaveReferenciada";
            // 
            // txbObervacao
            // 
            this.txbObervacao.Location = new System.Drawing.Point(10, 26);
            this.txbObervacao.Size = new System.Drawing.Size(900, 200);
            this.txbObervacao.Multiline = true;
            this.txbObervacao.TabIndex = 61;
            this.txbObervacao.Name = "txbObervacao";
            // 
            // cartaDeCorreçãoToolStripMenuItem
            // 
            this.cartaDeCorreçãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.enviarCartaDeCorreçãoToolStripMenuItem, this.imprimirCartaDeCorreçãoToolStripMenuItem, this.enviarEmailCartaDeCorreçãoToolStripMenuItem});
            this.cartaDeCorreçãoToolStripMenuItem.Text = "Carta de correção";
            this.cartaDeCorreçãoToolStripMenuItem.Name = "cartaDeCorreçãoToolStripMenuItem";
            // 
            // enviarCartaDeCorreçãoToolStripMenuItem
            // 
            this.enviarCartaDeCorreçãoToolStripMenuItem.Text = "Enviar carta de correção";
            this.enviarCartaDeCorreçãoToolStripMenuItem.Name = "enviarCartaDeCorreçãoToolStripMenuItem";
            this.enviarCartaDeCorreçãoToolStripMenuItem.Click += new System.EventHandler(this.enviarCartaDeCorreçãoToolStripMenuItem_Click);
            // 
            // inutilizarNFeToolStripMenuItem
            // 
            this.inutilizarNFeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.inutilizarToolStripMenuItem});
            this.inutilizarNFeToolStripMenuItem.Text = "Inutilizar NF-e";
            this.inutilizarNFeToolStripMenuItem.Name = "inutilizarNFeToolStripMenuItem";
            this.inutilizarNFeToolStripMenuItem.Click += new System.EventHandler(this.inutilizarNFeToolStripMenuItem_Click);
            // 
            // inutilizarToolStripMenuItem
            // 
            this.inutilizarToolStripMenuItem.Text = "Inutilizar numeração";
            this.inutilizarToolStripMenuItem.Name = "inutilizarToolStripMenuItem";
            this.inutilizarToolStripMenuItem.Click += new System.EventHandler(this.inutilizarToolStripMenuItem_Click);
            // 
            // imprimirCartaDeCorreçãoToolStripMenuItem
            // 
            this.imprimirCartaDeCorreçãoToolStripMenuItem.Text = "Imprimir carta de correção";
            this.imprimirCartaDeCorreçãoToolStripMenuItem.Name = "imprimirCartaDeCorreçãoToolStripMenuItem";
            this.imprimirCartaDeCorreçãoToolStripMenuItem.Click += new System.EventHandler(this.imprimirCartaDeCorreçãoToolStripMenuItem_Click);
            // 
            // enviarEmailCartaDeCorreçãoToolStripMenuItem
            // 
            this.enviarEmailCartaDeCorreçãoToolStripMenuItem.Text = "Enviar e-mail da carta de correção";
            this.enviarEmailCartaDeCorreçãoToolStripMenuItem.Name = "enviarEmailCartaDeCorreçãoToolStripMenuItem";
            this.enviarEmailCartaDeCorreçãoToolStripMenuItem.Click += new System.EventHandler(this.enviarEmailCartaDeCorreçãoToolStripMenuItem_Click);
            // 
            // devolverEntradaToolStripButton
            // 
            this.devolverEntradaToolStripButton.Text = "Devolver entrada";
            this.devolverEntradaToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.devolverEntradaToolStripButton.Name = "devolverEntradaToolStripButton";
            this.devolverEntradaToolStripButton.Click += new System.EventHandler(this.devolverEntradaToolStripButton_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolGravar, this.toolBuscar, this.toolLimpar, this.toolStripSeparator2, this.toolStripButton1, this.toolStripButton2, this.toolStripButton3, this.toolExportarXML, this.toolExcluirNfe, this.devolverEntradaToolStripButton});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolGravar
            // 
            this.toolGravar.Text = "Gravar";
            this.toolGravar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolGravar.Visible = false;
            this.toolGravar.Name = "toolGravar";
            // 
            // toolBuscar
            // 
            this.toolBuscar.Text = "Buscar";
            this.toolBuscar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolBuscar.Name = "toolBuscar";
            this.toolBuscar.Click += new System.EventHandler(this.buscarVendaToolStripMenuItem_Click);
            // 
            // toolLimpar
            // 
            this.toolLimpar.Text = "Limpar";
            this.toolLimpar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolLimpar.Name = "toolLimpar";
            this.toolLimpar.Click += new System.EventHandler(this.toolLimpar_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Text = "Enviar";
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Text = "Imprimir";
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // toolExportarXML
            // 
            this.toolExportarXML.Text = "Exportar XML";
            this.toolExportarXML.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolExportarXML.Name = "toolExportarXML";
            this.toolExportarXML.Click += new System.EventHandler(this.exportarXMLToolStripMenuItem_Click);
            // 
            // tabTransportadora
            // 
            this.tabTransportadora.Controls.Add(this.panelPersonalizado2);
            this.tabTransportadora.Text = "Transporte";
            this.tabTransportadora.UseVisualStyleBackColor = true;
            this.tabTransportadora.Name = "tabTransportadora";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioCIF);
            this.groupBox1.Controls.Add(this.radioFOB);
            this.groupBox1.Controls.Add(this.radioTER);
            this.groupBox1.Controls.Add(this.radioREM);
            this.groupBox1.Controls.Add(this.radioDES);
            this.groupBox1.Controls.Add(this.radioSEM);
            this.groupBox1.Location = new System.Drawing.Point(10, 6);
            this.groupBox1.Size = new System.Drawing.Size(800, 46);
            this.groupBox1.Text = "Modalidade do frete";
            this.groupBox1.Name = "groupBox1";
            // 
            // radioSEM
            // 
            this.radioSEM.Location = new System.Drawing.Point(658, 18);
            this.radioSEM.Size = new System.Drawing.Size(124, 20);
            this.radioSEM.Text = "Sem frete";
            this.radioSEM.TabIndex = 62;
            this.radioSEM.Name = "radioSEM";
            // 
            // radioDES
            // 
            this.radioDES.Location = new System.Drawing.Point(528, 18);
            this.radioDES.Size = new System.Drawing.Size(124, 20);
            this.radioDES.Text = "Próprio destinatário";
            this.radioDES.TabIndex = 63;
            this.radioDES.Name = "radioDES";
            // 
            // radioREM
            // 
            this.radioREM.Location = new System.Drawing.Point(398, 18);
            this.radioREM.Size = new System.Drawing.Size(124, 20);
            this.radioREM.Text = "Próprio remetente";
            this.radioREM.TabIndex = 64;
            this.radioREM.Name = "radioREM";
            // 
            // radioTER
            // 
            this.radioTER.Location = new System.Drawing.Point(268, 18);
            this.radioTER.Size = new System.Drawing.Size(124, 20);
            this.radioTER.Text = "Terceiros";
            this.radioTER.TabIndex = 65;
            this.radioTER.Name = "radioTER";
            // 
            // radioFOB
            // 
            this.radioFOB.Location = new System.Drawing.Point(138, 18);
            this.radioFOB.Size = new System.Drawing.Size(124, 20);
            this.radioFOB.Text = "FOB - Destinatário";
            this.radioFOB.TabIndex = 66;
            this.radioFOB.Name = "radioFOB";
            // 
            // radioCIF
            // 
            this.radioCIF.Location = new System.Drawing.Point(8, 18);
            this.radioCIF.Size = new System.Drawing.Size(124, 20);
            this.radioCIF.Text = "CIF - Remetente";
            this.radioCIF.TabIndex = 67;
            this.radioCIF.Name = "radioCIF";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(10, 176);
            this.label58.Text = "Placa do veículo";
            this.label58.Name = "label58";
            // 
            // txbPlacaTranportadora
            // 
            this.txbPlacaTranportadora.Location = new System.Drawing.Point(10, 191);
            this.txbPlacaTranportadora.Size = new System.Drawing.Size(100, 20);
            this.txbPlacaTranportadora.TabIndex = 68;
            this.txbPlacaTranportadora.Name = "txbPlacaTranportadora";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 14);
            this.label22.Text = "Transportadora";
            this.label22.Name = "label22";
            // 
            // txbNomeTransportadora
            // 
            this.txbNomeTransportadora.Location = new System.Drawing.Point(72, 29);
            this.txbNomeTransportadora.Size = new System.Drawing.Size(300, 20);
            this.txbNomeTransportadora.TabIndex = 69;
            this.txbNomeTransportadora.Name = "txbNomeTransportadora";
            this.txbNomeTransportadora.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNomeTransportadora_KeyDown);
            this.txbNomeTransportadora.Leave += new System.EventHandler(this.txbNomeTransportadora_Leave);
            // 
            // txbCodTransportadora
            // 
            this.txbCodTransportadora.Location = new System.Drawing.Point(8, 29);
            this.txbCodTransportadora.Size = new System.Drawing.Size(60, 20);
            this.txbCodTransportadora.TabIndex = 70;
            this.txbCodTransportadora.Name = "txbCodTransportadora";
            // 
            // cmbUFTransportadora
            // 
            this.cmbUFTransportadora.Location = new System.Drawing.Point(118, 191);
            this.cmbUFTransportadora.Size = new System.Drawing.Size(60, 21);
            this.cmbUFTransportadora.FormattingEnabled = true;
            this.cmbUFTransportadora.Items.AddRange(new object[] {"AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB", "PE", "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO"});
            this.cmbUFTransportadora.TabIndex = 71;
            this.cmbUFTransportadora.Name = "cmbUFTransportadora";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(118, 176);
            this.label59.Text = "UF do veículo";
            this.label59.Name = "label59";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(274, 176);
            this.label61.Text = "Espécie";
            this.label61.Name = "label61";
            // 
            // txbEspecieTransportadora
            // 
            this.txbEspecieTransportadora.Location = new System.Drawing.Point(274, 191);
            this.txbEspecieTransportadora.Size = new System.Drawing.Size(120, 20);
            this.txbEspecieTransportadora.TabIndex = 72;
            this.txbEspecieTransportadora.Name = "txbEspecieTransportadora";
            // 
            // txbQuantidadeTransportadora
            // 
            this.txbQuantidadeTransportadora.Location = new System.Drawing.Point(186, 191);
            this.txbQuantidadeTransportadora.Size = new System.Drawing.Size(80, 20);
            this.txbQuantidadeTransportadora.TabIndex = 73;
            this.txbQuantidadeTransportadora.Name = "txbQuantidadeTransportadora";
            this.txbQuantidadeTransportadora.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbQuantidadeTransportadora_KeyDown);
            this.txbQuantidadeTransportadora.Leave += new System.EventHandler(this.txbQuantidadeTransportadora_Leave);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(186, 176);
            this.label60.Text = "Quantidade";
            this.label60.Name = "label60";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(716, 176);
            this.label63.Text = "Peso líquido";
            this.label63.Name = "label63";
            // 
            // txbPesoLiquidoTransportadora
            // 
            this.txbPesoLiquidoTransportadora.Location = new System.Drawing.Point(716, 191);
            this.txbPesoLiquidoTransportadora.Size = new System.Drawing.Size(90, 20);
            this.txbPesoLiquidoTransportadora.TabIndex = 74;
            this.txbPesoLiquidoTransportadora.Name = "txbPesoLiquidoTransportadora";
            this.txbPesoLiquidoTransportadora.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPesoLiquidoTransportadora_KeyDown);
            this.txbPesoLiquidoTransportadora.Leave += new System.EventHandler(this.txbPesoLiquidoTransportadora_Leave);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(618, 176);
            this.label62.Text = "Peso bruto";
            this.label62.Name = "label62";
            // 
            // txbPesoBrutoTransportadora
            // 
            this.txbPesoBrutoTransportadora.Location = new System.Drawing.Point(618, 191);
            this.txbPesoBrutoTransportadora.Size = new System.Drawing.Size(90, 20);
            this.txbPesoBrutoTransportadora.TabIndex = 75;
            this.txbPesoBrutoTransportadora.Name = "txbPesoBrutoTransportadora";
            this.txbPesoBrutoTransportadora.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPesoBrutoTransportadora_KeyDown);
            this.txbPesoBrutoTransportadora.Leave += new System.EventHandler(this.txbPesoBrutoTransportadora_Leave);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(402, 176);
            this.label64.Text = "Marca";
            this.label64.Name = "label64";
            // 
            // txbMarcaTransportadora
            // 
            this.txbMarcaTransportadora.Location = new System.Drawing.Point(402, 191);
            this.txbMarcaTransportadora.Size = new System.Drawing.Size(120, 20);
            this.txbMarcaTransportadora.TabIndex = 76;
            this.txbMarcaTransportadora.Name = "txbMarcaTransportadora";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.txbCodTransportadora);
            this.groupBox2.Controls.Add(this.txbNomeTransportadora);
            this.groupBox2.Controls.Add(this.label68);
            this.groupBox2.Controls.Add(this.txbCPFTransportadora);
            this.groupBox2.Controls.Add(this.label67);
            this.groupBox2.Controls.Add(this.txbRGTransportadora);
            this.groupBox2.Controls.Add(this.label66);
            this.groupBox2.Controls.Add(this.txbEnderecoTransportadora);
            this.groupBox2.Controls.Add(this.label65);
            this.groupBox2.Controls.Add(this.txbCidadeTransportadora);
            this.groupBox2.Controls.Add(this.label69);
            this.groupBox2.Controls.Add(this.txbUFTransportadora);
            this.groupBox2.Location = new System.Drawing.Point(10, 58);
            this.groupBox2.Size = new System.Drawing.Size(1000, 110);
            this.groupBox2.Text = "Transportadora";
            this.groupBox2.Name = "groupBox2";
            // 
            // txbCidadeTransportadora
            // 
            this.txbCidadeTransportadora.Location = new System.Drawing.Point(316, 71);
            this.txbCidadeTransportadora.Size = new System.Drawing.Size(200, 20);
            this.txbCidadeTransportadora.TabIndex = 77;
            this.txbCidadeTransportadora.Name = "txbCidadeTransportadora";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(316, 56);
            this.label65.Text = "Cidade";
            this.label65.Name = "label65";
            // 
            // txbEnderecoTransportadora
            // 
            this.txbEnderecoTransportadora.Location = new System.Drawing.Point(8, 71);
            this.txbEnderecoTransportadora.Size = new System.Drawing.Size(300, 20);
            this.txbEnderecoTransportadora.TabIndex = 78;
            this.txbEnderecoTransportadora.Name = "txbEnderecoTransportadora";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(8, 56);
            this.label66.Text = "Endereço";
            this.label66.Name = "label66";
            // 
            // txbRGTransportadora
            // 
            this.txbRGTransportadora.Location = new System.Drawing.Point(528, 29);
            this.txbRGTransportadora.Size = new System.Drawing.Size(120, 20);
            this.txbRGTransportadora.TabIndex = 79;
            this.txbRGTransportadora.Name = "txbRGTransportadora";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(528, 14);
            this.label67.Text = "IE";
            this.label67.Name = "label67";
            // 
            // txbCPFTransportadora
            // 
            this.txbCPFTransportadora.Location = new System.Drawing.Point(380, 29);
            this.txbCPFTransportadora.Size = new System.Drawing.Size(140, 20);
            this.txbCPFTransportadora.TabIndex = 80;
            this.txbCPFTransportadora.Name = "txbCPFTransportadora";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(380, 14);
            this.label68.Text = "CPF/CNPJ";
            this.label68.Name = "label68";
            // 
            // txbUFTransportadora
            // 
            this.txbUFTransportadora.Location = new System.Drawing.Point(524, 71);
            this.txbUFTransportadora.Size = new System.Drawing.Size(40, 20);
            this.txbUFTransportadora.TabIndex = 81;
            this.txbUFTransportadora.Name = "txbUFTransportadora";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(524, 56);
            this.label69.Text = "UF";
            this.label69.Name = "label69";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(530, 176);
            this.label70.Text = "Numeração";
            this.label70.Name = "label70";
            // 
            // txbNumeroVolumeTransportadora
            // 
            this.txbNumeroVolumeTransportadora.Location = new System.Drawing.Point(530, 191);
            this.txbNumeroVolumeTransportadora.Size = new System.Drawing.Size(80, 20);
            this.txbNumeroVolumeTransportadora.TabIndex = 82;
            this.txbNumeroVolumeTransportadora.Name = "txbNumeroVolumeTransportadora";
            this.txbNumeroVolumeTransportadora.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNumeroVolumeTransportadora_KeyDown);
            this.txbNumeroVolumeTransportadora.Leave += new System.EventHandler(this.txbNumeroVolumeTransportadora_Leave);
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(10, 220);
            this.label71.Text = "Volumes e pesos da carga";
            this.label71.AutoSize = true;
            this.label71.Name = "label71";
            // 
            // toolExcluirNfe
            // 
            this.toolExcluirNfe.Text = "Cancelar NF-e";
            this.toolExcluirNfe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolExcluirNfe.Name = "toolExcluirNfe";
            this.toolExcluirNfe.Click += new System.EventHandler(this.btnConsultarNFe_Click);
            // 
            // radioFornecedor
            // 
            this.radioFornecedor.Location = new System.Drawing.Point(100, 8);
            this.radioFornecedor.Size = new System.Drawing.Size(92, 20);
            this.radioFornecedor.Text = "Fornecedor";
            this.radioFornecedor.TabIndex = 83;
            this.radioFornecedor.Name = "radioFornecedor";
            this.radioFornecedor.Click += new System.EventHandler(this.radioFornecedor_Click);
            // 
            // radioCliente
            // 
            this.radioCliente.Location = new System.Drawing.Point(10, 8);
            this.radioCliente.Size = new System.Drawing.Size(92, 20);
            this.radioCliente.Text = "Cliente";
            this.radioCliente.TabIndex = 84;
            this.radioCliente.Name = "radioCliente";
            this.radioCliente.Click += new System.EventHandler(this.radioCliente_Click);
            // 
            // lblClienteFornecedor
            // 
            this.lblClienteFornecedor.Location = new System.Drawing.Point(180, 10);
            this.lblClienteFornecedor.Size = new System.Drawing.Size(20, 18);
            this.lblClienteFornecedor.Text = "C";
            this.lblClienteFornecedor.Visible = false;
            this.lblClienteFornecedor.Name = "lblClienteFornecedor";
            // 
            // imprimirModoEtiquetaToolStripMenuItem
            // 
            this.imprimirModoEtiquetaToolStripMenuItem.Text = "Imprimir modo etiqueta";
            this.imprimirModoEtiquetaToolStripMenuItem.Name = "imprimirModoEtiquetaToolStripMenuItem";
            this.imprimirModoEtiquetaToolStripMenuItem.Click += new System.EventHandler(this.imprimirModoEtiquetaToolStripMenuItem_Click);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(338, 12);
            this.label75.Text = "Valor ICMS ST";
            this.label75.Name = "label75";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(228, 12);
            this.label74.Text = "Base ICMS ST";
            this.label74.Name = "label74";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(118, 12);
            this.label73.Text = "Valor ICMS";
            this.label73.Name = "label73";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(8, 12);
            this.label72.Text = "Base ICMS";
            this.label72.Name = "label72";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 14);
            this.label17.Text = "Desconto";
            this.label17.Name = "label17";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(8, 50);
            this.label81.Text = "Tributos nacionais";
            this.label81.Name = "label81";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(888, 12);
            this.label80.Text = "Total da nota";
            this.label80.Name = "label80";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(778, 12);
            this.label79.Text = "Total produtos";
            this.label79.Name = "label79";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(668, 12);
            this.label78.Text = "Quantidade";
            this.label78.Name = "label78";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(558, 12);
            this.label77.Text = "Itens";
            this.label77.Name = "label77";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(448, 12);
            this.label76.Text = "Valor IPI";
            this.label76.Name = "label76";
            // 
            // lblTotalNota
            // 
            this.lblTotalNota.Location = new System.Drawing.Point(888, 27);
            this.lblTotalNota.Size = new System.Drawing.Size(100, 20);
            this.lblTotalNota.TabIndex = 85;
            this.lblTotalNota.Name = "lblTotalNota";
            // 
            // lblTotalProduto
            // 
            this.lblTotalProduto.Location = new System.Drawing.Point(778, 27);
            this.lblTotalProduto.Size = new System.Drawing.Size(100, 20);
            this.lblTotalProduto.TabIndex = 86;
            this.lblTotalProduto.Name = "lblTotalProduto";
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Location = new System.Drawing.Point(558, 27);
            this.lblQuantidade.Size = new System.Drawing.Size(100, 20);
            this.lblQuantidade.TabIndex = 87;
            this.lblQuantidade.Name = "lblQuantidade";
            // 
            // lblBaseICMSST
            // 
            this.lblBaseICMSST.Location = new System.Drawing.Point(228, 27);
            this.lblBaseICMSST.Size = new System.Drawing.Size(100, 20);
            this.lblBaseICMSST.TabIndex = 88;
            this.lblBaseICMSST.Name = "lblBaseICMSST";
            // 
            // lblBaseICMS
            // 
            this.lblBaseICMS.Location = new System.Drawing.Point(8, 27);
            this.lblBaseICMS.Size = new System.Drawing.Size(100, 20);
            this.lblBaseICMS.TabIndex = 89;
            this.lblBaseICMS.Name = "lblBaseICMS";
            // 
            // lblQntEntrada
            // 
            this.lblQntEntrada.Location = new System.Drawing.Point(668, 27);
            this.lblQntEntrada.Size = new System.Drawing.Size(100, 20);
            this.lblQntEntrada.TabIndex = 90;
            this.lblQntEntrada.Name = "lblQntEntrada";
            // 
            // lblValorIPI
            // 
            this.lblValorIPI.Location = new System.Drawing.Point(448, 27);
            this.lblValorIPI.Size = new System.Drawing.Size(100, 20);
            this.lblValorIPI.TabIndex = 91;
            this.lblValorIPI.Name = "lblValorIPI";
            // 
            // lblValorICMSST
            // 
            this.lblValorICMSST.Location = new System.Drawing.Point(338, 27);
            this.lblValorICMSST.Size = new System.Drawing.Size(100, 20);
            this.lblValorICMSST.TabIndex = 92;
            this.lblValorICMSST.Name = "lblValorICMSST";
            // 
            // lblValorICMS
            // 
            this.lblValorICMS.Location = new System.Drawing.Point(118, 27);
            this.lblValorICMS.Size = new System.Drawing.Size(100, 20);
            this.lblValorICMS.TabIndex = 93;
            this.lblValorICMS.Name = "lblValorICMS";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.groupBox6);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Size = new System.Drawing.Size(1256, 96);
            this.panel8.Name = "panel8";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(106, 14);
            this.label23.Text = "Outras despesas";
            this.label23.Name = "label23";
            // 
            // statusToolStripMenuItem
            // 
            this.statusToolStripMenuItem.Text = "Status do serviço";
            this.statusToolStripMenuItem.Name = "statusToolStripMenuItem";
            this.statusToolStripMenuItem.Click += new System.EventHandler(this.statusToolStripMenuItem_Click);
            // 
            // btnPrevia
            // 
            this.btnPrevia.Location = new System.Drawing.Point(1106, 4);
            this.btnPrevia.Size = new System.Drawing.Size(58, 40);
            this.btnPrevia.Text = "Prévia";
            this.btnPrevia.TabIndex = 94;
            this.btnPrevia.Name = "btnPrevia";
            this.btnPrevia.Click += new System.EventHandler(this.btnPrevia_Click);
            // 
            // txbHoraSaidaNFe
            // 
            this.txbHoraSaidaNFe.Location = new System.Drawing.Point(118, 187);
            this.txbHoraSaidaNFe.Size = new System.Drawing.Size(60, 20);
            this.txbHoraSaidaNFe.Mask = "00:00";
            this.txbHoraSaidaNFe.TabIndex = 95;
            this.txbHoraSaidaNFe.Name = "txbHoraSaidaNFe";
            // 
            // importarXMLToolStripMenuItem
            // 
            this.importarXMLToolStripMenuItem.Text = "Importar XML";
            this.importarXMLToolStripMenuItem.Name = "importarXMLToolStripMenuItem";
            this.importarXMLToolStripMenuItem.Click += new System.EventHandler(this.importarXMLToolStripMenuItem_Click);
            // 
            // txbBuscaProduto
            // 
            this.txbBuscaProduto.Location = new System.Drawing.Point(384, 17);
            this.txbBuscaProduto.Size = new System.Drawing.Size(120, 20);
            this.txbBuscaProduto.TabIndex = 96;
            this.txbBuscaProduto.Name = "txbBuscaProduto";
            this.txbBuscaProduto.Leave += new System.EventHandler(this.txbBuscaProduto_Leave);
            // 
            // btnNFEPendente
            // 
            this.btnNFEPendente.Location = new System.Drawing.Point(840, 4);
            this.btnNFEPendente.Size = new System.Drawing.Size(200, 44);
            this.btnNFEPendente.Text = "";
            this.btnNFEPendente.Visible = false;
            this.btnNFEPendente.BackColor = System.Drawing.Color.Gold;
            this.btnNFEPendente.TabIndex = 97;
            this.btnNFEPendente.Name = "btnNFEPendente";
            this.btnNFEPendente.Click += new System.EventHandler(this.btnNFEPendente_Click);
            // 
            // txbDataSaida
            // 
            this.txbDataSaida.Location = new System.Drawing.Point(10, 187);
            this.txbDataSaida.Size = new System.Drawing.Size(100, 20);
            this.txbDataSaida.TabIndex = 98;
            this.txbDataSaida.Name = "txbDataSaida";
            // 
            // datePagamento
            // 
            this.datePagamento.Location = new System.Drawing.Point(404, 21);
            this.datePagamento.Size = new System.Drawing.Size(100, 20);
            this.datePagamento.TabIndex = 99;
            this.datePagamento.Name = "datePagamento";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioEntrada);
            this.groupBox3.Controls.Add(this.radioSaida);
            this.groupBox3.Location = new System.Drawing.Point(812, 44);
            this.groupBox3.Size = new System.Drawing.Size(164, 44);
            this.groupBox3.Text = "Tipo";
            this.groupBox3.Name = "groupBox3";
            // 
            // radioEntrada
            // 
            this.radioEntrada.Location = new System.Drawing.Point(8, 18);
            this.radioEntrada.Size = new System.Drawing.Size(76, 20);
            this.radioEntrada.Text = "Entrada";
            this.radioEntrada.TabIndex = 100;
            this.radioEntrada.Name = "radioEntrada";
            // 
            // radioSaida
            // 
            this.radioSaida.Location = new System.Drawing.Point(86, 18);
            this.radioSaida.Size = new System.Drawing.Size(76, 20);
            this.radioSaida.Text = "Saída";
            this.radioSaida.TabIndex = 101;
            this.radioSaida.Name = "radioSaida";
            // 
            // lblPedidoXPed
            // 
            this.lblPedidoXPed.AutoSize = true;
            this.lblPedidoXPed.Location = new System.Drawing.Point(186, 172);
            this.lblPedidoXPed.Text = "Pedido do cliente (xPed)";
            this.lblPedidoXPed.Name = "lblPedidoXPed";
            // 
            // txbNumeroPedidoXPed
            // 
            this.txbNumeroPedidoXPed.Location = new System.Drawing.Point(186, 187);
            this.txbNumeroPedidoXPed.Size = new System.Drawing.Size(160, 20);
            this.txbNumeroPedidoXPed.TabIndex = 102;
            this.txbNumeroPedidoXPed.Name = "txbNumeroPedidoXPed";
            // 
            // informaçõesDoCertificadoToolStripMenuItem
            // 
            this.informaçõesDoCertificadoToolStripMenuItem.Text = "Informações do certificado";
            this.informaçõesDoCertificadoToolStripMenuItem.Name = "informaçõesDoCertificadoToolStripMenuItem";
            this.informaçõesDoCertificadoToolStripMenuItem.Click += new System.EventHandler(this.informaçõesDoCertificadoToolStripMenuItem_Click);
            // 
            // exportarXMLToolStripMenuItem
            // 
            this.exportarXMLToolStripMenuItem.Text = "Exportar XML";
            this.exportarXMLToolStripMenuItem.Name = "exportarXMLToolStripMenuItem";
            this.exportarXMLToolStripMenuItem.Click += new System.EventHandler(this.exportarXMLToolStripMenuItem_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Text = "Prévia";
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.btnPrevia_Click);
            // 
            // txbRedICMS
            // 
            this.txbRedICMS.Location = new System.Drawing.Point(308, 55);
            this.txbRedICMS.Size = new System.Drawing.Size(70, 20);
            this.txbRedICMS.TabIndex = 103;
            this.txbRedICMS.Name = "txbRedICMS";
            this.txbRedICMS.Leave += new System.EventHandler(this.txbRedICMS_Leave_1);
            // 
            // panelPersonalizado19
            // 
            this.panelPersonalizado19.Visible = false;
            this.panelPersonalizado19.Name = "panelPersonalizado19";
            // 
            // panelPersonalizado21
            // 
            this.panelPersonalizado21.Visible = false;
            this.panelPersonalizado21.Name = "panelPersonalizado21";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(404, 6);
            this.label28.Text = "Vencimento";
            this.label28.Name = "label28";
            // 
            // panelPersonalizado1
            // 
            this.panelPersonalizado1.Controls.Add(this.radioCliente);
            this.panelPersonalizado1.Controls.Add(this.radioFornecedor);
            this.panelPersonalizado1.Controls.Add(this.lblClienteFornecedor);
            this.panelPersonalizado1.Controls.Add(this.lblCliFor);
            this.panelPersonalizado1.Controls.Add(this.txbCodCliente);
            this.panelPersonalizado1.Controls.Add(this.txbNomeCliente);
            this.panelPersonalizado1.Controls.Add(this.label46);
            this.panelPersonalizado1.Controls.Add(this.txbCPF);
            this.panelPersonalizado1.Controls.Add(this.label47);
            this.panelPersonalizado1.Controls.Add(this.txbRG);
            this.panelPersonalizado1.Controls.Add(this.label54);
            this.panelPersonalizado1.Controls.Add(this.txbContribuinteICMS);
            this.panelPersonalizado1.Controls.Add(this.label48);
            this.panelPersonalizado1.Controls.Add(this.txbEndereco);
            this.panelPersonalizado1.Controls.Add(this.label8);
            this.panelPersonalizado1.Controls.Add(this.txbNumeroEndereco);
            this.panelPersonalizado1.Controls.Add(this.label49);
            this.panelPersonalizado1.Controls.Add(this.txbBairro);
            this.panelPersonalizado1.Controls.Add(this.label50);
            this.panelPersonalizado1.Controls.Add(this.txbCidade);
            this.panelPersonalizado1.Controls.Add(this.label51);
            this.panelPersonalizado1.Controls.Add(this.txbEstado);
            this.panelPersonalizado1.Controls.Add(this.label24);
            this.panelPersonalizado1.Controls.Add(this.txbCEP);
            this.panelPersonalizado1.Controls.Add(this.label52);
            this.panelPersonalizado1.Controls.Add(this.txbEmail);
            this.panelPersonalizado1.Controls.Add(this.label53);
            this.panelPersonalizado1.Controls.Add(this.txbCodTipoContribuinte);
            this.panelPersonalizado1.Controls.Add(this.txbNomeTipoContribuinte);
            this.panelPersonalizado1.Controls.Add(this.label40);
            this.panelPersonalizado1.Controls.Add(this.lblIBGE);
            this.panelPersonalizado1.Controls.Add(this.label43);
            this.panelPersonalizado1.Controls.Add(this.lblFisicaJuridica);
            this.panelPersonalizado1.Controls.Add(this.label37);
            this.panelPersonalizado1.Controls.Add(this.txbDataSaida);
            this.panelPersonalizado1.Controls.Add(this.label33);
            this.panelPersonalizado1.Controls.Add(this.txbHoraSaidaNFe);
            this.panelPersonalizado1.Controls.Add(this.lblPedidoXPed);
            this.panelPersonalizado1.Controls.Add(this.txbNumeroPedidoXPed);
            this.panelPersonalizado1.Controls.Add(this.linkConsultaDisponibilidadeSefaz);
            this.panelPersonalizado1.Controls.Add(this.linkConsultaChaveResumida);
            this.panelPersonalizado1.Location = new System.Drawing.Point(6, 6);
            this.panelPersonalizado1.Size = new System.Drawing.Size(1240, 440);
            this.panelPersonalizado1.Name = "panelPersonalizado1";
            // 
            // panelPersonalizado2
            // 
            this.panelPersonalizado2.Controls.Add(this.groupBox1);
            this.panelPersonalizado2.Controls.Add(this.groupBox2);
            this.panelPersonalizado2.Controls.Add(this.label58);
            this.panelPersonalizado2.Controls.Add(this.txbPlacaTranportadora);
            this.panelPersonalizado2.Controls.Add(this.label59);
            this.panelPersonalizado2.Controls.Add(this.cmbUFTransportadora);
            this.panelPersonalizado2.Controls.Add(this.label60);
            this.panelPersonalizado2.Controls.Add(this.txbQuantidadeTransportadora);
            this.panelPersonalizado2.Controls.Add(this.label61);
            this.panelPersonalizado2.Controls.Add(this.txbEspecieTransportadora);
            this.panelPersonalizado2.Controls.Add(this.label64);
            this.panelPersonalizado2.Controls.Add(this.txbMarcaTransportadora);
            this.panelPersonalizado2.Controls.Add(this.label70);
            this.panelPersonalizado2.Controls.Add(this.txbNumeroVolumeTransportadora);
            this.panelPersonalizado2.Controls.Add(this.label62);
            this.panelPersonalizado2.Controls.Add(this.txbPesoBrutoTransportadora);
            this.panelPersonalizado2.Controls.Add(this.label63);
            this.panelPersonalizado2.Controls.Add(this.txbPesoLiquidoTransportadora);
            this.panelPersonalizado2.Controls.Add(this.label71);
            this.panelPersonalizado2.Location = new System.Drawing.Point(6, 6);
            this.panelPersonalizado2.Size = new System.Drawing.Size(1240, 440);
            this.panelPersonalizado2.Name = "panelPersonalizado2";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(6, 8);
            this.label31.Text = "Total da nota:";
            this.label31.AutoSize = true;
            this.label31.Name = "label31";
            // 
            // selecionarCertificadoToolStripMenuItem
            // 
            this.selecionarCertificadoToolStripMenuItem.Text = "Selecionar certificado";
            this.selecionarCertificadoToolStripMenuItem.Name = "selecionarCertificadoToolStripMenuItem";
            this.selecionarCertificadoToolStripMenuItem.Click += new System.EventHandler(this.selecionarCertificadoToolStripMenuItem_Click);
            // 
            // panelPersonalizado3
            // 
            this.panelPersonalizado3.Controls.Add(this.label55);
            this.panelPersonalizado3.Controls.Add(this.cmbMeioPagamento);
            this.panelPersonalizado3.Controls.Add(this.label56);
            this.panelPersonalizado3.Controls.Add(this.cmbIndPagamento);
            this.panelPersonalizado3.Controls.Add(this.label57);
            this.panelPersonalizado3.Controls.Add(this.txbValorPagamento);
            this.panelPersonalizado3.Controls.Add(this.label28);
            this.panelPersonalizado3.Controls.Add(this.datePagamento);
            this.panelPersonalizado3.Controls.Add(this.btnInserirPagamento);
            this.panelPersonalizado3.Controls.Add(this.dgvPagamento);
            this.panelPersonalizado3.Controls.Add(this.panel6);
            this.panelPersonalizado3.Location = new System.Drawing.Point(6, 6);
            this.panelPersonalizado3.Size = new System.Drawing.Size(1240, 440);
            this.panelPersonalizado3.Name = "panelPersonalizado3";
            // 
            // panelPersonalizado4
            // 
            this.panelPersonalizado4.Controls.Add(this.txbChaveReferenciada);
            this.panelPersonalizado4.Controls.Add(this.btnInserirChave);
            this.panelPersonalizado4.Controls.Add(this.dgvChaveReferenciada);
            this.panelPersonalizado4.Location = new System.Drawing.Point(6, 6);
            this.panelPersonalizado4.Size = new System.Drawing.Size(1240, 440);
            this.panelPersonalizado4.Name = "panelPersonalizado4";
            // 
            // panel2
            // 
            this.panel2.Visible = false;
            this.panel2.Name = "panel2";
            // 
            // panelPersonalizado5
            // 
            this.panelPersonalizado5.Controls.Add(this.txbObervacao);
            this.panelPersonalizado5.Location = new System.Drawing.Point(6, 6);
            this.panelPersonalizado5.Size = new System.Drawing.Size(1240, 440);
            this.panelPersonalizado5.Name = "panelPersonalizado5";
            // 
            // panelPersonalizado6
            // 
            this.panelPersonalizado6.Visible = false;
            this.panelPersonalizado6.Name = "panelPersonalizado6";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(6, 64);
            this.label34.Text = "Diferença:";
            this.label34.AutoSize = true;
            this.label34.Name = "label34";
            // 
            // btnPDF
            // 
            this.btnPDF.Location = new System.Drawing.Point(1044, 48);
            this.btnPDF.Size = new System.Drawing.Size(58, 40);
            this.btnPDF.Text = "PDF";
            this.btnPDF.TabIndex = 104;
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
            // 
            // cmbOrigem
            // 
            this.cmbOrigem.Location = new System.Drawing.Point(90, 55);
            this.cmbOrigem.Size = new System.Drawing.Size(150, 21);
            this.cmbOrigem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrigem.FormattingEnabled = true;
            this.cmbOrigem.TabIndex = 105;
            this.cmbOrigem.Name = "cmbOrigem";
            // 
            // Itens
            // 
            this.Itens.HeaderText = "Item";
            this.Itens.ReadOnly = true;
            this.Itens.Width = 40;
            this.Itens.Name = "Itens";
            // 
            // CodProd
            // 
            this.CodProd.HeaderText = "Código";
            this.CodProd.ReadOnly = true;
            this.CodProd.Width = 80;
            this.CodProd.Name = "CodProd";
            // 
            // Produto
            // 
            this.Produto.HeaderText = "Produto";
            this.Produto.ReadOnly = true;
            this.Produto.Width = 260;
            this.Produto.Name = "Produto";
            // 
            // Un
            // 
            this.Un.HeaderText = "Un";
            this.Un.ReadOnly = true;
            this.Un.Width = 40;
            this.Un.Name = "Un";
            // 
            // PrecoUnit
            // 
            this.PrecoUnit.HeaderText = "Preço unit.";
            this.PrecoUnit.ReadOnly = true;
            this.PrecoUnit.Width = 80;
            this.PrecoUnit.Name = "PrecoUnit";
            // 
            // Qtd
            // 
            this.Qtd.HeaderText = "Qtd";
            this.Qtd.ReadOnly = true;
            this.Qtd.Width = 80;
            this.Qtd.Name = "Qtd";
            // 
            // PrecoTotal
            // 
            this.PrecoTotal.HeaderText = "Total";
            this.PrecoTotal.ReadOnly = true;
            this.PrecoTotal.Width = 80;
            this.PrecoTotal.Name = "PrecoTotal";
            // 
            // CSOSN
            // 
            this.CSOSN.HeaderText = "CSOSN/CST";
            this.CSOSN.ReadOnly = true;
            this.CSOSN.Width = 80;
            this.CSOSN.Name = "CSOSN";
            // 
            // ICMS
            // 
            this.ICMS.HeaderText = "ICMS %";
            this.ICMS.ReadOnly = true;
            this.ICMS.Width = 80;
            this.ICMS.Name = "ICMS";
            // 
            // red_ICMS
            // 
            this.red_ICMS.HeaderText = "Red. ICMS";
            this.red_ICMS.ReadOnly = true;
            this.red_ICMS.Width = 80;
            this.red_ICMS.Name = "red_ICMS";
            // 
            // ICMSST
            // 
            this.ICMSST.HeaderText = "ICMS ST %";
            this.ICMSST.ReadOnly = true;
            this.ICMSST.Width = 80;
            this.ICMSST.Name = "ICMSST";
            // 
            // Red_ICMSST
            // 
            this.Red_ICMSST.HeaderText = "Red. ST";
            this.Red_ICMSST.ReadOnly = true;
            this.Red_ICMSST.Width = 80;
            this.Red_ICMSST.Name = "Red_ICMSST";
            // 
            // _IVA
            // 
            this._IVA.HeaderText = "IVA";
            this._IVA.ReadOnly = true;
            this._IVA.Width = 80;
            this._IVA.Name = "_IVA";
            // 
            // CSTPisCofins
            // 
            this.CSTPisCofins.HeaderText = "CST PIS/COFINS";
            this.CSTPisCofins.ReadOnly = true;
            this.CSTPisCofins.Width = 80;
            this.CSTPisCofins.Name = "CSTPisCofins";
            // 
            // CSTIPI
            // 
            this.CSTIPI.HeaderText = "CST IPI";
            this.CSTIPI.ReadOnly = true;
            this.CSTIPI.Width = 80;
            this.CSTIPI.Name = "CSTIPI";
            // 
            // _IPI
            // 
            this._IPI.HeaderText = "IPI %";
            this._IPI.ReadOnly = true;
            this._IPI.Width = 80;
            this._IPI.Name = "_IPI";
            // 
            // NCM
            // 
            this.NCM.HeaderText = "NCM";
            this.NCM.ReadOnly = true;
            this.NCM.Width = 80;
            this.NCM.Name = "NCM";
            // 
            // CFOP
            // 
            this.CFOP.HeaderText = "CFOP";
            this.CFOP.ReadOnly = true;
            this.CFOP.Width = 80;
            this.CFOP.Name = "CFOP";
            // 
            // DescricaoCFOP
            // 
            this.DescricaoCFOP.HeaderText = "Descrição CFOP";
            this.DescricaoCFOP.ReadOnly = true;
            this.DescricaoCFOP.Width = 180;
            this.DescricaoCFOP.Name = "DescricaoCFOP";
            // 
            // BICMS
            // 
            this.BICMS.HeaderText = "Base ICMS";
            this.BICMS.ReadOnly = true;
            this.BICMS.Width = 80;
            this.BICMS.Name = "BICMS";
            // 
            // VLICMS
            // 
            this.VLICMS.HeaderText = "Valor ICMS";
            this.VLICMS.ReadOnly = true;
            this.VLICMS.Width = 80;
            this.VLICMS.Name = "VLICMS";
            // 
            // BICMSST
            // 
            this.BICMSST.HeaderText = "Base ST";
            this.BICMSST.ReadOnly = true;
            this.BICMSST.Width = 80;
            this.BICMSST.Name = "BICMSST";
            // 
            // VLICMSST
            // 
            this.VLICMSST.HeaderText = "Valor ST";
            this.VLICMSST.ReadOnly = true;
            this.VLICMSST.Width = 80;
            this.VLICMSST.Name = "VLICMSST";
            // 
            // ImpEstadual
            // 
            this.ImpEstadual.HeaderText = "Imp. estadual";
            this.ImpEstadual.ReadOnly = true;
            this.ImpEstadual.Width = 80;
            this.ImpEstadual.Name = "ImpEstadual";
            // 
            // ImpNacional
            // 
            this.ImpNacional.HeaderText = "Imp. nacional";
            this.ImpNacional.ReadOnly = true;
            this.ImpNacional.Width = 80;
            this.ImpNacional.Name = "ImpNacional";
            // 
            // CEST
            // 
            this.CEST.HeaderText = "CEST";
            this.CEST.ReadOnly = true;
            this.CEST.Width = 80;
            this.CEST.Name = "CEST";
            // 
            // EAN
            // 
            this.EAN.HeaderText = "EAN";
            this.EAN.ReadOnly = true;
            this.EAN.Width = 80;
            this.EAN.Name = "EAN";
            // 
            // VlIPIDEVOL
            // 
            this.VlIPIDEVOL.HeaderText = "IPI devolvido";
            this.VlIPIDEVOL.ReadOnly = true;
            this.VlIPIDEVOL.Width = 80;
            this.VlIPIDEVOL.Name = "VlIPIDEVOL";
            // 
            // PerIPIDevolvido
            // 
            this.PerIPIDevolvido.HeaderText = "% IPI devol.";
            this.PerIPIDevolvido.ReadOnly = true;
            this.PerIPIDevolvido.Width = 80;
            this.PerIPIDevolvido.Name = "PerIPIDevolvido";
            // 
            // VLIPI
            // 
            this.VLIPI.HeaderText = "Valor IPI";
            this.VLIPI.ReadOnly = true;
            this.VLIPI.Width = 80;
            this.VLIPI.Name = "VLIPI";
            // 
            // Origem
            // 
            this.Origem.HeaderText = "Origem";
            this.Origem.ReadOnly = true;
            this.Origem.Width = 80;
            this.Origem.Name = "Origem";
            // 
            // BaseIPI
            // 
            this.BaseIPI.HeaderText = "Base IPI";
            this.BaseIPI.ReadOnly = true;
            this.BaseIPI.Width = 80;
            this.BaseIPI.Name = "BaseIPI";
            // 
            // CSTIBSCBS
            // 
            this.CSTIBSCBS.HeaderText = "CST IBS/CBS";
            this.CSTIBSCBS.ReadOnly = true;
            this.CSTIBSCBS.Width = 80;
            this.CSTIBSCBS.Name = "CSTIBSCBS";
            // 
            // ClassTributaria
            // 
            this.ClassTributaria.HeaderText = "Class. tributária";
            this.ClassTributaria.ReadOnly = true;
            this.ClassTributaria.Width = 80;
            this.ClassTributaria.Name = "ClassTributaria";
            // 
            // AliquotaDiferido
            // 
            this.AliquotaDiferido.HeaderText = "% Diferido";
            this.AliquotaDiferido.ReadOnly = true;
            this.AliquotaDiferido.Width = 80;
            this.AliquotaDiferido.Name = "AliquotaDiferido";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.txbDiferido);
            this.groupBox4.Location = new System.Drawing.Point(964, 36);
            this.groupBox4.Size = new System.Drawing.Size(120, 46);
            this.groupBox4.Text = "Diferimento";
            this.groupBox4.Name = "groupBox4";
            // 
            // txbDiferido
            // 
            this.txbDiferido.Location = new System.Drawing.Point(24, 17);
            this.txbDiferido.Size = new System.Drawing.Size(80, 20);
            this.txbDiferido.TabIndex = 106;
            this.txbDiferido.Name = "txbDiferido";
            this.txbDiferido.Leave += new System.EventHandler(this.txbDiferido_Leave);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(6, 20);
            this.label25.AutoSize = true;
            this.label25.Text = "%";
            this.label25.Name = "label25";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.txbDesconto);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.txbOutrasDespesas);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.txbValorFrete);
            this.groupBox5.Location = new System.Drawing.Point(6, 84);
            this.groupBox5.Size = new System.Drawing.Size(600, 60);
            this.groupBox5.Text = "Desconto e despesas da nota";
            this.groupBox5.Name = "groupBox5";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label72);
            this.groupBox6.Controls.Add(this.lblBaseICMS);
            this.groupBox6.Controls.Add(this.label73);
            this.groupBox6.Controls.Add(this.lblValorICMS);
            this.groupBox6.Controls.Add(this.label74);
            this.groupBox6.Controls.Add(this.lblBaseICMSST);
            this.groupBox6.Controls.Add(this.label75);
            this.groupBox6.Controls.Add(this.lblValorICMSST);
            this.groupBox6.Controls.Add(this.label76);
            this.groupBox6.Controls.Add(this.lblValorIPI);
            this.groupBox6.Controls.Add(this.label77);
            this.groupBox6.Controls.Add(this.lblQuantidade);
            this.groupBox6.Controls.Add(this.label78);
            this.groupBox6.Controls.Add(this.lblQntEntrada);
            this.groupBox6.Controls.Add(this.label79);
            this.groupBox6.Controls.Add(this.lblTotalProduto);
            this.groupBox6.Controls.Add(this.label80);
            this.groupBox6.Controls.Add(this.lblTotalNota);
            this.groupBox6.Controls.Add(this.label81);
            this.groupBox6.Controls.Add(this.txbTotalTributosNacionais);
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Controls.Add(this.txbTotalTributosEstaduais);
            this.groupBox6.Location = new System.Drawing.Point(4, 0);
            this.groupBox6.Size = new System.Drawing.Size(1240, 92);
            this.groupBox6.Text = "Totais da nota";
            this.groupBox6.Name = "groupBox6";
            // 
            // gerarXMLToolStripMenuItem
            // 
            this.gerarXMLToolStripMenuItem.Text = "Gerar XML";
            this.gerarXMLToolStripMenuItem.Name = "gerarXMLToolStripMenuItem";
            this.gerarXMLToolStripMenuItem.Click += new System.EventHandler(this.gerarXMLToolStripMenuItem_Click);
            // 
            // txbValorFrete
            // 
            this.txbValorFrete.Location = new System.Drawing.Point(204, 29);
            this.txbValorFrete.Size = new System.Drawing.Size(90, 20);
            this.txbValorFrete.TabIndex = 107;
            this.txbValorFrete.Name = "txbValorFrete";
            this.txbValorFrete.Leave += new System.EventHandler(this.txbValorFrete_Leave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(204, 14);
            this.label27.Text = "Frete";
            this.label27.Name = "label27";
            // 
            // EmissaoNFE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1264, 668);
            this.Controls.Add(this.tabDados);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "EmissaoNFE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Emissão de NF-e";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmissaoNFE_FormClosing);
            this.Load += new System.EventHandler(this.EmissaoNFE_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EmissaoNFE_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EmissaoNFE_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChaveReferenciada)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panelPersonalizado6.ResumeLayout(false);
            this.panelPersonalizado6.PerformLayout();
            this.panelPersonalizado5.ResumeLayout(false);
            this.panelPersonalizado5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelPersonalizado4.ResumeLayout(false);
            this.panelPersonalizado4.PerformLayout();
            this.panelPersonalizado3.ResumeLayout(false);
            this.panelPersonalizado3.PerformLayout();
            this.panelPersonalizado2.ResumeLayout(false);
            this.panelPersonalizado2.PerformLayout();
            this.panelPersonalizado1.ResumeLayout(false);
            this.panelPersonalizado1.PerformLayout();
            this.panelPersonalizado21.ResumeLayout(false);
            this.panelPersonalizado21.PerformLayout();
            this.panelPersonalizado19.ResumeLayout(false);
            this.panelPersonalizado19.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabTransportadora.ResumeLayout(false);
            this.tabTransportadora.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabReferencia.ResumeLayout(false);
            this.tabReferencia.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPagamento.ResumeLayout(false);
            this.tabPagamento.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabDadosAdicionais.ResumeLayout(false);
            this.tabDadosAdicionais.PerformLayout();
            this.tabProdutos.ResumeLayout(false);
            this.tabProdutos.PerformLayout();
            this.tabDadosNFE.ResumeLayout(false);
            this.tabDadosNFE.PerformLayout();
            this.tabDados.ResumeLayout(false);
            this.tabDados.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
