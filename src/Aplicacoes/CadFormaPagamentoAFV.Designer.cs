namespace Principal.Aplicacoes
{
    partial class CadFormaPagamentoAFV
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.sairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolGravar = new System.Windows.Forms.ToolStripButton();
            this.toolBuscar = new System.Windows.Forms.ToolStripButton();
            this.toolExcluir = new System.Windows.Forms.ToolStripButton();
            this.toolLimpar = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txbCodigo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbDescricao = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTipoPagamento = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbParcelas = new Principal.txtInteiro();
            this.label5 = new System.Windows.Forms.Label();
            this.txbDias = new Principal.txtInteiro();
            this.dgvFormas = new System.Windows.Forms.DataGridView();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParcelas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormas)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sairToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Size = new System.Drawing.Size(600, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // sairToolStripMenuItem
            // 
            this.sairToolStripMenuItem.Size = new System.Drawing.Size(38, 20);
            this.sairToolStripMenuItem.Text = "Sair";
            this.sairToolStripMenuItem.Name = "sairToolStripMenuItem";
            this.sairToolStripMenuItem.Click += new System.EventHandler(this.sairToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolGravar,
            this.toolBuscar,
            this.toolExcluir,
            this.toolLimpar});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // toolGravar
            // 
            this.toolGravar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolGravar.Size = new System.Drawing.Size(60, 22);
            this.toolGravar.Text = "Gravar";
            this.toolGravar.Name = "toolGravar";
            this.toolGravar.Click += new System.EventHandler(this.toolGravar_Click);
            // 
            // toolBuscar
            // 
            this.toolBuscar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolBuscar.Size = new System.Drawing.Size(60, 22);
            this.toolBuscar.Text = "Buscar";
            this.toolBuscar.Name = "toolBuscar";
            this.toolBuscar.Click += new System.EventHandler(this.toolBuscar_Click);
            // 
            // toolExcluir
            // 
            this.toolExcluir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolExcluir.Size = new System.Drawing.Size(60, 22);
            this.toolExcluir.Text = "Excluir";
            this.toolExcluir.Name = "toolExcluir";
            this.toolExcluir.Click += new System.EventHandler(this.toolExcluir_Click);
            // 
            // toolLimpar
            // 
            this.toolLimpar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolLimpar.Size = new System.Drawing.Size(60, 22);
            this.toolLimpar.Text = "Limpar";
            this.toolLimpar.Name = "toolLimpar";
            this.toolLimpar.Click += new System.EventHandler(this.toolLimpar_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 60);
            this.label1.Size = new System.Drawing.Size(60, 16);
            this.label1.Text = "Código";
            this.label1.Name = "label1";
            // 
            // txbCodigo
            // 
            this.txbCodigo.Location = new System.Drawing.Point(12, 78);
            this.txbCodigo.ReadOnly = true;
            this.txbCodigo.Size = new System.Drawing.Size(60, 20);
            this.txbCodigo.TabStop = false;
            this.txbCodigo.Name = "txbCodigo";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(82, 60);
            this.label2.Size = new System.Drawing.Size(120, 16);
            this.label2.Text = "Descrição";
            this.label2.Name = "label2";
            // 
            // txbDescricao
            // 
            this.txbDescricao.Location = new System.Drawing.Point(82, 78);
            this.txbDescricao.Size = new System.Drawing.Size(250, 20);
            this.txbDescricao.TabIndex = 2;
            this.txbDescricao.Name = "txbDescricao";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(342, 60);
            this.label3.Size = new System.Drawing.Size(120, 16);
            this.label3.Text = "Tipo de pagamento";
            this.label3.Name = "label3";
            // 
            // cmbTipoPagamento
            // 
            this.cmbTipoPagamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoPagamento.Location = new System.Drawing.Point(342, 77);
            this.cmbTipoPagamento.Size = new System.Drawing.Size(130, 21);
            this.cmbTipoPagamento.TabIndex = 3;
            this.cmbTipoPagamento.Name = "cmbTipoPagamento";
            this.cmbTipoPagamento.Items.AddRange(new object[] {
            "DIN - Dinheiro",
            "CHV - Cheque a Vista",
            "CHP - Cheque a Prazo",
            "CRC - Cartão",
            "CRD - Crediário",
            "PIX - PIX",
            "TKT - Ticket"});
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(482, 60);
            this.label4.Size = new System.Drawing.Size(50, 16);
            this.label4.Text = "Parcelas";
            this.label4.Name = "label4";
            // 
            // txbParcelas
            // 
            this.txbParcelas.Location = new System.Drawing.Point(482, 78);
            this.txbParcelas.Size = new System.Drawing.Size(50, 20);
            this.txbParcelas.TabIndex = 4;
            this.txbParcelas.Name = "txbParcelas";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(538, 60);
            this.label5.Size = new System.Drawing.Size(50, 16);
            this.label5.Text = "Dias";
            this.label5.Name = "label5";
            // 
            // txbDias
            // 
            this.txbDias.Location = new System.Drawing.Point(538, 78);
            this.txbDias.Size = new System.Drawing.Size(50, 20);
            this.txbDias.TabIndex = 5;
            this.txbDias.Name = "txbDias";
            // 
            // dgvFormas
            // 
            this.dgvFormas.AllowUserToAddRows = false;
            this.dgvFormas.AllowUserToDeleteRows = false;
            this.dgvFormas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFormas.BackgroundColor = System.Drawing.Color.White;
            this.dgvFormas.Location = new System.Drawing.Point(12, 110);
            this.dgvFormas.ReadOnly = true;
            this.dgvFormas.RowHeadersVisible = false;
            this.dgvFormas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFormas.Size = new System.Drawing.Size(576, 260);
            this.dgvFormas.TabIndex = 6;
            this.dgvFormas.Name = "dgvFormas";
            this.dgvFormas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigo,
            this.colDescricao,
            this.colTipo,
            this.colParcelas,
            this.colDias});
            this.dgvFormas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFormas_CellDoubleClick);
            // 
            // colCodigo
            // 
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            // 
            // colDescricao
            // 
            this.colDescricao.HeaderText = "Descrição";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.ReadOnly = true;
            // 
            // colTipo
            // 
            this.colTipo.HeaderText = "Tipo";
            this.colTipo.Name = "colTipo";
            this.colTipo.ReadOnly = true;
            // 
            // colParcelas
            // 
            this.colParcelas.HeaderText = "Parcelas";
            this.colParcelas.Name = "colParcelas";
            this.colParcelas.ReadOnly = true;
            // 
            // colDias
            // 
            this.colDias.HeaderText = "Dias";
            this.colDias.Name = "colDias";
            this.colDias.ReadOnly = true;
            // 
            // CadFormaPagamentoAFV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 382);
            this.Controls.Add(this.dgvFormas);
            this.Controls.Add(this.txbDias);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txbParcelas);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbTipoPagamento);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbDescricao);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbCodigo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "CadFormaPagamentoAFV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Formas de Pagamento - Delivery/AFV";
            this.Load += new System.EventHandler(this.CadFormaPagamentoAFV_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormas)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem sairToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolGravar;
        private System.Windows.Forms.ToolStripButton toolBuscar;
        private System.Windows.Forms.ToolStripButton toolExcluir;
        private System.Windows.Forms.ToolStripButton toolLimpar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbCodigo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbDescricao;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTipoPagamento;
        private System.Windows.Forms.Label label4;
        private Principal.txtInteiro txbParcelas;
        private System.Windows.Forms.Label label5;
        private Principal.txtInteiro txbDias;
        private System.Windows.Forms.DataGridView dgvFormas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParcelas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDias;
    }
}
