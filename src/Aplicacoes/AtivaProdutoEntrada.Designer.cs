// Designer part of AtivaProdutoEntrada.

namespace Principal.Aplicacoes
{
    partial class AtivaProdutoEntrada
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblMensagem = new System.Windows.Forms.Label();
            this.btnAtivar = new System.Windows.Forms.Button();
            this.btnManter = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMensagem
            // 
            this.lblMensagem.Location = new System.Drawing.Point(12, 12);
            this.lblMensagem.Size = new System.Drawing.Size(436, 60);
            this.lblMensagem.Text = "";
            this.lblMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.TabIndex = 0;
            // 
            // btnAtivar
            // 
            this.btnAtivar.Location = new System.Drawing.Point(244, 110);
            this.btnAtivar.Size = new System.Drawing.Size(100, 23);
            this.btnAtivar.Text = "Ativar";
            this.btnAtivar.UseVisualStyleBackColor = true;
            this.btnAtivar.Name = "btnAtivar";
            this.btnAtivar.TabIndex = 1;
            this.btnAtivar.Click += new System.EventHandler(this.btnAtivar_Click);
            // 
            // btnManter
            // 
            this.btnManter.Location = new System.Drawing.Point(350, 110);
            this.btnManter.Size = new System.Drawing.Size(100, 23);
            this.btnManter.Text = "Manter Inativo";
            this.btnManter.UseVisualStyleBackColor = true;
            this.btnManter.Name = "btnManter";
            this.btnManter.TabIndex = 2;
            this.btnManter.Click += new System.EventHandler(this.btnManter_Click);
            // 
            // AtivaProdutoEntrada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 150);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Produto Inativo";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.CancelButton = this.btnManter;
            this.Controls.Add(this.btnManter);
            this.Controls.Add(this.btnAtivar);
            this.Controls.Add(this.lblMensagem);
            this.Name = "AtivaProdutoEntrada";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AtivaProdutoEntrada_KeyDown);
            this.Load += new System.EventHandler(this.AtivaProdutoEntrada_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.Button btnAtivar;
        private System.Windows.Forms.Button btnManter;
    }
}
