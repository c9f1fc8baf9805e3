namespace Principal.Aplicacoes
{
    partial class AlertaVencimentoFechamentoPedidoCliente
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
            this.lblMensagem = new System.Windows.Forms.Label();
            this.dgvFechamentos = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFechamentos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMensagem
            // 
            this.lblMensagem.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.lblMensagem.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblMensagem.ForeColor = System.Drawing.Color.White;
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Size = new System.Drawing.Size(560, 44);
            this.lblMensagem.TabIndex = 0;
            this.lblMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvFechamentos
            // 
            this.dgvFechamentos.AllowUserToAddRows = false;
            this.dgvFechamentos.AllowUserToDeleteRows = false;
            this.dgvFechamentos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFechamentos.Location = new System.Drawing.Point(12, 56);
            this.dgvFechamentos.Name = "dgvFechamentos";
            this.dgvFechamentos.ReadOnly = true;
            this.dgvFechamentos.RowHeadersVisible = false;
            this.dgvFechamentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFechamentos.Size = new System.Drawing.Size(536, 220);
            this.dgvFechamentos.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(428, 286);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(120, 32);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // AlertaVencimentoFechamentoPedidoCliente
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 330);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dgvFechamentos);
            this.Controls.Add(this.lblMensagem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertaVencimentoFechamentoPedidoCliente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vencimento de Fechamento de Pedido";
            this.Shown += new System.EventHandler(this.AlertaVencimentoFechamentoPedidoCliente_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFechamentos)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.DataGridView dgvFechamentos;
        private System.Windows.Forms.Button btnOk;
    }
}
