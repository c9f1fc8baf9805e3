// AtualizacaoVersao's designer part, constructor and fields: a small window
// that, once shown, runs executa (AtualizacaoVersao.cs) on a worker thread, as executa expects
// (it closes the window through Invoke when every pending step has run).
using System;
using System.Data.SqlClient;
using System.Threading;

namespace Principal
{
    partial class AtualizacaoVersao
    {
        private System.ComponentModel.IContainer components = null;
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        public AtualizacaoVersao()
        {
            InitializeComponent();
        }

        private void AtualizacaoVersao_Shown(object sender, EventArgs e)
        {
            Refresh();
            comando.Connection = conn.conectar();
            conn.desconectar();
            new Thread(executa) { IsBackground = true }.Start();
        }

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
            this.SuspendLayout();
            // 
            // lblMensagem
            // 
            this.lblMensagem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Text = "Atualizando o banco de dados para a versão do sistema.\r\nAguarde...";
            this.lblMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AtualizacaoVersao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 120);
            this.Controls.Add(this.lblMensagem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AtualizacaoVersao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Atualização de Versão";
            this.Shown += new System.EventHandler(this.AtualizacaoVersao_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblMensagem;
    }
}
