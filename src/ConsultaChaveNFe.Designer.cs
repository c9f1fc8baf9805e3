namespace Principal
{
    partial class ConsultaChaveNFe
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
            this.txbChave = new System.Windows.Forms.TextBox();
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
            this.label1.Text = "Chave de acesso (44 dígitos)";
            // 
            // txbChave
            // 
            this.txbChave.MaxLength = 54;
            this.txbChave.Location = new System.Drawing.Point(12, 30);
            this.txbChave.Name = "txbChave";
            this.txbChave.Size = new System.Drawing.Size(390, 20);
            this.txbChave.TabIndex = 1;
            // 
            // btnConsultar
            // 
            this.btnConsultar.Location = new System.Drawing.Point(410, 27);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(98, 25);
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
            this.txbRetorno.Size = new System.Drawing.Size(496, 180);
            this.txbRetorno.TabIndex = 3;
            // 
            // ConsultaChaveNFe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 260);
            this.Controls.Add(this.txbRetorno);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.txbChave);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConsultaChaveNFe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consultar chave da NF-e";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConsultaChaveNFe_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbChave;
        private System.Windows.Forms.Button btnConsultar;
        private System.Windows.Forms.TextBox txbRetorno;
    }
}
