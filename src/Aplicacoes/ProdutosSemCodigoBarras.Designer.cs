using System.Drawing;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    partial class ProdutosSemCodigoBarras
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel layoutPrincipal;
        private TableLayoutPanel layoutConteudo;
        private Panel panelTopo;
        private Label lblTitulo;
        private Label lblPesquisa;
        private TextBox txtPesquisa;
        private Panel panelLogoContainer;
        private Panel panelLogoMilafen;
        private Panel panelListaContainer;
        private Panel panelLista;
        private DataGridView dgvProdutos;
        private Panel panelRodape;
        private Label lblTotal;
        private Label lblRodape;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProdutosSemCodigoBarras));
            this.layoutPrincipal = new TableLayoutPanel();
            this.layoutConteudo = new TableLayoutPanel();
            this.panelTopo = new Panel();
            this.lblTitulo = new Label();
            this.lblPesquisa = new Label();
            this.txtPesquisa = new TextBox();
            this.panelLogoContainer = new Panel();
            this.panelLogoMilafen = new Panel();
            this.panelRodape = new Panel();
            this.lblTotal = new Label();
            this.lblRodape = new Label();
            this.panelListaContainer = new Panel();
            this.panelLista = new Panel();
            this.dgvProdutos = new DataGridView();
            this.layoutPrincipal.SuspendLayout();
            this.layoutConteudo.SuspendLayout();
            this.panelTopo.SuspendLayout();
            this.panelLogoContainer.SuspendLayout();
            this.panelRodape.SuspendLayout();
            this.panelListaContainer.SuspendLayout();
            this.panelLista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutos)).BeginInit();
            this.SuspendLayout();

            this.layoutPrincipal.BackColor = Color.FromArgb(21, 100, 148);
            this.layoutPrincipal.ColumnCount = 2;
            this.layoutPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32F));
            this.layoutPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 68F));
            this.layoutPrincipal.Controls.Add(this.layoutConteudo, 0, 0);
            this.layoutPrincipal.Controls.Add(this.panelListaContainer, 1, 0);
            this.layoutPrincipal.Dock = DockStyle.Fill;
            this.layoutPrincipal.Location = new Point(0, 0);
            this.layoutPrincipal.Margin = new Padding(0);
            this.layoutPrincipal.Name = "layoutPrincipal";
            this.layoutPrincipal.RowCount = 1;
            this.layoutPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.layoutPrincipal.Size = new Size(1280, 720);
            this.layoutPrincipal.TabIndex = 0;

            this.layoutConteudo.BackColor = Color.FromArgb(21, 100, 148);
            this.layoutConteudo.ColumnCount = 1;
            this.layoutConteudo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layoutConteudo.Controls.Add(this.panelTopo, 0, 0);
            this.layoutConteudo.Controls.Add(this.panelLogoContainer, 0, 1);
            this.layoutConteudo.Controls.Add(this.panelRodape, 0, 2);
            this.layoutConteudo.Dock = DockStyle.Fill;
            this.layoutConteudo.Location = new Point(0, 0);
            this.layoutConteudo.Margin = new Padding(0);
            this.layoutConteudo.Name = "layoutConteudo";
            this.layoutConteudo.RowCount = 3;
            this.layoutConteudo.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.layoutConteudo.RowStyles.Add(new RowStyle(SizeType.Percent, 55F));
            this.layoutConteudo.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
            this.layoutConteudo.Size = new Size(409, 720);
            this.layoutConteudo.TabIndex = 1;

            this.panelTopo.BackColor = Color.FromArgb(104, 156, 185);
            this.panelTopo.Controls.Add(this.lblTitulo);
            this.panelTopo.Controls.Add(this.lblPesquisa);
            this.panelTopo.Controls.Add(this.txtPesquisa);
            this.panelTopo.Dock = DockStyle.Fill;
            this.panelTopo.Location = new Point(0, 0);
            this.panelTopo.Margin = new Padding(0, 0, 0, 18);
            this.panelTopo.Name = "panelTopo";
            this.panelTopo.Padding = new Padding(22, 18, 22, 18);
            this.panelTopo.Size = new Size(409, 198);
            this.panelTopo.TabIndex = 2;

            this.lblTitulo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitulo.BackColor = Color.Transparent;
            this.lblTitulo.Font = new Font("Segoe UI Semibold", 22F, FontStyle.Bold);
            this.lblTitulo.ForeColor = Color.White;
            this.lblTitulo.Location = new Point(18, 18);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(373, 96);
            this.lblTitulo.TabIndex = 1;
            this.lblTitulo.Text = "Produtos sem código de barras";
            this.lblTitulo.TextAlign = ContentAlignment.MiddleCenter;

            this.lblPesquisa.AutoSize = true;
            this.lblPesquisa.BackColor = Color.Transparent;
            this.lblPesquisa.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold);
            this.lblPesquisa.ForeColor = Color.White;
            this.lblPesquisa.Location = new Point(24, 122);
            this.lblPesquisa.Name = "lblPesquisa";
            this.lblPesquisa.Size = new Size(78, 21);
            this.lblPesquisa.TabIndex = 3;
            this.lblPesquisa.Text = "Pesquisar";

            this.txtPesquisa.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPesquisa.BorderStyle = BorderStyle.None;
            this.txtPesquisa.CharacterCasing = CharacterCasing.Upper;
            this.txtPesquisa.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            this.txtPesquisa.Location = new Point(28, 149);
            this.txtPesquisa.Name = "txtPesquisa";
            this.txtPesquisa.Size = new Size(353, 32);
            this.txtPesquisa.TabIndex = 0;
            this.txtPesquisa.TextChanged += new System.EventHandler(this.txtPesquisa_TextChanged);
            this.txtPesquisa.KeyDown += new KeyEventHandler(this.txtPesquisa_KeyDown);

            this.panelLogoContainer.BackColor = Color.FromArgb(21, 100, 148);
            this.panelLogoContainer.Controls.Add(this.panelLogoMilafen);
            this.panelLogoContainer.Dock = DockStyle.Fill;
            this.panelLogoContainer.Location = new Point(0, 216);
            this.panelLogoContainer.Margin = new Padding(0);
            this.panelLogoContainer.Name = "panelLogoContainer";
            this.panelLogoContainer.Size = new Size(409, 396);
            this.panelLogoContainer.TabIndex = 4;

            this.panelLogoMilafen.Anchor = AnchorStyles.None;
            this.panelLogoMilafen.BackColor = Color.Transparent;
            this.panelLogoMilafen.BackgroundImageLayout = ImageLayout.Zoom;
            this.panelLogoMilafen.Location = new Point(54, 48);
            this.panelLogoMilafen.Name = "panelLogoMilafen";
            this.panelLogoMilafen.Size = new Size(300, 300);
            this.panelLogoMilafen.TabIndex = 5;
            this.panelLogoMilafen.Visible = false;

            this.panelRodape.BackColor = Color.FromArgb(21, 100, 148);
            this.panelRodape.Controls.Add(this.lblTotal);
            this.panelRodape.Controls.Add(this.lblRodape);
            this.panelRodape.Dock = DockStyle.Fill;
            this.panelRodape.Location = new Point(0, 612);
            this.panelRodape.Margin = new Padding(0);
            this.panelRodape.Name = "panelRodape";
            this.panelRodape.Padding = new Padding(22, 10, 22, 14);
            this.panelRodape.Size = new Size(409, 108);
            this.panelRodape.TabIndex = 6;

            this.lblTotal.Dock = DockStyle.Top;
            this.lblTotal.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Bold);
            this.lblTotal.ForeColor = Color.White;
            this.lblTotal.Location = new Point(22, 10);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(365, 34);
            this.lblTotal.TabIndex = 7;
            this.lblTotal.Text = "0 produtos encontrados";
            this.lblTotal.TextAlign = ContentAlignment.MiddleCenter;

            this.lblRodape.Dock = DockStyle.Fill;
            this.lblRodape.Font = new Font("Segoe UI Semibold", 13F, FontStyle.Bold);
            this.lblRodape.ForeColor = Color.White;
            this.lblRodape.Location = new Point(22, 10);
            this.lblRodape.Name = "lblRodape";
            this.lblRodape.Size = new Size(365, 84);
            this.lblRodape.TabIndex = 8;
            this.lblRodape.Text = "Enter seleciona  | Esc para sair";
            this.lblRodape.TextAlign = ContentAlignment.MiddleCenter;

            this.panelListaContainer.BackColor = Color.FromArgb(21, 100, 148);
            this.panelListaContainer.Controls.Add(this.panelLista);
            this.panelListaContainer.Dock = DockStyle.Fill;
            this.panelListaContainer.Location = new Point(409, 0);
            this.panelListaContainer.Margin = new Padding(0);
            this.panelListaContainer.Name = "panelListaContainer";
            this.panelListaContainer.Padding = new Padding(18, 18, 26, 18);
            this.panelListaContainer.Size = new Size(871, 720);
            this.panelListaContainer.TabIndex = 9;

            this.panelLista.BackColor = Color.FromArgb(104, 156, 185);
            this.panelLista.Controls.Add(this.dgvProdutos);
            this.panelLista.Dock = DockStyle.Fill;
            this.panelLista.Location = new Point(18, 18);
            this.panelLista.Name = "panelLista";
            this.panelLista.Padding = new Padding(18);
            this.panelLista.Size = new Size(827, 684);
            this.panelLista.TabIndex = 10;

            this.dgvProdutos.AllowUserToAddRows = false;
            this.dgvProdutos.AllowUserToDeleteRows = false;
            this.dgvProdutos.AllowUserToResizeRows = false;
            this.dgvProdutos.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(235, 255, 255);
            this.dgvProdutos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProdutos.BackgroundColor = Color.White;
            this.dgvProdutos.BorderStyle = BorderStyle.None;
            this.dgvProdutos.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvProdutos.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvProdutos.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgvProdutos.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(21, 100, 148);
            this.dgvProdutos.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 13F, FontStyle.Bold);
            this.dgvProdutos.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            this.dgvProdutos.ColumnHeadersDefaultCellStyle.Padding = new Padding(8);
            this.dgvProdutos.ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(21, 100, 148);
            this.dgvProdutos.ColumnHeadersDefaultCellStyle.SelectionForeColor = Color.White;
            this.dgvProdutos.ColumnHeadersHeight = 50;
            this.dgvProdutos.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgvProdutos.DefaultCellStyle.BackColor = Color.White;
            this.dgvProdutos.DefaultCellStyle.Font = new Font("Segoe UI", 13F, FontStyle.Bold);
            this.dgvProdutos.DefaultCellStyle.ForeColor = Color.FromArgb(20, 55, 70);
            this.dgvProdutos.DefaultCellStyle.Padding = new Padding(8, 0, 8, 0);
            this.dgvProdutos.DefaultCellStyle.SelectionBackColor = Color.FromArgb(21, 100, 148);
            this.dgvProdutos.DefaultCellStyle.SelectionForeColor = Color.White;
            this.dgvProdutos.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvProdutos.Dock = DockStyle.Fill;
            this.dgvProdutos.EnableHeadersVisualStyles = false;
            this.dgvProdutos.GridColor = Color.FromArgb(225, 235, 240);
            this.dgvProdutos.Location = new Point(18, 18);
            this.dgvProdutos.MultiSelect = false;
            this.dgvProdutos.Name = "dgvProdutos";
            this.dgvProdutos.ReadOnly = true;
            this.dgvProdutos.RowHeadersVisible = false;
            this.dgvProdutos.RowTemplate.Height = 48;
            this.dgvProdutos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProdutos.Size = new Size(791, 648);
            this.dgvProdutos.TabIndex = 1;
            this.dgvProdutos.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvProdutos_CellDoubleClick);
            this.dgvProdutos.KeyDown += new KeyEventHandler(this.dgvProdutos_KeyDown);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(21, 100, 148);
            this.ClientSize = new Size(1280, 720);
            this.Controls.Add(this.layoutPrincipal);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new Size(800, 480);
            this.Name = "ProdutosSemCodigoBarras";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Produtos sem codigo de barras";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ProdutosSemCodigoBarras_Load);
            this.KeyDown += new KeyEventHandler(this.ProdutosSemCodigoBarras_KeyDown);
            this.Resize += new System.EventHandler(this.ProdutosSemCodigoBarras_Resize);
            this.layoutPrincipal.ResumeLayout(false);
            this.layoutConteudo.ResumeLayout(false);
            this.panelTopo.ResumeLayout(false);
            this.panelTopo.PerformLayout();
            this.panelLogoContainer.ResumeLayout(false);
            this.panelRodape.ResumeLayout(false);
            this.panelListaContainer.ResumeLayout(false);
            this.panelLista.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
