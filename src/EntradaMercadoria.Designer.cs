// Designer part of the goods entry (EntradaMercadoria): creates and lays out the controls that
// EntradaMercadoria.cs declares (header with supplier and invoice, product line, fiscal data,
// item grid, totals) and wires the existing handlers by name. button1 (the XML import through
// the tax service) is the one control declared here.

namespace Principal
{
    partial class EntradaMercadoria
    {
        private System.Windows.Forms.Button button1;

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excluirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importarPréEntradaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selecionarCertificadoDigitalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolGravar = new System.Windows.Forms.ToolStripButton();
            this.toolBuscar = new System.Windows.Forms.ToolStripButton();
            this.toolExcluir = new System.Windows.Forms.ToolStripButton();
            this.toolLimpar = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txbCodigo = new System.Windows.Forms.TextBox();
            this.txbCodigoEntrada = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txbDataEntrada = new Principal.txtData();
            this.label53 = new System.Windows.Forms.Label();
            this.txbDataAtual = new Principal.txtData();
            this.label2 = new System.Windows.Forms.Label();
            this.txbCodFornecedor = new System.Windows.Forms.TextBox();
            this.txbFornecedor = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txbNumeroNota = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txbSerie = new Principal.txtInteiro();
            this.label18 = new System.Windows.Forms.Label();
            this.txbChaveXML = new System.Windows.Forms.TextBox();
            this.picXmlIcon = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.lblProdutoConsumo = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txbFrete = new Principal.txtValor();
            this.label21 = new System.Windows.Forms.Label();
            this.txbDesconto = new Principal.txtValor();
            this.label22 = new System.Windows.Forms.Label();
            this.txbSubstituicao = new Principal.txtValor();
            this.label23 = new System.Windows.Forms.Label();
            this.txbIPI = new Principal.txtValor();
            this.label24 = new System.Windows.Forms.Label();
            this.txbOutrasDespesas = new Principal.txtValor();
            this.label25 = new System.Windows.Forms.Label();
            this.txbCustoTotal = new Principal.txtValor();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbBuscaProduto = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txbCodProduto = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbNomeProduto = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txbQuantidade = new Principal.txtQtd();
            this.btnInserir = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txbPrecoCusto = new Principal.txtValor();
            this.label10 = new System.Windows.Forms.Label();
            this.txbPrecoCustoTotal = new Principal.txtValor();
            this.label11 = new System.Windows.Forms.Label();
            this.txbNovoPrecoCusto = new Principal.txtValor();
            this.label13 = new System.Windows.Forms.Label();
            this.txbPrecoVenda = new Principal.txtValor();
            this.label15 = new System.Windows.Forms.Label();
            this.txbMargem = new Principal.txtValor();
            this.lblPrecoVendaVista = new System.Windows.Forms.Label();
            this.txbPrecoVendaVista = new Principal.txtValor();
            this.lblPrecoVendaPrazo = new System.Windows.Forms.Label();
            this.txbPrecoVendaPrazo = new Principal.txtValor();
            this.panelAlterandoItem = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.lblProdutoAlterando = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txbNCM = new System.Windows.Forms.TextBox();
            this.txbDescricaoNCM = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txbCodTributacao = new System.Windows.Forms.TextBox();
            this.txbNomeTributacao = new System.Windows.Forms.TextBox();
            this.groupValidade = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txbLote = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txbDataValidade = new Principal.txtDataBranco();
            this.dgvProduto = new System.Windows.Forms.DataGridView();
            this.Itens = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodProd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Produto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Un = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qtd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NovoCusto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoVendaVistaDGV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NovaMargem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstAtual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescontoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustoAnt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Lote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataValidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoVendaPrazoDGV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BaseIPI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValorIPI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BaseICMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValorICMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFOP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValorICMSSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValorFCP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustoUNNota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodPreEntradaMercadoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustoAnterior = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstoqueAnterior = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelPersonalizado1 = new Principal.Aplicacoes.PanelPersonalizado();
            this.label28 = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.panelPersonalizado2 = new Principal.Aplicacoes.PanelPersonalizado();
            this.label29 = new System.Windows.Forms.Label();
            this.lblQntEntrada = new System.Windows.Forms.TextBox();
            this.panelPersonalizado3 = new Principal.Aplicacoes.PanelPersonalizado();
            this.label30 = new System.Windows.Forms.Label();
            this.lblQuantidade = new System.Windows.Forms.TextBox();
            this.panelPersonalizado4 = new Principal.Aplicacoes.PanelPersonalizado();
            this.label7 = new System.Windows.Forms.Label();
            this.txbValorTotalVenda = new System.Windows.Forms.TextBox();
            this.panelPersonalizado5 = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado6 = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado7 = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado8 = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado9 = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado10 = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado19 = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado21 = new Principal.Aplicacoes.PanelPersonalizado();
            this.pnlLegendaCustos = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLegendaMaior = new System.Windows.Forms.Label();
            this.lblLegendaMenor = new System.Windows.Forms.Label();
            this.lblLegendaIgual = new System.Windows.Forms.Label();
            this.pnlIndicadorCusto = new Principal.Aplicacoes.PanelPersonalizado();
            this.lblDescricaoCusto = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel9 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolUsuariodata = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picXmlIcon)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panelAlterandoItem.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupValidade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduto)).BeginInit();
            this.panelPersonalizado1.SuspendLayout();
            this.panelPersonalizado2.SuspendLayout();
            this.panelPersonalizado3.SuspendLayout();
            this.panelPersonalizado4.SuspendLayout();
            this.panelPersonalizado5.SuspendLayout();
            this.panelPersonalizado6.SuspendLayout();
            this.panelPersonalizado7.SuspendLayout();
            this.panelPersonalizado8.SuspendLayout();
            this.panelPersonalizado9.SuspendLayout();
            this.panelPersonalizado10.SuspendLayout();
            this.panelPersonalizado19.SuspendLayout();
            this.panelPersonalizado21.SuspendLayout();
            this.pnlLegendaCustos.SuspendLayout();
            this.pnlIndicadorCusto.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Size = new System.Drawing.Size(1100, 24);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 0;
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salvarToolStripMenuItem,
            this.excluirToolStripMenuItem,
            this.clienteToolStripMenuItem,
            this.imprimirToolStripMenuItem,
            this.importarPréEntradaToolStripMenuItem,
            this.selecionarCertificadoDigitalToolStripMenuItem});
            this.menuToolStripMenuItem.Text = "Acesso";
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            // 
            // salvarToolStripMenuItem
            // 
            this.salvarToolStripMenuItem.Text = "Salvar";
            this.salvarToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.salvarToolStripMenuItem.Name = "salvarToolStripMenuItem";
            this.salvarToolStripMenuItem.Click += new System.EventHandler(this.salvarToolStripMenuItem_Click);
            // 
            // excluirToolStripMenuItem
            // 
            this.excluirToolStripMenuItem.Text = "Excluir";
            this.excluirToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.excluirToolStripMenuItem.Name = "excluirToolStripMenuItem";
            this.excluirToolStripMenuItem.Click += new System.EventHandler(this.excluirToolStripMenuItem_Click);
            // 
            // clienteToolStripMenuItem
            // 
            this.clienteToolStripMenuItem.Text = "Localizar";
            this.clienteToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.clienteToolStripMenuItem.Name = "clienteToolStripMenuItem";
            this.clienteToolStripMenuItem.Click += new System.EventHandler(this.clienteToolStripMenuItem_Click);
            // 
            // imprimirToolStripMenuItem
            // 
            this.imprimirToolStripMenuItem.Text = "Imprimir";
            this.imprimirToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.imprimirToolStripMenuItem.Name = "imprimirToolStripMenuItem";
            this.imprimirToolStripMenuItem.Click += new System.EventHandler(this.imprimirToolStripMenuItem_Click);
            // 
            // importarPréEntradaToolStripMenuItem
            // 
            this.importarPréEntradaToolStripMenuItem.Text = "Importar Pré-Entrada";
            this.importarPréEntradaToolStripMenuItem.Name = "importarPréEntradaToolStripMenuItem";
            this.importarPréEntradaToolStripMenuItem.Click += new System.EventHandler(this.importarPréEntradaToolStripMenuItem_Click);
            // 
            // selecionarCertificadoDigitalToolStripMenuItem
            // 
            this.selecionarCertificadoDigitalToolStripMenuItem.Text = "Selecionar Certificado Digital";
            this.selecionarCertificadoDigitalToolStripMenuItem.Name = "selecionarCertificadoDigitalToolStripMenuItem";
            this.selecionarCertificadoDigitalToolStripMenuItem.Click += new System.EventHandler(this.selecionarCertificadoDigitalToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolGravar,
            this.toolBuscar,
            this.toolExcluir,
            this.toolLimpar});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Size = new System.Drawing.Size(400, 25);
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolGravar
            // 
            this.toolGravar.Text = "Gravar";
            this.toolGravar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolGravar.ToolTipText = "Gravar";
            this.toolGravar.Name = "toolGravar";
            this.toolGravar.Click += new System.EventHandler(this.salvarToolStripMenuItem_Click);
            // 
            // toolBuscar
            // 
            this.toolBuscar.Text = "Localizar";
            this.toolBuscar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolBuscar.ToolTipText = "Localizar";
            this.toolBuscar.Name = "toolBuscar";
            this.toolBuscar.Click += new System.EventHandler(this.clienteToolStripMenuItem_Click);
            // 
            // toolExcluir
            // 
            this.toolExcluir.Text = "Excluir";
            this.toolExcluir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolExcluir.ToolTipText = "Excluir";
            this.toolExcluir.Name = "toolExcluir";
            this.toolExcluir.Click += new System.EventHandler(this.excluirToolStripMenuItem_Click);
            // 
            // toolLimpar
            // 
            this.toolLimpar.Text = "Limpar";
            this.toolLimpar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolLimpar.ToolTipText = "Limpar";
            this.toolLimpar.Name = "toolLimpar";
            this.toolLimpar.Click += new System.EventHandler(this.toolLimpar_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txbCustoTotal);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.txbOutrasDespesas);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.txbIPI);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.txbSubstituicao);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.txbDesconto);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.txbFrete);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblProdutoConsumo);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.picXmlIcon);
            this.panel1.Controls.Add(this.txbChaveXML);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.txbSerie);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.txbNumeroNota);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.txbFornecedor);
            this.panel1.Controls.Add(this.txbCodFornecedor);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txbDataAtual);
            this.panel1.Controls.Add(this.label53);
            this.panel1.Controls.Add(this.txbDataEntrada);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.txbCodigoEntrada);
            this.panel1.Controls.Add(this.txbCodigo);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(5, 52);
            this.panel1.Size = new System.Drawing.Size(1090, 100);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 6);
            this.label5.Text = "Entrada";
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.TabIndex = 3;
            // 
            // txbCodigo
            // 
            this.txbCodigo.Location = new System.Drawing.Point(8, 22);
            this.txbCodigo.Size = new System.Drawing.Size(70, 20);
            this.txbCodigo.Name = "txbCodigo";
            this.txbCodigo.TabIndex = 4;
            this.txbCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbCodigo_KeyDown);
            this.txbCodigo.Leave += new System.EventHandler(this.txbCodigo_Leave);
            // 
            // txbCodigoEntrada
            // 
            this.txbCodigoEntrada.Location = new System.Drawing.Point(82, 22);
            this.txbCodigoEntrada.Size = new System.Drawing.Size(50, 20);
            this.txbCodigoEntrada.Visible = false;
            this.txbCodigoEntrada.ReadOnly = true;
            this.txbCodigoEntrada.TabStop = false;
            this.txbCodigoEntrada.Name = "txbCodigoEntrada";
            this.txbCodigoEntrada.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(140, 6);
            this.label12.Text = "Data Entrada";
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            this.label12.TabIndex = 6;
            // 
            // txbDataEntrada
            // 
            this.txbDataEntrada.Location = new System.Drawing.Point(140, 22);
            this.txbDataEntrada.Size = new System.Drawing.Size(80, 20);
            this.txbDataEntrada.Name = "txbDataEntrada";
            this.txbDataEntrada.TabIndex = 7;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(228, 6);
            this.label53.Text = "Data Atual";
            this.label53.AutoSize = true;
            this.label53.Name = "label53";
            this.label53.TabIndex = 8;
            // 
            // txbDataAtual
            // 
            this.txbDataAtual.Location = new System.Drawing.Point(228, 22);
            this.txbDataAtual.Size = new System.Drawing.Size(80, 20);
            this.txbDataAtual.Enabled = false;
            this.txbDataAtual.Name = "txbDataAtual";
            this.txbDataAtual.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(316, 6);
            this.label2.Text = "Fornecedor";
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.TabIndex = 10;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // txbCodFornecedor
            // 
            this.txbCodFornecedor.Location = new System.Drawing.Point(316, 22);
            this.txbCodFornecedor.Size = new System.Drawing.Size(50, 20);
            this.txbCodFornecedor.Name = "txbCodFornecedor";
            this.txbCodFornecedor.TabIndex = 11;
            this.txbCodFornecedor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbCodFornecedor_KeyDown);
            this.txbCodFornecedor.Leave += new System.EventHandler(this.txbCodFornecedor_Leave);
            // 
            // txbFornecedor
            // 
            this.txbFornecedor.Location = new System.Drawing.Point(370, 22);
            this.txbFornecedor.Size = new System.Drawing.Size(330, 20);
            this.txbFornecedor.Name = "txbFornecedor";
            this.txbFornecedor.TabIndex = 12;
            this.txbFornecedor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbFornecedor_KeyDown);
            this.txbFornecedor.Leave += new System.EventHandler(this.txbFornecedor_Leave);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(708, 6);
            this.label16.Text = "Número NF";
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.TabIndex = 13;
            // 
            // txbNumeroNota
            // 
            this.txbNumeroNota.Location = new System.Drawing.Point(708, 22);
            this.txbNumeroNota.Size = new System.Drawing.Size(90, 20);
            this.txbNumeroNota.Name = "txbNumeroNota";
            this.txbNumeroNota.TabIndex = 14;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(806, 6);
            this.label31.Text = "Série";
            this.label31.AutoSize = true;
            this.label31.Name = "label31";
            this.label31.TabIndex = 15;
            // 
            // txbSerie
            // 
            this.txbSerie.Location = new System.Drawing.Point(806, 22);
            this.txbSerie.Size = new System.Drawing.Size(50, 20);
            this.txbSerie.Name = "txbSerie";
            this.txbSerie.TabIndex = 16;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 50);
            this.label18.Text = "Chave de Acesso (XML)";
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.TabIndex = 17;
            // 
            // txbChaveXML
            // 
            this.txbChaveXML.Location = new System.Drawing.Point(8, 66);
            this.txbChaveXML.Size = new System.Drawing.Size(330, 20);
            this.txbChaveXML.Name = "txbChaveXML";
            this.txbChaveXML.TabIndex = 18;
            // 
            // picXmlIcon
            // 
            this.picXmlIcon.Location = new System.Drawing.Point(342, 64);
            this.picXmlIcon.Size = new System.Drawing.Size(24, 24);
            this.picXmlIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picXmlIcon.TabStop = false;
            this.picXmlIcon.Name = "picXmlIcon";
            this.picXmlIcon.TabIndex = 19;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(372, 64);
            this.button1.Size = new System.Drawing.Size(140, 24);
            this.button1.Text = "Importar XML";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Name = "button1";
            this.button1.TabIndex = 20;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(520, 50);
            this.label8.Text = "Dados da Nota";
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.TabIndex = 21;
            // 
            // lblProdutoConsumo
            // 
            this.lblProdutoConsumo.Location = new System.Drawing.Point(520, 70);
            this.lblProdutoConsumo.Text = "ENTRADA DE CONSUMO";
            this.lblProdutoConsumo.AutoSize = true;
            this.lblProdutoConsumo.ForeColor = System.Drawing.Color.Red;
            this.lblProdutoConsumo.Visible = false;
            this.lblProdutoConsumo.Name = "lblProdutoConsumo";
            this.lblProdutoConsumo.TabIndex = 22;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(864, 6);
            this.label6.Text = "Frete";
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.TabIndex = 23;
            // 
            // txbFrete
            // 
            this.txbFrete.Location = new System.Drawing.Point(864, 22);
            this.txbFrete.Size = new System.Drawing.Size(80, 20);
            this.txbFrete.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbFrete.Name = "txbFrete";
            this.txbFrete.TabIndex = 24;
            this.txbFrete.Leave += new System.EventHandler(this.txbFrete_Leave);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(952, 6);
            this.label21.Text = "Desconto";
            this.label21.AutoSize = true;
            this.label21.Name = "label21";
            this.label21.TabIndex = 25;
            // 
            // txbDesconto
            // 
            this.txbDesconto.Location = new System.Drawing.Point(952, 22);
            this.txbDesconto.Size = new System.Drawing.Size(80, 20);
            this.txbDesconto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbDesconto.Name = "txbDesconto";
            this.txbDesconto.TabIndex = 26;
            this.txbDesconto.Leave += new System.EventHandler(this.txbDesconto_Leave);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(708, 50);
            this.label22.Text = "ICMS ST";
            this.label22.AutoSize = true;
            this.label22.Name = "label22";
            this.label22.TabIndex = 27;
            // 
            // txbSubstituicao
            // 
            this.txbSubstituicao.Location = new System.Drawing.Point(708, 66);
            this.txbSubstituicao.Size = new System.Drawing.Size(80, 20);
            this.txbSubstituicao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbSubstituicao.Name = "txbSubstituicao";
            this.txbSubstituicao.TabIndex = 28;
            this.txbSubstituicao.Leave += new System.EventHandler(this.txbSubstituicao_Leave);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(792, 50);
            this.label23.Text = "IPI";
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            this.label23.TabIndex = 29;
            // 
            // txbIPI
            // 
            this.txbIPI.Location = new System.Drawing.Point(792, 66);
            this.txbIPI.Size = new System.Drawing.Size(80, 20);
            this.txbIPI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbIPI.Name = "txbIPI";
            this.txbIPI.TabIndex = 30;
            this.txbIPI.Leave += new System.EventHandler(this.txbIPI_Leave);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(876, 50);
            this.label24.Text = "Outras Despesas";
            this.label24.AutoSize = true;
            this.label24.Name = "label24";
            this.label24.TabIndex = 31;
            // 
            // txbOutrasDespesas
            // 
            this.txbOutrasDespesas.Location = new System.Drawing.Point(876, 66);
            this.txbOutrasDespesas.Size = new System.Drawing.Size(80, 20);
            this.txbOutrasDespesas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbOutrasDespesas.Name = "txbOutrasDespesas";
            this.txbOutrasDespesas.TabIndex = 32;
            this.txbOutrasDespesas.Leave += new System.EventHandler(this.txbOutrasDespesas_Leave);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(960, 50);
            this.label25.Text = "Custo Total";
            this.label25.AutoSize = true;
            this.label25.Name = "label25";
            this.label25.TabIndex = 33;
            // 
            // txbCustoTotal
            // 
            this.txbCustoTotal.Location = new System.Drawing.Point(960, 66);
            this.txbCustoTotal.Size = new System.Drawing.Size(90, 20);
            this.txbCustoTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbCustoTotal.Name = "txbCustoTotal";
            this.txbCustoTotal.TabIndex = 34;
            this.txbCustoTotal.Leave += new System.EventHandler(this.txbCustoTotal_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panelAlterandoItem);
            this.groupBox1.Controls.Add(this.txbPrecoVendaPrazo);
            this.groupBox1.Controls.Add(this.lblPrecoVendaPrazo);
            this.groupBox1.Controls.Add(this.txbPrecoVendaVista);
            this.groupBox1.Controls.Add(this.lblPrecoVendaVista);
            this.groupBox1.Controls.Add(this.txbMargem);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txbPrecoVenda);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txbNovoPrecoCusto);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txbPrecoCustoTotal);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txbPrecoCusto);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnInserir);
            this.groupBox1.Controls.Add(this.txbQuantidade);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txbNomeProduto);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txbCodProduto);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.txbBuscaProduto);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(5, 156);
            this.groupBox1.Size = new System.Drawing.Size(760, 130);
            this.groupBox1.Text = "Produto";
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 35;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Text = "Busca (código, EAN ou descrição)";
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.TabIndex = 36;
            // 
            // txbBuscaProduto
            // 
            this.txbBuscaProduto.Location = new System.Drawing.Point(8, 32);
            this.txbBuscaProduto.Size = new System.Drawing.Size(180, 20);
            this.txbBuscaProduto.Name = "txbBuscaProduto";
            this.txbBuscaProduto.TabIndex = 37;
            this.txbBuscaProduto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbBuscaProduto_KeyDown);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(196, 16);
            this.label17.Text = "Código";
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.TabIndex = 38;
            // 
            // txbCodProduto
            // 
            this.txbCodProduto.Location = new System.Drawing.Point(196, 32);
            this.txbCodProduto.Size = new System.Drawing.Size(60, 20);
            this.txbCodProduto.ReadOnly = true;
            this.txbCodProduto.TabStop = false;
            this.txbCodProduto.Name = "txbCodProduto";
            this.txbCodProduto.TabIndex = 39;
            this.txbCodProduto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbCodProduto_KeyDown);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(262, 16);
            this.label3.Text = "Descrição";
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.TabIndex = 40;
            // 
            // txbNomeProduto
            // 
            this.txbNomeProduto.Location = new System.Drawing.Point(262, 32);
            this.txbNomeProduto.Size = new System.Drawing.Size(300, 20);
            this.txbNomeProduto.Name = "txbNomeProduto";
            this.txbNomeProduto.TabIndex = 41;
            this.txbNomeProduto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNomeProduto_KeyDown);
            this.txbNomeProduto.Leave += new System.EventHandler(this.txbNomeProduto_Leave);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(570, 16);
            this.label9.Text = "Quantidade";
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.TabIndex = 42;
            // 
            // txbQuantidade
            // 
            this.txbQuantidade.Location = new System.Drawing.Point(570, 32);
            this.txbQuantidade.Size = new System.Drawing.Size(80, 20);
            this.txbQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbQuantidade.Name = "txbQuantidade";
            this.txbQuantidade.TabIndex = 43;
            this.txbQuantidade.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbQuantidade_KeyDown);
            this.txbQuantidade.Leave += new System.EventHandler(this.txbQuantidade_Leave);
            // 
            // btnInserir
            // 
            this.btnInserir.Location = new System.Drawing.Point(660, 30);
            this.btnInserir.Size = new System.Drawing.Size(90, 24);
            this.btnInserir.Text = "Inserir";
            this.btnInserir.UseVisualStyleBackColor = true;
            this.btnInserir.Name = "btnInserir";
            this.btnInserir.TabIndex = 44;
            this.btnInserir.Click += new System.EventHandler(this.btnInserir_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 60);
            this.label4.Text = "Custo Unitário";
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.TabIndex = 45;
            // 
            // txbPrecoCusto
            // 
            this.txbPrecoCusto.Location = new System.Drawing.Point(8, 76);
            this.txbPrecoCusto.Size = new System.Drawing.Size(90, 20);
            this.txbPrecoCusto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoCusto.Name = "txbPrecoCusto";
            this.txbPrecoCusto.TabIndex = 46;
            this.txbPrecoCusto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPrecoCusto_KeyDown);
            this.txbPrecoCusto.Leave += new System.EventHandler(this.txbPrecoCusto_Leave);
            this.txbPrecoCusto.TextChanged += new System.EventHandler(this.txbPrecoCusto_TextChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(104, 60);
            this.label10.Text = "Custo Total";
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.TabIndex = 47;
            // 
            // txbPrecoCustoTotal
            // 
            this.txbPrecoCustoTotal.Location = new System.Drawing.Point(104, 76);
            this.txbPrecoCustoTotal.Size = new System.Drawing.Size(90, 20);
            this.txbPrecoCustoTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoCustoTotal.ReadOnly = true;
            this.txbPrecoCustoTotal.TabStop = false;
            this.txbPrecoCustoTotal.Name = "txbPrecoCustoTotal";
            this.txbPrecoCustoTotal.TabIndex = 48;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(200, 60);
            this.label11.Text = "Novo Custo";
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.TabIndex = 49;
            // 
            // txbNovoPrecoCusto
            // 
            this.txbNovoPrecoCusto.Location = new System.Drawing.Point(200, 76);
            this.txbNovoPrecoCusto.Size = new System.Drawing.Size(90, 20);
            this.txbNovoPrecoCusto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbNovoPrecoCusto.ReadOnly = true;
            this.txbNovoPrecoCusto.TabStop = false;
            this.txbNovoPrecoCusto.Name = "txbNovoPrecoCusto";
            this.txbNovoPrecoCusto.TabIndex = 50;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(296, 60);
            this.label13.Text = "Preço Atual";
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.TabIndex = 51;
            // 
            // txbPrecoVenda
            // 
            this.txbPrecoVenda.Location = new System.Drawing.Point(296, 76);
            this.txbPrecoVenda.Size = new System.Drawing.Size(90, 20);
            this.txbPrecoVenda.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoVenda.ReadOnly = true;
            this.txbPrecoVenda.TabStop = false;
            this.txbPrecoVenda.Name = "txbPrecoVenda";
            this.txbPrecoVenda.TabIndex = 52;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(392, 60);
            this.label15.Text = "Margem %";
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.TabIndex = 53;
            // 
            // txbMargem
            // 
            this.txbMargem.Location = new System.Drawing.Point(392, 76);
            this.txbMargem.Size = new System.Drawing.Size(70, 20);
            this.txbMargem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbMargem.Name = "txbMargem";
            this.txbMargem.TabIndex = 54;
            this.txbMargem.Leave += new System.EventHandler(this.txbMargem_Leave);
            // 
            // lblPrecoVendaVista
            // 
            this.lblPrecoVendaVista.Location = new System.Drawing.Point(468, 60);
            this.lblPrecoVendaVista.Text = "Novo Preço à Vista";
            this.lblPrecoVendaVista.AutoSize = true;
            this.lblPrecoVendaVista.Name = "lblPrecoVendaVista";
            this.lblPrecoVendaVista.TabIndex = 55;
            // 
            // txbPrecoVendaVista
            // 
            this.txbPrecoVendaVista.Location = new System.Drawing.Point(468, 76);
            this.txbPrecoVendaVista.Size = new System.Drawing.Size(100, 20);
            this.txbPrecoVendaVista.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoVendaVista.Name = "txbPrecoVendaVista";
            this.txbPrecoVendaVista.TabIndex = 56;
            this.txbPrecoVendaVista.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNovoPrecoVenda_KeyDown);
            this.txbPrecoVendaVista.Leave += new System.EventHandler(this.txbNovoPrecoVenda_Leave);
            // 
            // lblPrecoVendaPrazo
            // 
            this.lblPrecoVendaPrazo.Location = new System.Drawing.Point(574, 60);
            this.lblPrecoVendaPrazo.Text = "Novo Preço a Prazo";
            this.lblPrecoVendaPrazo.AutoSize = true;
            this.lblPrecoVendaPrazo.Name = "lblPrecoVendaPrazo";
            this.lblPrecoVendaPrazo.TabIndex = 57;
            // 
            // txbPrecoVendaPrazo
            // 
            this.txbPrecoVendaPrazo.Location = new System.Drawing.Point(574, 76);
            this.txbPrecoVendaPrazo.Size = new System.Drawing.Size(100, 20);
            this.txbPrecoVendaPrazo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoVendaPrazo.Name = "txbPrecoVendaPrazo";
            this.txbPrecoVendaPrazo.TabIndex = 58;
            // 
            // panelAlterandoItem
            // 
            this.panelAlterandoItem.Controls.Add(this.lblProdutoAlterando);
            this.panelAlterandoItem.Controls.Add(this.label19);
            this.panelAlterandoItem.Location = new System.Drawing.Point(8, 102);
            this.panelAlterandoItem.Size = new System.Drawing.Size(742, 22);
            this.panelAlterandoItem.Visible = false;
            this.panelAlterandoItem.BackColor = System.Drawing.Color.Khaki;
            this.panelAlterandoItem.Name = "panelAlterandoItem";
            this.panelAlterandoItem.TabIndex = 59;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(4, 4);
            this.label19.Text = "Alterando o item:";
            this.label19.AutoSize = true;
            this.label19.Name = "label19";
            this.label19.TabIndex = 60;
            // 
            // lblProdutoAlterando
            // 
            this.lblProdutoAlterando.Location = new System.Drawing.Point(100, 4);
            this.lblProdutoAlterando.Text = "";
            this.lblProdutoAlterando.AutoSize = true;
            this.lblProdutoAlterando.Name = "lblProdutoAlterando";
            this.lblProdutoAlterando.TabIndex = 61;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupValidade);
            this.groupBox3.Controls.Add(this.txbNomeTributacao);
            this.groupBox3.Controls.Add(this.txbCodTributacao);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.txbDescricaoNCM);
            this.groupBox3.Controls.Add(this.txbNCM);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Location = new System.Drawing.Point(770, 156);
            this.groupBox3.Size = new System.Drawing.Size(325, 130);
            this.groupBox3.Text = "Fiscal";
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabIndex = 62;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 16);
            this.label14.Text = "NCM";
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.TabIndex = 63;
            // 
            // txbNCM
            // 
            this.txbNCM.Location = new System.Drawing.Point(8, 32);
            this.txbNCM.Size = new System.Drawing.Size(80, 20);
            this.txbNCM.Name = "txbNCM";
            this.txbNCM.TabIndex = 64;
            this.txbNCM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNCM_KeyDown);
            // 
            // txbDescricaoNCM
            // 
            this.txbDescricaoNCM.Location = new System.Drawing.Point(92, 32);
            this.txbDescricaoNCM.Size = new System.Drawing.Size(225, 20);
            this.txbDescricaoNCM.ReadOnly = true;
            this.txbDescricaoNCM.TabStop = false;
            this.txbDescricaoNCM.Name = "txbDescricaoNCM";
            this.txbDescricaoNCM.TabIndex = 65;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 58);
            this.label20.Text = "Tributação";
            this.label20.AutoSize = true;
            this.label20.Name = "label20";
            this.label20.TabIndex = 66;
            // 
            // txbCodTributacao
            // 
            this.txbCodTributacao.Location = new System.Drawing.Point(8, 74);
            this.txbCodTributacao.Size = new System.Drawing.Size(50, 20);
            this.txbCodTributacao.ReadOnly = true;
            this.txbCodTributacao.TabStop = false;
            this.txbCodTributacao.Name = "txbCodTributacao";
            this.txbCodTributacao.TabIndex = 67;
            // 
            // txbNomeTributacao
            // 
            this.txbNomeTributacao.Location = new System.Drawing.Point(62, 74);
            this.txbNomeTributacao.Size = new System.Drawing.Size(255, 20);
            this.txbNomeTributacao.Name = "txbNomeTributacao";
            this.txbNomeTributacao.TabIndex = 68;
            this.txbNomeTributacao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNomeTributacao_KeyDown);
            // 
            // groupValidade
            // 
            this.groupValidade.Controls.Add(this.txbDataValidade);
            this.groupValidade.Controls.Add(this.label27);
            this.groupValidade.Controls.Add(this.txbLote);
            this.groupValidade.Controls.Add(this.label26);
            this.groupValidade.Location = new System.Drawing.Point(8, 96);
            this.groupValidade.Size = new System.Drawing.Size(309, 30);
            this.groupValidade.Text = "";
            this.groupValidade.Name = "groupValidade";
            this.groupValidade.TabIndex = 69;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(4, 10);
            this.label26.Text = "Lote";
            this.label26.AutoSize = true;
            this.label26.Name = "label26";
            this.label26.TabIndex = 70;
            // 
            // txbLote
            // 
            this.txbLote.Location = new System.Drawing.Point(36, 6);
            this.txbLote.Size = new System.Drawing.Size(90, 20);
            this.txbLote.Name = "txbLote";
            this.txbLote.TabIndex = 71;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(134, 10);
            this.label27.Text = "Validade";
            this.label27.AutoSize = true;
            this.label27.Name = "label27";
            this.label27.TabIndex = 72;
            // 
            // txbDataValidade
            // 
            this.txbDataValidade.Location = new System.Drawing.Point(186, 6);
            this.txbDataValidade.Size = new System.Drawing.Size(90, 20);
            this.txbDataValidade.Name = "txbDataValidade";
            this.txbDataValidade.TabIndex = 73;
            // 
            // dgvProduto
            // 
            this.dgvProduto.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Itens,
            this.CodProd,
            this.Produto,
            this.Un,
            this.PrecoUnit,
            this.Qtd,
            this.PrecoTotal,
            this.NovoCusto,
            this.PrecoVendaVistaDGV,
            this.NovaMargem,
            this.EstAtual,
            this.DescontoTotal,
            this.CustoAnt,
            this.Lote,
            this.DataValidad,
            this.PrecoVendaPrazoDGV,
            this.BaseIPI,
            this.ValorIPI,
            this.BaseICMS,
            this.ValorICMS,
            this.CFOP,
            this.CST,
            this.ValorICMSSt,
            this.ValorFCP,
            this.CustoUNNota,
            this.CodPreEntradaMercadoria,
            this.CustoAnterior,
            this.EstoqueAnterior});
            this.dgvProduto.Location = new System.Drawing.Point(5, 290);
            this.dgvProduto.Size = new System.Drawing.Size(1090, 290);
            this.dgvProduto.AllowUserToAddRows = false;
            this.dgvProduto.ReadOnly = true;
            this.dgvProduto.RowHeadersVisible = false;
            this.dgvProduto.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProduto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProduto.Name = "dgvProduto";
            this.dgvProduto.TabIndex = 74;
            this.dgvProduto.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvProduto_CellFormatting);
            this.dgvProduto.DoubleClick += new System.EventHandler(this.dgvProduto_DoubleClick);
            this.dgvProduto.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvProduto_RowsRemoved);
            // 
            // Itens
            // 
            this.Itens.HeaderText = "Item";
            this.Itens.Width = 40;
            this.Itens.Name = "Itens";
            // 
            // CodProd
            // 
            this.CodProd.HeaderText = "Código";
            this.CodProd.Width = 60;
            this.CodProd.Name = "CodProd";
            // 
            // Produto
            // 
            this.Produto.HeaderText = "Produto";
            this.Produto.Width = 240;
            this.Produto.Name = "Produto";
            // 
            // Un
            // 
            this.Un.HeaderText = "Un";
            this.Un.Width = 40;
            this.Un.Name = "Un";
            // 
            // PrecoUnit
            // 
            this.PrecoUnit.HeaderText = "Custo Unit.";
            this.PrecoUnit.Width = 80;
            this.PrecoUnit.Name = "PrecoUnit";
            // 
            // Qtd
            // 
            this.Qtd.HeaderText = "Qtd";
            this.Qtd.Width = 70;
            this.Qtd.Name = "Qtd";
            // 
            // PrecoTotal
            // 
            this.PrecoTotal.HeaderText = "Total";
            this.PrecoTotal.Width = 80;
            this.PrecoTotal.Name = "PrecoTotal";
            // 
            // NovoCusto
            // 
            this.NovoCusto.HeaderText = "Novo Custo";
            this.NovoCusto.Width = 80;
            this.NovoCusto.Name = "NovoCusto";
            // 
            // PrecoVendaVistaDGV
            // 
            this.PrecoVendaVistaDGV.HeaderText = "Preço à Vista";
            this.PrecoVendaVistaDGV.Width = 80;
            this.PrecoVendaVistaDGV.Name = "PrecoVendaVistaDGV";
            // 
            // NovaMargem
            // 
            this.NovaMargem.HeaderText = "Margem %";
            this.NovaMargem.Width = 70;
            this.NovaMargem.Name = "NovaMargem";
            // 
            // EstAtual
            // 
            this.EstAtual.HeaderText = "Estoque";
            this.EstAtual.Width = 70;
            this.EstAtual.Name = "EstAtual";
            // 
            // DescontoTotal
            // 
            this.DescontoTotal.HeaderText = "Desconto";
            this.DescontoTotal.Width = 70;
            this.DescontoTotal.Name = "DescontoTotal";
            // 
            // CustoAnt
            // 
            this.CustoAnt.HeaderText = "Custo Base";
            this.CustoAnt.Width = 80;
            this.CustoAnt.Name = "CustoAnt";
            // 
            // Lote
            // 
            this.Lote.HeaderText = "Lote";
            this.Lote.Width = 70;
            this.Lote.Name = "Lote";
            // 
            // DataValidad
            // 
            this.DataValidad.HeaderText = "Validade";
            this.DataValidad.Width = 80;
            this.DataValidad.Name = "DataValidad";
            // 
            // PrecoVendaPrazoDGV
            // 
            this.PrecoVendaPrazoDGV.HeaderText = "Preço a Prazo";
            this.PrecoVendaPrazoDGV.Width = 80;
            this.PrecoVendaPrazoDGV.Name = "PrecoVendaPrazoDGV";
            // 
            // BaseIPI
            // 
            this.BaseIPI.HeaderText = "Base IPI";
            this.BaseIPI.Width = 70;
            this.BaseIPI.Name = "BaseIPI";
            // 
            // ValorIPI
            // 
            this.ValorIPI.HeaderText = "IPI";
            this.ValorIPI.Width = 60;
            this.ValorIPI.Name = "ValorIPI";
            // 
            // BaseICMS
            // 
            this.BaseICMS.HeaderText = "Base ICMS";
            this.BaseICMS.Width = 70;
            this.BaseICMS.Name = "BaseICMS";
            // 
            // ValorICMS
            // 
            this.ValorICMS.HeaderText = "ICMS";
            this.ValorICMS.Width = 60;
            this.ValorICMS.Name = "ValorICMS";
            // 
            // CFOP
            // 
            this.CFOP.HeaderText = "CFOP";
            this.CFOP.Width = 50;
            this.CFOP.Name = "CFOP";
            // 
            // CST
            // 
            this.CST.HeaderText = "CST";
            this.CST.Width = 50;
            this.CST.Name = "CST";
            // 
            // ValorICMSSt
            // 
            this.ValorICMSSt.HeaderText = "ICMS ST";
            this.ValorICMSSt.Width = 60;
            this.ValorICMSSt.Name = "ValorICMSSt";
            // 
            // ValorFCP
            // 
            this.ValorFCP.HeaderText = "FCP";
            this.ValorFCP.Width = 60;
            this.ValorFCP.Name = "ValorFCP";
            // 
            // CustoUNNota
            // 
            this.CustoUNNota.HeaderText = "Custo Nota";
            this.CustoUNNota.Width = 80;
            this.CustoUNNota.Name = "CustoUNNota";
            // 
            // CodPreEntradaMercadoria
            // 
            this.CodPreEntradaMercadoria.HeaderText = "Pré-Entrada";
            this.CodPreEntradaMercadoria.Width = 60;
            this.CodPreEntradaMercadoria.Name = "CodPreEntradaMercadoria";
            // 
            // CustoAnterior
            // 
            this.CustoAnterior.HeaderText = "Custo Anterior";
            this.CustoAnterior.Width = 80;
            this.CustoAnterior.Name = "CustoAnterior";
            // 
            // EstoqueAnterior
            // 
            this.EstoqueAnterior.HeaderText = "Estoque Anterior";
            this.EstoqueAnterior.Width = 80;
            this.EstoqueAnterior.Name = "EstoqueAnterior";
            // 
            // panelPersonalizado1
            // 
            this.panelPersonalizado1.Controls.Add(this.lblItem);
            this.panelPersonalizado1.Controls.Add(this.label28);
            this.panelPersonalizado1.Location = new System.Drawing.Point(5, 584);
            this.panelPersonalizado1.Size = new System.Drawing.Size(90, 48);
            this.panelPersonalizado1.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panelPersonalizado1.Name = "panelPersonalizado1";
            this.panelPersonalizado1.TabIndex = 75;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(6, 4);
            this.label28.Text = "Itens";
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Name = "label28";
            this.label28.TabIndex = 76;
            // 
            // lblItem
            // 
            this.lblItem.Location = new System.Drawing.Point(6, 22);
            this.lblItem.Text = "0";
            this.lblItem.AutoSize = true;
            this.lblItem.ForeColor = System.Drawing.Color.White;
            this.lblItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblItem.Name = "lblItem";
            this.lblItem.TabIndex = 77;
            // 
            // panelPersonalizado2
            // 
            this.panelPersonalizado2.Controls.Add(this.lblQntEntrada);
            this.panelPersonalizado2.Controls.Add(this.label29);
            this.panelPersonalizado2.Location = new System.Drawing.Point(100, 584);
            this.panelPersonalizado2.Size = new System.Drawing.Size(110, 48);
            this.panelPersonalizado2.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panelPersonalizado2.Name = "panelPersonalizado2";
            this.panelPersonalizado2.TabIndex = 78;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(6, 4);
            this.label29.Text = "Qtd. Entrada";
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.White;
            this.label29.Name = "label29";
            this.label29.TabIndex = 79;
            // 
            // lblQntEntrada
            // 
            this.lblQntEntrada.Location = new System.Drawing.Point(6, 22);
            this.lblQntEntrada.Size = new System.Drawing.Size(98, 20);
            this.lblQntEntrada.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lblQntEntrada.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblQntEntrada.ReadOnly = true;
            this.lblQntEntrada.TabStop = false;
            this.lblQntEntrada.Name = "lblQntEntrada";
            this.lblQntEntrada.TabIndex = 80;
            // 
            // panelPersonalizado3
            // 
            this.panelPersonalizado3.Controls.Add(this.lblQuantidade);
            this.panelPersonalizado3.Controls.Add(this.label30);
            this.panelPersonalizado3.Location = new System.Drawing.Point(215, 584);
            this.panelPersonalizado3.Size = new System.Drawing.Size(110, 48);
            this.panelPersonalizado3.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panelPersonalizado3.Name = "panelPersonalizado3";
            this.panelPersonalizado3.TabIndex = 81;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(6, 4);
            this.label30.Text = "Quantidade";
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.White;
            this.label30.Name = "label30";
            this.label30.TabIndex = 82;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Location = new System.Drawing.Point(6, 22);
            this.lblQuantidade.Size = new System.Drawing.Size(98, 20);
            this.lblQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lblQuantidade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblQuantidade.ReadOnly = true;
            this.lblQuantidade.TabStop = false;
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.TabIndex = 83;
            // 
            // panelPersonalizado4
            // 
            this.panelPersonalizado4.Controls.Add(this.txbValorTotalVenda);
            this.panelPersonalizado4.Controls.Add(this.label7);
            this.panelPersonalizado4.Location = new System.Drawing.Point(330, 584);
            this.panelPersonalizado4.Size = new System.Drawing.Size(140, 48);
            this.panelPersonalizado4.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panelPersonalizado4.Name = "panelPersonalizado4";
            this.panelPersonalizado4.TabIndex = 84;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 4);
            this.label7.Text = "Valor Total";
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            this.label7.TabIndex = 85;
            // 
            // txbValorTotalVenda
            // 
            this.txbValorTotalVenda.Location = new System.Drawing.Point(6, 22);
            this.txbValorTotalVenda.Size = new System.Drawing.Size(128, 20);
            this.txbValorTotalVenda.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbValorTotalVenda.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbValorTotalVenda.ReadOnly = true;
            this.txbValorTotalVenda.TabStop = false;
            this.txbValorTotalVenda.Name = "txbValorTotalVenda";
            this.txbValorTotalVenda.TabIndex = 86;
            // 
            // panelPersonalizado5
            // 
            this.panelPersonalizado5.Location = new System.Drawing.Point(475, 584);
            this.panelPersonalizado5.Size = new System.Drawing.Size(10, 48);
            this.panelPersonalizado5.Visible = false;
            this.panelPersonalizado5.Name = "panelPersonalizado5";
            this.panelPersonalizado5.TabIndex = 87;
            // 
            // panelPersonalizado6
            // 
            this.panelPersonalizado6.Location = new System.Drawing.Point(490, 584);
            this.panelPersonalizado6.Size = new System.Drawing.Size(10, 48);
            this.panelPersonalizado6.Visible = false;
            this.panelPersonalizado6.Name = "panelPersonalizado6";
            this.panelPersonalizado6.TabIndex = 88;
            // 
            // panelPersonalizado7
            // 
            this.panelPersonalizado7.Location = new System.Drawing.Point(505, 584);
            this.panelPersonalizado7.Size = new System.Drawing.Size(10, 48);
            this.panelPersonalizado7.Visible = false;
            this.panelPersonalizado7.Name = "panelPersonalizado7";
            this.panelPersonalizado7.TabIndex = 89;
            // 
            // panelPersonalizado8
            // 
            this.panelPersonalizado8.Location = new System.Drawing.Point(520, 584);
            this.panelPersonalizado8.Size = new System.Drawing.Size(10, 48);
            this.panelPersonalizado8.Visible = false;
            this.panelPersonalizado8.Name = "panelPersonalizado8";
            this.panelPersonalizado8.TabIndex = 90;
            // 
            // panelPersonalizado9
            // 
            this.panelPersonalizado9.Location = new System.Drawing.Point(535, 584);
            this.panelPersonalizado9.Size = new System.Drawing.Size(10, 48);
            this.panelPersonalizado9.Visible = false;
            this.panelPersonalizado9.Name = "panelPersonalizado9";
            this.panelPersonalizado9.TabIndex = 91;
            // 
            // panelPersonalizado10
            // 
            this.panelPersonalizado10.Location = new System.Drawing.Point(550, 584);
            this.panelPersonalizado10.Size = new System.Drawing.Size(10, 48);
            this.panelPersonalizado10.Visible = false;
            this.panelPersonalizado10.Name = "panelPersonalizado10";
            this.panelPersonalizado10.TabIndex = 92;
            // 
            // panelPersonalizado19
            // 
            this.panelPersonalizado19.Location = new System.Drawing.Point(565, 584);
            this.panelPersonalizado19.Size = new System.Drawing.Size(10, 48);
            this.panelPersonalizado19.Visible = false;
            this.panelPersonalizado19.Name = "panelPersonalizado19";
            this.panelPersonalizado19.TabIndex = 93;
            // 
            // panelPersonalizado21
            // 
            this.panelPersonalizado21.Location = new System.Drawing.Point(580, 584);
            this.panelPersonalizado21.Size = new System.Drawing.Size(10, 48);
            this.panelPersonalizado21.Visible = false;
            this.panelPersonalizado21.Name = "panelPersonalizado21";
            this.panelPersonalizado21.TabIndex = 94;
            // 
            // pnlLegendaCustos
            // 
            this.pnlLegendaCustos.Controls.Add(this.lblLegendaIgual);
            this.pnlLegendaCustos.Controls.Add(this.lblLegendaMenor);
            this.pnlLegendaCustos.Controls.Add(this.lblLegendaMaior);
            this.pnlLegendaCustos.Location = new System.Drawing.Point(600, 584);
            this.pnlLegendaCustos.Size = new System.Drawing.Size(330, 24);
            this.pnlLegendaCustos.Name = "pnlLegendaCustos";
            this.pnlLegendaCustos.TabIndex = 95;
            // 
            // lblLegendaMaior
            // 
            this.lblLegendaMaior.Text = "Custo maior";
            this.lblLegendaMaior.AutoSize = true;
            this.lblLegendaMaior.ForeColor = System.Drawing.Color.Red;
            this.lblLegendaMaior.Name = "lblLegendaMaior";
            this.lblLegendaMaior.TabIndex = 96;
            // 
            // lblLegendaMenor
            // 
            this.lblLegendaMenor.Text = "Custo menor";
            this.lblLegendaMenor.AutoSize = true;
            this.lblLegendaMenor.ForeColor = System.Drawing.Color.Green;
            this.lblLegendaMenor.Name = "lblLegendaMenor";
            this.lblLegendaMenor.TabIndex = 97;
            // 
            // lblLegendaIgual
            // 
            this.lblLegendaIgual.Text = "Custo igual";
            this.lblLegendaIgual.AutoSize = true;
            this.lblLegendaIgual.ForeColor = System.Drawing.Color.Black;
            this.lblLegendaIgual.Name = "lblLegendaIgual";
            this.lblLegendaIgual.TabIndex = 98;
            // 
            // pnlIndicadorCusto
            // 
            this.pnlIndicadorCusto.Location = new System.Drawing.Point(600, 610);
            this.pnlIndicadorCusto.Size = new System.Drawing.Size(16, 16);
            this.pnlIndicadorCusto.BackColor = System.Drawing.Color.Gray;
            this.pnlIndicadorCusto.Name = "pnlIndicadorCusto";
            this.pnlIndicadorCusto.TabIndex = 99;
            // 
            // lblDescricaoCusto
            // 
            this.lblDescricaoCusto.Location = new System.Drawing.Point(620, 612);
            this.lblDescricaoCusto.Text = "Custo da nota comparado ao custo atual";
            this.lblDescricaoCusto.AutoSize = true;
            this.lblDescricaoCusto.Name = "lblDescricaoCusto";
            this.lblDescricaoCusto.TabIndex = 100;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel7,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel8,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel9,
            this.toolUsuariodata});
            this.statusStrip1.Location = new System.Drawing.Point(0, 640);
            this.statusStrip1.Size = new System.Drawing.Size(1100, 22);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 101;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Text = "F2";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Text = "Localizar";
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Text = "F3";
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // toolStripStatusLabel7
            // 
            this.toolStripStatusLabel7.Text = "Gravar";
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Text = "F4";
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            // 
            // toolStripStatusLabel8
            // 
            this.toolStripStatusLabel8.Text = "Imprimir";
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Text = "F6";
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Text = "Excluir";
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            // 
            // toolStripStatusLabel9
            // 
            this.toolStripStatusLabel9.Text = "|";
            this.toolStripStatusLabel9.Name = "toolStripStatusLabel9";
            // 
            // toolUsuariodata
            // 
            this.toolUsuariodata.Text = "";
            this.toolUsuariodata.Name = "toolUsuariodata";
            // 
            // EntradaMercadoria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 662);
            this.MainMenuStrip = this.menuStrip1;
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Entrada de Mercadoria";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lblDescricaoCusto);
            this.Controls.Add(this.pnlIndicadorCusto);
            this.Controls.Add(this.pnlLegendaCustos);
            this.Controls.Add(this.panelPersonalizado21);
            this.Controls.Add(this.panelPersonalizado19);
            this.Controls.Add(this.panelPersonalizado10);
            this.Controls.Add(this.panelPersonalizado9);
            this.Controls.Add(this.panelPersonalizado8);
            this.Controls.Add(this.panelPersonalizado7);
            this.Controls.Add(this.panelPersonalizado6);
            this.Controls.Add(this.panelPersonalizado5);
            this.Controls.Add(this.panelPersonalizado4);
            this.Controls.Add(this.panelPersonalizado3);
            this.Controls.Add(this.panelPersonalizado2);
            this.Controls.Add(this.panelPersonalizado1);
            this.Controls.Add(this.dgvProduto);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "EntradaMercadoria";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EntradaMercadoria_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EntradaMercadoria_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EntradaMercadoria_KeyPress);
            this.Load += new System.EventHandler(this.EntradaMercadoria_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlIndicadorCusto.ResumeLayout(false);
            this.pnlIndicadorCusto.PerformLayout();
            this.pnlLegendaCustos.ResumeLayout(false);
            this.pnlLegendaCustos.PerformLayout();
            this.panelPersonalizado21.ResumeLayout(false);
            this.panelPersonalizado21.PerformLayout();
            this.panelPersonalizado19.ResumeLayout(false);
            this.panelPersonalizado19.PerformLayout();
            this.panelPersonalizado10.ResumeLayout(false);
            this.panelPersonalizado10.PerformLayout();
            this.panelPersonalizado9.ResumeLayout(false);
            this.panelPersonalizado9.PerformLayout();
            this.panelPersonalizado8.ResumeLayout(false);
            this.panelPersonalizado8.PerformLayout();
            this.panelPersonalizado7.ResumeLayout(false);
            this.panelPersonalizado7.PerformLayout();
            this.panelPersonalizado6.ResumeLayout(false);
            this.panelPersonalizado6.PerformLayout();
            this.panelPersonalizado5.ResumeLayout(false);
            this.panelPersonalizado5.PerformLayout();
            this.panelPersonalizado4.ResumeLayout(false);
            this.panelPersonalizado4.PerformLayout();
            this.panelPersonalizado3.ResumeLayout(false);
            this.panelPersonalizado3.PerformLayout();
            this.panelPersonalizado2.ResumeLayout(false);
            this.panelPersonalizado2.PerformLayout();
            this.panelPersonalizado1.ResumeLayout(false);
            this.panelPersonalizado1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduto)).EndInit();
            this.groupValidade.ResumeLayout(false);
            this.groupValidade.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panelAlterandoItem.ResumeLayout(false);
            this.panelAlterandoItem.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picXmlIcon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
