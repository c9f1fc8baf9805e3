namespace Principal
{
    partial class PesquisaTipoNotaFiscal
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
            this.label1 = new System.Windows.Forms.Label();
            this.txbPesquisa = new System.Windows.Forms.TextBox();
            this.dgvTipoNotaFiscal = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaidaEntrada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecoConsiderar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTipoNotaFiscal)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Pesquisa";
            // 
            // txbPesquisa
            // 
            this.txbPesquisa.Location = new System.Drawing.Point(68, 12);
            this.txbPesquisa.Name = "txbPesquisa";
            this.txbPesquisa.Size = new System.Drawing.Size(680, 20);
            this.txbPesquisa.TabIndex = 1;
            this.txbPesquisa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPesquisa_KeyDown);
            // 
            // dgvTipoNotaFiscal
            // 
            this.dgvTipoNotaFiscal.AllowUserToAddRows = false;
            this.dgvTipoNotaFiscal.AllowUserToDeleteRows = false;
            this.dgvTipoNotaFiscal.BackgroundColor = System.Drawing.Color.White;
            this.dgvTipoNotaFiscal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTipoNotaFiscal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.colCodigo, this.colDescricao, this.colSaidaEntrada, this.colPrecoConsiderar});
            this.dgvTipoNotaFiscal.MultiSelect = false;
            this.dgvTipoNotaFiscal.ReadOnly = true;
            this.dgvTipoNotaFiscal.RowHeadersVisible = false;
            this.dgvTipoNotaFiscal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTipoNotaFiscal.Location = new System.Drawing.Point(12, 40);
            this.dgvTipoNotaFiscal.Name = "dgvTipoNotaFiscal";
            this.dgvTipoNotaFiscal.Size = new System.Drawing.Size(736, 410);
            this.dgvTipoNotaFiscal.TabIndex = 2;
            this.dgvTipoNotaFiscal.DoubleClick += new System.EventHandler(this.dgvTipoNotaFiscal_DoubleClick);
            this.dgvTipoNotaFiscal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTipoNotaFiscal_KeyDown);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(12, 456);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.TabIndex = 3;
            this.lblTotal.Text = "";
            // 
            // colCodigo
            // 
            this.colCodigo.DataPropertyName = "Codigo";
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.Width = 60;
            // 
            // colDescricao
            // 
            this.colDescricao.DataPropertyName = "Descricao";
            this.colDescricao.HeaderText = "Descrição";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.ReadOnly = true;
            this.colDescricao.Width = 420;
            // 
            // colSaidaEntrada
            // 
            this.colSaidaEntrada.DataPropertyName = "SaidaEntrada";
            this.colSaidaEntrada.HeaderText = "Saída/Entrada";
            this.colSaidaEntrada.Name = "colSaidaEntrada";
            this.colSaidaEntrada.ReadOnly = true;
            this.colSaidaEntrada.Width = 100;
            // 
            // colPrecoConsiderar
            // 
            this.colPrecoConsiderar.DataPropertyName = "PrecoConsiderar";
            this.colPrecoConsiderar.HeaderText = "Preço";
            this.colPrecoConsiderar.Name = "colPrecoConsiderar";
            this.colPrecoConsiderar.ReadOnly = true;
            this.colPrecoConsiderar.Width = 120;
            // 
            // PesquisaTipoNotaFiscal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dgvTipoNotaFiscal);
            this.Controls.Add(this.txbPesquisa);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PesquisaTipoNotaFiscal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pesquisa Tipo de Nota Fiscal";
            this.Load += new System.EventHandler(this.PesquisaTipoNotaFiscal_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PesquisaTipoNotaFiscal_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTipoNotaFiscal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbPesquisa;
        private System.Windows.Forms.DataGridView dgvTipoNotaFiscal;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaidaEntrada;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecoConsiderar;
    }
}
