namespace Principal
{
    partial class ImprimirNFCE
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
            this.lblPergunta = new System.Windows.Forms.Label();
            this.lblCopias = new System.Windows.Forms.Label();
            this.numCopias = new System.Windows.Forms.NumericUpDown();
            this.btnSim = new System.Windows.Forms.Button();
            this.btnNao = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numCopias)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPergunta
            // 
            this.lblPergunta.AutoSize = true;
            this.lblPergunta.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPergunta.Location = new System.Drawing.Point(20, 20);
            this.lblPergunta.Name = "lblPergunta";
            this.lblPergunta.TabIndex = 0;
            this.lblPergunta.Text = "Deseja imprimir a NFC-e?";
            // 
            // lblCopias
            // 
            this.lblCopias.AutoSize = true;
            this.lblCopias.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopias.Location = new System.Drawing.Point(20, 60);
            this.lblCopias.Name = "lblCopias";
            this.lblCopias.TabIndex = 1;
            this.lblCopias.Text = "Cópias";
            // 
            // numCopias
            // 
            this.numCopias.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numCopias.Location = new System.Drawing.Point(120, 57);
            this.numCopias.Name = "numCopias";
            this.numCopias.Size = new System.Drawing.Size(80, 26);
            this.numCopias.TabIndex = 2;
            this.numCopias.Maximum = new decimal(new int[] {9, 0, 0, 0});
            this.numCopias.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numCopias.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // btnSim
            // 
            this.btnSim.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnSim.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSim.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSim.ForeColor = System.Drawing.Color.White;
            this.btnSim.UseVisualStyleBackColor = false;
            this.btnSim.Location = new System.Drawing.Point(20, 115);
            this.btnSim.Name = "btnSim";
            this.btnSim.Size = new System.Drawing.Size(165, 45);
            this.btnSim.TabIndex = 3;
            this.btnSim.Text = "Sim (Enter)";
            this.btnSim.Click += new System.EventHandler(this.btnSim_Click);
            // 
            // btnNao
            // 
            this.btnNao.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnNao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNao.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNao.ForeColor = System.Drawing.Color.White;
            this.btnNao.UseVisualStyleBackColor = false;
            this.btnNao.Location = new System.Drawing.Point(195, 115);
            this.btnNao.Name = "btnNao";
            this.btnNao.Size = new System.Drawing.Size(165, 45);
            this.btnNao.TabIndex = 4;
            this.btnNao.Text = "Não (Esc)";
            this.btnNao.Click += new System.EventHandler(this.btnNao_Click);
            // 
            // ImprimirNFCE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(380, 190);
            this.Controls.Add(this.btnNao);
            this.Controls.Add(this.btnSim);
            this.Controls.Add(this.numCopias);
            this.Controls.Add(this.lblCopias);
            this.Controls.Add(this.lblPergunta);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImprimirNFCE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Imprimir NFC-e";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImprimirNFCE_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.numCopias)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPergunta;
        private System.Windows.Forms.Label lblCopias;
        private System.Windows.Forms.NumericUpDown numCopias;
        private System.Windows.Forms.Button btnSim;
        private System.Windows.Forms.Button btnNao;
    }
}
