namespace Principal.Aplicacoes
{
    partial class AguardandoLiberacao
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
            this.components = new System.ComponentModel.Container();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.lblTipo = new System.Windows.Forms.Label();
            this.lblSituacao = new System.Windows.Forms.Label();
            this.btnLiberarCaixa = new System.Windows.Forms.Button();
            this.timerConsulta = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.Location = new System.Drawing.Point(12, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(396, 24);
            this.lblTitulo.Text = "AGUARDANDO LIBERAÇÃO";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTipo
            // 
            this.lblTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblTipo.ForeColor = System.Drawing.Color.DarkRed;
            this.lblTipo.Location = new System.Drawing.Point(12, 44);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(396, 22);
            this.lblTipo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSituacao
            // 
            this.lblSituacao.Location = new System.Drawing.Point(12, 74);
            this.lblSituacao.Name = "lblSituacao";
            this.lblSituacao.Size = new System.Drawing.Size(396, 36);
            this.lblSituacao.Text = "Aguardando um usuário com permissão liberar ou negar o pedido...";
            this.lblSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLiberarCaixa
            // 
            this.btnLiberarCaixa.Location = new System.Drawing.Point(134, 118);
            this.btnLiberarCaixa.Name = "btnLiberarCaixa";
            this.btnLiberarCaixa.Size = new System.Drawing.Size(152, 32);
            this.btnLiberarCaixa.TabIndex = 0;
            this.btnLiberarCaixa.Text = "Liberar no caixa";
            this.btnLiberarCaixa.UseVisualStyleBackColor = true;
            this.btnLiberarCaixa.Click += new System.EventHandler(this.btnLiberarCaixa_Click);
            // 
            // timerConsulta
            // 
            this.timerConsulta.Interval = 2000;
            this.timerConsulta.Tick += new System.EventHandler(this.timerConsulta_Tick);
            // 
            // AguardandoLiberacao
            // 
            this.ClientSize = new System.Drawing.Size(420, 162);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.lblSituacao);
            this.Controls.Add(this.btnLiberarCaixa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AguardandoLiberacao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Liberação";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AguardandoLiberacao_FormClosing);
            this.Load += new System.EventHandler(this.AguardandoLiberacao_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.Label lblSituacao;
        private System.Windows.Forms.Button btnLiberarCaixa;
        private System.Windows.Forms.Timer timerConsulta;
    }
}
