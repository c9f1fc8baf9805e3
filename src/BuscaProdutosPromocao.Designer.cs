// Designer part of BuscaProdutosPromocao.

namespace Principal
{
    partial class BuscaProdutosPromocao
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblPesquisa = new System.Windows.Forms.Label();
            this.txbPesquisa = new System.Windows.Forms.TextBox();
            this.chkSomenteVigentes = new System.Windows.Forms.CheckBox();
            this.dgvDados = new System.Windows.Forms.DataGridView();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoVenda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoPromocao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataFim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblQuantidade = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDados)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPesquisa
            // 
            this.lblPesquisa.Location = new System.Drawing.Point(8, 8);
            this.lblPesquisa.Text = "Produto (Enter para buscar)";
            this.lblPesquisa.AutoSize = true;
            this.lblPesquisa.Name = "lblPesquisa";
            this.lblPesquisa.TabIndex = 0;
            // 
            // txbPesquisa
            // 
            this.txbPesquisa.Location = new System.Drawing.Point(8, 24);
            this.txbPesquisa.Size = new System.Drawing.Size(300, 20);
            this.txbPesquisa.Name = "txbPesquisa";
            this.txbPesquisa.TabIndex = 1;
            this.txbPesquisa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPesquisa_KeyDown);
            // 
            // chkSomenteVigentes
            // 
            this.chkSomenteVigentes.Location = new System.Drawing.Point(320, 26);
            this.chkSomenteVigentes.Size = new System.Drawing.Size(200, 17);
            this.chkSomenteVigentes.Text = "Somente promoções em vigor";
            this.chkSomenteVigentes.AutoSize = true;
            this.chkSomenteVigentes.Checked = true;
            this.chkSomenteVigentes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSomenteVigentes.Name = "chkSomenteVigentes";
            this.chkSomenteVigentes.TabIndex = 2;
            this.chkSomenteVigentes.Click += new System.EventHandler(this.chkSomenteVigentes_Click);
            // 
            // dgvDados
            // 
            this.dgvDados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.Descricao,
            this.PrecoVenda,
            this.PrecoPromocao,
            this.DataInicio,
            this.DataFim});
            this.dgvDados.Location = new System.Drawing.Point(8, 52);
            this.dgvDados.Size = new System.Drawing.Size(744, 358);
            this.dgvDados.AllowUserToAddRows = false;
            this.dgvDados.AllowUserToDeleteRows = false;
            this.dgvDados.ReadOnly = true;
            this.dgvDados.RowHeadersVisible = false;
            this.dgvDados.MultiSelect = false;
            this.dgvDados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDados.Name = "dgvDados";
            this.dgvDados.TabIndex = 3;
            // 
            // Codigo
            // 
            this.Codigo.HeaderText = "Código";
            this.Codigo.Width = 70;
            this.Codigo.Name = "Codigo";
            // 
            // Descricao
            // 
            this.Descricao.HeaderText = "Descrição";
            this.Descricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Descricao.Name = "Descricao";
            // 
            // PrecoVenda
            // 
            this.PrecoVenda.HeaderText = "Preço";
            this.PrecoVenda.Width = 80;
            this.PrecoVenda.Name = "PrecoVenda";
            // 
            // PrecoPromocao
            // 
            this.PrecoPromocao.HeaderText = "Promoção";
            this.PrecoPromocao.Width = 80;
            this.PrecoPromocao.Name = "PrecoPromocao";
            // 
            // DataInicio
            // 
            this.DataInicio.HeaderText = "Início";
            this.DataInicio.Width = 80;
            this.DataInicio.Name = "DataInicio";
            // 
            // DataFim
            // 
            this.DataFim.HeaderText = "Fim";
            this.DataFim.Width = 80;
            this.DataFim.Name = "DataFim";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblQuantidade});
            this.statusStrip1.Location = new System.Drawing.Point(0, 418);
            this.statusStrip1.Size = new System.Drawing.Size(760, 22);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 4;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Text = "";
            this.lblQuantidade.Name = "lblQuantidade";
            // 
            // BuscaProdutosPromocao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 440);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Produtos em Promoção";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dgvDados);
            this.Controls.Add(this.chkSomenteVigentes);
            this.Controls.Add(this.txbPesquisa);
            this.Controls.Add(this.lblPesquisa);
            this.Name = "BuscaProdutosPromocao";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BuscaProdutosPromocao_KeyDown);
            this.Load += new System.EventHandler(this.BuscaProdutosPromocao_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPesquisa;
        private System.Windows.Forms.TextBox txbPesquisa;
        private System.Windows.Forms.CheckBox chkSomenteVigentes;
        private System.Windows.Forms.DataGridView dgvDados;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrecoVenda;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrecoPromocao;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataFim;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblQuantidade;
    }
}
