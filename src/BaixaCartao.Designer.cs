namespace Principal
{
    partial class BaixaCartao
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
            System.Windows.Forms.DataGridViewCellStyle estilocolCodOperadora = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolVenda = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolEmissao = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolVencimento = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolValor = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupFiltros = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbOperadora = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dateInicio = new txtData();
            this.label3 = new System.Windows.Forms.Label();
            this.dateFim = new txtData();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.dgvTitulos = new System.Windows.Forms.DataGridView();
            this.colBaixar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colTitulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodOperadora = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperadora = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVenda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVencimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAutorizacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBandeira = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMarcarTodos = new System.Windows.Forms.Button();
            this.btnDesmarcarTodos = new System.Windows.Forms.Button();
            this.groupBaixa = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateRecebimento = new txtData();
            this.btnBaixar = new System.Windows.Forms.Button();
            this.lblTotal = new System.Windows.Forms.Label();
            this.groupFiltros.SuspendLayout();
            this.groupBaixa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTitulos)).BeginInit();
            this.SuspendLayout();
            // 
            // groupFiltros
            // 
            this.groupFiltros.Controls.Add(this.btnSair);
            this.groupFiltros.Controls.Add(this.btnPesquisar);
            this.groupFiltros.Controls.Add(this.dateFim);
            this.groupFiltros.Controls.Add(this.label3);
            this.groupFiltros.Controls.Add(this.dateInicio);
            this.groupFiltros.Controls.Add(this.label2);
            this.groupFiltros.Controls.Add(this.cmbOperadora);
            this.groupFiltros.Controls.Add(this.label1);
            this.groupFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.groupFiltros.Location = new System.Drawing.Point(7, 7);
            this.groupFiltros.Name = "groupFiltros";
            this.groupFiltros.Size = new System.Drawing.Size(926, 64);
            this.groupFiltros.TabIndex = 1;
            this.groupFiltros.TabStop = false;
            this.groupFiltros.Text = "Filtros";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Operadora";
            // 
            // cmbOperadora
            // 
            this.cmbOperadora.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperadora.FormattingEnabled = true;
            this.cmbOperadora.Location = new System.Drawing.Point(10, 33);
            this.cmbOperadora.Name = "cmbOperadora";
            this.cmbOperadora.Size = new System.Drawing.Size(220, 20);
            this.cmbOperadora.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(238, 18);
            this.label2.Name = "label2";
            this.label2.Text = "Vencimento de";
            // 
            // dateInicio
            // 
            this.dateInicio.Location = new System.Drawing.Point(238, 33);
            this.dateInicio.Name = "dateInicio";
            this.dateInicio.Size = new System.Drawing.Size(84, 20);
            this.dateInicio.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(330, 18);
            this.label3.Name = "label3";
            this.label3.Text = "Até";
            // 
            // dateFim
            // 
            this.dateFim.Location = new System.Drawing.Point(330, 33);
            this.dateFim.Name = "dateFim";
            this.dateFim.Size = new System.Drawing.Size(84, 20);
            this.dateFim.TabIndex = 4;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnPesquisar.ForeColor = System.Drawing.Color.White;
            this.btnPesquisar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisar.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnPesquisar.Location = new System.Drawing.Point(760, 29);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(78, 26);
            this.btnPesquisar.TabIndex = 5;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = false;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // btnSair
            // 
            this.btnSair.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnSair.ForeColor = System.Drawing.Color.White;
            this.btnSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnSair.Location = new System.Drawing.Point(843, 29);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(78, 26);
            this.btnSair.TabIndex = 6;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = false;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // dgvTitulos
            // 
            this.dgvTitulos.AllowUserToAddRows = false;
            this.dgvTitulos.AllowUserToDeleteRows = false;
            this.dgvTitulos.AllowUserToResizeRows = false;
            this.dgvTitulos.BackgroundColor = System.Drawing.Color.White;
            this.dgvTitulos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTitulos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBaixar,
            this.colTitulo,
            this.colCodOperadora,
            this.colOperadora,
            this.colVenda,
            this.colEmissao,
            this.colVencimento,
            this.colValor,
            this.colAutorizacao,
            this.colBandeira});
            this.dgvTitulos.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgvTitulos.Location = new System.Drawing.Point(7, 78);
            this.dgvTitulos.MultiSelect = false;
            this.dgvTitulos.Name = "dgvTitulos";
            this.dgvTitulos.RowHeadersVisible = false;
            this.dgvTitulos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTitulos.Size = new System.Drawing.Size(926, 370);
            this.dgvTitulos.TabIndex = 7;
            this.dgvTitulos.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTitulos_CellContentClick);
            // 
            // colBaixar
            // 
            this.colBaixar.HeaderText = "Baixar";
            this.colBaixar.Name = "colBaixar";
            this.colBaixar.Width = 50;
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
            // colCodOperadora
            // 
            estilocolCodOperadora.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCodOperadora.DefaultCellStyle = estilocolCodOperadora;
            this.colCodOperadora.HeaderText = "Cód.";
            this.colCodOperadora.Name = "colCodOperadora";
            this.colCodOperadora.ReadOnly = true;
            this.colCodOperadora.Width = 45;
            // 
            // colOperadora
            // 
            this.colOperadora.HeaderText = "Operadora";
            this.colOperadora.Name = "colOperadora";
            this.colOperadora.ReadOnly = true;
            this.colOperadora.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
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
            // colAutorizacao
            // 
            this.colAutorizacao.HeaderText = "Autorização";
            this.colAutorizacao.Name = "colAutorizacao";
            this.colAutorizacao.ReadOnly = true;
            this.colAutorizacao.Width = 90;
            // 
            // colBandeira
            // 
            this.colBandeira.HeaderText = "Bandeira";
            this.colBandeira.Name = "colBandeira";
            this.colBandeira.ReadOnly = true;
            this.colBandeira.Width = 80;
            // 
            // btnMarcarTodos
            // 
            this.btnMarcarTodos.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnMarcarTodos.ForeColor = System.Drawing.Color.White;
            this.btnMarcarTodos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMarcarTodos.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnMarcarTodos.Location = new System.Drawing.Point(7, 456);
            this.btnMarcarTodos.Name = "btnMarcarTodos";
            this.btnMarcarTodos.Size = new System.Drawing.Size(100, 28);
            this.btnMarcarTodos.TabIndex = 8;
            this.btnMarcarTodos.Text = "Marcar todos";
            this.btnMarcarTodos.UseVisualStyleBackColor = false;
            this.btnMarcarTodos.Click += new System.EventHandler(this.btnMarcarTodos_Click);
            // 
            // btnDesmarcarTodos
            // 
            this.btnDesmarcarTodos.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnDesmarcarTodos.ForeColor = System.Drawing.Color.White;
            this.btnDesmarcarTodos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDesmarcarTodos.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnDesmarcarTodos.Location = new System.Drawing.Point(112, 456);
            this.btnDesmarcarTodos.Name = "btnDesmarcarTodos";
            this.btnDesmarcarTodos.Size = new System.Drawing.Size(110, 28);
            this.btnDesmarcarTodos.TabIndex = 9;
            this.btnDesmarcarTodos.Text = "Desmarcar todos";
            this.btnDesmarcarTodos.UseVisualStyleBackColor = false;
            this.btnDesmarcarTodos.Click += new System.EventHandler(this.btnDesmarcarTodos_Click);
            // 
            // groupBaixa
            // 
            this.groupBaixa.Controls.Add(this.btnBaixar);
            this.groupBaixa.Controls.Add(this.dateRecebimento);
            this.groupBaixa.Controls.Add(this.label4);
            this.groupBaixa.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.groupBaixa.Location = new System.Drawing.Point(560, 452);
            this.groupBaixa.Name = "groupBaixa";
            this.groupBaixa.Size = new System.Drawing.Size(373, 60);
            this.groupBaixa.TabIndex = 10;
            this.groupBaixa.TabStop = false;
            this.groupBaixa.Text = "Baixa";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 15);
            this.label4.Name = "label4";
            this.label4.Text = "Recebimento";
            // 
            // dateRecebimento
            // 
            this.dateRecebimento.Location = new System.Drawing.Point(10, 30);
            this.dateRecebimento.Name = "dateRecebimento";
            this.dateRecebimento.Size = new System.Drawing.Size(84, 20);
            this.dateRecebimento.TabIndex = 11;
            // 
            // btnBaixar
            // 
            this.btnBaixar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnBaixar.ForeColor = System.Drawing.Color.White;
            this.btnBaixar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBaixar.Location = new System.Drawing.Point(104, 26);
            this.btnBaixar.Name = "btnBaixar";
            this.btnBaixar.Size = new System.Drawing.Size(150, 26);
            this.btnBaixar.TabIndex = 12;
            this.btnBaixar.Text = "Baixar selecionados";
            this.btnBaixar.UseVisualStyleBackColor = false;
            this.btnBaixar.Click += new System.EventHandler(this.btnBaixar_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lblTotal.Location = new System.Drawing.Point(7, 495);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Selecionados: 0   Valor: R$ 0,00";
            // 
            // BaixaCartao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(940, 540);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.groupBaixa);
            this.Controls.Add(this.btnDesmarcarTodos);
            this.Controls.Add(this.btnMarcarTodos);
            this.Controls.Add(this.dgvTitulos);
            this.Controls.Add(this.groupFiltros);
            this.KeyPreview = true;
            this.Name = "BaixaCartao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Baixa de Cartão";
            this.Load += new System.EventHandler(this.BaixaCartao_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BaixaCartao_KeyDown);
            this.groupFiltros.ResumeLayout(false);
            this.groupFiltros.PerformLayout();
            this.groupBaixa.ResumeLayout(false);
            this.groupBaixa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTitulos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupFiltros;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbOperadora;
        private System.Windows.Forms.Label label2;
        private txtData dateInicio;
        private System.Windows.Forms.Label label3;
        private txtData dateFim;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridView dgvTitulos;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colBaixar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitulo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodOperadora;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperadora;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVenda;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVencimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAutorizacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBandeira;
        private System.Windows.Forms.Button btnMarcarTodos;
        private System.Windows.Forms.Button btnDesmarcarTodos;
        private System.Windows.Forms.GroupBox groupBaixa;
        private System.Windows.Forms.Label label4;
        private txtData dateRecebimento;
        private System.Windows.Forms.Button btnBaixar;
        private System.Windows.Forms.Label lblTotal;
    }
}
