namespace Principal.Aplicacoes
{
    partial class ConciliacaoBancaria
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbConta = new System.Windows.Forms.ComboBox();
            this.btnImportarOFX = new System.Windows.Forms.Button();
            this.groupMercadoPago = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateInicio = new txtData();
            this.label4 = new System.Windows.Forms.Label();
            this.dateFim = new txtData();
            this.chkValorLiquido = new System.Windows.Forms.CheckBox();
            this.btnMercadoPago = new System.Windows.Forms.Button();
            this.lblResumo = new System.Windows.Forms.Label();
            this.dgvTransacoes = new System.Windows.Forms.DataGridView();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnLancarPagar = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupMercadoPago.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransacoes)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(860, 32);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(320, 5);
            this.label1.Name = "label1";
            this.label1.Text = "CONCILIAÇÃO BANCÁRIA";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Conta Bancária";
            // 
            // cmbConta
            // 
            this.cmbConta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConta.FormattingEnabled = true;
            this.cmbConta.Location = new System.Drawing.Point(10, 58);
            this.cmbConta.Name = "cmbConta";
            this.cmbConta.Size = new System.Drawing.Size(250, 21);
            this.cmbConta.TabIndex = 1;
            // 
            // btnImportarOFX
            // 
            this.btnImportarOFX.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnImportarOFX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportarOFX.ForeColor = System.Drawing.Color.White;
            this.btnImportarOFX.Location = new System.Drawing.Point(270, 56);
            this.btnImportarOFX.Name = "btnImportarOFX";
            this.btnImportarOFX.Size = new System.Drawing.Size(150, 25);
            this.btnImportarOFX.TabIndex = 2;
            this.btnImportarOFX.Text = "Importar Arquivo OFX";
            this.btnImportarOFX.UseVisualStyleBackColor = false;
            this.btnImportarOFX.Click += new System.EventHandler(this.btnImportarOFX_Click);
            // 
            // groupMercadoPago
            // 
            this.groupMercadoPago.Controls.Add(this.label3);
            this.groupMercadoPago.Controls.Add(this.dateInicio);
            this.groupMercadoPago.Controls.Add(this.label4);
            this.groupMercadoPago.Controls.Add(this.dateFim);
            this.groupMercadoPago.Controls.Add(this.chkValorLiquido);
            this.groupMercadoPago.Controls.Add(this.btnMercadoPago);
            this.groupMercadoPago.Location = new System.Drawing.Point(430, 36);
            this.groupMercadoPago.Name = "groupMercadoPago";
            this.groupMercadoPago.Size = new System.Drawing.Size(420, 52);
            this.groupMercadoPago.TabIndex = 3;
            this.groupMercadoPago.TabStop = false;
            this.groupMercadoPago.Text = "Mercado Pago";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 24);
            this.label3.Name = "label3";
            this.label3.Text = "De";
            // 
            // dateInicio
            // 
            this.dateInicio.Location = new System.Drawing.Point(30, 20);
            this.dateInicio.Name = "dateInicio";
            this.dateInicio.Size = new System.Drawing.Size(75, 20);
            this.dateInicio.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(110, 24);
            this.label4.Name = "label4";
            this.label4.Text = "Até";
            // 
            // dateFim
            // 
            this.dateFim.Location = new System.Drawing.Point(136, 20);
            this.dateFim.Name = "dateFim";
            this.dateFim.Size = new System.Drawing.Size(75, 20);
            this.dateFim.TabIndex = 1;
            // 
            // chkValorLiquido
            // 
            this.chkValorLiquido.AutoSize = true;
            this.chkValorLiquido.Location = new System.Drawing.Point(218, 22);
            this.chkValorLiquido.Name = "chkValorLiquido";
            this.chkValorLiquido.TabIndex = 2;
            this.chkValorLiquido.Text = "Valor líquido";
            // 
            // btnMercadoPago
            // 
            this.btnMercadoPago.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnMercadoPago.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMercadoPago.ForeColor = System.Drawing.Color.White;
            this.btnMercadoPago.Location = new System.Drawing.Point(320, 18);
            this.btnMercadoPago.Name = "btnMercadoPago";
            this.btnMercadoPago.Size = new System.Drawing.Size(92, 25);
            this.btnMercadoPago.TabIndex = 3;
            this.btnMercadoPago.Text = "Consultar";
            this.btnMercadoPago.UseVisualStyleBackColor = false;
            this.btnMercadoPago.Click += new System.EventHandler(this.btnMercadoPago_Click);
            // 
            // lblResumo
            // 
            this.lblResumo.AutoSize = true;
            this.lblResumo.Location = new System.Drawing.Point(10, 96);
            this.lblResumo.Name = "lblResumo";
            // 
            // dgvTransacoes
            // 
            this.dgvTransacoes.AllowUserToAddRows = false;
            this.dgvTransacoes.AllowUserToDeleteRows = false;
            this.dgvTransacoes.AllowUserToResizeRows = false;
            this.dgvTransacoes.BackgroundColor = System.Drawing.Color.White;
            this.dgvTransacoes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransacoes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colData,
            this.colDescricao,
            this.colDocumento,
            this.colTipo,
            this.colValor,
            this.colSituacao});
            this.dgvTransacoes.Location = new System.Drawing.Point(10, 116);
            this.dgvTransacoes.MultiSelect = false;
            this.dgvTransacoes.Name = "dgvTransacoes";
            this.dgvTransacoes.ReadOnly = true;
            this.dgvTransacoes.RowHeadersVisible = false;
            this.dgvTransacoes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTransacoes.Size = new System.Drawing.Size(840, 330);
            this.dgvTransacoes.TabIndex = 4;
            this.dgvTransacoes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTransacoes_CellDoubleClick);
            // 
            // colData
            // 
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.Width = 80;
            // 
            // colDescricao
            // 
            this.colDescricao.HeaderText = "Descrição";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.Width = 360;
            // 
            // colDocumento
            // 
            this.colDocumento.HeaderText = "Documento";
            this.colDocumento.Name = "colDocumento";
            this.colDocumento.Width = 110;
            // 
            // colTipo
            // 
            this.colTipo.HeaderText = "Tipo";
            this.colTipo.Name = "colTipo";
            this.colTipo.Width = 70;
            // 
            // colValor
            // 
            this.colValor.HeaderText = "Valor";
            this.colValor.Name = "colValor";
            this.colValor.Width = 100;
            // 
            // colSituacao
            // 
            this.colSituacao.HeaderText = "Situação";
            this.colSituacao.Name = "colSituacao";
            this.colSituacao.Width = 100;
            // 
            // btnLancarPagar
            // 
            this.btnLancarPagar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnLancarPagar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLancarPagar.ForeColor = System.Drawing.Color.White;
            this.btnLancarPagar.Location = new System.Drawing.Point(650, 454);
            this.btnLancarPagar.Name = "btnLancarPagar";
            this.btnLancarPagar.Size = new System.Drawing.Size(200, 25);
            this.btnLancarPagar.TabIndex = 5;
            this.btnLancarPagar.Text = "Lançar Conta a Pagar";
            this.btnLancarPagar.UseVisualStyleBackColor = false;
            this.btnLancarPagar.Click += new System.EventHandler(this.btnLancarPagar_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(10, 460);
            this.lblStatus.Name = "lblStatus";
            // 
            // ConciliacaoBancaria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(860, 488);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbConta);
            this.Controls.Add(this.btnImportarOFX);
            this.Controls.Add(this.groupMercadoPago);
            this.Controls.Add(this.lblResumo);
            this.Controls.Add(this.dgvTransacoes);
            this.Controls.Add(this.btnLancarPagar);
            this.Controls.Add(this.lblStatus);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ConciliacaoBancaria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Conciliação Bancária";
            this.Load += new System.EventHandler(this.ConciliacaoBancaria_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConciliacaoBancaria_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupMercadoPago.ResumeLayout(false);
            this.groupMercadoPago.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransacoes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbConta;
        private System.Windows.Forms.Button btnImportarOFX;
        private System.Windows.Forms.GroupBox groupMercadoPago;
        private System.Windows.Forms.Label label3;
        private txtData dateInicio;
        private System.Windows.Forms.Label label4;
        private txtData dateFim;
        private System.Windows.Forms.CheckBox chkValorLiquido;
        private System.Windows.Forms.Button btnMercadoPago;
        private System.Windows.Forms.Label lblResumo;
        private System.Windows.Forms.DataGridView dgvTransacoes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSituacao;
        private System.Windows.Forms.Button btnLancarPagar;
        private System.Windows.Forms.Label lblStatus;
    }
}
