namespace Principal
{
    partial class CartaCorrecaoNFE
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CartaCorrecaoNFE));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.txbNumeroNota = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbEmail = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txbCorrecao = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblContador = new System.Windows.Forms.Label();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.txbNumeroNota);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txbEmail);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 68);
            this.panel1.TabIndex = 0;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.White;
            this.label32.Location = new System.Drawing.Point(16, 13);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(83, 13);
            this.label32.TabIndex = 0;
            this.label32.Text = "Número da nota";
            // 
            // txbNumeroNota
            // 
            this.txbNumeroNota.Location = new System.Drawing.Point(19, 32);
            this.txbNumeroNota.Name = "txbNumeroNota";
            this.txbNumeroNota.ReadOnly = true;
            this.txbNumeroNota.Size = new System.Drawing.Size(132, 20);
            this.txbNumeroNota.TabIndex = 1;
            this.txbNumeroNota.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(172, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "E-mail do cliente";
            // 
            // txbEmail
            // 
            this.txbEmail.Location = new System.Drawing.Point(175, 32);
            this.txbEmail.Name = "txbEmail";
            this.txbEmail.ReadOnly = true;
            this.txbEmail.Size = new System.Drawing.Size(490, 20);
            this.txbEmail.TabIndex = 3;
            this.txbEmail.TabStop = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(16, 86);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(94, 13);
            this.label20.TabIndex = 1;
            this.label20.Text = "Texto da correção";
            // 
            // txbCorrecao
            // 
            this.txbCorrecao.AcceptsReturn = true;
            this.txbCorrecao.Location = new System.Drawing.Point(19, 108);
            this.txbCorrecao.MaxLength = 0;
            this.txbCorrecao.Multiline = true;
            this.txbCorrecao.Name = "txbCorrecao";
            this.txbCorrecao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbCorrecao.Size = new System.Drawing.Size(646, 166);
            this.txbCorrecao.TabIndex = 1;
            this.txbCorrecao.TextChanged += new System.EventHandler(this.txbCorrecao_TextChanged);
            this.txbCorrecao.Leave += new System.EventHandler(this.txbCorrecao_Leave);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(16, 311);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(646, 44);
            this.label1.TabIndex = 3;
            this.label1.Text = "Descreva a correção da nota fiscal original. Espaços excedentes, tabulações e quebras de linha serão normalizados antes do envio.";
            // 
            // lblContador
            // 
            this.lblContador.AutoSize = true;
            this.lblContador.Location = new System.Drawing.Point(16, 284);
            this.lblContador.Name = "lblContador";
            this.lblContador.Size = new System.Drawing.Size(159, 13);
            this.lblContador.TabIndex = 2;
            this.lblContador.Text = "0 / 1000 caracteres (mínimo 15)";
            // 
            // btnEnviar
            // 
            this.btnEnviar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnviar.Location = new System.Drawing.Point(448, 365);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(105, 32);
            this.btnEnviar.TabIndex = 2;
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // btnSair
            // 
            this.btnSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSair.Location = new System.Drawing.Point(560, 365);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(105, 32);
            this.btnSair.TabIndex = 3;
            this.btnSair.Text = "Sair (Esc)";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // CartaCorrecaoNFE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(684, 416);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txbCorrecao);
            this.Controls.Add(this.lblContador);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnEnviar);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CartaCorrecaoNFE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Carta de Correção de NF-e";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CartaCorrecaoNFE_FormClosing);
            this.Load += new System.EventHandler(this.CartaCorrecaoNFE_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CartaCorrecaoNFE_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txbNumeroNota;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbEmail;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txbCorrecao;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblContador;
        private System.Windows.Forms.Button btnEnviar;
        private System.Windows.Forms.Button btnSair;
    }
}
