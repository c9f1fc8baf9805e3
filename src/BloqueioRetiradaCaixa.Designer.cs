namespace Principal
{
    partial class BloqueioRetiradaCaixa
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
            this.btnRetirada = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMensagem
            // 
            this.lblMensagem.AutoSize = false;
            this.lblMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensagem.Location = new System.Drawing.Point(20, 20);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Size = new System.Drawing.Size(420, 90);
            this.lblMensagem.TabIndex = 0;
            this.lblMensagem.Text = "O valor em dinheiro do caixa atingiu o limite.\nFaça uma retirada (sangria) para continuar vendendo.";
            this.lblMensagem.ForeColor = System.Drawing.Color.Red;
            this.lblMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRetirada
            // 
            this.btnRetirada.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnRetirada.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRetirada.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetirada.ForeColor = System.Drawing.Color.White;
            this.btnRetirada.UseVisualStyleBackColor = false;
            this.btnRetirada.Location = new System.Drawing.Point(20, 140);
            this.btnRetirada.Name = "btnRetirada";
            this.btnRetirada.Size = new System.Drawing.Size(200, 45);
            this.btnRetirada.TabIndex = 1;
            this.btnRetirada.Text = "Fazer Retirada";
            this.btnRetirada.Click += new System.EventHandler(this.btnRetirada_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFechar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFechar.ForeColor = System.Drawing.Color.White;
            this.btnFechar.UseVisualStyleBackColor = false;
            this.btnFechar.Location = new System.Drawing.Point(240, 140);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(200, 45);
            this.btnFechar.TabIndex = 2;
            this.btnFechar.Text = "Fechar (Esc)";
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // BloqueioRetiradaCaixa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(460, 210);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.btnRetirada);
            this.Controls.Add(this.lblMensagem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BloqueioRetiradaCaixa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Retirada Obrigatória";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BloqueioRetiradaCaixa_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.Button btnRetirada;
        private System.Windows.Forms.Button btnFechar;
    }
}
