namespace Principal
{
    partial class AcertoEstoque
    {
        private System.Windows.Forms.TextBox txbProduto;
        private System.Windows.Forms.TextBox txbCodProduto;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salvarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sairToolStripMenuItem;
        private System.Windows.Forms.BindingSource tipoBindingSource;
        private crmDataSet crmDataSet;
        private crmDataSetTableAdapters.TipoTableAdapter tipoTableAdapter;
        private crmDataSetTableAdapters.TableAdapterManager tableAdapterManager;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioSaida;
        private System.Windows.Forms.RadioButton radioEntrada;
        private System.Windows.Forms.RadioButton radioAtual;
        private txtQtd txbQuantidade;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnGravar;
        private txtQtd txbEstoqueAtual;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label4;
        private txtQtd lblTipo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblEstoqueCongelado;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblTituloTela;
        private System.Windows.Forms.Label lblSubTituloTela;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.Panel cardProduto;
        private System.Windows.Forms.Label lblCardProdutoTitulo;
        private System.Windows.Forms.Label lblCardProdutoSubtitulo;
        private System.Windows.Forms.Panel cardMovimento;
        private System.Windows.Forms.Label lblCardMovimentoTitulo;
        private System.Windows.Forms.Label lblAjudaMovimento;
        private System.Windows.Forms.Panel cardEstoque;
        private System.Windows.Forms.Label lblCardEstoqueTitulo;
        private System.Windows.Forms.Panel cardQuantidade;
        private System.Windows.Forms.Label lblCardQuantidadeTitulo;
        private System.Windows.Forms.Panel panelRodape;
        private System.Windows.Forms.Label lblAtalhoSalvar;
        private System.Windows.Forms.Label lblAtalhoSair;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.CheckBox chkOpcaoPadrao;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcertoEstoque));
            this.txbProduto = new System.Windows.Forms.TextBox();
            this.txbCodProduto = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tipoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.crmDataSet = new Principal.crmDataSet();
            this.tipoTableAdapter = new Principal.crmDataSetTableAdapters.TipoTableAdapter();
            this.tableAdapterManager = new Principal.crmDataSetTableAdapters.TableAdapterManager();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioAtual = new System.Windows.Forms.RadioButton();
            this.radioSaida = new System.Windows.Forms.RadioButton();
            this.radioEntrada = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnGravar = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txbEstoqueAtual = new Principal.txtQtd();
            this.txbQuantidade = new Principal.txtQtd();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTipo = new Principal.txtQtd();
            this.label5 = new System.Windows.Forms.Label();
            this.lblEstoqueCongelado = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblTituloTela = new System.Windows.Forms.Label();
            this.lblSubTituloTela = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.cardProduto = new System.Windows.Forms.Panel();
            this.lblCardProdutoTitulo = new System.Windows.Forms.Label();
            this.lblCardProdutoSubtitulo = new System.Windows.Forms.Label();
            this.cardMovimento = new System.Windows.Forms.Panel();
            this.chkOpcaoPadrao = new System.Windows.Forms.CheckBox();
            this.lblCardMovimentoTitulo = new System.Windows.Forms.Label();
            this.cardEstoque = new System.Windows.Forms.Panel();
            this.lblCardEstoqueTitulo = new System.Windows.Forms.Label();
            this.cardQuantidade = new System.Windows.Forms.Panel();
            this.lblCardQuantidadeTitulo = new System.Windows.Forms.Label();
            this.panelRodape = new System.Windows.Forms.Panel();
            this.lblAtalhoSalvar = new System.Windows.Forms.Label();
            this.lblAtalhoSair = new System.Windows.Forms.Label();
            this.lblAjudaMovimento = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tipoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crmDataSet)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.cardProduto.SuspendLayout();
            this.cardMovimento.SuspendLayout();
            this.cardEstoque.SuspendLayout();
            this.cardQuantidade.SuspendLayout();
            this.panelRodape.SuspendLayout();
            this.SuspendLayout();
            // 
            // txbProduto
            // 
            this.txbProduto.BackColor = System.Drawing.Color.White;
            this.txbProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbProduto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbProduto.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txbProduto.ForeColor = System.Drawing.Color.FromArgb(30, 45, 55);
            this.txbProduto.Location = new System.Drawing.Point(142, 53);
            this.txbProduto.Name = "txbProduto";
            this.txbProduto.Size = new System.Drawing.Size(326, 25);
            this.txbProduto.TabIndex = 0;
            this.txbProduto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbProduto_KeyDown);
            this.txbProduto.Leave += new System.EventHandler(this.txbProduto_Leave);
            // 
            // txbCodProduto
            // 
            this.txbCodProduto.BackColor = System.Drawing.Color.FromArgb(225, 240, 245);
            this.txbCodProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbCodProduto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbCodProduto.Enabled = false;
            this.txbCodProduto.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.txbCodProduto.ForeColor = System.Drawing.Color.FromArgb(20, 80, 100);
            this.txbCodProduto.Location = new System.Drawing.Point(77, 53);
            this.txbCodProduto.Name = "txbCodProduto";
            this.txbCodProduto.Size = new System.Drawing.Size(65, 25);
            this.txbCodProduto.TabIndex = 102;
            this.txbCodProduto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Bold);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(70, 80, 90);
            this.label17.Location = new System.Drawing.Point(17, 57);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(52, 15);
            this.label17.TabIndex = 2;
            this.label17.Text = "Produto";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel4});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.statusStrip1.Size = new System.Drawing.Size(117, 22);
            this.statusStrip1.TabIndex = 104;
            this.statusStrip1.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(53, 17);
            this.toolStripStatusLabel1.Text = "F3 Salvar";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(49, 17);
            this.toolStripStatusLabel4.Text = "ESC Sair";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(531, 21);
            this.menuStrip1.TabIndex = 109;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salvarToolStripMenuItem,
            this.sairToolStripMenuItem});
            this.menuToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new System.Drawing.Size(56, 17);
            this.menuToolStripMenuItem.Text = "Acesso";
            // 
            // salvarToolStripMenuItem
            // 
            this.salvarToolStripMenuItem.Name = "salvarToolStripMenuItem";
            this.salvarToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.salvarToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.salvarToolStripMenuItem.Text = "Salvar";
            this.salvarToolStripMenuItem.Click += new System.EventHandler(this.salvarToolStripMenuItem_Click);
            // 
            // sairToolStripMenuItem
            // 
            this.sairToolStripMenuItem.Name = "sairToolStripMenuItem";
            this.sairToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.sairToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.sairToolStripMenuItem.Text = "Sair";
            // 
            // tipoBindingSource
            // 
            this.tipoBindingSource.DataMember = "Tipo";
            this.tipoBindingSource.DataSource = this.crmDataSet;
            // 
            // crmDataSet
            // 
            this.crmDataSet.DataSetName = "crmDataSet";
            this.crmDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tipoTableAdapter
            // 
            this.tipoTableAdapter.ClearBeforeFill = true;
            // 
            // tableAdapterManager
            // 
            this.tableAdapterManager.AcompanhamentocTableAdapter = null;
            this.tableAdapterManager.AcompanhamentodTableAdapter = null;
            this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager.ClienteTableAdapter = null;
            this.tableAdapterManager.EmpresaTableAdapter = null;
            this.tableAdapterManager.SituacaoTableAdapter = null;
            this.tableAdapterManager.TipoTableAdapter = this.tipoTableAdapter;
            this.tableAdapterManager.UpdateOrder = Principal.crmDataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.radioAtual);
            this.groupBox1.Controls.Add(this.radioSaida);
            this.groupBox1.Controls.Add(this.radioEntrada);
            this.groupBox1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(70, 80, 90);
            this.groupBox1.Location = new System.Drawing.Point(17, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(197, 54);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Operação";
            // 
            // radioAtual
            // 
            this.radioAtual.AutoSize = true;
            this.radioAtual.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.radioAtual.ForeColor = System.Drawing.Color.FromArgb(1, 120, 180);
            this.radioAtual.Location = new System.Drawing.Point(133, 23);
            this.radioAtual.Name = "radioAtual";
            this.radioAtual.Size = new System.Drawing.Size(54, 19);
            this.radioAtual.TabIndex = 4;
            this.radioAtual.TabStop = true;
            this.radioAtual.Text = "Atual";
            this.radioAtual.UseVisualStyleBackColor = true;
            this.radioAtual.Click += new System.EventHandler(this.radioAtual_Click);
            // 
            // radioSaida
            // 
            this.radioSaida.AutoSize = true;
            this.radioSaida.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.radioSaida.ForeColor = System.Drawing.Color.FromArgb(180, 60, 60);
            this.radioSaida.Location = new System.Drawing.Point(77, 23);
            this.radioSaida.Name = "radioSaida";
            this.radioSaida.Size = new System.Drawing.Size(54, 19);
            this.radioSaida.TabIndex = 3;
            this.radioSaida.TabStop = true;
            this.radioSaida.Text = "Saída";
            this.radioSaida.UseVisualStyleBackColor = true;
            this.radioSaida.Click += new System.EventHandler(this.radioSaida_Click);
            // 
            // radioEntrada
            // 
            this.radioEntrada.AutoSize = true;
            this.radioEntrada.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.radioEntrada.ForeColor = System.Drawing.Color.FromArgb(0, 120, 80);
            this.radioEntrada.Location = new System.Drawing.Point(12, 23);
            this.radioEntrada.Name = "radioEntrada";
            this.radioEntrada.Size = new System.Drawing.Size(67, 19);
            this.radioEntrada.TabIndex = 2;
            this.radioEntrada.TabStop = true;
            this.radioEntrada.Text = "Entrada";
            this.radioEntrada.UseVisualStyleBackColor = true;
            this.radioEntrada.Click += new System.EventHandler(this.radioEntrada_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(70, 80, 90);
            this.label2.Location = new System.Drawing.Point(5, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Quantidade";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(245, 252, 255);
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(70, 85, 95);
            this.label1.Location = new System.Drawing.Point(236, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(242, 54);
            this.label1.TabIndex = 2;
            this.label1.Text = "Entrada: soma ao estoque atual\r\nSaída: baixa do estoque atual\r\nAtual: substitui o" +
    " estoque pelo valor digitado";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnGravar
            // 
            this.btnGravar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnGravar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGravar.FlatAppearance.BorderSize = 0;
            this.btnGravar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGravar.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnGravar.ForeColor = System.Drawing.Color.White;
            this.btnGravar.Location = new System.Drawing.Point(156, 35);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(75, 28);
            this.btnGravar.TabIndex = 111;
            this.btnGravar.Text = "GRAVAR";
            this.btnGravar.UseVisualStyleBackColor = false;
            this.btnGravar.Click += new System.EventHandler(this.salvarToolStripMenuItem_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(70, 80, 90);
            this.label3.Location = new System.Drawing.Point(5, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 15);
            this.label3.TabIndex = 1;
            this.label3.Text = "Estoque atual";
            // 
            // txbEstoqueAtual
            // 
            this.txbEstoqueAtual.BackColor = System.Drawing.Color.FromArgb(240, 243, 245);
            this.txbEstoqueAtual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbEstoqueAtual.Enabled = false;
            this.txbEstoqueAtual.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.txbEstoqueAtual.ForeColor = System.Drawing.Color.FromArgb(30, 55, 70);
            this.txbEstoqueAtual.Location = new System.Drawing.Point(90, 36);
            this.txbEstoqueAtual.Name = "txbEstoqueAtual";
            this.txbEstoqueAtual.Size = new System.Drawing.Size(77, 27);
            this.txbEstoqueAtual.TabIndex = 112;
            this.txbEstoqueAtual.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txbQuantidade
            // 
            this.txbQuantidade.BackColor = System.Drawing.Color.FromArgb(255, 251, 225);
            this.txbQuantidade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbQuantidade.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.txbQuantidade.ForeColor = System.Drawing.Color.FromArgb(30, 55, 70);
            this.txbQuantidade.Location = new System.Drawing.Point(81, 35);
            this.txbQuantidade.Name = "txbQuantidade";
            this.txbQuantidade.Size = new System.Drawing.Size(73, 29);
            this.txbQuantidade.TabIndex = 4;
            this.txbQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(509, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(22, 376);
            this.panel3.TabIndex = 625;
            this.panel3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(3, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 112);
            this.label4.TabIndex = 0;
            this.label4.Text = "E\r\nS\r\nT\r\nO\r\nQ\r\nU\r\nE";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTipo
            // 
            this.lblTipo.BackColor = System.Drawing.Color.FromArgb(230, 250, 245);
            this.lblTipo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTipo.Enabled = false;
            this.lblTipo.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold);
            this.lblTipo.ForeColor = System.Drawing.Color.FromArgb(0, 120, 80);
            this.lblTipo.Location = new System.Drawing.Point(0, 0);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(0, 34);
            this.lblTipo.TabIndex = 626;
            this.lblTipo.Text = "ENTRADA";
            this.lblTipo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lblTipo.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 13);
            this.label5.TabIndex = 627;
            this.label5.Visible = false;
            // 
            // lblEstoqueCongelado
            // 
            this.lblEstoqueCongelado.AutoSize = true;
            this.lblEstoqueCongelado.BackColor = System.Drawing.Color.FromArgb(220, 53, 69);
            this.lblEstoqueCongelado.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblEstoqueCongelado.ForeColor = System.Drawing.Color.White;
            this.lblEstoqueCongelado.Location = new System.Drawing.Point(158, 39);
            this.lblEstoqueCongelado.Name = "lblEstoqueCongelado";
            this.lblEstoqueCongelado.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.lblEstoqueCongelado.Size = new System.Drawing.Size(89, 21);
            this.lblEstoqueCongelado.TabIndex = 113;
            this.lblEstoqueCongelado.Text = "CONGELADO";
            this.lblEstoqueCongelado.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0, 0);
            this.panel1.TabIndex = 628;
            this.panel1.Visible = false;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panelHeader.Controls.Add(this.lblTituloTela);
            this.panelHeader.Controls.Add(this.lblSubTituloTela);
            this.panelHeader.Controls.Add(this.toolStrip1);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(509, 60);
            this.panelHeader.TabIndex = 1;
            // 
            // lblTituloTela
            // 
            this.lblTituloTela.AutoSize = true;
            this.lblTituloTela.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblTituloTela.ForeColor = System.Drawing.Color.White;
            this.lblTituloTela.Location = new System.Drawing.Point(19, 3);
            this.lblTituloTela.Name = "lblTituloTela";
            this.lblTituloTela.Size = new System.Drawing.Size(224, 32);
            this.lblTituloTela.TabIndex = 0;
            this.lblTituloTela.Text = "Acerto de Estoque";
            // 
            // lblSubTituloTela
            // 
            this.lblSubTituloTela.AutoSize = true;
            this.lblSubTituloTela.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.lblSubTituloTela.ForeColor = System.Drawing.Color.FromArgb(220, 250, 255);
            this.lblSubTituloTela.Location = new System.Drawing.Point(21, 34);
            this.lblSubTituloTela.Name = "lblSubTituloTela";
            this.lblSubTituloTela.Size = new System.Drawing.Size(355, 17);
            this.lblSubTituloTela.TabIndex = 1;
            this.lblSubTituloTela.Text = "Controle entradas, saídas e ajuste manual do estoque atual";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.toolStrip1.Location = new System.Drawing.Point(22, 9);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(102, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // panelContainer
            // 
            this.panelContainer.BackColor = System.Drawing.Color.FromArgb(21, 100, 148);
            this.panelContainer.Controls.Add(this.cardProduto);
            this.panelContainer.Controls.Add(this.cardMovimento);
            this.panelContainer.Controls.Add(this.cardEstoque);
            this.panelContainer.Controls.Add(this.cardQuantidade);
            this.panelContainer.Controls.Add(this.panelRodape);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(0, 60);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Padding = new System.Windows.Forms.Padding(17);
            this.panelContainer.Size = new System.Drawing.Size(509, 316);
            this.panelContainer.TabIndex = 0;
            // 
            // cardProduto
            // 
            this.cardProduto.BackColor = System.Drawing.Color.White;
            this.cardProduto.Controls.Add(this.lblCardProdutoTitulo);
            this.cardProduto.Controls.Add(this.lblCardProdutoSubtitulo);
            this.cardProduto.Controls.Add(this.label17);
            this.cardProduto.Controls.Add(this.txbCodProduto);
            this.cardProduto.Controls.Add(this.txbProduto);
            this.cardProduto.Location = new System.Drawing.Point(8, 12);
            this.cardProduto.Name = "cardProduto";
            this.cardProduto.Padding = new System.Windows.Forms.Padding(14);
            this.cardProduto.Size = new System.Drawing.Size(494, 87);
            this.cardProduto.TabIndex = 0;
            // 
            // lblCardProdutoTitulo
            // 
            this.lblCardProdutoTitulo.AutoSize = true;
            this.lblCardProdutoTitulo.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblCardProdutoTitulo.ForeColor = System.Drawing.Color.FromArgb(30, 55, 70);
            this.lblCardProdutoTitulo.Location = new System.Drawing.Point(14, 10);
            this.lblCardProdutoTitulo.Name = "lblCardProdutoTitulo";
            this.lblCardProdutoTitulo.Size = new System.Drawing.Size(83, 20);
            this.lblCardProdutoTitulo.TabIndex = 0;
            this.lblCardProdutoTitulo.Text = "1. Produto";
            // 
            // lblCardProdutoSubtitulo
            // 
            this.lblCardProdutoSubtitulo.AutoSize = true;
            this.lblCardProdutoSubtitulo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblCardProdutoSubtitulo.ForeColor = System.Drawing.Color.FromArgb(110, 125, 135);
            this.lblCardProdutoSubtitulo.Location = new System.Drawing.Point(15, 31);
            this.lblCardProdutoSubtitulo.Name = "lblCardProdutoSubtitulo";
            this.lblCardProdutoSubtitulo.Size = new System.Drawing.Size(345, 15);
            this.lblCardProdutoSubtitulo.TabIndex = 1;
            this.lblCardProdutoSubtitulo.Text = "Digite o código, descrição ou utilize o leitor de código de barras.";
            // 
            // cardMovimento
            // 
            this.cardMovimento.BackColor = System.Drawing.Color.White;
            this.cardMovimento.Controls.Add(this.chkOpcaoPadrao);
            this.cardMovimento.Controls.Add(this.lblCardMovimentoTitulo);
            this.cardMovimento.Controls.Add(this.groupBox1);
            this.cardMovimento.Controls.Add(this.label1);
            this.cardMovimento.Location = new System.Drawing.Point(8, 105);
            this.cardMovimento.Name = "cardMovimento";
            this.cardMovimento.Padding = new System.Windows.Forms.Padding(14);
            this.cardMovimento.Size = new System.Drawing.Size(494, 104);
            this.cardMovimento.TabIndex = 1;
            // 
            // chkOpcaoPadrao
            // 
            this.chkOpcaoPadrao.AutoSize = true;
            this.chkOpcaoPadrao.Location = new System.Drawing.Point(6, 85);
            this.chkOpcaoPadrao.Name = "chkOpcaoPadrao";
            this.chkOpcaoPadrao.Size = new System.Drawing.Size(228, 17);
            this.chkOpcaoPadrao.TabIndex = 3;
            this.chkOpcaoPadrao.Text = "Deixar tipo de movimentação como padrão";
            this.chkOpcaoPadrao.UseVisualStyleBackColor = true;
            this.chkOpcaoPadrao.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkOpcaoPadrao_MouseClick);
            // 
            // lblCardMovimentoTitulo
            // 
            this.lblCardMovimentoTitulo.AutoSize = true;
            this.lblCardMovimentoTitulo.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblCardMovimentoTitulo.ForeColor = System.Drawing.Color.FromArgb(30, 55, 70);
            this.lblCardMovimentoTitulo.Location = new System.Drawing.Point(14, 10);
            this.lblCardMovimentoTitulo.Name = "lblCardMovimentoTitulo";
            this.lblCardMovimentoTitulo.Size = new System.Drawing.Size(186, 20);
            this.lblCardMovimentoTitulo.TabIndex = 0;
            this.lblCardMovimentoTitulo.Text = "2. Tipo de movimentação";
            // 
            // cardEstoque
            // 
            this.cardEstoque.BackColor = System.Drawing.Color.White;
            this.cardEstoque.Controls.Add(this.lblCardEstoqueTitulo);
            this.cardEstoque.Controls.Add(this.label3);
            this.cardEstoque.Controls.Add(this.txbEstoqueAtual);
            this.cardEstoque.Controls.Add(this.lblEstoqueCongelado);
            this.cardEstoque.Location = new System.Drawing.Point(8, 215);
            this.cardEstoque.Name = "cardEstoque";
            this.cardEstoque.Padding = new System.Windows.Forms.Padding(14);
            this.cardEstoque.Size = new System.Drawing.Size(240, 75);
            this.cardEstoque.TabIndex = 2;
            // 
            // lblCardEstoqueTitulo
            // 
            this.lblCardEstoqueTitulo.AutoSize = true;
            this.lblCardEstoqueTitulo.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblCardEstoqueTitulo.ForeColor = System.Drawing.Color.FromArgb(30, 55, 70);
            this.lblCardEstoqueTitulo.Location = new System.Drawing.Point(14, 10);
            this.lblCardEstoqueTitulo.Name = "lblCardEstoqueTitulo";
            this.lblCardEstoqueTitulo.Size = new System.Drawing.Size(77, 19);
            this.lblCardEstoqueTitulo.TabIndex = 0;
            this.lblCardEstoqueTitulo.Text = "3. Estoque";
            // 
            // cardQuantidade
            // 
            this.cardQuantidade.BackColor = System.Drawing.Color.White;
            this.cardQuantidade.Controls.Add(this.lblCardQuantidadeTitulo);
            this.cardQuantidade.Controls.Add(this.label2);
            this.cardQuantidade.Controls.Add(this.txbQuantidade);
            this.cardQuantidade.Controls.Add(this.btnGravar);
            this.cardQuantidade.Location = new System.Drawing.Point(254, 215);
            this.cardQuantidade.Name = "cardQuantidade";
            this.cardQuantidade.Padding = new System.Windows.Forms.Padding(14);
            this.cardQuantidade.Size = new System.Drawing.Size(248, 75);
            this.cardQuantidade.TabIndex = 3;
            // 
            // lblCardQuantidadeTitulo
            // 
            this.lblCardQuantidadeTitulo.AutoSize = true;
            this.lblCardQuantidadeTitulo.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblCardQuantidadeTitulo.ForeColor = System.Drawing.Color.FromArgb(30, 55, 70);
            this.lblCardQuantidadeTitulo.Location = new System.Drawing.Point(14, 10);
            this.lblCardQuantidadeTitulo.Name = "lblCardQuantidadeTitulo";
            this.lblCardQuantidadeTitulo.Size = new System.Drawing.Size(140, 19);
            this.lblCardQuantidadeTitulo.TabIndex = 0;
            this.lblCardQuantidadeTitulo.Text = "4. Confirmar acerto";
            // 
            // panelRodape
            // 
            this.panelRodape.BackColor = System.Drawing.Color.FromArgb(225, 242, 247);
            this.panelRodape.Controls.Add(this.lblAtalhoSalvar);
            this.panelRodape.Controls.Add(this.lblAtalhoSair);
            this.panelRodape.Location = new System.Drawing.Point(19, 392);
            this.panelRodape.Name = "panelRodape";
            this.panelRodape.Size = new System.Drawing.Size(494, 35);
            this.panelRodape.TabIndex = 4;
            // 
            // lblAtalhoSalvar
            // 
            this.lblAtalhoSalvar.AutoSize = true;
            this.lblAtalhoSalvar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblAtalhoSalvar.ForeColor = System.Drawing.Color.FromArgb(40, 80, 95);
            this.lblAtalhoSalvar.Location = new System.Drawing.Point(15, 10);
            this.lblAtalhoSalvar.Name = "lblAtalhoSalvar";
            this.lblAtalhoSalvar.Size = new System.Drawing.Size(60, 15);
            this.lblAtalhoSalvar.TabIndex = 0;
            this.lblAtalhoSalvar.Text = "F3  Salvar";
            // 
            // lblAtalhoSair
            // 
            this.lblAtalhoSair.AutoSize = true;
            this.lblAtalhoSair.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblAtalhoSair.ForeColor = System.Drawing.Color.FromArgb(40, 80, 95);
            this.lblAtalhoSair.Location = new System.Drawing.Point(103, 10);
            this.lblAtalhoSair.Name = "lblAtalhoSair";
            this.lblAtalhoSair.Size = new System.Drawing.Size(54, 15);
            this.lblAtalhoSair.TabIndex = 1;
            this.lblAtalhoSair.Text = "ESC  Sair";
            // 
            // lblAjudaMovimento
            // 
            this.lblAjudaMovimento.Location = new System.Drawing.Point(0, 0);
            this.lblAjudaMovimento.Name = "lblAjudaMovimento";
            this.lblAjudaMovimento.Size = new System.Drawing.Size(100, 23);
            this.lblAjudaMovimento.TabIndex = 0;
            // 
            // AcertoEstoque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 248, 251);
            this.ClientSize = new System.Drawing.Size(531, 376);
            this.Controls.Add(this.panelContainer);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "AcertoEstoque";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Acerto de Estoque";
            this.Load += new System.EventHandler(this.AcertoEstoque_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AcertoEstoque_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AcertoEstoque_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.tipoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crmDataSet)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelContainer.ResumeLayout(false);
            this.cardProduto.ResumeLayout(false);
            this.cardProduto.PerformLayout();
            this.cardMovimento.ResumeLayout(false);
            this.cardMovimento.PerformLayout();
            this.cardEstoque.ResumeLayout(false);
            this.cardEstoque.PerformLayout();
            this.cardQuantidade.ResumeLayout(false);
            this.cardQuantidade.PerformLayout();
            this.panelRodape.ResumeLayout(false);
            this.panelRodape.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
