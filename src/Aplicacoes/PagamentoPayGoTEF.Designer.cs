namespace Principal.Aplicacoes
{
    partial class PagamentoPayGoTEF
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
            this.lblOperacao = new System.Windows.Forms.Label();
            this.lblMensagem = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblOperacao
            // 
            this.lblOperacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblOperacao.Location = new System.Drawing.Point(12, 12);
            this.lblOperacao.Size = new System.Drawing.Size(396, 24);
            this.lblOperacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOperacao.Name = "lblOperacao";
            // 
            // lblMensagem
            // 
            this.lblMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblMensagem.Location = new System.Drawing.Point(12, 44);
            this.lblMensagem.Size = new System.Drawing.Size(396, 60);
            this.lblMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMensagem.Name = "lblMensagem";
            // 
            // PagamentoPayGoTEF
            // 
            this.ClientSize = new System.Drawing.Size(420, 116);
            this.Controls.Add(this.lblMensagem);
            this.Controls.Add(this.lblOperacao);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PagamentoPayGoTEF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TEF PayGo";
            this.Shown += new System.EventHandler(this.PagamentoPayGoTEF_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblOperacao;
        private System.Windows.Forms.Label lblMensagem;
    }
}
