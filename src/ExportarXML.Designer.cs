namespace Principal
{
    partial class ExportarXML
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
            this.label1 = new System.Windows.Forms.Label();
            this.txbDataInicial = new Principal.txtData();
            this.label2 = new System.Windows.Forms.Label();
            this.txbDataFinal = new Principal.txtData();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTipo = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbPasta = new System.Windows.Forms.TextBox();
            this.btnExportar = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Data inicial";
            // 
            // txbDataInicial
            // 
            this.txbDataInicial.Location = new System.Drawing.Point(12, 30);
            this.txbDataInicial.Name = "txbDataInicial";
            this.txbDataInicial.Size = new System.Drawing.Size(100, 20);
            this.txbDataInicial.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(120, 12);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Data final";
            // 
            // txbDataFinal
            // 
            this.txbDataFinal.Location = new System.Drawing.Point(120, 30);
            this.txbDataFinal.Name = "txbDataFinal";
            this.txbDataFinal.Size = new System.Drawing.Size(100, 20);
            this.txbDataFinal.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(228, 12);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Documento";
            // 
            // cmbTipo
            // 
            this.cmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipo.Location = new System.Drawing.Point(228, 30);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(120, 21);
            this.cmbTipo.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 60);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Pasta de destino";
            // 
            // txbPasta
            // 
            this.txbPasta.Location = new System.Drawing.Point(12, 78);
            this.txbPasta.Name = "txbPasta";
            this.txbPasta.Size = new System.Drawing.Size(436, 20);
            this.txbPasta.TabIndex = 7;
            // 
            // btnExportar
            // 
            this.btnExportar.Location = new System.Drawing.Point(358, 110);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(90, 30);
            this.btnExportar.TabIndex = 8;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 118);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 9;
            this.lblStatus.Text = "";
            // 
            // ExportarXML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 150);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnExportar);
            this.Controls.Add(this.txbPasta);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbTipo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbDataFinal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbDataInicial);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportarXML";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exportar XML";
            this.Load += new System.EventHandler(this.ExportarXML_Load);
            this.Shown += new System.EventHandler(this.ExportarXML_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExportarXML_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private Principal.txtData txbDataInicial;
        private System.Windows.Forms.Label label2;
        private Principal.txtData txbDataFinal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTipo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbPasta;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Label lblStatus;
    }
}
