using System.Windows.Forms;

namespace Principal
{
    partial class CargaBalanca
    {
        System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private Panel panelTop;
        private Label lblSubtitulo;
        private Label lblTitulo;
        private Button btnGerarCarga;
        private Button btnImprimir;
        private Button btnAtualizarLista;
        private GroupBox groupModeloToledo;
        private RadioButton radioMGV5;
        private GroupBox groupBox1;
        private RadioButton radioFilizola;
        private RadioButton radioToledo;
        private Button btnProcurar;
        private TextBox txbCaminhoCarga;
        private Label label17;
        private Panel panelGrid;
        private Label lblTotalProdutos;
        private DataGridView dgvProdutos;
        private FolderBrowserDialog folderBrowserDialog1;
        private ToolTip toolTip1;
        private Button btnExportarExel;
        private DataGridViewTextBoxColumn CodBal;
        private DataGridViewTextBoxColumn PesoUnidade;
        private DataGridViewTextBoxColumn CodProduto;
        private DataGridViewTextBoxColumn Descricao;
        private DataGridViewTextBoxColumn DescricaoBal;
        private DataGridViewTextBoxColumn Valor;
        private DataGridViewTextBoxColumn Validade;
        private DataGridViewTextBoxColumn Secao;
        private ComboBox cmbSecao;
        private Label label7;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CargaBalanca));
            this.panelTop = new Panel();
            this.lblSubtitulo = new Label();
            this.lblTitulo = new Label();
            this.btnGerarCarga = new Button();
            this.btnImprimir = new Button();
            this.btnAtualizarLista = new Button();
            this.groupModeloToledo = new GroupBox();
            this.radioMGV5 = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.radioFilizola = new RadioButton();
            this.radioToledo = new RadioButton();
            this.btnProcurar = new Button();
            this.txbCaminhoCarga = new TextBox();
            this.label17 = new Label();
            this.panelGrid = new Panel();
            this.dgvProdutos = new DataGridView();
            this.lblTotalProdutos = new Label();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.toolTip1 = new ToolTip(this.components);
            this.btnExportarExel = new Button();
            this.CodBal = new DataGridViewTextBoxColumn();
            this.PesoUnidade = new DataGridViewTextBoxColumn();
            this.CodProduto = new DataGridViewTextBoxColumn();
            this.Descricao = new DataGridViewTextBoxColumn();
            this.DescricaoBal = new DataGridViewTextBoxColumn();
            this.Valor = new DataGridViewTextBoxColumn();
            this.Validade = new DataGridViewTextBoxColumn();
            this.Secao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbSecao = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            this.groupModeloToledo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutos)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panelTop.Controls.Add(this.cmbSecao);
            this.panelTop.Controls.Add(this.label7);
            this.panelTop.Controls.Add(this.lblSubtitulo);
            this.panelTop.Controls.Add(this.lblTitulo);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1006, 70);
            this.panelTop.TabIndex = 0;
            // 
            // lblSubtitulo
            // 
            this.lblSubtitulo.AutoSize = true;
            this.lblSubtitulo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
            this.lblSubtitulo.ForeColor = System.Drawing.Color.White;
            this.lblSubtitulo.Location = new System.Drawing.Point(18, 46);
            this.lblSubtitulo.Name = "lblSubtitulo";
            this.lblSubtitulo.Size = new System.Drawing.Size(317, 15);
            this.lblSubtitulo.TabIndex = 1;
            this.lblSubtitulo.Text = "Gerencie e exporte produtos para balanças Filizola e Toledo";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(15, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(251, 32);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "⚖ Carga de Balança";
            // 
            // btnGerarCarga
            // 
            this.btnGerarCarga.BackColor = System.Drawing.Color.FromArgb(39, 174, 96);
            this.btnGerarCarga.FlatAppearance.BorderSize = 0;
            this.btnGerarCarga.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(34, 153, 84);
            this.btnGerarCarga.FlatStyle = FlatStyle.Flat;
            this.btnGerarCarga.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnGerarCarga.ForeColor = System.Drawing.Color.White;
            this.btnGerarCarga.Location = new System.Drawing.Point(829, 532);
            this.btnGerarCarga.Name = "btnGerarCarga";
            this.btnGerarCarga.Size = new System.Drawing.Size(150, 38);
            this.btnGerarCarga.TabIndex = 2;
            this.btnGerarCarga.Text = "📤 Gerar Carga";
            this.toolTip1.SetToolTip(this.btnGerarCarga, "Exportar produtos para arquivo de carga da balança");
            this.btnGerarCarga.UseVisualStyleBackColor = false;
            this.btnGerarCarga.Click += new System.EventHandler(this.btnGerarCarga_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.BackColor = System.Drawing.Color.FromArgb(155, 89, 182);
            this.btnImprimir.FlatAppearance.BorderSize = 0;
            this.btnImprimir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(142, 68, 173);
            this.btnImprimir.FlatStyle = FlatStyle.Flat;
            this.btnImprimir.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimir.ForeColor = System.Drawing.Color.White;
            this.btnImprimir.Location = new System.Drawing.Point(683, 532);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(140, 38);
            this.btnImprimir.TabIndex = 1;
            this.btnImprimir.Text = "🖨 Imprimir";
            this.toolTip1.SetToolTip(this.btnImprimir, "Gerar relatório PDF de produtos");
            this.btnImprimir.UseVisualStyleBackColor = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnAtualizarLista
            // 
            this.btnAtualizarLista.BackColor = System.Drawing.Color.FromArgb(52, 152, 219);
            this.btnAtualizarLista.FlatAppearance.BorderSize = 0;
            this.btnAtualizarLista.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(41, 128, 185);
            this.btnAtualizarLista.FlatStyle = FlatStyle.Flat;
            this.btnAtualizarLista.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnAtualizarLista.ForeColor = System.Drawing.Color.White;
            this.btnAtualizarLista.Location = new System.Drawing.Point(537, 532);
            this.btnAtualizarLista.Name = "btnAtualizarLista";
            this.btnAtualizarLista.Size = new System.Drawing.Size(140, 38);
            this.btnAtualizarLista.TabIndex = 0;
            this.btnAtualizarLista.Text = "🔄 Atualizar";
            this.toolTip1.SetToolTip(this.btnAtualizarLista, "Atualizar lista de produtos");
            this.btnAtualizarLista.UseVisualStyleBackColor = false;
            this.btnAtualizarLista.Click += new System.EventHandler(this.btnAtualizarLista_Click);
            // 
            // groupModeloToledo
            // 
            this.groupModeloToledo.Controls.Add(this.radioMGV5);
            this.groupModeloToledo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.groupModeloToledo.ForeColor = System.Drawing.Color.FromArgb(52, 73, 94);
            this.groupModeloToledo.Location = new System.Drawing.Point(239, 532);
            this.groupModeloToledo.Name = "groupModeloToledo";
            this.groupModeloToledo.Size = new System.Drawing.Size(150, 38);
            this.groupModeloToledo.TabIndex = 3;
            this.groupModeloToledo.TabStop = false;
            this.groupModeloToledo.Text = "Modelo Toledo";
            this.groupModeloToledo.Visible = false;
            // 
            // radioMGV5
            // 
            this.radioMGV5.AutoSize = true;
            this.radioMGV5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
            this.radioMGV5.Location = new System.Drawing.Point(20, 15);
            this.radioMGV5.Name = "radioMGV5";
            this.radioMGV5.Size = new System.Drawing.Size(57, 19);
            this.radioMGV5.TabIndex = 0;
            this.radioMGV5.TabStop = true;
            this.radioMGV5.Text = "MGV5";
            this.toolTip1.SetToolTip(this.radioMGV5, "Modelo MGV5");
            this.radioMGV5.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioFilizola);
            this.groupBox1.Controls.Add(this.radioToledo);
            this.groupBox1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(52, 73, 94);
            this.groupBox1.Location = new System.Drawing.Point(13, 532);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 38);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Modelo da Balança";
            // 
            // radioFilizola
            // 
            this.radioFilizola.AutoSize = true;
            this.radioFilizola.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
            this.radioFilizola.Location = new System.Drawing.Point(20, 15);
            this.radioFilizola.Name = "radioFilizola";
            this.radioFilizola.Size = new System.Drawing.Size(61, 19);
            this.radioFilizola.TabIndex = 0;
            this.radioFilizola.TabStop = true;
            this.radioFilizola.Text = "Filizola";
            this.toolTip1.SetToolTip(this.radioFilizola, "Balança Filizola");
            this.radioFilizola.UseVisualStyleBackColor = true;
            // 
            // radioToledo
            // 
            this.radioToledo.AutoSize = true;
            this.radioToledo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
            this.radioToledo.Location = new System.Drawing.Point(130, 15);
            this.radioToledo.Name = "radioToledo";
            this.radioToledo.Size = new System.Drawing.Size(61, 19);
            this.radioToledo.TabIndex = 1;
            this.radioToledo.TabStop = true;
            this.radioToledo.Text = "Toledo";
            this.toolTip1.SetToolTip(this.radioToledo, "Balança Toledo");
            this.radioToledo.UseVisualStyleBackColor = true;
            this.radioToledo.CheckedChanged += new System.EventHandler(this.radioToledo_CheckedChanged);
            // 
            // btnProcurar
            // 
            this.btnProcurar.BackColor = System.Drawing.Color.FromArgb(52, 73, 94);
            this.btnProcurar.FlatAppearance.BorderSize = 0;
            this.btnProcurar.FlatStyle = FlatStyle.Flat;
            this.btnProcurar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnProcurar.ForeColor = System.Drawing.Color.White;
            this.btnProcurar.Location = new System.Drawing.Point(537, 502);
            this.btnProcurar.Name = "btnProcurar";
            this.btnProcurar.Size = new System.Drawing.Size(80, 26);
            this.btnProcurar.TabIndex = 1;
            this.btnProcurar.Text = "📁 ...";
            this.toolTip1.SetToolTip(this.btnProcurar, "Selecionar pasta de destino");
            this.btnProcurar.UseVisualStyleBackColor = false;
            this.btnProcurar.Click += new System.EventHandler(this.btnProcurar_Click);
            // 
            // txbCaminhoCarga
            // 
            this.txbCaminhoCarga.CharacterCasing = CharacterCasing.Upper;
            this.txbCaminhoCarga.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbCaminhoCarga.Location = new System.Drawing.Point(12, 502);
            this.txbCaminhoCarga.Name = "txbCaminhoCarga";
            this.txbCaminhoCarga.Size = new System.Drawing.Size(519, 25);
            this.txbCaminhoCarga.TabIndex = 0;
            this.toolTip1.SetToolTip(this.txbCaminhoCarga, "Informe o caminho onde os arquivos serão gerados");
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(52, 73, 94);
            this.label17.Location = new System.Drawing.Point(9, 484);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(137, 15);
            this.label17.TabIndex = 69;
            this.label17.Text = "Caminho de Exportação";
            // 
            // panelGrid
            // 
            this.panelGrid.BackColor = System.Drawing.Color.White;
            this.panelGrid.BorderStyle = BorderStyle.FixedSingle;
            this.panelGrid.Controls.Add(this.dgvProdutos);
            this.panelGrid.Location = new System.Drawing.Point(0, 76);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Padding = new Padding(10);
            this.panelGrid.Size = new System.Drawing.Size(979, 394);
            this.panelGrid.TabIndex = 3;
            // 
            // dgvProdutos
            // 
            this.dgvProdutos.AllowUserToAddRows = false;
            this.dgvProdutos.AllowUserToDeleteRows = false;
            this.dgvProdutos.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.dgvProdutos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProdutos.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dgvProdutos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProdutos.BackgroundColor = System.Drawing.Color.White;
            this.dgvProdutos.BorderStyle = BorderStyle.None;
            this.dgvProdutos.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvProdutos.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProdutos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProdutos.ColumnHeadersHeight = 40;
            this.dgvProdutos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProdutos.Columns.AddRange(new DataGridViewColumn[] {
            this.CodBal,
            this.PesoUnidade,
            this.CodProduto,
            this.Descricao,
            this.DescricaoBal,
            this.Valor,
            this.Validade,
            this.Secao});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(52, 73, 94);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(52, 152, 219);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProdutos.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProdutos.EnableHeadersVisualStyles = false;
            this.dgvProdutos.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgvProdutos.Location = new System.Drawing.Point(13, 13);
            this.dgvProdutos.MultiSelect = false;
            this.dgvProdutos.Name = "dgvProdutos";
            this.dgvProdutos.ReadOnly = true;
            this.dgvProdutos.RowHeadersVisible = false;
            this.dgvProdutos.RowHeadersWidth = 51;
            this.dgvProdutos.RowTemplate.Height = 30;
            this.dgvProdutos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProdutos.Size = new System.Drawing.Size(951, 350);
            this.dgvProdutos.TabIndex = 0;
            // 
            // lblTotalProdutos
            // 
            this.lblTotalProdutos.AutoSize = true;
            this.lblTotalProdutos.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotalProdutos.ForeColor = System.Drawing.Color.FromArgb(52, 73, 94);
            this.lblTotalProdutos.Location = new System.Drawing.Point(846, 486);
            this.lblTotalProdutos.Name = "lblTotalProdutos";
            this.lblTotalProdutos.Size = new System.Drawing.Size(117, 15);
            this.lblTotalProdutos.TabIndex = 1;
            this.lblTotalProdutos.Text = "Total de produtos: 0";
            // 
            // btnExportarExel
            // 
            this.btnExportarExel.BackColor = System.Drawing.Color.FromArgb(155, 89, 182);
            this.btnExportarExel.FlatAppearance.BorderSize = 0;
            this.btnExportarExel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(142, 68, 173);
            this.btnExportarExel.FlatStyle = FlatStyle.Flat;
            this.btnExportarExel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnExportarExel.ForeColor = System.Drawing.Color.White;
            this.btnExportarExel.Location = new System.Drawing.Point(395, 532);
            this.btnExportarExel.Name = "btnExportarExel";
            this.btnExportarExel.Size = new System.Drawing.Size(140, 38);
            this.btnExportarExel.TabIndex = 70;
            this.btnExportarExel.Text = "Exportar Excel";
            this.toolTip1.SetToolTip(this.btnExportarExel, "Gerar relatório PDF de produtos");
            this.btnExportarExel.UseVisualStyleBackColor = false;
            this.btnExportarExel.Click += new System.EventHandler(this.btnExportarExel_Click);
            // 
            // CodBal
            // 
            this.CodBal.FillWeight = 80F;
            this.CodBal.HeaderText = "Cód. Balança";
            this.CodBal.MinimumWidth = 6;
            this.CodBal.Name = "CodBal";
            this.CodBal.ReadOnly = true;
            // 
            // PesoUnidade
            // 
            this.PesoUnidade.FillWeight = 80F;
            this.PesoUnidade.HeaderText = "Tipo";
            this.PesoUnidade.MinimumWidth = 6;
            this.PesoUnidade.Name = "PesoUnidade";
            this.PesoUnidade.ReadOnly = true;
            // 
            // CodProduto
            // 
            this.CodProduto.FillWeight = 80F;
            this.CodProduto.HeaderText = "Cód. Produto";
            this.CodProduto.MinimumWidth = 6;
            this.CodProduto.Name = "CodProduto";
            this.CodProduto.ReadOnly = true;
            // 
            // Descricao
            // 
            this.Descricao.FillWeight = 200F;
            this.Descricao.HeaderText = "Descrição Completa";
            this.Descricao.MinimumWidth = 6;
            this.Descricao.Name = "Descricao";
            this.Descricao.ReadOnly = true;
            // 
            // DescricaoBal
            // 
            this.DescricaoBal.FillWeight = 150F;
            this.DescricaoBal.HeaderText = "Descrição Balança";
            this.DescricaoBal.MinimumWidth = 6;
            this.DescricaoBal.Name = "DescricaoBal";
            this.DescricaoBal.ReadOnly = true;
            // 
            // Valor
            // 
            this.Valor.FillWeight = 90F;
            this.Valor.HeaderText = "Preço";
            this.Valor.MinimumWidth = 6;
            this.Valor.Name = "Valor";
            this.Valor.ReadOnly = true;
            // 
            // Validade
            // 
            this.Validade.FillWeight = 70F;
            this.Validade.HeaderText = "Validade";
            this.Validade.Name = "Validade";
            this.Validade.ReadOnly = true;
            // 
            // Secao
            // 
            this.Secao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Secao.HeaderText = "Seção";
            this.Secao.Name = "Secao";
            this.Secao.ReadOnly = true;
            // 
            // cmbSecao
            // 
            this.cmbSecao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecao.FormattingEnabled = true;
            this.cmbSecao.Items.AddRange(new object[] {
            "UN",
            "PC",
            "GL",
            "LT",
            "LA",
            "TO",
            "CX",
            "FD",
            "KG",
            "MT"});
            this.cmbSecao.Location = new System.Drawing.Point(849, 24);
            this.cmbSecao.Name = "cmbSecao";
            this.cmbSecao.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSecao.Size = new System.Drawing.Size(116, 21);
            this.cmbSecao.TabIndex = 608;
            this.cmbSecao.SelectedIndexChanged += new System.EventHandler(this.cmbSecao_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(805, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 13);
            this.label7.TabIndex = 609;
            this.label7.Text = "Seção";
            // 
            // CargaBalanca
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.btnExportarExel);
            this.Controls.Add(this.btnProcurar);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.txbCaminhoCarga);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.groupModeloToledo);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.btnGerarCarga);
            this.Controls.Add(this.btnAtualizarLista);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblTotalProdutos);
            this.Controls.Add(this.btnImprimir);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1016, 639);
            this.Name = "CargaBalanca";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Carga de Balança - ObvaNo";
            this.Load += new System.EventHandler(this.CargaBalanca_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CargaBalanca_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CargaBalanca_KeyPress);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.groupModeloToledo.ResumeLayout(false);
            this.groupModeloToledo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
