namespace Principal.Aplicacoes
{
    partial class QRCodePixDinamico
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
            this.lblValor = new System.Windows.Forms.Label();
            this.picQRCode = new System.Windows.Forms.PictureBox();
            this.txbCopiaECola = new System.Windows.Forms.TextBox();
            this.btnCopiar = new System.Windows.Forms.Button();
            this.lblSituacao = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.timerConsulta = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.Location = new System.Drawing.Point(12, 9);
            this.lblTitulo.Size = new System.Drawing.Size(336, 24);
            this.lblTitulo.Text = "PAGAMENTO PIX";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitulo.Name = "lblTitulo";
            // 
            // lblValor
            // 
            this.lblValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblValor.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblValor.Location = new System.Drawing.Point(12, 36);
            this.lblValor.Size = new System.Drawing.Size(336, 26);
            this.lblValor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblValor.Name = "lblValor";
            // 
            // picQRCode
            // 
            this.picQRCode.Location = new System.Drawing.Point(55, 68);
            this.picQRCode.Size = new System.Drawing.Size(250, 250);
            this.picQRCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picQRCode.TabStop = false;
            this.picQRCode.Name = "picQRCode";
            // 
            // txbCopiaECola
            // 
            this.txbCopiaECola.Location = new System.Drawing.Point(12, 326);
            this.txbCopiaECola.ReadOnly = true;
            this.txbCopiaECola.Size = new System.Drawing.Size(250, 20);
            this.txbCopiaECola.TabIndex = 2;
            this.txbCopiaECola.Name = "txbCopiaECola";
            // 
            // btnCopiar
            // 
            this.btnCopiar.Location = new System.Drawing.Point(268, 324);
            this.btnCopiar.Size = new System.Drawing.Size(80, 24);
            this.btnCopiar.TabIndex = 1;
            this.btnCopiar.Text = "Copiar";
            this.btnCopiar.UseVisualStyleBackColor = true;
            this.btnCopiar.Name = "btnCopiar";
            this.btnCopiar.Click += new System.EventHandler(this.btnCopiar_Click);
            // 
            // lblSituacao
            // 
            this.lblSituacao.Location = new System.Drawing.Point(12, 354);
            this.lblSituacao.Size = new System.Drawing.Size(336, 32);
            this.lblSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSituacao.Name = "lblSituacao";
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(130, 392);
            this.btnCancelar.Size = new System.Drawing.Size(100, 30);
            this.btnCancelar.TabIndex = 0;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // timerConsulta
            // 
            this.timerConsulta.Interval = 3000;
            this.timerConsulta.Tick += new System.EventHandler(this.timerConsulta_Tick);
            // 
            // QRCodePixDinamico
            // 
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(360, 434);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.lblValor);
            this.Controls.Add(this.picQRCode);
            this.Controls.Add(this.txbCopiaECola);
            this.Controls.Add(this.btnCopiar);
            this.Controls.Add(this.lblSituacao);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QRCodePixDinamico";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PIX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QRCodePixDinamico_FormClosing);
            this.Shown += new System.EventHandler(this.QRCodePixDinamico_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblValor;
        private System.Windows.Forms.PictureBox picQRCode;
        private System.Windows.Forms.TextBox txbCopiaECola;
        private System.Windows.Forms.Button btnCopiar;
        private System.Windows.Forms.Label lblSituacao;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Timer timerConsulta;
    }
}
