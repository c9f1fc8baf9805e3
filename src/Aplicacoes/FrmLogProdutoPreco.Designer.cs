// Designer part of FrmLogProdutoPreco.

namespace Principal.Aplicacoes
{
    partial class FrmLogProdutoPreco
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblProduto = new System.Windows.Forms.Label();
            this.dgvDados = new System.Windows.Forms.DataGridView();
            this.DataHora = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Empresa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustoAnterior = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VendaAnterior = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Venda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrazoAnterior = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Prazo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Usuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Origem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblQuantidade = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDados)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProduto
            // 
            this.lblProduto.Location = new System.Drawing.Point(8, 8);
            this.lblProduto.Size = new System.Drawing.Size(600, 13);
            this.lblProduto.Text = "";
            this.lblProduto.AutoSize = true;
            this.lblProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblProduto.Name = "lblProduto";
            this.lblProduto.TabIndex = 0;
            // 
            // dgvDados
            // 
            this.dgvDados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataHora,
            this.Empresa,
            this.CustoAnterior,
            this.Custo,
            this.VendaAnterior,
            this.Venda,
            this.PrazoAnterior,
            this.Prazo,
            this.Usuario,
            this.Origem});
            this.dgvDados.Location = new System.Drawing.Point(8, 28);
            this.dgvDados.Size = new System.Drawing.Size(884, 362);
            this.dgvDados.AllowUserToAddRows = false;
            this.dgvDados.AllowUserToDeleteRows = false;
            this.dgvDados.ReadOnly = true;
            this.dgvDados.RowHeadersVisible = false;
            this.dgvDados.MultiSelect = false;
            this.dgvDados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDados.Name = "dgvDados";
            this.dgvDados.TabIndex = 1;
            // 
            // DataHora
            // 
            this.DataHora.HeaderText = "Data/Hora";
            this.DataHora.Width = 120;
            this.DataHora.Name = "DataHora";
            // 
            // Empresa
            // 
            this.Empresa.HeaderText = "Emp.";
            this.Empresa.Width = 45;
            this.Empresa.Name = "Empresa";
            // 
            // CustoAnterior
            // 
            this.CustoAnterior.HeaderText = "Custo Ant.";
            this.CustoAnterior.Width = 80;
            this.CustoAnterior.Name = "CustoAnterior";
            // 
            // Custo
            // 
            this.Custo.HeaderText = "Custo";
            this.Custo.Width = 80;
            this.Custo.Name = "Custo";
            // 
            // VendaAnterior
            // 
            this.VendaAnterior.HeaderText = "Venda Ant.";
            this.VendaAnterior.Width = 80;
            this.VendaAnterior.Name = "VendaAnterior";
            // 
            // Venda
            // 
            this.Venda.HeaderText = "Venda";
            this.Venda.Width = 80;
            this.Venda.Name = "Venda";
            // 
            // PrazoAnterior
            // 
            this.PrazoAnterior.HeaderText = "Prazo Ant.";
            this.PrazoAnterior.Width = 80;
            this.PrazoAnterior.Name = "PrazoAnterior";
            // 
            // Prazo
            // 
            this.Prazo.HeaderText = "Prazo";
            this.Prazo.Width = 80;
            this.Prazo.Name = "Prazo";
            // 
            // Usuario
            // 
            this.Usuario.HeaderText = "Usuário";
            this.Usuario.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Usuario.Name = "Usuario";
            // 
            // Origem
            // 
            this.Origem.HeaderText = "Origem";
            this.Origem.Width = 110;
            this.Origem.Name = "Origem";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblQuantidade});
            this.statusStrip1.Location = new System.Drawing.Point(0, 398);
            this.statusStrip1.Size = new System.Drawing.Size(900, 22);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 2;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Text = "";
            this.lblQuantidade.Name = "lblQuantidade";
            // 
            // FrmLogProdutoPreco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 420);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Log de Alteração de Preço";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dgvDados);
            this.Controls.Add(this.lblProduto);
            this.Name = "FrmLogProdutoPreco";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmLogProdutoPreco_KeyDown);
            this.Load += new System.EventHandler(this.FrmLogProdutoPreco_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProduto;
        private System.Windows.Forms.DataGridView dgvDados;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataHora;
        private System.Windows.Forms.DataGridViewTextBoxColumn Empresa;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustoAnterior;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custo;
        private System.Windows.Forms.DataGridViewTextBoxColumn VendaAnterior;
        private System.Windows.Forms.DataGridViewTextBoxColumn Venda;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrazoAnterior;
        private System.Windows.Forms.DataGridViewTextBoxColumn Prazo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Usuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn Origem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblQuantidade;
    }
}
