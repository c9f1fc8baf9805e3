namespace Principal
{
    partial class OutrasOperacoesBancarias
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
            System.Windows.Forms.DataGridViewCellStyle estilocolCodigo = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolCreditoDebito = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolValor = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblLateral = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbOperacao = new System.Windows.Forms.ComboBox();
            this.groupTipo = new System.Windows.Forms.GroupBox();
            this.radioCredito = new System.Windows.Forms.RadioButton();
            this.radioDebito = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbConta = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbContaDestino = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbValor = new txtValor();
            this.label5 = new System.Windows.Forms.Label();
            this.dateMovimento = new txtData();
            this.chkCompensado = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txbHistorico = new System.Windows.Forms.TextBox();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnLimpar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.dgvUltimos = new System.Windows.Forms.DataGridView();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreditoDebito = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHistorico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3.SuspendLayout();
            this.groupTipo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUltimos)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblLateral);
            this.panel3.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(25, 340);
            this.panel3.TabIndex = 1;
            // 
            // lblLateral
            // 
            this.lblLateral.AutoSize = true;
            this.lblLateral.ForeColor = System.Drawing.Color.White;
            this.lblLateral.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.lblLateral.Location = new System.Drawing.Point(4, 40);
            this.lblLateral.Name = "lblLateral";
            this.lblLateral.Text = "O\r\nP\r\nE\r\nR\r\nA\r\nÇ\r\nÕ\r\nE\r\nS";
            this.lblLateral.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Operação";
            // 
            // cmbOperacao
            // 
            this.cmbOperacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperacao.FormattingEnabled = true;
            this.cmbOperacao.Location = new System.Drawing.Point(10, 25);
            this.cmbOperacao.Name = "cmbOperacao";
            this.cmbOperacao.Size = new System.Drawing.Size(250, 20);
            this.cmbOperacao.TabIndex = 2;
            // 
            // groupTipo
            // 
            this.groupTipo.Controls.Add(this.radioDebito);
            this.groupTipo.Controls.Add(this.radioCredito);
            this.groupTipo.Location = new System.Drawing.Point(270, 8);
            this.groupTipo.Name = "groupTipo";
            this.groupTipo.Size = new System.Drawing.Size(230, 40);
            this.groupTipo.TabIndex = 3;
            this.groupTipo.TabStop = false;
            this.groupTipo.Text = "Tipo";
            // 
            // radioCredito
            // 
            this.radioCredito.Location = new System.Drawing.Point(8, 16);
            this.radioCredito.Name = "radioCredito";
            this.radioCredito.Size = new System.Drawing.Size(110, 17);
            this.radioCredito.TabIndex = 4;
            this.radioCredito.Text = "Crédito (entrada)";
            this.radioCredito.UseVisualStyleBackColor = true;
            this.radioCredito.Checked = true;
            // 
            // radioDebito
            // 
            this.radioDebito.Location = new System.Drawing.Point(122, 16);
            this.radioDebito.Name = "radioDebito";
            this.radioDebito.Size = new System.Drawing.Size(100, 17);
            this.radioDebito.TabIndex = 5;
            this.radioDebito.Text = "Débito (saída)";
            this.radioDebito.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 55);
            this.label2.Name = "label2";
            this.label2.Text = "Conta";
            // 
            // cmbConta
            // 
            this.cmbConta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConta.FormattingEnabled = true;
            this.cmbConta.Location = new System.Drawing.Point(10, 70);
            this.cmbConta.Name = "cmbConta";
            this.cmbConta.Size = new System.Drawing.Size(250, 20);
            this.cmbConta.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(270, 55);
            this.label3.Name = "label3";
            this.label3.Text = "Conta de destino (transferência, opcional)";
            // 
            // cmbContaDestino
            // 
            this.cmbContaDestino.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContaDestino.FormattingEnabled = true;
            this.cmbContaDestino.Location = new System.Drawing.Point(270, 70);
            this.cmbContaDestino.Name = "cmbContaDestino";
            this.cmbContaDestino.Size = new System.Drawing.Size(230, 20);
            this.cmbContaDestino.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 100);
            this.label4.Name = "label4";
            this.label4.Text = "Valor";
            // 
            // txbValor
            // 
            this.txbValor.Location = new System.Drawing.Point(10, 115);
            this.txbValor.Name = "txbValor";
            this.txbValor.Size = new System.Drawing.Size(110, 20);
            this.txbValor.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(128, 100);
            this.label5.Name = "label5";
            this.label5.Text = "Data do movimento";
            // 
            // dateMovimento
            // 
            this.dateMovimento.Location = new System.Drawing.Point(128, 115);
            this.dateMovimento.Name = "dateMovimento";
            this.dateMovimento.Size = new System.Drawing.Size(90, 20);
            this.dateMovimento.TabIndex = 9;
            // 
            // chkCompensado
            // 
            this.chkCompensado.Location = new System.Drawing.Point(230, 117);
            this.chkCompensado.Name = "chkCompensado";
            this.chkCompensado.Size = new System.Drawing.Size(95, 17);
            this.chkCompensado.TabIndex = 10;
            this.chkCompensado.Text = "Compensado";
            this.chkCompensado.UseVisualStyleBackColor = true;
            this.chkCompensado.Checked = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 145);
            this.label6.Name = "label6";
            this.label6.Text = "Histórico";
            // 
            // txbHistorico
            // 
            this.txbHistorico.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbHistorico.MaxLength = 100;
            this.txbHistorico.Location = new System.Drawing.Point(10, 160);
            this.txbHistorico.Name = "txbHistorico";
            this.txbHistorico.Size = new System.Drawing.Size(490, 20);
            this.txbHistorico.TabIndex = 11;
            // 
            // btnGravar
            // 
            this.btnGravar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnGravar.ForeColor = System.Drawing.Color.White;
            this.btnGravar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGravar.Location = new System.Drawing.Point(10, 200);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(100, 30);
            this.btnGravar.TabIndex = 12;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = false;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnLimpar
            // 
            this.btnLimpar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnLimpar.ForeColor = System.Drawing.Color.White;
            this.btnLimpar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLimpar.Location = new System.Drawing.Point(118, 200);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new System.Drawing.Size(100, 30);
            this.btnLimpar.TabIndex = 13;
            this.btnLimpar.Text = "Limpar";
            this.btnLimpar.UseVisualStyleBackColor = false;
            this.btnLimpar.Click += new System.EventHandler(this.btnLimpar_Click);
            // 
            // btnSair
            // 
            this.btnSair.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnSair.ForeColor = System.Drawing.Color.White;
            this.btnSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSair.Location = new System.Drawing.Point(226, 200);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(100, 30);
            this.btnSair.TabIndex = 14;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = false;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // dgvUltimos
            // 
            this.dgvUltimos.AllowUserToAddRows = false;
            this.dgvUltimos.AllowUserToDeleteRows = false;
            this.dgvUltimos.AllowUserToResizeRows = false;
            this.dgvUltimos.BackgroundColor = System.Drawing.Color.White;
            this.dgvUltimos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUltimos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigo,
            this.colConta,
            this.colCreditoDebito,
            this.colValor,
            this.colHistorico});
            this.dgvUltimos.Location = new System.Drawing.Point(10, 240);
            this.dgvUltimos.MultiSelect = false;
            this.dgvUltimos.Name = "dgvUltimos";
            this.dgvUltimos.ReadOnly = true;
            this.dgvUltimos.RowHeadersVisible = false;
            this.dgvUltimos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUltimos.Size = new System.Drawing.Size(490, 90);
            this.dgvUltimos.TabIndex = 15;
            // 
            // colCodigo
            // 
            estilocolCodigo.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCodigo.DefaultCellStyle = estilocolCodigo;
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.Width = 55;
            // 
            // colConta
            // 
            this.colConta.HeaderText = "Conta";
            this.colConta.Name = "colConta";
            this.colConta.ReadOnly = true;
            this.colConta.Width = 120;
            // 
            // colCreditoDebito
            // 
            estilocolCreditoDebito.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCreditoDebito.DefaultCellStyle = estilocolCreditoDebito;
            this.colCreditoDebito.HeaderText = "C/D";
            this.colCreditoDebito.Name = "colCreditoDebito";
            this.colCreditoDebito.ReadOnly = true;
            this.colCreditoDebito.Width = 35;
            // 
            // colValor
            // 
            estilocolValor.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colValor.DefaultCellStyle = estilocolValor;
            this.colValor.HeaderText = "Valor";
            this.colValor.Name = "colValor";
            this.colValor.ReadOnly = true;
            this.colValor.Width = 80;
            // 
            // colHistorico
            // 
            this.colHistorico.HeaderText = "Histórico";
            this.colHistorico.Name = "colHistorico";
            this.colHistorico.ReadOnly = true;
            this.colHistorico.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // OutrasOperacoesBancarias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(560, 340);
            this.Controls.Add(this.dgvUltimos);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnLimpar);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.txbHistorico);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.chkCompensado);
            this.Controls.Add(this.dateMovimento);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txbValor);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbContaDestino);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbConta);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupTipo);
            this.Controls.Add(this.cmbOperacao);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.KeyPreview = true;
            this.Name = "OutrasOperacoesBancarias";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Outras Operações Bancárias";
            this.Load += new System.EventHandler(this.OutrasOperacoesBancarias_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OutrasOperacoesBancarias_KeyDown);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupTipo.ResumeLayout(false);
            this.groupTipo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUltimos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblLateral;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbOperacao;
        private System.Windows.Forms.GroupBox groupTipo;
        private System.Windows.Forms.RadioButton radioCredito;
        private System.Windows.Forms.RadioButton radioDebito;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbConta;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbContaDestino;
        private System.Windows.Forms.Label label4;
        private txtValor txbValor;
        private System.Windows.Forms.Label label5;
        private txtData dateMovimento;
        private System.Windows.Forms.CheckBox chkCompensado;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbHistorico;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnLimpar;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridView dgvUltimos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConta;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreditoDebito;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHistorico;
    }
}
