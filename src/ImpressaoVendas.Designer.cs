// ImpressaoVendas: designer part (laid out like ImpressaoOrcamento).
namespace Principal
{
    partial class ImpressaoVendas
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
            groupBox1 = new System.Windows.Forms.GroupBox();
            label1 = new System.Windows.Forms.Label();
            cbTipodeImpressao = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            txbImpressora = new System.Windows.Forms.ComboBox();
            lblImpressora = new System.Windows.Forms.Label();
            btnWhatsAPP = new System.Windows.Forms.Button();
            btnPDF = new System.Windows.Forms.Button();
            sairToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            gravarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            btnSair = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            btnImprimir = new System.Windows.Forms.Button();
            txbCopias = new txtInteiro();
            groupBox1.SuspendLayout();
            menuStrip1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(cbTipodeImpressao);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(txbCopias);
            groupBox1.Controls.Add(txbImpressora);
            groupBox1.Controls.Add(lblImpressora);
            groupBox1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBox1.ForeColor = System.Drawing.Color.FromArgb(1, 150, 170);
            groupBox1.Location = new System.Drawing.Point(10, 64);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(230, 180);
            groupBox1.TabIndex = 216;
            groupBox1.TabStop = false;
            groupBox1.Text = "⚙ Configurações";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label1.Location = new System.Drawing.Point(12, 18);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(121, 17);
            label1.TabIndex = 3;
            label1.Text = "Tipo de Impressão:";
            // 
            // cbTipodeImpressao
            // 
            cbTipodeImpressao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbTipodeImpressao.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbTipodeImpressao.FormattingEnabled = true;
            cbTipodeImpressao.Items.AddRange(new object[] { "GRÁFICA", "CUPOM", "GRÁFICA_PDF" });
            cbTipodeImpressao.Location = new System.Drawing.Point(15, 38);
            cbTipodeImpressao.Name = "cbTipodeImpressao";
            cbTipodeImpressao.Size = new System.Drawing.Size(195, 25);
            cbTipodeImpressao.TabIndex = 0;
            cbTipodeImpressao.SelectedIndexChanged += cbTipodeImpressao_SelectedIndexChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label3.Location = new System.Drawing.Point(12, 73);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(122, 17);
            label3.TabIndex = 15;
            label3.Text = "Número de Cópias:";
            // 
            // txbImpressora
            // 
            txbImpressora.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txbImpressora.FormattingEnabled = true;
            txbImpressora.Location = new System.Drawing.Point(15, 147);
            txbImpressora.Name = "txbImpressora";
            txbImpressora.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txbImpressora.Size = new System.Drawing.Size(195, 25);
            txbImpressora.TabIndex = 2;
            // 
            // lblImpressora
            // 
            lblImpressora.AutoSize = true;
            lblImpressora.BackColor = System.Drawing.Color.Transparent;
            lblImpressora.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblImpressora.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            lblImpressora.Location = new System.Drawing.Point(12, 127);
            lblImpressora.Name = "lblImpressora";
            lblImpressora.Size = new System.Drawing.Size(77, 17);
            lblImpressora.TabIndex = 12;
            lblImpressora.Text = "Impressora:";
            // 
            // btnWhatsAPP
            // 
            btnWhatsAPP.BackColor = System.Drawing.Color.FromArgb(37, 211, 102);
            btnWhatsAPP.Cursor = System.Windows.Forms.Cursors.Hand;
            btnWhatsAPP.FlatAppearance.BorderSize = 0;
            btnWhatsAPP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnWhatsAPP.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnWhatsAPP.ForeColor = System.Drawing.Color.White;
            btnWhatsAPP.Location = new System.Drawing.Point(219, 256);
            btnWhatsAPP.Name = "btnWhatsAPP";
            btnWhatsAPP.Size = new System.Drawing.Size(106, 50);
            btnWhatsAPP.TabIndex = 211;
            btnWhatsAPP.Text = "📱 WhatsApp\r\n(F6)";
            btnWhatsAPP.UseVisualStyleBackColor = false;
            btnWhatsAPP.Visible = false;
            btnWhatsAPP.Click += btnWhatsAPP_Click;
            // 
            // btnPDF
            // 
            btnPDF.BackColor = System.Drawing.Color.FromArgb(231, 76, 60);
            btnPDF.Cursor = System.Windows.Forms.Cursors.Hand;
            btnPDF.FlatAppearance.BorderSize = 0;
            btnPDF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnPDF.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnPDF.ForeColor = System.Drawing.Color.White;
            btnPDF.Location = new System.Drawing.Point(120, 256);
            btnPDF.Name = "btnPDF";
            btnPDF.Size = new System.Drawing.Size(95, 50);
            btnPDF.TabIndex = 210;
            btnPDF.Text = "📄 PDF\r\n(F5)";
            btnPDF.UseVisualStyleBackColor = false;
            btnPDF.Visible = false;
            btnPDF.Click += btnPDF_Click;
            // 
            // sairToolStripMenuItem1
            // 
            sairToolStripMenuItem1.Name = "sairToolStripMenuItem1";
            sairToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
            sairToolStripMenuItem1.Text = "Sair";
            // 
            // gravarToolStripMenuItem
            // 
            gravarToolStripMenuItem.Name = "gravarToolStripMenuItem";
            gravarToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            gravarToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            gravarToolStripMenuItem.Text = "Gravar";
            gravarToolStripMenuItem.Click += gravarToolStripMenuItem_Click;
            // 
            // menuToolStripMenuItem
            // 
            menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { gravarToolStripMenuItem, sairToolStripMenuItem1 });
            menuToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            menuToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            menuToolStripMenuItem.Text = "Acesso";
            // 
            // menuStrip1
            // 
            menuStrip1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { menuToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 35);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(435, 24);
            menuStrip1.TabIndex = 215;
            menuStrip1.Text = "menuStrip1";
            menuStrip1.Visible = false;
            // 
            // btnSair
            // 
            btnSair.BackColor = System.Drawing.Color.FromArgb(149, 165, 166);
            btnSair.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSair.FlatAppearance.BorderSize = 0;
            btnSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSair.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSair.ForeColor = System.Drawing.Color.White;
            btnSair.Location = new System.Drawing.Point(330, 256);
            btnSair.Name = "btnSair";
            btnSair.Size = new System.Drawing.Size(95, 50);
            btnSair.TabIndex = 212;
            btnSair.Text = "✖ Sair\r\n(ESC)";
            btnSair.UseVisualStyleBackColor = false;
            btnSair.Click += btnSair_Click;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            panel1.Controls.Add(label2);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(435, 35);
            panel1.TabIndex = 213;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(118, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(204, 21);
            label2.TabIndex = 9;
            label2.Text = "IMPRESSÃO VENDA";
            // 
            // btnImprimir
            // 
            btnImprimir.BackColor = System.Drawing.Color.FromArgb(46, 204, 113);
            btnImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
            btnImprimir.FlatAppearance.BorderSize = 0;
            btnImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnImprimir.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnImprimir.ForeColor = System.Drawing.Color.White;
            btnImprimir.Location = new System.Drawing.Point(10, 256);
            btnImprimir.Name = "btnImprimir";
            btnImprimir.Size = new System.Drawing.Size(104, 50);
            btnImprimir.TabIndex = 209;
            btnImprimir.Text = "🖨️ Imprimir\r\n(F3)";
            btnImprimir.UseVisualStyleBackColor = false;
            btnImprimir.Click += btnImprimir_Click;
            // 
            // txbCopias
            // 
            txbCopias.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txbCopias.Location = new System.Drawing.Point(15, 93);
            txbCopias.Name = "txbCopias";
            txbCopias.Size = new System.Drawing.Size(100, 25);
            txbCopias.TabIndex = 1;
            txbCopias.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ImpressaoVendas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            ClientSize = new System.Drawing.Size(435, 322);
            ControlBox = false;
            Controls.Add(groupBox1);
            Controls.Add(btnWhatsAPP);
            Controls.Add(btnPDF);
            Controls.Add(menuStrip1);
            Controls.Add(btnSair);
            Controls.Add(panel1);
            Controls.Add(btnImprimir);
            KeyPreview = true;
            Name = "ImpressaoVendas";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Impressão Venda";
            FormClosed += ImpressaoVendas_FormClosed;
            Load += ImpressaoVendas_Load;
            KeyDown += ImpressaoVendas_KeyDown;
            KeyPress += ImpressaoVendas_KeyPress;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbTipodeImpressao;
        private System.Windows.Forms.Label label3;
        private txtInteiro txbCopias;
        private System.Windows.Forms.ComboBox txbImpressora;
        private System.Windows.Forms.Label lblImpressora;
        private System.Windows.Forms.Button btnWhatsAPP;
        private System.Windows.Forms.Button btnPDF;
        private System.Windows.Forms.ToolStripMenuItem sairToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem gravarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnImprimir;
    }
}
