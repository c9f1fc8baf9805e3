namespace Principal
{
    partial class OrdemServico
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle estilocolCodServico = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolQuantidadeServico = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolPrecoVendaServico = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolPrecoTotalServico = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolDiasAlerta = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolItem = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolCodProduto = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolUnidade = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolQuantidade = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolPrecoVenda = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolPrecoTotal = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolGravar = new System.Windows.Forms.ToolStripButton();
            this.toolBuscar = new System.Windows.Forms.ToolStripButton();
            this.toolExcluir = new System.Windows.Forms.ToolStripButton();
            this.toolLimpar = new System.Windows.Forms.ToolStripButton();
            this.toolFecharOS = new System.Windows.Forms.ToolStripButton();
            this.toolImprimir = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excluirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buscarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolUsuariodata = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblLateral = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txbCodigo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbData = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbStatus = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbVendedor = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbCodCliente = new System.Windows.Forms.TextBox();
            this.txbNomeCliente = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txbPlaca = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txbKmInicial = new txtInteiro();
            this.label8 = new System.Windows.Forms.Label();
            this.txbKmFinal = new txtInteiro();
            this.label9 = new System.Windows.Forms.Label();
            this.txbDescricaoServico = new System.Windows.Forms.TextBox();
            this.groupServicos = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txbServico = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txbQuantidadeServico = new txtQtd();
            this.label12 = new System.Windows.Forms.Label();
            this.txbPrecoServico = new txtValor();
            this.btnInserirServico = new System.Windows.Forms.Button();
            this.btnRemoverServico = new System.Windows.Forms.Button();
            this.lblDescricaoServico = new System.Windows.Forms.Label();
            this.dgvServicos = new System.Windows.Forms.DataGridView();
            this.colCodServico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomeServico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantidadeServico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecoVendaServico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecoTotalServico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiasAlerta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupProdutos = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txbProduto = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txbQuantidade = new txtQtd();
            this.label16 = new System.Windows.Forms.Label();
            this.txbPreco = new txtValor();
            this.btnInserir = new System.Windows.Forms.Button();
            this.btnRemover = new System.Windows.Forms.Button();
            this.lblDescricaoProduto = new System.Windows.Forms.Label();
            this.dgvItens = new System.Windows.Forms.DataGridView();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodProduto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomeProduto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecoVenda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecoCusto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupFechamento = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txbDescontoServico = new txtValor();
            this.label19 = new System.Windows.Forms.Label();
            this.txbDescontoProduto = new txtValor();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbFormaPagamento = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.dateVencimento = new txtData();
            this.btnFecharOS = new System.Windows.Forms.Button();
            this.lblTotal = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupServicos.SuspendLayout();
            this.groupProdutos.SuspendLayout();
            this.groupFechamento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServicos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItens)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolGravar,
            this.toolBuscar,
            this.toolExcluir,
            this.toolLimpar,
            this.toolFecharOS,
            this.toolImprimir});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 900;
            // 
            // toolGravar
            // 
            this.toolGravar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolGravar.Margin = new System.Windows.Forms.Padding(5, 1, 1, 1);
            this.toolGravar.Name = "toolGravar";
            this.toolGravar.Text = "Gravar";
            this.toolGravar.ToolTipText = "Gravar";
            this.toolGravar.Click += new System.EventHandler(this.salvarToolStripMenuItem_Click);
            // 
            // toolBuscar
            // 
            this.toolBuscar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolBuscar.Margin = new System.Windows.Forms.Padding(5, 1, 1, 1);
            this.toolBuscar.Name = "toolBuscar";
            this.toolBuscar.Text = "Buscar";
            this.toolBuscar.ToolTipText = "Buscar";
            this.toolBuscar.Click += new System.EventHandler(this.buscarToolStripMenuItem_Click);
            // 
            // toolExcluir
            // 
            this.toolExcluir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolExcluir.Margin = new System.Windows.Forms.Padding(5, 1, 1, 1);
            this.toolExcluir.Name = "toolExcluir";
            this.toolExcluir.Text = "Excluir";
            this.toolExcluir.ToolTipText = "Excluir";
            this.toolExcluir.Click += new System.EventHandler(this.excluirToolStripMenuItem_Click);
            // 
            // toolLimpar
            // 
            this.toolLimpar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolLimpar.Margin = new System.Windows.Forms.Padding(5, 1, 1, 1);
            this.toolLimpar.Name = "toolLimpar";
            this.toolLimpar.Text = "Limpar";
            this.toolLimpar.ToolTipText = "Limpar";
            this.toolLimpar.Click += new System.EventHandler(this.toolLimpar_Click);
            // 
            // toolFecharOS
            // 
            this.toolFecharOS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolFecharOS.Margin = new System.Windows.Forms.Padding(5, 1, 1, 1);
            this.toolFecharOS.Name = "toolFecharOS";
            this.toolFecharOS.Text = "Fechar OS";
            this.toolFecharOS.ToolTipText = "Fechar OS";
            this.toolFecharOS.Click += new System.EventHandler(this.toolFecharOS_Click);
            // 
            // toolImprimir
            // 
            this.toolImprimir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolImprimir.Margin = new System.Windows.Forms.Padding(5, 1, 1, 1);
            this.toolImprimir.Name = "toolImprimir";
            this.toolImprimir.Text = "Imprimir";
            this.toolImprimir.ToolTipText = "Imprimir";
            this.toolImprimir.Click += new System.EventHandler(this.toolImprimir_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Visible = false;
            this.menuStrip1.TabIndex = 901;
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salvarToolStripMenuItem,
            this.excluirToolStripMenuItem,
            this.buscarToolStripMenuItem,
            this.sairToolStripMenuItem});
            this.menuToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Text = "Acesso";
            // 
            // salvarToolStripMenuItem
            // 
            this.salvarToolStripMenuItem.Name = "salvarToolStripMenuItem";
            this.salvarToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.salvarToolStripMenuItem.Text = "Salvar";
            this.salvarToolStripMenuItem.Click += new System.EventHandler(this.salvarToolStripMenuItem_Click);
            // 
            // excluirToolStripMenuItem
            // 
            this.excluirToolStripMenuItem.Name = "excluirToolStripMenuItem";
            this.excluirToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.excluirToolStripMenuItem.Text = "Excluir";
            this.excluirToolStripMenuItem.Click += new System.EventHandler(this.excluirToolStripMenuItem_Click);
            // 
            // buscarToolStripMenuItem
            // 
            this.buscarToolStripMenuItem.Name = "buscarToolStripMenuItem";
            this.buscarToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.buscarToolStripMenuItem.Text = "Localizar";
            this.buscarToolStripMenuItem.Click += new System.EventHandler(this.buscarToolStripMenuItem_Click);
            // 
            // sairToolStripMenuItem
            // 
            this.sairToolStripMenuItem.Name = "sairToolStripMenuItem";
            this.sairToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.sairToolStripMenuItem.Text = "Sair";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel7,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel8,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5,
            this.toolUsuariodata});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 902;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "F3 Salvar";
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Text = "I";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "F2 Buscar";
            // 
            // toolStripStatusLabel7
            // 
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Text = "I";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Text = "F6 Excluir";
            // 
            // toolStripStatusLabel8
            // 
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            this.toolStripStatusLabel8.Text = "I";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Text = "ESC Sair";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Text = "I";
            // 
            // toolUsuariodata
            // 
            this.toolUsuariodata.Name = "toolUsuariodata";
            this.toolUsuariodata.Text = ".";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblLateral);
            this.panel3.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(25, 700);
            this.panel3.TabIndex = 1;
            // 
            // lblLateral
            // 
            this.lblLateral.AutoSize = true;
            this.lblLateral.ForeColor = System.Drawing.Color.White;
            this.lblLateral.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.lblLateral.Location = new System.Drawing.Point(4, 40);
            this.lblLateral.Name = "lblLateral";
            this.lblLateral.Text = "O\r\nR\r\nD\r\nE\r\nM\r\nD\r\nE\r\nS\r\nE\r\nR\r\nV\r\nI\r\nÇ\r\nO";
            this.lblLateral.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txbCodigo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panel1.Location = new System.Drawing.Point(7, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 34);
            this.panel1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.Control;
            this.label1.Location = new System.Drawing.Point(7, 11);
            this.label1.Name = "label1";
            this.label1.Text = "Código";
            // 
            // txbCodigo
            // 
            this.txbCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbCodigo.Location = new System.Drawing.Point(56, 8);
            this.txbCodigo.Name = "txbCodigo";
            this.txbCodigo.Size = new System.Drawing.Size(75, 20);
            this.txbCodigo.TabIndex = 3;
            this.txbCodigo.Leave += new System.EventHandler(this.txbCodigo_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(280, 37);
            this.label2.Name = "label2";
            this.label2.Text = "Abertura";
            // 
            // txbData
            // 
            this.txbData.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbData.Location = new System.Drawing.Point(280, 52);
            this.txbData.Name = "txbData";
            this.txbData.ReadOnly = true;
            this.txbData.Size = new System.Drawing.Size(110, 20);
            this.txbData.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(398, 37);
            this.label3.Name = "label3";
            this.label3.Text = "Situação";
            // 
            // txbStatus
            // 
            this.txbStatus.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbStatus.Location = new System.Drawing.Point(398, 52);
            this.txbStatus.Name = "txbStatus";
            this.txbStatus.ReadOnly = true;
            this.txbStatus.Size = new System.Drawing.Size(80, 20);
            this.txbStatus.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(486, 37);
            this.label4.Name = "label4";
            this.label4.Text = "Vendedor / Técnico";
            // 
            // cmbVendedor
            // 
            this.cmbVendedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVendedor.FormattingEnabled = true;
            this.cmbVendedor.Location = new System.Drawing.Point(486, 52);
            this.cmbVendedor.Name = "cmbVendedor";
            this.cmbVendedor.Size = new System.Drawing.Size(200, 20);
            this.cmbVendedor.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 80);
            this.label5.Name = "label5";
            this.label5.Text = "Cliente";
            // 
            // txbCodCliente
            // 
            this.txbCodCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbCodCliente.Enabled = false;
            this.txbCodCliente.Location = new System.Drawing.Point(7, 95);
            this.txbCodCliente.Name = "txbCodCliente";
            this.txbCodCliente.Size = new System.Drawing.Size(55, 20);
            this.txbCodCliente.TabIndex = 7;
            // 
            // txbNomeCliente
            // 
            this.txbNomeCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbNomeCliente.Location = new System.Drawing.Point(65, 95);
            this.txbNomeCliente.Name = "txbNomeCliente";
            this.txbNomeCliente.Size = new System.Drawing.Size(300, 20);
            this.txbNomeCliente.TabIndex = 8;
            this.txbNomeCliente.Leave += new System.EventHandler(this.txbNomeCliente_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(373, 80);
            this.label6.Name = "label6";
            this.label6.Text = "Placa";
            // 
            // txbPlaca
            // 
            this.txbPlaca.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbPlaca.MaxLength = 8;
            this.txbPlaca.Location = new System.Drawing.Point(373, 95);
            this.txbPlaca.Name = "txbPlaca";
            this.txbPlaca.Size = new System.Drawing.Size(80, 20);
            this.txbPlaca.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(461, 80);
            this.label7.Name = "label7";
            this.label7.Text = "Km inicial";
            // 
            // txbKmInicial
            // 
            this.txbKmInicial.Location = new System.Drawing.Point(461, 95);
            this.txbKmInicial.Name = "txbKmInicial";
            this.txbKmInicial.Size = new System.Drawing.Size(80, 20);
            this.txbKmInicial.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(549, 80);
            this.label8.Name = "label8";
            this.label8.Text = "Km final";
            // 
            // txbKmFinal
            // 
            this.txbKmFinal.Location = new System.Drawing.Point(549, 95);
            this.txbKmFinal.Name = "txbKmFinal";
            this.txbKmFinal.Size = new System.Drawing.Size(80, 20);
            this.txbKmFinal.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 120);
            this.label9.Name = "label9";
            this.label9.Text = "Descrição do serviço / defeito";
            // 
            // txbDescricaoServico
            // 
            this.txbDescricaoServico.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbDescricaoServico.Multiline = true;
            this.txbDescricaoServico.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbDescricaoServico.MaxLength = 500;
            this.txbDescricaoServico.Location = new System.Drawing.Point(7, 135);
            this.txbDescricaoServico.Name = "txbDescricaoServico";
            this.txbDescricaoServico.Size = new System.Drawing.Size(872, 36);
            this.txbDescricaoServico.TabIndex = 12;
            // 
            // groupServicos
            // 
            this.groupServicos.Controls.Add(this.dgvServicos);
            this.groupServicos.Controls.Add(this.lblDescricaoServico);
            this.groupServicos.Controls.Add(this.btnRemoverServico);
            this.groupServicos.Controls.Add(this.btnInserirServico);
            this.groupServicos.Controls.Add(this.txbPrecoServico);
            this.groupServicos.Controls.Add(this.label12);
            this.groupServicos.Controls.Add(this.txbQuantidadeServico);
            this.groupServicos.Controls.Add(this.label11);
            this.groupServicos.Controls.Add(this.txbServico);
            this.groupServicos.Controls.Add(this.label10);
            this.groupServicos.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.groupServicos.Location = new System.Drawing.Point(7, 178);
            this.groupServicos.Name = "groupServicos";
            this.groupServicos.Size = new System.Drawing.Size(875, 175);
            this.groupServicos.TabIndex = 13;
            this.groupServicos.TabStop = false;
            this.groupServicos.Text = "Serviços";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 20);
            this.label10.Name = "label10";
            this.label10.Text = "Serviço (código ou descrição)";
            // 
            // txbServico
            // 
            this.txbServico.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbServico.Location = new System.Drawing.Point(8, 35);
            this.txbServico.Name = "txbServico";
            this.txbServico.Size = new System.Drawing.Size(230, 20);
            this.txbServico.TabIndex = 14;
            this.txbServico.Leave += new System.EventHandler(this.txbServico_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(246, 20);
            this.label11.Name = "label11";
            this.label11.Text = "Quantidade";
            // 
            // txbQuantidadeServico
            // 
            this.txbQuantidadeServico.Location = new System.Drawing.Point(246, 35);
            this.txbQuantidadeServico.Name = "txbQuantidadeServico";
            this.txbQuantidadeServico.Size = new System.Drawing.Size(75, 20);
            this.txbQuantidadeServico.TabIndex = 15;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(329, 20);
            this.label12.Name = "label12";
            this.label12.Text = "Preço";
            // 
            // txbPrecoServico
            // 
            this.txbPrecoServico.Location = new System.Drawing.Point(329, 35);
            this.txbPrecoServico.Name = "txbPrecoServico";
            this.txbPrecoServico.Size = new System.Drawing.Size(85, 20);
            this.txbPrecoServico.TabIndex = 16;
            // 
            // btnInserirServico
            // 
            this.btnInserirServico.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnInserirServico.ForeColor = System.Drawing.Color.White;
            this.btnInserirServico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInserirServico.Location = new System.Drawing.Point(422, 32);
            this.btnInserirServico.Name = "btnInserirServico";
            this.btnInserirServico.Size = new System.Drawing.Size(75, 26);
            this.btnInserirServico.TabIndex = 17;
            this.btnInserirServico.Text = "Inserir";
            this.btnInserirServico.UseVisualStyleBackColor = false;
            this.btnInserirServico.Click += new System.EventHandler(this.btnInserirServico_Click);
            // 
            // btnRemoverServico
            // 
            this.btnRemoverServico.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnRemoverServico.ForeColor = System.Drawing.Color.White;
            this.btnRemoverServico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoverServico.Location = new System.Drawing.Point(502, 32);
            this.btnRemoverServico.Name = "btnRemoverServico";
            this.btnRemoverServico.Size = new System.Drawing.Size(110, 26);
            this.btnRemoverServico.TabIndex = 18;
            this.btnRemoverServico.Text = "Remover serviço";
            this.btnRemoverServico.UseVisualStyleBackColor = false;
            this.btnRemoverServico.Click += new System.EventHandler(this.btnRemoverServico_Click);
            // 
            // lblDescricaoServico
            // 
            this.lblDescricaoServico.AutoSize = true;
            this.lblDescricaoServico.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblDescricaoServico.Location = new System.Drawing.Point(620, 38);
            this.lblDescricaoServico.Name = "lblDescricaoServico";
            this.lblDescricaoServico.Text = "";
            // 
            // dgvServicos
            // 
            this.dgvServicos.AllowUserToAddRows = false;
            this.dgvServicos.AllowUserToDeleteRows = false;
            this.dgvServicos.AllowUserToResizeRows = false;
            this.dgvServicos.BackgroundColor = System.Drawing.Color.White;
            this.dgvServicos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvServicos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodServico,
            this.colNomeServico,
            this.colQuantidadeServico,
            this.colPrecoVendaServico,
            this.colPrecoTotalServico,
            this.colDiasAlerta});
            this.dgvServicos.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgvServicos.Location = new System.Drawing.Point(8, 63);
            this.dgvServicos.MultiSelect = false;
            this.dgvServicos.Name = "dgvServicos";
            this.dgvServicos.ReadOnly = true;
            this.dgvServicos.RowHeadersVisible = false;
            this.dgvServicos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvServicos.Size = new System.Drawing.Size(858, 105);
            this.dgvServicos.TabIndex = 19;
            // 
            // colCodServico
            // 
            estilocolCodServico.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCodServico.DefaultCellStyle = estilocolCodServico;
            this.colCodServico.HeaderText = "Código";
            this.colCodServico.Name = "colCodServico";
            this.colCodServico.ReadOnly = true;
            this.colCodServico.Width = 60;
            // 
            // colNomeServico
            // 
            this.colNomeServico.HeaderText = "Serviço";
            this.colNomeServico.Name = "colNomeServico";
            this.colNomeServico.ReadOnly = true;
            this.colNomeServico.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // colQuantidadeServico
            // 
            estilocolQuantidadeServico.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colQuantidadeServico.DefaultCellStyle = estilocolQuantidadeServico;
            this.colQuantidadeServico.HeaderText = "Quantidade";
            this.colQuantidadeServico.Name = "colQuantidadeServico";
            this.colQuantidadeServico.ReadOnly = true;
            this.colQuantidadeServico.Width = 80;
            // 
            // colPrecoVendaServico
            // 
            estilocolPrecoVendaServico.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrecoVendaServico.DefaultCellStyle = estilocolPrecoVendaServico;
            this.colPrecoVendaServico.HeaderText = "Preço";
            this.colPrecoVendaServico.Name = "colPrecoVendaServico";
            this.colPrecoVendaServico.ReadOnly = true;
            this.colPrecoVendaServico.Width = 85;
            // 
            // colPrecoTotalServico
            // 
            estilocolPrecoTotalServico.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrecoTotalServico.DefaultCellStyle = estilocolPrecoTotalServico;
            this.colPrecoTotalServico.HeaderText = "Total";
            this.colPrecoTotalServico.Name = "colPrecoTotalServico";
            this.colPrecoTotalServico.ReadOnly = true;
            this.colPrecoTotalServico.Width = 95;
            // 
            // colDiasAlerta
            // 
            estilocolDiasAlerta.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDiasAlerta.DefaultCellStyle = estilocolDiasAlerta;
            this.colDiasAlerta.HeaderText = "Alerta (dias)";
            this.colDiasAlerta.Name = "colDiasAlerta";
            this.colDiasAlerta.ReadOnly = true;
            this.colDiasAlerta.Width = 80;
            // 
            // groupProdutos
            // 
            this.groupProdutos.Controls.Add(this.dgvItens);
            this.groupProdutos.Controls.Add(this.lblDescricaoProduto);
            this.groupProdutos.Controls.Add(this.btnRemover);
            this.groupProdutos.Controls.Add(this.btnInserir);
            this.groupProdutos.Controls.Add(this.txbPreco);
            this.groupProdutos.Controls.Add(this.label16);
            this.groupProdutos.Controls.Add(this.txbQuantidade);
            this.groupProdutos.Controls.Add(this.label15);
            this.groupProdutos.Controls.Add(this.txbProduto);
            this.groupProdutos.Controls.Add(this.label14);
            this.groupProdutos.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.groupProdutos.Location = new System.Drawing.Point(7, 358);
            this.groupProdutos.Name = "groupProdutos";
            this.groupProdutos.Size = new System.Drawing.Size(875, 200);
            this.groupProdutos.TabIndex = 20;
            this.groupProdutos.TabStop = false;
            this.groupProdutos.Text = "Produtos";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 20);
            this.label14.Name = "label14";
            this.label14.Text = "Produto (código, código de barras ou descrição)";
            // 
            // txbProduto
            // 
            this.txbProduto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbProduto.Location = new System.Drawing.Point(8, 35);
            this.txbProduto.Name = "txbProduto";
            this.txbProduto.Size = new System.Drawing.Size(230, 20);
            this.txbProduto.TabIndex = 21;
            this.txbProduto.Leave += new System.EventHandler(this.txbProduto_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(246, 20);
            this.label15.Name = "label15";
            this.label15.Text = "Quantidade";
            // 
            // txbQuantidade
            // 
            this.txbQuantidade.Location = new System.Drawing.Point(246, 35);
            this.txbQuantidade.Name = "txbQuantidade";
            this.txbQuantidade.Size = new System.Drawing.Size(75, 20);
            this.txbQuantidade.TabIndex = 22;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(329, 20);
            this.label16.Name = "label16";
            this.label16.Text = "Preço";
            // 
            // txbPreco
            // 
            this.txbPreco.Location = new System.Drawing.Point(329, 35);
            this.txbPreco.Name = "txbPreco";
            this.txbPreco.Size = new System.Drawing.Size(85, 20);
            this.txbPreco.TabIndex = 23;
            // 
            // btnInserir
            // 
            this.btnInserir.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnInserir.ForeColor = System.Drawing.Color.White;
            this.btnInserir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInserir.Location = new System.Drawing.Point(422, 32);
            this.btnInserir.Name = "btnInserir";
            this.btnInserir.Size = new System.Drawing.Size(75, 26);
            this.btnInserir.TabIndex = 24;
            this.btnInserir.Text = "Inserir";
            this.btnInserir.UseVisualStyleBackColor = false;
            this.btnInserir.Click += new System.EventHandler(this.btnInserir_Click);
            // 
            // btnRemover
            // 
            this.btnRemover.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnRemover.ForeColor = System.Drawing.Color.White;
            this.btnRemover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemover.Location = new System.Drawing.Point(502, 32);
            this.btnRemover.Name = "btnRemover";
            this.btnRemover.Size = new System.Drawing.Size(95, 26);
            this.btnRemover.TabIndex = 25;
            this.btnRemover.Text = "Remover item";
            this.btnRemover.UseVisualStyleBackColor = false;
            this.btnRemover.Click += new System.EventHandler(this.btnRemover_Click);
            // 
            // lblDescricaoProduto
            // 
            this.lblDescricaoProduto.AutoSize = true;
            this.lblDescricaoProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblDescricaoProduto.Location = new System.Drawing.Point(603, 38);
            this.lblDescricaoProduto.Name = "lblDescricaoProduto";
            this.lblDescricaoProduto.Text = "";
            // 
            // dgvItens
            // 
            this.dgvItens.AllowUserToAddRows = false;
            this.dgvItens.AllowUserToDeleteRows = false;
            this.dgvItens.AllowUserToResizeRows = false;
            this.dgvItens.BackgroundColor = System.Drawing.Color.White;
            this.dgvItens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem,
            this.colCodProduto,
            this.colNomeProduto,
            this.colUnidade,
            this.colQuantidade,
            this.colPrecoVenda,
            this.colPrecoTotal,
            this.colPrecoCusto,
            this.colEAN});
            this.dgvItens.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgvItens.Location = new System.Drawing.Point(8, 63);
            this.dgvItens.MultiSelect = false;
            this.dgvItens.Name = "dgvItens";
            this.dgvItens.ReadOnly = true;
            this.dgvItens.RowHeadersVisible = false;
            this.dgvItens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItens.Size = new System.Drawing.Size(858, 130);
            this.dgvItens.TabIndex = 26;
            // 
            // colItem
            // 
            estilocolItem.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colItem.DefaultCellStyle = estilocolItem;
            this.colItem.HeaderText = "Item";
            this.colItem.Name = "colItem";
            this.colItem.ReadOnly = true;
            this.colItem.Width = 40;
            // 
            // colCodProduto
            // 
            estilocolCodProduto.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCodProduto.DefaultCellStyle = estilocolCodProduto;
            this.colCodProduto.HeaderText = "Código";
            this.colCodProduto.Name = "colCodProduto";
            this.colCodProduto.ReadOnly = true;
            this.colCodProduto.Width = 60;
            // 
            // colNomeProduto
            // 
            this.colNomeProduto.HeaderText = "Produto";
            this.colNomeProduto.Name = "colNomeProduto";
            this.colNomeProduto.ReadOnly = true;
            this.colNomeProduto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // colUnidade
            // 
            estilocolUnidade.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colUnidade.DefaultCellStyle = estilocolUnidade;
            this.colUnidade.HeaderText = "Un.";
            this.colUnidade.Name = "colUnidade";
            this.colUnidade.ReadOnly = true;
            this.colUnidade.Width = 40;
            // 
            // colQuantidade
            // 
            estilocolQuantidade.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colQuantidade.DefaultCellStyle = estilocolQuantidade;
            this.colQuantidade.HeaderText = "Quantidade";
            this.colQuantidade.Name = "colQuantidade";
            this.colQuantidade.ReadOnly = true;
            this.colQuantidade.Width = 80;
            // 
            // colPrecoVenda
            // 
            estilocolPrecoVenda.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrecoVenda.DefaultCellStyle = estilocolPrecoVenda;
            this.colPrecoVenda.HeaderText = "Preço";
            this.colPrecoVenda.Name = "colPrecoVenda";
            this.colPrecoVenda.ReadOnly = true;
            this.colPrecoVenda.Width = 85;
            // 
            // colPrecoTotal
            // 
            estilocolPrecoTotal.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrecoTotal.DefaultCellStyle = estilocolPrecoTotal;
            this.colPrecoTotal.HeaderText = "Total";
            this.colPrecoTotal.Name = "colPrecoTotal";
            this.colPrecoTotal.ReadOnly = true;
            this.colPrecoTotal.Width = 95;
            // 
            // colPrecoCusto
            // 
            this.colPrecoCusto.HeaderText = "Custo";
            this.colPrecoCusto.Name = "colPrecoCusto";
            this.colPrecoCusto.ReadOnly = true;
            this.colPrecoCusto.Width = 10;
            this.colPrecoCusto.Visible = false;
            // 
            // colEAN
            // 
            this.colEAN.HeaderText = "EAN";
            this.colEAN.Name = "colEAN";
            this.colEAN.ReadOnly = true;
            this.colEAN.Width = 10;
            this.colEAN.Visible = false;
            // 
            // groupFechamento
            // 
            this.groupFechamento.Controls.Add(this.btnFecharOS);
            this.groupFechamento.Controls.Add(this.dateVencimento);
            this.groupFechamento.Controls.Add(this.label21);
            this.groupFechamento.Controls.Add(this.cmbFormaPagamento);
            this.groupFechamento.Controls.Add(this.label20);
            this.groupFechamento.Controls.Add(this.txbDescontoProduto);
            this.groupFechamento.Controls.Add(this.label19);
            this.groupFechamento.Controls.Add(this.txbDescontoServico);
            this.groupFechamento.Controls.Add(this.label18);
            this.groupFechamento.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.groupFechamento.Location = new System.Drawing.Point(7, 565);
            this.groupFechamento.Name = "groupFechamento";
            this.groupFechamento.Size = new System.Drawing.Size(600, 62);
            this.groupFechamento.TabIndex = 27;
            this.groupFechamento.TabStop = false;
            this.groupFechamento.Text = "Fechamento";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 18);
            this.label18.Name = "label18";
            this.label18.Text = "Desc. serviços";
            // 
            // txbDescontoServico
            // 
            this.txbDescontoServico.Location = new System.Drawing.Point(10, 33);
            this.txbDescontoServico.Name = "txbDescontoServico";
            this.txbDescontoServico.Size = new System.Drawing.Size(85, 20);
            this.txbDescontoServico.TabIndex = 28;
            this.txbDescontoServico.Leave += new System.EventHandler(this.txbDesconto_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(103, 18);
            this.label19.Name = "label19";
            this.label19.Text = "Desc. produtos";
            // 
            // txbDescontoProduto
            // 
            this.txbDescontoProduto.Location = new System.Drawing.Point(103, 33);
            this.txbDescontoProduto.Name = "txbDescontoProduto";
            this.txbDescontoProduto.Size = new System.Drawing.Size(85, 20);
            this.txbDescontoProduto.TabIndex = 29;
            this.txbDescontoProduto.Leave += new System.EventHandler(this.txbDesconto_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(196, 18);
            this.label20.Name = "label20";
            this.label20.Text = "Forma de pagamento";
            // 
            // cmbFormaPagamento
            // 
            this.cmbFormaPagamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormaPagamento.FormattingEnabled = true;
            this.cmbFormaPagamento.Items.AddRange(new object[] {
            "DIN - DINHEIRO",
            "CHV - CHEQUE A VISTA",
            "CHP - CHEQUE A PRAZO",
            "CRC - CARTÃO",
            "CRD - CREDIÁRIO",
            "PIX"});
            this.cmbFormaPagamento.Location = new System.Drawing.Point(196, 33);
            this.cmbFormaPagamento.Name = "cmbFormaPagamento";
            this.cmbFormaPagamento.Size = new System.Drawing.Size(170, 20);
            this.cmbFormaPagamento.TabIndex = 30;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(374, 18);
            this.label21.Name = "label21";
            this.label21.Text = "Vencimento";
            // 
            // dateVencimento
            // 
            this.dateVencimento.Location = new System.Drawing.Point(374, 33);
            this.dateVencimento.Name = "dateVencimento";
            this.dateVencimento.Size = new System.Drawing.Size(90, 20);
            this.dateVencimento.TabIndex = 31;
            // 
            // btnFecharOS
            // 
            this.btnFecharOS.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnFecharOS.ForeColor = System.Drawing.Color.White;
            this.btnFecharOS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFecharOS.Location = new System.Drawing.Point(474, 28);
            this.btnFecharOS.Name = "btnFecharOS";
            this.btnFecharOS.Size = new System.Drawing.Size(110, 28);
            this.btnFecharOS.TabIndex = 32;
            this.btnFecharOS.Text = "Fechar OS";
            this.btnFecharOS.UseVisualStyleBackColor = false;
            this.btnFecharOS.Click += new System.EventHandler(this.toolFecharOS_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.lblTotal.Location = new System.Drawing.Point(615, 565);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(267, 62);
            this.lblTotal.Text = "Total: R$ 0,00";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OrdemServico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(920, 700);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.groupFechamento);
            this.Controls.Add(this.groupProdutos);
            this.Controls.Add(this.groupServicos);
            this.Controls.Add(this.txbDescricaoServico);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txbKmFinal);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txbKmInicial);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txbPlaca);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txbNomeCliente);
            this.Controls.Add(this.txbCodCliente);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbVendedor);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txbStatus);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbData);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "OrdemServico";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ordem de Serviço";
            this.Load += new System.EventHandler(this.OrdemServico_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrdemServico_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupServicos.ResumeLayout(false);
            this.groupServicos.PerformLayout();
            this.groupProdutos.ResumeLayout(false);
            this.groupProdutos.PerformLayout();
            this.groupFechamento.ResumeLayout(false);
            this.groupFechamento.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServicos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItens)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolGravar;
        private System.Windows.Forms.ToolStripButton toolBuscar;
        private System.Windows.Forms.ToolStripButton toolExcluir;
        private System.Windows.Forms.ToolStripButton toolLimpar;
        private System.Windows.Forms.ToolStripButton toolFecharOS;
        private System.Windows.Forms.ToolStripButton toolImprimir;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salvarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excluirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buscarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sairToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel8;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel toolUsuariodata;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblLateral;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbCodigo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbData;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbVendedor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbCodCliente;
        private System.Windows.Forms.TextBox txbNomeCliente;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbPlaca;
        private System.Windows.Forms.Label label7;
        private txtInteiro txbKmInicial;
        private System.Windows.Forms.Label label8;
        private txtInteiro txbKmFinal;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txbDescricaoServico;
        private System.Windows.Forms.GroupBox groupServicos;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbServico;
        private System.Windows.Forms.Label label11;
        private txtQtd txbQuantidadeServico;
        private System.Windows.Forms.Label label12;
        private txtValor txbPrecoServico;
        private System.Windows.Forms.Button btnInserirServico;
        private System.Windows.Forms.Button btnRemoverServico;
        private System.Windows.Forms.Label lblDescricaoServico;
        private System.Windows.Forms.DataGridView dgvServicos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodServico;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomeServico;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantidadeServico;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecoVendaServico;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecoTotalServico;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiasAlerta;
        private System.Windows.Forms.GroupBox groupProdutos;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txbProduto;
        private System.Windows.Forms.Label label15;
        private txtQtd txbQuantidade;
        private System.Windows.Forms.Label label16;
        private txtValor txbPreco;
        private System.Windows.Forms.Button btnInserir;
        private System.Windows.Forms.Button btnRemover;
        private System.Windows.Forms.Label lblDescricaoProduto;
        private System.Windows.Forms.DataGridView dgvItens;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodProduto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomeProduto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecoVenda;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecoTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecoCusto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEAN;
        private System.Windows.Forms.GroupBox groupFechamento;
        private System.Windows.Forms.Label label18;
        private txtValor txbDescontoServico;
        private System.Windows.Forms.Label label19;
        private txtValor txbDescontoProduto;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbFormaPagamento;
        private System.Windows.Forms.Label label21;
        private txtData dateVencimento;
        private System.Windows.Forms.Button btnFecharOS;
        private System.Windows.Forms.Label lblTotal;
    }
}
