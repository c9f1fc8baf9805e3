namespace Principal
{
    partial class BuscaCFOP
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
            this.txbPesquisa = new System.Windows.Forms.TextBox();
            this.dgvCFOP = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.colCFOP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCFOP)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Pesquisa";
            // 
            // txbPesquisa
            // 
            this.txbPesquisa.Location = new System.Drawing.Point(68, 12);
            this.txbPesquisa.Name = "txbPesquisa";
            this.txbPesquisa.Size = new System.Drawing.Size(680, 20);
            this.txbPesquisa.TabIndex = 1;
            this.txbPesquisa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPesquisa_KeyDown);
            // 
            // dgvCFOP
            // 
            this.dgvCFOP.AllowUserToAddRows = false;
            this.dgvCFOP.AllowUserToDeleteRows = false;
            this.dgvCFOP.BackgroundColor = System.Drawing.Color.White;
            this.dgvCFOP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCFOP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.colCFOP, this.colDescricao});
            this.dgvCFOP.MultiSelect = false;
            this.dgvCFOP.ReadOnly = true;
            this.dgvCFOP.RowHeadersVisible = false;
            this.dgvCFOP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCFOP.Location = new System.Drawing.Point(12, 40);
            this.dgvCFOP.Name = "dgvCFOP";
            this.dgvCFOP.Size = new System.Drawing.Size(736, 410);
            this.dgvCFOP.TabIndex = 2;
            this.dgvCFOP.DoubleClick += new System.EventHandler(this.dgvCFOP_DoubleClick);
            this.dgvCFOP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCFOP_KeyDown);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(12, 456);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.TabIndex = 3;
            this.lblTotal.Text = "";
            // 
            // colCFOP
            // 
            this.colCFOP.DataPropertyName = "CFOP";
            this.colCFOP.HeaderText = "CFOP";
            this.colCFOP.Name = "colCFOP";
            this.colCFOP.ReadOnly = true;
            this.colCFOP.Width = 70;
            // 
            // colDescricao
            // 
            this.colDescricao.DataPropertyName = "Descricao";
            this.colDescricao.HeaderText = "Descrição";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.ReadOnly = true;
            this.colDescricao.Width = 640;
            // 
            // BuscaCFOP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dgvCFOP);
            this.Controls.Add(this.txbPesquisa);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuscaCFOP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pesquisa CFOP";
            this.Load += new System.EventHandler(this.BuscaCFOP_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BuscaCFOP_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCFOP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbPesquisa;
        private System.Windows.Forms.DataGridView dgvCFOP;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCFOP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
    }
}
