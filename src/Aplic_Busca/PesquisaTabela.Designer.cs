// Designer part of PesquisaTabela.

namespace Principal.Aplic_Busca
{
    partial class PesquisaTabela
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblPesquisa = new System.Windows.Forms.Label();
            this.txbPesquisa = new System.Windows.Forms.TextBox();
            this.dgvDados = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblQuantidade = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDados)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPesquisa
            // 
            this.lblPesquisa.Location = new System.Drawing.Point(8, 8);
            this.lblPesquisa.Text = "Pesquisa (Enter para buscar)";
            this.lblPesquisa.AutoSize = true;
            this.lblPesquisa.Name = "lblPesquisa";
            this.lblPesquisa.TabIndex = 0;
            // 
            // txbPesquisa
            // 
            this.txbPesquisa.Location = new System.Drawing.Point(8, 24);
            this.txbPesquisa.Size = new System.Drawing.Size(624, 20);
            this.txbPesquisa.Name = "txbPesquisa";
            this.txbPesquisa.TabIndex = 1;
            this.txbPesquisa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPesquisa_KeyDown);
            // 
            // dgvDados
            // 
            this.dgvDados.Location = new System.Drawing.Point(8, 52);
            this.dgvDados.Size = new System.Drawing.Size(624, 338);
            this.dgvDados.AllowUserToAddRows = false;
            this.dgvDados.AllowUserToDeleteRows = false;
            this.dgvDados.ReadOnly = true;
            this.dgvDados.RowHeadersVisible = false;
            this.dgvDados.MultiSelect = false;
            this.dgvDados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDados.Name = "dgvDados";
            this.dgvDados.TabIndex = 2;
            this.dgvDados.DoubleClick += new System.EventHandler(this.dgvDados_DoubleClick);
            this.dgvDados.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDados_KeyDown);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblQuantidade});
            this.statusStrip1.Location = new System.Drawing.Point(0, 398);
            this.statusStrip1.Size = new System.Drawing.Size(640, 22);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 3;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Text = "0 registro(s)";
            this.lblQuantidade.Name = "lblQuantidade";
            // 
            // PesquisaTabela
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pesquisa";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dgvDados);
            this.Controls.Add(this.txbPesquisa);
            this.Controls.Add(this.lblPesquisa);
            this.Name = "PesquisaTabela";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PesquisaTabela_KeyDown);
            this.Load += new System.EventHandler(this.PesquisaTabela_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPesquisa;
        private System.Windows.Forms.TextBox txbPesquisa;
        private System.Windows.Forms.DataGridView dgvDados;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblQuantidade;
    }
}
