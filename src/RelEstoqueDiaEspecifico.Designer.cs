namespace Principal
{
    partial class RelEstoqueDiaEspecifico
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
            System.Windows.Forms.DataGridViewCellStyle estilocolCodigo = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolUnidade = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolEstoqueAtual = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolEstoqueDia = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolCusto = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolValorEstoque = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupFiltros = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dateInicio = new txtData();
            this.label2 = new System.Windows.Forms.Label();
            this.txbSecao = new System.Windows.Forms.TextBox();
            this.chkSomenteComEstoque = new System.Windows.Forms.CheckBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.dgvRelatorio = new System.Windows.Forms.DataGridView();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSecao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstoqueAtual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstoqueDia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCusto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValorEstoque = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.groupFiltros.Controls.Add(this.chkSomenteComEstoque);
            this.groupFiltros.Controls.Add(this.txbSecao);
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
            this.label1.Text = "Data";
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
            this.label2.Text = "Seção contém";
            // 
            // txbSecao
            // 
            this.txbSecao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbSecao.Location = new System.Drawing.Point(102, 33);
            this.txbSecao.Name = "txbSecao";
            this.txbSecao.Size = new System.Drawing.Size(160, 20);
            this.txbSecao.TabIndex = 3;
            // 
            // chkSomenteComEstoque
            // 
            this.chkSomenteComEstoque.Location = new System.Drawing.Point(270, 35);
            this.chkSomenteComEstoque.Name = "chkSomenteComEstoque";
            this.chkSomenteComEstoque.Size = new System.Drawing.Size(140, 17);
            this.chkSomenteComEstoque.TabIndex = 4;
            this.chkSomenteComEstoque.Text = "Somente com estoque";
            this.chkSomenteComEstoque.UseVisualStyleBackColor = true;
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
            this.btnPesquisar.TabIndex = 5;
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
            this.btnImprimir.TabIndex = 6;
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
            this.btnSair.TabIndex = 7;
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
            this.colCodigo,
            this.colDescricao,
            this.colUnidade,
            this.colSecao,
            this.colEstoqueAtual,
            this.colEstoqueDia,
            this.colCusto,
            this.colValorEstoque});
            this.dgvRelatorio.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgvRelatorio.Location = new System.Drawing.Point(7, 78);
            this.dgvRelatorio.MultiSelect = false;
            this.dgvRelatorio.Name = "dgvRelatorio";
            this.dgvRelatorio.ReadOnly = true;
            this.dgvRelatorio.RowHeadersVisible = false;
            this.dgvRelatorio.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRelatorio.Size = new System.Drawing.Size(886, 402);
            this.dgvRelatorio.TabIndex = 8;
            // 
            // colCodigo
            // 
            estilocolCodigo.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCodigo.DefaultCellStyle = estilocolCodigo;
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.Width = 60;
            // 
            // colDescricao
            // 
            this.colDescricao.HeaderText = "Produto";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.ReadOnly = true;
            this.colDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // colUnidade
            // 
            estilocolUnidade.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colUnidade.DefaultCellStyle = estilocolUnidade;
            this.colUnidade.HeaderText = "Un.";
            this.colUnidade.Name = "colUnidade";
            this.colUnidade.ReadOnly = true;
            this.colUnidade.Width = 40;
            // 
            // colSecao
            // 
            this.colSecao.HeaderText = "Seção";
            this.colSecao.Name = "colSecao";
            this.colSecao.ReadOnly = true;
            this.colSecao.Width = 120;
            // 
            // colEstoqueAtual
            // 
            estilocolEstoqueAtual.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colEstoqueAtual.DefaultCellStyle = estilocolEstoqueAtual;
            this.colEstoqueAtual.HeaderText = "Estoque atual";
            this.colEstoqueAtual.Name = "colEstoqueAtual";
            this.colEstoqueAtual.ReadOnly = true;
            this.colEstoqueAtual.Width = 90;
            // 
            // colEstoqueDia
            // 
            estilocolEstoqueDia.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colEstoqueDia.DefaultCellStyle = estilocolEstoqueDia;
            this.colEstoqueDia.HeaderText = "Estoque no dia";
            this.colEstoqueDia.Name = "colEstoqueDia";
            this.colEstoqueDia.ReadOnly = true;
            this.colEstoqueDia.Width = 95;
            // 
            // colCusto
            // 
            estilocolCusto.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCusto.DefaultCellStyle = estilocolCusto;
            this.colCusto.HeaderText = "Custo";
            this.colCusto.Name = "colCusto";
            this.colCusto.ReadOnly = true;
            this.colCusto.Width = 80;
            // 
            // colValorEstoque
            // 
            estilocolValorEstoque.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colValorEstoque.DefaultCellStyle = estilocolValorEstoque;
            this.colValorEstoque.HeaderText = "Valor no dia";
            this.colValorEstoque.Name = "colValorEstoque";
            this.colValorEstoque.ReadOnly = true;
            this.colValorEstoque.Width = 95;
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
            // RelEstoqueDiaEspecifico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dgvRelatorio);
            this.Controls.Add(this.groupFiltros);
            this.KeyPreview = true;
            this.Name = "RelEstoqueDiaEspecifico";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Estoque de um Dia";
            this.Load += new System.EventHandler(this.RelEstoqueDiaEspecifico_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RelEstoqueDiaEspecifico_KeyDown);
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
        private System.Windows.Forms.TextBox txbSecao;
        private System.Windows.Forms.CheckBox chkSomenteComEstoque;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridView dgvRelatorio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSecao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstoqueAtual;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstoqueDia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCusto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValorEstoque;
        private System.Windows.Forms.Label lblTotal;
    }
}
