// Designer part of the form, missing from the first commit: creates and lays out the controls
// that the pieces (PDV.*.cs) declare and wires their existing handlers by name.
namespace Principal
{
    partial class PDV
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerRelogio = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ImpressaoVendaVista = new System.Drawing.Printing.PrintDocument();
            this.ImpressaoChequeVista = new System.Drawing.Printing.PrintDocument();
            this.ImpressaoChequePrazo = new System.Drawing.Printing.PrintDocument();
            this.ImpressaoCartao = new System.Drawing.Printing.PrintDocument();
            this.ImpressaoCrediario = new System.Drawing.Printing.PrintDocument();
            this.previaImpressao = new System.Windows.Forms.PrintPreviewDialog();
            this.btnMinimizar = new MetroFramework.Controls.MetroButton();
            this.btnMaximizar = new MetroFramework.Controls.MetroButton();
            this.btnFechar = new MetroFramework.Controls.MetroButton();
            this.panelProcessando = new System.Windows.Forms.Panel();
            this.panelImgLoading = new System.Windows.Forms.Panel();
            this.lblProcessando = new System.Windows.Forms.Label();
            this.panelPersonalizado2 = new Principal.Aplicacoes.PanelPersonalizado();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.panelPersonalizado7 = new Principal.Aplicacoes.PanelPersonalizado();
            this.txbProduto = new System.Windows.Forms.TextBox();
            this.txbQuantidade = new Principal.txtQtd();
            this.panelPersonalizado8 = new Principal.Aplicacoes.PanelPersonalizado();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dgvProdutoaa = new MetroFramework.Controls.MetroGrid();
            this.Iten1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UNcd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PraUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qtdds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Totalc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Com = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.En = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodVa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bonifi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescontoPDVA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMensagem = new System.Windows.Forms.Label();
            this.panelCliente = new System.Windows.Forms.Panel();
            this.label48 = new System.Windows.Forms.Label();
            this.txbCodClienteInicioVendas = new System.Windows.Forms.TextBox();
            this.txbNomeClienteInivioVendas = new System.Windows.Forms.TextBox();
            this.btnAplicarCashback = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.txbVenda = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txbTerminal = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txbOperador = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbDataAtual = new Principal.txtData();
            this.label1 = new System.Windows.Forms.Label();
            this.txbRelogio = new System.Windows.Forms.TextBox();
            this.lblDescricaoItens = new System.Windows.Forms.Label();
            this.lblQuantidade = new System.Windows.Forms.TextBox();
            this.lblAFV = new System.Windows.Forms.Label();
            this.txbNumeroAFV = new System.Windows.Forms.TextBox();
            this.panelPrecoPraticado = new Principal.Aplicacoes.PanelPersonalizado();
            this.txbPrecoPraticado = new System.Windows.Forms.TextBox();
            this.panelPersonalizado1 = new Principal.Aplicacoes.PanelPersonalizado();
            this.lblSAT = new System.Windows.Forms.Label();
            this.chkContigencia = new System.Windows.Forms.CheckBox();
            this.panelSubtotal = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado16 = new Principal.Aplicacoes.PanelPersonalizado();
            this.label10 = new System.Windows.Forms.Label();
            this.lblSubTotal = new System.Windows.Forms.TextBox();
            this.panelDesconto = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado18 = new Principal.Aplicacoes.PanelPersonalizado();
            this.label11 = new System.Windows.Forms.Label();
            this.lblDesconto = new System.Windows.Forms.TextBox();
            this.panelAcrescimo = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado20 = new Principal.Aplicacoes.PanelPersonalizado();
            this.label12 = new System.Windows.Forms.Label();
            this.txbAcrescimo = new System.Windows.Forms.TextBox();
            this.panelTroco = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado22 = new Principal.Aplicacoes.PanelPersonalizado();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTrocoFinal = new System.Windows.Forms.TextBox();
            this.panelTotalVenda = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado21 = new Principal.Aplicacoes.PanelPersonalizado();
            this.label13 = new System.Windows.Forms.Label();
            this.txbValorTotalVenda = new System.Windows.Forms.TextBox();
            this.panelImagemProduto = new System.Windows.Forms.Panel();
            this.panelConsultaPreco = new System.Windows.Forms.Panel();
            this.label41 = new System.Windows.Forms.Label();
            this.picPIX = new System.Windows.Forms.PictureBox();
            this.picRetirada = new System.Windows.Forms.PictureBox();
            this.btnVendaEspera = new System.Windows.Forms.Button();
            this.btnIntegracao = new System.Windows.Forms.Button();
            this.lblPedidoIntegracao = new System.Windows.Forms.Label();
            this.txbPedidoIntegracao = new System.Windows.Forms.TextBox();
            this.lblDelivery = new System.Windows.Forms.Label();
            this.panelLogoMilafen = new System.Windows.Forms.Panel();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDinheiro = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripChequeVista = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripChequePrazo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripCartao = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripCrediario = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPIX = new System.Windows.Forms.ToolStripMenuItem();
            this.ticketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEmiteNFCe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cancelaItenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelaVendaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.descontoNaVendaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acrescmioNaVendaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultarVendasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolConsultaPreco = new System.Windows.Forms.ToolStripMenuItem();
            this.alterarTabelaDePreçoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produtoGeladoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trocaDeProdutosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abrirGavetaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolInserirClienteCPF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripInserirClientePeloNome = new System.Windows.Forms.ToolStripMenuItem();
            this.funçõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.caixaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fecharCaixaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acréscimoNoCaixaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.retiradaDoCaixaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transferênciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.baixaReceberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comandaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultaComandasPendentesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aFVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendasPendentesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deliveryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tEFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTEFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuraçãoTSLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuraTEFPayGoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opçõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ticketToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produtosSemCódigoDeBarrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendasEmEsperaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aplicarDescontoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aplicarCashBackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.corPadrãoPDVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.corEscuraPDVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.corClaraPDVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabel10 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolDinheiro = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolChequeVista = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolChequePrazo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolCartao = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolCrediario = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolPIX = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel9 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelProcessando.SuspendLayout();
            this.panelPersonalizado2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.panelPersonalizado7.SuspendLayout();
            this.panelPersonalizado8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutoaa)).BeginInit();
            this.panelCliente.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelPrecoPraticado.SuspendLayout();
            this.panelPersonalizado1.SuspendLayout();
            this.panelSubtotal.SuspendLayout();
            this.panelPersonalizado16.SuspendLayout();
            this.panelDesconto.SuspendLayout();
            this.panelPersonalizado18.SuspendLayout();
            this.panelAcrescimo.SuspendLayout();
            this.panelPersonalizado20.SuspendLayout();
            this.panelTroco.SuspendLayout();
            this.panelPersonalizado22.SuspendLayout();
            this.panelTotalVenda.SuspendLayout();
            this.panelPersonalizado21.SuspendLayout();
            this.panelConsultaPreco.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPIX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRetirada)).BeginInit();
            this.SuspendLayout();
            // 
            // timerRelogio
            // 
            this.timerRelogio.Enabled = true;
            this.timerRelogio.Interval = 1000;
            this.timerRelogio.Tick += new System.EventHandler(this.TimerRelogio_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ImpressaoVendaVista
            // 
            // 
            // ImpressaoChequeVista
            // 
            // 
            // ImpressaoChequePrazo
            // 
            // 
            // ImpressaoCartao
            // 
            // 
            // ImpressaoCrediario
            // 
            // 
            // previaImpressao
            // 
            this.previaImpressao.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.previaImpressao.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.previaImpressao.ClientSize = new System.Drawing.Size(400, 300);
            this.previaImpressao.Enabled = true;
            this.previaImpressao.Name = "previaImpressao";
            this.previaImpressao.Visible = false;
            this.previaImpressao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.previaImpressao_KeyDown);
            // 
            // btnMinimizar
            // 
            this.btnMinimizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMinimizar.Location = new System.Drawing.Point(1036, 1);
            this.btnMinimizar.Name = "btnMinimizar";
            this.btnMinimizar.Size = new System.Drawing.Size(78, 22);
            this.btnMinimizar.TabIndex = 0;
            this.btnMinimizar.TabStop = false;
            this.btnMinimizar.Text = "Minimizar";
            this.btnMinimizar.UseVisualStyleBackColor = true;
            this.btnMinimizar.Click += new System.EventHandler(this.btnMinimizar_Click);
            // 
            // btnMaximizar
            // 
            this.btnMaximizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMaximizar.Location = new System.Drawing.Point(1118, 1);
            this.btnMaximizar.Name = "btnMaximizar";
            this.btnMaximizar.Size = new System.Drawing.Size(78, 22);
            this.btnMaximizar.TabIndex = 1;
            this.btnMaximizar.TabStop = false;
            this.btnMaximizar.Text = "Restaurar";
            this.btnMaximizar.UseVisualStyleBackColor = true;
            this.btnMaximizar.Click += new System.EventHandler(this.btnMaximizar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.Location = new System.Drawing.Point(1200, 1);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(78, 22);
            this.btnFechar.TabIndex = 2;
            this.btnFechar.TabStop = false;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // panelProcessando
            // 
            this.panelProcessando.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelProcessando.Controls.Add(this.panelImgLoading);
            this.panelProcessando.Controls.Add(this.lblProcessando);
            this.panelProcessando.Location = new System.Drawing.Point(440, 260);
            this.panelProcessando.Name = "panelProcessando";
            this.panelProcessando.Size = new System.Drawing.Size(400, 200);
            this.panelProcessando.TabIndex = 3;
            this.panelProcessando.Visible = false;
            // 
            // panelImgLoading
            // 
            this.panelImgLoading.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelImgLoading.Location = new System.Drawing.Point(150, 40);
            this.panelImgLoading.Name = "panelImgLoading";
            this.panelImgLoading.Size = new System.Drawing.Size(100, 100);
            this.panelImgLoading.TabIndex = 0;
            // 
            // lblProcessando
            // 
            this.lblProcessando.AutoSize = true;
            this.lblProcessando.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcessando.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.lblProcessando.Location = new System.Drawing.Point(95, 150);
            this.lblProcessando.Name = "lblProcessando";
            this.lblProcessando.TabIndex = 1;
            this.lblProcessando.Text = "Processando, aguarde...";
            // 
            // panelPersonalizado2
            // 
            this.panelPersonalizado2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(156)))), ((int)(((byte)(185)))));
            this.panelPersonalizado2.BorderColor = System.Drawing.Color.Gray;
            this.panelPersonalizado2.BorderWidth = 0;
            this.panelPersonalizado2.Controls.Add(this.panelPersonalizado7);
            this.panelPersonalizado2.Controls.Add(this.dgvProdutoaa);
            this.panelPersonalizado2.Controls.Add(this.lblMensagem);
            this.panelPersonalizado2.Controls.Add(this.panelCliente);
            this.panelPersonalizado2.Controls.Add(this.panel6);
            this.panelPersonalizado2.CornerRadius = 0;
            this.panelPersonalizado2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPersonalizado2.Location = new System.Drawing.Point(0, 24);
            this.panelPersonalizado2.Name = "panelPersonalizado2";
            this.panelPersonalizado2.Size = new System.Drawing.Size(1280, 672);
            this.panelPersonalizado2.TabIndex = 4;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel10,
            this.toolDinheiro,
            this.toolChequeVista,
            this.toolChequePrazo,
            this.toolCartao,
            this.toolCrediario,
            this.toolPIX,
            this.toolStripStatusLabel7,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel8,
            this.toolStripStatusLabel9});
            this.statusStrip1.Location = new System.Drawing.Point(0, 696);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1280, 24);
            this.statusStrip1.TabIndex = 5;
            // 
            // menuStrip2
            // 
            this.menuStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.caixaToolStripMenuItem,
            this.comandaToolStripMenuItem,
            this.aFVToolStripMenuItem,
            this.tEFToolStripMenuItem,
            this.opçõesToolStripMenuItem});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip2.TabIndex = 6;
            this.menuStrip2.Text = "menuStrip2";
            this.menuStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip2_ItemClicked);
            // 
            // panelPersonalizado7
            // 
            this.panelPersonalizado7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPersonalizado7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.panelPersonalizado7.BorderColor = System.Drawing.Color.Gray;
            this.panelPersonalizado7.BorderWidth = 1;
            this.panelPersonalizado7.Controls.Add(this.txbProduto);
            this.panelPersonalizado7.Controls.Add(this.txbQuantidade);
            this.panelPersonalizado7.Controls.Add(this.panelPersonalizado8);
            this.panelPersonalizado7.CornerRadius = 20;
            this.panelPersonalizado7.Location = new System.Drawing.Point(10, 8);
            this.panelPersonalizado7.Name = "panelPersonalizado7";
            this.panelPersonalizado7.Size = new System.Drawing.Size(840, 72);
            this.panelPersonalizado7.TabIndex = 0;
            // 
            // txbProduto
            // 
            this.txbProduto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txbProduto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbProduto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbProduto.Location = new System.Drawing.Point(14, 38);
            this.txbProduto.Name = "txbProduto";
            this.txbProduto.Size = new System.Drawing.Size(640, 24);
            this.txbProduto.TabIndex = 0;
            this.txbProduto.Enter += new System.EventHandler(this.txbProduto_Enter);
            this.txbProduto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbProduto_KeyDown);
            this.txbProduto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbProduto_KeyPress);
            this.txbProduto.Leave += new System.EventHandler(this.txbProduto_Leave);
            // 
            // txbQuantidade
            // 
            this.txbQuantidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txbQuantidade.BackColor = System.Drawing.Color.White;
            this.txbQuantidade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbQuantidade.Enabled = false;
            this.txbQuantidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.txbQuantidade.Location = new System.Drawing.Point(676, 38);
            this.txbQuantidade.Name = "txbQuantidade";
            this.txbQuantidade.Size = new System.Drawing.Size(150, 24);
            this.txbQuantidade.TabIndex = 1;
            this.txbQuantidade.Text = "1,000";
            this.txbQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelPersonalizado8
            // 
            this.panelPersonalizado8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPersonalizado8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.panelPersonalizado8.BorderColor = System.Drawing.Color.Gray;
            this.panelPersonalizado8.BorderWidth = 1;
            this.panelPersonalizado8.Controls.Add(this.label7);
            this.panelPersonalizado8.Controls.Add(this.label8);
            this.panelPersonalizado8.CornerRadius = 20;
            this.panelPersonalizado8.Location = new System.Drawing.Point(0, 0);
            this.panelPersonalizado8.Name = "panelPersonalizado8";
            this.panelPersonalizado8.Size = new System.Drawing.Size(840, 32);
            this.panelPersonalizado8.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(20, 7);
            this.label7.Name = "label7";
            this.label7.TabIndex = 0;
            this.label7.Text = "Código de Barras / Descrição / Código Interno";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.label8.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(672, 7);
            this.label8.Name = "label8";
            this.label8.TabIndex = 1;
            this.label8.Text = "Quantidade (F12 ou *)";
            // 
            // dgvProdutoaa
            // 
            this.dgvProdutoaa.AllowUserToAddRows = false;
            this.dgvProdutoaa.AllowUserToDeleteRows = false;
            this.dgvProdutoaa.AllowUserToResizeRows = false;
            this.dgvProdutoaa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProdutoaa.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProdutoaa.BackgroundColor = System.Drawing.Color.White;
            this.dgvProdutoaa.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProdutoaa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProdutoaa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Iten1,
            this.Cod1,
            this.prod,
            this.UNcd,
            this.PraUnit,
            this.Qtdds,
            this.Totalc,
            this.Cs,
            this.proma,
            this.Com,
            this.En,
            this.CodVa,
            this.Bonifi,
            this.DescontoPDVA});
            this.dgvProdutoaa.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.dgvProdutoaa.Location = new System.Drawing.Point(10, 88);
            this.dgvProdutoaa.MultiSelect = false;
            this.dgvProdutoaa.Name = "dgvProdutoaa";
            this.dgvProdutoaa.ReadOnly = true;
            this.dgvProdutoaa.RowHeadersVisible = false;
            this.dgvProdutoaa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProdutoaa.Size = new System.Drawing.Size(840, 498);
            this.dgvProdutoaa.TabIndex = 1;
            this.dgvProdutoaa.TabStop = false;
            this.dgvProdutoaa.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvProdutoaa_CellFormatting);
            this.dgvProdutoaa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvProduto_KeyPress);
            this.dgvProdutoaa.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvProdutoaa_RowPrePaint);
            // 
            // Iten1
            // 
            this.Iten1.FillWeight = 40F;
            this.Iten1.HeaderText = "Item";
            this.Iten1.Name = "Iten1";
            this.Iten1.ReadOnly = true;
            // 
            // Cod1
            // 
            this.Cod1.FillWeight = 70F;
            this.Cod1.HeaderText = "Código";
            this.Cod1.Name = "Cod1";
            this.Cod1.ReadOnly = true;
            // 
            // prod
            // 
            this.prod.FillWeight = 260F;
            this.prod.HeaderText = "Produto";
            this.prod.Name = "prod";
            this.prod.ReadOnly = true;
            // 
            // UNcd
            // 
            this.UNcd.FillWeight = 40F;
            this.UNcd.HeaderText = "UN";
            this.UNcd.Name = "UNcd";
            this.UNcd.ReadOnly = true;
            // 
            // PraUnit
            // 
            this.PraUnit.FillWeight = 80F;
            this.PraUnit.HeaderText = "Preço Unit.";
            this.PraUnit.Name = "PraUnit";
            this.PraUnit.ReadOnly = true;
            // 
            // Qtdds
            // 
            this.Qtdds.FillWeight = 70F;
            this.Qtdds.HeaderText = "Qtde";
            this.Qtdds.Name = "Qtdds";
            this.Qtdds.ReadOnly = true;
            // 
            // Totalc
            // 
            this.Totalc.FillWeight = 80F;
            this.Totalc.HeaderText = "Total";
            this.Totalc.Name = "Totalc";
            this.Totalc.ReadOnly = true;
            // 
            // Cs
            // 
            this.Cs.FillWeight = 60F;
            this.Cs.HeaderText = "Custo";
            this.Cs.Name = "Cs";
            this.Cs.ReadOnly = true;
            this.Cs.Visible = false;
            // 
            // proma
            // 
            this.proma.FillWeight = 40F;
            this.proma.HeaderText = "Promoção";
            this.proma.Name = "proma";
            this.proma.ReadOnly = true;
            this.proma.Visible = false;
            // 
            // Com
            // 
            this.Com.FillWeight = 60F;
            this.Com.HeaderText = "Comanda";
            this.Com.Name = "Com";
            this.Com.ReadOnly = true;
            this.Com.Visible = false;
            // 
            // En
            // 
            this.En.FillWeight = 100F;
            this.En.HeaderText = "EAN";
            this.En.Name = "En";
            this.En.ReadOnly = true;
            this.En.Visible = false;
            // 
            // CodVa
            // 
            this.CodVa.FillWeight = 60F;
            this.CodVa.HeaderText = "Vasilhame";
            this.CodVa.Name = "CodVa";
            this.CodVa.ReadOnly = true;
            this.CodVa.Visible = false;
            // 
            // Bonifi
            // 
            this.Bonifi.FillWeight = 60F;
            this.Bonifi.HeaderText = "Bonificação";
            this.Bonifi.Name = "Bonifi";
            this.Bonifi.ReadOnly = true;
            this.Bonifi.Visible = false;
            // 
            // DescontoPDVA
            // 
            this.DescontoPDVA.FillWeight = 60F;
            this.DescontoPDVA.HeaderText = "Desconto";
            this.DescontoPDVA.Name = "DescontoPDVA";
            this.DescontoPDVA.ReadOnly = true;
            this.DescontoPDVA.Visible = false;
            // 
            // lblMensagem
            // 
            this.lblMensagem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMensagem.AutoSize = true;
            this.lblMensagem.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensagem.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMensagem.Location = new System.Drawing.Point(10, 592);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.TabIndex = 2;
            this.lblMensagem.Text = "";
            // 
            // panelCliente
            // 
            this.panelCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCliente.BackColor = System.Drawing.Color.Transparent;
            this.panelCliente.Controls.Add(this.label48);
            this.panelCliente.Controls.Add(this.txbCodClienteInicioVendas);
            this.panelCliente.Controls.Add(this.txbNomeClienteInivioVendas);
            this.panelCliente.Controls.Add(this.btnAplicarCashback);
            this.panelCliente.Location = new System.Drawing.Point(10, 618);
            this.panelCliente.Name = "panelCliente";
            this.panelCliente.Size = new System.Drawing.Size(840, 46);
            this.panelCliente.TabIndex = 3;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.Color.White;
            this.label48.Location = new System.Drawing.Point(4, 14);
            this.label48.Name = "label48";
            this.label48.TabIndex = 0;
            this.label48.Text = "Cliente";
            // 
            // txbCodClienteInicioVendas
            // 
            this.txbCodClienteInicioVendas.Enabled = false;
            this.txbCodClienteInicioVendas.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbCodClienteInicioVendas.Location = new System.Drawing.Point(70, 10);
            this.txbCodClienteInicioVendas.Name = "txbCodClienteInicioVendas";
            this.txbCodClienteInicioVendas.Size = new System.Drawing.Size(80, 27);
            this.txbCodClienteInicioVendas.TabIndex = 1;
            // 
            // txbNomeClienteInivioVendas
            // 
            this.txbNomeClienteInivioVendas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txbNomeClienteInivioVendas.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbNomeClienteInivioVendas.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbNomeClienteInivioVendas.Location = new System.Drawing.Point(156, 10);
            this.txbNomeClienteInivioVendas.Name = "txbNomeClienteInivioVendas";
            this.txbNomeClienteInivioVendas.Size = new System.Drawing.Size(480, 27);
            this.txbNomeClienteInivioVendas.TabIndex = 2;
            this.txbNomeClienteInivioVendas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNomeClienteInivioVendas_KeyDown);
            this.txbNomeClienteInivioVendas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNomeClienteInivioVendas_KeyPress);
            this.txbNomeClienteInivioVendas.Leave += new System.EventHandler(this.txbNomeClienteInivioVendas_Leave);
            // 
            // btnAplicarCashback
            // 
            this.btnAplicarCashback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAplicarCashback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.btnAplicarCashback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAplicarCashback.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAplicarCashback.ForeColor = System.Drawing.Color.White;
            this.btnAplicarCashback.Location = new System.Drawing.Point(646, 7);
            this.btnAplicarCashback.Name = "btnAplicarCashback";
            this.btnAplicarCashback.Size = new System.Drawing.Size(190, 32);
            this.btnAplicarCashback.TabIndex = 3;
            this.btnAplicarCashback.Text = "Aplicar Cashback";
            this.btnAplicarCashback.UseVisualStyleBackColor = false;
            this.btnAplicarCashback.Click += new System.EventHandler(this.btnAplicarCashback_Click);
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.label22);
            this.panel6.Controls.Add(this.txbVenda);
            this.panel6.Controls.Add(this.label21);
            this.panel6.Controls.Add(this.txbTerminal);
            this.panel6.Controls.Add(this.label43);
            this.panel6.Controls.Add(this.txbOperador);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.txbDataAtual);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.txbRelogio);
            this.panel6.Controls.Add(this.lblDescricaoItens);
            this.panel6.Controls.Add(this.lblQuantidade);
            this.panel6.Controls.Add(this.lblAFV);
            this.panel6.Controls.Add(this.txbNumeroAFV);
            this.panel6.Controls.Add(this.panelPrecoPraticado);
            this.panel6.Controls.Add(this.panelPersonalizado1);
            this.panel6.Controls.Add(this.panelSubtotal);
            this.panel6.Controls.Add(this.panelDesconto);
            this.panel6.Controls.Add(this.panelAcrescimo);
            this.panel6.Controls.Add(this.panelTroco);
            this.panel6.Controls.Add(this.panelTotalVenda);
            this.panel6.Controls.Add(this.panelImagemProduto);
            this.panel6.Controls.Add(this.panelConsultaPreco);
            this.panel6.Controls.Add(this.picPIX);
            this.panel6.Controls.Add(this.picRetirada);
            this.panel6.Controls.Add(this.btnVendaEspera);
            this.panel6.Controls.Add(this.btnIntegracao);
            this.panel6.Controls.Add(this.lblPedidoIntegracao);
            this.panel6.Controls.Add(this.txbPedidoIntegracao);
            this.panel6.Controls.Add(this.lblDelivery);
            this.panel6.Controls.Add(this.panelLogoMilafen);
            this.panel6.Location = new System.Drawing.Point(860, 8);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(410, 656);
            this.panel6.TabIndex = 4;
            this.panel6.Paint += new System.Windows.Forms.PaintEventHandler(this.panel6_Paint);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(0, 0);
            this.label22.Name = "label22";
            this.label22.TabIndex = 0;
            this.label22.Text = "Venda";
            // 
            // txbVenda
            // 
            this.txbVenda.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbVenda.Location = new System.Drawing.Point(0, 19);
            this.txbVenda.Name = "txbVenda";
            this.txbVenda.ReadOnly = true;
            this.txbVenda.Size = new System.Drawing.Size(95, 27);
            this.txbVenda.TabIndex = 1;
            this.txbVenda.TabStop = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(105, 0);
            this.label21.Name = "label21";
            this.label21.TabIndex = 2;
            this.label21.Text = "Terminal";
            // 
            // txbTerminal
            // 
            this.txbTerminal.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbTerminal.Location = new System.Drawing.Point(105, 19);
            this.txbTerminal.Name = "txbTerminal";
            this.txbTerminal.ReadOnly = true;
            this.txbTerminal.Size = new System.Drawing.Size(60, 27);
            this.txbTerminal.TabIndex = 3;
            this.txbTerminal.TabStop = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.White;
            this.label43.Location = new System.Drawing.Point(175, 0);
            this.label43.Name = "label43";
            this.label43.TabIndex = 4;
            this.label43.Text = "Operador";
            // 
            // txbOperador
            // 
            this.txbOperador.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbOperador.Location = new System.Drawing.Point(175, 19);
            this.txbOperador.Name = "txbOperador";
            this.txbOperador.ReadOnly = true;
            this.txbOperador.Size = new System.Drawing.Size(235, 27);
            this.txbOperador.TabIndex = 5;
            this.txbOperador.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 50);
            this.label2.Name = "label2";
            this.label2.TabIndex = 6;
            this.label2.Text = "Data";
            // 
            // txbDataAtual
            // 
            this.txbDataAtual.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbDataAtual.Location = new System.Drawing.Point(0, 69);
            this.txbDataAtual.Name = "txbDataAtual";
            this.txbDataAtual.ReadOnly = true;
            this.txbDataAtual.Size = new System.Drawing.Size(95, 27);
            this.txbDataAtual.TabIndex = 7;
            this.txbDataAtual.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(105, 50);
            this.label1.Name = "label1";
            this.label1.TabIndex = 8;
            this.label1.Text = "Hora";
            // 
            // txbRelogio
            // 
            this.txbRelogio.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbRelogio.Location = new System.Drawing.Point(105, 69);
            this.txbRelogio.Name = "txbRelogio";
            this.txbRelogio.ReadOnly = true;
            this.txbRelogio.Size = new System.Drawing.Size(85, 27);
            this.txbRelogio.TabIndex = 9;
            this.txbRelogio.TabStop = false;
            // 
            // lblDescricaoItens
            // 
            this.lblDescricaoItens.AutoSize = true;
            this.lblDescricaoItens.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricaoItens.ForeColor = System.Drawing.Color.White;
            this.lblDescricaoItens.Location = new System.Drawing.Point(200, 50);
            this.lblDescricaoItens.Name = "lblDescricaoItens";
            this.lblDescricaoItens.TabIndex = 10;
            this.lblDescricaoItens.Text = "Itens";
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantidade.Location = new System.Drawing.Point(200, 69);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.ReadOnly = true;
            this.lblQuantidade.Size = new System.Drawing.Size(60, 27);
            this.lblQuantidade.TabIndex = 11;
            this.lblQuantidade.TabStop = false;
            this.lblQuantidade.Text = "0";
            this.lblQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblAFV
            // 
            this.lblAFV.AutoSize = true;
            this.lblAFV.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAFV.ForeColor = System.Drawing.Color.White;
            this.lblAFV.Location = new System.Drawing.Point(270, 50);
            this.lblAFV.Name = "lblAFV";
            this.lblAFV.TabIndex = 12;
            this.lblAFV.Text = "AFV";
            this.lblAFV.Visible = false;
            // 
            // txbNumeroAFV
            // 
            this.txbNumeroAFV.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbNumeroAFV.Location = new System.Drawing.Point(270, 69);
            this.txbNumeroAFV.Name = "txbNumeroAFV";
            this.txbNumeroAFV.ReadOnly = true;
            this.txbNumeroAFV.Size = new System.Drawing.Size(140, 27);
            this.txbNumeroAFV.TabIndex = 13;
            this.txbNumeroAFV.TabStop = false;
            this.txbNumeroAFV.Visible = false;
            // 
            // panelPrecoPraticado
            // 
            this.panelPrecoPraticado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.panelPrecoPraticado.BorderColor = System.Drawing.Color.Gray;
            this.panelPrecoPraticado.BorderWidth = 1;
            this.panelPrecoPraticado.Controls.Add(this.txbPrecoPraticado);
            this.panelPrecoPraticado.CornerRadius = 15;
            this.panelPrecoPraticado.Location = new System.Drawing.Point(0, 102);
            this.panelPrecoPraticado.Name = "panelPrecoPraticado";
            this.panelPrecoPraticado.Size = new System.Drawing.Size(200, 40);
            this.panelPrecoPraticado.TabIndex = 14;
            // 
            // txbPrecoPraticado
            // 
            this.txbPrecoPraticado.BackColor = System.Drawing.Color.Navy;
            this.txbPrecoPraticado.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbPrecoPraticado.ForeColor = System.Drawing.Color.White;
            this.txbPrecoPraticado.Location = new System.Drawing.Point(10, 7);
            this.txbPrecoPraticado.Name = "txbPrecoPraticado";
            this.txbPrecoPraticado.ReadOnly = true;
            this.txbPrecoPraticado.Size = new System.Drawing.Size(180, 27);
            this.txbPrecoPraticado.TabIndex = 0;
            this.txbPrecoPraticado.TabStop = false;
            this.txbPrecoPraticado.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelPersonalizado1
            // 
            this.panelPersonalizado1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.panelPersonalizado1.BorderColor = System.Drawing.Color.Gray;
            this.panelPersonalizado1.BorderWidth = 1;
            this.panelPersonalizado1.Controls.Add(this.lblSAT);
            this.panelPersonalizado1.Controls.Add(this.chkContigencia);
            this.panelPersonalizado1.CornerRadius = 15;
            this.panelPersonalizado1.Location = new System.Drawing.Point(210, 102);
            this.panelPersonalizado1.Name = "panelPersonalizado1";
            this.panelPersonalizado1.Size = new System.Drawing.Size(200, 40);
            this.panelPersonalizado1.TabIndex = 15;
            this.panelPersonalizado1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPersonalizado1_Paint);
            // 
            // lblSAT
            // 
            this.lblSAT.AutoSize = true;
            this.lblSAT.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSAT.ForeColor = System.Drawing.Color.White;
            this.lblSAT.Location = new System.Drawing.Point(10, 8);
            this.lblSAT.Name = "lblSAT";
            this.lblSAT.TabIndex = 0;
            this.lblSAT.Text = "";
            // 
            // chkContigencia
            // 
            this.chkContigencia.AutoSize = true;
            this.chkContigencia.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkContigencia.ForeColor = System.Drawing.Color.White;
            this.chkContigencia.Location = new System.Drawing.Point(92, 11);
            this.chkContigencia.Name = "chkContigencia";
            this.chkContigencia.TabIndex = 1;
            this.chkContigencia.TabStop = false;
            this.chkContigencia.Text = "Contingência";
            this.chkContigencia.UseVisualStyleBackColor = true;
            this.chkContigencia.Visible = false;
            // 
            // panelSubtotal
            // 
            this.panelSubtotal.BackColor = System.Drawing.Color.White;
            this.panelSubtotal.BorderColor = System.Drawing.Color.Gray;
            this.panelSubtotal.BorderWidth = 1;
            this.panelSubtotal.Controls.Add(this.panelPersonalizado16);
            this.panelSubtotal.Controls.Add(this.lblSubTotal);
            this.panelSubtotal.CornerRadius = 15;
            this.panelSubtotal.Location = new System.Drawing.Point(0, 150);
            this.panelSubtotal.Name = "panelSubtotal";
            this.panelSubtotal.Size = new System.Drawing.Size(200, 72);
            this.panelSubtotal.TabIndex = 16;
            // 
            // panelPersonalizado16
            // 
            this.panelPersonalizado16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.panelPersonalizado16.BorderColor = System.Drawing.Color.Gray;
            this.panelPersonalizado16.BorderWidth = 1;
            this.panelPersonalizado16.Controls.Add(this.label10);
            this.panelPersonalizado16.CornerRadius = 15;
            this.panelPersonalizado16.Location = new System.Drawing.Point(0, 0);
            this.panelPersonalizado16.Name = "panelPersonalizado16";
            this.panelPersonalizado16.Size = new System.Drawing.Size(200, 28);
            this.panelPersonalizado16.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(10, 4);
            this.label10.Name = "label10";
            this.label10.TabIndex = 0;
            this.label10.Text = "Subtotal";
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.BackColor = System.Drawing.Color.White;
            this.lblSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSubTotal.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTotal.Location = new System.Drawing.Point(10, 34);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.ReadOnly = true;
            this.lblSubTotal.Size = new System.Drawing.Size(180, 32);
            this.lblSubTotal.TabIndex = 1;
            this.lblSubTotal.TabStop = false;
            this.lblSubTotal.Text = "0,00";
            this.lblSubTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelDesconto
            // 
            this.panelDesconto.BackColor = System.Drawing.Color.White;
            this.panelDesconto.BorderColor = System.Drawing.Color.Gray;
            this.panelDesconto.BorderWidth = 1;
            this.panelDesconto.Controls.Add(this.panelPersonalizado18);
            this.panelDesconto.Controls.Add(this.lblDesconto);
            this.panelDesconto.CornerRadius = 15;
            this.panelDesconto.Location = new System.Drawing.Point(210, 150);
            this.panelDesconto.Name = "panelDesconto";
            this.panelDesconto.Size = new System.Drawing.Size(200, 72);
            this.panelDesconto.TabIndex = 17;
            // 
            // panelPersonalizado18
            // 
            this.panelPersonalizado18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.panelPersonalizado18.BorderColor = System.Drawing.Color.Gray;
            this.panelPersonalizado18.BorderWidth = 1;
            this.panelPersonalizado18.Controls.Add(this.label11);
            this.panelPersonalizado18.CornerRadius = 15;
            this.panelPersonalizado18.Location = new System.Drawing.Point(0, 0);
            this.panelPersonalizado18.Name = "panelPersonalizado18";
            this.panelPersonalizado18.Size = new System.Drawing.Size(200, 28);
            this.panelPersonalizado18.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(10, 4);
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            this.label11.Text = "Desconto";
            // 
            // lblDesconto
            // 
            this.lblDesconto.BackColor = System.Drawing.Color.White;
            this.lblDesconto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDesconto.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesconto.Location = new System.Drawing.Point(10, 34);
            this.lblDesconto.Name = "lblDesconto";
            this.lblDesconto.ReadOnly = true;
            this.lblDesconto.Size = new System.Drawing.Size(180, 32);
            this.lblDesconto.TabIndex = 1;
            this.lblDesconto.TabStop = false;
            this.lblDesconto.Text = "0,00";
            this.lblDesconto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelAcrescimo
            // 
            this.panelAcrescimo.BackColor = System.Drawing.Color.White;
            this.panelAcrescimo.BorderColor = System.Drawing.Color.Gray;
            this.panelAcrescimo.BorderWidth = 1;
            this.panelAcrescimo.Controls.Add(this.panelPersonalizado20);
            this.panelAcrescimo.Controls.Add(this.txbAcrescimo);
            this.panelAcrescimo.CornerRadius = 15;
            this.panelAcrescimo.Location = new System.Drawing.Point(0, 230);
            this.panelAcrescimo.Name = "panelAcrescimo";
            this.panelAcrescimo.Size = new System.Drawing.Size(200, 72);
            this.panelAcrescimo.TabIndex = 18;
            this.panelAcrescimo.Visible = false;
            // 
            // panelPersonalizado20
            // 
            this.panelPersonalizado20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.panelPersonalizado20.BorderColor = System.Drawing.Color.Gray;
            this.panelPersonalizado20.BorderWidth = 1;
            this.panelPersonalizado20.Controls.Add(this.label12);
            this.panelPersonalizado20.CornerRadius = 15;
            this.panelPersonalizado20.Location = new System.Drawing.Point(0, 0);
            this.panelPersonalizado20.Name = "panelPersonalizado20";
            this.panelPersonalizado20.Size = new System.Drawing.Size(200, 28);
            this.panelPersonalizado20.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(10, 4);
            this.label12.Name = "label12";
            this.label12.TabIndex = 0;
            this.label12.Text = "Acréscimo";
            // 
            // txbAcrescimo
            // 
            this.txbAcrescimo.BackColor = System.Drawing.Color.White;
            this.txbAcrescimo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbAcrescimo.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbAcrescimo.Location = new System.Drawing.Point(10, 34);
            this.txbAcrescimo.Name = "txbAcrescimo";
            this.txbAcrescimo.ReadOnly = true;
            this.txbAcrescimo.Size = new System.Drawing.Size(180, 32);
            this.txbAcrescimo.TabIndex = 1;
            this.txbAcrescimo.TabStop = false;
            this.txbAcrescimo.Text = "0,00";
            this.txbAcrescimo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbAcrescimo.Visible = false;
            // 
            // panelTroco
            // 
            this.panelTroco.BackColor = System.Drawing.Color.White;
            this.panelTroco.BorderColor = System.Drawing.Color.Gray;
            this.panelTroco.BorderWidth = 1;
            this.panelTroco.Controls.Add(this.panelPersonalizado22);
            this.panelTroco.Controls.Add(this.lblTrocoFinal);
            this.panelTroco.CornerRadius = 15;
            this.panelTroco.Location = new System.Drawing.Point(210, 230);
            this.panelTroco.Name = "panelTroco";
            this.panelTroco.Size = new System.Drawing.Size(200, 72);
            this.panelTroco.TabIndex = 19;
            this.panelTroco.Visible = false;
            // 
            // panelPersonalizado22
            // 
            this.panelPersonalizado22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.panelPersonalizado22.BorderColor = System.Drawing.Color.Gray;
            this.panelPersonalizado22.BorderWidth = 1;
            this.panelPersonalizado22.Controls.Add(this.label5);
            this.panelPersonalizado22.CornerRadius = 15;
            this.panelPersonalizado22.Location = new System.Drawing.Point(0, 0);
            this.panelPersonalizado22.Name = "panelPersonalizado22";
            this.panelPersonalizado22.Size = new System.Drawing.Size(200, 28);
            this.panelPersonalizado22.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(10, 4);
            this.label5.Name = "label5";
            this.label5.TabIndex = 0;
            this.label5.Text = "Troco";
            // 
            // lblTrocoFinal
            // 
            this.lblTrocoFinal.BackColor = System.Drawing.Color.White;
            this.lblTrocoFinal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTrocoFinal.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrocoFinal.Location = new System.Drawing.Point(10, 34);
            this.lblTrocoFinal.Name = "lblTrocoFinal";
            this.lblTrocoFinal.ReadOnly = true;
            this.lblTrocoFinal.Size = new System.Drawing.Size(180, 32);
            this.lblTrocoFinal.TabIndex = 1;
            this.lblTrocoFinal.TabStop = false;
            this.lblTrocoFinal.Text = "0,00";
            this.lblTrocoFinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lblTrocoFinal.Visible = false;
            // 
            // panelTotalVenda
            // 
            this.panelTotalVenda.BackColor = System.Drawing.Color.White;
            this.panelTotalVenda.BorderColor = System.Drawing.Color.Gray;
            this.panelTotalVenda.BorderWidth = 1;
            this.panelTotalVenda.Controls.Add(this.panelPersonalizado21);
            this.panelTotalVenda.Controls.Add(this.txbValorTotalVenda);
            this.panelTotalVenda.CornerRadius = 15;
            this.panelTotalVenda.Location = new System.Drawing.Point(0, 310);
            this.panelTotalVenda.Name = "panelTotalVenda";
            this.panelTotalVenda.Size = new System.Drawing.Size(410, 96);
            this.panelTotalVenda.TabIndex = 20;
            // 
            // panelPersonalizado21
            // 
            this.panelPersonalizado21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.panelPersonalizado21.BorderColor = System.Drawing.Color.Gray;
            this.panelPersonalizado21.BorderWidth = 1;
            this.panelPersonalizado21.Controls.Add(this.label13);
            this.panelPersonalizado21.CornerRadius = 15;
            this.panelPersonalizado21.Location = new System.Drawing.Point(0, 0);
            this.panelPersonalizado21.Name = "panelPersonalizado21";
            this.panelPersonalizado21.Size = new System.Drawing.Size(410, 28);
            this.panelPersonalizado21.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(10, 4);
            this.label13.Name = "label13";
            this.label13.TabIndex = 0;
            this.label13.Text = "Total da Venda";
            // 
            // txbValorTotalVenda
            // 
            this.txbValorTotalVenda.BackColor = System.Drawing.Color.White;
            this.txbValorTotalVenda.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbValorTotalVenda.Font = new System.Drawing.Font("Segoe UI", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbValorTotalVenda.Location = new System.Drawing.Point(10, 34);
            this.txbValorTotalVenda.Name = "txbValorTotalVenda";
            this.txbValorTotalVenda.ReadOnly = true;
            this.txbValorTotalVenda.Size = new System.Drawing.Size(390, 56);
            this.txbValorTotalVenda.TabIndex = 1;
            this.txbValorTotalVenda.TabStop = false;
            this.txbValorTotalVenda.Text = "0,00";
            this.txbValorTotalVenda.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelImagemProduto
            // 
            this.panelImagemProduto.BackColor = System.Drawing.Color.White;
            this.panelImagemProduto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelImagemProduto.Location = new System.Drawing.Point(0, 414);
            this.panelImagemProduto.Name = "panelImagemProduto";
            this.panelImagemProduto.Size = new System.Drawing.Size(200, 150);
            this.panelImagemProduto.TabIndex = 21;
            this.panelImagemProduto.Visible = false;
            // 
            // panelConsultaPreco
            // 
            this.panelConsultaPreco.BackColor = System.Drawing.Color.Gold;
            this.panelConsultaPreco.Controls.Add(this.label41);
            this.panelConsultaPreco.Location = new System.Drawing.Point(210, 414);
            this.panelConsultaPreco.Name = "panelConsultaPreco";
            this.panelConsultaPreco.Size = new System.Drawing.Size(200, 50);
            this.panelConsultaPreco.TabIndex = 22;
            this.panelConsultaPreco.Visible = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(14, 15);
            this.label41.Name = "label41";
            this.label41.TabIndex = 0;
            this.label41.Text = "CONSULTA DE PREÇO";
            // 
            // picPIX
            // 
            this.picPIX.Location = new System.Drawing.Point(210, 470);
            this.picPIX.Name = "picPIX";
            this.picPIX.Size = new System.Drawing.Size(90, 90);
            this.picPIX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPIX.TabIndex = 23;
            this.picPIX.TabStop = false;
            this.picPIX.Visible = false;
            // 
            // picRetirada
            // 
            this.picRetirada.Location = new System.Drawing.Point(310, 470);
            this.picRetirada.Name = "picRetirada";
            this.picRetirada.Size = new System.Drawing.Size(100, 90);
            this.picRetirada.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRetirada.TabIndex = 24;
            this.picRetirada.TabStop = false;
            this.picRetirada.Visible = false;
            // 
            // btnVendaEspera
            // 
            this.btnVendaEspera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnVendaEspera.Location = new System.Drawing.Point(0, 570);
            this.btnVendaEspera.Name = "btnVendaEspera";
            this.btnVendaEspera.Size = new System.Drawing.Size(152, 40);
            this.btnVendaEspera.TabIndex = 25;
            this.btnVendaEspera.TabStop = false;
            this.btnVendaEspera.Text = "Vendas em espera";
            this.btnVendaEspera.UseVisualStyleBackColor = true;
            this.btnVendaEspera.Visible = false;
            this.btnVendaEspera.Click += new System.EventHandler(this.btnVendaEspera_Click_1);
            // 
            // btnIntegracao
            // 
            this.btnIntegracao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnIntegracao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(53)))), ((int)(((byte)(69)))));
            this.btnIntegracao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIntegracao.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIntegracao.ForeColor = System.Drawing.Color.White;
            this.btnIntegracao.Location = new System.Drawing.Point(160, 570);
            this.btnIntegracao.Name = "btnIntegracao";
            this.btnIntegracao.Size = new System.Drawing.Size(250, 40);
            this.btnIntegracao.TabIndex = 26;
            this.btnIntegracao.TabStop = false;
            this.btnIntegracao.Text = "PEDIDOS NO APP";
            this.btnIntegracao.UseVisualStyleBackColor = false;
            this.btnIntegracao.Visible = false;
            this.btnIntegracao.Click += new System.EventHandler(this.btnIntegracao_Click);
            // 
            // lblPedidoIntegracao
            // 
            this.lblPedidoIntegracao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPedidoIntegracao.AutoSize = true;
            this.lblPedidoIntegracao.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPedidoIntegracao.ForeColor = System.Drawing.Color.White;
            this.lblPedidoIntegracao.Location = new System.Drawing.Point(0, 626);
            this.lblPedidoIntegracao.Name = "lblPedidoIntegracao";
            this.lblPedidoIntegracao.TabIndex = 27;
            this.lblPedidoIntegracao.Text = "Pedido";
            // 
            // txbPedidoIntegracao
            // 
            this.txbPedidoIntegracao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txbPedidoIntegracao.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbPedidoIntegracao.Location = new System.Drawing.Point(56, 622);
            this.txbPedidoIntegracao.Name = "txbPedidoIntegracao";
            this.txbPedidoIntegracao.ReadOnly = true;
            this.txbPedidoIntegracao.Size = new System.Drawing.Size(110, 27);
            this.txbPedidoIntegracao.TabIndex = 28;
            this.txbPedidoIntegracao.TabStop = false;
            // 
            // lblDelivery
            // 
            this.lblDelivery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDelivery.AutoSize = true;
            this.lblDelivery.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDelivery.ForeColor = System.Drawing.Color.Yellow;
            this.lblDelivery.Location = new System.Drawing.Point(176, 624);
            this.lblDelivery.Name = "lblDelivery";
            this.lblDelivery.TabIndex = 29;
            this.lblDelivery.Text = "DELIVERY";
            this.lblDelivery.Visible = false;
            // 
            // panelLogoMilafen
            // 
            this.panelLogoMilafen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLogoMilafen.BackColor = System.Drawing.Color.Transparent;
            this.panelLogoMilafen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelLogoMilafen.Location = new System.Drawing.Point(290, 612);
            this.panelLogoMilafen.Name = "panelLogoMilafen";
            this.panelLogoMilafen.Size = new System.Drawing.Size(120, 44);
            this.panelLogoMilafen.TabIndex = 30;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDinheiro,
            this.toolStripChequeVista,
            this.toolStripChequePrazo,
            this.toolStripCartao,
            this.toolStripCrediario,
            this.toolStripPIX,
            this.ticketToolStripMenuItem,
            this.toolStripSeparator2,
            this.menuEmiteNFCe,
            this.toolStripSeparator1,
            this.cancelaItenToolStripMenuItem,
            this.cancelaVendaToolStripMenuItem,
            this.descontoNaVendaToolStripMenuItem,
            this.acrescmioNaVendaToolStripMenuItem,
            this.consultarVendasToolStripMenuItem,
            this.toolConsultaPreco,
            this.alterarTabelaDePreçoToolStripMenuItem,
            this.produtoGeladoToolStripMenuItem,
            this.trocaDeProdutosToolStripMenuItem,
            this.abrirGavetaToolStripMenuItem,
            this.toolInserirClienteCPF,
            this.toolStripInserirClientePeloNome,
            this.funçõesToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Acesso";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripDinheiro
            // 
            this.toolStripDinheiro.Name = "toolStripDinheiro";
            this.toolStripDinheiro.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.toolStripDinheiro.Text = "Dinheiro";
            this.toolStripDinheiro.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripChequeVista
            // 
            this.toolStripChequeVista.Name = "toolStripChequeVista";
            this.toolStripChequeVista.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.toolStripChequeVista.Text = "Cheque à Vista";
            this.toolStripChequeVista.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripChequePrazo
            // 
            this.toolStripChequePrazo.Name = "toolStripChequePrazo";
            this.toolStripChequePrazo.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.toolStripChequePrazo.Text = "Cheque a Prazo";
            this.toolStripChequePrazo.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripCartao
            // 
            this.toolStripCartao.Name = "toolStripCartao";
            this.toolStripCartao.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.toolStripCartao.Text = "Cartão";
            this.toolStripCartao.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripCrediario
            // 
            this.toolStripCrediario.Name = "toolStripCrediario";
            this.toolStripCrediario.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.toolStripCrediario.Text = "Crediário";
            this.toolStripCrediario.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripPIX
            // 
            this.toolStripPIX.Name = "toolStripPIX";
            this.toolStripPIX.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.toolStripPIX.Text = "PIX";
            this.toolStripPIX.Click += new System.EventHandler(this.pIXToolStripMenuItem_Click);
            // 
            // ticketToolStripMenuItem
            // 
            this.ticketToolStripMenuItem.Name = "ticketToolStripMenuItem";
            this.ticketToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.ticketToolStripMenuItem.Text = "Ticket";
            this.ticketToolStripMenuItem.Click += new System.EventHandler(this.ticketToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // menuEmiteNFCe
            // 
            this.menuEmiteNFCe.Name = "menuEmiteNFCe";
            this.menuEmiteNFCe.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.menuEmiteNFCe.Text = "Emitir NFC-e";
            this.menuEmiteNFCe.Click += new System.EventHandler(this.menuEmiteNFCe_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // cancelaItenToolStripMenuItem
            // 
            this.cancelaItenToolStripMenuItem.Name = "cancelaItenToolStripMenuItem";
            this.cancelaItenToolStripMenuItem.Text = "Cancelar Item";
            this.cancelaItenToolStripMenuItem.Click += new System.EventHandler(this.cancelaItenToolStripMenuItem_Click);
            // 
            // cancelaVendaToolStripMenuItem
            // 
            this.cancelaVendaToolStripMenuItem.Name = "cancelaVendaToolStripMenuItem";
            this.cancelaVendaToolStripMenuItem.Text = "Cancelar Venda";
            this.cancelaVendaToolStripMenuItem.Click += new System.EventHandler(this.cancelaVendaToolStripMenuItem_Click);
            // 
            // descontoNaVendaToolStripMenuItem
            // 
            this.descontoNaVendaToolStripMenuItem.Name = "descontoNaVendaToolStripMenuItem";
            this.descontoNaVendaToolStripMenuItem.Text = "Desconto na Venda";
            this.descontoNaVendaToolStripMenuItem.Click += new System.EventHandler(this.descontoNaVendaToolStripMenuItem_Click);
            // 
            // acrescmioNaVendaToolStripMenuItem
            // 
            this.acrescmioNaVendaToolStripMenuItem.Name = "acrescmioNaVendaToolStripMenuItem";
            this.acrescmioNaVendaToolStripMenuItem.Text = "Acréscimo na Venda";
            this.acrescmioNaVendaToolStripMenuItem.Click += new System.EventHandler(this.acrescmioNaVendaToolStripMenuItem_Click);
            // 
            // consultarVendasToolStripMenuItem
            // 
            this.consultarVendasToolStripMenuItem.Name = "consultarVendasToolStripMenuItem";
            this.consultarVendasToolStripMenuItem.Text = "Consultar Vendas";
            this.consultarVendasToolStripMenuItem.Click += new System.EventHandler(this.consultarVendasToolStripMenuItem_Click);
            // 
            // toolConsultaPreco
            // 
            this.toolConsultaPreco.Name = "toolConsultaPreco";
            this.toolConsultaPreco.Text = "Consulta de Preço";
            this.toolConsultaPreco.Click += new System.EventHandler(this.toolConsultaPreco_Click);
            // 
            // alterarTabelaDePreçoToolStripMenuItem
            // 
            this.alterarTabelaDePreçoToolStripMenuItem.Name = "alterarTabelaDePreçoToolStripMenuItem";
            this.alterarTabelaDePreçoToolStripMenuItem.Text = "Alterar Tabela de Preço";
            this.alterarTabelaDePreçoToolStripMenuItem.Click += new System.EventHandler(this.alterarTabelaDePreçoToolStripMenuItem_Click);
            // 
            // produtoGeladoToolStripMenuItem
            // 
            this.produtoGeladoToolStripMenuItem.Name = "produtoGeladoToolStripMenuItem";
            this.produtoGeladoToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.produtoGeladoToolStripMenuItem.Text = "Produto Gelado";
            this.produtoGeladoToolStripMenuItem.Click += new System.EventHandler(this.produtoGeladoToolStripMenuItem_Click);
            // 
            // trocaDeProdutosToolStripMenuItem
            // 
            this.trocaDeProdutosToolStripMenuItem.Name = "trocaDeProdutosToolStripMenuItem";
            this.trocaDeProdutosToolStripMenuItem.Text = "Troca de Produtos";
            this.trocaDeProdutosToolStripMenuItem.Click += new System.EventHandler(this.trocaDeProdutosToolStripMenuItem_Click);
            // 
            // abrirGavetaToolStripMenuItem
            // 
            this.abrirGavetaToolStripMenuItem.Name = "abrirGavetaToolStripMenuItem";
            this.abrirGavetaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.abrirGavetaToolStripMenuItem.Text = "Abrir Gaveta";
            this.abrirGavetaToolStripMenuItem.Click += new System.EventHandler(this.abrirGavetaToolStripMenuItem_Click);
            // 
            // toolInserirClienteCPF
            // 
            this.toolInserirClienteCPF.Name = "toolInserirClienteCPF";
            this.toolInserirClienteCPF.Text = "Inserir Cliente (CPF)";
            this.toolInserirClienteCPF.Click += new System.EventHandler(this.toolInserirClienteCPF_Click);
            // 
            // toolStripInserirClientePeloNome
            // 
            this.toolStripInserirClientePeloNome.Name = "toolStripInserirClientePeloNome";
            this.toolStripInserirClientePeloNome.Text = "Inserir Cliente pelo Nome";
            this.toolStripInserirClientePeloNome.Click += new System.EventHandler(this.toolStripInserirClientePeloNome_Click);
            // 
            // funçõesToolStripMenuItem
            // 
            this.funçõesToolStripMenuItem.Name = "funçõesToolStripMenuItem";
            this.funçõesToolStripMenuItem.Text = "Funções";
            this.funçõesToolStripMenuItem.Click += new System.EventHandler(this.funçõesToolStripMenuItem_Click);
            // 
            // caixaToolStripMenuItem
            // 
            this.caixaToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.caixaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fecharCaixaToolStripMenuItem,
            this.acréscimoNoCaixaToolStripMenuItem,
            this.retiradaDoCaixaToolStripMenuItem,
            this.transferênciaToolStripMenuItem,
            this.baixaReceberToolStripMenuItem});
            this.caixaToolStripMenuItem.Name = "caixaToolStripMenuItem";
            this.caixaToolStripMenuItem.Text = "Caixa";
            // 
            // fecharCaixaToolStripMenuItem
            // 
            this.fecharCaixaToolStripMenuItem.Name = "fecharCaixaToolStripMenuItem";
            this.fecharCaixaToolStripMenuItem.Text = "Fechar Caixa";
            this.fecharCaixaToolStripMenuItem.Click += new System.EventHandler(this.fecharCaixaToolStripMenuItem_Click);
            // 
            // acréscimoNoCaixaToolStripMenuItem
            // 
            this.acréscimoNoCaixaToolStripMenuItem.Name = "acréscimoNoCaixaToolStripMenuItem";
            this.acréscimoNoCaixaToolStripMenuItem.Text = "Acréscimo no Caixa";
            this.acréscimoNoCaixaToolStripMenuItem.Click += new System.EventHandler(this.acréscimoNoCaixaToolStripMenuItem_Click);
            // 
            // retiradaDoCaixaToolStripMenuItem
            // 
            this.retiradaDoCaixaToolStripMenuItem.Name = "retiradaDoCaixaToolStripMenuItem";
            this.retiradaDoCaixaToolStripMenuItem.Text = "Retirada do Caixa";
            this.retiradaDoCaixaToolStripMenuItem.Click += new System.EventHandler(this.retiradaDoCaixaToolStripMenuItem_Click);
            // 
            // transferênciaToolStripMenuItem
            // 
            this.transferênciaToolStripMenuItem.Name = "transferênciaToolStripMenuItem";
            this.transferênciaToolStripMenuItem.Text = "Transferência";
            this.transferênciaToolStripMenuItem.Click += new System.EventHandler(this.transferênciaToolStripMenuItem_Click);
            // 
            // baixaReceberToolStripMenuItem
            // 
            this.baixaReceberToolStripMenuItem.Name = "baixaReceberToolStripMenuItem";
            this.baixaReceberToolStripMenuItem.Text = "Baixa Receber";
            this.baixaReceberToolStripMenuItem.Click += new System.EventHandler(this.baixaReceberToolStripMenuItem_Click);
            // 
            // comandaToolStripMenuItem
            // 
            this.comandaToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.comandaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.consultaComandasPendentesToolStripMenuItem});
            this.comandaToolStripMenuItem.Name = "comandaToolStripMenuItem";
            this.comandaToolStripMenuItem.Text = "Comanda";
            // 
            // consultaComandasPendentesToolStripMenuItem
            // 
            this.consultaComandasPendentesToolStripMenuItem.Name = "consultaComandasPendentesToolStripMenuItem";
            this.consultaComandasPendentesToolStripMenuItem.Text = "Consulta Comandas Pendentes";
            this.consultaComandasPendentesToolStripMenuItem.Click += new System.EventHandler(this.consultaComandasPendentesToolStripMenuItem_Click);
            // 
            // aFVToolStripMenuItem
            // 
            this.aFVToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.aFVToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vendasPendentesToolStripMenuItem,
            this.deliveryToolStripMenuItem});
            this.aFVToolStripMenuItem.Name = "aFVToolStripMenuItem";
            this.aFVToolStripMenuItem.Text = "AFV";
            // 
            // vendasPendentesToolStripMenuItem
            // 
            this.vendasPendentesToolStripMenuItem.Name = "vendasPendentesToolStripMenuItem";
            this.vendasPendentesToolStripMenuItem.Text = "Vendas Pendentes";
            this.vendasPendentesToolStripMenuItem.Click += new System.EventHandler(this.vendasPendentesToolStripMenuItem_Click);
            // 
            // deliveryToolStripMenuItem
            // 
            this.deliveryToolStripMenuItem.Name = "deliveryToolStripMenuItem";
            this.deliveryToolStripMenuItem.Text = "Delivery";
            this.deliveryToolStripMenuItem.Click += new System.EventHandler(this.deliveryToolStripMenuItem_Click);
            // 
            // tEFToolStripMenuItem
            // 
            this.tEFToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.tEFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTEFToolStripMenuItem,
            this.configuraçãoTSLToolStripMenuItem,
            this.configuraTEFPayGoToolStripMenuItem});
            this.tEFToolStripMenuItem.Name = "tEFToolStripMenuItem";
            this.tEFToolStripMenuItem.Text = "TEF";
            // 
            // menuTEFToolStripMenuItem
            // 
            this.menuTEFToolStripMenuItem.Name = "menuTEFToolStripMenuItem";
            this.menuTEFToolStripMenuItem.Text = "Menu TEF";
            this.menuTEFToolStripMenuItem.Click += new System.EventHandler(this.menuTEFToolStripMenuItem_Click);
            // 
            // configuraçãoTSLToolStripMenuItem
            // 
            this.configuraçãoTSLToolStripMenuItem.Name = "configuraçãoTSLToolStripMenuItem";
            this.configuraçãoTSLToolStripMenuItem.Text = "Configuração TLS";
            this.configuraçãoTSLToolStripMenuItem.Click += new System.EventHandler(this.configuraçãoTSLToolStripMenuItem_Click);
            // 
            // configuraTEFPayGoToolStripMenuItem
            // 
            this.configuraTEFPayGoToolStripMenuItem.Name = "configuraTEFPayGoToolStripMenuItem";
            this.configuraTEFPayGoToolStripMenuItem.Text = "Configura TEF PayGo";
            this.configuraTEFPayGoToolStripMenuItem.Click += new System.EventHandler(this.configuraTEFPayGoToolStripMenuItem_Click);
            // 
            // opçõesToolStripMenuItem
            // 
            this.opçõesToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.opçõesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ticketToolStripMenuItem1,
            this.cadastroDeClienteToolStripMenuItem,
            this.produtosSemCódigoDeBarrasToolStripMenuItem,
            this.vendasEmEsperaToolStripMenuItem,
            this.aplicarDescontoToolStripMenuItem,
            this.aplicarCashBackToolStripMenuItem,
            this.corPadrãoPDVToolStripMenuItem,
            this.corEscuraPDVToolStripMenuItem,
            this.corClaraPDVToolStripMenuItem});
            this.opçõesToolStripMenuItem.Name = "opçõesToolStripMenuItem";
            this.opçõesToolStripMenuItem.Text = "Opções";
            // 
            // ticketToolStripMenuItem1
            // 
            this.ticketToolStripMenuItem1.Name = "ticketToolStripMenuItem1";
            this.ticketToolStripMenuItem1.Text = "Ticket";
            this.ticketToolStripMenuItem1.Click += new System.EventHandler(this.ticketToolStripMenuItem1_Click);
            // 
            // cadastroDeClienteToolStripMenuItem
            // 
            this.cadastroDeClienteToolStripMenuItem.Name = "cadastroDeClienteToolStripMenuItem";
            this.cadastroDeClienteToolStripMenuItem.Text = "Cadastro de Cliente";
            this.cadastroDeClienteToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeClienteToolStripMenuItem_Click);
            // 
            // produtosSemCódigoDeBarrasToolStripMenuItem
            // 
            this.produtosSemCódigoDeBarrasToolStripMenuItem.Name = "produtosSemCódigoDeBarrasToolStripMenuItem";
            this.produtosSemCódigoDeBarrasToolStripMenuItem.Text = "Produtos sem Código de Barras";
            this.produtosSemCódigoDeBarrasToolStripMenuItem.Click += new System.EventHandler(this.produtosSemCódigoDeBarrasToolStripMenuItem_Click);
            // 
            // vendasEmEsperaToolStripMenuItem
            // 
            this.vendasEmEsperaToolStripMenuItem.Name = "vendasEmEsperaToolStripMenuItem";
            this.vendasEmEsperaToolStripMenuItem.Text = "Vendas em Espera";
            this.vendasEmEsperaToolStripMenuItem.Click += new System.EventHandler(this.vendasEmEsperaToolStripMenuItem_Click);
            // 
            // aplicarDescontoToolStripMenuItem
            // 
            this.aplicarDescontoToolStripMenuItem.Name = "aplicarDescontoToolStripMenuItem";
            this.aplicarDescontoToolStripMenuItem.Text = "Aplicar Desconto";
            this.aplicarDescontoToolStripMenuItem.Click += new System.EventHandler(this.aplicarDescontoToolStripMenuItem_Click);
            // 
            // aplicarCashBackToolStripMenuItem
            // 
            this.aplicarCashBackToolStripMenuItem.Name = "aplicarCashBackToolStripMenuItem";
            this.aplicarCashBackToolStripMenuItem.Text = "Aplicar CashBack";
            this.aplicarCashBackToolStripMenuItem.Click += new System.EventHandler(this.aplicarCashBackToolStripMenuItem_Click);
            // 
            // corPadrãoPDVToolStripMenuItem
            // 
            this.corPadrãoPDVToolStripMenuItem.Name = "corPadrãoPDVToolStripMenuItem";
            this.corPadrãoPDVToolStripMenuItem.Text = "Cor Padrão do PDV";
            this.corPadrãoPDVToolStripMenuItem.Click += new System.EventHandler(this.corPadrãoPDVToolStripMenuItem_Click);
            // 
            // corEscuraPDVToolStripMenuItem
            // 
            this.corEscuraPDVToolStripMenuItem.Name = "corEscuraPDVToolStripMenuItem";
            this.corEscuraPDVToolStripMenuItem.Text = "Cor Escura do PDV";
            this.corEscuraPDVToolStripMenuItem.Click += new System.EventHandler(this.corEscuraPDVToolStripMenuItem_Click);
            // 
            // corClaraPDVToolStripMenuItem
            // 
            this.corClaraPDVToolStripMenuItem.Name = "corClaraPDVToolStripMenuItem";
            this.corClaraPDVToolStripMenuItem.Text = "Cor Clara do PDV";
            this.corClaraPDVToolStripMenuItem.Click += new System.EventHandler(this.corClaraPDVToolStripMenuItem_Click);
            // 
            // toolStripStatusLabel10
            // 
            this.toolStripStatusLabel10.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel10.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel10.Margin = new System.Windows.Forms.Padding(6, 3, 6, 2);
            this.toolStripStatusLabel10.Name = "toolStripStatusLabel10";
            this.toolStripStatusLabel10.Text = "ESC Sair";
            // 
            // toolDinheiro
            // 
            this.toolDinheiro.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolDinheiro.ForeColor = System.Drawing.Color.White;
            this.toolDinheiro.Margin = new System.Windows.Forms.Padding(6, 3, 6, 2);
            this.toolDinheiro.Name = "toolDinheiro";
            this.toolDinheiro.Text = "F5 Dinheiro";
            // 
            // toolChequeVista
            // 
            this.toolChequeVista.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolChequeVista.ForeColor = System.Drawing.Color.White;
            this.toolChequeVista.Margin = new System.Windows.Forms.Padding(6, 3, 6, 2);
            this.toolChequeVista.Name = "toolChequeVista";
            this.toolChequeVista.Text = "F6 Cheque à Vista";
            // 
            // toolChequePrazo
            // 
            this.toolChequePrazo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolChequePrazo.ForeColor = System.Drawing.Color.White;
            this.toolChequePrazo.Margin = new System.Windows.Forms.Padding(6, 3, 6, 2);
            this.toolChequePrazo.Name = "toolChequePrazo";
            this.toolChequePrazo.Text = "F7 Cheque a Prazo";
            // 
            // toolCartao
            // 
            this.toolCartao.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolCartao.ForeColor = System.Drawing.Color.White;
            this.toolCartao.Margin = new System.Windows.Forms.Padding(6, 3, 6, 2);
            this.toolCartao.Name = "toolCartao";
            this.toolCartao.Text = "F8 Cartão";
            // 
            // toolCrediario
            // 
            this.toolCrediario.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolCrediario.ForeColor = System.Drawing.Color.White;
            this.toolCrediario.Margin = new System.Windows.Forms.Padding(6, 3, 6, 2);
            this.toolCrediario.Name = "toolCrediario";
            this.toolCrediario.Text = "F9 Crediário";
            // 
            // toolPIX
            // 
            this.toolPIX.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolPIX.ForeColor = System.Drawing.Color.White;
            this.toolPIX.Margin = new System.Windows.Forms.Padding(6, 3, 6, 2);
            this.toolPIX.Name = "toolPIX";
            this.toolPIX.Text = "F10 PIX";
            // 
            // toolStripStatusLabel7
            // 
            this.toolStripStatusLabel7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel7.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel7.Margin = new System.Windows.Forms.Padding(6, 3, 6, 2);
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Text = "F4 Ticket";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(6, 3, 6, 2);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "F12 ou * Quantidade";
            // 
            // toolStripStatusLabel8
            // 
            this.toolStripStatusLabel8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel8.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel8.Margin = new System.Windows.Forms.Padding(6, 3, 6, 2);
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            this.toolStripStatusLabel8.Text = "Ctrl+N NFC-e";
            // 
            // toolStripStatusLabel9
            // 
            this.toolStripStatusLabel9.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel9.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel9.Margin = new System.Windows.Forms.Padding(6, 3, 6, 2);
            this.toolStripStatusLabel9.Name = "toolStripStatusLabel9";
            this.toolStripStatusLabel9.Text = "Ctrl+G Gaveta";
            // 
            // timerPiscar
            // 
            this.timerPiscar.Interval = 500;
            this.timerPiscar.Tick += new System.EventHandler(this.TimerPiscar_Tick);
            // 
            // PDV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.ClientSize = new System.Drawing.Size(1280, 720);
            this.Controls.Add(this.btnMinimizar);
            this.Controls.Add(this.btnMaximizar);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.panelProcessando);
            this.Controls.Add(this.panelPersonalizado2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip2;
            this.Name = "PDV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PDV";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PDV_FormClosing);
            this.Shown += new System.EventHandler(this.PDV_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PDV_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PDV_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.picRetirada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPIX)).EndInit();
            this.panelConsultaPreco.ResumeLayout(false);
            this.panelConsultaPreco.PerformLayout();
            this.panelPersonalizado21.ResumeLayout(false);
            this.panelPersonalizado21.PerformLayout();
            this.panelTotalVenda.ResumeLayout(false);
            this.panelTotalVenda.PerformLayout();
            this.panelPersonalizado22.ResumeLayout(false);
            this.panelPersonalizado22.PerformLayout();
            this.panelTroco.ResumeLayout(false);
            this.panelTroco.PerformLayout();
            this.panelPersonalizado20.ResumeLayout(false);
            this.panelPersonalizado20.PerformLayout();
            this.panelAcrescimo.ResumeLayout(false);
            this.panelAcrescimo.PerformLayout();
            this.panelPersonalizado18.ResumeLayout(false);
            this.panelPersonalizado18.PerformLayout();
            this.panelDesconto.ResumeLayout(false);
            this.panelDesconto.PerformLayout();
            this.panelPersonalizado16.ResumeLayout(false);
            this.panelPersonalizado16.PerformLayout();
            this.panelSubtotal.ResumeLayout(false);
            this.panelSubtotal.PerformLayout();
            this.panelPersonalizado1.ResumeLayout(false);
            this.panelPersonalizado1.PerformLayout();
            this.panelPrecoPraticado.ResumeLayout(false);
            this.panelPrecoPraticado.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panelCliente.ResumeLayout(false);
            this.panelCliente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutoaa)).EndInit();
            this.panelPersonalizado8.ResumeLayout(false);
            this.panelPersonalizado8.PerformLayout();
            this.panelPersonalizado7.ResumeLayout(false);
            this.panelPersonalizado7.PerformLayout();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelPersonalizado2.ResumeLayout(false);
            this.panelPersonalizado2.PerformLayout();
            this.panelProcessando.ResumeLayout(false);
            this.panelProcessando.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
