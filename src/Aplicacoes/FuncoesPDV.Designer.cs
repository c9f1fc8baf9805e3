namespace Principal.Aplicacoes
{
    partial class FuncoesPDV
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
            this.lstFuncoes = new System.Windows.Forms.ListBox();
            this.lblAjuda = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lstFuncoes
            // 
            this.lstFuncoes.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstFuncoes.Location = new System.Drawing.Point(20, 20);
            this.lstFuncoes.Name = "lstFuncoes";
            this.lstFuncoes.Size = new System.Drawing.Size(380, 370);
            this.lstFuncoes.TabIndex = 0;
            this.lstFuncoes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstFuncoes_KeyDown);
            this.lstFuncoes.DoubleClick += new System.EventHandler(this.lstFuncoes_DoubleClick);
            // 
            // lblAjuda
            // 
            this.lblAjuda.AutoSize = false;
            this.lblAjuda.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAjuda.Location = new System.Drawing.Point(20, 400);
            this.lblAjuda.Name = "lblAjuda";
            this.lblAjuda.Size = new System.Drawing.Size(380, 50);
            this.lblAjuda.TabIndex = 1;
            this.lblAjuda.Text = "Digite o número da função ou escolha e tecle Enter. Esc: sair";
            this.lblAjuda.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            // 
            // FuncoesPDV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(420, 470);
            this.Controls.Add(this.lblAjuda);
            this.Controls.Add(this.lstFuncoes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FuncoesPDV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Funções do PDV";
            this.Load += new System.EventHandler(this.FuncoesPDV_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FuncoesPDV_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lstFuncoes;
        private System.Windows.Forms.Label lblAjuda;
    }
}
