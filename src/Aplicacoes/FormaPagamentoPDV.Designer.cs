namespace Principal.Aplicacoes
{
    partial class FormaPagamentoPDV
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dinheiroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chequeAVistaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chqueAPrazoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cartãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crediárioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pIXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ticketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFormaPagamento = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txbTotalVendaDIN = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotalPago = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txbTrocoPagamentos = new System.Windows.Forms.TextBox();
            this.btnFechar = new System.Windows.Forms.Button();
            this.formaPagamento = new System.Windows.Forms.TabControl();
            this.formaDinheiro = new System.Windows.Forms.TabPage();
            this.formaChequeVista = new System.Windows.Forms.TabPage();
            this.formaChequePrazo = new System.Windows.Forms.TabPage();
            this.formaCartao = new System.Windows.Forms.TabPage();
            this.formaCrediario = new System.Windows.Forms.TabPage();
            this.formaPIX = new System.Windows.Forms.TabPage();
            this.formaTicket = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.txbValorPagoDIN = new Principal.txtValor();
            this.btnDIN = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txbValorPagoCHV = new Principal.txtValor();
            this.label6 = new System.Windows.Forms.Label();
            this.txbCPFChequeVista = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txbAgenciaChequeVista = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txbContaChequeVista = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txbNumeroChequeVista = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txbNomeChequeVista = new System.Windows.Forms.TextBox();
            this.btnCHV = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txbValorPagoCHP = new Principal.txtValor();
            this.label12 = new System.Windows.Forms.Label();
            this.txbCPFChequePrazo = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txbAgenciaChequePrazo = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txbContaChequePrazo = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txbNumeroChequePrazo = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txbNomeChequePrazo = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txbDiasChequePrazo = new Principal.txtInteiro();
            this.label18 = new System.Windows.Forms.Label();
            this.txbBomPara = new System.Windows.Forms.TextBox();
            this.btnCHP = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.txbNomeCartao = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txbCodCartao = new System.Windows.Forms.TextBox();
            this.lblTipo = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txbVencCartaoPadrao = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txbVencimentoCartao = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txbAutorizacao = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txbValorPagoCRC = new Principal.txtValor();
            this.btnCRC = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.txbNomeCliente = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txbCodCliente = new System.Windows.Forms.TextBox();
            this.lblBloqueiaVendaCrediario = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.dateVencimentoCrediario = new System.Windows.Forms.DateTimePicker();
            this.label28 = new System.Windows.Forms.Label();
            this.txbValorPagoCRD = new Principal.txtValor();
            this.btnCRD = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.txbNomePIX = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txbCodPix = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txbCodConta = new System.Windows.Forms.TextBox();
            this.txbNomeConta = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.dateCreditoPIX = new System.Windows.Forms.DateTimePicker();
            this.label33 = new System.Windows.Forms.Label();
            this.txbValorPagoPIX = new Principal.txtValor();
            this.btnPIX = new System.Windows.Forms.Button();
            this.picPIX = new System.Windows.Forms.PictureBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txbNomeClienteTicket = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txbCodClienteTicket = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txbTicket = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txbSaldoAtual = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txbClienteTKT = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txbCPFClienteTKT = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txbValorPagoTKT = new Principal.txtValor();
            this.btnTKT = new System.Windows.Forms.Button();
            this.dgvPagamento = new System.Windows.Forms.DataGridView();
            this.colForma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVencimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label41 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.formaPagamento.SuspendLayout();
            this.formaDinheiro.SuspendLayout();
            this.formaChequeVista.SuspendLayout();
            this.formaChequePrazo.SuspendLayout();
            this.formaCartao.SuspendLayout();
            this.formaCrediario.SuspendLayout();
            this.formaPIX.SuspendLayout();
            this.formaTicket.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPIX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamento)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dinheiroToolStripMenuItem,
            this.chequeAVistaToolStripMenuItem,
            this.chqueAPrazoToolStripMenuItem,
            this.cartãoToolStripMenuItem,
            this.crediárioToolStripMenuItem,
            this.pIXToolStripMenuItem,
            this.ticketToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Size = new System.Drawing.Size(900, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // dinheiroToolStripMenuItem
            // 
            this.dinheiroToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.dinheiroToolStripMenuItem.Size = new System.Drawing.Size(120, 20);
            this.dinheiroToolStripMenuItem.Text = "Dinheiro (F2)";
            this.dinheiroToolStripMenuItem.Name = "dinheiroToolStripMenuItem";
            this.dinheiroToolStripMenuItem.Click += new System.EventHandler(this.dinheiroToolStripMenuItem_Click);
            // 
            // chequeAVistaToolStripMenuItem
            // 
            this.chequeAVistaToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.chequeAVistaToolStripMenuItem.Size = new System.Drawing.Size(120, 20);
            this.chequeAVistaToolStripMenuItem.Text = "Cheque a Vista (F3)";
            this.chequeAVistaToolStripMenuItem.Name = "chequeAVistaToolStripMenuItem";
            this.chequeAVistaToolStripMenuItem.Click += new System.EventHandler(this.chequeAVistaToolStripMenuItem_Click);
            // 
            // chqueAPrazoToolStripMenuItem
            // 
            this.chqueAPrazoToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.chqueAPrazoToolStripMenuItem.Size = new System.Drawing.Size(120, 20);
            this.chqueAPrazoToolStripMenuItem.Text = "Cheque a Prazo (F4)";
            this.chqueAPrazoToolStripMenuItem.Name = "chqueAPrazoToolStripMenuItem";
            this.chqueAPrazoToolStripMenuItem.Click += new System.EventHandler(this.chqueAPrazoToolStripMenuItem_Click);
            // 
            // cartãoToolStripMenuItem
            // 
            this.cartãoToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.cartãoToolStripMenuItem.Size = new System.Drawing.Size(120, 20);
            this.cartãoToolStripMenuItem.Text = "Cartão (F5)";
            this.cartãoToolStripMenuItem.Name = "cartãoToolStripMenuItem";
            this.cartãoToolStripMenuItem.Click += new System.EventHandler(this.cartãoToolStripMenuItem_Click);
            // 
            // crediárioToolStripMenuItem
            // 
            this.crediárioToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.crediárioToolStripMenuItem.Size = new System.Drawing.Size(120, 20);
            this.crediárioToolStripMenuItem.Text = "Crediário (F6)";
            this.crediárioToolStripMenuItem.Name = "crediárioToolStripMenuItem";
            this.crediárioToolStripMenuItem.Click += new System.EventHandler(this.crediárioToolStripMenuItem_Click);
            // 
            // pIXToolStripMenuItem
            // 
            this.pIXToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.pIXToolStripMenuItem.Size = new System.Drawing.Size(120, 20);
            this.pIXToolStripMenuItem.Text = "PIX (F7)";
            this.pIXToolStripMenuItem.Name = "pIXToolStripMenuItem";
            this.pIXToolStripMenuItem.Click += new System.EventHandler(this.pIXToolStripMenuItem_Click);
            // 
            // ticketToolStripMenuItem
            // 
            this.ticketToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.ticketToolStripMenuItem.Size = new System.Drawing.Size(120, 20);
            this.ticketToolStripMenuItem.Text = "Ticket (F8)";
            this.ticketToolStripMenuItem.Name = "ticketToolStripMenuItem";
            this.ticketToolStripMenuItem.Click += new System.EventHandler(this.ticketToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Size = new System.Drawing.Size(900, 72);
            this.panel1.TabIndex = 1;
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.lblFormaPagamento);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txbTotalVendaDIN);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblTotalPago);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txbTrocoPagamentos);
            this.panel1.Controls.Add(this.btnFechar);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // lblFormaPagamento
            // 
            this.lblFormaPagamento.Location = new System.Drawing.Point(12, 8);
            this.lblFormaPagamento.Size = new System.Drawing.Size(260, 30);
            this.lblFormaPagamento.Text = "Dinheiro";
            this.lblFormaPagamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.lblFormaPagamento.ForeColor = System.Drawing.Color.White;
            this.lblFormaPagamento.Name = "lblFormaPagamento";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(290, 6);
            this.label1.Size = new System.Drawing.Size(150, 16);
            this.label1.Text = "Restante a pagar";
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // txbTotalVendaDIN
            // 
            this.txbTotalVendaDIN.Location = new System.Drawing.Point(290, 24);
            this.txbTotalVendaDIN.Size = new System.Drawing.Size(150, 20);
            this.txbTotalVendaDIN.TabIndex = 0;
            this.txbTotalVendaDIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.txbTotalVendaDIN.ReadOnly = true;
            this.txbTotalVendaDIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbTotalVendaDIN.Size = new System.Drawing.Size(150, 29);
            this.txbTotalVendaDIN.TabStop = false;
            this.txbTotalVendaDIN.Name = "txbTotalVendaDIN";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(450, 6);
            this.label2.Size = new System.Drawing.Size(120, 16);
            this.label2.Text = "Total pago";
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // lblTotalPago
            // 
            this.lblTotalPago.Location = new System.Drawing.Point(450, 26);
            this.lblTotalPago.Size = new System.Drawing.Size(120, 26);
            this.lblTotalPago.Text = "0,00";
            this.lblTotalPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblTotalPago.ForeColor = System.Drawing.Color.White;
            this.lblTotalPago.Name = "lblTotalPago";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(580, 6);
            this.label3.Size = new System.Drawing.Size(120, 16);
            this.label3.Text = "Troco";
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // txbTrocoPagamentos
            // 
            this.txbTrocoPagamentos.Location = new System.Drawing.Point(580, 24);
            this.txbTrocoPagamentos.Size = new System.Drawing.Size(150, 20);
            this.txbTrocoPagamentos.TabIndex = 0;
            this.txbTrocoPagamentos.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.txbTrocoPagamentos.ReadOnly = true;
            this.txbTrocoPagamentos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbTrocoPagamentos.Size = new System.Drawing.Size(150, 29);
            this.txbTrocoPagamentos.TabStop = false;
            this.txbTrocoPagamentos.Name = "txbTrocoPagamentos";
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(760, 18);
            this.btnFechar.Size = new System.Drawing.Size(120, 36);
            this.btnFechar.TabIndex = 9;
            this.btnFechar.Text = "Fechar (Esc)";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // formaPagamento
            // 
            this.formaPagamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.formaPagamento.Location = new System.Drawing.Point(12, 106);
            this.formaPagamento.Size = new System.Drawing.Size(560, 420);
            this.formaPagamento.TabIndex = 2;
            this.formaPagamento.SelectedIndex = 0;
            this.formaPagamento.Name = "formaPagamento";
            this.formaPagamento.Controls.Add(this.formaDinheiro);
            this.formaPagamento.Controls.Add(this.formaChequeVista);
            this.formaPagamento.Controls.Add(this.formaChequePrazo);
            this.formaPagamento.Controls.Add(this.formaCartao);
            this.formaPagamento.Controls.Add(this.formaCrediario);
            this.formaPagamento.Controls.Add(this.formaPIX);
            this.formaPagamento.Controls.Add(this.formaTicket);
            this.formaPagamento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formaPagamento_KeyDown);
            this.formaPagamento.SelectedIndexChanged += new System.EventHandler(this.formaPagamento_SelectedIndexChanged);
            // 
            // formaDinheiro
            // 
            this.formaDinheiro.Location = new System.Drawing.Point(4, 26);
            this.formaDinheiro.Padding = new System.Windows.Forms.Padding(3);
            this.formaDinheiro.Size = new System.Drawing.Size(552, 390);
            this.formaDinheiro.TabIndex = 0;
            this.formaDinheiro.Text = "Dinheiro";
            this.formaDinheiro.UseVisualStyleBackColor = true;
            this.formaDinheiro.Name = "formaDinheiro";
            this.formaDinheiro.Controls.Add(this.label4);
            this.formaDinheiro.Controls.Add(this.txbValorPagoDIN);
            this.formaDinheiro.Controls.Add(this.btnDIN);
            // 
            // formaChequeVista
            // 
            this.formaChequeVista.Location = new System.Drawing.Point(4, 26);
            this.formaChequeVista.Padding = new System.Windows.Forms.Padding(3);
            this.formaChequeVista.Size = new System.Drawing.Size(552, 390);
            this.formaChequeVista.TabIndex = 1;
            this.formaChequeVista.Text = "Cheque a Vista";
            this.formaChequeVista.UseVisualStyleBackColor = true;
            this.formaChequeVista.Name = "formaChequeVista";
            this.formaChequeVista.Controls.Add(this.label5);
            this.formaChequeVista.Controls.Add(this.txbValorPagoCHV);
            this.formaChequeVista.Controls.Add(this.label6);
            this.formaChequeVista.Controls.Add(this.txbCPFChequeVista);
            this.formaChequeVista.Controls.Add(this.label7);
            this.formaChequeVista.Controls.Add(this.txbAgenciaChequeVista);
            this.formaChequeVista.Controls.Add(this.label8);
            this.formaChequeVista.Controls.Add(this.txbContaChequeVista);
            this.formaChequeVista.Controls.Add(this.label9);
            this.formaChequeVista.Controls.Add(this.txbNumeroChequeVista);
            this.formaChequeVista.Controls.Add(this.label10);
            this.formaChequeVista.Controls.Add(this.txbNomeChequeVista);
            this.formaChequeVista.Controls.Add(this.btnCHV);
            // 
            // formaChequePrazo
            // 
            this.formaChequePrazo.Location = new System.Drawing.Point(4, 26);
            this.formaChequePrazo.Padding = new System.Windows.Forms.Padding(3);
            this.formaChequePrazo.Size = new System.Drawing.Size(552, 390);
            this.formaChequePrazo.TabIndex = 2;
            this.formaChequePrazo.Text = "Cheque a Prazo";
            this.formaChequePrazo.UseVisualStyleBackColor = true;
            this.formaChequePrazo.Name = "formaChequePrazo";
            this.formaChequePrazo.Controls.Add(this.label11);
            this.formaChequePrazo.Controls.Add(this.txbValorPagoCHP);
            this.formaChequePrazo.Controls.Add(this.label12);
            this.formaChequePrazo.Controls.Add(this.txbCPFChequePrazo);
            this.formaChequePrazo.Controls.Add(this.label13);
            this.formaChequePrazo.Controls.Add(this.txbAgenciaChequePrazo);
            this.formaChequePrazo.Controls.Add(this.label14);
            this.formaChequePrazo.Controls.Add(this.txbContaChequePrazo);
            this.formaChequePrazo.Controls.Add(this.label15);
            this.formaChequePrazo.Controls.Add(this.txbNumeroChequePrazo);
            this.formaChequePrazo.Controls.Add(this.label16);
            this.formaChequePrazo.Controls.Add(this.txbNomeChequePrazo);
            this.formaChequePrazo.Controls.Add(this.label17);
            this.formaChequePrazo.Controls.Add(this.txbDiasChequePrazo);
            this.formaChequePrazo.Controls.Add(this.label18);
            this.formaChequePrazo.Controls.Add(this.txbBomPara);
            this.formaChequePrazo.Controls.Add(this.btnCHP);
            // 
            // formaCartao
            // 
            this.formaCartao.Location = new System.Drawing.Point(4, 26);
            this.formaCartao.Padding = new System.Windows.Forms.Padding(3);
            this.formaCartao.Size = new System.Drawing.Size(552, 390);
            this.formaCartao.TabIndex = 3;
            this.formaCartao.Text = "Cartão";
            this.formaCartao.UseVisualStyleBackColor = true;
            this.formaCartao.Name = "formaCartao";
            this.formaCartao.Controls.Add(this.label19);
            this.formaCartao.Controls.Add(this.txbNomeCartao);
            this.formaCartao.Controls.Add(this.label20);
            this.formaCartao.Controls.Add(this.txbCodCartao);
            this.formaCartao.Controls.Add(this.lblTipo);
            this.formaCartao.Controls.Add(this.label21);
            this.formaCartao.Controls.Add(this.txbVencCartaoPadrao);
            this.formaCartao.Controls.Add(this.label22);
            this.formaCartao.Controls.Add(this.txbVencimentoCartao);
            this.formaCartao.Controls.Add(this.label23);
            this.formaCartao.Controls.Add(this.txbAutorizacao);
            this.formaCartao.Controls.Add(this.label24);
            this.formaCartao.Controls.Add(this.txbValorPagoCRC);
            this.formaCartao.Controls.Add(this.btnCRC);
            // 
            // formaCrediario
            // 
            this.formaCrediario.Location = new System.Drawing.Point(4, 26);
            this.formaCrediario.Padding = new System.Windows.Forms.Padding(3);
            this.formaCrediario.Size = new System.Drawing.Size(552, 390);
            this.formaCrediario.TabIndex = 4;
            this.formaCrediario.Text = "Crediário";
            this.formaCrediario.UseVisualStyleBackColor = true;
            this.formaCrediario.Name = "formaCrediario";
            this.formaCrediario.Controls.Add(this.label25);
            this.formaCrediario.Controls.Add(this.txbNomeCliente);
            this.formaCrediario.Controls.Add(this.label26);
            this.formaCrediario.Controls.Add(this.txbCodCliente);
            this.formaCrediario.Controls.Add(this.lblBloqueiaVendaCrediario);
            this.formaCrediario.Controls.Add(this.label27);
            this.formaCrediario.Controls.Add(this.dateVencimentoCrediario);
            this.formaCrediario.Controls.Add(this.label28);
            this.formaCrediario.Controls.Add(this.txbValorPagoCRD);
            this.formaCrediario.Controls.Add(this.btnCRD);
            // 
            // formaPIX
            // 
            this.formaPIX.Location = new System.Drawing.Point(4, 26);
            this.formaPIX.Padding = new System.Windows.Forms.Padding(3);
            this.formaPIX.Size = new System.Drawing.Size(552, 390);
            this.formaPIX.TabIndex = 5;
            this.formaPIX.Text = "PIX";
            this.formaPIX.UseVisualStyleBackColor = true;
            this.formaPIX.Name = "formaPIX";
            this.formaPIX.Controls.Add(this.label29);
            this.formaPIX.Controls.Add(this.txbNomePIX);
            this.formaPIX.Controls.Add(this.label30);
            this.formaPIX.Controls.Add(this.txbCodPix);
            this.formaPIX.Controls.Add(this.label31);
            this.formaPIX.Controls.Add(this.txbCodConta);
            this.formaPIX.Controls.Add(this.txbNomeConta);
            this.formaPIX.Controls.Add(this.label32);
            this.formaPIX.Controls.Add(this.dateCreditoPIX);
            this.formaPIX.Controls.Add(this.label33);
            this.formaPIX.Controls.Add(this.txbValorPagoPIX);
            this.formaPIX.Controls.Add(this.btnPIX);
            this.formaPIX.Controls.Add(this.picPIX);
            // 
            // formaTicket
            // 
            this.formaTicket.Location = new System.Drawing.Point(4, 26);
            this.formaTicket.Padding = new System.Windows.Forms.Padding(3);
            this.formaTicket.Size = new System.Drawing.Size(552, 390);
            this.formaTicket.TabIndex = 6;
            this.formaTicket.Text = "Ticket";
            this.formaTicket.UseVisualStyleBackColor = true;
            this.formaTicket.Name = "formaTicket";
            this.formaTicket.Controls.Add(this.label34);
            this.formaTicket.Controls.Add(this.txbNomeClienteTicket);
            this.formaTicket.Controls.Add(this.label35);
            this.formaTicket.Controls.Add(this.txbCodClienteTicket);
            this.formaTicket.Controls.Add(this.label36);
            this.formaTicket.Controls.Add(this.txbTicket);
            this.formaTicket.Controls.Add(this.label37);
            this.formaTicket.Controls.Add(this.txbSaldoAtual);
            this.formaTicket.Controls.Add(this.label38);
            this.formaTicket.Controls.Add(this.txbClienteTKT);
            this.formaTicket.Controls.Add(this.label39);
            this.formaTicket.Controls.Add(this.txbCPFClienteTKT);
            this.formaTicket.Controls.Add(this.label40);
            this.formaTicket.Controls.Add(this.txbValorPagoTKT);
            this.formaTicket.Controls.Add(this.btnTKT);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 20);
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.Text = "Valor pago";
            this.label4.Name = "label4";
            // 
            // txbValorPagoDIN
            // 
            this.txbValorPagoDIN.Location = new System.Drawing.Point(20, 40);
            this.txbValorPagoDIN.Size = new System.Drawing.Size(200, 20);
            this.txbValorPagoDIN.TabIndex = 0;
            this.txbValorPagoDIN.Name = "txbValorPagoDIN";
            // 
            // btnDIN
            // 
            this.btnDIN.Location = new System.Drawing.Point(20, 80);
            this.btnDIN.Size = new System.Drawing.Size(150, 36);
            this.btnDIN.TabIndex = 1;
            this.btnDIN.Text = "Confirmar (Enter)";
            this.btnDIN.UseVisualStyleBackColor = true;
            this.btnDIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnDIN.Name = "btnDIN";
            this.btnDIN.Click += new System.EventHandler(this.btnDIN_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(20, 20);
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.Text = "Valor pago";
            this.label5.Name = "label5";
            // 
            // txbValorPagoCHV
            // 
            this.txbValorPagoCHV.Location = new System.Drawing.Point(20, 40);
            this.txbValorPagoCHV.Size = new System.Drawing.Size(150, 20);
            this.txbValorPagoCHV.TabIndex = 0;
            this.txbValorPagoCHV.Name = "txbValorPagoCHV";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(190, 20);
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.Text = "CPF/CNPJ";
            this.label6.Name = "label6";
            // 
            // txbCPFChequeVista
            // 
            this.txbCPFChequeVista.Location = new System.Drawing.Point(190, 40);
            this.txbCPFChequeVista.Size = new System.Drawing.Size(170, 20);
            this.txbCPFChequeVista.TabIndex = 1;
            this.txbCPFChequeVista.Name = "txbCPFChequeVista";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(20, 70);
            this.label7.Size = new System.Drawing.Size(100, 16);
            this.label7.Text = "Agência";
            this.label7.Name = "label7";
            // 
            // txbAgenciaChequeVista
            // 
            this.txbAgenciaChequeVista.Location = new System.Drawing.Point(20, 90);
            this.txbAgenciaChequeVista.Size = new System.Drawing.Size(100, 20);
            this.txbAgenciaChequeVista.TabIndex = 2;
            this.txbAgenciaChequeVista.Name = "txbAgenciaChequeVista";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(130, 70);
            this.label8.Size = new System.Drawing.Size(100, 16);
            this.label8.Text = "Conta";
            this.label8.Name = "label8";
            // 
            // txbContaChequeVista
            // 
            this.txbContaChequeVista.Location = new System.Drawing.Point(130, 90);
            this.txbContaChequeVista.Size = new System.Drawing.Size(120, 20);
            this.txbContaChequeVista.TabIndex = 3;
            this.txbContaChequeVista.Name = "txbContaChequeVista";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(260, 70);
            this.label9.Size = new System.Drawing.Size(130, 16);
            this.label9.Text = "Número do cheque";
            this.label9.Name = "label9";
            // 
            // txbNumeroChequeVista
            // 
            this.txbNumeroChequeVista.Location = new System.Drawing.Point(260, 90);
            this.txbNumeroChequeVista.Size = new System.Drawing.Size(120, 20);
            this.txbNumeroChequeVista.TabIndex = 4;
            this.txbNumeroChequeVista.Name = "txbNumeroChequeVista";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(20, 120);
            this.label10.Size = new System.Drawing.Size(100, 16);
            this.label10.Text = "Nome no cheque";
            this.label10.Name = "label10";
            // 
            // txbNomeChequeVista
            // 
            this.txbNomeChequeVista.Location = new System.Drawing.Point(20, 140);
            this.txbNomeChequeVista.Size = new System.Drawing.Size(360, 20);
            this.txbNomeChequeVista.TabIndex = 5;
            this.txbNomeChequeVista.Name = "txbNomeChequeVista";
            // 
            // btnCHV
            // 
            this.btnCHV.Location = new System.Drawing.Point(20, 180);
            this.btnCHV.Size = new System.Drawing.Size(150, 36);
            this.btnCHV.TabIndex = 6;
            this.btnCHV.Text = "Confirmar (Enter)";
            this.btnCHV.UseVisualStyleBackColor = true;
            this.btnCHV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCHV.Name = "btnCHV";
            this.btnCHV.Click += new System.EventHandler(this.btnCHV_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(20, 20);
            this.label11.Size = new System.Drawing.Size(100, 16);
            this.label11.Text = "Valor pago";
            this.label11.Name = "label11";
            // 
            // txbValorPagoCHP
            // 
            this.txbValorPagoCHP.Location = new System.Drawing.Point(20, 40);
            this.txbValorPagoCHP.Size = new System.Drawing.Size(150, 20);
            this.txbValorPagoCHP.TabIndex = 0;
            this.txbValorPagoCHP.Name = "txbValorPagoCHP";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(190, 20);
            this.label12.Size = new System.Drawing.Size(100, 16);
            this.label12.Text = "CPF/CNPJ";
            this.label12.Name = "label12";
            // 
            // txbCPFChequePrazo
            // 
            this.txbCPFChequePrazo.Location = new System.Drawing.Point(190, 40);
            this.txbCPFChequePrazo.Size = new System.Drawing.Size(170, 20);
            this.txbCPFChequePrazo.TabIndex = 1;
            this.txbCPFChequePrazo.Name = "txbCPFChequePrazo";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(20, 70);
            this.label13.Size = new System.Drawing.Size(100, 16);
            this.label13.Text = "Agência";
            this.label13.Name = "label13";
            // 
            // txbAgenciaChequePrazo
            // 
            this.txbAgenciaChequePrazo.Location = new System.Drawing.Point(20, 90);
            this.txbAgenciaChequePrazo.Size = new System.Drawing.Size(100, 20);
            this.txbAgenciaChequePrazo.TabIndex = 2;
            this.txbAgenciaChequePrazo.Name = "txbAgenciaChequePrazo";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(130, 70);
            this.label14.Size = new System.Drawing.Size(100, 16);
            this.label14.Text = "Conta";
            this.label14.Name = "label14";
            // 
            // txbContaChequePrazo
            // 
            this.txbContaChequePrazo.Location = new System.Drawing.Point(130, 90);
            this.txbContaChequePrazo.Size = new System.Drawing.Size(120, 20);
            this.txbContaChequePrazo.TabIndex = 3;
            this.txbContaChequePrazo.Name = "txbContaChequePrazo";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(260, 70);
            this.label15.Size = new System.Drawing.Size(130, 16);
            this.label15.Text = "Número do cheque";
            this.label15.Name = "label15";
            // 
            // txbNumeroChequePrazo
            // 
            this.txbNumeroChequePrazo.Location = new System.Drawing.Point(260, 90);
            this.txbNumeroChequePrazo.Size = new System.Drawing.Size(120, 20);
            this.txbNumeroChequePrazo.TabIndex = 4;
            this.txbNumeroChequePrazo.Name = "txbNumeroChequePrazo";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(20, 120);
            this.label16.Size = new System.Drawing.Size(100, 16);
            this.label16.Text = "Nome no cheque";
            this.label16.Name = "label16";
            // 
            // txbNomeChequePrazo
            // 
            this.txbNomeChequePrazo.Location = new System.Drawing.Point(20, 140);
            this.txbNomeChequePrazo.Size = new System.Drawing.Size(360, 20);
            this.txbNomeChequePrazo.TabIndex = 5;
            this.txbNomeChequePrazo.Name = "txbNomeChequePrazo";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(20, 170);
            this.label17.Size = new System.Drawing.Size(80, 16);
            this.label17.Text = "Dias";
            this.label17.Name = "label17";
            // 
            // txbDiasChequePrazo
            // 
            this.txbDiasChequePrazo.Location = new System.Drawing.Point(20, 190);
            this.txbDiasChequePrazo.Size = new System.Drawing.Size(80, 20);
            this.txbDiasChequePrazo.TabIndex = 6;
            this.txbDiasChequePrazo.Name = "txbDiasChequePrazo";
            this.txbDiasChequePrazo.Leave += new System.EventHandler(this.txbDiasChequePrazo_Leave);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(110, 170);
            this.label18.Size = new System.Drawing.Size(100, 16);
            this.label18.Text = "Bom para";
            this.label18.Name = "label18";
            // 
            // txbBomPara
            // 
            this.txbBomPara.Location = new System.Drawing.Point(110, 190);
            this.txbBomPara.Size = new System.Drawing.Size(120, 20);
            this.txbBomPara.TabIndex = 7;
            this.txbBomPara.ReadOnly = true;
            this.txbBomPara.TabStop = false;
            this.txbBomPara.Name = "txbBomPara";
            // 
            // btnCHP
            // 
            this.btnCHP.Location = new System.Drawing.Point(20, 230);
            this.btnCHP.Size = new System.Drawing.Size(150, 36);
            this.btnCHP.TabIndex = 8;
            this.btnCHP.Text = "Confirmar (Enter)";
            this.btnCHP.UseVisualStyleBackColor = true;
            this.btnCHP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCHP.Name = "btnCHP";
            this.btnCHP.Click += new System.EventHandler(this.btnCHP_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(20, 20);
            this.label19.Size = new System.Drawing.Size(100, 16);
            this.label19.Text = "Cartão";
            this.label19.Name = "label19";
            // 
            // txbNomeCartao
            // 
            this.txbNomeCartao.Location = new System.Drawing.Point(20, 40);
            this.txbNomeCartao.Size = new System.Drawing.Size(280, 20);
            this.txbNomeCartao.TabIndex = 0;
            this.txbNomeCartao.Name = "txbNomeCartao";
            this.txbNomeCartao.Leave += new System.EventHandler(this.txbNomeCartao_Leave);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(310, 20);
            this.label20.Size = new System.Drawing.Size(80, 16);
            this.label20.Text = "Código";
            this.label20.Name = "label20";
            // 
            // txbCodCartao
            // 
            this.txbCodCartao.Location = new System.Drawing.Point(310, 40);
            this.txbCodCartao.Size = new System.Drawing.Size(80, 20);
            this.txbCodCartao.TabIndex = 1;
            this.txbCodCartao.ReadOnly = true;
            this.txbCodCartao.TabStop = false;
            this.txbCodCartao.Name = "txbCodCartao";
            // 
            // lblTipo
            // 
            this.lblTipo.Location = new System.Drawing.Point(400, 42);
            this.lblTipo.Size = new System.Drawing.Size(140, 20);
            this.lblTipo.Text = ".";
            this.lblTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTipo.Name = "lblTipo";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(20, 70);
            this.label21.Size = new System.Drawing.Size(80, 16);
            this.label21.Text = "Dias";
            this.label21.Name = "label21";
            // 
            // txbVencCartaoPadrao
            // 
            this.txbVencCartaoPadrao.Location = new System.Drawing.Point(20, 90);
            this.txbVencCartaoPadrao.Size = new System.Drawing.Size(80, 20);
            this.txbVencCartaoPadrao.TabIndex = 2;
            this.txbVencCartaoPadrao.ReadOnly = true;
            this.txbVencCartaoPadrao.TabStop = false;
            this.txbVencCartaoPadrao.Name = "txbVencCartaoPadrao";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(110, 70);
            this.label22.Size = new System.Drawing.Size(100, 16);
            this.label22.Text = "Vencimento";
            this.label22.Name = "label22";
            // 
            // txbVencimentoCartao
            // 
            this.txbVencimentoCartao.Location = new System.Drawing.Point(110, 90);
            this.txbVencimentoCartao.Size = new System.Drawing.Size(120, 20);
            this.txbVencimentoCartao.TabIndex = 3;
            this.txbVencimentoCartao.ReadOnly = true;
            this.txbVencimentoCartao.TabStop = false;
            this.txbVencimentoCartao.Name = "txbVencimentoCartao";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(240, 70);
            this.label23.Size = new System.Drawing.Size(100, 16);
            this.label23.Text = "Autorização";
            this.label23.Name = "label23";
            // 
            // txbAutorizacao
            // 
            this.txbAutorizacao.Location = new System.Drawing.Point(240, 90);
            this.txbAutorizacao.Size = new System.Drawing.Size(150, 20);
            this.txbAutorizacao.TabIndex = 4;
            this.txbAutorizacao.Name = "txbAutorizacao";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(20, 120);
            this.label24.Size = new System.Drawing.Size(100, 16);
            this.label24.Text = "Valor pago";
            this.label24.Name = "label24";
            // 
            // txbValorPagoCRC
            // 
            this.txbValorPagoCRC.Location = new System.Drawing.Point(20, 140);
            this.txbValorPagoCRC.Size = new System.Drawing.Size(150, 20);
            this.txbValorPagoCRC.TabIndex = 5;
            this.txbValorPagoCRC.Name = "txbValorPagoCRC";
            // 
            // btnCRC
            // 
            this.btnCRC.Location = new System.Drawing.Point(20, 180);
            this.btnCRC.Size = new System.Drawing.Size(150, 36);
            this.btnCRC.TabIndex = 6;
            this.btnCRC.Text = "Confirmar (Enter)";
            this.btnCRC.UseVisualStyleBackColor = true;
            this.btnCRC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCRC.Name = "btnCRC";
            this.btnCRC.Click += new System.EventHandler(this.btnCRC_Click);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(20, 20);
            this.label25.Size = new System.Drawing.Size(100, 16);
            this.label25.Text = "Cliente";
            this.label25.Name = "label25";
            // 
            // txbNomeCliente
            // 
            this.txbNomeCliente.Location = new System.Drawing.Point(20, 40);
            this.txbNomeCliente.Size = new System.Drawing.Size(300, 20);
            this.txbNomeCliente.TabIndex = 0;
            this.txbNomeCliente.Name = "txbNomeCliente";
            this.txbNomeCliente.Leave += new System.EventHandler(this.txbNomeCliente_Leave);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(330, 20);
            this.label26.Size = new System.Drawing.Size(80, 16);
            this.label26.Text = "Código";
            this.label26.Name = "label26";
            // 
            // txbCodCliente
            // 
            this.txbCodCliente.Location = new System.Drawing.Point(330, 40);
            this.txbCodCliente.Size = new System.Drawing.Size(80, 20);
            this.txbCodCliente.TabIndex = 1;
            this.txbCodCliente.ReadOnly = true;
            this.txbCodCliente.TabStop = false;
            this.txbCodCliente.Name = "txbCodCliente";
            // 
            // lblBloqueiaVendaCrediario
            // 
            this.lblBloqueiaVendaCrediario.Location = new System.Drawing.Point(420, 42);
            this.lblBloqueiaVendaCrediario.Size = new System.Drawing.Size(20, 16);
            this.lblBloqueiaVendaCrediario.Text = "N";
            this.lblBloqueiaVendaCrediario.Visible = false;
            this.lblBloqueiaVendaCrediario.Name = "lblBloqueiaVendaCrediario";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(20, 70);
            this.label27.Size = new System.Drawing.Size(100, 16);
            this.label27.Text = "Vencimento";
            this.label27.Name = "label27";
            // 
            // dateVencimentoCrediario
            // 
            this.dateVencimentoCrediario.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateVencimentoCrediario.Location = new System.Drawing.Point(20, 90);
            this.dateVencimentoCrediario.Size = new System.Drawing.Size(120, 22);
            this.dateVencimentoCrediario.TabIndex = 2;
            this.dateVencimentoCrediario.Name = "dateVencimentoCrediario";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(160, 70);
            this.label28.Size = new System.Drawing.Size(100, 16);
            this.label28.Text = "Valor pago";
            this.label28.Name = "label28";
            // 
            // txbValorPagoCRD
            // 
            this.txbValorPagoCRD.Location = new System.Drawing.Point(160, 90);
            this.txbValorPagoCRD.Size = new System.Drawing.Size(150, 20);
            this.txbValorPagoCRD.TabIndex = 3;
            this.txbValorPagoCRD.Name = "txbValorPagoCRD";
            // 
            // btnCRD
            // 
            this.btnCRD.Location = new System.Drawing.Point(20, 130);
            this.btnCRD.Size = new System.Drawing.Size(150, 36);
            this.btnCRD.TabIndex = 4;
            this.btnCRD.Text = "Confirmar (Enter)";
            this.btnCRD.UseVisualStyleBackColor = true;
            this.btnCRD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCRD.Name = "btnCRD";
            this.btnCRD.Click += new System.EventHandler(this.btnCRD_Click);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(20, 20);
            this.label29.Size = new System.Drawing.Size(100, 16);
            this.label29.Text = "PIX";
            this.label29.Name = "label29";
            // 
            // txbNomePIX
            // 
            this.txbNomePIX.Location = new System.Drawing.Point(20, 40);
            this.txbNomePIX.Size = new System.Drawing.Size(280, 20);
            this.txbNomePIX.TabIndex = 0;
            this.txbNomePIX.Name = "txbNomePIX";
            this.txbNomePIX.Leave += new System.EventHandler(this.txbNomePIX_Leave);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(310, 20);
            this.label30.Size = new System.Drawing.Size(80, 16);
            this.label30.Text = "Código";
            this.label30.Name = "label30";
            // 
            // txbCodPix
            // 
            this.txbCodPix.Location = new System.Drawing.Point(310, 40);
            this.txbCodPix.Size = new System.Drawing.Size(80, 20);
            this.txbCodPix.TabIndex = 1;
            this.txbCodPix.ReadOnly = true;
            this.txbCodPix.TabStop = false;
            this.txbCodPix.Name = "txbCodPix";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(20, 70);
            this.label31.Size = new System.Drawing.Size(80, 16);
            this.label31.Text = "Conta";
            this.label31.Name = "label31";
            // 
            // txbCodConta
            // 
            this.txbCodConta.Location = new System.Drawing.Point(20, 90);
            this.txbCodConta.Size = new System.Drawing.Size(60, 20);
            this.txbCodConta.TabIndex = 2;
            this.txbCodConta.ReadOnly = true;
            this.txbCodConta.TabStop = false;
            this.txbCodConta.Name = "txbCodConta";
            // 
            // txbNomeConta
            // 
            this.txbNomeConta.Location = new System.Drawing.Point(90, 90);
            this.txbNomeConta.Size = new System.Drawing.Size(210, 20);
            this.txbNomeConta.TabIndex = 3;
            this.txbNomeConta.ReadOnly = true;
            this.txbNomeConta.TabStop = false;
            this.txbNomeConta.Name = "txbNomeConta";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(20, 120);
            this.label32.Size = new System.Drawing.Size(100, 16);
            this.label32.Text = "Data crédito";
            this.label32.Name = "label32";
            // 
            // dateCreditoPIX
            // 
            this.dateCreditoPIX.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateCreditoPIX.Location = new System.Drawing.Point(20, 140);
            this.dateCreditoPIX.Size = new System.Drawing.Size(120, 22);
            this.dateCreditoPIX.TabIndex = 4;
            this.dateCreditoPIX.Name = "dateCreditoPIX";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(160, 120);
            this.label33.Size = new System.Drawing.Size(100, 16);
            this.label33.Text = "Valor pago";
            this.label33.Name = "label33";
            // 
            // txbValorPagoPIX
            // 
            this.txbValorPagoPIX.Location = new System.Drawing.Point(160, 140);
            this.txbValorPagoPIX.Size = new System.Drawing.Size(140, 20);
            this.txbValorPagoPIX.TabIndex = 5;
            this.txbValorPagoPIX.Name = "txbValorPagoPIX";
            this.txbValorPagoPIX.Leave += new System.EventHandler(this.txbValorPagoPIX_Leave);
            // 
            // btnPIX
            // 
            this.btnPIX.Location = new System.Drawing.Point(20, 180);
            this.btnPIX.Size = new System.Drawing.Size(150, 36);
            this.btnPIX.TabIndex = 6;
            this.btnPIX.Text = "Confirmar (Enter)";
            this.btnPIX.UseVisualStyleBackColor = true;
            this.btnPIX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnPIX.Name = "btnPIX";
            this.btnPIX.Click += new System.EventHandler(this.btnPIX_Click);
            // 
            // picPIX
            // 
            this.picPIX.Location = new System.Drawing.Point(320, 120);
            this.picPIX.Size = new System.Drawing.Size(220, 220);
            this.picPIX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPIX.TabStop = false;
            this.picPIX.Visible = false;
            this.picPIX.Name = "picPIX";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(20, 20);
            this.label34.Size = new System.Drawing.Size(100, 16);
            this.label34.Text = "Cliente";
            this.label34.Name = "label34";
            // 
            // txbNomeClienteTicket
            // 
            this.txbNomeClienteTicket.Location = new System.Drawing.Point(20, 40);
            this.txbNomeClienteTicket.Size = new System.Drawing.Size(280, 20);
            this.txbNomeClienteTicket.TabIndex = 0;
            this.txbNomeClienteTicket.Name = "txbNomeClienteTicket";
            this.txbNomeClienteTicket.Leave += new System.EventHandler(this.txbNomeClienteTicket_Leave);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(310, 20);
            this.label35.Size = new System.Drawing.Size(80, 16);
            this.label35.Text = "Código";
            this.label35.Name = "label35";
            // 
            // txbCodClienteTicket
            // 
            this.txbCodClienteTicket.Location = new System.Drawing.Point(310, 40);
            this.txbCodClienteTicket.Size = new System.Drawing.Size(80, 20);
            this.txbCodClienteTicket.TabIndex = 1;
            this.txbCodClienteTicket.ReadOnly = true;
            this.txbCodClienteTicket.TabStop = false;
            this.txbCodClienteTicket.Name = "txbCodClienteTicket";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(20, 70);
            this.label36.Size = new System.Drawing.Size(80, 16);
            this.label36.Text = "Ticket";
            this.label36.Name = "label36";
            // 
            // txbTicket
            // 
            this.txbTicket.Location = new System.Drawing.Point(20, 90);
            this.txbTicket.Size = new System.Drawing.Size(150, 20);
            this.txbTicket.TabIndex = 2;
            this.txbTicket.Name = "txbTicket";
            this.txbTicket.Leave += new System.EventHandler(this.txbTicket_Leave);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(180, 70);
            this.label37.Size = new System.Drawing.Size(100, 16);
            this.label37.Text = "Saldo atual";
            this.label37.Name = "label37";
            // 
            // txbSaldoAtual
            // 
            this.txbSaldoAtual.Location = new System.Drawing.Point(180, 90);
            this.txbSaldoAtual.Size = new System.Drawing.Size(120, 20);
            this.txbSaldoAtual.TabIndex = 3;
            this.txbSaldoAtual.ReadOnly = true;
            this.txbSaldoAtual.TabStop = false;
            this.txbSaldoAtual.Text = "0,00";
            this.txbSaldoAtual.Name = "txbSaldoAtual";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(20, 120);
            this.label38.Size = new System.Drawing.Size(100, 16);
            this.label38.Text = "Nome no ticket";
            this.label38.Name = "label38";
            // 
            // txbClienteTKT
            // 
            this.txbClienteTKT.Location = new System.Drawing.Point(20, 140);
            this.txbClienteTKT.Size = new System.Drawing.Size(280, 20);
            this.txbClienteTKT.TabIndex = 4;
            this.txbClienteTKT.ReadOnly = true;
            this.txbClienteTKT.TabStop = false;
            this.txbClienteTKT.Name = "txbClienteTKT";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(310, 120);
            this.label39.Size = new System.Drawing.Size(80, 16);
            this.label39.Text = "CPF";
            this.label39.Name = "label39";
            // 
            // txbCPFClienteTKT
            // 
            this.txbCPFClienteTKT.Location = new System.Drawing.Point(310, 140);
            this.txbCPFClienteTKT.Size = new System.Drawing.Size(120, 20);
            this.txbCPFClienteTKT.TabIndex = 5;
            this.txbCPFClienteTKT.ReadOnly = true;
            this.txbCPFClienteTKT.TabStop = false;
            this.txbCPFClienteTKT.Name = "txbCPFClienteTKT";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(20, 170);
            this.label40.Size = new System.Drawing.Size(100, 16);
            this.label40.Text = "Valor pago";
            this.label40.Name = "label40";
            // 
            // txbValorPagoTKT
            // 
            this.txbValorPagoTKT.Location = new System.Drawing.Point(20, 190);
            this.txbValorPagoTKT.Size = new System.Drawing.Size(150, 20);
            this.txbValorPagoTKT.TabIndex = 6;
            this.txbValorPagoTKT.Name = "txbValorPagoTKT";
            this.txbValorPagoTKT.Leave += new System.EventHandler(this.txbValorPagoTKT_Leave);
            // 
            // btnTKT
            // 
            this.btnTKT.Location = new System.Drawing.Point(20, 230);
            this.btnTKT.Size = new System.Drawing.Size(150, 36);
            this.btnTKT.TabIndex = 7;
            this.btnTKT.Text = "Confirmar (Enter)";
            this.btnTKT.UseVisualStyleBackColor = true;
            this.btnTKT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnTKT.Name = "btnTKT";
            this.btnTKT.Click += new System.EventHandler(this.btnTKT_Click);
            // 
            // dgvPagamento
            // 
            this.dgvPagamento.AllowUserToAddRows = false;
            this.dgvPagamento.AllowUserToDeleteRows = false;
            this.dgvPagamento.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPagamento.BackgroundColor = System.Drawing.Color.White;
            this.dgvPagamento.Location = new System.Drawing.Point(584, 130);
            this.dgvPagamento.ReadOnly = true;
            this.dgvPagamento.RowHeadersVisible = false;
            this.dgvPagamento.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPagamento.Size = new System.Drawing.Size(304, 396);
            this.dgvPagamento.TabIndex = 3;
            this.dgvPagamento.TabStop = false;
            this.dgvPagamento.Name = "dgvPagamento";
            this.dgvPagamento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colForma,
            this.colValor,
            this.colCliente,
            this.colVencimento});
            // 
            // colForma
            // 
            this.colForma.HeaderText = "Forma";
            this.colForma.Name = "colForma";
            this.colForma.ReadOnly = true;
            // 
            // colValor
            // 
            this.colValor.HeaderText = "Valor";
            this.colValor.Name = "colValor";
            this.colValor.ReadOnly = true;
            // 
            // colCliente
            // 
            this.colCliente.HeaderText = "Cliente";
            this.colCliente.Name = "colCliente";
            this.colCliente.ReadOnly = true;
            // 
            // colVencimento
            // 
            this.colVencimento.HeaderText = "Vencimento";
            this.colVencimento.Name = "colVencimento";
            this.colVencimento.ReadOnly = true;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(584, 110);
            this.label41.Size = new System.Drawing.Size(200, 16);
            this.label41.Text = "Pagamentos lançados";
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label41.Name = "label41";
            // 
            // FormaPagamentoPDV
            // 
            this.CancelButton = this.btnFechar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 540);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.dgvPagamento);
            this.Controls.Add(this.formaPagamento);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormaPagamentoPDV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Forma de Pagamento";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormaPagamentoPDV_FormClosing);
            this.Load += new System.EventHandler(this.FormaPagamentoPDV_Load);
            this.Shown += new System.EventHandler(this.FormaPagamentoPDV_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picPIX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamento)).EndInit();
            this.formaTicket.ResumeLayout(false);
            this.formaTicket.PerformLayout();
            this.formaPIX.ResumeLayout(false);
            this.formaPIX.PerformLayout();
            this.formaCrediario.ResumeLayout(false);
            this.formaCrediario.PerformLayout();
            this.formaCartao.ResumeLayout(false);
            this.formaCartao.PerformLayout();
            this.formaChequePrazo.ResumeLayout(false);
            this.formaChequePrazo.PerformLayout();
            this.formaChequeVista.ResumeLayout(false);
            this.formaChequeVista.PerformLayout();
            this.formaDinheiro.ResumeLayout(false);
            this.formaDinheiro.PerformLayout();
            this.formaPagamento.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dinheiroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chequeAVistaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chqueAPrazoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cartãoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem crediárioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pIXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ticketToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFormaPagamento;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbTotalVendaDIN;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTotalPago;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbTrocoPagamentos;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.TabControl formaPagamento;
        private System.Windows.Forms.TabPage formaDinheiro;
        private System.Windows.Forms.TabPage formaChequeVista;
        private System.Windows.Forms.TabPage formaChequePrazo;
        private System.Windows.Forms.TabPage formaCartao;
        private System.Windows.Forms.TabPage formaCrediario;
        private System.Windows.Forms.TabPage formaPIX;
        private System.Windows.Forms.TabPage formaTicket;
        private System.Windows.Forms.Label label4;
        private Principal.txtValor txbValorPagoDIN;
        private System.Windows.Forms.Button btnDIN;
        private System.Windows.Forms.Label label5;
        private Principal.txtValor txbValorPagoCHV;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbCPFChequeVista;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbAgenciaChequeVista;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txbContaChequeVista;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txbNumeroChequeVista;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbNomeChequeVista;
        private System.Windows.Forms.Button btnCHV;
        private System.Windows.Forms.Label label11;
        private Principal.txtValor txbValorPagoCHP;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txbCPFChequePrazo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txbAgenciaChequePrazo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txbContaChequePrazo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txbNumeroChequePrazo;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txbNomeChequePrazo;
        private System.Windows.Forms.Label label17;
        private Principal.txtInteiro txbDiasChequePrazo;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txbBomPara;
        private System.Windows.Forms.Button btnCHP;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txbNomeCartao;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txbCodCartao;
        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txbVencCartaoPadrao;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txbVencimentoCartao;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txbAutorizacao;
        private System.Windows.Forms.Label label24;
        private Principal.txtValor txbValorPagoCRC;
        private System.Windows.Forms.Button btnCRC;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txbNomeCliente;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txbCodCliente;
        private System.Windows.Forms.Label lblBloqueiaVendaCrediario;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.DateTimePicker dateVencimentoCrediario;
        private System.Windows.Forms.Label label28;
        private Principal.txtValor txbValorPagoCRD;
        private System.Windows.Forms.Button btnCRD;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txbNomePIX;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txbCodPix;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txbCodConta;
        private System.Windows.Forms.TextBox txbNomeConta;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.DateTimePicker dateCreditoPIX;
        private System.Windows.Forms.Label label33;
        private Principal.txtValor txbValorPagoPIX;
        private System.Windows.Forms.Button btnPIX;
        private System.Windows.Forms.PictureBox picPIX;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txbNomeClienteTicket;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txbCodClienteTicket;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txbTicket;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txbSaldoAtual;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txbClienteTKT;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txbCPFClienteTKT;
        private System.Windows.Forms.Label label40;
        private Principal.txtValor txbValorPagoTKT;
        private System.Windows.Forms.Button btnTKT;
        private System.Windows.Forms.DataGridView dgvPagamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colForma;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVencimento;
        private System.Windows.Forms.Label label41;
        // Seletores de cartão e de PIX: montados em código (CriarSeletorCartoes / CriarSeletorPix)
        // na primeira vez que abrem; até lá ficam nulos.
        private System.Windows.Forms.Panel painelSeletorCartoes;
        private System.Windows.Forms.Panel painelSeletorPix;
        private System.Windows.Forms.DataGridView gradeSeletorCartoes;
        private System.Windows.Forms.DataGridView gradeSeletorPix;
        private System.Windows.Forms.TextBox filtroSeletorCartoes;
        private System.Windows.Forms.TextBox filtroSeletorPix;
    }
}
