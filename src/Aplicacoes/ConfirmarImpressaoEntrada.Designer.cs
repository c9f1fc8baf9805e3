// Designer part of ConfirmarImpressaoEntrada.

namespace Principal.Aplicacoes
{
    partial class ConfirmarImpressaoEntrada
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblMensagem = new System.Windows.Forms.Label();
            this.btnSim = new System.Windows.Forms.Button();
            this.btnNao = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMensagem
            // 
            this.lblMensagem.Location = new System.Drawing.Point(12, 12);
            this.lblMensagem.Size = new System.Drawing.Size(336, 40);
            this.lblMensagem.Text = "Deseja imprimir a entrada de mercadoria?";
            this.lblMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.TabIndex = 0;
            // 
            // btnSim
            // 
            this.btnSim.Location = new System.Drawing.Point(144, 90);
            this.btnSim.Size = new System.Drawing.Size(100, 23);
            this.btnSim.Text = "Sim";
            this.btnSim.UseVisualStyleBackColor = true;
            this.btnSim.Name = "btnSim";
            this.btnSim.TabIndex = 1;
            this.btnSim.Click += new System.EventHandler(this.btnSim_Click);
            // 
            // btnNao
            // 
            this.btnNao.Location = new System.Drawing.Point(250, 90);
            this.btnNao.Size = new System.Drawing.Size(100, 23);
            this.btnNao.Text = "Não";
            this.btnNao.UseVisualStyleBackColor = true;
            this.btnNao.Name = "btnNao";
            this.btnNao.TabIndex = 2;
            this.btnNao.Click += new System.EventHandler(this.btnNao_Click);
            // 
            // ConfirmarImpressaoEntrada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 130);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Entrada de Mercadoria";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.AcceptButton = this.btnSim;
            this.CancelButton = this.btnNao;
            this.Controls.Add(this.btnNao);
            this.Controls.Add(this.btnSim);
            this.Controls.Add(this.lblMensagem);
            this.Name = "ConfirmarImpressaoEntrada";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConfirmarImpressaoEntrada_KeyDown);
            this.Load += new System.EventHandler(this.ConfirmarImpressaoEntrada_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.Button btnSim;
        private System.Windows.Forms.Button btnNao;
    }
}
