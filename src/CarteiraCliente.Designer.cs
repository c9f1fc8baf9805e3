namespace Principal
{
    partial class CarteiraCliente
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
            System.Windows.Forms.DataGridViewCellStyle estilocolTitulo = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolDebitoCredito = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolTipo = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolVenda = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolEmissao = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolVencimento = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolValor = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolPagamento = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolValorPago = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolSituacao = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupFiltros = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dateInicio = new txtData();
            this.label2 = new System.Windows.Forms.Label();
            this.dateFim = new txtData();
            this.label3 = new System.Windows.Forms.Label();
            this.txbCodCliente = new System.Windows.Forms.TextBox();
            this.txbNomeCliente = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSituacao = new System.Windows.Forms.ComboBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.dgvRelatorio = new System.Windows.Forms.DataGridView();
            this.colTitulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDebitoCredito = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVenda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVencimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPagamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValorPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colObservacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotal = new System.Windows.Forms.Label();
            this.groupFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelatorio)).BeginInit();
            this.SuspendLayout();
            // 
            // groupFiltros
            // 
            this.groupFiltros.Controls.Add(this.btnSair);
            this.groupFiltros.Controls.Add(this.btnImprimir);
            this.groupFiltros.Controls.Add(this.btnPesquisar);
            this.groupFiltros.Controls.Add(this.cmbSituacao);
            this.groupFiltros.Controls.Add(this.label4);
            this.groupFiltros.Controls.Add(this.txbNomeCliente);
            this.groupFiltros.Controls.Add(this.txbCodCliente);
            this.groupFiltros.Controls.Add(this.label3);
            this.groupFiltros.Controls.Add(this.dateFim);
            this.groupFiltros.Controls.Add(this.label2);
            this.groupFiltros.Controls.Add(this.dateInicio);
            this.groupFiltros.Controls.Add(this.label1);
            this.groupFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.groupFiltros.Location = new System.Drawing.Point(7, 7);
            this.groupFiltros.Name = "groupFiltros";
            this.groupFiltros.Size = new System.Drawing.Size(886, 64);
            this.groupFiltros.TabIndex = 1;
            this.groupFiltros.TabStop = false;
            this.groupFiltros.Text = "Filtros";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Vencimento de";
            // 
            // dateInicio
            // 
            this.dateInicio.Location = new System.Drawing.Point(10, 33);
            this.dateInicio.Name = "dateInicio";
            this.dateInicio.Size = new System.Drawing.Size(84, 20);
            this.dateInicio.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(102, 18);
            this.label2.Name = "label2";
            this.label2.Text = "Até";
            // 
            // dateFim
            // 
            this.dateFim.Location = new System.Drawing.Point(102, 33);
            this.dateFim.Name = "dateFim";
            this.dateFim.Size = new System.Drawing.Size(84, 20);
            this.dateFim.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(194, 18);
            this.label3.Name = "label3";
            this.label3.Text = "Cliente";
            // 
            // txbCodCliente
            // 
            this.txbCodCliente.Enabled = false;
            this.txbCodCliente.Location = new System.Drawing.Point(194, 33);
            this.txbCodCliente.Name = "txbCodCliente";
            this.txbCodCliente.Size = new System.Drawing.Size(55, 20);
            this.txbCodCliente.TabIndex = 4;
            // 
            // txbNomeCliente
            // 
            this.txbNomeCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbNomeCliente.Location = new System.Drawing.Point(257, 33);
            this.txbNomeCliente.Name = "txbNomeCliente";
            this.txbNomeCliente.Size = new System.Drawing.Size(240, 20);
            this.txbNomeCliente.TabIndex = 5;
            this.txbNomeCliente.Leave += new System.EventHandler(this.txbNomeCliente_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(505, 18);
            this.label4.Name = "label4";
            this.label4.Text = "Situação";
            // 
            // cmbSituacao
            // 
            this.cmbSituacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSituacao.FormattingEnabled = true;
            this.cmbSituacao.Items.AddRange(new object[] {
            "ABERTOS",
            "PAGOS",
            "TODOS"});
            this.cmbSituacao.Location = new System.Drawing.Point(505, 33);
            this.cmbSituacao.Name = "cmbSituacao";
            this.cmbSituacao.Size = new System.Drawing.Size(90, 20);
            this.cmbSituacao.TabIndex = 6;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnPesquisar.ForeColor = System.Drawing.Color.White;
            this.btnPesquisar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisar.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnPesquisar.Location = new System.Drawing.Point(629, 29);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(78, 26);
            this.btnPesquisar.TabIndex = 7;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = false;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnImprimir.ForeColor = System.Drawing.Color.White;
            this.btnImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnImprimir.Location = new System.Drawing.Point(712, 29);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(78, 26);
            this.btnImprimir.TabIndex = 8;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnSair
            // 
            this.btnSair.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnSair.ForeColor = System.Drawing.Color.White;
            this.btnSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnSair.Location = new System.Drawing.Point(795, 29);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(78, 26);
            this.btnSair.TabIndex = 9;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = false;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // dgvRelatorio
            // 
            this.dgvRelatorio.AllowUserToAddRows = false;
            this.dgvRelatorio.AllowUserToDeleteRows = false;
            this.dgvRelatorio.AllowUserToResizeRows = false;
            this.dgvRelatorio.BackgroundColor = System.Drawing.Color.White;
            this.dgvRelatorio.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRelatorio.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTitulo,
            this.colDebitoCredito,
            this.colTipo,
            this.colVenda,
            this.colEmissao,
            this.colVencimento,
            this.colValor,
            this.colPagamento,
            this.colValorPago,
            this.colSituacao,
            this.colObservacao});
            this.dgvRelatorio.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgvRelatorio.Location = new System.Drawing.Point(7, 78);
            this.dgvRelatorio.MultiSelect = false;
            this.dgvRelatorio.Name = "dgvRelatorio";
            this.dgvRelatorio.ReadOnly = true;
            this.dgvRelatorio.RowHeadersVisible = false;
            this.dgvRelatorio.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRelatorio.Size = new System.Drawing.Size(886, 402);
            this.dgvRelatorio.TabIndex = 10;
            // 
            // colTitulo
            // 
            estilocolTitulo.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colTitulo.DefaultCellStyle = estilocolTitulo;
            this.colTitulo.HeaderText = "Título";
            this.colTitulo.Name = "colTitulo";
            this.colTitulo.ReadOnly = true;
            this.colTitulo.Width = 60;
            // 
            // colDebitoCredito
            // 
            estilocolDebitoCredito.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDebitoCredito.DefaultCellStyle = estilocolDebitoCredito;
            this.colDebitoCredito.HeaderText = "D/C";
            this.colDebitoCredito.Name = "colDebitoCredito";
            this.colDebitoCredito.ReadOnly = true;
            this.colDebitoCredito.Width = 40;
            // 
            // colTipo
            // 
            estilocolTipo.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTipo.DefaultCellStyle = estilocolTipo;
            this.colTipo.HeaderText = "Tipo";
            this.colTipo.Name = "colTipo";
            this.colTipo.ReadOnly = true;
            this.colTipo.Width = 45;
            // 
            // colVenda
            // 
            estilocolVenda.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colVenda.DefaultCellStyle = estilocolVenda;
            this.colVenda.HeaderText = "Venda";
            this.colVenda.Name = "colVenda";
            this.colVenda.ReadOnly = true;
            this.colVenda.Width = 60;
            // 
            // colEmissao
            // 
            estilocolEmissao.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colEmissao.DefaultCellStyle = estilocolEmissao;
            this.colEmissao.HeaderText = "Emissão";
            this.colEmissao.Name = "colEmissao";
            this.colEmissao.ReadOnly = true;
            this.colEmissao.Width = 80;
            // 
            // colVencimento
            // 
            estilocolVencimento.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colVencimento.DefaultCellStyle = estilocolVencimento;
            this.colVencimento.HeaderText = "Vencimento";
            this.colVencimento.Name = "colVencimento";
            this.colVencimento.ReadOnly = true;
            this.colVencimento.Width = 80;
            // 
            // colValor
            // 
            estilocolValor.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colValor.DefaultCellStyle = estilocolValor;
            this.colValor.HeaderText = "Valor";
            this.colValor.Name = "colValor";
            this.colValor.ReadOnly = true;
            this.colValor.Width = 90;
            // 
            // colPagamento
            // 
            estilocolPagamento.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPagamento.DefaultCellStyle = estilocolPagamento;
            this.colPagamento.HeaderText = "Pagamento";
            this.colPagamento.Name = "colPagamento";
            this.colPagamento.ReadOnly = true;
            this.colPagamento.Width = 80;
            // 
            // colValorPago
            // 
            estilocolValorPago.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colValorPago.DefaultCellStyle = estilocolValorPago;
            this.colValorPago.HeaderText = "Valor pago";
            this.colValorPago.Name = "colValorPago";
            this.colValorPago.ReadOnly = true;
            this.colValorPago.Width = 90;
            // 
            // colSituacao
            // 
            estilocolSituacao.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSituacao.DefaultCellStyle = estilocolSituacao;
            this.colSituacao.HeaderText = "Situação";
            this.colSituacao.Name = "colSituacao";
            this.colSituacao.ReadOnly = true;
            this.colSituacao.Width = 70;
            // 
            // colObservacao
            // 
            this.colObservacao.HeaderText = "Observação";
            this.colObservacao.Name = "colObservacao";
            this.colObservacao.ReadOnly = true;
            this.colObservacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.lblTotal.Location = new System.Drawing.Point(7, 490);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(886, 23);
            this.lblTotal.Text = "Total: R$ 0,00";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CarteiraCliente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dgvRelatorio);
            this.Controls.Add(this.groupFiltros);
            this.KeyPreview = true;
            this.Name = "CarteiraCliente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Carteira do Cliente";
            this.Load += new System.EventHandler(this.CarteiraCliente_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CarteiraCliente_KeyDown);
            this.groupFiltros.ResumeLayout(false);
            this.groupFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelatorio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupFiltros;
        private System.Windows.Forms.Label label1;
        private txtData dateInicio;
        private System.Windows.Forms.Label label2;
        private txtData dateFim;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbCodCliente;
        private System.Windows.Forms.TextBox txbNomeCliente;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbSituacao;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridView dgvRelatorio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitulo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDebitoCredito;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVenda;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVencimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPagamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValorPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colObservacao;
        private System.Windows.Forms.Label lblTotal;
    }
}
