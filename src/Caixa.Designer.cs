namespace Principal
{
    partial class Caixa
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
            this.lblCaixa = new System.Windows.Forms.Label();
            this.dgvTotais = new System.Windows.Forms.DataGridView();
            this.btnFecharCaixa = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotais)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaixa
            // 
            this.lblCaixa.AutoSize = false;
            this.lblCaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaixa.Location = new System.Drawing.Point(20, 15);
            this.lblCaixa.Name = "lblCaixa";
            this.lblCaixa.Size = new System.Drawing.Size(480, 25);
            this.lblCaixa.TabIndex = 0;
            this.lblCaixa.Text = "";
            // 
            // dgvTotais
            // 
            this.dgvTotais.AllowUserToAddRows = false;
            this.dgvTotais.AllowUserToDeleteRows = false;
            this.dgvTotais.BackgroundColor = System.Drawing.Color.White;
            this.dgvTotais.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTotais.RowHeadersVisible = false;
            this.dgvTotais.Location = new System.Drawing.Point(20, 50);
            this.dgvTotais.Name = "dgvTotais";
            this.dgvTotais.Size = new System.Drawing.Size(480, 280);
            this.dgvTotais.TabIndex = 1;
            this.dgvTotais.AllowUserToResizeRows = false;
            this.dgvTotais.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // btnFecharCaixa
            // 
            this.btnFecharCaixa.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnFecharCaixa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFecharCaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFecharCaixa.ForeColor = System.Drawing.Color.White;
            this.btnFecharCaixa.UseVisualStyleBackColor = false;
            this.btnFecharCaixa.Location = new System.Drawing.Point(20, 350);
            this.btnFecharCaixa.Name = "btnFecharCaixa";
            this.btnFecharCaixa.Size = new System.Drawing.Size(230, 45);
            this.btnFecharCaixa.TabIndex = 2;
            this.btnFecharCaixa.Text = "Fechar Caixa (F2)";
            this.btnFecharCaixa.Click += new System.EventHandler(this.btnFecharCaixa_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = System.Drawing.Color.White;
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Location = new System.Drawing.Point(270, 350);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(230, 45);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar (Esc)";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // Caixa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(520, 430);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnFecharCaixa);
            this.Controls.Add(this.dgvTotais);
            this.Controls.Add(this.lblCaixa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Caixa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fechamento de Caixa";
            this.Load += new System.EventHandler(this.Caixa_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Caixa_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotais)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCaixa;
        private System.Windows.Forms.DataGridView dgvTotais;
        private System.Windows.Forms.Button btnFecharCaixa;
        private System.Windows.Forms.Button btnCancelar;
    }
}
