namespace Principal.Aplicacoes
{
    partial class OpcaoPedidoPDV
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlTopo;
        private System.Windows.Forms.Label lblTipoEntrega;
        private System.Windows.Forms.Label lblTerminal;
        private System.Windows.Forms.Label lblSituacao;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Label lblDocumento;
        private System.Windows.Forms.Label lblTelefone;
        private System.Windows.Forms.Label lblClienteTitulo;
        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.Label lblPedido;
        private System.Windows.Forms.Panel pnlTotais;
        private System.Windows.Forms.Label lblTotalValor;
        private System.Windows.Forms.Label lblTotalTitulo;
        private System.Windows.Forms.Label lblEntregaValor;
        private System.Windows.Forms.Label lblEntregaTitulo;
        private System.Windows.Forms.Label lblSubtotalValor;
        private System.Windows.Forms.Label lblSubtotalTitulo;
        private System.Windows.Forms.Panel pnlConteudo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlProdutos;
        private System.Windows.Forms.DataGridView dgvProdutos;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodProduto;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomeProduto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrecoUnitario;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrecoTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custo;
        private System.Windows.Forms.Label lblProdutos;
        private System.Windows.Forms.Panel pnlDetalhes;
        private System.Windows.Forms.TextBox txbObservacao;
        private System.Windows.Forms.Label lblObservacao;
        private System.Windows.Forms.TextBox txbReferencia;
        private System.Windows.Forms.Label lblReferencia;
        private System.Windows.Forms.TextBox txbEndereco;
        private System.Windows.Forms.Label lblEndereco;
        private System.Windows.Forms.Panel pnlBotoesFluxo;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.Button btnPendenteFinalizacao;
        private System.Windows.Forms.Button btnSeparacao;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnReprovar;
        private System.Windows.Forms.Button btnAprovar;
        private System.Windows.Forms.Panel pnlRodape;
        private System.Windows.Forms.TableLayoutPanel pnlPagamentos;
        private System.Windows.Forms.Button btnDinheiro;
        private System.Windows.Forms.Button btnChequeVista;
        private System.Windows.Forms.Button btnChequePrazo;
        private System.Windows.Forms.Button btnCartao;
        private System.Windows.Forms.Button btnCrediario;
        private System.Windows.Forms.Button btnPix;
        private System.Windows.Forms.Label lblAvisoPagamento;
        private System.Windows.Forms.Label lblSAT;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripDinheiro;
        private System.Windows.Forms.ToolStripMenuItem toolStripChequeVista;
        private System.Windows.Forms.ToolStripMenuItem toolStripChequePrazo;
        private System.Windows.Forms.ToolStripMenuItem toolStripCartao;
        private System.Windows.Forms.ToolStripMenuItem toolStripCrediario;
        private System.Windows.Forms.ToolStripMenuItem toolStripPIX;
        private System.Windows.Forms.ToolStripMenuItem ticketToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuEmiteNFCe;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem abrirGavetaToolStripMenuItem;
        private System.Windows.Forms.Label btnFechar2;
        private System.Windows.Forms.Button btnCancelar;
        private PanelPersonalizado panelBuscaProduto;
        private txtQtd txbQuantidade;
        private PanelPersonalizado panelPersonalizado8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbProduto;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpcaoPedidoPDV));
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.btnFechar2 = new System.Windows.Forms.Label();
            this.lblSAT = new System.Windows.Forms.Label();
            this.lblTipoEntrega = new System.Windows.Forms.Label();
            this.lblTerminal = new System.Windows.Forms.Label();
            this.lblSituacao = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.lblDocumento = new System.Windows.Forms.Label();
            this.lblTelefone = new System.Windows.Forms.Label();
            this.lblClienteTitulo = new System.Windows.Forms.Label();
            this.lblCliente = new System.Windows.Forms.Label();
            this.lblPedido = new System.Windows.Forms.Label();
            this.pnlTotais = new System.Windows.Forms.Panel();
            this.lblTotalValor = new System.Windows.Forms.Label();
            this.lblTotalTitulo = new System.Windows.Forms.Label();
            this.lblEntregaValor = new System.Windows.Forms.Label();
            this.lblEntregaTitulo = new System.Windows.Forms.Label();
            this.lblSubtotalValor = new System.Windows.Forms.Label();
            this.lblSubtotalTitulo = new System.Windows.Forms.Label();
            this.pnlConteudo = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlProdutos = new System.Windows.Forms.Panel();
            this.panelBuscaProduto = new PanelPersonalizado();
            this.txbQuantidade = new txtQtd();
            this.panelPersonalizado8 = new PanelPersonalizado();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txbProduto = new System.Windows.Forms.TextBox();
            this.dgvProdutos = new System.Windows.Forms.DataGridView();
            this.CodProduto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NomeProduto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoUnitario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblProdutos = new System.Windows.Forms.Label();
            this.pnlDetalhes = new System.Windows.Forms.Panel();
            this.txbObservacao = new System.Windows.Forms.TextBox();
            this.lblObservacao = new System.Windows.Forms.Label();
            this.txbReferencia = new System.Windows.Forms.TextBox();
            this.lblReferencia = new System.Windows.Forms.Label();
            this.txbEndereco = new System.Windows.Forms.TextBox();
            this.lblEndereco = new System.Windows.Forms.Label();
            this.pnlBotoesFluxo = new System.Windows.Forms.Panel();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            this.btnPendenteFinalizacao = new System.Windows.Forms.Button();
            this.btnSeparacao = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnReprovar = new System.Windows.Forms.Button();
            this.btnAprovar = new System.Windows.Forms.Button();
            this.pnlRodape = new System.Windows.Forms.Panel();
            this.pnlPagamentos = new System.Windows.Forms.TableLayoutPanel();
            this.btnDinheiro = new System.Windows.Forms.Button();
            this.btnChequeVista = new System.Windows.Forms.Button();
            this.btnChequePrazo = new System.Windows.Forms.Button();
            this.btnCartao = new System.Windows.Forms.Button();
            this.btnCrediario = new System.Windows.Forms.Button();
            this.btnPix = new System.Windows.Forms.Button();
            this.lblAvisoPagamento = new System.Windows.Forms.Label();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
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
            this.abrirGavetaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTopo.SuspendLayout();
            this.pnlTotais.SuspendLayout();
            this.pnlConteudo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlProdutos.SuspendLayout();
            this.panelBuscaProduto.SuspendLayout();
            this.panelPersonalizado8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutos)).BeginInit();
            this.pnlDetalhes.SuspendLayout();
            this.pnlBotoesFluxo.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            this.pnlPagamentos.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.FromArgb(18, 92, 130);
            this.pnlTopo.Controls.Add(this.btnFechar2);
            this.pnlTopo.Controls.Add(this.lblSAT);
            this.pnlTopo.Controls.Add(this.lblTipoEntrega);
            this.pnlTopo.Controls.Add(this.lblTerminal);
            this.pnlTopo.Controls.Add(this.lblSituacao);
            this.pnlTopo.Controls.Add(this.lblData);
            this.pnlTopo.Controls.Add(this.lblDocumento);
            this.pnlTopo.Controls.Add(this.lblTelefone);
            this.pnlTopo.Controls.Add(this.lblClienteTitulo);
            this.pnlTopo.Controls.Add(this.lblCliente);
            this.pnlTopo.Controls.Add(this.lblPedido);
            this.pnlTopo.Controls.Add(this.pnlTotais);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Padding = new System.Windows.Forms.Padding(24, 18, 24, 18);
            this.pnlTopo.Size = new System.Drawing.Size(1280, 174);
            this.pnlTopo.TabIndex = 0;
            // 
            // btnFechar2
            // 
            this.btnFechar2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar2.BackColor = System.Drawing.Color.FromArgb(241, 193, 82);
            this.btnFechar2.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.btnFechar2.ForeColor = System.Drawing.Color.FromArgb(38, 52, 64);
            this.btnFechar2.Location = new System.Drawing.Point(1194, -5);
            this.btnFechar2.Name = "btnFechar2";
            this.btnFechar2.Padding = new System.Windows.Forms.Padding(12, 5, 12, 5);
            this.btnFechar2.Size = new System.Drawing.Size(86, 28);
            this.btnFechar2.TabIndex = 663;
            this.btnFechar2.Text = "Fechar";
            this.btnFechar2.Click += new System.EventHandler(this.btnFechar2_Click);
            // 
            // lblSAT
            // 
            this.lblSAT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSAT.AutoSize = true;
            this.lblSAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSAT.ForeColor = System.Drawing.Color.White;
            this.lblSAT.Location = new System.Drawing.Point(856, 24);
            this.lblSAT.Name = "lblSAT";
            this.lblSAT.Size = new System.Drawing.Size(83, 29);
            this.lblSAT.TabIndex = 662;
            this.lblSAT.Text = "NFCE";
            // 
            // lblTipoEntrega
            // 
            this.lblTipoEntrega.AutoSize = true;
            this.lblTipoEntrega.BackColor = System.Drawing.Color.FromArgb(241, 193, 82);
            this.lblTipoEntrega.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.lblTipoEntrega.ForeColor = System.Drawing.Color.FromArgb(38, 52, 64);
            this.lblTipoEntrega.Location = new System.Drawing.Point(25, 128);
            this.lblTipoEntrega.Name = "lblTipoEntrega";
            this.lblTipoEntrega.Padding = new System.Windows.Forms.Padding(12, 5, 12, 5);
            this.lblTipoEntrega.Size = new System.Drawing.Size(86, 30);
            this.lblTipoEntrega.TabIndex = 8;
            this.lblTipoEntrega.Text = "Entrega";
            // 
            // lblTerminal
            // 
            this.lblTerminal.AutoSize = true;
            this.lblTerminal.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblTerminal.ForeColor = System.Drawing.Color.FromArgb(214, 232, 242);
            this.lblTerminal.Location = new System.Drawing.Point(515, 104);
            this.lblTerminal.Name = "lblTerminal";
            this.lblTerminal.Size = new System.Drawing.Size(63, 19);
            this.lblTerminal.TabIndex = 7;
            this.lblTerminal.Text = "Terminal:";
            // 
            // lblSituacao
            // 
            this.lblSituacao.AutoSize = true;
            this.lblSituacao.BackColor = System.Drawing.Color.FromArgb(32, 118, 158);
            this.lblSituacao.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            this.lblSituacao.ForeColor = System.Drawing.Color.White;
            this.lblSituacao.Location = new System.Drawing.Point(515, 64);
            this.lblSituacao.Name = "lblSituacao";
            this.lblSituacao.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            this.lblSituacao.Size = new System.Drawing.Size(96, 33);
            this.lblSituacao.TabIndex = 6;
            this.lblSituacao.Text = "Situacao";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblData.ForeColor = System.Drawing.Color.FromArgb(214, 232, 242);
            this.lblData.Location = new System.Drawing.Point(515, 34);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(41, 19);
            this.lblData.TabIndex = 5;
            this.lblData.Text = "Data:";
            // 
            // lblDocumento
            // 
            this.lblDocumento.AutoSize = true;
            this.lblDocumento.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDocumento.ForeColor = System.Drawing.Color.FromArgb(214, 232, 242);
            this.lblDocumento.Location = new System.Drawing.Point(25, 103);
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Size = new System.Drawing.Size(84, 19);
            this.lblDocumento.TabIndex = 4;
            this.lblDocumento.Text = "Documento:";
            // 
            // lblTelefone
            // 
            this.lblTelefone.AutoSize = true;
            this.lblTelefone.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblTelefone.ForeColor = System.Drawing.Color.FromArgb(214, 232, 242);
            this.lblTelefone.Location = new System.Drawing.Point(25, 78);
            this.lblTelefone.Name = "lblTelefone";
            this.lblTelefone.Size = new System.Drawing.Size(62, 19);
            this.lblTelefone.TabIndex = 3;
            this.lblTelefone.Text = "Telefone:";
            // 
            // lblClienteTitulo
            // 
            this.lblClienteTitulo.AutoSize = true;
            this.lblClienteTitulo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblClienteTitulo.ForeColor = System.Drawing.Color.FromArgb(167, 211, 232);
            this.lblClienteTitulo.Location = new System.Drawing.Point(25, 43);
            this.lblClienteTitulo.Name = "lblClienteTitulo";
            this.lblClienteTitulo.Size = new System.Drawing.Size(52, 15);
            this.lblClienteTitulo.TabIndex = 1;
            this.lblClienteTitulo.Text = "CLIENTE";
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Bold);
            this.lblCliente.ForeColor = System.Drawing.Color.White;
            this.lblCliente.Location = new System.Drawing.Point(24, 54);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(72, 25);
            this.lblCliente.TabIndex = 2;
            this.lblCliente.Text = "Cliente";
            // 
            // lblPedido
            // 
            this.lblPedido.AutoSize = true;
            this.lblPedido.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblPedido.ForeColor = System.Drawing.Color.White;
            this.lblPedido.Location = new System.Drawing.Point(22, 10);
            this.lblPedido.Name = "lblPedido";
            this.lblPedido.Size = new System.Drawing.Size(107, 37);
            this.lblPedido.TabIndex = 0;
            this.lblPedido.Text = "Pedido";
            // 
            // pnlTotais
            // 
            this.pnlTotais.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTotais.BackColor = System.Drawing.Color.White;
            this.pnlTotais.Controls.Add(this.lblTotalValor);
            this.pnlTotais.Controls.Add(this.lblTotalTitulo);
            this.pnlTotais.Controls.Add(this.lblEntregaValor);
            this.pnlTotais.Controls.Add(this.lblEntregaTitulo);
            this.pnlTotais.Controls.Add(this.lblSubtotalValor);
            this.pnlTotais.Controls.Add(this.lblSubtotalTitulo);
            this.pnlTotais.Location = new System.Drawing.Point(945, 22);
            this.pnlTotais.Name = "pnlTotais";
            this.pnlTotais.Size = new System.Drawing.Size(310, 128);
            this.pnlTotais.TabIndex = 9;
            // 
            // lblTotalValor
            // 
            this.lblTotalValor.Font = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Bold);
            this.lblTotalValor.ForeColor = System.Drawing.Color.FromArgb(18, 92, 130);
            this.lblTotalValor.Location = new System.Drawing.Point(100, 77);
            this.lblTotalValor.Name = "lblTotalValor";
            this.lblTotalValor.Size = new System.Drawing.Size(190, 41);
            this.lblTotalValor.TabIndex = 5;
            this.lblTotalValor.Text = "0,00";
            this.lblTotalValor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalTitulo
            // 
            this.lblTotalTitulo.AutoSize = true;
            this.lblTotalTitulo.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotalTitulo.ForeColor = System.Drawing.Color.FromArgb(52, 64, 75);
            this.lblTotalTitulo.Location = new System.Drawing.Point(18, 87);
            this.lblTotalTitulo.Name = "lblTotalTitulo";
            this.lblTotalTitulo.Size = new System.Drawing.Size(45, 21);
            this.lblTotalTitulo.TabIndex = 4;
            this.lblTotalTitulo.Text = "Total";
            // 
            // lblEntregaValor
            // 
            this.lblEntregaValor.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.lblEntregaValor.ForeColor = System.Drawing.Color.FromArgb(52, 64, 75);
            this.lblEntregaValor.Location = new System.Drawing.Point(164, 44);
            this.lblEntregaValor.Name = "lblEntregaValor";
            this.lblEntregaValor.Size = new System.Drawing.Size(126, 20);
            this.lblEntregaValor.TabIndex = 3;
            this.lblEntregaValor.Text = "0,00";
            this.lblEntregaValor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEntregaTitulo
            // 
            this.lblEntregaTitulo.AutoSize = true;
            this.lblEntregaTitulo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblEntregaTitulo.ForeColor = System.Drawing.Color.FromArgb(92, 106, 118);
            this.lblEntregaTitulo.Location = new System.Drawing.Point(18, 44);
            this.lblEntregaTitulo.Name = "lblEntregaTitulo";
            this.lblEntregaTitulo.Size = new System.Drawing.Size(56, 19);
            this.lblEntregaTitulo.TabIndex = 2;
            this.lblEntregaTitulo.Text = "Entrega";
            // 
            // lblSubtotalValor
            // 
            this.lblSubtotalValor.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.lblSubtotalValor.ForeColor = System.Drawing.Color.FromArgb(52, 64, 75);
            this.lblSubtotalValor.Location = new System.Drawing.Point(164, 17);
            this.lblSubtotalValor.Name = "lblSubtotalValor";
            this.lblSubtotalValor.Size = new System.Drawing.Size(126, 20);
            this.lblSubtotalValor.TabIndex = 1;
            this.lblSubtotalValor.Text = "0,00";
            this.lblSubtotalValor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSubtotalTitulo
            // 
            this.lblSubtotalTitulo.AutoSize = true;
            this.lblSubtotalTitulo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblSubtotalTitulo.ForeColor = System.Drawing.Color.FromArgb(92, 106, 118);
            this.lblSubtotalTitulo.Location = new System.Drawing.Point(18, 17);
            this.lblSubtotalTitulo.Name = "lblSubtotalTitulo";
            this.lblSubtotalTitulo.Size = new System.Drawing.Size(60, 19);
            this.lblSubtotalTitulo.TabIndex = 0;
            this.lblSubtotalTitulo.Text = "Subtotal";
            // 
            // pnlConteudo
            // 
            this.pnlConteudo.BackColor = System.Drawing.Color.FromArgb(239, 244, 247);
            this.pnlConteudo.Controls.Add(this.tableLayoutPanel1);
            this.pnlConteudo.Controls.Add(this.pnlBotoesFluxo);
            this.pnlConteudo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConteudo.Location = new System.Drawing.Point(0, 174);
            this.pnlConteudo.Name = "pnlConteudo";
            this.pnlConteudo.Padding = new System.Windows.Forms.Padding(18);
            this.pnlConteudo.Size = new System.Drawing.Size(1280, 532);
            this.pnlConteudo.TabIndex = 1;
            this.pnlConteudo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlConteudo_Paint);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tableLayoutPanel1.Controls.Add(this.pnlProdutos, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlDetalhes, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(18, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1244, 432);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlProdutos
            // 
            this.pnlProdutos.BackColor = System.Drawing.Color.White;
            this.pnlProdutos.Controls.Add(this.panelBuscaProduto);
            this.pnlProdutos.Controls.Add(this.dgvProdutos);
            this.pnlProdutos.Controls.Add(this.lblProdutos);
            this.pnlProdutos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProdutos.Location = new System.Drawing.Point(0, 0);
            this.pnlProdutos.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.pnlProdutos.Name = "pnlProdutos";
            this.pnlProdutos.Padding = new System.Windows.Forms.Padding(16, 14, 16, 16);
            this.pnlProdutos.Size = new System.Drawing.Size(761, 432);
            this.pnlProdutos.TabIndex = 0;
            // 
            // panelBuscaProduto
            // 
            this.panelBuscaProduto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBuscaProduto.BackColor = System.Drawing.Color.FromArgb(21, 100, 148);
            this.panelBuscaProduto.BorderColor = System.Drawing.Color.Gray;
            this.panelBuscaProduto.BorderWidth = 1;
            this.panelBuscaProduto.Controls.Add(this.txbQuantidade);
            this.panelBuscaProduto.Controls.Add(this.panelPersonalizado8);
            this.panelBuscaProduto.Controls.Add(this.txbProduto);
            this.panelBuscaProduto.CornerRadius = 20;
            this.panelBuscaProduto.Location = new System.Drawing.Point(16, 9);
            this.panelBuscaProduto.Name = "panelBuscaProduto";
            this.panelBuscaProduto.Size = new System.Drawing.Size(597, 63);
            this.panelBuscaProduto.TabIndex = 664;
            // 
            // txbQuantidade
            // 
            this.txbQuantidade.BackColor = System.Drawing.Color.White;
            this.txbQuantidade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbQuantidade.Enabled = false;
            this.txbQuantidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbQuantidade.Location = new System.Drawing.Point(435, 27);
            this.txbQuantidade.Name = "txbQuantidade";
            this.txbQuantidade.Size = new System.Drawing.Size(79, 24);
            this.txbQuantidade.TabIndex = 264;
            this.txbQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelPersonalizado8
            // 
            this.panelPersonalizado8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPersonalizado8.BackColor = System.Drawing.Color.FromArgb(21, 100, 148);
            this.panelPersonalizado8.BorderColor = System.Drawing.Color.Gray;
            this.panelPersonalizado8.BorderWidth = 1;
            this.panelPersonalizado8.Controls.Add(this.label8);
            this.panelPersonalizado8.Controls.Add(this.label7);
            this.panelPersonalizado8.CornerRadius = 20;
            this.panelPersonalizado8.Location = new System.Drawing.Point(-7, -12);
            this.panelPersonalizado8.Name = "panelPersonalizado8";
            this.panelPersonalizado8.Size = new System.Drawing.Size(605, 32);
            this.panelPersonalizado8.TabIndex = 654;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(21, 100, 148);
            this.label8.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(434, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(113, 20);
            this.label8.TabIndex = 655;
            this.label8.Text = "Quantidade (*)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(32, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(330, 20);
            this.label7.TabIndex = 655;
            this.label7.Text = "Código de Barras / Descrição / Código Interno";
            // 
            // txbProduto
            // 
            this.txbProduto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbProduto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbProduto.Location = new System.Drawing.Point(13, 27);
            this.txbProduto.Name = "txbProduto";
            this.txbProduto.Size = new System.Drawing.Size(418, 24);
            this.txbProduto.TabIndex = 0;
            // 
            // dgvProdutos
            // 
            this.dgvProdutos.AllowUserToAddRows = false;
            this.dgvProdutos.AllowUserToDeleteRows = false;
            this.dgvProdutos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProdutos.BackgroundColor = System.Drawing.Color.White;
            this.dgvProdutos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProdutos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodProduto,
            this.NomeProduto,
            this.Unidade,
            this.PrecoUnitario,
            this.Quantidade,
            this.PrecoTotal,
            this.Custo});
            this.dgvProdutos.Location = new System.Drawing.Point(16, 74);
            this.dgvProdutos.MultiSelect = false;
            this.dgvProdutos.Name = "dgvProdutos";
            this.dgvProdutos.ReadOnly = true;
            this.dgvProdutos.RowHeadersVisible = false;
            this.dgvProdutos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProdutos.Size = new System.Drawing.Size(729, 342);
            this.dgvProdutos.TabIndex = 1;
            // 
            // CodProduto
            // 
            this.CodProduto.FillWeight = 55F;
            this.CodProduto.HeaderText = "Codigo";
            this.CodProduto.Name = "CodProduto";
            this.CodProduto.ReadOnly = true;
            // 
            // NomeProduto
            // 
            this.NomeProduto.FillWeight = 210F;
            this.NomeProduto.HeaderText = "Produto";
            this.NomeProduto.Name = "NomeProduto";
            this.NomeProduto.ReadOnly = true;
            // 
            // Unidade
            // 
            this.Unidade.FillWeight = 55F;
            this.Unidade.HeaderText = "Und";
            this.Unidade.Name = "Unidade";
            this.Unidade.ReadOnly = true;
            // 
            // PrecoUnitario
            // 
            this.PrecoUnitario.FillWeight = 70F;
            this.PrecoUnitario.HeaderText = "Vl Unit";
            this.PrecoUnitario.Name = "PrecoUnitario";
            this.PrecoUnitario.ReadOnly = true;
            // 
            // Quantidade
            // 
            this.Quantidade.FillWeight = 60F;
            this.Quantidade.HeaderText = "Qtd";
            this.Quantidade.Name = "Quantidade";
            this.Quantidade.ReadOnly = true;
            // 
            // PrecoTotal
            // 
            this.PrecoTotal.FillWeight = 75F;
            this.PrecoTotal.HeaderText = "Vl Total";
            this.PrecoTotal.Name = "PrecoTotal";
            this.PrecoTotal.ReadOnly = true;
            // 
            // Custo
            // 
            this.Custo.HeaderText = "Custo";
            this.Custo.Name = "Custo";
            this.Custo.ReadOnly = true;
            this.Custo.Visible = false;
            // 
            // lblProdutos
            // 
            this.lblProdutos.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            this.lblProdutos.ForeColor = System.Drawing.Color.FromArgb(45, 55, 72);
            this.lblProdutos.Location = new System.Drawing.Point(13, 26);
            this.lblProdutos.Name = "lblProdutos";
            this.lblProdutos.Size = new System.Drawing.Size(172, 34);
            this.lblProdutos.TabIndex = 0;
            this.lblProdutos.Text = "Produtos do pedido";
            // 
            // pnlDetalhes
            // 
            this.pnlDetalhes.BackColor = System.Drawing.Color.FromArgb(18, 92, 130);
            this.pnlDetalhes.Controls.Add(this.txbObservacao);
            this.pnlDetalhes.Controls.Add(this.lblObservacao);
            this.pnlDetalhes.Controls.Add(this.txbReferencia);
            this.pnlDetalhes.Controls.Add(this.lblReferencia);
            this.pnlDetalhes.Controls.Add(this.txbEndereco);
            this.pnlDetalhes.Controls.Add(this.lblEndereco);
            this.pnlDetalhes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetalhes.Location = new System.Drawing.Point(781, 0);
            this.pnlDetalhes.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlDetalhes.Name = "pnlDetalhes";
            this.pnlDetalhes.Padding = new System.Windows.Forms.Padding(16, 14, 16, 16);
            this.pnlDetalhes.Size = new System.Drawing.Size(463, 432);
            this.pnlDetalhes.TabIndex = 1;
            // 
            // txbObservacao
            // 
            this.txbObservacao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txbObservacao.BackColor = System.Drawing.Color.White;
            this.txbObservacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbObservacao.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txbObservacao.Location = new System.Drawing.Point(16, 240);
            this.txbObservacao.Multiline = true;
            this.txbObservacao.Name = "txbObservacao";
            this.txbObservacao.ReadOnly = true;
            this.txbObservacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbObservacao.Size = new System.Drawing.Size(431, 173);
            this.txbObservacao.TabIndex = 5;
            // 
            // lblObservacao
            // 
            this.lblObservacao.AutoSize = true;
            this.lblObservacao.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.lblObservacao.ForeColor = System.Drawing.Color.White;
            this.lblObservacao.Location = new System.Drawing.Point(12, 217);
            this.lblObservacao.Name = "lblObservacao";
            this.lblObservacao.Size = new System.Drawing.Size(90, 20);
            this.lblObservacao.TabIndex = 4;
            this.lblObservacao.Text = "Observacao";
            // 
            // txbReferencia
            // 
            this.txbReferencia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txbReferencia.BackColor = System.Drawing.Color.White;
            this.txbReferencia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbReferencia.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txbReferencia.Location = new System.Drawing.Point(16, 176);
            this.txbReferencia.Multiline = true;
            this.txbReferencia.Name = "txbReferencia";
            this.txbReferencia.ReadOnly = true;
            this.txbReferencia.Size = new System.Drawing.Size(431, 36);
            this.txbReferencia.TabIndex = 3;
            // 
            // lblReferencia
            // 
            this.lblReferencia.AutoSize = true;
            this.lblReferencia.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.lblReferencia.ForeColor = System.Drawing.Color.White;
            this.lblReferencia.Location = new System.Drawing.Point(12, 153);
            this.lblReferencia.Name = "lblReferencia";
            this.lblReferencia.Size = new System.Drawing.Size(81, 20);
            this.lblReferencia.TabIndex = 2;
            this.lblReferencia.Text = "Referencia";
            // 
            // txbEndereco
            // 
            this.txbEndereco.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txbEndereco.BackColor = System.Drawing.Color.White;
            this.txbEndereco.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbEndereco.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txbEndereco.Location = new System.Drawing.Point(16, 48);
            this.txbEndereco.Multiline = true;
            this.txbEndereco.Name = "txbEndereco";
            this.txbEndereco.ReadOnly = true;
            this.txbEndereco.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbEndereco.Size = new System.Drawing.Size(431, 102);
            this.txbEndereco.TabIndex = 1;
            // 
            // lblEndereco
            // 
            this.lblEndereco.AutoSize = true;
            this.lblEndereco.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            this.lblEndereco.ForeColor = System.Drawing.Color.White;
            this.lblEndereco.Location = new System.Drawing.Point(12, 14);
            this.lblEndereco.Name = "lblEndereco";
            this.lblEndereco.Size = new System.Drawing.Size(79, 21);
            this.lblEndereco.TabIndex = 0;
            this.lblEndereco.Text = "Endereco";
            // 
            // pnlBotoesFluxo
            // 
            this.pnlBotoesFluxo.Controls.Add(this.btnCancelar);
            this.pnlBotoesFluxo.Controls.Add(this.btnFechar);
            this.pnlBotoesFluxo.Controls.Add(this.btnPendenteFinalizacao);
            this.pnlBotoesFluxo.Controls.Add(this.btnSeparacao);
            this.pnlBotoesFluxo.Controls.Add(this.btnImprimir);
            this.pnlBotoesFluxo.Controls.Add(this.btnReprovar);
            this.pnlBotoesFluxo.Controls.Add(this.btnAprovar);
            this.pnlBotoesFluxo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBotoesFluxo.Location = new System.Drawing.Point(18, 450);
            this.pnlBotoesFluxo.Name = "pnlBotoesFluxo";
            this.pnlBotoesFluxo.Size = new System.Drawing.Size(1244, 64);
            this.pnlBotoesFluxo.TabIndex = 1;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.Location = new System.Drawing.Point(936, 12);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(170, 40);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.Location = new System.Drawing.Point(1112, 12);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(132, 40);
            this.btnFechar.TabIndex = 5;
            this.btnFechar.Text = "Esc Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // btnPendenteFinalizacao
            // 
            this.btnPendenteFinalizacao.Location = new System.Drawing.Point(430, 12);
            this.btnPendenteFinalizacao.Name = "btnPendenteFinalizacao";
            this.btnPendenteFinalizacao.Size = new System.Drawing.Size(170, 40);
            this.btnPendenteFinalizacao.TabIndex = 4;
            this.btnPendenteFinalizacao.Text = "Pendente Finalizacao";
            this.btnPendenteFinalizacao.UseVisualStyleBackColor = true;
            this.btnPendenteFinalizacao.Click += new System.EventHandler(this.btnPendenteFinalizacao_Click);
            // 
            // btnSeparacao
            // 
            this.btnSeparacao.Location = new System.Drawing.Point(312, 12);
            this.btnSeparacao.Name = "btnSeparacao";
            this.btnSeparacao.Size = new System.Drawing.Size(112, 40);
            this.btnSeparacao.TabIndex = 3;
            this.btnSeparacao.Text = "Separacao";
            this.btnSeparacao.UseVisualStyleBackColor = true;
            this.btnSeparacao.Click += new System.EventHandler(this.btnSeparacao_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(194, 12);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(112, 40);
            this.btnImprimir.TabIndex = 2;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnReprovar
            // 
            this.btnReprovar.Location = new System.Drawing.Point(98, 12);
            this.btnReprovar.Name = "btnReprovar";
            this.btnReprovar.Size = new System.Drawing.Size(90, 40);
            this.btnReprovar.TabIndex = 1;
            this.btnReprovar.Text = "Reprovar";
            this.btnReprovar.UseVisualStyleBackColor = true;
            this.btnReprovar.Click += new System.EventHandler(this.btnReprovar_Click);
            // 
            // btnAprovar
            // 
            this.btnAprovar.Location = new System.Drawing.Point(0, 12);
            this.btnAprovar.Name = "btnAprovar";
            this.btnAprovar.Size = new System.Drawing.Size(92, 40);
            this.btnAprovar.TabIndex = 0;
            this.btnAprovar.Text = "Aprovar";
            this.btnAprovar.UseVisualStyleBackColor = true;
            this.btnAprovar.Click += new System.EventHandler(this.btnAprovar_Click);
            // 
            // pnlRodape
            // 
            this.pnlRodape.BackColor = System.Drawing.Color.White;
            this.pnlRodape.Controls.Add(this.pnlPagamentos);
            this.pnlRodape.Controls.Add(this.lblAvisoPagamento);
            this.pnlRodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRodape.Location = new System.Drawing.Point(0, 706);
            this.pnlRodape.Name = "pnlRodape";
            this.pnlRodape.Padding = new System.Windows.Forms.Padding(18, 12, 18, 14);
            this.pnlRodape.Size = new System.Drawing.Size(1280, 110);
            this.pnlRodape.TabIndex = 2;
            // 
            // pnlPagamentos
            // 
            this.pnlPagamentos.ColumnCount = 6;
            this.pnlPagamentos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlPagamentos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlPagamentos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlPagamentos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlPagamentos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlPagamentos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlPagamentos.Controls.Add(this.btnDinheiro, 0, 0);
            this.pnlPagamentos.Controls.Add(this.btnChequeVista, 1, 0);
            this.pnlPagamentos.Controls.Add(this.btnChequePrazo, 2, 0);
            this.pnlPagamentos.Controls.Add(this.btnCartao, 3, 0);
            this.pnlPagamentos.Controls.Add(this.btnCrediario, 4, 0);
            this.pnlPagamentos.Controls.Add(this.btnPix, 5, 0);
            this.pnlPagamentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPagamentos.Location = new System.Drawing.Point(18, 35);
            this.pnlPagamentos.Name = "pnlPagamentos";
            this.pnlPagamentos.RowCount = 1;
            this.pnlPagamentos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlPagamentos.Size = new System.Drawing.Size(1244, 61);
            this.pnlPagamentos.TabIndex = 1;
            // 
            // btnDinheiro
            // 
            this.btnDinheiro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDinheiro.Location = new System.Drawing.Point(0, 0);
            this.btnDinheiro.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnDinheiro.Name = "btnDinheiro";
            this.btnDinheiro.Size = new System.Drawing.Size(199, 61);
            this.btnDinheiro.TabIndex = 0;
            this.btnDinheiro.Text = "F5  Dinheiro";
            this.btnDinheiro.UseVisualStyleBackColor = true;
            this.btnDinheiro.Click += new System.EventHandler(this.btnDinheiro_Click);
            // 
            // btnChequeVista
            // 
            this.btnChequeVista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnChequeVista.Location = new System.Drawing.Point(207, 0);
            this.btnChequeVista.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnChequeVista.Name = "btnChequeVista";
            this.btnChequeVista.Size = new System.Drawing.Size(199, 61);
            this.btnChequeVista.TabIndex = 1;
            this.btnChequeVista.Text = "F6  Cheque Vista";
            this.btnChequeVista.UseVisualStyleBackColor = true;
            this.btnChequeVista.Click += new System.EventHandler(this.btnChequeVista_Click);
            // 
            // btnChequePrazo
            // 
            this.btnChequePrazo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnChequePrazo.Location = new System.Drawing.Point(414, 0);
            this.btnChequePrazo.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnChequePrazo.Name = "btnChequePrazo";
            this.btnChequePrazo.Size = new System.Drawing.Size(199, 61);
            this.btnChequePrazo.TabIndex = 2;
            this.btnChequePrazo.Text = "F7  Cheque Prazo";
            this.btnChequePrazo.UseVisualStyleBackColor = true;
            this.btnChequePrazo.Click += new System.EventHandler(this.btnChequePrazo_Click);
            // 
            // btnCartao
            // 
            this.btnCartao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCartao.Location = new System.Drawing.Point(621, 0);
            this.btnCartao.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnCartao.Name = "btnCartao";
            this.btnCartao.Size = new System.Drawing.Size(199, 61);
            this.btnCartao.TabIndex = 3;
            this.btnCartao.Text = "F8  Cartao";
            this.btnCartao.UseVisualStyleBackColor = true;
            this.btnCartao.Click += new System.EventHandler(this.btnCartao_Click);
            // 
            // btnCrediario
            // 
            this.btnCrediario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCrediario.Location = new System.Drawing.Point(828, 0);
            this.btnCrediario.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnCrediario.Name = "btnCrediario";
            this.btnCrediario.Size = new System.Drawing.Size(199, 61);
            this.btnCrediario.TabIndex = 4;
            this.btnCrediario.Text = "F9  Crediario";
            this.btnCrediario.UseVisualStyleBackColor = true;
            this.btnCrediario.Click += new System.EventHandler(this.btnCrediario_Click);
            // 
            // btnPix
            // 
            this.btnPix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPix.Location = new System.Drawing.Point(1035, 0);
            this.btnPix.Margin = new System.Windows.Forms.Padding(0);
            this.btnPix.Name = "btnPix";
            this.btnPix.Size = new System.Drawing.Size(209, 61);
            this.btnPix.TabIndex = 5;
            this.btnPix.Text = "F10  PIX";
            this.btnPix.UseVisualStyleBackColor = true;
            this.btnPix.Click += new System.EventHandler(this.btnPix_Click);
            // 
            // lblAvisoPagamento
            // 
            this.lblAvisoPagamento.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAvisoPagamento.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.lblAvisoPagamento.ForeColor = System.Drawing.Color.FromArgb(79, 91, 103);
            this.lblAvisoPagamento.Location = new System.Drawing.Point(18, 12);
            this.lblAvisoPagamento.Name = "lblAvisoPagamento";
            this.lblAvisoPagamento.Size = new System.Drawing.Size(1244, 23);
            this.lblAvisoPagamento.TabIndex = 0;
            this.lblAvisoPagamento.Text = "As formas de pagamento ficam liberadas somente em Pendente Finalizacao.";
            // 
            // menuStrip2
            // 
            this.menuStrip2.BackColor = System.Drawing.Color.FromArgb(18, 92, 130);
            this.menuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.menuStrip2.Location = new System.Drawing.Point(0, 174);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip2.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip2.TabIndex = 102;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // toolStripMenuItem1
            // 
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
            this.abrirGavetaToolStripMenuItem});
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(56, 20);
            this.toolStripMenuItem1.Text = "Acesso";
            // 
            // toolStripDinheiro
            // 
            this.toolStripDinheiro.Name = "toolStripDinheiro";
            this.toolStripDinheiro.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.toolStripDinheiro.Size = new System.Drawing.Size(181, 22);
            this.toolStripDinheiro.Text = "Dinheiro";
            // 
            // toolStripChequeVista
            // 
            this.toolStripChequeVista.Name = "toolStripChequeVista";
            this.toolStripChequeVista.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.toolStripChequeVista.Size = new System.Drawing.Size(181, 22);
            this.toolStripChequeVista.Text = "Cheque à Vista";
            // 
            // toolStripChequePrazo
            // 
            this.toolStripChequePrazo.Name = "toolStripChequePrazo";
            this.toolStripChequePrazo.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.toolStripChequePrazo.Size = new System.Drawing.Size(181, 22);
            this.toolStripChequePrazo.Text = "Cheque à Prazo";
            // 
            // toolStripCartao
            // 
            this.toolStripCartao.Name = "toolStripCartao";
            this.toolStripCartao.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.toolStripCartao.Size = new System.Drawing.Size(181, 22);
            this.toolStripCartao.Text = "Cartão";
            // 
            // toolStripCrediario
            // 
            this.toolStripCrediario.Name = "toolStripCrediario";
            this.toolStripCrediario.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.toolStripCrediario.Size = new System.Drawing.Size(181, 22);
            this.toolStripCrediario.Text = "Crediário";
            // 
            // toolStripPIX
            // 
            this.toolStripPIX.Name = "toolStripPIX";
            this.toolStripPIX.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.toolStripPIX.Size = new System.Drawing.Size(181, 22);
            this.toolStripPIX.Text = "PIX";
            // 
            // ticketToolStripMenuItem
            // 
            this.ticketToolStripMenuItem.Name = "ticketToolStripMenuItem";
            this.ticketToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.ticketToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.ticketToolStripMenuItem.Text = "Ticket";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
            // 
            // menuEmiteNFCe
            // 
            this.menuEmiteNFCe.Name = "menuEmiteNFCe";
            this.menuEmiteNFCe.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.menuEmiteNFCe.Size = new System.Drawing.Size(181, 22);
            this.menuEmiteNFCe.Text = "NFCe";
            this.menuEmiteNFCe.Click += new System.EventHandler(this.menuEmiteNFCe_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // abrirGavetaToolStripMenuItem
            // 
            this.abrirGavetaToolStripMenuItem.Name = "abrirGavetaToolStripMenuItem";
            this.abrirGavetaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.abrirGavetaToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.abrirGavetaToolStripMenuItem.Text = "Abrir Gaveta";
            this.abrirGavetaToolStripMenuItem.Click += new System.EventHandler(this.abrirGavetaToolStripMenuItem_Click);
            // 
            // OpcaoPedidoPDV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 244, 247);
            this.ClientSize = new System.Drawing.Size(1280, 816);
            this.ControlBox = false;
            this.Controls.Add(this.menuStrip2);
            this.Controls.Add(this.pnlConteudo);
            this.Controls.Add(this.pnlTopo);
            this.Controls.Add(this.pnlRodape);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "OpcaoPedidoPDV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Controle do Pedido Delivery";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.OpcaoPedidoPDV_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpcaoPedidoPDV_KeyDown);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.pnlTotais.ResumeLayout(false);
            this.pnlTotais.PerformLayout();
            this.pnlConteudo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlProdutos.ResumeLayout(false);
            this.panelBuscaProduto.ResumeLayout(false);
            this.panelBuscaProduto.PerformLayout();
            this.panelPersonalizado8.ResumeLayout(false);
            this.panelPersonalizado8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutos)).EndInit();
            this.pnlDetalhes.ResumeLayout(false);
            this.pnlDetalhes.PerformLayout();
            this.pnlBotoesFluxo.ResumeLayout(false);
            this.pnlRodape.ResumeLayout(false);
            this.pnlPagamentos.ResumeLayout(false);
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
