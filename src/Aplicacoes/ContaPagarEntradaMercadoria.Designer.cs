namespace Principal.Aplicacoes
{
    partial class ContaPagarEntradaMercadoria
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContaPagarEntradaMercadoria));
            this.button3 = new System.Windows.Forms.Button();
            this.txbDescricaoCentroCusto = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txbCodCentroCusto = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.txbDescricaoPlanoContas = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txbCodPlanoContas = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnGerar = new System.Windows.Forms.Button();
            this.dgvParcelas = new System.Windows.Forms.DataGridView();
            this.Ind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataVencimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Parcela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalParcela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Observacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Documento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataPagamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodConta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BtnAlterar = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Cheque = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txbParcela = new System.Windows.Forms.TextBox();
            this.btnGravar = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnLimparGrid = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txbObservacao = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbVencimentoEntrada = new txtData();
            this.txbTotalParcelas = new txtData();
            this.txbDataAtual = new txtData();
            this.txbValorTotalEntrada = new txtValor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txbDocumento = new System.Windows.Forms.TextBox();
            this.txbDias = new txtInteiro();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParcelas)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.HotTrack;
            this.button3.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button3.Location = new System.Drawing.Point(544, 138);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(40, 20);
            this.button3.TabIndex = 323;
            this.button3.Text = "CAD";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // txbDescricaoCentroCusto
            // 
            this.txbDescricaoCentroCusto.BackColor = System.Drawing.SystemColors.Window;
            this.txbDescricaoCentroCusto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbDescricaoCentroCusto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txbDescricaoCentroCusto.Location = new System.Drawing.Point(64, 138);
            this.txbDescricaoCentroCusto.Name = "txbDescricaoCentroCusto";
            this.txbDescricaoCentroCusto.Size = new System.Drawing.Size(520, 20);
            this.txbDescricaoCentroCusto.TabIndex = 5;
            this.txbDescricaoCentroCusto.Leave += new System.EventHandler(this.txbDescricaoCentroCusto_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(12, 123);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 13);
            this.label20.TabIndex = 325;
            this.label20.Text = "Centro Custo";
            // 
            // txbCodCentroCusto
            // 
            this.txbCodCentroCusto.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txbCodCentroCusto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbCodCentroCusto.Enabled = false;
            this.txbCodCentroCusto.Location = new System.Drawing.Point(12, 138);
            this.txbCodCentroCusto.Name = "txbCodCentroCusto";
            this.txbCodCentroCusto.Size = new System.Drawing.Size(56, 20);
            this.txbCodCentroCusto.TabIndex = 324;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.HotTrack;
            this.button2.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button2.Location = new System.Drawing.Point(544, 100);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(40, 20);
            this.button2.TabIndex = 320;
            this.button2.Text = "CAD";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txbDescricaoPlanoContas
            // 
            this.txbDescricaoPlanoContas.BackColor = System.Drawing.SystemColors.Window;
            this.txbDescricaoPlanoContas.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbDescricaoPlanoContas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txbDescricaoPlanoContas.Location = new System.Drawing.Point(93, 100);
            this.txbDescricaoPlanoContas.Name = "txbDescricaoPlanoContas";
            this.txbDescricaoPlanoContas.Size = new System.Drawing.Size(491, 20);
            this.txbDescricaoPlanoContas.TabIndex = 4;
            this.txbDescricaoPlanoContas.Leave += new System.EventHandler(this.txbDescricaoPlanoContas_Leave);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(12, 87);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(70, 13);
            this.label22.TabIndex = 322;
            this.label22.Text = "Plano Contas";
            // 
            // txbCodPlanoContas
            // 
            this.txbCodPlanoContas.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txbCodPlanoContas.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbCodPlanoContas.Enabled = false;
            this.txbCodPlanoContas.Location = new System.Drawing.Point(12, 100);
            this.txbCodPlanoContas.Name = "txbCodPlanoContas";
            this.txbCodPlanoContas.Size = new System.Drawing.Size(84, 20);
            this.txbCodPlanoContas.TabIndex = 321;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(332, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 13);
            this.label6.TabIndex = 317;
            this.label6.Text = "Vencimento";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(11, 54);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 13);
            this.label10.TabIndex = 318;
            this.label10.Text = "Valor Total";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(192, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 13);
            this.label11.TabIndex = 319;
            this.label11.Text = "Qtd Parcelas";
            // 
            // btnGerar
            // 
            this.btnGerar.BackColor = System.Drawing.Color.Navy;
            this.btnGerar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGerar.ForeColor = System.Drawing.Color.White;
            this.btnGerar.Location = new System.Drawing.Point(12, 221);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new System.Drawing.Size(132, 25);
            this.btnGerar.TabIndex = 8;
            this.btnGerar.Text = "Gerar Pagar";
            this.btnGerar.UseVisualStyleBackColor = false;
            this.btnGerar.Click += new System.EventHandler(this.btnGerar_Click);
            // 
            // dgvParcelas
            // 
            this.dgvParcelas.AllowUserToAddRows = false;
            this.dgvParcelas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvParcelas.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvParcelas.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvParcelas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParcelas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Ind,
            this.DataVencimento,
            this.Valor,
            this.Parcela,
            this.TotalParcela,
            this.Observacao,
            this.Documento,
            this.DataPagamento,
            this.CodConta,
            this.BtnAlterar,
            this.Cheque});
            this.dgvParcelas.Location = new System.Drawing.Point(12, 255);
            this.dgvParcelas.Name = "dgvParcelas";
            this.dgvParcelas.ReadOnly = true;
            this.dgvParcelas.RowHeadersVisible = false;
            this.dgvParcelas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvParcelas.Size = new System.Drawing.Size(778, 137);
            this.dgvParcelas.TabIndex = 316;
            this.dgvParcelas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParcelas_CellContentClick);
            this.dgvParcelas.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvParcelas_RowsRemoved);
            this.dgvParcelas.DoubleClick += new System.EventHandler(this.dgvParcelas_DoubleClick);
            // 
            // Ind
            // 
            this.Ind.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Ind.HeaderText = "Ind";
            this.Ind.Name = "Ind";
            this.Ind.ReadOnly = true;
            this.Ind.Width = 30;
            // 
            // DataVencimento
            // 
            this.DataVencimento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DataVencimento.HeaderText = "DataVencimento";
            this.DataVencimento.Name = "DataVencimento";
            this.DataVencimento.ReadOnly = true;
            // 
            // Valor
            // 
            this.Valor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Valor.HeaderText = "ValorParc";
            this.Valor.Name = "Valor";
            this.Valor.ReadOnly = true;
            // 
            // Parcela
            // 
            this.Parcela.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Parcela.HeaderText = "Parcela";
            this.Parcela.Name = "Parcela";
            this.Parcela.ReadOnly = true;
            this.Parcela.Width = 70;
            // 
            // TotalParcela
            // 
            this.TotalParcela.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.TotalParcela.HeaderText = "TotParc";
            this.TotalParcela.Name = "TotalParcela";
            this.TotalParcela.ReadOnly = true;
            this.TotalParcela.Width = 80;
            // 
            // Observacao
            // 
            this.Observacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Observacao.HeaderText = "Observação";
            this.Observacao.Name = "Observacao";
            this.Observacao.ReadOnly = true;
            // 
            // Documento
            // 
            this.Documento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Documento.HeaderText = "Documento";
            this.Documento.Name = "Documento";
            this.Documento.ReadOnly = true;
            // 
            // DataPagamento
            // 
            this.DataPagamento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DataPagamento.HeaderText = "Data Pagamento";
            this.DataPagamento.Name = "DataPagamento";
            this.DataPagamento.ReadOnly = true;
            this.DataPagamento.Width = 130;
            // 
            // CodConta
            // 
            this.CodConta.HeaderText = "CodContaBancaria";
            this.CodConta.Name = "CodConta";
            this.CodConta.ReadOnly = true;
            this.CodConta.Visible = false;
            this.CodConta.Width = 121;
            // 
            // BtnAlterar
            // 
            this.BtnAlterar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BtnAlterar.HeaderText = "Ação";
            this.BtnAlterar.Name = "BtnAlterar";
            this.BtnAlterar.ReadOnly = true;
            this.BtnAlterar.Text = "Alterar";
            this.BtnAlterar.UseColumnTextForButtonValue = true;
            this.BtnAlterar.Width = 60;
            // 
            // Cheque
            // 
            this.Cheque.HeaderText = "Cheque";
            this.Cheque.Name = "Cheque";
            this.Cheque.ReadOnly = true;
            this.Cheque.Width = 69;
            // 
            // txbParcela
            // 
            this.txbParcela.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbParcela.Location = new System.Drawing.Point(262, 50);
            this.txbParcela.Name = "txbParcela";
            this.txbParcela.Size = new System.Drawing.Size(60, 20);
            this.txbParcela.TabIndex = 1;
            // 
            // btnGravar
            // 
            this.btnGravar.BackColor = System.Drawing.Color.Navy;
            this.btnGravar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGravar.ForeColor = System.Drawing.Color.White;
            this.btnGravar.Location = new System.Drawing.Point(12, 406);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(132, 25);
            this.btnGravar.TabIndex = 5;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = false;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // label53
            // 
            this.label53.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label53.AutoSize = true;
            this.label53.BackColor = System.Drawing.Color.Transparent;
            this.label53.ForeColor = System.Drawing.Color.Black;
            this.label53.Location = new System.Drawing.Point(661, 228);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(57, 13);
            this.label53.TabIndex = 627;
            this.label53.Text = "Data Atual";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(-4, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(814, 32);
            this.panel1.TabIndex = 629;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(344, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 20);
            this.label1.TabIndex = 320;
            this.label1.Text = "CONTA PAGAR";
            // 
            // btnLimparGrid
            // 
            this.btnLimparGrid.BackColor = System.Drawing.Color.Teal;
            this.btnLimparGrid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLimparGrid.ForeColor = System.Drawing.Color.White;
            this.btnLimparGrid.Location = new System.Drawing.Point(569, 223);
            this.btnLimparGrid.Name = "btnLimparGrid";
            this.btnLimparGrid.Size = new System.Drawing.Size(85, 25);
            this.btnLimparGrid.TabIndex = 630;
            this.btnLimparGrid.Text = "Limpar";
            this.btnLimparGrid.UseVisualStyleBackColor = false;
            this.btnLimparGrid.Click += new System.EventHandler(this.btnLimparGrid_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(643, 402);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 631;
            this.label2.Text = "Total Parcelas";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(444, 400);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(171, 52);
            this.label3.TabIndex = 633;
            this.label3.Text = "Clique no botão Alterar na linha\r\nda parcela para modificá-la.\r\nGravar sem parcelas não irá lançar\r\no pagar.";
            // 
            // txbObservacao
            // 
            this.txbObservacao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbObservacao.Location = new System.Drawing.Point(12, 178);
            this.txbObservacao.MaxLength = 200;
            this.txbObservacao.Multiline = true;
            this.txbObservacao.Name = "txbObservacao";
            this.txbObservacao.Size = new System.Drawing.Size(402, 37);
            this.txbObservacao.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(12, 162);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 635;
            this.label4.Text = "Observação";
            // 
            // txbVencimentoEntrada
            // 
            this.txbVencimentoEntrada.Location = new System.Drawing.Point(397, 50);
            this.txbVencimentoEntrada.Name = "txbVencimentoEntrada";
            this.txbVencimentoEntrada.Size = new System.Drawing.Size(99, 20);
            this.txbVencimentoEntrada.TabIndex = 2;
            // 
            // txbTotalParcelas
            // 
            this.txbTotalParcelas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txbTotalParcelas.BackColor = System.Drawing.Color.White;
            this.txbTotalParcelas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbTotalParcelas.Enabled = false;
            this.txbTotalParcelas.ForeColor = System.Drawing.Color.White;
            this.txbTotalParcelas.Location = new System.Drawing.Point(721, 398);
            this.txbTotalParcelas.Name = "txbTotalParcelas";
            this.txbTotalParcelas.Size = new System.Drawing.Size(69, 20);
            this.txbTotalParcelas.TabIndex = 632;
            // 
            // txbDataAtual
            // 
            this.txbDataAtual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txbDataAtual.BackColor = System.Drawing.Color.White;
            this.txbDataAtual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbDataAtual.Enabled = false;
            this.txbDataAtual.ForeColor = System.Drawing.Color.White;
            this.txbDataAtual.Location = new System.Drawing.Point(721, 224);
            this.txbDataAtual.Name = "txbDataAtual";
            this.txbDataAtual.Size = new System.Drawing.Size(69, 20);
            this.txbDataAtual.TabIndex = 628;
            // 
            // txbValorTotalEntrada
            // 
            this.txbValorTotalEntrada.BackColor = System.Drawing.Color.White;
            this.txbValorTotalEntrada.Location = new System.Drawing.Point(73, 50);
            this.txbValorTotalEntrada.Name = "txbValorTotalEntrada";
            this.txbValorTotalEntrada.Size = new System.Drawing.Size(100, 20);
            this.txbValorTotalEntrada.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Location = new System.Drawing.Point(604, 43);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(174, 165);
            this.panel2.TabIndex = 636;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(422, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 637;
            this.label5.Text = "Documento";
            // 
            // txbDocumento
            // 
            this.txbDocumento.Location = new System.Drawing.Point(420, 178);
            this.txbDocumento.MaxLength = 50;
            this.txbDocumento.Name = "txbDocumento";
            this.txbDocumento.Size = new System.Drawing.Size(164, 20);
            this.txbDocumento.TabIndex = 7;
            // 
            // txbDias
            // 
            this.txbDias.BackColor = System.Drawing.Color.White;
            this.txbDias.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbDias.Location = new System.Drawing.Point(531, 49);
            this.txbDias.Name = "txbDias";
            this.txbDias.Size = new System.Drawing.Size(53, 22);
            this.txbDias.TabIndex = 3;
            this.txbDias.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label7.Location = new System.Drawing.Point(502, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 639;
            this.label7.Text = "Dias";
            // 
            // ContaPagarEntradaMercadoria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(809, 461);
            this.Controls.Add(this.txbDias);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txbDocumento);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txbObservacao);
            this.Controls.Add(this.txbVencimentoEntrada);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbTotalParcelas);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnLimparGrid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txbDataAtual);
            this.Controls.Add(this.label53);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.txbDescricaoCentroCusto);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txbCodCentroCusto);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.txbDescricaoPlanoContas);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txbCodPlanoContas);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnGerar);
            this.Controls.Add(this.txbValorTotalEntrada);
            this.Controls.Add(this.dgvParcelas);
            this.Controls.Add(this.txbParcela);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContaPagarEntradaMercadoria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lançamento de Contas à Pagar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ContaPagarEntradaMercadoria_FormClosing);
            this.Load += new System.EventHandler(this.ContaPagarEntradaMercadoria_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContaPagarEntradaMercadoria_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ContaPagarEntradaMercadoria_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParcelas)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox txbDescricaoCentroCusto;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txbCodCentroCusto;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox txbDescricaoPlanoContas;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txbCodPlanoContas;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnGerar;
        private txtValor txbValorTotalEntrada;
        private System.Windows.Forms.DataGridView dgvParcelas;
        private System.Windows.Forms.TextBox txbParcela;
        private System.Windows.Forms.Button btnGravar;
        private txtData txbDataAtual;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnLimparGrid;
        private txtData txbTotalParcelas;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private txtData txbVencimentoEntrada;
        private System.Windows.Forms.TextBox txbObservacao;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ind;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataVencimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Parcela;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalParcela;
        private System.Windows.Forms.DataGridViewTextBoxColumn Observacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Documento;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataPagamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodConta;
        private System.Windows.Forms.DataGridViewButtonColumn BtnAlterar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cheque;
        private txtInteiro txbDias;
        private System.Windows.Forms.Label label7;
    }
}
