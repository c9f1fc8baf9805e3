// Designer part of ProdutoPermiteDecimal.

namespace Principal
{
    partial class ProdutoPermiteDecimal
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblMensagem = new System.Windows.Forms.Label();
            this.btnPermitir = new System.Windows.Forms.Button();
            this.btnNaoPermitir = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMensagem
            // 
            this.lblMensagem.Location = new System.Drawing.Point(12, 12);
            this.lblMensagem.Size = new System.Drawing.Size(456, 70);
            this.lblMensagem.Text = "";
            this.lblMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.TabIndex = 0;
            // 
            // btnPermitir
            // 
            this.btnPermitir.Location = new System.Drawing.Point(154, 120);
            this.btnPermitir.Size = new System.Drawing.Size(210, 23);
            this.btnPermitir.Text = "Permitir decimal no cadastro";
            this.btnPermitir.UseVisualStyleBackColor = true;
            this.btnPermitir.Name = "btnPermitir";
            this.btnPermitir.TabIndex = 1;
            this.btnPermitir.Click += new System.EventHandler(this.btnPermitir_Click);
            // 
            // btnNaoPermitir
            // 
            this.btnNaoPermitir.Location = new System.Drawing.Point(370, 120);
            this.btnNaoPermitir.Size = new System.Drawing.Size(100, 23);
            this.btnNaoPermitir.Text = "Não Permitir";
            this.btnNaoPermitir.UseVisualStyleBackColor = true;
            this.btnNaoPermitir.Name = "btnNaoPermitir";
            this.btnNaoPermitir.TabIndex = 2;
            this.btnNaoPermitir.Click += new System.EventHandler(this.btnNaoPermitir_Click);
            // 
            // ProdutoPermiteDecimal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 160);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Quantidade Decimal";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.CancelButton = this.btnNaoPermitir;
            this.Controls.Add(this.btnNaoPermitir);
            this.Controls.Add(this.btnPermitir);
            this.Controls.Add(this.lblMensagem);
            this.Name = "ProdutoPermiteDecimal";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProdutoPermiteDecimal_KeyDown);
            this.Load += new System.EventHandler(this.ProdutoPermiteDecimal_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.Button btnPermitir;
        private System.Windows.Forms.Button btnNaoPermitir;
    }
}
