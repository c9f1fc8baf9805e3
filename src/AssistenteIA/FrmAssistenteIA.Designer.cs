using System.Drawing;
using System.Windows.Forms;

namespace Principal.AssistenteIA
{
    partial class FrmAssistenteIA
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.Panel pnlConteudo;
        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.Panel pnlBotoes;
        private System.Windows.Forms.Button btnAnterior;
        private System.Windows.Forms.Button btnProximo;
        private System.Windows.Forms.Button btnPular;
        private System.Windows.Forms.Panel pnlSombra;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNaoMostrarMais;

        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAssistenteIA));
            pnlSombra = new Panel();
            panel1 = new Panel();
            pnlHeader = new Panel();
            btnNaoMostrarMais = new Button();
            lblTitulo = new Label();
            btnFechar = new Button();
            pnlConteudo = new Panel();
            lblMensagem = new Label();
            pnlBotoes = new Panel();
            btnAnterior = new Button();
            btnProximo = new Button();
            btnPular = new Button();
            pnlSombra.SuspendLayout();
            pnlHeader.SuspendLayout();
            pnlConteudo.SuspendLayout();
            pnlBotoes.SuspendLayout();
            SuspendLayout();
            // 
            // pnlSombra
            // 
            pnlSombra.BackColor = Color.White;
            pnlSombra.Controls.Add(panel1);
            pnlSombra.Controls.Add(pnlHeader);
            pnlSombra.Controls.Add(pnlConteudo);
            pnlSombra.Controls.Add(pnlBotoes);
            pnlSombra.Location = new Point(8, 8);
            pnlSombra.Name = "pnlSombra";
            pnlSombra.Size = new Size(413, 279);
            pnlSombra.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.BackgroundImage = resources.GetObject( "panel1.BackgroundImage" ) as System.Drawing.Image;
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            panel1.Location = new Point(8, 58);
            panel1.Name = "panel1";
            panel1.Size = new Size(89, 148);
            panel1.TabIndex = 5;
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = Color.FromArgb(1, 150, 170);
            pnlHeader.Controls.Add(btnNaoMostrarMais);
            pnlHeader.Controls.Add(lblTitulo);
            pnlHeader.Controls.Add(btnFechar);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(413, 50);
            pnlHeader.TabIndex = 0;
            // 
            // btnNaoMostrarMais
            // 
            btnNaoMostrarMais.BackColor = Color.FromArgb(1, 150, 170);
            btnNaoMostrarMais.FlatAppearance.BorderColor = Color.FromArgb(206, 212, 218);
            btnNaoMostrarMais.FlatStyle = FlatStyle.Flat;
            btnNaoMostrarMais.Font = new Font("Segoe UI", 9F);
            btnNaoMostrarMais.ForeColor = Color.White;
            btnNaoMostrarMais.Location = new Point(208, 3);
            btnNaoMostrarMais.Name = "btnNaoMostrarMais";
            btnNaoMostrarMais.Size = new Size(136, 44);
            btnNaoMostrarMais.TabIndex = 3;
            btnNaoMostrarMais.Text = "Não Mostrar Mais";
            btnNaoMostrarMais.UseVisualStyleBackColor = false;
            btnNaoMostrarMais.Click += btnNaoMostrarMais_Click;
            // 
            // lblTitulo
            // 
            lblTitulo.AutoSize = true;
            lblTitulo.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Bold);
            lblTitulo.ForeColor = Color.White;
            lblTitulo.Location = new Point(15, 12);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Size = new Size(166, 25);
            lblTitulo.TabIndex = 0;
            lblTitulo.Text = "Tutorial Interativo";
            // 
            // btnFechar
            // 
            btnFechar.BackColor = Color.Transparent;
            btnFechar.FlatAppearance.BorderSize = 0;
            btnFechar.FlatAppearance.MouseOverBackColor = Color.FromArgb(220, 53, 69);
            btnFechar.FlatStyle = FlatStyle.Flat;
            btnFechar.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            btnFechar.ForeColor = Color.White;
            btnFechar.Location = new Point(352, 0);
            btnFechar.Name = "btnFechar";
            btnFechar.Size = new Size(50, 50);
            btnFechar.TabIndex = 1;
            btnFechar.Text = "✕";
            btnFechar.UseVisualStyleBackColor = false;
            btnFechar.Click += btnFechar_Click;
            // 
            // pnlConteudo
            // 
            pnlConteudo.BackColor = Color.White;
            pnlConteudo.BorderStyle = BorderStyle.FixedSingle;
            pnlConteudo.Controls.Add(lblMensagem);
            pnlConteudo.Location = new Point(98, 57);
            pnlConteudo.Name = "pnlConteudo";
            pnlConteudo.Size = new Size(304, 150);
            pnlConteudo.TabIndex = 2;
            // 
            // lblMensagem
            // 
            lblMensagem.Dock = DockStyle.Fill;
            lblMensagem.Font = new Font("Segoe UI", 10F);
            lblMensagem.ForeColor = Color.FromArgb(33, 37, 41);
            lblMensagem.Location = new Point(0, 0);
            lblMensagem.Name = "lblMensagem";
            lblMensagem.Padding = new Padding(15);
            lblMensagem.Size = new Size(302, 148);
            lblMensagem.TabIndex = 0;
            lblMensagem.Text = "Olá! Bem-vindo ao tutorial interativo. Vou te guiar passo a passo pelas principais funcionalidades do sistema.";
            // 
            // pnlBotoes
            // 
            pnlBotoes.BackColor = Color.Transparent;
            pnlBotoes.Controls.Add(btnAnterior);
            pnlBotoes.Controls.Add(btnProximo);
            pnlBotoes.Controls.Add(btnPular);
            pnlBotoes.Location = new Point(9, 213);
            pnlBotoes.Name = "pnlBotoes";
            pnlBotoes.Size = new Size(393, 50);
            pnlBotoes.TabIndex = 4;
            // 
            // btnAnterior
            // 
            btnAnterior.BackColor = Color.FromArgb(233, 236, 239);
            btnAnterior.FlatAppearance.BorderSize = 0;
            btnAnterior.FlatStyle = FlatStyle.Flat;
            btnAnterior.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            btnAnterior.ForeColor = Color.FromArgb(73, 80, 87);
            btnAnterior.Location = new Point(4, 5);
            btnAnterior.Name = "btnAnterior";
            btnAnterior.Size = new Size(120, 40);
            btnAnterior.TabIndex = 0;
            btnAnterior.Text = "◄ Anterior";
            btnAnterior.UseVisualStyleBackColor = false;
            btnAnterior.Click += btnAnterior_Click;
            // 
            // btnProximo
            // 
            btnProximo.BackColor = Color.FromArgb(1, 150, 170);
            btnProximo.FlatAppearance.BorderSize = 0;
            btnProximo.FlatStyle = FlatStyle.Flat;
            btnProximo.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            btnProximo.ForeColor = Color.White;
            btnProximo.Location = new Point(126, 5);
            btnProximo.Name = "btnProximo";
            btnProximo.Size = new Size(140, 40);
            btnProximo.TabIndex = 1;
            btnProximo.Text = "Próximo ►";
            btnProximo.UseVisualStyleBackColor = false;
            btnProximo.Click += btnProximo_Click;
            // 
            // btnPular
            // 
            btnPular.BackColor = Color.Transparent;
            btnPular.FlatAppearance.BorderColor = Color.FromArgb(206, 212, 218);
            btnPular.FlatStyle = FlatStyle.Flat;
            btnPular.Font = new Font("Segoe UI", 9F);
            btnPular.ForeColor = Color.FromArgb(108, 117, 125);
            btnPular.Location = new Point(268, 5);
            btnPular.Name = "btnPular";
            btnPular.Size = new Size(120, 40);
            btnPular.TabIndex = 2;
            btnPular.Text = "Pular Tutorial";
            btnPular.UseVisualStyleBackColor = false;
            btnPular.Click += btnPular_Click;
            // 
            // FrmAssistenteIA
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(200, 200, 200);
            ClientSize = new Size(427, 296);
            Controls.Add(pnlSombra);
            FormBorderStyle = FormBorderStyle.None;
            Icon = resources.GetObject( "$this.Icon" ) as System.Drawing.Icon;
            Name = "FrmAssistenteIA";
            StartPosition = FormStartPosition.Manual;
            Text = "Assistente IA";
            TopMost = true;
            Load += FrmAssistenteIA_Load;
            pnlSombra.ResumeLayout(false);
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            pnlConteudo.ResumeLayout(false);
            pnlBotoes.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
