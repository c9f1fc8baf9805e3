namespace Principal.Aplicacoes
{
    partial class ExcluirFechamentoPedidoCliente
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
            this.lblTitulo = new System.Windows.Forms.Label();
            this.dgvFechamentos = new System.Windows.Forms.DataGridView();
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.btnRecusar = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFechamentos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(560, 44);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Fechamentos de pedido aguardando confirmação da exclusão";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvFechamentos
            // 
            this.dgvFechamentos.AllowUserToAddRows = false;
            this.dgvFechamentos.AllowUserToDeleteRows = false;
            this.dgvFechamentos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFechamentos.Location = new System.Drawing.Point(12, 56);
            this.dgvFechamentos.MultiSelect = false;
            this.dgvFechamentos.Name = "dgvFechamentos";
            this.dgvFechamentos.ReadOnly = true;
            this.dgvFechamentos.RowHeadersVisible = false;
            this.dgvFechamentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFechamentos.Size = new System.Drawing.Size(536, 220);
            this.dgvFechamentos.TabIndex = 1;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(12, 286);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(150, 32);
            this.btnConfirmar.TabIndex = 2;
            this.btnConfirmar.Text = "Confirmar Exclusão";
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // btnRecusar
            // 
            this.btnRecusar.Location = new System.Drawing.Point(170, 286);
            this.btnRecusar.Name = "btnRecusar";
            this.btnRecusar.Size = new System.Drawing.Size(150, 32);
            this.btnRecusar.TabIndex = 3;
            this.btnRecusar.Text = "Recusar Exclusão";
            this.btnRecusar.UseVisualStyleBackColor = true;
            this.btnRecusar.Click += new System.EventHandler(this.btnRecusar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(428, 286);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(120, 32);
            this.btnFechar.TabIndex = 4;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // ExcluirFechamentoPedidoCliente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFechar;
            this.ClientSize = new System.Drawing.Size(560, 330);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.btnRecusar);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.dgvFechamentos);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExcluirFechamentoPedidoCliente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exclusão de Fechamento de Pedido";
            this.Load += new System.EventHandler(this.ExcluirFechamentoPedidoCliente_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFechamentos)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.DataGridView dgvFechamentos;
        private System.Windows.Forms.Button btnConfirmar;
        private System.Windows.Forms.Button btnRecusar;
        private System.Windows.Forms.Button btnFechar;
    }
}
