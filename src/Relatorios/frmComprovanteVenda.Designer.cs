namespace Principal.Relatorios
{
    partial class frmComprovanteVenda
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
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            btnImprimir = new System.Windows.Forms.ToolStripButton();
            btnFechar = new System.Windows.Forms.ToolStripButton();
            printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            printDocument1 = new System.Drawing.Printing.PrintDocument();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = System.Drawing.Color.White;
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnImprimir, btnFechar });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(900, 30);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // 
            // btnImprimir
            // 
            btnImprimir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            btnImprimir.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnImprimir.Name = "btnImprimir";
            btnImprimir.Size = new System.Drawing.Size(80, 27);
            btnImprimir.Text = "🖨️ Imprimir";
            btnImprimir.Click += btnImprimir_Click;
            // 
            // btnFechar
            // 
            btnFechar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            btnFechar.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnFechar.Name = "btnFechar";
            btnFechar.Size = new System.Drawing.Size(80, 27);
            btnFechar.Text = "✖ Fechar (ESC)";
            btnFechar.Click += btnFechar_Click;
            // 
            // printPreviewControl1
            // 
            printPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            printPreviewControl1.Location = new System.Drawing.Point(0, 30);
            printPreviewControl1.Name = "printPreviewControl1";
            printPreviewControl1.Size = new System.Drawing.Size(900, 620);
            printPreviewControl1.TabIndex = 1;
            // 
            // printDocument1
            // 
            printDocument1.BeginPrint += printDocument1_BeginPrint;
            printDocument1.PrintPage += printDocument1_PrintPage;
            // 
            // frmComprovanteVenda
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            ClientSize = new System.Drawing.Size(900, 650);
            Controls.Add(printPreviewControl1);
            Controls.Add(toolStrip1);
            KeyPreview = true;
            Name = "frmComprovanteVenda";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Comprovante de Venda";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += frmComprovanteVenda_Load;
            KeyDown += frmComprovanteVenda_KeyDown;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnImprimir;
        private System.Windows.Forms.ToolStripButton btnFechar;
        private System.Windows.Forms.PrintPreviewControl printPreviewControl1;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
