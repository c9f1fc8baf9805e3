namespace Principal
{
    partial class CriarNFeVendas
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
            System.Windows.Forms.DataGridViewCellStyle estilocolVenda = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolData = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolCodCliente = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolFormaPagamento = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolDesconto = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolTotal = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupFiltros = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dateInicio = new txtData();
            this.label2 = new System.Windows.Forms.Label();
            this.dateFim = new txtData();
            this.label3 = new System.Windows.Forms.Label();
            this.txbCodCliente = new System.Windows.Forms.TextBox();
            this.txbNomeCliente = new System.Windows.Forms.TextBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.btnCriarNFe = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.dgvVendas = new System.Windows.Forms.DataGridView();
            this.colSelecionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colVenda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormaPagamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesconto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotal = new System.Windows.Forms.Label();
            this.groupFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendas)).BeginInit();
            this.SuspendLayout();
            // 
            // groupFiltros
            // 
            this.groupFiltros.Controls.Add(this.btnSair);
            this.groupFiltros.Controls.Add(this.btnCriarNFe);
            this.groupFiltros.Controls.Add(this.btnPesquisar);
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
            this.groupFiltros.Size = new System.Drawing.Size(906, 64);
            this.groupFiltros.TabIndex = 1;
            this.groupFiltros.TabStop = false;
            this.groupFiltros.Text = "Filtros";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 18);
            this.label1.Name = "label1";
            this.label1.Text = "De";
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
            this.txbCodCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbCodCliente.Enabled = false;
            this.txbCodCliente.Location = new System.Drawing.Point(194, 33);
            this.txbCodCliente.Name = "txbCodCliente";
            this.txbCodCliente.Size = new System.Drawing.Size(55, 20);
            this.txbCodCliente.TabIndex = 4;
            // 
            // txbNomeCliente
            // 
            this.txbNomeCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbNomeCliente.Location = new System.Drawing.Point(252, 33);
            this.txbNomeCliente.Name = "txbNomeCliente";
            this.txbNomeCliente.Size = new System.Drawing.Size(250, 20);
            this.txbNomeCliente.TabIndex = 5;
            this.txbNomeCliente.Leave += new System.EventHandler(this.txbNomeCliente_Leave);
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnPesquisar.ForeColor = System.Drawing.Color.White;
            this.btnPesquisar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisar.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnPesquisar.Location = new System.Drawing.Point(657, 29);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(78, 26);
            this.btnPesquisar.TabIndex = 6;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = false;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // btnCriarNFe
            // 
            this.btnCriarNFe.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnCriarNFe.ForeColor = System.Drawing.Color.White;
            this.btnCriarNFe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCriarNFe.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnCriarNFe.Location = new System.Drawing.Point(740, 29);
            this.btnCriarNFe.Name = "btnCriarNFe";
            this.btnCriarNFe.Size = new System.Drawing.Size(78, 26);
            this.btnCriarNFe.TabIndex = 7;
            this.btnCriarNFe.Text = "Criar NF-e";
            this.btnCriarNFe.UseVisualStyleBackColor = false;
            this.btnCriarNFe.Click += new System.EventHandler(this.btnCriarNFe_Click);
            // 
            // btnSair
            // 
            this.btnSair.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnSair.ForeColor = System.Drawing.Color.White;
            this.btnSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnSair.Location = new System.Drawing.Point(823, 29);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(78, 26);
            this.btnSair.TabIndex = 8;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = false;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // dgvVendas
            // 
            this.dgvVendas.AllowUserToAddRows = false;
            this.dgvVendas.AllowUserToDeleteRows = false;
            this.dgvVendas.AllowUserToResizeRows = false;
            this.dgvVendas.BackgroundColor = System.Drawing.Color.White;
            this.dgvVendas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVendas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelecionar,
            this.colVenda,
            this.colData,
            this.colCodCliente,
            this.colCliente,
            this.colFormaPagamento,
            this.colDesconto,
            this.colTotal});
            this.dgvVendas.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgvVendas.Location = new System.Drawing.Point(7, 78);
            this.dgvVendas.MultiSelect = false;
            this.dgvVendas.Name = "dgvVendas";
            this.dgvVendas.RowHeadersVisible = false;
            this.dgvVendas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVendas.Size = new System.Drawing.Size(906, 420);
            this.dgvVendas.TabIndex = 9;
            this.dgvVendas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVendas_CellContentClick);
            // 
            // colSelecionar
            // 
            this.colSelecionar.HeaderText = "NF-e";
            this.colSelecionar.Name = "colSelecionar";
            this.colSelecionar.Width = 45;
            // 
            // colVenda
            // 
            estilocolVenda.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colVenda.DefaultCellStyle = estilocolVenda;
            this.colVenda.HeaderText = "Venda";
            this.colVenda.Name = "colVenda";
            this.colVenda.ReadOnly = true;
            this.colVenda.Width = 65;
            // 
            // colData
            // 
            estilocolData.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colData.DefaultCellStyle = estilocolData;
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 80;
            // 
            // colCodCliente
            // 
            estilocolCodCliente.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCodCliente.DefaultCellStyle = estilocolCodCliente;
            this.colCodCliente.HeaderText = "Cód.";
            this.colCodCliente.Name = "colCodCliente";
            this.colCodCliente.ReadOnly = true;
            this.colCodCliente.Width = 55;
            // 
            // colCliente
            // 
            this.colCliente.HeaderText = "Cliente";
            this.colCliente.Name = "colCliente";
            this.colCliente.ReadOnly = true;
            this.colCliente.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // colFormaPagamento
            // 
            estilocolFormaPagamento.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colFormaPagamento.DefaultCellStyle = estilocolFormaPagamento;
            this.colFormaPagamento.HeaderText = "Forma";
            this.colFormaPagamento.Name = "colFormaPagamento";
            this.colFormaPagamento.ReadOnly = true;
            this.colFormaPagamento.Width = 60;
            // 
            // colDesconto
            // 
            estilocolDesconto.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDesconto.DefaultCellStyle = estilocolDesconto;
            this.colDesconto.HeaderText = "Desconto";
            this.colDesconto.Name = "colDesconto";
            this.colDesconto.ReadOnly = true;
            this.colDesconto.Width = 80;
            // 
            // colTotal
            // 
            estilocolTotal.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colTotal.DefaultCellStyle = estilocolTotal;
            this.colTotal.HeaderText = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.ReadOnly = true;
            this.colTotal.Width = 95;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lblTotal.Location = new System.Drawing.Point(7, 508);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Selecionadas: 0   Total: R$ 0,00";
            // 
            // CriarNFeVendas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(920, 540);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dgvVendas);
            this.Controls.Add(this.groupFiltros);
            this.KeyPreview = true;
            this.Name = "CriarNFeVendas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Criar NF-e de Vendas";
            this.Load += new System.EventHandler(this.CriarNFeVendas_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CriarNFeVendas_KeyDown);
            this.groupFiltros.ResumeLayout(false);
            this.groupFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendas)).EndInit();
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
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.Button btnCriarNFe;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridView dgvVendas;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelecionar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVenda;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFormaPagamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDesconto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private System.Windows.Forms.Label lblTotal;
    }
}
