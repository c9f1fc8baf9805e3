namespace Principal
{
    partial class DisponibilidadeSEFAZ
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
            this.cmbUF = new System.Windows.Forms.ComboBox();
            this.btnConsultar = new System.Windows.Forms.Button();
            this.txbRetorno = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "UF";
            // 
            // cmbUF
            // 
            this.cmbUF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUF.Location = new System.Drawing.Point(12, 30);
            this.cmbUF.Name = "cmbUF";
            this.cmbUF.Size = new System.Drawing.Size(70, 21);
            this.cmbUF.TabIndex = 1;
            // 
            // btnConsultar
            // 
            this.btnConsultar.Location = new System.Drawing.Point(92, 28);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(90, 25);
            this.btnConsultar.TabIndex = 2;
            this.btnConsultar.Text = "Consultar";
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            // 
            // txbRetorno
            // 
            this.txbRetorno.Multiline = true;
            this.txbRetorno.ReadOnly = true;
            this.txbRetorno.Location = new System.Drawing.Point(12, 64);
            this.txbRetorno.Name = "txbRetorno";
            this.txbRetorno.Size = new System.Drawing.Size(436, 180);
            this.txbRetorno.TabIndex = 3;
            // 
            // DisponibilidadeSEFAZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 260);
            this.Controls.Add(this.txbRetorno);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.cmbUF);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisponibilidadeSEFAZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Disponibilidade da SEFAZ";
            this.Load += new System.EventHandler(this.DisponibilidadeSEFAZ_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DisponibilidadeSEFAZ_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbUF;
        private System.Windows.Forms.Button btnConsultar;
        private System.Windows.Forms.TextBox txbRetorno;
    }
}
