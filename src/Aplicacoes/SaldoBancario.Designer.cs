namespace Principal.Aplicacoes
{
    partial class SaldoBancario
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
            System.Windows.Forms.DataGridViewCellStyle estilocolDataMovimento = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolDataVencimento = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolCreditoDebito = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolValor = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolCompensado = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolDataCompensacao = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolEstornado = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupFiltros = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbConta = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dateInicio = new txtData();
            this.label3 = new System.Windows.Forms.Label();
            this.dateFim = new txtData();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSituacao = new System.Windows.Forms.ComboBox();
            this.chkEstornados = new System.Windows.Forms.CheckBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.dgvMovimentos = new System.Windows.Forms.DataGridView();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataMovimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataVencimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHistorico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreditoDebito = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompensado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataCompensacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstornado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupSaldos = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbSaldoConciliado = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txbSaldoNaoConciliado = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txbSaldoCompensar = new System.Windows.Forms.TextBox();
            this.groupAcoes = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dateCompensacao = new txtData();
            this.btnCompensar = new System.Windows.Forms.Button();
            this.btnDescompensar = new System.Windows.Forms.Button();
            this.btnEstornar = new System.Windows.Forms.Button();
            this.lblTotal = new System.Windows.Forms.Label();
            this.groupFiltros.SuspendLayout();
            this.groupSaldos.SuspendLayout();
            this.groupAcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMovimentos)).BeginInit();
            this.SuspendLayout();
            // 
            // groupFiltros
            // 
            this.groupFiltros.Controls.Add(this.btnSair);
            this.groupFiltros.Controls.Add(this.btnImprimir);
            this.groupFiltros.Controls.Add(this.btnPesquisar);
            this.groupFiltros.Controls.Add(this.chkEstornados);
            this.groupFiltros.Controls.Add(this.cmbSituacao);
            this.groupFiltros.Controls.Add(this.label4);
            this.groupFiltros.Controls.Add(this.dateFim);
            this.groupFiltros.Controls.Add(this.label3);
            this.groupFiltros.Controls.Add(this.dateInicio);
            this.groupFiltros.Controls.Add(this.label2);
            this.groupFiltros.Controls.Add(this.cmbConta);
            this.groupFiltros.Controls.Add(this.label1);
            this.groupFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.groupFiltros.Location = new System.Drawing.Point(7, 7);
            this.groupFiltros.Name = "groupFiltros";
            this.groupFiltros.Size = new System.Drawing.Size(966, 64);
            this.groupFiltros.TabIndex = 1;
            this.groupFiltros.TabStop = false;
            this.groupFiltros.Text = "Filtros";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Conta";
            // 
            // cmbConta
            // 
            this.cmbConta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConta.FormattingEnabled = true;
            this.cmbConta.Location = new System.Drawing.Point(10, 33);
            this.cmbConta.Name = "cmbConta";
            this.cmbConta.Size = new System.Drawing.Size(220, 20);
            this.cmbConta.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(238, 18);
            this.label2.Name = "label2";
            this.label2.Text = "Movimento de";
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
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(422, 18);
            this.label4.Name = "label4";
            this.label4.Text = "Situação";
            // 
            // cmbSituacao
            // 
            this.cmbSituacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSituacao.FormattingEnabled = true;
            this.cmbSituacao.Items.AddRange(new object[] {
            "TODOS",
            "A COMPENSAR",
            "COMPENSADOS"});
            this.cmbSituacao.Location = new System.Drawing.Point(422, 33);
            this.cmbSituacao.Name = "cmbSituacao";
            this.cmbSituacao.Size = new System.Drawing.Size(110, 20);
            this.cmbSituacao.TabIndex = 5;
            // 
            // chkEstornados
            // 
            this.chkEstornados.Location = new System.Drawing.Point(540, 35);
            this.chkEstornados.Name = "chkEstornados";
            this.chkEstornados.Size = new System.Drawing.Size(125, 17);
            this.chkEstornados.TabIndex = 6;
            this.chkEstornados.Text = "Mostrar estornados";
            this.chkEstornados.UseVisualStyleBackColor = true;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnPesquisar.ForeColor = System.Drawing.Color.White;
            this.btnPesquisar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisar.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnPesquisar.Location = new System.Drawing.Point(717, 29);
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
            this.btnImprimir.Location = new System.Drawing.Point(800, 29);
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
            this.btnSair.Location = new System.Drawing.Point(883, 29);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(78, 26);
            this.btnSair.TabIndex = 9;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = false;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // dgvMovimentos
            // 
            this.dgvMovimentos.AllowUserToAddRows = false;
            this.dgvMovimentos.AllowUserToDeleteRows = false;
            this.dgvMovimentos.AllowUserToResizeRows = false;
            this.dgvMovimentos.BackgroundColor = System.Drawing.Color.White;
            this.dgvMovimentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMovimentos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigo,
            this.colDataMovimento,
            this.colDataVencimento,
            this.colHistorico,
            this.colOperacao,
            this.colCreditoDebito,
            this.colValor,
            this.colCompensado,
            this.colDataCompensacao,
            this.colEstornado});
            this.dgvMovimentos.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgvMovimentos.Location = new System.Drawing.Point(7, 78);
            this.dgvMovimentos.MultiSelect = true;
            this.dgvMovimentos.Name = "dgvMovimentos";
            this.dgvMovimentos.ReadOnly = true;
            this.dgvMovimentos.RowHeadersVisible = false;
            this.dgvMovimentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMovimentos.Size = new System.Drawing.Size(966, 370);
            this.dgvMovimentos.TabIndex = 10;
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
            // colDataMovimento
            // 
            estilocolDataMovimento.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDataMovimento.DefaultCellStyle = estilocolDataMovimento;
            this.colDataMovimento.HeaderText = "Movimento";
            this.colDataMovimento.Name = "colDataMovimento";
            this.colDataMovimento.ReadOnly = true;
            this.colDataMovimento.Width = 80;
            // 
            // colDataVencimento
            // 
            estilocolDataVencimento.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDataVencimento.DefaultCellStyle = estilocolDataVencimento;
            this.colDataVencimento.HeaderText = "Vencimento";
            this.colDataVencimento.Name = "colDataVencimento";
            this.colDataVencimento.ReadOnly = true;
            this.colDataVencimento.Width = 80;
            // 
            // colHistorico
            // 
            this.colHistorico.HeaderText = "Histórico";
            this.colHistorico.Name = "colHistorico";
            this.colHistorico.ReadOnly = true;
            this.colHistorico.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // colOperacao
            // 
            this.colOperacao.HeaderText = "Operação";
            this.colOperacao.Name = "colOperacao";
            this.colOperacao.ReadOnly = true;
            this.colOperacao.Width = 130;
            // 
            // colCreditoDebito
            // 
            estilocolCreditoDebito.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCreditoDebito.DefaultCellStyle = estilocolCreditoDebito;
            this.colCreditoDebito.HeaderText = "C/D";
            this.colCreditoDebito.Name = "colCreditoDebito";
            this.colCreditoDebito.ReadOnly = true;
            this.colCreditoDebito.Width = 40;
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
            // colCompensado
            // 
            estilocolCompensado.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCompensado.DefaultCellStyle = estilocolCompensado;
            this.colCompensado.HeaderText = "Compensado";
            this.colCompensado.Name = "colCompensado";
            this.colCompensado.ReadOnly = true;
            this.colCompensado.Width = 75;
            // 
            // colDataCompensacao
            // 
            estilocolDataCompensacao.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDataCompensacao.DefaultCellStyle = estilocolDataCompensacao;
            this.colDataCompensacao.HeaderText = "Compensação";
            this.colDataCompensacao.Name = "colDataCompensacao";
            this.colDataCompensacao.ReadOnly = true;
            this.colDataCompensacao.Width = 85;
            // 
            // colEstornado
            // 
            estilocolEstornado.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colEstornado.DefaultCellStyle = estilocolEstornado;
            this.colEstornado.HeaderText = "Estornado";
            this.colEstornado.Name = "colEstornado";
            this.colEstornado.ReadOnly = true;
            this.colEstornado.Width = 65;
            // 
            // groupSaldos
            // 
            this.groupSaldos.Controls.Add(this.txbSaldoCompensar);
            this.groupSaldos.Controls.Add(this.label7);
            this.groupSaldos.Controls.Add(this.txbSaldoNaoConciliado);
            this.groupSaldos.Controls.Add(this.label6);
            this.groupSaldos.Controls.Add(this.txbSaldoConciliado);
            this.groupSaldos.Controls.Add(this.label5);
            this.groupSaldos.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.groupSaldos.Location = new System.Drawing.Point(7, 455);
            this.groupSaldos.Name = "groupSaldos";
            this.groupSaldos.Size = new System.Drawing.Size(560, 60);
            this.groupSaldos.TabIndex = 11;
            this.groupSaldos.TabStop = false;
            this.groupSaldos.Text = "Saldos da conta";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 18);
            this.label5.Name = "label5";
            this.label5.Text = "Conciliado";
            // 
            // txbSaldoConciliado
            // 
            this.txbSaldoConciliado.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbSaldoConciliado.Location = new System.Drawing.Point(10, 33);
            this.txbSaldoConciliado.Name = "txbSaldoConciliado";
            this.txbSaldoConciliado.ReadOnly = true;
            this.txbSaldoConciliado.Size = new System.Drawing.Size(170, 20);
            this.txbSaldoConciliado.TabIndex = 12;
            this.txbSaldoConciliado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(190, 18);
            this.label6.Name = "label6";
            this.label6.Text = "Não conciliado";
            // 
            // txbSaldoNaoConciliado
            // 
            this.txbSaldoNaoConciliado.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbSaldoNaoConciliado.Location = new System.Drawing.Point(190, 33);
            this.txbSaldoNaoConciliado.Name = "txbSaldoNaoConciliado";
            this.txbSaldoNaoConciliado.ReadOnly = true;
            this.txbSaldoNaoConciliado.Size = new System.Drawing.Size(170, 20);
            this.txbSaldoNaoConciliado.TabIndex = 13;
            this.txbSaldoNaoConciliado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(370, 18);
            this.label7.Name = "label7";
            this.label7.Text = "A compensar";
            // 
            // txbSaldoCompensar
            // 
            this.txbSaldoCompensar.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbSaldoCompensar.Location = new System.Drawing.Point(370, 33);
            this.txbSaldoCompensar.Name = "txbSaldoCompensar";
            this.txbSaldoCompensar.ReadOnly = true;
            this.txbSaldoCompensar.Size = new System.Drawing.Size(170, 20);
            this.txbSaldoCompensar.TabIndex = 14;
            this.txbSaldoCompensar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupAcoes
            // 
            this.groupAcoes.Controls.Add(this.btnEstornar);
            this.groupAcoes.Controls.Add(this.btnDescompensar);
            this.groupAcoes.Controls.Add(this.btnCompensar);
            this.groupAcoes.Controls.Add(this.dateCompensacao);
            this.groupAcoes.Controls.Add(this.label8);
            this.groupAcoes.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.groupAcoes.Location = new System.Drawing.Point(575, 455);
            this.groupAcoes.Name = "groupAcoes";
            this.groupAcoes.Size = new System.Drawing.Size(398, 60);
            this.groupAcoes.TabIndex = 15;
            this.groupAcoes.TabStop = false;
            this.groupAcoes.Text = "Movimentos selecionados";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 18);
            this.label8.Name = "label8";
            this.label8.Text = "Compensação";
            // 
            // dateCompensacao
            // 
            this.dateCompensacao.Location = new System.Drawing.Point(10, 33);
            this.dateCompensacao.Name = "dateCompensacao";
            this.dateCompensacao.Size = new System.Drawing.Size(84, 20);
            this.dateCompensacao.TabIndex = 16;
            // 
            // btnCompensar
            // 
            this.btnCompensar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnCompensar.ForeColor = System.Drawing.Color.White;
            this.btnCompensar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCompensar.Location = new System.Drawing.Point(102, 29);
            this.btnCompensar.Name = "btnCompensar";
            this.btnCompensar.Size = new System.Drawing.Size(90, 26);
            this.btnCompensar.TabIndex = 17;
            this.btnCompensar.Text = "Compensar";
            this.btnCompensar.UseVisualStyleBackColor = false;
            this.btnCompensar.Click += new System.EventHandler(this.btnCompensar_Click);
            // 
            // btnDescompensar
            // 
            this.btnDescompensar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnDescompensar.ForeColor = System.Drawing.Color.White;
            this.btnDescompensar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDescompensar.Location = new System.Drawing.Point(197, 29);
            this.btnDescompensar.Name = "btnDescompensar";
            this.btnDescompensar.Size = new System.Drawing.Size(95, 26);
            this.btnDescompensar.TabIndex = 18;
            this.btnDescompensar.Text = "Descompensar";
            this.btnDescompensar.UseVisualStyleBackColor = false;
            this.btnDescompensar.Click += new System.EventHandler(this.btnDescompensar_Click);
            // 
            // btnEstornar
            // 
            this.btnEstornar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnEstornar.ForeColor = System.Drawing.Color.White;
            this.btnEstornar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEstornar.Location = new System.Drawing.Point(297, 29);
            this.btnEstornar.Name = "btnEstornar";
            this.btnEstornar.Size = new System.Drawing.Size(90, 26);
            this.btnEstornar.TabIndex = 19;
            this.btnEstornar.Text = "Estornar";
            this.btnEstornar.UseVisualStyleBackColor = false;
            this.btnEstornar.Click += new System.EventHandler(this.btnEstornar_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lblTotal.Location = new System.Drawing.Point(7, 522);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Créditos: R$ 0,00   Débitos: R$ 0,00";
            // 
            // SaldoBancario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(980, 580);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.groupAcoes);
            this.Controls.Add(this.groupSaldos);
            this.Controls.Add(this.dgvMovimentos);
            this.Controls.Add(this.groupFiltros);
            this.KeyPreview = true;
            this.Name = "SaldoBancario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Movimentação Bancária";
            this.Load += new System.EventHandler(this.SaldoBancario_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SaldoBancario_KeyDown);
            this.groupFiltros.ResumeLayout(false);
            this.groupFiltros.PerformLayout();
            this.groupSaldos.ResumeLayout(false);
            this.groupSaldos.PerformLayout();
            this.groupAcoes.ResumeLayout(false);
            this.groupAcoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMovimentos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupFiltros;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbConta;
        private System.Windows.Forms.Label label2;
        private txtData dateInicio;
        private System.Windows.Forms.Label label3;
        private txtData dateFim;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbSituacao;
        private System.Windows.Forms.CheckBox chkEstornados;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridView dgvMovimentos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataMovimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataVencimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHistorico;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreditoDebito;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompensado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataCompensacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstornado;
        private System.Windows.Forms.GroupBox groupSaldos;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbSaldoConciliado;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbSaldoNaoConciliado;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbSaldoCompensar;
        private System.Windows.Forms.GroupBox groupAcoes;
        private System.Windows.Forms.Label label8;
        private txtData dateCompensacao;
        private System.Windows.Forms.Button btnCompensar;
        private System.Windows.Forms.Button btnDescompensar;
        private System.Windows.Forms.Button btnEstornar;
        private System.Windows.Forms.Label lblTotal;
    }
}
