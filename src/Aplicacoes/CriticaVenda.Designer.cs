namespace Principal.Aplicacoes
{
    partial class CriticaVenda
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
            this.lblCritica = new System.Windows.Forms.Label();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.lblAviso = new System.Windows.Forms.Label();
            this.btnLiberar = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.ForeColor = System.Drawing.Color.DarkRed;
            this.lblTitulo.Location = new System.Drawing.Point(12, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(456, 24);
            this.lblTitulo.Text = "CRÍTICA DE VENDA";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCritica
            // 
            this.lblCritica.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblCritica.Location = new System.Drawing.Point(12, 40);
            this.lblCritica.Name = "lblCritica";
            this.lblCritica.Size = new System.Drawing.Size(456, 22);
            this.lblCritica.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDescricao
            // 
            this.lblDescricao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblDescricao.Location = new System.Drawing.Point(12, 70);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(456, 60);
            // 
            // lblAviso
            // 
            this.lblAviso.ForeColor = System.Drawing.Color.DarkRed;
            this.lblAviso.Location = new System.Drawing.Point(12, 132);
            this.lblAviso.Name = "lblAviso";
            this.lblAviso.Size = new System.Drawing.Size(456, 18);
            this.lblAviso.Text = "Esta crítica não pode ser liberada no caixa.";
            // 
            // btnLiberar
            // 
            this.btnLiberar.Location = new System.Drawing.Point(262, 158);
            this.btnLiberar.Name = "btnLiberar";
            this.btnLiberar.Size = new System.Drawing.Size(100, 32);
            this.btnLiberar.TabIndex = 0;
            this.btnLiberar.Text = "Liberar";
            this.btnLiberar.UseVisualStyleBackColor = true;
            this.btnLiberar.Click += new System.EventHandler(this.btnLiberar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFechar.Location = new System.Drawing.Point(368, 158);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(100, 32);
            this.btnFechar.TabIndex = 1;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // CriticaVenda
            // 
            this.AcceptButton = this.btnLiberar;
            this.CancelButton = this.btnFechar;
            this.ClientSize = new System.Drawing.Size(480, 202);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.lblCritica);
            this.Controls.Add(this.lblDescricao);
            this.Controls.Add(this.lblAviso);
            this.Controls.Add(this.btnLiberar);
            this.Controls.Add(this.btnFechar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CriticaVenda";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Crítica de Venda";
            this.Load += new System.EventHandler(this.CriticaVenda_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblCritica;
        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.Label lblAviso;
        private System.Windows.Forms.Button btnLiberar;
        private System.Windows.Forms.Button btnFechar;
    }
}
