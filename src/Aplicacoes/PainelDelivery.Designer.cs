namespace Principal.Aplicacoes
{
    partial class PainelDelivery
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PainelDelivery));
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.btnExportarPdf = new System.Windows.Forms.Button();
            this.btnExportarExcel = new System.Windows.Forms.Button();
            this.cmbSituacao = new System.Windows.Forms.ComboBox();
            this.lblSituacaoFiltro = new System.Windows.Forms.Label();
            this.cmbTipo = new System.Windows.Forms.ComboBox();
            this.lblTipoFiltro = new System.Windows.Forms.Label();
            this.btnFormaPagamento = new System.Windows.Forms.Button();
            this.btnAtualizar = new System.Windows.Forms.Button();
            this.dtpFinal = new System.Windows.Forms.DateTimePicker();
            this.lblAte = new System.Windows.Forms.Label();
            this.dtpInicial = new System.Windows.Forms.DateTimePicker();
            this.lblPeriodo = new System.Windows.Forms.Label();
            this.lblSubtitulo = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pnlResumo = new System.Windows.Forms.Panel();
            this.lblTicketMedioValor = new System.Windows.Forms.Label();
            this.lblTicketMedioTitulo = new System.Windows.Forms.Label();
            this.lblTaxasValor = new System.Windows.Forms.Label();
            this.lblTaxasTitulo = new System.Windows.Forms.Label();
            this.lblTotalVendasValor = new System.Windows.Forms.Label();
            this.lblTotalVendasTitulo = new System.Windows.Forms.Label();
            this.lblQtdVendasValor = new System.Windows.Forms.Label();
            this.lblQtdVendasTitulo = new System.Windows.Forms.Label();
            this.lblProdutosValor = new System.Windows.Forms.Label();
            this.lblProdutosTitulo = new System.Windows.Forms.Label();
            this.tlpPrincipal = new System.Windows.Forms.TableLayoutPanel();
            this.grpProdutos = new System.Windows.Forms.GroupBox();
            this.dgvProdutos = new System.Windows.Forms.DataGridView();
            this.grpPagamentos = new System.Windows.Forms.GroupBox();
            this.dgvPagamentos = new System.Windows.Forms.DataGridView();
            this.grpVendas = new System.Windows.Forms.GroupBox();
            this.dgvVendas = new System.Windows.Forms.DataGridView();
            this.grpItens = new System.Windows.Forms.GroupBox();
            this.dgvItens = new System.Windows.Forms.DataGridView();
            this.pnlTopo.SuspendLayout();
            this.pnlResumo.SuspendLayout();
            this.tlpPrincipal.SuspendLayout();
            this.grpProdutos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutos)).BeginInit();
            this.grpPagamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamentos)).BeginInit();
            this.grpVendas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendas)).BeginInit();
            this.grpItens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItens)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.FromArgb(21, 100, 148);
            this.pnlTopo.Controls.Add(this.btnExportarPdf);
            this.pnlTopo.Controls.Add(this.btnExportarExcel);
            this.pnlTopo.Controls.Add(this.cmbSituacao);
            this.pnlTopo.Controls.Add(this.lblSituacaoFiltro);
            this.pnlTopo.Controls.Add(this.cmbTipo);
            this.pnlTopo.Controls.Add(this.lblTipoFiltro);
            this.pnlTopo.Controls.Add(this.btnFormaPagamento);
            this.pnlTopo.Controls.Add(this.btnAtualizar);
            this.pnlTopo.Controls.Add(this.dtpFinal);
            this.pnlTopo.Controls.Add(this.lblAte);
            this.pnlTopo.Controls.Add(this.dtpInicial);
            this.pnlTopo.Controls.Add(this.lblPeriodo);
            this.pnlTopo.Controls.Add(this.lblSubtitulo);
            this.pnlTopo.Controls.Add(this.lblTitulo);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Padding = new System.Windows.Forms.Padding(18, 8, 18, 8);
            this.pnlTopo.Size = new System.Drawing.Size(1280, 62);
            this.pnlTopo.TabIndex = 0;
            // 
            // btnExportarPdf
            // 
            this.btnExportarPdf.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnExportarPdf.BackColor = System.Drawing.Color.FromArgb(111, 76, 145);
            this.btnExportarPdf.FlatAppearance.BorderSize = 0;
            this.btnExportarPdf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportarPdf.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnExportarPdf.ForeColor = System.Drawing.Color.White;
            this.btnExportarPdf.Location = new System.Drawing.Point(1094, 20);
            this.btnExportarPdf.Name = "btnExportarPdf";
            this.btnExportarPdf.Size = new System.Drawing.Size(58, 30);
            this.btnExportarPdf.TabIndex = 13;
            this.btnExportarPdf.Text = "PDF";
            this.btnExportarPdf.UseVisualStyleBackColor = false;
            this.btnExportarPdf.Click += new System.EventHandler(this.btnExportarPdf_Click);
            // 
            // btnExportarExcel
            // 
            this.btnExportarExcel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnExportarExcel.BackColor = System.Drawing.Color.FromArgb(46, 125, 95);
            this.btnExportarExcel.FlatAppearance.BorderSize = 0;
            this.btnExportarExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportarExcel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnExportarExcel.ForeColor = System.Drawing.Color.White;
            this.btnExportarExcel.Location = new System.Drawing.Point(1022, 20);
            this.btnExportarExcel.Name = "btnExportarExcel";
            this.btnExportarExcel.Size = new System.Drawing.Size(66, 30);
            this.btnExportarExcel.TabIndex = 12;
            this.btnExportarExcel.Text = "Excel";
            this.btnExportarExcel.UseVisualStyleBackColor = false;
            this.btnExportarExcel.Click += new System.EventHandler(this.btnExportarExcel_Click);
            // 
            // cmbSituacao
            // 
            this.cmbSituacao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbSituacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSituacao.FormattingEnabled = true;
            this.cmbSituacao.Location = new System.Drawing.Point(815, 22);
            this.cmbSituacao.Name = "cmbSituacao";
            this.cmbSituacao.Size = new System.Drawing.Size(105, 23);
            this.cmbSituacao.TabIndex = 11;
            this.cmbSituacao.SelectedIndexChanged += new System.EventHandler(this.filtroVenda_SelectedIndexChanged);
            // 
            // lblSituacaoFiltro
            // 
            this.lblSituacaoFiltro.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblSituacaoFiltro.AutoSize = true;
            this.lblSituacaoFiltro.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblSituacaoFiltro.ForeColor = System.Drawing.Color.White;
            this.lblSituacaoFiltro.Location = new System.Drawing.Point(755, 25);
            this.lblSituacaoFiltro.Name = "lblSituacaoFiltro";
            this.lblSituacaoFiltro.Size = new System.Drawing.Size(53, 15);
            this.lblSituacaoFiltro.TabIndex = 10;
            this.lblSituacaoFiltro.Text = "Situação";
            // 
            // cmbTipo
            // 
            this.cmbTipo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.Location = new System.Drawing.Point(655, 22);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(92, 23);
            this.cmbTipo.TabIndex = 9;
            this.cmbTipo.SelectedIndexChanged += new System.EventHandler(this.filtroVenda_SelectedIndexChanged);
            // 
            // lblTipoFiltro
            // 
            this.lblTipoFiltro.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblTipoFiltro.AutoSize = true;
            this.lblTipoFiltro.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblTipoFiltro.ForeColor = System.Drawing.Color.White;
            this.lblTipoFiltro.Location = new System.Drawing.Point(625, 25);
            this.lblTipoFiltro.Name = "lblTipoFiltro";
            this.lblTipoFiltro.Size = new System.Drawing.Size(31, 15);
            this.lblTipoFiltro.TabIndex = 8;
            this.lblTipoFiltro.Text = "Tipo";
            // 
            // btnFormaPagamento
            // 
            this.btnFormaPagamento.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnFormaPagamento.BackColor = System.Drawing.Color.FromArgb(47, 95, 150);
            this.btnFormaPagamento.FlatAppearance.BorderSize = 0;
            this.btnFormaPagamento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormaPagamento.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnFormaPagamento.ForeColor = System.Drawing.Color.White;
            this.btnFormaPagamento.Location = new System.Drawing.Point(1158, 20);
            this.btnFormaPagamento.Name = "btnFormaPagamento";
            this.btnFormaPagamento.Size = new System.Drawing.Size(116, 30);
            this.btnFormaPagamento.TabIndex = 7;
            this.btnFormaPagamento.Text = "Pagamentos";
            this.btnFormaPagamento.UseVisualStyleBackColor = false;
            this.btnFormaPagamento.Click += new System.EventHandler(this.btnFormaPagamento_Click);
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAtualizar.BackColor = System.Drawing.Color.FromArgb(0, 153, 170);
            this.btnAtualizar.FlatAppearance.BorderSize = 0;
            this.btnAtualizar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAtualizar.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnAtualizar.ForeColor = System.Drawing.Color.White;
            this.btnAtualizar.Location = new System.Drawing.Point(926, 19);
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new System.Drawing.Size(90, 30);
            this.btnAtualizar.TabIndex = 6;
            this.btnAtualizar.Text = "Buscar";
            this.btnAtualizar.UseVisualStyleBackColor = false;
            this.btnAtualizar.Click += new System.EventHandler(this.btnAtualizar_Click);
            // 
            // dtpFinal
            // 
            this.dtpFinal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.dtpFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFinal.Location = new System.Drawing.Point(520, 22);
            this.dtpFinal.Name = "dtpFinal";
            this.dtpFinal.Size = new System.Drawing.Size(104, 23);
            this.dtpFinal.TabIndex = 5;
            // 
            // lblAte
            // 
            this.lblAte.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblAte.AutoSize = true;
            this.lblAte.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblAte.ForeColor = System.Drawing.Color.White;
            this.lblAte.Location = new System.Drawing.Point(492, 25);
            this.lblAte.Name = "lblAte";
            this.lblAte.Size = new System.Drawing.Size(23, 15);
            this.lblAte.TabIndex = 4;
            this.lblAte.Text = "até";
            // 
            // dtpInicial
            // 
            this.dtpInicial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.dtpInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInicial.Location = new System.Drawing.Point(390, 22);
            this.dtpInicial.Name = "dtpInicial";
            this.dtpInicial.Size = new System.Drawing.Size(104, 23);
            this.dtpInicial.TabIndex = 3;
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblPeriodo.AutoSize = true;
            this.lblPeriodo.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblPeriodo.ForeColor = System.Drawing.Color.White;
            this.lblPeriodo.Location = new System.Drawing.Point(330, 25);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Size = new System.Drawing.Size(48, 15);
            this.lblPeriodo.TabIndex = 2;
            this.lblPeriodo.Text = "Período";
            // 
            // lblSubtitulo
            // 
            this.lblSubtitulo.AutoSize = true;
            this.lblSubtitulo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblSubtitulo.ForeColor = System.Drawing.Color.FromArgb(190, 204, 219);
            this.lblSubtitulo.Location = new System.Drawing.Point(22, 40);
            this.lblSubtitulo.Name = "lblSubtitulo";
            this.lblSubtitulo.Size = new System.Drawing.Size(240, 15);
            this.lblSubtitulo.TabIndex = 1;
            this.lblSubtitulo.Text = "Produtos, pagamentos e vendas do delivery.";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(18, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(156, 28);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Painel Delivery";
            // 
            // pnlResumo
            // 
            this.pnlResumo.BackColor = System.Drawing.Color.FromArgb(238, 243, 247);
            this.pnlResumo.Controls.Add(this.lblTicketMedioValor);
            this.pnlResumo.Controls.Add(this.lblTicketMedioTitulo);
            this.pnlResumo.Controls.Add(this.lblTaxasValor);
            this.pnlResumo.Controls.Add(this.lblTaxasTitulo);
            this.pnlResumo.Controls.Add(this.lblTotalVendasValor);
            this.pnlResumo.Controls.Add(this.lblTotalVendasTitulo);
            this.pnlResumo.Controls.Add(this.lblQtdVendasValor);
            this.pnlResumo.Controls.Add(this.lblQtdVendasTitulo);
            this.pnlResumo.Controls.Add(this.lblProdutosValor);
            this.pnlResumo.Controls.Add(this.lblProdutosTitulo);
            this.pnlResumo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlResumo.Location = new System.Drawing.Point(0, 62);
            this.pnlResumo.Name = "pnlResumo";
            this.pnlResumo.Padding = new System.Windows.Forms.Padding(18, 10, 18, 10);
            this.pnlResumo.Size = new System.Drawing.Size(1280, 82);
            this.pnlResumo.TabIndex = 1;
            // 
            // lblTicketMedioValor
            // 
            this.lblTicketMedioValor.BackColor = System.Drawing.Color.White;
            this.lblTicketMedioValor.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Bold);
            this.lblTicketMedioValor.ForeColor = System.Drawing.Color.FromArgb(111, 76, 145);
            this.lblTicketMedioValor.Location = new System.Drawing.Point(1010, 31);
            this.lblTicketMedioValor.Name = "lblTicketMedioValor";
            this.lblTicketMedioValor.Size = new System.Drawing.Size(230, 36);
            this.lblTicketMedioValor.TabIndex = 7;
            this.lblTicketMedioValor.Text = "R$ 0,00";
            this.lblTicketMedioValor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTicketMedioTitulo
            // 
            this.lblTicketMedioTitulo.BackColor = System.Drawing.Color.White;
            this.lblTicketMedioTitulo.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblTicketMedioTitulo.ForeColor = System.Drawing.Color.FromArgb(100, 116, 139);
            this.lblTicketMedioTitulo.Location = new System.Drawing.Point(1010, 13);
            this.lblTicketMedioTitulo.Name = "lblTicketMedioTitulo";
            this.lblTicketMedioTitulo.Size = new System.Drawing.Size(230, 21);
            this.lblTicketMedioTitulo.TabIndex = 6;
            this.lblTicketMedioTitulo.Text = "Ticket médio";
            this.lblTicketMedioTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTaxasValor
            // 
            this.lblTaxasValor.BackColor = System.Drawing.Color.White;
            this.lblTaxasValor.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Bold);
            this.lblTaxasValor.ForeColor = System.Drawing.Color.FromArgb(202, 138, 4);
            this.lblTaxasValor.Location = new System.Drawing.Point(514, 31);
            this.lblTaxasValor.Name = "lblTaxasValor";
            this.lblTaxasValor.Size = new System.Drawing.Size(230, 36);
            this.lblTaxasValor.TabIndex = 9;
            this.lblTaxasValor.Text = "R$ 0,00";
            this.lblTaxasValor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTaxasTitulo
            // 
            this.lblTaxasTitulo.BackColor = System.Drawing.Color.White;
            this.lblTaxasTitulo.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblTaxasTitulo.ForeColor = System.Drawing.Color.FromArgb(100, 116, 139);
            this.lblTaxasTitulo.Location = new System.Drawing.Point(514, 13);
            this.lblTaxasTitulo.Name = "lblTaxasTitulo";
            this.lblTaxasTitulo.Size = new System.Drawing.Size(230, 21);
            this.lblTaxasTitulo.TabIndex = 8;
            this.lblTaxasTitulo.Text = "Taxas no período";
            this.lblTaxasTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalVendasValor
            // 
            this.lblTotalVendasValor.BackColor = System.Drawing.Color.White;
            this.lblTotalVendasValor.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Bold);
            this.lblTotalVendasValor.ForeColor = System.Drawing.Color.FromArgb(46, 125, 95);
            this.lblTotalVendasValor.Location = new System.Drawing.Point(762, 31);
            this.lblTotalVendasValor.Name = "lblTotalVendasValor";
            this.lblTotalVendasValor.Size = new System.Drawing.Size(230, 36);
            this.lblTotalVendasValor.TabIndex = 5;
            this.lblTotalVendasValor.Text = "R$ 0,00";
            this.lblTotalVendasValor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalVendasTitulo
            // 
            this.lblTotalVendasTitulo.BackColor = System.Drawing.Color.White;
            this.lblTotalVendasTitulo.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotalVendasTitulo.ForeColor = System.Drawing.Color.FromArgb(100, 116, 139);
            this.lblTotalVendasTitulo.Location = new System.Drawing.Point(762, 13);
            this.lblTotalVendasTitulo.Name = "lblTotalVendasTitulo";
            this.lblTotalVendasTitulo.Size = new System.Drawing.Size(230, 21);
            this.lblTotalVendasTitulo.TabIndex = 4;
            this.lblTotalVendasTitulo.Text = "Total vendido no período";
            this.lblTotalVendasTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblQtdVendasValor
            // 
            this.lblQtdVendasValor.BackColor = System.Drawing.Color.White;
            this.lblQtdVendasValor.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Bold);
            this.lblQtdVendasValor.ForeColor = System.Drawing.Color.FromArgb(47, 95, 150);
            this.lblQtdVendasValor.Location = new System.Drawing.Point(266, 31);
            this.lblQtdVendasValor.Name = "lblQtdVendasValor";
            this.lblQtdVendasValor.Size = new System.Drawing.Size(230, 36);
            this.lblQtdVendasValor.TabIndex = 3;
            this.lblQtdVendasValor.Text = "0";
            this.lblQtdVendasValor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblQtdVendasTitulo
            // 
            this.lblQtdVendasTitulo.BackColor = System.Drawing.Color.White;
            this.lblQtdVendasTitulo.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblQtdVendasTitulo.ForeColor = System.Drawing.Color.FromArgb(100, 116, 139);
            this.lblQtdVendasTitulo.Location = new System.Drawing.Point(266, 13);
            this.lblQtdVendasTitulo.Name = "lblQtdVendasTitulo";
            this.lblQtdVendasTitulo.Size = new System.Drawing.Size(230, 21);
            this.lblQtdVendasTitulo.TabIndex = 2;
            this.lblQtdVendasTitulo.Text = "Vendas no período";
            this.lblQtdVendasTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProdutosValor
            // 
            this.lblProdutosValor.BackColor = System.Drawing.Color.White;
            this.lblProdutosValor.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Bold);
            this.lblProdutosValor.ForeColor = System.Drawing.Color.FromArgb(245, 158, 11);
            this.lblProdutosValor.Location = new System.Drawing.Point(18, 31);
            this.lblProdutosValor.Name = "lblProdutosValor";
            this.lblProdutosValor.Size = new System.Drawing.Size(230, 36);
            this.lblProdutosValor.TabIndex = 1;
            this.lblProdutosValor.Text = "0";
            this.lblProdutosValor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProdutosTitulo
            // 
            this.lblProdutosTitulo.BackColor = System.Drawing.Color.White;
            this.lblProdutosTitulo.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblProdutosTitulo.ForeColor = System.Drawing.Color.FromArgb(100, 116, 139);
            this.lblProdutosTitulo.Location = new System.Drawing.Point(18, 13);
            this.lblProdutosTitulo.Name = "lblProdutosTitulo";
            this.lblProdutosTitulo.Size = new System.Drawing.Size(230, 21);
            this.lblProdutosTitulo.TabIndex = 0;
            this.lblProdutosTitulo.Text = "Produtos no delivery";
            this.lblProdutosTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpPrincipal
            // 
            this.tlpPrincipal.BackColor = System.Drawing.Color.FromArgb(238, 243, 247);
            this.tlpPrincipal.ColumnCount = 2;
            this.tlpPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPrincipal.Controls.Add(this.grpProdutos, 0, 0);
            this.tlpPrincipal.Controls.Add(this.grpPagamentos, 1, 0);
            this.tlpPrincipal.Controls.Add(this.grpVendas, 0, 1);
            this.tlpPrincipal.Controls.Add(this.grpItens, 1, 1);
            this.tlpPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPrincipal.Location = new System.Drawing.Point(0, 144);
            this.tlpPrincipal.Name = "tlpPrincipal";
            this.tlpPrincipal.Padding = new System.Windows.Forms.Padding(14, 0, 14, 14);
            this.tlpPrincipal.RowCount = 2;
            this.tlpPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tlpPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tlpPrincipal.Size = new System.Drawing.Size(1280, 576);
            this.tlpPrincipal.TabIndex = 2;
            // 
            // grpProdutos
            // 
            this.grpProdutos.Controls.Add(this.dgvProdutos);
            this.grpProdutos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpProdutos.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.grpProdutos.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.grpProdutos.Location = new System.Drawing.Point(22, 8);
            this.grpProdutos.Margin = new System.Windows.Forms.Padding(8);
            this.grpProdutos.Name = "grpProdutos";
            this.grpProdutos.Padding = new System.Windows.Forms.Padding(10);
            this.grpProdutos.Size = new System.Drawing.Size(610, 236);
            this.grpProdutos.TabIndex = 0;
            this.grpProdutos.TabStop = false;
            this.grpProdutos.Text = "Produtos enviados ao delivery";
            // 
            // dgvProdutos
            // 
            this.dgvProdutos.AllowUserToAddRows = false;
            this.dgvProdutos.AllowUserToDeleteRows = false;
            this.dgvProdutos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProdutos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProdutos.Location = new System.Drawing.Point(10, 28);
            this.dgvProdutos.Name = "dgvProdutos";
            this.dgvProdutos.ReadOnly = true;
            this.dgvProdutos.Size = new System.Drawing.Size(590, 198);
            this.dgvProdutos.TabIndex = 0;
            this.dgvProdutos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProdutos_CellDoubleClick);
            // 
            // grpPagamentos
            // 
            this.grpPagamentos.Controls.Add(this.dgvPagamentos);
            this.grpPagamentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPagamentos.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.grpPagamentos.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.grpPagamentos.Location = new System.Drawing.Point(648, 8);
            this.grpPagamentos.Margin = new System.Windows.Forms.Padding(8);
            this.grpPagamentos.Name = "grpPagamentos";
            this.grpPagamentos.Padding = new System.Windows.Forms.Padding(10);
            this.grpPagamentos.Size = new System.Drawing.Size(610, 236);
            this.grpPagamentos.TabIndex = 1;
            this.grpPagamentos.TabStop = false;
            this.grpPagamentos.Text = "Formas de pagamento do delivery";
            // 
            // dgvPagamentos
            // 
            this.dgvPagamentos.AllowUserToAddRows = false;
            this.dgvPagamentos.AllowUserToDeleteRows = false;
            this.dgvPagamentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPagamentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPagamentos.Location = new System.Drawing.Point(10, 28);
            this.dgvPagamentos.Name = "dgvPagamentos";
            this.dgvPagamentos.ReadOnly = true;
            this.dgvPagamentos.Size = new System.Drawing.Size(590, 198);
            this.dgvPagamentos.TabIndex = 0;
            // 
            // grpVendas
            // 
            this.grpVendas.Controls.Add(this.dgvVendas);
            this.grpVendas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpVendas.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.grpVendas.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.grpVendas.Location = new System.Drawing.Point(22, 260);
            this.grpVendas.Margin = new System.Windows.Forms.Padding(8);
            this.grpVendas.Name = "grpVendas";
            this.grpVendas.Padding = new System.Windows.Forms.Padding(10);
            this.grpVendas.Size = new System.Drawing.Size(610, 294);
            this.grpVendas.TabIndex = 2;
            this.grpVendas.TabStop = false;
            this.grpVendas.Text = "Vendas no período";
            // 
            // dgvVendas
            // 
            this.dgvVendas.AllowUserToAddRows = false;
            this.dgvVendas.AllowUserToDeleteRows = false;
            this.dgvVendas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVendas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvVendas.Location = new System.Drawing.Point(10, 28);
            this.dgvVendas.Name = "dgvVendas";
            this.dgvVendas.ReadOnly = true;
            this.dgvVendas.Size = new System.Drawing.Size(590, 256);
            this.dgvVendas.TabIndex = 0;
            this.dgvVendas.SelectionChanged += new System.EventHandler(this.dgvVendas_SelectionChanged);
            // 
            // grpItens
            // 
            this.grpItens.Controls.Add(this.dgvItens);
            this.grpItens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpItens.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.grpItens.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.grpItens.Location = new System.Drawing.Point(648, 260);
            this.grpItens.Margin = new System.Windows.Forms.Padding(8);
            this.grpItens.Name = "grpItens";
            this.grpItens.Padding = new System.Windows.Forms.Padding(10);
            this.grpItens.Size = new System.Drawing.Size(610, 294);
            this.grpItens.TabIndex = 3;
            this.grpItens.TabStop = false;
            this.grpItens.Text = "Itens da venda selecionada";
            // 
            // dgvItens
            // 
            this.dgvItens.AllowUserToAddRows = false;
            this.dgvItens.AllowUserToDeleteRows = false;
            this.dgvItens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItens.Location = new System.Drawing.Point(10, 28);
            this.dgvItens.Name = "dgvItens";
            this.dgvItens.ReadOnly = true;
            this.dgvItens.Size = new System.Drawing.Size(590, 256);
            this.dgvItens.TabIndex = 0;
            // 
            // PainelDelivery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(238, 243, 247);
            this.ClientSize = new System.Drawing.Size(1280, 720);
            this.Controls.Add(this.tlpPrincipal);
            this.Controls.Add(this.pnlResumo);
            this.Controls.Add(this.pnlTopo);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PainelDelivery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Painel Delivery";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PainelDelivery_Load);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.pnlResumo.ResumeLayout(false);
            this.tlpPrincipal.ResumeLayout(false);
            this.grpProdutos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutos)).EndInit();
            this.grpPagamentos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamentos)).EndInit();
            this.grpVendas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendas)).EndInit();
            this.grpItens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItens)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTopo;
        private System.Windows.Forms.Button btnExportarPdf;
        private System.Windows.Forms.Button btnExportarExcel;
        private System.Windows.Forms.ComboBox cmbSituacao;
        private System.Windows.Forms.Label lblSituacaoFiltro;
        private System.Windows.Forms.ComboBox cmbTipo;
        private System.Windows.Forms.Label lblTipoFiltro;
        private System.Windows.Forms.Button btnFormaPagamento;
        private System.Windows.Forms.Button btnAtualizar;
        private System.Windows.Forms.DateTimePicker dtpFinal;
        private System.Windows.Forms.Label lblAte;
        private System.Windows.Forms.DateTimePicker dtpInicial;
        private System.Windows.Forms.Label lblPeriodo;
        private System.Windows.Forms.Label lblSubtitulo;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Panel pnlResumo;
        private System.Windows.Forms.Label lblTicketMedioValor;
        private System.Windows.Forms.Label lblTicketMedioTitulo;
        private System.Windows.Forms.Label lblTaxasValor;
        private System.Windows.Forms.Label lblTaxasTitulo;
        private System.Windows.Forms.Label lblTotalVendasValor;
        private System.Windows.Forms.Label lblTotalVendasTitulo;
        private System.Windows.Forms.Label lblQtdVendasValor;
        private System.Windows.Forms.Label lblQtdVendasTitulo;
        private System.Windows.Forms.Label lblProdutosValor;
        private System.Windows.Forms.Label lblProdutosTitulo;
        private System.Windows.Forms.TableLayoutPanel tlpPrincipal;
        private System.Windows.Forms.GroupBox grpProdutos;
        private System.Windows.Forms.DataGridView dgvProdutos;
        private System.Windows.Forms.GroupBox grpPagamentos;
        private System.Windows.Forms.DataGridView dgvPagamentos;
        private System.Windows.Forms.GroupBox grpVendas;
        private System.Windows.Forms.DataGridView dgvVendas;
        private System.Windows.Forms.GroupBox grpItens;
        private System.Windows.Forms.DataGridView dgvItens;
    }
}
