// Designer part of ListaVinculoFornecedor.

namespace Principal
{
    partial class ListaVinculoFornecedor
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblFornecedor = new System.Windows.Forms.Label();
            this.dgvVinculos = new System.Windows.Forms.DataGridView();
            this.CodigoVinculo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodProdutoFornecedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodProduto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuantidadeEmbalagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExcluir = new System.Windows.Forms.Button();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnContinuar = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblQuantidade = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVinculos)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFornecedor
            // 
            this.lblFornecedor.Location = new System.Drawing.Point(8, 8);
            this.lblFornecedor.Size = new System.Drawing.Size(600, 13);
            this.lblFornecedor.Text = "";
            this.lblFornecedor.AutoSize = true;
            this.lblFornecedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFornecedor.Name = "lblFornecedor";
            this.lblFornecedor.TabIndex = 0;
            // 
            // dgvVinculos
            // 
            this.dgvVinculos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodigoVinculo,
            this.CodProdutoFornecedor,
            this.CodProduto,
            this.Descricao,
            this.QuantidadeEmbalagem});
            this.dgvVinculos.Location = new System.Drawing.Point(8, 28);
            this.dgvVinculos.Size = new System.Drawing.Size(744, 330);
            this.dgvVinculos.AllowUserToAddRows = false;
            this.dgvVinculos.AllowUserToDeleteRows = false;
            this.dgvVinculos.ReadOnly = false;
            this.dgvVinculos.RowHeadersVisible = false;
            this.dgvVinculos.MultiSelect = false;
            this.dgvVinculos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVinculos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVinculos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvVinculos.Name = "dgvVinculos";
            this.dgvVinculos.TabIndex = 1;
            this.dgvVinculos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVinculos_CellEndEdit);
            // 
            // CodigoVinculo
            // 
            this.CodigoVinculo.HeaderText = "Vínculo";
            this.CodigoVinculo.Width = 60;
            this.CodigoVinculo.Name = "CodigoVinculo";
            // 
            // CodProdutoFornecedor
            // 
            this.CodProdutoFornecedor.HeaderText = "Cód. no Fornecedor";
            this.CodProdutoFornecedor.Width = 120;
            this.CodProdutoFornecedor.Name = "CodProdutoFornecedor";
            // 
            // CodProduto
            // 
            this.CodProduto.HeaderText = "Produto";
            this.CodProduto.Width = 70;
            this.CodProduto.Name = "CodProduto";
            // 
            // Descricao
            // 
            this.Descricao.HeaderText = "Descrição";
            this.Descricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Descricao.Name = "Descricao";
            // 
            // QuantidadeEmbalagem
            // 
            this.QuantidadeEmbalagem.HeaderText = "Embalagem";
            this.QuantidadeEmbalagem.Width = 90;
            this.QuantidadeEmbalagem.Name = "QuantidadeEmbalagem";
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(456, 364);
            this.btnExcluir.Size = new System.Drawing.Size(100, 23);
            this.btnExcluir.Text = "Excluir Vínculo";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.TabIndex = 2;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(560, 364);
            this.btnGravar.Size = new System.Drawing.Size(90, 23);
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.TabIndex = 3;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnContinuar
            // 
            this.btnContinuar.Location = new System.Drawing.Point(656, 364);
            this.btnContinuar.Size = new System.Drawing.Size(96, 23);
            this.btnContinuar.Text = "Continuar";
            this.btnContinuar.UseVisualStyleBackColor = true;
            this.btnContinuar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContinuar.Name = "btnContinuar";
            this.btnContinuar.TabIndex = 4;
            this.btnContinuar.Click += new System.EventHandler(this.btnContinuar_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblQuantidade});
            this.statusStrip1.Location = new System.Drawing.Point(0, 398);
            this.statusStrip1.Size = new System.Drawing.Size(760, 22);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 5;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Text = "";
            this.lblQuantidade.Name = "lblQuantidade";
            // 
            // ListaVinculoFornecedor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vínculos de Produtos do Fornecedor";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnContinuar);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.dgvVinculos);
            this.Controls.Add(this.lblFornecedor);
            this.Name = "ListaVinculoFornecedor";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListaVinculoFornecedor_KeyDown);
            this.Load += new System.EventHandler(this.ListaVinculoFornecedor_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVinculos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFornecedor;
        private System.Windows.Forms.DataGridView dgvVinculos;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodigoVinculo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodProdutoFornecedor;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodProduto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuantidadeEmbalagem;
        private System.Windows.Forms.Button btnExcluir;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnContinuar;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblQuantidade;
    }
}
