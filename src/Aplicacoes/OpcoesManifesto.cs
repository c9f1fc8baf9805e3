/*
 * Shows a small dialog with an NF-e key and a supplier name in read-only boxes, and lets the user
 * choose to print the note or to record a goods entry. Each choice sets its own boolean on
 * parametros and closes the form. Exit closes the form without setting either flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public class OpcoesManifesto : Form
    {
        private Panel pnlTopo;
        private Panel pnlConteudo;
        private Panel pnlRodape;
        private Label lblTitulo;
        private Label lblSubtitulo;
        private Label label1;
        private TextBox txbChave;
        private Label label2;
        private TextBox txbFornecedor;
        private Button btnImprimir;
        private Button btnEntradaMercadoria;
        private Button btnSair;
        private IContainer components = null;
        public OpcoesManifesto(string chave, string temxml, string nomefornecedor)
        {
            // Must run before the Text assignments, since the text boxes are only created inside
            // InitializeComponent.
            InitializeComponent();
            txbChave.Text = chave;
            txbFornecedor.Text = nomefornecedor;
        }

        private void OpcoesManifesto_Load(object sender, EventArgs e)
        {

        }


        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // No DialogResult is set, so a caller can learn the choice only from which parametros
            // flag became true.
            parametros.imprimirnfemanifesto = true;
            Close();
        }

        private void btnEntradaMercadoria_Click(object sender, EventArgs e)
        {
            parametros.entradamercadoriamanifesto = true;
            Close();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs even when components is null, so the base form still releases its controls.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpcoesManifesto));
            pnlTopo = new Panel();
            lblTitulo = new Label();
            lblSubtitulo = new Label();
            pnlConteudo = new Panel();
            label1 = new Label();
            txbChave = new TextBox();
            label2 = new Label();
            txbFornecedor = new TextBox();
            btnImprimir = new Button();
            btnEntradaMercadoria = new Button();
            pnlRodape = new Panel();
            btnSair = new Button();
            pnlTopo.SuspendLayout();
            pnlConteudo.SuspendLayout();
            pnlRodape.SuspendLayout();
            SuspendLayout();
            // 
            // pnlTopo
            // 
            pnlTopo.BackColor = Color.FromArgb(1, 150, 170);
            pnlTopo.Controls.Add(lblTitulo);
            pnlTopo.Controls.Add(lblSubtitulo);
            pnlTopo.Dock = DockStyle.Top;
            pnlTopo.Location = new Point(0, 0);
            pnlTopo.Name = "pnlTopo";
            pnlTopo.Size = new Size(520, 78);
            pnlTopo.TabIndex = 2;
            // 
            // lblTitulo
            // 
            lblTitulo.AutoSize = true;
            lblTitulo.Font = new Font("Segoe UI Semibold", 15F, FontStyle.Bold);
            lblTitulo.ForeColor = Color.White;
            lblTitulo.Location = new Point(22, 14);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Size = new Size(207, 28);
            lblTitulo.TabIndex = 0;
            lblTitulo.Text = "Opções do Manifesto";
            // 
            // lblSubtitulo
            // 
            lblSubtitulo.AutoSize = true;
            lblSubtitulo.Font = new Font("Segoe UI", 9.5F);
            lblSubtitulo.ForeColor = Color.FromArgb(225, 245, 248);
            lblSubtitulo.Location = new Point(24, 45);
            lblSubtitulo.Name = "lblSubtitulo";
            lblSubtitulo.Size = new Size(291, 17);
            lblSubtitulo.TabIndex = 1;
            lblSubtitulo.Text = "Escolha uma ação para a nota fiscal selecionada";
            // 
            // pnlConteudo
            // 
            pnlConteudo.BackColor = Color.White;
            pnlConteudo.BorderStyle = BorderStyle.FixedSingle;
            pnlConteudo.Controls.Add(label1);
            pnlConteudo.Controls.Add(txbChave);
            pnlConteudo.Controls.Add(label2);
            pnlConteudo.Controls.Add(txbFornecedor);
            pnlConteudo.Controls.Add(btnImprimir);
            pnlConteudo.Controls.Add(btnEntradaMercadoria);
            pnlConteudo.Location = new Point(18, 94);
            pnlConteudo.Name = "pnlConteudo";
            pnlConteudo.Size = new Size(484, 158);
            pnlConteudo.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label1.ForeColor = Color.FromArgb(71, 85, 105);
            label1.Location = new Point(18, 7);
            label1.Name = "label1";
            label1.Size = new Size(84, 15);
            label1.TabIndex = 0;
            label1.Text = "Chave da NF-e";
            // 
            // txbChave
            // 
            txbChave.BackColor = Color.FromArgb(241, 245, 249);
            txbChave.BorderStyle = BorderStyle.FixedSingle;
            txbChave.Enabled = false;
            txbChave.Font = new Font("Segoe UI", 9.5F);
            txbChave.ForeColor = Color.FromArgb(15, 23, 42);
            txbChave.Location = new Point(18, 26);
            txbChave.Name = "txbChave";
            txbChave.Size = new Size(448, 24);
            txbChave.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label2.ForeColor = Color.FromArgb(71, 85, 105);
            label2.Location = new Point(18, 59);
            label2.Name = "label2";
            label2.Size = new Size(67, 15);
            label2.TabIndex = 4;
            label2.Text = "Fornecedor";
            // 
            // txbFornecedor
            // 
            txbFornecedor.BackColor = Color.FromArgb(241, 245, 249);
            txbFornecedor.BorderStyle = BorderStyle.FixedSingle;
            txbFornecedor.Enabled = false;
            txbFornecedor.Font = new Font("Segoe UI", 9.5F);
            txbFornecedor.ForeColor = Color.FromArgb(15, 23, 42);
            txbFornecedor.Location = new Point(18, 78);
            txbFornecedor.Name = "txbFornecedor";
            txbFornecedor.Size = new Size(448, 24);
            txbFornecedor.TabIndex = 5;
            // 
            // btnImprimir
            // 
            btnImprimir.BackColor = Color.FromArgb(1, 150, 170);
            btnImprimir.Cursor = Cursors.Hand;
            btnImprimir.FlatAppearance.BorderSize = 0;
            btnImprimir.FlatStyle = FlatStyle.Flat;
            btnImprimir.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            btnImprimir.ForeColor = Color.White;
            btnImprimir.Location = new Point(18, 112);
            btnImprimir.Name = "btnImprimir";
            btnImprimir.Size = new Size(220, 38);
            btnImprimir.TabIndex = 0;
            btnImprimir.Text = "🖨  Imprimir NF-e";
            btnImprimir.UseVisualStyleBackColor = false;
            btnImprimir.Click += btnImprimir_Click;
            // 
            // btnEntradaMercadoria
            // 
            btnEntradaMercadoria.BackColor = Color.FromArgb(37, 99, 235);
            btnEntradaMercadoria.Cursor = Cursors.Hand;
            btnEntradaMercadoria.FlatAppearance.BorderSize = 0;
            btnEntradaMercadoria.FlatStyle = FlatStyle.Flat;
            btnEntradaMercadoria.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            btnEntradaMercadoria.ForeColor = Color.White;
            btnEntradaMercadoria.Location = new Point(246, 112);
            btnEntradaMercadoria.Name = "btnEntradaMercadoria";
            btnEntradaMercadoria.Size = new Size(220, 38);
            btnEntradaMercadoria.TabIndex = 1;
            btnEntradaMercadoria.Text = "📦  Efetuar Entrada";
            btnEntradaMercadoria.UseVisualStyleBackColor = false;
            btnEntradaMercadoria.Click += btnEntradaMercadoria_Click;
            // 
            // pnlRodape
            // 
            pnlRodape.BackColor = Color.FromArgb(245, 248, 250);
            pnlRodape.Controls.Add(btnSair);
            pnlRodape.Dock = DockStyle.Bottom;
            pnlRodape.Location = new Point(0, 265);
            pnlRodape.Name = "pnlRodape";
            pnlRodape.Size = new Size(520, 45);
            pnlRodape.TabIndex = 1;
            // 
            // btnSair
            // 
            btnSair.BackColor = Color.White;
            btnSair.Cursor = Cursors.Hand;
            btnSair.FlatAppearance.BorderColor = Color.FromArgb(203, 213, 225);
            btnSair.FlatStyle = FlatStyle.Flat;
            btnSair.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            btnSair.ForeColor = Color.FromArgb(71, 85, 105);
            btnSair.Location = new Point(402, 7);
            btnSair.Name = "btnSair";
            btnSair.Size = new Size(100, 30);
            btnSair.TabIndex = 2;
            btnSair.Text = "Sair";
            btnSair.UseVisualStyleBackColor = false;
            btnSair.Click += btnSair_Click;
            // 
            // OpcoesManifesto
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(245, 248, 250);
            ClientSize = new Size(520, 310);
            Controls.Add(pnlConteudo);
            Controls.Add(pnlRodape);
            Controls.Add(pnlTopo);
            Font = new Font("Segoe UI", 9F);
            ForeColor = Color.FromArgb(30, 41, 59);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            HelpButton = true;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OpcoesManifesto";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Opções do Manifesto";
            Load += OpcoesManifesto_Load;
            pnlTopo.ResumeLayout(false);
            pnlTopo.PerformLayout();
            pnlConteudo.ResumeLayout(false);
            pnlConteudo.PerformLayout();
            pnlRodape.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
