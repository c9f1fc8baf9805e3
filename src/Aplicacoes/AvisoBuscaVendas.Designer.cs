namespace Principal.Aplicacoes
{
    partial class AvisoBuscaVendas
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            lblQuantidade = new System.Windows.Forms.Label();
            lblMensagem = new System.Windows.Forms.Label();
            btnOk = new System.Windows.Forms.Button();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(231, 76, 60);
            panel1.Controls.Add(label2);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(435, 35);
            panel1.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(12, 8);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(180, 21);
            label2.TabIndex = 0;
            label2.Text = "⚠ NFC-e PENDENTES";
            // 
            // lblQuantidade
            // 
            lblQuantidade.AutoSize = true;
            lblQuantidade.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblQuantidade.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            lblQuantidade.Location = new System.Drawing.Point(14, 50);
            lblQuantidade.Name = "lblQuantidade";
            lblQuantidade.Size = new System.Drawing.Size(220, 21);
            lblQuantidade.TabIndex = 1;
            lblQuantidade.Text = "NFC-e pendente(s) de envio";
            // 
            // lblMensagem
            // 
            lblMensagem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblMensagem.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            lblMensagem.Location = new System.Drawing.Point(14, 82);
            lblMensagem.Name = "lblMensagem";
            lblMensagem.Size = new System.Drawing.Size(405, 80);
            lblMensagem.TabIndex = 2;
            lblMensagem.Text = "Existem vendas com NFC-e ainda não autorizada pela SEFAZ.\r\nClique no botão vermelho \"NFCEs pendentes\" da busca de vendas para listá-las e use \"Enviar NFC-e\" em cada venda.\r\nNotas pendentes por muito tempo podem ser rejeitadas pela SEFAZ.";
            // 
            // btnOk
            // 
            btnOk.BackColor = System.Drawing.Color.FromArgb(46, 204, 113);
            btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            btnOk.FlatAppearance.BorderSize = 0;
            btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOk.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnOk.ForeColor = System.Drawing.Color.White;
            btnOk.Location = new System.Drawing.Point(320, 172);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(104, 40);
            btnOk.TabIndex = 3;
            btnOk.Text = "✔ OK (ESC)";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += btnOk_Click;
            // 
            // AvisoBuscaVendas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            ClientSize = new System.Drawing.Size(435, 225);
            ControlBox = false;
            Controls.Add(btnOk);
            Controls.Add(lblMensagem);
            Controls.Add(lblQuantidade);
            Controls.Add(panel1);
            KeyPreview = true;
            Name = "AvisoBuscaVendas";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Aviso";
            Load += AvisoBuscaVendas_Load;
            KeyDown += AvisoBuscaVendas_KeyDown;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblQuantidade;
        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.Button btnOk;
    }
}
