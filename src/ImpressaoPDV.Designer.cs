namespace Principal
{
    partial class ImpressaoPDV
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
            this.lblTrocoTitulo = new System.Windows.Forms.Label();
            this.txbTroco = new System.Windows.Forms.TextBox();
            this.lblCopias = new System.Windows.Forms.Label();
            this.numCopias = new System.Windows.Forms.NumericUpDown();
            this.chkPDF = new System.Windows.Forms.CheckBox();
            this.chkWhats = new System.Windows.Forms.CheckBox();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnNaoImprimir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numCopias)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTrocoTitulo
            // 
            this.lblTrocoTitulo.AutoSize = true;
            this.lblTrocoTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrocoTitulo.Location = new System.Drawing.Point(20, 20);
            this.lblTrocoTitulo.Name = "lblTrocoTitulo";
            this.lblTrocoTitulo.TabIndex = 0;
            this.lblTrocoTitulo.Text = "Troco";
            // 
            // txbTroco
            // 
            this.txbTroco.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbTroco.Location = new System.Drawing.Point(180, 12);
            this.txbTroco.Name = "txbTroco";
            this.txbTroco.Size = new System.Drawing.Size(215, 35);
            this.txbTroco.TabIndex = 1;
            this.txbTroco.ReadOnly = true;
            this.txbTroco.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.txbTroco.ForeColor = System.Drawing.Color.Red;
            this.txbTroco.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCopias
            // 
            this.lblCopias.AutoSize = true;
            this.lblCopias.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopias.Location = new System.Drawing.Point(20, 75);
            this.lblCopias.Name = "lblCopias";
            this.lblCopias.TabIndex = 2;
            this.lblCopias.Text = "Cópias";
            // 
            // numCopias
            // 
            this.numCopias.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numCopias.Location = new System.Drawing.Point(180, 72);
            this.numCopias.Name = "numCopias";
            this.numCopias.Size = new System.Drawing.Size(80, 26);
            this.numCopias.TabIndex = 3;
            this.numCopias.Maximum = new decimal(new int[] {9, 0, 0, 0});
            // 
            // chkPDF
            // 
            this.chkPDF.AutoSize = true;
            this.chkPDF.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPDF.Location = new System.Drawing.Point(20, 115);
            this.chkPDF.Name = "chkPDF";
            this.chkPDF.TabIndex = 4;
            this.chkPDF.Text = "Gerar PDF";
            // 
            // chkWhats
            // 
            this.chkWhats.AutoSize = true;
            this.chkWhats.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWhats.Location = new System.Drawing.Point(180, 115);
            this.chkWhats.Name = "chkWhats";
            this.chkWhats.TabIndex = 5;
            this.chkWhats.Text = "Enviar por WhatsApp";
            // 
            // btnImprimir
            // 
            this.btnImprimir.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImprimir.ForeColor = System.Drawing.Color.White;
            this.btnImprimir.UseVisualStyleBackColor = false;
            this.btnImprimir.Location = new System.Drawing.Point(20, 200);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(180, 45);
            this.btnImprimir.TabIndex = 6;
            this.btnImprimir.Text = "Imprimir (Enter)";
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnNaoImprimir
            // 
            this.btnNaoImprimir.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnNaoImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNaoImprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNaoImprimir.ForeColor = System.Drawing.Color.White;
            this.btnNaoImprimir.UseVisualStyleBackColor = false;
            this.btnNaoImprimir.Location = new System.Drawing.Point(215, 200);
            this.btnNaoImprimir.Name = "btnNaoImprimir";
            this.btnNaoImprimir.Size = new System.Drawing.Size(180, 45);
            this.btnNaoImprimir.TabIndex = 7;
            this.btnNaoImprimir.Text = "Não Imprimir (Esc)";
            this.btnNaoImprimir.Click += new System.EventHandler(this.btnNaoImprimir_Click);
            // 
            // ImpressaoPDV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.btnNaoImprimir);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.chkWhats);
            this.Controls.Add(this.chkPDF);
            this.Controls.Add(this.numCopias);
            this.Controls.Add(this.lblCopias);
            this.Controls.Add(this.txbTroco);
            this.Controls.Add(this.lblTrocoTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImpressaoPDV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Impressão do Cupom";
            this.Load += new System.EventHandler(this.ImpressaoPDV_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImpressaoPDV_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.numCopias)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTrocoTitulo;
        private System.Windows.Forms.TextBox txbTroco;
        private System.Windows.Forms.Label lblCopias;
        private System.Windows.Forms.NumericUpDown numCopias;
        private System.Windows.Forms.CheckBox chkPDF;
        private System.Windows.Forms.CheckBox chkWhats;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnNaoImprimir;
    }
}
