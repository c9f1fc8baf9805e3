/*
 * Builds the label form's controls; the toolbar, the buttons and the F3 and F10 menu shortcuts
 * share click handlers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data.OleDb;
using ACBrLib.PosPrinter;

namespace Principal
{
    public partial class EmissaoEtiqueta : Form
    {
        /// <summary>
        /// Layout is suspended before any property is set and resumed at the end, so controls are
        /// arranged once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmissaoEtiqueta));
            panel7 = new Panel();
            cmbUsuario = new ComboBox();
            label7 = new Label();
            groupBox1 = new GroupBox();
            txbDescricaoEtiqueta = new TextBox();
            label17 = new Label();
            txbCodigo = new TextBox();
            label5 = new Label();
            label3 = new Label();
            label9 = new Label();
            cmbModeloEtiqueta = new ComboBox();
            dgvProduto = new DataGridView();
            Itens = new DataGridViewTextBoxColumn();
            CodProd = new DataGridViewTextBoxColumn();
            Produto = new DataGridViewTextBoxColumn();
            Resumido = new DataGridViewTextBoxColumn();
            Un = new DataGridViewTextBoxColumn();
            PrecoUnit = new DataGridViewTextBoxColumn();
            PrPromocao = new DataGridViewTextBoxColumn();
            PrGelado = new DataGridViewTextBoxColumn();
            CodFabricante = new DataGridViewTextBoxColumn();
            DiasValidade = new DataGridViewTextBoxColumn();
            PrVEndaPrazo = new DataGridViewTextBoxColumn();
            panel1 = new Panel();
            txbBuscaProduto = new TextBox();
            txbQuantidade = new txtInteiro();
            txbNomeProduto = new TextBox();
            btnInserir = new Button();
            label2 = new Label();
            label1 = new Label();
            txbCodProduto = new TextBox();
            label36 = new Label();
            lblQuantidade = new Label();
            btnImprimir = new Button();
            btnSalvar = new Button();
            toolStrip1 = new ToolStrip();
            toolGravar = new ToolStripButton();
            toolBuscar = new ToolStripButton();
            toolExcluir = new ToolStripButton();
            toolLimpar = new ToolStripButton();
            menuStrip1 = new MenuStrip();
            menuToolStripMenuItem = new ToolStripMenuItem();
            excluirToolStripMenuItem = new ToolStripMenuItem();
            buscarVendaToolStripMenuItem = new ToolStripMenuItem();
            sairToolStripMenuItem = new ToolStripMenuItem();
            gravarToolStripMenuItem = new ToolStripMenuItem();
            imprimirToolStripMenuItem = new ToolStripMenuItem();
            escolherEtiquetaToolStripMenuItem = new ToolStripMenuItem();
            importarToolStripMenuItem = new ToolStripMenuItem();
            entradaDeMercadoriaToolStripMenuItem = new ToolStripMenuItem();
            todosOsProdutosToolStripMenuItem = new ToolStripMenuItem();
            produtosEmPromoçãoToolStripMenuItem = new ToolStripMenuItem();
            todosOsProdutosComEstoqueToolStripMenuItem = new ToolStripMenuItem();
            panel3 = new Panel();
            label13 = new Label();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            toolStripStatusLabel6 = new ToolStripStatusLabel();
            toolStripStatusLabel2 = new ToolStripStatusLabel();
            toolStripStatusLabel7 = new ToolStripStatusLabel();
            toolStripStatusLabel3 = new ToolStripStatusLabel();
            toolStripStatusLabel8 = new ToolStripStatusLabel();
            toolStripStatusLabel4 = new ToolStripStatusLabel();
            toolStripStatusLabel5 = new ToolStripStatusLabel();
            toolUsuariodata = new ToolStripStatusLabel();
            previaImpressao = new PrintPreviewDialog();
            dgvConfiguracaoImpressora = new GroupBox();
            label16 = new Label();
            numericUpDownCopias = new NumericUpDown();
            label10 = new Label();
            cmbPageCode = new ComboBox();
            label4 = new Label();
            cbbPortas = new ComboBox();
            label6 = new Label();
            comboBoxBackFeed = new ComboBox();
            label8 = new Label();
            comboBoxDPI = new ComboBox();
            checkBoxLimparMemoria = new CheckBox();
            label11 = new Label();
            numericUpDownAvancoEtq = new NumericUpDown();
            label12 = new Label();
            numericUpDownVelocidade = new NumericUpDown();
            label14 = new Label();
            numericUpDownTemperatura = new NumericUpDown();
            label15 = new Label();
            comboBoxModelo = new ComboBox();
            panel2 = new Panel();
            panel7.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvProduto).BeginInit();
            panel1.SuspendLayout();
            toolStrip1.SuspendLayout();
            menuStrip1.SuspendLayout();
            panel3.SuspendLayout();
            statusStrip1.SuspendLayout();
            dgvConfiguracaoImpressora.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownCopias).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAvancoEtq).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownVelocidade).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownTemperatura).BeginInit();
            SuspendLayout();
            // 
            // panel7
            // 
            panel7.BackColor = Color.FromArgb(1, 150, 170);
            panel7.Controls.Add(cmbUsuario);
            panel7.Controls.Add(label7);
            panel7.Controls.Add(groupBox1);
            panel7.Location = new Point(21, 30);
            panel7.Name = "panel7";
            panel7.Size = new Size(711, 61);
            panel7.TabIndex = 0;
            // 
            // cmbUsuario
            // 
            cmbUsuario.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbUsuario.FormattingEnabled = true;
            cmbUsuario.Items.AddRange(new object[] { "UN", "PC", "GL", "LT", "LA", "TO", "CX", "FD", "KG", "MT" });
            cmbUsuario.Location = new Point(591, 19);
            cmbUsuario.Name = "cmbUsuario";
            cmbUsuario.RightToLeft = RightToLeft.No;
            cmbUsuario.Size = new Size(111, 21);
            cmbUsuario.TabIndex = 608;
            cmbUsuario.SelectedIndexChanged += cmbUsuario_SelectedIndexChanged;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Microsoft Sans Serif", 8.25F);
            label7.ForeColor = Color.White;
            label7.Location = new Point(542, 22);
            label7.Name = "label7";
            label7.Size = new Size(43, 13);
            label7.TabIndex = 609;
            label7.Text = "Usuário";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(txbDescricaoEtiqueta);
            groupBox1.Controls.Add(label17);
            groupBox1.Controls.Add(txbCodigo);
            groupBox1.Controls.Add(label5);
            groupBox1.ForeColor = Color.White;
            groupBox1.Location = new Point(9, 5);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(520, 50);
            groupBox1.TabIndex = 610;
            groupBox1.TabStop = false;
            groupBox1.Text = "Utilize estes campos somente para gravar etiqueta";
            // 
            // txbDescricaoEtiqueta
            // 
            txbDescricaoEtiqueta.BackColor = SystemColors.Window;
            txbDescricaoEtiqueta.CharacterCasing = CharacterCasing.Upper;
            txbDescricaoEtiqueta.Font = new Font("Microsoft Sans Serif", 8.25F);
            txbDescricaoEtiqueta.Location = new Point(165, 22);
            txbDescricaoEtiqueta.MaxLength = 150;
            txbDescricaoEtiqueta.Name = "txbDescricaoEtiqueta";
            txbDescricaoEtiqueta.Size = new Size(349, 20);
            txbDescricaoEtiqueta.TabIndex = 2;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.ForeColor = SystemColors.Control;
            label17.Location = new Point(109, 25);
            label17.Name = "label17";
            label17.Size = new Size(55, 13);
            label17.TabIndex = 100;
            label17.Text = "Descrição";
            // 
            // txbCodigo
            // 
            txbCodigo.CharacterCasing = CharacterCasing.Upper;
            txbCodigo.Location = new Point(53, 22);
            txbCodigo.Name = "txbCodigo";
            txbCodigo.Size = new Size(53, 20);
            txbCodigo.TabIndex = 1;
            txbCodigo.KeyDown += txbCodigo_KeyDown;
            txbCodigo.Leave += txbCodigo_Leave;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = SystemColors.Control;
            label5.Location = new Point(13, 25);
            label5.Name = "label5";
            label5.Size = new Size(40, 13);
            label5.TabIndex = 100;
            label5.Text = "Código";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = Color.Black;
            label3.Location = new Point(497, 11);
            label3.Name = "label3";
            label3.Size = new Size(208, 13);
            label3.TabIndex = 102;
            label3.Text = "Descrição obrigatória somente para salvar!";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.ForeColor = Color.Black;
            label9.Location = new Point(323, 480);
            label9.Name = "label9";
            label9.Size = new Size(84, 13);
            label9.TabIndex = 104;
            label9.Text = "Modelo Etiqueta";
            // 
            // cmbModeloEtiqueta
            // 
            cmbModeloEtiqueta.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbModeloEtiqueta.FormattingEnabled = true;
            cmbModeloEtiqueta.Location = new Point(413, 476);
            cmbModeloEtiqueta.Name = "cmbModeloEtiqueta";
            cmbModeloEtiqueta.RightToLeft = RightToLeft.No;
            cmbModeloEtiqueta.Size = new Size(302, 21);
            cmbModeloEtiqueta.TabIndex = 103;
            cmbModeloEtiqueta.SelectedIndexChanged += cmbModeloEtiqueta_SelectedIndexChanged;
            cmbModeloEtiqueta.Click += cmbModeloEtiqueta_Click;
            // 
            // dgvProduto
            // 
            dgvProduto.AllowUserToAddRows = false;
            dgvProduto.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvProduto.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvProduto.BackgroundColor = SystemColors.ButtonHighlight;
            dgvProduto.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvProduto.Columns.AddRange(new DataGridViewColumn[] { Itens, CodProd, Produto, Resumido, Un, PrecoUnit, PrPromocao, PrGelado, CodFabricante, DiasValidade, PrVEndaPrazo });
            dgvProduto.Location = new Point(21, 165);
            dgvProduto.MultiSelect = false;
            dgvProduto.Name = "dgvProduto";
            dgvProduto.ReadOnly = true;
            dgvProduto.RowHeadersVisible = false;
            dgvProduto.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvProduto.Size = new Size(859, 304);
            dgvProduto.TabIndex = 223;
            dgvProduto.RowsRemoved += dgvProduto_RowsRemoved;
            // 
            // Itens
            // 
            Itens.HeaderText = "Itens";
            Itens.Name = "Itens";
            Itens.ReadOnly = true;
            Itens.Width = 55;
            // 
            // CodProd
            // 
            CodProd.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            CodProd.HeaderText = "Cod";
            CodProd.Name = "CodProd";
            CodProd.ReadOnly = true;
            CodProd.Resizable = DataGridViewTriState.False;
            CodProd.Width = 50;
            // 
            // Produto
            // 
            Produto.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Produto.HeaderText = "Produto";
            Produto.Name = "Produto";
            Produto.ReadOnly = true;
            Produto.Resizable = DataGridViewTriState.False;
            Produto.Width = 300;
            // 
            // Resumido
            // 
            Resumido.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Resumido.HeaderText = "Resumido";
            Resumido.Name = "Resumido";
            Resumido.ReadOnly = true;
            Resumido.Width = 150;
            // 
            // Un
            // 
            Un.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Un.HeaderText = "UN";
            Un.Name = "Un";
            Un.ReadOnly = true;
            Un.Resizable = DataGridViewTriState.False;
            Un.Width = 30;
            // 
            // PrecoUnit
            // 
            PrecoUnit.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            PrecoUnit.HeaderText = "Pr Vend";
            PrecoUnit.Name = "PrecoUnit";
            PrecoUnit.ReadOnly = true;
            PrecoUnit.Resizable = DataGridViewTriState.False;
            PrecoUnit.Width = 93;
            // 
            // PrPromocao
            // 
            PrPromocao.HeaderText = "Pr Promoção";
            PrPromocao.Name = "PrPromocao";
            PrPromocao.ReadOnly = true;
            PrPromocao.Width = 86;
            // 
            // PrGelado
            // 
            PrGelado.HeaderText = "Pr Gelado";
            PrGelado.Name = "PrGelado";
            PrGelado.ReadOnly = true;
            PrGelado.Width = 73;
            // 
            // CodFabricante
            // 
            CodFabricante.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            CodFabricante.HeaderText = "Fabricante";
            CodFabricante.Name = "CodFabricante";
            CodFabricante.ReadOnly = true;
            // 
            // DiasValidade
            // 
            DiasValidade.HeaderText = "Dias Validade";
            DiasValidade.Name = "DiasValidade";
            DiasValidade.ReadOnly = true;
            DiasValidade.Width = 89;
            // 
            // PrVEndaPrazo
            // 
            PrVEndaPrazo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            PrVEndaPrazo.HeaderText = "Pr Venda Prazo";
            PrVEndaPrazo.Name = "PrVEndaPrazo";
            PrVEndaPrazo.ReadOnly = true;
            PrVEndaPrazo.Width = 130;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(1, 150, 170);
            panel1.Controls.Add(txbBuscaProduto);
            panel1.Controls.Add(txbQuantidade);
            panel1.Controls.Add(txbNomeProduto);
            panel1.Controls.Add(btnInserir);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(txbCodProduto);
            panel1.Location = new Point(21, 97);
            panel1.Name = "panel1";
            panel1.Size = new Size(711, 62);
            panel1.TabIndex = 3;
            // 
            // txbBuscaProduto
            // 
            txbBuscaProduto.BackColor = SystemColors.Window;
            txbBuscaProduto.CharacterCasing = CharacterCasing.Upper;
            txbBuscaProduto.Font = new Font("Microsoft Sans Serif", 8.25F);
            txbBuscaProduto.Location = new Point(62, 10);
            txbBuscaProduto.Name = "txbBuscaProduto";
            txbBuscaProduto.Size = new Size(233, 20);
            txbBuscaProduto.TabIndex = 4;
            txbBuscaProduto.KeyDown += txbBuscaProduto_KeyDown;
            // 
            // txbQuantidade
            // 
            txbQuantidade.Location = new Point(475, 32);
            txbQuantidade.Name = "txbQuantidade";
            txbQuantidade.Size = new Size(78, 20);
            txbQuantidade.TabIndex = 5;
            txbQuantidade.TextAlign = HorizontalAlignment.Right;
            // 
            // txbNomeProduto
            // 
            txbNomeProduto.BackColor = Color.White;
            txbNomeProduto.CharacterCasing = CharacterCasing.Upper;
            txbNomeProduto.Enabled = false;
            txbNomeProduto.Font = new Font("Microsoft Sans Serif", 8.25F);
            txbNomeProduto.Location = new Point(134, 32);
            txbNomeProduto.Name = "txbNomeProduto";
            txbNomeProduto.Size = new Size(307, 20);
            txbNomeProduto.TabIndex = 4;
            txbNomeProduto.KeyDown += txbNomeProduto_KeyDown;
            txbNomeProduto.Leave += txbNomeProduto_Leave;
            // 
            // btnInserir
            // 
            btnInserir.Location = new Point(565, 31);
            btnInserir.Name = "btnInserir";
            btnInserir.Size = new Size(75, 23);
            btnInserir.TabIndex = 6;
            btnInserir.Text = "Inserir";
            btnInserir.UseVisualStyleBackColor = true;
            btnInserir.Click += btnInserir_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = SystemColors.Control;
            label2.Location = new Point(447, 36);
            label2.Name = "label2";
            label2.Size = new Size(24, 13);
            label2.TabIndex = 100;
            label2.Text = "Qtd";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = SystemColors.Control;
            label1.Location = new Point(14, 13);
            label1.Name = "label1";
            label1.Size = new Size(44, 13);
            label1.TabIndex = 100;
            label1.Text = "Produto";
            // 
            // txbCodProduto
            // 
            txbCodProduto.BackColor = SystemColors.GradientActiveCaption;
            txbCodProduto.CharacterCasing = CharacterCasing.Upper;
            txbCodProduto.Enabled = false;
            txbCodProduto.Location = new Point(62, 32);
            txbCodProduto.Name = "txbCodProduto";
            txbCodProduto.Size = new Size(73, 20);
            txbCodProduto.TabIndex = 4;
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.BackColor = Color.Transparent;
            label36.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label36.ForeColor = Color.Black;
            label36.Location = new Point(17, 472);
            label36.Name = "label36";
            label36.Size = new Size(60, 24);
            label36.TabIndex = 228;
            label36.Text = "Itens:";
            // 
            // lblQuantidade
            // 
            lblQuantidade.AutoSize = true;
            lblQuantidade.BackColor = Color.Transparent;
            lblQuantidade.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            lblQuantidade.ForeColor = Color.Black;
            lblQuantidade.Location = new Point(78, 472);
            lblQuantidade.Name = "lblQuantidade";
            lblQuantidade.Size = new Size(25, 25);
            lblQuantidade.TabIndex = 227;
            lblQuantidade.Text = "0";
            // 
            // btnImprimir
            // 
            btnImprimir.BackColor = Color.Navy;
            btnImprimir.FlatStyle = FlatStyle.Flat;
            btnImprimir.ForeColor = Color.White;
            btnImprimir.Location = new Point(721, 475);
            btnImprimir.Name = "btnImprimir";
            btnImprimir.Size = new Size(159, 23);
            btnImprimir.TabIndex = 229;
            btnImprimir.Text = "Imprimir (F10)";
            btnImprimir.UseVisualStyleBackColor = false;
            btnImprimir.Click += btnImprimir_Click;
            // 
            // btnSalvar
            // 
            btnSalvar.BackColor = Color.Navy;
            btnSalvar.FlatStyle = FlatStyle.Flat;
            btnSalvar.ForeColor = Color.White;
            btnSalvar.Location = new Point(142, 475);
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Size = new Size(171, 23);
            btnSalvar.TabIndex = 230;
            btnSalvar.Text = "Salvar para Imprimir Depois (F3)";
            btnSalvar.UseVisualStyleBackColor = false;
            btnSalvar.Click += gravarToolStripMenuItem_Click;
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = Color.Transparent;
            toolStrip1.Dock = DockStyle.None;
            toolStrip1.ImageScalingSize = new Size(16, 17);
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolGravar, toolBuscar, toolExcluir, toolLimpar });
            toolStrip1.Location = new Point(1, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = ToolStripRenderMode.Professional;
            toolStrip1.Size = new Size(143, 25);
            toolStrip1.TabIndex = 238;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolGravar
            // 
            toolGravar.BackgroundImage = (Image)resources.GetObject("toolGravar.BackgroundImage");
            toolGravar.BackgroundImageLayout = ImageLayout.Zoom;
            toolGravar.DisplayStyle = ToolStripItemDisplayStyle.None;
            toolGravar.Image = (Image)resources.GetObject("toolGravar.Image");
            toolGravar.ImageTransparentColor = Color.Magenta;
            toolGravar.Margin = new Padding(5, 1, 1, 1);
            toolGravar.Name = "toolGravar";
            toolGravar.Size = new Size(23, 23);
            toolGravar.Text = "toolStripButton1";
            toolGravar.ToolTipText = "Gravar";
            toolGravar.Click += gravarToolStripMenuItem_Click;
            // 
            // toolBuscar
            // 
            toolBuscar.BackgroundImage = (Image)resources.GetObject("toolBuscar.BackgroundImage");
            toolBuscar.BackgroundImageLayout = ImageLayout.Zoom;
            toolBuscar.DisplayStyle = ToolStripItemDisplayStyle.None;
            toolBuscar.Image = (Image)resources.GetObject("toolBuscar.Image");
            toolBuscar.ImageTransparentColor = Color.Magenta;
            toolBuscar.Margin = new Padding(10, 1, 1, 1);
            toolBuscar.Name = "toolBuscar";
            toolBuscar.Size = new Size(23, 23);
            toolBuscar.Text = "toolStripButton2";
            toolBuscar.ToolTipText = "Buscar";
            toolBuscar.Click += buscarVendaToolStripMenuItem_Click;
            // 
            // toolExcluir
            // 
            toolExcluir.BackgroundImage = (Image)resources.GetObject("toolExcluir.BackgroundImage");
            toolExcluir.BackgroundImageLayout = ImageLayout.Zoom;
            toolExcluir.DisplayStyle = ToolStripItemDisplayStyle.None;
            toolExcluir.Image = (Image)resources.GetObject("toolExcluir.Image");
            toolExcluir.ImageTransparentColor = Color.Magenta;
            toolExcluir.Margin = new Padding(10, 1, 1, 1);
            toolExcluir.Name = "toolExcluir";
            toolExcluir.Size = new Size(23, 23);
            toolExcluir.Text = "toolStripButton3";
            toolExcluir.ToolTipText = "Excluir";
            toolExcluir.Click += excluirToolStripMenuItem_Click;
            // 
            // toolLimpar
            // 
            toolLimpar.BackgroundImage = (Image)resources.GetObject("toolLimpar.BackgroundImage");
            toolLimpar.BackgroundImageLayout = ImageLayout.Zoom;
            toolLimpar.DisplayStyle = ToolStripItemDisplayStyle.None;
            toolLimpar.Image = (Image)resources.GetObject("toolLimpar.Image");
            toolLimpar.ImageTransparentColor = Color.Magenta;
            toolLimpar.Margin = new Padding(10, 1, 1, 1);
            toolLimpar.Name = "toolLimpar";
            toolLimpar.Size = new Size(23, 23);
            toolLimpar.Text = "toolStripButton4";
            toolLimpar.ToolTipText = "Limpar Tela";
            toolLimpar.Click += toolLimpar_Click;
            // 
            // menuStrip1
            // 
            menuStrip1.BackColor = Color.FromArgb(240, 254, 253);
            menuStrip1.Dock = DockStyle.None;
            menuStrip1.Items.AddRange(new ToolStripItem[] { menuToolStripMenuItem, importarToolStripMenuItem });
            menuStrip1.Location = new Point(150, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(129, 24);
            menuStrip1.TabIndex = 232;
            menuStrip1.Text = "menuStrip1";
            // 
            // menuToolStripMenuItem
            // 
            menuToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { excluirToolStripMenuItem, buscarVendaToolStripMenuItem, sairToolStripMenuItem, gravarToolStripMenuItem, imprimirToolStripMenuItem, escolherEtiquetaToolStripMenuItem });
            menuToolStripMenuItem.MergeAction = MergeAction.Replace;
            menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            menuToolStripMenuItem.Size = new Size(56, 20);
            menuToolStripMenuItem.Text = "Acesso";
            // 
            // excluirToolStripMenuItem
            // 
            excluirToolStripMenuItem.Name = "excluirToolStripMenuItem";
            excluirToolStripMenuItem.ShortcutKeys = Keys.F6;
            excluirToolStripMenuItem.Size = new Size(164, 22);
            excluirToolStripMenuItem.Text = "Excluir";
            excluirToolStripMenuItem.Click += excluirToolStripMenuItem_Click;
            // 
            // buscarVendaToolStripMenuItem
            // 
            buscarVendaToolStripMenuItem.Name = "buscarVendaToolStripMenuItem";
            buscarVendaToolStripMenuItem.ShortcutKeys = Keys.F2;
            buscarVendaToolStripMenuItem.Size = new Size(164, 22);
            buscarVendaToolStripMenuItem.Text = "Buscar ";
            buscarVendaToolStripMenuItem.Click += buscarVendaToolStripMenuItem_Click;
            // 
            // sairToolStripMenuItem
            // 
            sairToolStripMenuItem.Name = "sairToolStripMenuItem";
            sairToolStripMenuItem.ShortcutKeys = Keys.F1;
            sairToolStripMenuItem.Size = new Size(164, 22);
            sairToolStripMenuItem.Text = "Sair";
            // 
            // gravarToolStripMenuItem
            // 
            gravarToolStripMenuItem.Name = "gravarToolStripMenuItem";
            gravarToolStripMenuItem.ShortcutKeys = Keys.F3;
            gravarToolStripMenuItem.Size = new Size(164, 22);
            gravarToolStripMenuItem.Text = "Gravar";
            gravarToolStripMenuItem.Click += gravarToolStripMenuItem_Click;
            // 
            // imprimirToolStripMenuItem
            // 
            imprimirToolStripMenuItem.Name = "imprimirToolStripMenuItem";
            imprimirToolStripMenuItem.ShortcutKeys = Keys.F10;
            imprimirToolStripMenuItem.Size = new Size(164, 22);
            imprimirToolStripMenuItem.Text = "Imprimir";
            imprimirToolStripMenuItem.Click += btnImprimir_Click;
            // 
            // escolherEtiquetaToolStripMenuItem
            // 
            escolherEtiquetaToolStripMenuItem.Name = "escolherEtiquetaToolStripMenuItem";
            escolherEtiquetaToolStripMenuItem.Size = new Size(164, 22);
            escolherEtiquetaToolStripMenuItem.Text = "Escolher Etiqueta";
            escolherEtiquetaToolStripMenuItem.Click += escolherEtiquetaToolStripMenuItem_Click;
            // 
            // importarToolStripMenuItem
            // 
            importarToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { entradaDeMercadoriaToolStripMenuItem, todosOsProdutosToolStripMenuItem, produtosEmPromoçãoToolStripMenuItem, todosOsProdutosComEstoqueToolStripMenuItem });
            importarToolStripMenuItem.MergeAction = MergeAction.Replace;
            importarToolStripMenuItem.Name = "importarToolStripMenuItem";
            importarToolStripMenuItem.Size = new Size(65, 20);
            importarToolStripMenuItem.Text = "Importar";
            // 
            // entradaDeMercadoriaToolStripMenuItem
            // 
            entradaDeMercadoriaToolStripMenuItem.Name = "entradaDeMercadoriaToolStripMenuItem";
            entradaDeMercadoriaToolStripMenuItem.Size = new Size(244, 22);
            entradaDeMercadoriaToolStripMenuItem.Text = "Entrada de Mercadoria";
            entradaDeMercadoriaToolStripMenuItem.Click += entradaDeMercadoriaToolStripMenuItem_Click;
            // 
            // todosOsProdutosToolStripMenuItem
            // 
            todosOsProdutosToolStripMenuItem.Name = "todosOsProdutosToolStripMenuItem";
            todosOsProdutosToolStripMenuItem.Size = new Size(244, 22);
            todosOsProdutosToolStripMenuItem.Text = "Todos os Produtos";
            todosOsProdutosToolStripMenuItem.Click += todosOsProdutosToolStripMenuItem_Click;
            // 
            // produtosEmPromoçãoToolStripMenuItem
            // 
            produtosEmPromoçãoToolStripMenuItem.Name = "produtosEmPromoçãoToolStripMenuItem";
            produtosEmPromoçãoToolStripMenuItem.Size = new Size(244, 22);
            produtosEmPromoçãoToolStripMenuItem.Text = "Produtos em Promoção";
            produtosEmPromoçãoToolStripMenuItem.Click += produtosEmPromoçãoToolStripMenuItem_Click;
            // 
            // todosOsProdutosComEstoqueToolStripMenuItem
            // 
            todosOsProdutosComEstoqueToolStripMenuItem.Name = "todosOsProdutosComEstoqueToolStripMenuItem";
            todosOsProdutosComEstoqueToolStripMenuItem.Size = new Size(244, 22);
            todosOsProdutosComEstoqueToolStripMenuItem.Text = "Todos os Produtos com Estoque";
            todosOsProdutosComEstoqueToolStripMenuItem.Click += todosOsProdutosComEstoqueToolStripMenuItem_Click;
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(1, 150, 170);
            panel3.Controls.Add(label13);
            panel3.Dock = DockStyle.Right;
            panel3.Location = new Point(895, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(25, 580);
            panel3.TabIndex = 623;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            label13.ForeColor = Color.White;
            label13.Location = new Point(4, 179);
            label13.Name = "label13";
            label13.Size = new Size(17, 128);
            label13.TabIndex = 1;
            label13.Text = "E\r\nT\r\nI\r\nQ\r\nU\r\nE\r\nT\r\nA";
            label13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // statusStrip1
            // 
            statusStrip1.BackColor = Color.White;
            statusStrip1.Dock = DockStyle.None;
            statusStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripStatusLabel1,
            toolStripStatusLabel6,
            toolStripStatusLabel2,
            toolStripStatusLabel7,
            toolStripStatusLabel3,
            toolStripStatusLabel8,
            toolStripStatusLabel4,
            toolStripStatusLabel5,
            toolUsuariodata});
            statusStrip1.Location = new Point(1, 558);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(276, 22);
            statusStrip1.TabIndex = 624;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.ForeColor = Color.Black;
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(53, 17);
            toolStripStatusLabel1.Text = "F3 Salvar";
            // 
            // toolStripStatusLabel6
            // 
            toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            toolStripStatusLabel6.Size = new Size(10, 17);
            toolStripStatusLabel6.Text = "I";
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.ForeColor = Color.Black;
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Size = new Size(57, 17);
            toolStripStatusLabel2.Text = "F2 Buscar";
            // 
            // toolStripStatusLabel7
            // 
            toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            toolStripStatusLabel7.Size = new Size(10, 17);
            toolStripStatusLabel7.Text = "I";
            // 
            // toolStripStatusLabel3
            // 
            toolStripStatusLabel3.ForeColor = Color.Black;
            toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            toolStripStatusLabel3.Size = new Size(50, 17);
            toolStripStatusLabel3.Text = "F6 Exluir";
            // 
            // toolStripStatusLabel8
            // 
            toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            toolStripStatusLabel8.Size = new Size(10, 17);
            toolStripStatusLabel8.Text = "I";
            // 
            // toolStripStatusLabel4
            // 
            toolStripStatusLabel4.ForeColor = Color.Black;
            toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            toolStripStatusLabel4.Size = new Size(49, 17);
            toolStripStatusLabel4.Text = "ESC Sair";
            // 
            // toolStripStatusLabel5
            // 
            toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            toolStripStatusLabel5.Size = new Size(10, 17);
            toolStripStatusLabel5.Text = "I";
            // 
            // toolUsuariodata
            // 
            toolUsuariodata.Name = "toolUsuariodata";
            toolUsuariodata.Size = new Size(10, 17);
            toolUsuariodata.Text = ".";
            // 
            // previaImpressao
            // 
            previaImpressao.AutoScrollMargin = new Size(0, 0);
            previaImpressao.AutoScrollMinSize = new Size(0, 0);
            previaImpressao.ClientSize = new Size(400, 300);
            previaImpressao.Enabled = true;
            previaImpressao.Icon = (Icon)resources.GetObject("previaImpressao.Icon");
            previaImpressao.Name = "previaImpressao";
            previaImpressao.Visible = false;
            // 
            // dgvConfiguracaoImpressora
            // 
            dgvConfiguracaoImpressora.Controls.Add(label16);
            dgvConfiguracaoImpressora.Controls.Add(numericUpDownCopias);
            dgvConfiguracaoImpressora.Controls.Add(label10);
            dgvConfiguracaoImpressora.Controls.Add(cmbPageCode);
            dgvConfiguracaoImpressora.Controls.Add(label4);
            dgvConfiguracaoImpressora.Controls.Add(cbbPortas);
            dgvConfiguracaoImpressora.Controls.Add(label6);
            dgvConfiguracaoImpressora.Controls.Add(comboBoxBackFeed);
            dgvConfiguracaoImpressora.Controls.Add(label8);
            dgvConfiguracaoImpressora.Controls.Add(comboBoxDPI);
            dgvConfiguracaoImpressora.Controls.Add(checkBoxLimparMemoria);
            dgvConfiguracaoImpressora.Controls.Add(label11);
            dgvConfiguracaoImpressora.Controls.Add(numericUpDownAvancoEtq);
            dgvConfiguracaoImpressora.Controls.Add(label12);
            dgvConfiguracaoImpressora.Controls.Add(numericUpDownVelocidade);
            dgvConfiguracaoImpressora.Controls.Add(label14);
            dgvConfiguracaoImpressora.Controls.Add(numericUpDownTemperatura);
            dgvConfiguracaoImpressora.Controls.Add(label15);
            dgvConfiguracaoImpressora.Controls.Add(comboBoxModelo);
            dgvConfiguracaoImpressora.Location = new Point(21, 497);
            dgvConfiguracaoImpressora.Name = "dgvConfiguracaoImpressora";
            dgvConfiguracaoImpressora.Size = new Size(859, 62);
            dgvConfiguracaoImpressora.TabIndex = 625;
            dgvConfiguracaoImpressora.TabStop = false;
            dgvConfiguracaoImpressora.Text = "Configurações da Impressora";
            dgvConfiguracaoImpressora.Visible = false;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(757, 19);
            label16.Name = "label16";
            label16.Size = new Size(69, 13);
            label16.TabIndex = 18;
            label16.Text = "Nº de Copias";
            // 
            // numericUpDownCopias
            // 
            numericUpDownCopias.Location = new Point(760, 35);
            numericUpDownCopias.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownCopias.Name = "numericUpDownCopias";
            numericUpDownCopias.Size = new Size(47, 20);
            numericUpDownCopias.TabIndex = 17;
            numericUpDownCopias.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(658, 19);
            label10.Name = "label10";
            label10.Size = new Size(93, 13);
            label10.TabIndex = 15;
            label10.Text = "Pagina de Codígo";
            // 
            // cmbPageCode
            // 
            cmbPageCode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPageCode.FormattingEnabled = true;
            cmbPageCode.Location = new Point(661, 35);
            cmbPageCode.Name = "cmbPageCode";
            cmbPageCode.Size = new Size(90, 21);
            cmbPageCode.TabIndex = 16;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(6, 21);
            label4.Name = "label4";
            label4.Size = new Size(32, 13);
            label4.TabIndex = 14;
            label4.Text = "Porta";
            // 
            // cbbPortas
            // 
            cbbPortas.FormattingEnabled = true;
            cbbPortas.Location = new Point(9, 37);
            cbbPortas.Name = "cbbPortas";
            cbbPortas.Size = new Size(177, 21);
            cbbPortas.TabIndex = 13;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(495, 20);
            label6.Name = "label6";
            label6.Size = new Size(56, 13);
            label6.TabIndex = 11;
            label6.Text = "BackFeed";
            // 
            // comboBoxBackFeed
            // 
            comboBoxBackFeed.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxBackFeed.FormattingEnabled = true;
            comboBoxBackFeed.Location = new Point(498, 36);
            comboBoxBackFeed.Name = "comboBoxBackFeed";
            comboBoxBackFeed.Size = new Size(70, 21);
            comboBoxBackFeed.TabIndex = 12;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(341, 20);
            label8.Name = "label8";
            label8.Size = new Size(79, 13);
            label8.TabIndex = 9;
            label8.Text = "DPI Impressora";
            // 
            // comboBoxDPI
            // 
            comboBoxDPI.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDPI.FormattingEnabled = true;
            comboBoxDPI.Location = new Point(344, 36);
            comboBoxDPI.Name = "comboBoxDPI";
            comboBoxDPI.Size = new Size(76, 21);
            comboBoxDPI.TabIndex = 10;
            // 
            // checkBoxLimparMemoria
            // 
            checkBoxLimparMemoria.AutoSize = true;
            checkBoxLimparMemoria.Location = new Point(755, 5);
            checkBoxLimparMemoria.Name = "checkBoxLimparMemoria";
            checkBoxLimparMemoria.Size = new Size(100, 17);
            checkBoxLimparMemoria.TabIndex = 8;
            checkBoxLimparMemoria.Text = "Limpar Memoria";
            checkBoxLimparMemoria.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(571, 20);
            label11.Name = "label11";
            label11.Size = new Size(86, 13);
            label11.TabIndex = 7;
            label11.Text = "Avanço Etiqueta";
            // 
            // numericUpDownAvancoEtq
            // 
            numericUpDownAvancoEtq.Location = new Point(574, 36);
            numericUpDownAvancoEtq.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            numericUpDownAvancoEtq.Name = "numericUpDownAvancoEtq";
            numericUpDownAvancoEtq.Size = new Size(81, 20);
            numericUpDownAvancoEtq.TabIndex = 6;
            numericUpDownAvancoEtq.Value = new decimal(new int[] { 600, 0, 0, 0 });
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(423, 21);
            label12.Name = "label12";
            label12.Size = new Size(60, 13);
            label12.TabIndex = 5;
            label12.Text = "Velocidade";
            // 
            // numericUpDownVelocidade
            // 
            numericUpDownVelocidade.Location = new Point(426, 37);
            numericUpDownVelocidade.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            numericUpDownVelocidade.Minimum = new decimal(new int[] { 999, 0, 0, int.MinValue });
            numericUpDownVelocidade.Name = "numericUpDownVelocidade";
            numericUpDownVelocidade.Size = new Size(66, 20);
            numericUpDownVelocidade.TabIndex = 4;
            numericUpDownVelocidade.Value = new decimal(new int[] { 1, 0, 0, int.MinValue });
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(271, 21);
            label14.Name = "label14";
            label14.Size = new Size(67, 13);
            label14.TabIndex = 3;
            label14.Text = "Temperatura";
            // 
            // numericUpDownTemperatura
            // 
            numericUpDownTemperatura.Location = new Point(274, 37);
            numericUpDownTemperatura.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            numericUpDownTemperatura.Name = "numericUpDownTemperatura";
            numericUpDownTemperatura.Size = new Size(64, 20);
            numericUpDownTemperatura.TabIndex = 2;
            numericUpDownTemperatura.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(189, 21);
            label15.Name = "label15";
            label15.Size = new Size(42, 13);
            label15.TabIndex = 1;
            label15.Text = "Modelo";
            // 
            // comboBoxModelo
            // 
            comboBoxModelo.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxModelo.FormattingEnabled = true;
            comboBoxModelo.Location = new Point(192, 37);
            comboBoxModelo.Name = "comboBoxModelo";
            comboBoxModelo.Size = new Size(73, 21);
            comboBoxModelo.TabIndex = 1;
            // 
            // panel2
            // 
            panel2.BackgroundImage = (Image)resources.GetObject("panel2.BackgroundImage");
            panel2.BackgroundImageLayout = ImageLayout.Stretch;
            panel2.Location = new Point(738, 30);
            panel2.Name = "panel2";
            panel2.Size = new Size(142, 129);
            panel2.TabIndex = 611;
            // 
            // EmissaoEtiqueta
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(240, 254, 253);
            ClientSize = new Size(920, 580);
            Controls.Add(panel2);
            Controls.Add(dgvConfiguracaoImpressora);
            Controls.Add(statusStrip1);
            Controls.Add(panel3);
            Controls.Add(label3);
            Controls.Add(label9);
            Controls.Add(cmbModeloEtiqueta);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
            Controls.Add(btnSalvar);
            Controls.Add(btnImprimir);
            Controls.Add(label36);
            Controls.Add(lblQuantidade);
            Controls.Add(panel7);
            Controls.Add(dgvProduto);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            Name = "EmissaoEtiqueta";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Emissão de Etiqueta";
            FormClosing += EmissaoEtiqueta_FormClosing;
            Load += EmissaoEtiqueta_Load;
            KeyDown += EmissaoEtiqueta_KeyDown;
            KeyPress += EmissaoEtiqueta_KeyPress;
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvProduto).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            dgvConfiguracaoImpressora.ResumeLayout(false);
            dgvConfiguracaoImpressora.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownCopias).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAvancoEtq).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownVelocidade).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownTemperatura).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
