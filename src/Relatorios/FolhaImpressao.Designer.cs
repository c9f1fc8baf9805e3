namespace Principal.Relatorios
{
    partial class FolhaImpressao
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && picPagina.Image != null)
            {
                picPagina.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnImprimir = new System.Windows.Forms.ToolStripButton();
            this.btnPdf = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAnterior = new System.Windows.Forms.ToolStripButton();
            this.lblPagina = new System.Windows.Forms.ToolStripLabel();
            this.btnProxima = new System.Windows.Forms.ToolStripButton();
            this.btnFechar = new System.Windows.Forms.ToolStripButton();
            this.panelPagina = new System.Windows.Forms.Panel();
            this.picPagina = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            this.panelPagina.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPagina)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnImprimir, this.btnPdf, this.toolStripSeparator1, this.btnAnterior, this.lblPagina, this.btnProxima, this.btnFechar });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(884, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnImprimir
            // 
            this.btnImprimir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(57, 22);
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(67, 22);
            this.btnPdf.Text = "Salvar PDF";
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAnterior
            // 
            this.btnAnterior.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAnterior.Name = "btnAnterior";
            this.btnAnterior.Size = new System.Drawing.Size(23, 22);
            this.btnAnterior.Text = "<";
            this.btnAnterior.Click += new System.EventHandler(this.btnAnterior_Click);
            // 
            // lblPagina
            // 
            this.lblPagina.Name = "lblPagina";
            this.lblPagina.Size = new System.Drawing.Size(80, 22);
            this.lblPagina.Text = "Página 1 de 1";
            // 
            // btnProxima
            // 
            this.btnProxima.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProxima.Name = "btnProxima";
            this.btnProxima.Size = new System.Drawing.Size(23, 22);
            this.btnProxima.Text = ">";
            this.btnProxima.Click += new System.EventHandler(this.btnProxima_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnFechar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(43, 22);
            this.btnFechar.Text = "Fechar";
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // panelPagina
            // 
            this.panelPagina.AutoScroll = true;
            this.panelPagina.BackColor = System.Drawing.Color.Gray;
            this.panelPagina.Controls.Add(this.picPagina);
            this.panelPagina.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPagina.Location = new System.Drawing.Point(0, 25);
            this.panelPagina.Name = "panelPagina";
            this.panelPagina.Size = new System.Drawing.Size(884, 636);
            this.panelPagina.TabIndex = 1;
            // 
            // picPagina
            // 
            this.picPagina.BackColor = System.Drawing.Color.White;
            this.picPagina.Location = new System.Drawing.Point(10, 10);
            this.picPagina.Name = "picPagina";
            this.picPagina.Size = new System.Drawing.Size(794, 1123);
            this.picPagina.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picPagina.TabIndex = 0;
            this.picPagina.TabStop = false;
            // 
            // FolhaImpressao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 661);
            this.Controls.Add(this.panelPagina);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "FolhaImpressao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Etiquetas";
            this.Load += new System.EventHandler(this.FolhaImpressao_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FolhaImpressao_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelPagina.ResumeLayout(false);
            this.panelPagina.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPagina)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnImprimir;
        private System.Windows.Forms.ToolStripButton btnPdf;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnAnterior;
        private System.Windows.Forms.ToolStripLabel lblPagina;
        private System.Windows.Forms.ToolStripButton btnProxima;
        private System.Windows.Forms.ToolStripButton btnFechar;
        private System.Windows.Forms.Panel panelPagina;
        private System.Windows.Forms.PictureBox picPagina;
    }
}
