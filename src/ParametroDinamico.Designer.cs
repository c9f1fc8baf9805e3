namespace Principal
{
    partial class ParametroDinamico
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
            System.Windows.Forms.DataGridViewCellStyle estilocolCodEmp = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolGravar = new System.Windows.Forms.ToolStripButton();
            this.toolBuscar = new System.Windows.Forms.ToolStripButton();
            this.toolExcluir = new System.Windows.Forms.ToolStripButton();
            this.toolLimpar = new System.Windows.Forms.ToolStripButton();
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
            this.groupFiltros = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbEmpresa = new txtInteiro();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbGrupo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbPesquisa = new System.Windows.Forms.TextBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.dgvParametros = new System.Windows.Forms.DataGridView();
            this.colCodEmp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGrupo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParametro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValorPadrao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUltimaGravacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupEdicao = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbParametro = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbValor = new System.Windows.Forms.TextBox();
            this.btnPadrao = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txbDescricaoParametro = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupFiltros.SuspendLayout();
            this.groupEdicao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParametros)).BeginInit();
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
            this.toolLimpar});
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
            this.panel3.Size = new System.Drawing.Size(25, 560);
            this.panel3.TabIndex = 1;
            // 
            // lblLateral
            // 
            this.lblLateral.AutoSize = true;
            this.lblLateral.ForeColor = System.Drawing.Color.White;
            this.lblLateral.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.lblLateral.Location = new System.Drawing.Point(4, 40);
            this.lblLateral.Name = "lblLateral";
            this.lblLateral.Text = "P\r\nA\r\nR\r\nÂ\r\nM\r\nE\r\nT\r\nR\r\nO\r\nS";
            this.lblLateral.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupFiltros
            // 
            this.groupFiltros.Controls.Add(this.btnPesquisar);
            this.groupFiltros.Controls.Add(this.txbPesquisa);
            this.groupFiltros.Controls.Add(this.label3);
            this.groupFiltros.Controls.Add(this.cmbGrupo);
            this.groupFiltros.Controls.Add(this.label2);
            this.groupFiltros.Controls.Add(this.txbEmpresa);
            this.groupFiltros.Controls.Add(this.label1);
            this.groupFiltros.Location = new System.Drawing.Point(7, 30);
            this.groupFiltros.Name = "groupFiltros";
            this.groupFiltros.Size = new System.Drawing.Size(850, 58);
            this.groupFiltros.TabIndex = 2;
            this.groupFiltros.TabStop = false;
            this.groupFiltros.Text = "Filtros";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Empresa";
            // 
            // txbEmpresa
            // 
            this.txbEmpresa.Location = new System.Drawing.Point(10, 30);
            this.txbEmpresa.Name = "txbEmpresa";
            this.txbEmpresa.Size = new System.Drawing.Size(60, 20);
            this.txbEmpresa.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(78, 15);
            this.label2.Name = "label2";
            this.label2.Text = "Grupo";
            // 
            // cmbGrupo
            // 
            this.cmbGrupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupo.FormattingEnabled = true;
            this.cmbGrupo.Location = new System.Drawing.Point(78, 30);
            this.cmbGrupo.Name = "cmbGrupo";
            this.cmbGrupo.Size = new System.Drawing.Size(180, 20);
            this.cmbGrupo.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(266, 15);
            this.label3.Name = "label3";
            this.label3.Text = "Parâmetro ou descrição contém";
            // 
            // txbPesquisa
            // 
            this.txbPesquisa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbPesquisa.Location = new System.Drawing.Point(266, 30);
            this.txbPesquisa.Name = "txbPesquisa";
            this.txbPesquisa.Size = new System.Drawing.Size(300, 20);
            this.txbPesquisa.TabIndex = 5;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnPesquisar.ForeColor = System.Drawing.Color.White;
            this.btnPesquisar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisar.Location = new System.Drawing.Point(580, 26);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(90, 26);
            this.btnPesquisar.TabIndex = 6;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = false;
            this.btnPesquisar.Click += new System.EventHandler(this.buscarToolStripMenuItem_Click);
            // 
            // dgvParametros
            // 
            this.dgvParametros.AllowUserToAddRows = false;
            this.dgvParametros.AllowUserToDeleteRows = false;
            this.dgvParametros.AllowUserToResizeRows = false;
            this.dgvParametros.BackgroundColor = System.Drawing.Color.White;
            this.dgvParametros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParametros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodEmp,
            this.colGrupo,
            this.colParametro,
            this.colValor,
            this.colValorPadrao,
            this.colDescricao,
            this.colUltimaGravacao});
            this.dgvParametros.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgvParametros.Location = new System.Drawing.Point(7, 95);
            this.dgvParametros.MultiSelect = false;
            this.dgvParametros.Name = "dgvParametros";
            this.dgvParametros.ReadOnly = true;
            this.dgvParametros.RowHeadersVisible = false;
            this.dgvParametros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvParametros.Size = new System.Drawing.Size(850, 300);
            this.dgvParametros.TabIndex = 7;
            this.dgvParametros.SelectionChanged += new System.EventHandler(this.dgvParametros_SelectionChanged);
            // 
            // colCodEmp
            // 
            estilocolCodEmp.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCodEmp.DefaultCellStyle = estilocolCodEmp;
            this.colCodEmp.HeaderText = "Empresa";
            this.colCodEmp.Name = "colCodEmp";
            this.colCodEmp.ReadOnly = true;
            this.colCodEmp.Width = 55;
            // 
            // colGrupo
            // 
            this.colGrupo.HeaderText = "Grupo";
            this.colGrupo.Name = "colGrupo";
            this.colGrupo.ReadOnly = true;
            this.colGrupo.Width = 110;
            // 
            // colParametro
            // 
            this.colParametro.HeaderText = "Parâmetro";
            this.colParametro.Name = "colParametro";
            this.colParametro.ReadOnly = true;
            this.colParametro.Width = 230;
            // 
            // colValor
            // 
            this.colValor.HeaderText = "Valor";
            this.colValor.Name = "colValor";
            this.colValor.ReadOnly = true;
            this.colValor.Width = 110;
            // 
            // colValorPadrao
            // 
            this.colValorPadrao.HeaderText = "Padrão";
            this.colValorPadrao.Name = "colValorPadrao";
            this.colValorPadrao.ReadOnly = true;
            this.colValorPadrao.Width = 80;
            // 
            // colDescricao
            // 
            this.colDescricao.HeaderText = "Descrição";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.ReadOnly = true;
            this.colDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // colUltimaGravacao
            // 
            this.colUltimaGravacao.HeaderText = "Última gravação";
            this.colUltimaGravacao.Name = "colUltimaGravacao";
            this.colUltimaGravacao.ReadOnly = true;
            this.colUltimaGravacao.Width = 150;
            // 
            // groupEdicao
            // 
            this.groupEdicao.Controls.Add(this.txbDescricaoParametro);
            this.groupEdicao.Controls.Add(this.label6);
            this.groupEdicao.Controls.Add(this.btnPadrao);
            this.groupEdicao.Controls.Add(this.txbValor);
            this.groupEdicao.Controls.Add(this.label5);
            this.groupEdicao.Controls.Add(this.txbParametro);
            this.groupEdicao.Controls.Add(this.label4);
            this.groupEdicao.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.groupEdicao.Location = new System.Drawing.Point(7, 400);
            this.groupEdicao.Name = "groupEdicao";
            this.groupEdicao.Size = new System.Drawing.Size(850, 125);
            this.groupEdicao.TabIndex = 8;
            this.groupEdicao.TabStop = false;
            this.groupEdicao.Text = "Parâmetro selecionado";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 18);
            this.label4.Name = "label4";
            this.label4.Text = "Parâmetro";
            // 
            // txbParametro
            // 
            this.txbParametro.Location = new System.Drawing.Point(10, 33);
            this.txbParametro.Name = "txbParametro";
            this.txbParametro.ReadOnly = true;
            this.txbParametro.Size = new System.Drawing.Size(300, 20);
            this.txbParametro.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(318, 18);
            this.label5.Name = "label5";
            this.label5.Text = "Valor";
            // 
            // txbValor
            // 
            this.txbValor.MaxLength = 500;
            this.txbValor.Location = new System.Drawing.Point(318, 33);
            this.txbValor.Name = "txbValor";
            this.txbValor.Size = new System.Drawing.Size(250, 20);
            this.txbValor.TabIndex = 10;
            // 
            // btnPadrao
            // 
            this.btnPadrao.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnPadrao.ForeColor = System.Drawing.Color.White;
            this.btnPadrao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPadrao.Location = new System.Drawing.Point(580, 29);
            this.btnPadrao.Name = "btnPadrao";
            this.btnPadrao.Size = new System.Drawing.Size(120, 26);
            this.btnPadrao.TabIndex = 11;
            this.btnPadrao.Text = "Restaurar padrão";
            this.btnPadrao.UseVisualStyleBackColor = false;
            this.btnPadrao.Click += new System.EventHandler(this.btnPadrao_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 58);
            this.label6.Name = "label6";
            this.label6.Text = "Descrição";
            // 
            // txbDescricaoParametro
            // 
            this.txbDescricaoParametro.Multiline = true;
            this.txbDescricaoParametro.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbDescricaoParametro.Location = new System.Drawing.Point(10, 73);
            this.txbDescricaoParametro.Name = "txbDescricaoParametro";
            this.txbDescricaoParametro.ReadOnly = true;
            this.txbDescricaoParametro.Size = new System.Drawing.Size(825, 40);
            this.txbDescricaoParametro.TabIndex = 12;
            // 
            // ParametroDinamico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.groupEdicao);
            this.Controls.Add(this.dgvParametros);
            this.Controls.Add(this.groupFiltros);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ParametroDinamico";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parâmetros Dinâmicos";
            this.Load += new System.EventHandler(this.ParametroDinamico_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ParametroDinamico_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupFiltros.ResumeLayout(false);
            this.groupFiltros.PerformLayout();
            this.groupEdicao.ResumeLayout(false);
            this.groupEdicao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParametros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolGravar;
        private System.Windows.Forms.ToolStripButton toolBuscar;
        private System.Windows.Forms.ToolStripButton toolExcluir;
        private System.Windows.Forms.ToolStripButton toolLimpar;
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
        private System.Windows.Forms.GroupBox groupFiltros;
        private System.Windows.Forms.Label label1;
        private txtInteiro txbEmpresa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbGrupo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbPesquisa;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridView dgvParametros;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodEmp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGrupo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParametro;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValorPadrao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUltimaGravacao;
        private System.Windows.Forms.GroupBox groupEdicao;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbParametro;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbValor;
        private System.Windows.Forms.Button btnPadrao;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbDescricaoParametro;
    }
}
