// Designer part of ConsultaProduto.

namespace Principal.Aplicacoes
{
    partial class ConsultaProduto
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblPesquisa = new System.Windows.Forms.Label();
            this.txbPesquisa = new System.Windows.Forms.TextBox();
            this.lblEmpresa = new System.Windows.Forms.Label();
            this.grpProduto = new System.Windows.Forms.GroupBox();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txbCodigo = new System.Windows.Forms.TextBox();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.txbDescricao = new System.Windows.Forms.TextBox();
            this.lblUnidade = new System.Windows.Forms.Label();
            this.txbUnidade = new System.Windows.Forms.TextBox();
            this.lblSecao = new System.Windows.Forms.Label();
            this.txbSecao = new System.Windows.Forms.TextBox();
            this.lblNCM = new System.Windows.Forms.Label();
            this.txbNCM = new System.Windows.Forms.TextBox();
            this.lblCusto = new System.Windows.Forms.Label();
            this.txbCusto = new System.Windows.Forms.TextBox();
            this.lblPrecoVenda = new System.Windows.Forms.Label();
            this.txbPrecoVenda = new System.Windows.Forms.TextBox();
            this.lblPrecoPrazo = new System.Windows.Forms.Label();
            this.txbPrecoPrazo = new System.Windows.Forms.TextBox();
            this.lblPromocao = new System.Windows.Forms.Label();
            this.txbPromocao = new System.Windows.Forms.TextBox();
            this.lblEstoque = new System.Windows.Forms.Label();
            this.txbEstoque = new System.Windows.Forms.TextBox();
            this.lblSituacao = new System.Windows.Forms.Label();
            this.txbSituacao = new System.Windows.Forms.TextBox();
            this.lblEmpresas = new System.Windows.Forms.Label();
            this.dgvEmpresas = new System.Windows.Forms.DataGridView();
            this.CodEmp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NomeEmpresa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoVendaEmp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstoqueEmp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblEntradas = new System.Windows.Forms.Label();
            this.dgvEntradas = new System.Windows.Forms.DataGridView();
            this.DataEntrada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fornecedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroNota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustoEntrada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblQuantidade = new System.Windows.Forms.ToolStripStatusLabel();
            this.grpProduto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpresas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntradas)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPesquisa
            // 
            this.lblPesquisa.Location = new System.Drawing.Point(8, 8);
            this.lblPesquisa.Text = "Produto (código, EAN ou descrição + Enter)";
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
            // lblEmpresa
            // 
            this.lblEmpresa.Location = new System.Drawing.Point(320, 27);
            this.lblEmpresa.Size = new System.Drawing.Size(400, 13);
            this.lblEmpresa.Text = "";
            this.lblEmpresa.AutoSize = true;
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.TabIndex = 2;
            // 
            // grpProduto
            // 
            this.grpProduto.Controls.Add(this.txbSituacao);
            this.grpProduto.Controls.Add(this.lblSituacao);
            this.grpProduto.Controls.Add(this.txbEstoque);
            this.grpProduto.Controls.Add(this.lblEstoque);
            this.grpProduto.Controls.Add(this.txbPromocao);
            this.grpProduto.Controls.Add(this.lblPromocao);
            this.grpProduto.Controls.Add(this.txbPrecoPrazo);
            this.grpProduto.Controls.Add(this.lblPrecoPrazo);
            this.grpProduto.Controls.Add(this.txbPrecoVenda);
            this.grpProduto.Controls.Add(this.lblPrecoVenda);
            this.grpProduto.Controls.Add(this.txbCusto);
            this.grpProduto.Controls.Add(this.lblCusto);
            this.grpProduto.Controls.Add(this.txbNCM);
            this.grpProduto.Controls.Add(this.lblNCM);
            this.grpProduto.Controls.Add(this.txbSecao);
            this.grpProduto.Controls.Add(this.lblSecao);
            this.grpProduto.Controls.Add(this.txbUnidade);
            this.grpProduto.Controls.Add(this.lblUnidade);
            this.grpProduto.Controls.Add(this.txbDescricao);
            this.grpProduto.Controls.Add(this.lblDescricao);
            this.grpProduto.Controls.Add(this.txbCodigo);
            this.grpProduto.Controls.Add(this.lblCodigo);
            this.grpProduto.Location = new System.Drawing.Point(8, 52);
            this.grpProduto.Size = new System.Drawing.Size(844, 96);
            this.grpProduto.Text = "Produto";
            this.grpProduto.Name = "grpProduto";
            this.grpProduto.TabIndex = 3;
            // 
            // lblCodigo
            // 
            this.lblCodigo.Location = new System.Drawing.Point(8, 16);
            this.lblCodigo.Text = "Código";
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.TabIndex = 4;
            // 
            // txbCodigo
            // 
            this.txbCodigo.Location = new System.Drawing.Point(8, 32);
            this.txbCodigo.Size = new System.Drawing.Size(70, 20);
            this.txbCodigo.ReadOnly = true;
            this.txbCodigo.TabStop = false;
            this.txbCodigo.Name = "txbCodigo";
            this.txbCodigo.TabIndex = 5;
            // 
            // lblDescricao
            // 
            this.lblDescricao.Location = new System.Drawing.Point(84, 16);
            this.lblDescricao.Text = "Descrição";
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.TabIndex = 6;
            // 
            // txbDescricao
            // 
            this.txbDescricao.Location = new System.Drawing.Point(84, 32);
            this.txbDescricao.Size = new System.Drawing.Size(380, 20);
            this.txbDescricao.ReadOnly = true;
            this.txbDescricao.TabStop = false;
            this.txbDescricao.Name = "txbDescricao";
            this.txbDescricao.TabIndex = 7;
            // 
            // lblUnidade
            // 
            this.lblUnidade.Location = new System.Drawing.Point(470, 16);
            this.lblUnidade.Text = "Un";
            this.lblUnidade.AutoSize = true;
            this.lblUnidade.Name = "lblUnidade";
            this.lblUnidade.TabIndex = 8;
            // 
            // txbUnidade
            // 
            this.txbUnidade.Location = new System.Drawing.Point(470, 32);
            this.txbUnidade.Size = new System.Drawing.Size(50, 20);
            this.txbUnidade.ReadOnly = true;
            this.txbUnidade.TabStop = false;
            this.txbUnidade.Name = "txbUnidade";
            this.txbUnidade.TabIndex = 9;
            // 
            // lblSecao
            // 
            this.lblSecao.Location = new System.Drawing.Point(526, 16);
            this.lblSecao.Text = "Seção";
            this.lblSecao.AutoSize = true;
            this.lblSecao.Name = "lblSecao";
            this.lblSecao.TabIndex = 10;
            // 
            // txbSecao
            // 
            this.txbSecao.Location = new System.Drawing.Point(526, 32);
            this.txbSecao.Size = new System.Drawing.Size(300, 20);
            this.txbSecao.ReadOnly = true;
            this.txbSecao.TabStop = false;
            this.txbSecao.Name = "txbSecao";
            this.txbSecao.TabIndex = 11;
            // 
            // lblNCM
            // 
            this.lblNCM.Location = new System.Drawing.Point(8, 56);
            this.lblNCM.Text = "NCM";
            this.lblNCM.AutoSize = true;
            this.lblNCM.Name = "lblNCM";
            this.lblNCM.TabIndex = 12;
            // 
            // txbNCM
            // 
            this.txbNCM.Location = new System.Drawing.Point(8, 72);
            this.txbNCM.Size = new System.Drawing.Size(90, 20);
            this.txbNCM.ReadOnly = true;
            this.txbNCM.TabStop = false;
            this.txbNCM.Name = "txbNCM";
            this.txbNCM.TabIndex = 13;
            // 
            // lblCusto
            // 
            this.lblCusto.Location = new System.Drawing.Point(104, 56);
            this.lblCusto.Text = "Custo";
            this.lblCusto.AutoSize = true;
            this.lblCusto.Name = "lblCusto";
            this.lblCusto.TabIndex = 14;
            // 
            // txbCusto
            // 
            this.txbCusto.Location = new System.Drawing.Point(104, 72);
            this.txbCusto.Size = new System.Drawing.Size(90, 20);
            this.txbCusto.ReadOnly = true;
            this.txbCusto.TabStop = false;
            this.txbCusto.Name = "txbCusto";
            this.txbCusto.TabIndex = 15;
            // 
            // lblPrecoVenda
            // 
            this.lblPrecoVenda.Location = new System.Drawing.Point(200, 56);
            this.lblPrecoVenda.Text = "Preço à Vista";
            this.lblPrecoVenda.AutoSize = true;
            this.lblPrecoVenda.Name = "lblPrecoVenda";
            this.lblPrecoVenda.TabIndex = 16;
            // 
            // txbPrecoVenda
            // 
            this.txbPrecoVenda.Location = new System.Drawing.Point(200, 72);
            this.txbPrecoVenda.Size = new System.Drawing.Size(90, 20);
            this.txbPrecoVenda.ReadOnly = true;
            this.txbPrecoVenda.TabStop = false;
            this.txbPrecoVenda.Name = "txbPrecoVenda";
            this.txbPrecoVenda.TabIndex = 17;
            // 
            // lblPrecoPrazo
            // 
            this.lblPrecoPrazo.Location = new System.Drawing.Point(296, 56);
            this.lblPrecoPrazo.Text = "Preço a Prazo";
            this.lblPrecoPrazo.AutoSize = true;
            this.lblPrecoPrazo.Name = "lblPrecoPrazo";
            this.lblPrecoPrazo.TabIndex = 18;
            // 
            // txbPrecoPrazo
            // 
            this.txbPrecoPrazo.Location = new System.Drawing.Point(296, 72);
            this.txbPrecoPrazo.Size = new System.Drawing.Size(90, 20);
            this.txbPrecoPrazo.ReadOnly = true;
            this.txbPrecoPrazo.TabStop = false;
            this.txbPrecoPrazo.Name = "txbPrecoPrazo";
            this.txbPrecoPrazo.TabIndex = 19;
            // 
            // lblPromocao
            // 
            this.lblPromocao.Location = new System.Drawing.Point(392, 56);
            this.lblPromocao.Text = "Promoção";
            this.lblPromocao.AutoSize = true;
            this.lblPromocao.Name = "lblPromocao";
            this.lblPromocao.TabIndex = 20;
            // 
            // txbPromocao
            // 
            this.txbPromocao.Location = new System.Drawing.Point(392, 72);
            this.txbPromocao.Size = new System.Drawing.Size(90, 20);
            this.txbPromocao.ReadOnly = true;
            this.txbPromocao.TabStop = false;
            this.txbPromocao.Name = "txbPromocao";
            this.txbPromocao.TabIndex = 21;
            // 
            // lblEstoque
            // 
            this.lblEstoque.Location = new System.Drawing.Point(488, 56);
            this.lblEstoque.Text = "Estoque";
            this.lblEstoque.AutoSize = true;
            this.lblEstoque.Name = "lblEstoque";
            this.lblEstoque.TabIndex = 22;
            // 
            // txbEstoque
            // 
            this.txbEstoque.Location = new System.Drawing.Point(488, 72);
            this.txbEstoque.Size = new System.Drawing.Size(90, 20);
            this.txbEstoque.ReadOnly = true;
            this.txbEstoque.TabStop = false;
            this.txbEstoque.Name = "txbEstoque";
            this.txbEstoque.TabIndex = 23;
            // 
            // lblSituacao
            // 
            this.lblSituacao.Location = new System.Drawing.Point(584, 56);
            this.lblSituacao.Text = "Situação";
            this.lblSituacao.AutoSize = true;
            this.lblSituacao.Name = "lblSituacao";
            this.lblSituacao.TabIndex = 24;
            // 
            // txbSituacao
            // 
            this.txbSituacao.Location = new System.Drawing.Point(584, 72);
            this.txbSituacao.Size = new System.Drawing.Size(90, 20);
            this.txbSituacao.ReadOnly = true;
            this.txbSituacao.TabStop = false;
            this.txbSituacao.Name = "txbSituacao";
            this.txbSituacao.TabIndex = 25;
            // 
            // lblEmpresas
            // 
            this.lblEmpresas.Location = new System.Drawing.Point(8, 154);
            this.lblEmpresas.Text = "Estoque e preço por empresa";
            this.lblEmpresas.AutoSize = true;
            this.lblEmpresas.Name = "lblEmpresas";
            this.lblEmpresas.TabIndex = 26;
            // 
            // dgvEmpresas
            // 
            this.dgvEmpresas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodEmp,
            this.NomeEmpresa,
            this.PrecoVendaEmp,
            this.EstoqueEmp});
            this.dgvEmpresas.Location = new System.Drawing.Point(8, 170);
            this.dgvEmpresas.Size = new System.Drawing.Size(844, 120);
            this.dgvEmpresas.AllowUserToAddRows = false;
            this.dgvEmpresas.AllowUserToDeleteRows = false;
            this.dgvEmpresas.ReadOnly = true;
            this.dgvEmpresas.RowHeadersVisible = false;
            this.dgvEmpresas.MultiSelect = false;
            this.dgvEmpresas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEmpresas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEmpresas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvEmpresas.Name = "dgvEmpresas";
            this.dgvEmpresas.TabIndex = 27;
            // 
            // CodEmp
            // 
            this.CodEmp.HeaderText = "Emp.";
            this.CodEmp.Width = 50;
            this.CodEmp.Name = "CodEmp";
            // 
            // NomeEmpresa
            // 
            this.NomeEmpresa.HeaderText = "Empresa";
            this.NomeEmpresa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NomeEmpresa.Name = "NomeEmpresa";
            // 
            // PrecoVendaEmp
            // 
            this.PrecoVendaEmp.HeaderText = "Preço";
            this.PrecoVendaEmp.Width = 90;
            this.PrecoVendaEmp.Name = "PrecoVendaEmp";
            // 
            // EstoqueEmp
            // 
            this.EstoqueEmp.HeaderText = "Estoque";
            this.EstoqueEmp.Width = 90;
            this.EstoqueEmp.Name = "EstoqueEmp";
            // 
            // lblEntradas
            // 
            this.lblEntradas.Location = new System.Drawing.Point(8, 296);
            this.lblEntradas.Text = "Últimas entradas";
            this.lblEntradas.AutoSize = true;
            this.lblEntradas.Name = "lblEntradas";
            this.lblEntradas.TabIndex = 28;
            // 
            // dgvEntradas
            // 
            this.dgvEntradas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataEntrada,
            this.Fornecedor,
            this.NumeroNota,
            this.Quantidade,
            this.CustoEntrada});
            this.dgvEntradas.Location = new System.Drawing.Point(8, 312);
            this.dgvEntradas.Size = new System.Drawing.Size(844, 158);
            this.dgvEntradas.AllowUserToAddRows = false;
            this.dgvEntradas.AllowUserToDeleteRows = false;
            this.dgvEntradas.ReadOnly = true;
            this.dgvEntradas.RowHeadersVisible = false;
            this.dgvEntradas.MultiSelect = false;
            this.dgvEntradas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEntradas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEntradas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvEntradas.Name = "dgvEntradas";
            this.dgvEntradas.TabIndex = 29;
            // 
            // DataEntrada
            // 
            this.DataEntrada.HeaderText = "Data";
            this.DataEntrada.Width = 80;
            this.DataEntrada.Name = "DataEntrada";
            // 
            // Fornecedor
            // 
            this.Fornecedor.HeaderText = "Fornecedor";
            this.Fornecedor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Fornecedor.Name = "Fornecedor";
            // 
            // NumeroNota
            // 
            this.NumeroNota.HeaderText = "Nota";
            this.NumeroNota.Width = 80;
            this.NumeroNota.Name = "NumeroNota";
            // 
            // Quantidade
            // 
            this.Quantidade.HeaderText = "Qtd";
            this.Quantidade.Width = 80;
            this.Quantidade.Name = "Quantidade";
            // 
            // CustoEntrada
            // 
            this.CustoEntrada.HeaderText = "Custo";
            this.CustoEntrada.Width = 90;
            this.CustoEntrada.Name = "CustoEntrada";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblQuantidade});
            this.statusStrip1.Location = new System.Drawing.Point(0, 478);
            this.statusStrip1.Size = new System.Drawing.Size(860, 22);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 30;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Text = "";
            this.lblQuantidade.Name = "lblQuantidade";
            // 
            // ConsultaProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 500);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Consulta de Produto";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dgvEntradas);
            this.Controls.Add(this.lblEntradas);
            this.Controls.Add(this.dgvEmpresas);
            this.Controls.Add(this.lblEmpresas);
            this.Controls.Add(this.grpProduto);
            this.Controls.Add(this.lblEmpresa);
            this.Controls.Add(this.txbPesquisa);
            this.Controls.Add(this.lblPesquisa);
            this.Name = "ConsultaProduto";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConsultaProduto_KeyDown);
            this.Load += new System.EventHandler(this.ConsultaProduto_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntradas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpresas)).EndInit();
            this.grpProduto.ResumeLayout(false);
            this.grpProduto.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPesquisa;
        private System.Windows.Forms.TextBox txbPesquisa;
        private System.Windows.Forms.Label lblEmpresa;
        private System.Windows.Forms.GroupBox grpProduto;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txbCodigo;
        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.TextBox txbDescricao;
        private System.Windows.Forms.Label lblUnidade;
        private System.Windows.Forms.TextBox txbUnidade;
        private System.Windows.Forms.Label lblSecao;
        private System.Windows.Forms.TextBox txbSecao;
        private System.Windows.Forms.Label lblNCM;
        private System.Windows.Forms.TextBox txbNCM;
        private System.Windows.Forms.Label lblCusto;
        private System.Windows.Forms.TextBox txbCusto;
        private System.Windows.Forms.Label lblPrecoVenda;
        private System.Windows.Forms.TextBox txbPrecoVenda;
        private System.Windows.Forms.Label lblPrecoPrazo;
        private System.Windows.Forms.TextBox txbPrecoPrazo;
        private System.Windows.Forms.Label lblPromocao;
        private System.Windows.Forms.TextBox txbPromocao;
        private System.Windows.Forms.Label lblEstoque;
        private System.Windows.Forms.TextBox txbEstoque;
        private System.Windows.Forms.Label lblSituacao;
        private System.Windows.Forms.TextBox txbSituacao;
        private System.Windows.Forms.Label lblEmpresas;
        private System.Windows.Forms.DataGridView dgvEmpresas;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodEmp;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomeEmpresa;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrecoVendaEmp;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstoqueEmp;
        private System.Windows.Forms.Label lblEntradas;
        private System.Windows.Forms.DataGridView dgvEntradas;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataEntrada;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fornecedor;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroNota;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustoEntrada;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblQuantidade;
    }
}
