namespace Principal
{
    public partial class BuscaVendas
    {
        public class receberCancelaTEF { public string bandeira { get; set; } public System.DateTime dataHora { get; set; } public string usuario { get; set; } public string codigoVenda { get; set; } public decimal valorReceber { get; set; } public string creditoDebito { get; set; } public string tipoPagamento { get; set; } public string nsuHost { get; set; } public string nsuPOS { get; set; } }
        public class contaReceberVenda { public string Codigo { get; set; } public decimal Valor { get; set; } public string FormaPagamento { get; set; } }

        // InitializeComponent below was missing from the first commit: it creates and lays out the
        // controls the pieces declare. Only this menu item is declared here: its handler
        // (reimprimirTEFToolStripMenuItem_Click) exists and nothing else declares it.
        private System.Windows.Forms.ToolStripMenuItem reimprimirTEFToolStripMenuItem;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.previaImpressao = new System.Windows.Forms.PrintPreviewDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvVendas = new System.Windows.Forms.DataGridView();
            this.Venda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pagto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Movimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusSat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoFisca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubTot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Acrescimo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Terminal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Usuarioa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txbTerminal = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txbDataAtual = new Principal.txtData();
            this.label1 = new System.Windows.Forms.Label();
            this.dateInicio = new Principal.txtData();
            this.label2 = new System.Windows.Forms.Label();
            this.dateFim = new Principal.txtData();
            this.label3 = new System.Windows.Forms.Label();
            this.txbCodCliente = new System.Windows.Forms.TextBox();
            this.txbNomeCliente = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txbCodigoVenda = new Principal.txtInteiro();
            this.label10 = new System.Windows.Forms.Label();
            this.txbTerminalBusca = new Principal.txtInteiro();
            this.label6 = new System.Windows.Forms.Label();
            this.txbValorPesquisa = new Principal.txtValor();
            this.label11 = new System.Windows.Forms.Label();
            this.txbValorPesquisaAte = new Principal.txtValor();
            this.label13 = new System.Windows.Forms.Label();
            this.txbBuscaProduto = new System.Windows.Forms.TextBox();
            this.txbCodProduto = new System.Windows.Forms.TextBox();
            this.txbNomeProduto = new System.Windows.Forms.TextBox();
            this.lblStatusSAT = new System.Windows.Forms.Label();
            this.cmbStatusSAT = new System.Windows.Forms.ComboBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.btnNFCEPendente = new System.Windows.Forms.Button();
            this.dgvProdutos = new System.Windows.Forms.DataGridView();
            this.CodProd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Produto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoVendaa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescontoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AcrescimoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dgvPagamentos = new System.Windows.Forms.DataGridView();
            this.CodReceber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoPagamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataMovimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataVencimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Situacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoCart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.txbObservacao = new System.Windows.Forms.TextBox();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oPÇÕESToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reimprimirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reimprimirComandaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reimprimirTEFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enviarSATToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reimprimirSATToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importarXMLSATToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enviarNFCeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reimprimirNFCeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enviarNFCeemLoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inutilizarNFCeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inutilizarNFCeEmLoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gerarXMLNFCeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emitirBoletoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reimprimirBoletoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enviarBoletoEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excluirVendaSelecionadaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendas)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamentos)).BeginInit();
            this.SuspendLayout();
            // 
            // previaImpressao
            // 
            this.previaImpressao.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.previaImpressao.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.previaImpressao.ClientSize = new System.Drawing.Size(400, 300);
            this.previaImpressao.Enabled = true;
            this.previaImpressao.Name = "previaImpressao";
            this.previaImpressao.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Filter = "Arquivos XML (*.xml)|*.xml|Todos os arquivos (*.*)|*.*";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.dgvPagamentos);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.txbObservacao);
            this.panel2.Location = new System.Drawing.Point(652, 438);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(522, 218);
            this.panel2.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            this.groupBox2.Controls.Add(this.dgvProdutos);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(6, 432);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(640, 224);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Produtos da Venda";
            // 
            // dgvVendas
            // 
            this.dgvVendas.AllowUserToAddRows = false;
            this.dgvVendas.AllowUserToDeleteRows = false;
            this.dgvVendas.AllowUserToResizeRows = false;
            this.dgvVendas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvVendas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvVendas.BackgroundColor = System.Drawing.Color.White;
            this.dgvVendas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVendas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Venda,
            this.Cliente,
            this.Pagto,
            this.Total,
            this.Movimento,
            this.StatusSat,
            this.Desc,
            this.TipoFisca,
            this.SubTot,
            this.CodCliente,
            this.OS,
            this.T,
            this.Acrescimo,
            this.Terminal,
            this.Usuarioa});
            this.dgvVendas.Location = new System.Drawing.Point(6, 172);
            this.dgvVendas.MultiSelect = false;
            this.dgvVendas.Name = "dgvVendas";
            this.dgvVendas.ReadOnly = true;
            this.dgvVendas.RowHeadersVisible = false;
            this.dgvVendas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVendas.Size = new System.Drawing.Size(1168, 254);
            this.dgvVendas.TabIndex = 2;
            this.dgvVendas.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVendas_CellClick);
            this.dgvVendas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVendas_CellContentClick);
            this.dgvVendas.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvVendas_CellFormatting);
            this.dgvVendas.DoubleClick += new System.EventHandler(this.dgvVendas_DoubleClick);
            this.dgvVendas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVendas_KeyDown);
            this.dgvVendas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvVendas_KeyPress);
            this.dgvVendas.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvVendas_KeyUp);
            // 
            // Venda
            // 
            this.Venda.FillWeight = 55F;
            this.Venda.HeaderText = "Venda";
            this.Venda.Name = "Venda";
            this.Venda.ReadOnly = true;
            // 
            // Cliente
            // 
            this.Cliente.FillWeight = 200F;
            this.Cliente.HeaderText = "Cliente";
            this.Cliente.Name = "Cliente";
            this.Cliente.ReadOnly = true;
            // 
            // Pagto
            // 
            this.Pagto.FillWeight = 50F;
            this.Pagto.HeaderText = "Pagto";
            this.Pagto.Name = "Pagto";
            this.Pagto.ReadOnly = true;
            // 
            // Total
            // 
            this.Total.FillWeight = 70F;
            this.Total.HeaderText = "Total";
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            // 
            // Movimento
            // 
            this.Movimento.FillWeight = 110F;
            this.Movimento.HeaderText = "Movimento";
            this.Movimento.Name = "Movimento";
            this.Movimento.ReadOnly = true;
            // 
            // StatusSat
            // 
            this.StatusSat.FillWeight = 80F;
            this.StatusSat.HeaderText = "Status";
            this.StatusSat.Name = "StatusSat";
            this.StatusSat.ReadOnly = true;
            // 
            // Desc
            // 
            this.Desc.FillWeight = 60F;
            this.Desc.HeaderText = "Desconto";
            this.Desc.Name = "Desc";
            this.Desc.ReadOnly = true;
            // 
            // TipoFisca
            // 
            this.TipoFisca.FillWeight = 60F;
            this.TipoFisca.HeaderText = "Tipo Fiscal";
            this.TipoFisca.Name = "TipoFisca";
            this.TipoFisca.ReadOnly = true;
            // 
            // SubTot
            // 
            this.SubTot.FillWeight = 70F;
            this.SubTot.HeaderText = "SubTotal";
            this.SubTot.Name = "SubTot";
            this.SubTot.ReadOnly = true;
            // 
            // CodCliente
            // 
            this.CodCliente.FillWeight = 55F;
            this.CodCliente.HeaderText = "Cód. Cliente";
            this.CodCliente.Name = "CodCliente";
            this.CodCliente.ReadOnly = true;
            // 
            // OS
            // 
            this.OS.FillWeight = 45F;
            this.OS.HeaderText = "OS";
            this.OS.Name = "OS";
            this.OS.ReadOnly = true;
            // 
            // T
            // 
            this.T.FillWeight = 60F;
            this.T.HeaderText = "Troco";
            this.T.Name = "T";
            this.T.ReadOnly = true;
            // 
            // Acrescimo
            // 
            this.Acrescimo.FillWeight = 60F;
            this.Acrescimo.HeaderText = "Acréscimo";
            this.Acrescimo.Name = "Acrescimo";
            this.Acrescimo.ReadOnly = true;
            // 
            // Terminal
            // 
            this.Terminal.FillWeight = 50F;
            this.Terminal.HeaderText = "Terminal";
            this.Terminal.Name = "Terminal";
            this.Terminal.ReadOnly = true;
            // 
            // Usuarioa
            // 
            this.Usuarioa.FillWeight = 80F;
            this.Usuarioa.HeaderText = "Usuário";
            this.Usuarioa.Name = "Usuarioa";
            this.Usuarioa.ReadOnly = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(6, 154);
            this.label17.Name = "label17";
            this.label17.TabIndex = 3;
            this.label17.Text = "Vendas";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dateInicio);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dateFim);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txbCodCliente);
            this.groupBox1.Controls.Add(this.txbNomeCliente);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txbCodigoVenda);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txbTerminalBusca);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txbValorPesquisa);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txbValorPesquisaAte);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txbBuscaProduto);
            this.groupBox1.Controls.Add(this.txbCodProduto);
            this.groupBox1.Controls.Add(this.txbNomeProduto);
            this.groupBox1.Controls.Add(this.lblStatusSAT);
            this.groupBox1.Controls.Add(this.cmbStatusSAT);
            this.groupBox1.Controls.Add(this.btnBuscar);
            this.groupBox1.Controls.Add(this.btnNFCEPendente);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(6, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1168, 86);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filtros";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txbTerminal);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.txbDataAtual);
            this.panel1.Location = new System.Drawing.Point(6, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1168, 34);
            this.panel1.TabIndex = 5;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStatus,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 658);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1180, 22);
            this.statusStrip1.TabIndex = 6;
            // 
            // menuStrip2
            // 
            this.menuStrip2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oPÇÕESToolStripMenuItem});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(1180, 24);
            this.menuStrip2.TabIndex = 7;
            this.menuStrip2.Text = "menuStrip2";
            this.menuStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip2_ItemClicked);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1180, 24);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(8, 9);
            this.label5.Name = "label5";
            this.label5.TabIndex = 0;
            this.label5.Text = "BUSCA DE VENDAS";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(880, 10);
            this.label7.Name = "label7";
            this.label7.TabIndex = 1;
            this.label7.Text = "Terminal";
            // 
            // txbTerminal
            // 
            this.txbTerminal.Enabled = false;
            this.txbTerminal.Location = new System.Drawing.Point(932, 7);
            this.txbTerminal.Name = "txbTerminal";
            this.txbTerminal.Size = new System.Drawing.Size(50, 20);
            this.txbTerminal.TabIndex = 2;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(1000, 10);
            this.label21.Name = "label21";
            this.label21.TabIndex = 3;
            this.label21.Text = "Data";
            // 
            // txbDataAtual
            // 
            this.txbDataAtual.Enabled = false;
            this.txbDataAtual.Location = new System.Drawing.Point(1034, 7);
            this.txbDataAtual.Name = "txbDataAtual";
            this.txbDataAtual.Size = new System.Drawing.Size(85, 20);
            this.txbDataAtual.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.Location = new System.Drawing.Point(8, 24);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Período";
            // 
            // dateInicio
            // 
            this.dateInicio.Location = new System.Drawing.Point(58, 21);
            this.dateInicio.Name = "dateInicio";
            this.dateInicio.Size = new System.Drawing.Size(85, 20);
            this.dateInicio.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.Location = new System.Drawing.Point(147, 24);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "até";
            // 
            // dateFim
            // 
            this.dateFim.Location = new System.Drawing.Point(172, 21);
            this.dateFim.Name = "dateFim";
            this.dateFim.Size = new System.Drawing.Size(85, 20);
            this.dateFim.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.Location = new System.Drawing.Point(270, 24);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Cliente";
            // 
            // txbCodCliente
            // 
            this.txbCodCliente.Location = new System.Drawing.Point(316, 21);
            this.txbCodCliente.Name = "txbCodCliente";
            this.txbCodCliente.ReadOnly = true;
            this.txbCodCliente.Size = new System.Drawing.Size(60, 20);
            this.txbCodCliente.TabIndex = 5;
            this.txbCodCliente.TabStop = false;
            this.txbCodCliente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbCodFornecedor_KeyDown);
            // 
            // txbNomeCliente
            // 
            this.txbNomeCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbNomeCliente.Location = new System.Drawing.Point(380, 21);
            this.txbNomeCliente.Name = "txbNomeCliente";
            this.txbNomeCliente.Size = new System.Drawing.Size(300, 20);
            this.txbNomeCliente.TabIndex = 6;
            this.txbNomeCliente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbFornecedor_KeyDown);
            this.txbNomeCliente.Leave += new System.EventHandler(this.txbFornecedor_Leave);
            this.txbNomeCliente.TextChanged += new System.EventHandler(this.txbFornecedor_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label12.Location = new System.Drawing.Point(694, 24);
            this.label12.Name = "label12";
            this.label12.TabIndex = 7;
            this.label12.Text = "Venda";
            // 
            // txbCodigoVenda
            // 
            this.txbCodigoVenda.Location = new System.Drawing.Point(736, 21);
            this.txbCodigoVenda.Name = "txbCodigoVenda";
            this.txbCodigoVenda.Size = new System.Drawing.Size(80, 20);
            this.txbCodigoVenda.TabIndex = 8;
            this.txbCodigoVenda.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label10.Location = new System.Drawing.Point(826, 24);
            this.label10.Name = "label10";
            this.label10.TabIndex = 9;
            this.label10.Text = "Terminal";
            // 
            // txbTerminalBusca
            // 
            this.txbTerminalBusca.Location = new System.Drawing.Point(878, 21);
            this.txbTerminalBusca.Name = "txbTerminalBusca";
            this.txbTerminalBusca.Size = new System.Drawing.Size(60, 20);
            this.txbTerminalBusca.TabIndex = 10;
            this.txbTerminalBusca.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.Location = new System.Drawing.Point(8, 55);
            this.label6.Name = "label6";
            this.label6.TabIndex = 11;
            this.label6.Text = "Valor de";
            // 
            // txbValorPesquisa
            // 
            this.txbValorPesquisa.Location = new System.Drawing.Point(58, 52);
            this.txbValorPesquisa.Name = "txbValorPesquisa";
            this.txbValorPesquisa.Size = new System.Drawing.Size(85, 20);
            this.txbValorPesquisa.TabIndex = 12;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label11.Location = new System.Drawing.Point(147, 55);
            this.label11.Name = "label11";
            this.label11.TabIndex = 13;
            this.label11.Text = "até";
            // 
            // txbValorPesquisaAte
            // 
            this.txbValorPesquisaAte.Location = new System.Drawing.Point(172, 52);
            this.txbValorPesquisaAte.Name = "txbValorPesquisaAte";
            this.txbValorPesquisaAte.Size = new System.Drawing.Size(85, 20);
            this.txbValorPesquisaAte.TabIndex = 14;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label13.Location = new System.Drawing.Point(270, 55);
            this.label13.Name = "label13";
            this.label13.TabIndex = 15;
            this.label13.Text = "Produto";
            // 
            // txbBuscaProduto
            // 
            this.txbBuscaProduto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBuscaProduto.Location = new System.Drawing.Point(316, 52);
            this.txbBuscaProduto.Name = "txbBuscaProduto";
            this.txbBuscaProduto.Size = new System.Drawing.Size(120, 20);
            this.txbBuscaProduto.TabIndex = 16;
            this.txbBuscaProduto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbBuscaProduto_KeyDown);
            // 
            // txbCodProduto
            // 
            this.txbCodProduto.Location = new System.Drawing.Point(440, 52);
            this.txbCodProduto.Name = "txbCodProduto";
            this.txbCodProduto.ReadOnly = true;
            this.txbCodProduto.Size = new System.Drawing.Size(60, 20);
            this.txbCodProduto.TabIndex = 17;
            this.txbCodProduto.TabStop = false;
            // 
            // txbNomeProduto
            // 
            this.txbNomeProduto.Location = new System.Drawing.Point(504, 52);
            this.txbNomeProduto.Name = "txbNomeProduto";
            this.txbNomeProduto.ReadOnly = true;
            this.txbNomeProduto.Size = new System.Drawing.Size(176, 20);
            this.txbNomeProduto.TabIndex = 18;
            this.txbNomeProduto.TabStop = false;
            // 
            // lblStatusSAT
            // 
            this.lblStatusSAT.AutoSize = true;
            this.lblStatusSAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblStatusSAT.Location = new System.Drawing.Point(694, 55);
            this.lblStatusSAT.Name = "lblStatusSAT";
            this.lblStatusSAT.TabIndex = 19;
            this.lblStatusSAT.Text = "Status";
            // 
            // cmbStatusSAT
            // 
            this.cmbStatusSAT.FormattingEnabled = true;
            this.cmbStatusSAT.Items.AddRange(new object[] {
                        "TODOS",
                        "NÃO GERADO",
                        "PENDENTE",
                        "ENVIADA",
                        "CONTIGÊNCIA"});
            this.cmbStatusSAT.Location = new System.Drawing.Point(736, 51);
            this.cmbStatusSAT.Name = "cmbStatusSAT";
            this.cmbStatusSAT.Size = new System.Drawing.Size(202, 21);
            this.cmbStatusSAT.TabIndex = 20;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBuscar.BackColor = System.Drawing.Color.White;
            this.btnBuscar.ForeColor = System.Drawing.Color.Black;
            this.btnBuscar.Location = new System.Drawing.Point(952, 18);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(86, 56);
            this.btnBuscar.TabIndex = 21;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = false;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // btnNFCEPendente
            // 
            this.btnNFCEPendente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNFCEPendente.BackColor = System.Drawing.Color.Yellow;
            this.btnNFCEPendente.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNFCEPendente.ForeColor = System.Drawing.Color.Black;
            this.btnNFCEPendente.Location = new System.Drawing.Point(1044, 18);
            this.btnNFCEPendente.Name = "btnNFCEPendente";
            this.btnNFCEPendente.Size = new System.Drawing.Size(116, 56);
            this.btnNFCEPendente.TabIndex = 22;
            this.btnNFCEPendente.Text = "NFCEs pendentes";
            this.btnNFCEPendente.UseVisualStyleBackColor = false;
            this.btnNFCEPendente.Visible = false;
            this.btnNFCEPendente.Click += new System.EventHandler(this.btnNFCEPendente_Click);
            // 
            // dgvProdutos
            // 
            this.dgvProdutos.AllowUserToAddRows = false;
            this.dgvProdutos.AllowUserToDeleteRows = false;
            this.dgvProdutos.AllowUserToResizeRows = false;
            this.dgvProdutos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProdutos.BackgroundColor = System.Drawing.Color.White;
            this.dgvProdutos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProdutos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodProd,
            this.Produto,
            this.Quantidade,
            this.PrecoVendaa,
            this.PrecoTotal,
            this.Unidade,
            this.DescontoTotal,
            this.AcrescimoTotal});
            this.dgvProdutos.Location = new System.Drawing.Point(8, 34);
            this.dgvProdutos.MultiSelect = false;
            this.dgvProdutos.Name = "dgvProdutos";
            this.dgvProdutos.ReadOnly = true;
            this.dgvProdutos.RowHeadersVisible = false;
            this.dgvProdutos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProdutos.Size = new System.Drawing.Size(624, 182);
            this.dgvProdutos.TabIndex = 0;
            // 
            // CodProd
            // 
            this.CodProd.FillWeight = 55F;
            this.CodProd.HeaderText = "Código";
            this.CodProd.Name = "CodProd";
            this.CodProd.ReadOnly = true;
            // 
            // Produto
            // 
            this.Produto.FillWeight = 220F;
            this.Produto.HeaderText = "Produto";
            this.Produto.Name = "Produto";
            this.Produto.ReadOnly = true;
            // 
            // Quantidade
            // 
            this.Quantidade.FillWeight = 60F;
            this.Quantidade.HeaderText = "Qtde";
            this.Quantidade.Name = "Quantidade";
            this.Quantidade.ReadOnly = true;
            // 
            // PrecoVendaa
            // 
            this.PrecoVendaa.FillWeight = 65F;
            this.PrecoVendaa.HeaderText = "Preço";
            this.PrecoVendaa.Name = "PrecoVendaa";
            this.PrecoVendaa.ReadOnly = true;
            // 
            // PrecoTotal
            // 
            this.PrecoTotal.FillWeight = 65F;
            this.PrecoTotal.HeaderText = "Total";
            this.PrecoTotal.Name = "PrecoTotal";
            this.PrecoTotal.ReadOnly = true;
            // 
            // Unidade
            // 
            this.Unidade.FillWeight = 35F;
            this.Unidade.HeaderText = "UN";
            this.Unidade.Name = "Unidade";
            this.Unidade.ReadOnly = true;
            // 
            // DescontoTotal
            // 
            this.DescontoTotal.FillWeight = 60F;
            this.DescontoTotal.HeaderText = "Desconto";
            this.DescontoTotal.Name = "DescontoTotal";
            this.DescontoTotal.ReadOnly = true;
            // 
            // AcrescimoTotal
            // 
            this.AcrescimoTotal.FillWeight = 60F;
            this.AcrescimoTotal.HeaderText = "Acréscimo";
            this.AcrescimoTotal.Name = "AcrescimoTotal";
            this.AcrescimoTotal.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(8, 16);
            this.label4.Name = "label4";
            this.label4.TabIndex = 1;
            this.label4.Text = "Itens da venda selecionada";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(6, 4);
            this.label8.Name = "label8";
            this.label8.TabIndex = 0;
            this.label8.Text = "Pagamentos";
            // 
            // dgvPagamentos
            // 
            this.dgvPagamentos.AllowUserToAddRows = false;
            this.dgvPagamentos.AllowUserToDeleteRows = false;
            this.dgvPagamentos.AllowUserToResizeRows = false;
            this.dgvPagamentos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPagamentos.BackgroundColor = System.Drawing.Color.White;
            this.dgvPagamentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPagamentos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodReceber,
            this.TipoPagamento,
            this.Valor,
            this.DataMovimento,
            this.DataVencimento,
            this.Situacao,
            this.TipoCart});
            this.dgvPagamentos.Location = new System.Drawing.Point(6, 20);
            this.dgvPagamentos.MultiSelect = false;
            this.dgvPagamentos.Name = "dgvPagamentos";
            this.dgvPagamentos.ReadOnly = true;
            this.dgvPagamentos.RowHeadersVisible = false;
            this.dgvPagamentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPagamentos.Size = new System.Drawing.Size(510, 130);
            this.dgvPagamentos.TabIndex = 1;
            this.dgvPagamentos.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvPagamentos_CellFormatting);
            // 
            // CodReceber
            // 
            this.CodReceber.FillWeight = 50F;
            this.CodReceber.HeaderText = "Título";
            this.CodReceber.Name = "CodReceber";
            this.CodReceber.ReadOnly = true;
            // 
            // TipoPagamento
            // 
            this.TipoPagamento.FillWeight = 45F;
            this.TipoPagamento.HeaderText = "Tipo";
            this.TipoPagamento.Name = "TipoPagamento";
            this.TipoPagamento.ReadOnly = true;
            // 
            // Valor
            // 
            this.Valor.FillWeight = 60F;
            this.Valor.HeaderText = "Valor";
            this.Valor.Name = "Valor";
            this.Valor.ReadOnly = true;
            // 
            // DataMovimento
            // 
            this.DataMovimento.FillWeight = 80F;
            this.DataMovimento.HeaderText = "Movimento";
            this.DataMovimento.Name = "DataMovimento";
            this.DataMovimento.ReadOnly = true;
            // 
            // DataVencimento
            // 
            this.DataVencimento.FillWeight = 80F;
            this.DataVencimento.HeaderText = "Vencimento";
            this.DataVencimento.Name = "DataVencimento";
            this.DataVencimento.ReadOnly = true;
            // 
            // Situacao
            // 
            this.Situacao.FillWeight = 60F;
            this.Situacao.HeaderText = "Situação";
            this.Situacao.Name = "Situacao";
            this.Situacao.ReadOnly = true;
            // 
            // TipoCart
            // 
            this.TipoCart.FillWeight = 60F;
            this.TipoCart.HeaderText = "Cartão";
            this.TipoCart.Name = "TipoCart";
            this.TipoCart.ReadOnly = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(6, 154);
            this.label9.Name = "label9";
            this.label9.TabIndex = 2;
            this.label9.Text = "Observação";
            // 
            // txbObservacao
            // 
            this.txbObservacao.Location = new System.Drawing.Point(6, 170);
            this.txbObservacao.Multiline = true;
            this.txbObservacao.Name = "txbObservacao";
            this.txbObservacao.ReadOnly = true;
            this.txbObservacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbObservacao.Size = new System.Drawing.Size(510, 42);
            this.txbObservacao.TabIndex = 3;
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clienteToolStripMenuItem});
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Text = "Acesso";
            // 
            // clienteToolStripMenuItem
            // 
            this.clienteToolStripMenuItem.Name = "clienteToolStripMenuItem";
            this.clienteToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.clienteToolStripMenuItem.Text = "Buscar";
            this.clienteToolStripMenuItem.Click += new System.EventHandler(this.clienteToolStripMenuItem_Click);
            // 
            // oPÇÕESToolStripMenuItem
            // 
            this.oPÇÕESToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reimprimirToolStripMenuItem,
            this.reimprimirComandaToolStripMenuItem,
            this.reimprimirTEFToolStripMenuItem,
            this.enviarSATToolStripMenuItem,
            this.reimprimirSATToolStripMenuItem,
            this.importarXMLSATToolStripMenuItem,
            this.enviarNFCeToolStripMenuItem,
            this.reimprimirNFCeToolStripMenuItem,
            this.enviarNFCeemLoteToolStripMenuItem,
            this.inutilizarNFCeToolStripMenuItem,
            this.inutilizarNFCeEmLoteToolStripMenuItem,
            this.gerarXMLNFCeToolStripMenuItem,
            this.emitirBoletoToolStripMenuItem,
            this.reimprimirBoletoToolStripMenuItem,
            this.enviarBoletoEmailToolStripMenuItem,
            this.excluirVendaSelecionadaToolStripMenuItem});
            this.oPÇÕESToolStripMenuItem.Name = "oPÇÕESToolStripMenuItem";
            this.oPÇÕESToolStripMenuItem.Text = "OPÇÕES";
            // 
            // reimprimirToolStripMenuItem
            // 
            this.reimprimirToolStripMenuItem.Name = "reimprimirToolStripMenuItem";
            this.reimprimirToolStripMenuItem.Text = "Reimprimir Venda";
            this.reimprimirToolStripMenuItem.Click += new System.EventHandler(this.reimprimirToolStripMenuItem_Click);
            // 
            // reimprimirComandaToolStripMenuItem
            // 
            this.reimprimirComandaToolStripMenuItem.Name = "reimprimirComandaToolStripMenuItem";
            this.reimprimirComandaToolStripMenuItem.Text = "Reimprimir Comanda";
            this.reimprimirComandaToolStripMenuItem.Click += new System.EventHandler(this.reimprimirComandaToolStripMenuItem_Click);
            // 
            // reimprimirTEFToolStripMenuItem
            // 
            this.reimprimirTEFToolStripMenuItem.Name = "reimprimirTEFToolStripMenuItem";
            this.reimprimirTEFToolStripMenuItem.Text = "Reimprimir TEF";
            this.reimprimirTEFToolStripMenuItem.Click += new System.EventHandler(this.reimprimirTEFToolStripMenuItem_Click);
            // 
            // enviarSATToolStripMenuItem
            // 
            this.enviarSATToolStripMenuItem.Name = "enviarSATToolStripMenuItem";
            this.enviarSATToolStripMenuItem.Text = "Enviar SAT";
            this.enviarSATToolStripMenuItem.Click += new System.EventHandler(this.enviarSATToolStripMenuItem_Click);
            // 
            // reimprimirSATToolStripMenuItem
            // 
            this.reimprimirSATToolStripMenuItem.Name = "reimprimirSATToolStripMenuItem";
            this.reimprimirSATToolStripMenuItem.Text = "Reimprimir SAT";
            this.reimprimirSATToolStripMenuItem.Click += new System.EventHandler(this.reimprimirSATToolStripMenuItem_Click);
            // 
            // importarXMLSATToolStripMenuItem
            // 
            this.importarXMLSATToolStripMenuItem.Name = "importarXMLSATToolStripMenuItem";
            this.importarXMLSATToolStripMenuItem.Text = "Importar XML SAT";
            this.importarXMLSATToolStripMenuItem.Click += new System.EventHandler(this.importarXMLSATToolStripMenuItem_Click);
            // 
            // enviarNFCeToolStripMenuItem
            // 
            this.enviarNFCeToolStripMenuItem.Name = "enviarNFCeToolStripMenuItem";
            this.enviarNFCeToolStripMenuItem.Text = "Enviar NFC-e";
            this.enviarNFCeToolStripMenuItem.Click += new System.EventHandler(this.enviarNFCeToolStripMenuItem_Click);
            // 
            // reimprimirNFCeToolStripMenuItem
            // 
            this.reimprimirNFCeToolStripMenuItem.Name = "reimprimirNFCeToolStripMenuItem";
            this.reimprimirNFCeToolStripMenuItem.Text = "Reimprimir NFC-e";
            this.reimprimirNFCeToolStripMenuItem.Click += new System.EventHandler(this.reimprimirNFCeToolStripMenuItem_Click);
            // 
            // enviarNFCeemLoteToolStripMenuItem
            // 
            this.enviarNFCeemLoteToolStripMenuItem.Name = "enviarNFCeemLoteToolStripMenuItem";
            this.enviarNFCeemLoteToolStripMenuItem.Text = "Enviar NFC-e em Lote";
            this.enviarNFCeemLoteToolStripMenuItem.Click += new System.EventHandler(this.enviarNFCeemLoteToolStripMenuItem_Click);
            // 
            // inutilizarNFCeToolStripMenuItem
            // 
            this.inutilizarNFCeToolStripMenuItem.Name = "inutilizarNFCeToolStripMenuItem";
            this.inutilizarNFCeToolStripMenuItem.Text = "Inutilizar NFC-e";
            this.inutilizarNFCeToolStripMenuItem.Click += new System.EventHandler(this.inutilizarNFCeToolStripMenuItem_Click);
            // 
            // inutilizarNFCeEmLoteToolStripMenuItem
            // 
            this.inutilizarNFCeEmLoteToolStripMenuItem.Name = "inutilizarNFCeEmLoteToolStripMenuItem";
            this.inutilizarNFCeEmLoteToolStripMenuItem.Text = "Inutilizar NFC-e em Lote";
            this.inutilizarNFCeEmLoteToolStripMenuItem.Click += new System.EventHandler(this.inutilizarNFCeEmLoteToolStripMenuItem_Click);
            // 
            // gerarXMLNFCeToolStripMenuItem
            // 
            this.gerarXMLNFCeToolStripMenuItem.Name = "gerarXMLNFCeToolStripMenuItem";
            this.gerarXMLNFCeToolStripMenuItem.Text = "Gerar XML NFC-e";
            this.gerarXMLNFCeToolStripMenuItem.Click += new System.EventHandler(this.gerarXMLNFCeToolStripMenuItem_Click);
            // 
            // emitirBoletoToolStripMenuItem
            // 
            this.emitirBoletoToolStripMenuItem.Name = "emitirBoletoToolStripMenuItem";
            this.emitirBoletoToolStripMenuItem.Text = "Emitir Boleto";
            this.emitirBoletoToolStripMenuItem.Click += new System.EventHandler(this.emitirBoletoToolStripMenuItem_Click);
            // 
            // reimprimirBoletoToolStripMenuItem
            // 
            this.reimprimirBoletoToolStripMenuItem.Name = "reimprimirBoletoToolStripMenuItem";
            this.reimprimirBoletoToolStripMenuItem.Text = "Reimprimir Boleto";
            this.reimprimirBoletoToolStripMenuItem.Click += new System.EventHandler(this.reimprimirBoletoToolStripMenuItem_Click);
            // 
            // enviarBoletoEmailToolStripMenuItem
            // 
            this.enviarBoletoEmailToolStripMenuItem.Name = "enviarBoletoEmailToolStripMenuItem";
            this.enviarBoletoEmailToolStripMenuItem.Text = "Enviar Boleto por E-mail";
            this.enviarBoletoEmailToolStripMenuItem.Click += new System.EventHandler(this.enviarBoletoEmailToolStripMenuItem_Click);
            // 
            // excluirVendaSelecionadaToolStripMenuItem
            // 
            this.excluirVendaSelecionadaToolStripMenuItem.Name = "excluirVendaSelecionadaToolStripMenuItem";
            this.excluirVendaSelecionadaToolStripMenuItem.Text = "Excluir Venda Selecionada";
            this.excluirVendaSelecionadaToolStripMenuItem.Click += new System.EventHandler(this.excluirVendaSelecionadaToolStripMenuItem_Click);
            // 
            // toolStatus
            // 
            this.toolStatus.Name = "toolStatus";
            this.toolStatus.Text = "";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "F2 Buscar";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "ESC Sair";
            // 
            // BuscaVendas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 680);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.dgvVendas);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip2);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip2;
            this.Name = "BuscaVendas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Busca Vendas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BuscaVendas_FormClosing);
            this.Load += new System.EventHandler(this.BuscaVendas_Load);
            this.Shown += new System.EventHandler(this.BuscaVendas_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BuscaVendas_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BuscaVendas_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutos)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendas)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
