namespace Principal
{
    partial class CienteBackup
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.lblAviso = new System.Windows.Forms.Label();
            this.chkCiente = new System.Windows.Forms.CheckBox();
            this.chkNaoPerguntar = new System.Windows.Forms.CheckBox();
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(464, 34);
            this.panel1.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(8, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "Ciência do Backup";
            // 
            // lblAviso
            // 
            this.lblAviso.Location = new System.Drawing.Point(12, 44);
            this.lblAviso.Name = "lblAviso";
            this.lblAviso.Size = new System.Drawing.Size(440, 96);
            this.lblAviso.TabIndex = 6;
            this.lblAviso.Text = "A cópia de segurança (backup) do banco de dados é de responsabilidade da empresa.\r\n\r\n" +
    "O arquivo gerado fica na pasta escolhida neste computador. Guarde uma cópia fora dele " +
    "(outro computador, disco externo ou nuvem) e confira com frequência se os backups estão sendo feitos.";
            // 
            // chkCiente
            // 
            this.chkCiente.AutoSize = true;
            this.chkCiente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkCiente.Location = new System.Drawing.Point(15, 146);
            this.chkCiente.Name = "chkCiente";
            this.chkCiente.Size = new System.Drawing.Size(260, 17);
            this.chkCiente.TabIndex = 0;
            this.chkCiente.Text = "Estou ciente da responsabilidade pelo backup";
            this.chkCiente.UseVisualStyleBackColor = true;
            this.chkCiente.CheckedChanged += new System.EventHandler(this.chkCiente_CheckedChanged);
            // 
            // chkNaoPerguntar
            // 
            this.chkNaoPerguntar.AutoSize = true;
            this.chkNaoPerguntar.Location = new System.Drawing.Point(15, 169);
            this.chkNaoPerguntar.Name = "chkNaoPerguntar";
            this.chkNaoPerguntar.Size = new System.Drawing.Size(180, 17);
            this.chkNaoPerguntar.TabIndex = 1;
            this.chkNaoPerguntar.Text = "Não perguntar nos próximos 30 dias";
            this.chkNaoPerguntar.UseVisualStyleBackColor = true;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.BackColor = System.Drawing.Color.Navy;
            this.btnConfirmar.Enabled = false;
            this.btnConfirmar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirmar.ForeColor = System.Drawing.Color.White;
            this.btnConfirmar.Location = new System.Drawing.Point(226, 200);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(110, 25);
            this.btnConfirmar.TabIndex = 2;
            this.btnConfirmar.Text = "Confirmar";
            this.btnConfirmar.UseVisualStyleBackColor = false;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(342, 200);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(110, 25);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // CienteBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(464, 236);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.chkNaoPerguntar);
            this.Controls.Add(this.chkCiente);
            this.Controls.Add(this.lblAviso);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CienteBackup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backup";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblAviso;
        private System.Windows.Forms.CheckBox chkCiente;
        private System.Windows.Forms.CheckBox chkNaoPerguntar;
        private System.Windows.Forms.Button btnConfirmar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
