/*
 * A full-screen price lookup form. The constructor shows a product's description, price and
 * promotion flag, colours the form from the company row in the Empresa table, and loads that
 * product's stock. On Load it places a logo and scales the fonts to the window size. Typing into
 * the search box and pressing Enter turns the text into a product code, in one of three ways: a
 * barcode lookup, a plain integer, or the PesquisaProduto dialog. It then reads the price and any
 * promotional price and opens a new modal ConsultaPreco with the result. The static parametros
 * object carries the company code into every query and carries the chosen code back from the
 * search dialog.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    public class ConsultaPreco : Form
    {
        private Label label25;
        private TextBox txbPrecoVenda;
        private Label label1;
        private TextBox txbPromocao;
        private Label label2;
        /// <summary>
        /// lblProduto is a read-only multiline TextBox, not a Label, so long descriptions wrap
        /// inside it.
        /// </summary>
        private TextBox lblProduto;
        private Label label3;
        private TextBox txbEstoqueAtual;
        private Panel panelLogoMilafen;
        private TableLayoutPanel layoutPrincipal;
        private Panel panelProduto;
        private TableLayoutPanel layoutConteudo;
        private Panel panelLogoContainer;
        private Panel panelInformacoes;
        private TableLayoutPanel layoutInformacoes;
        private Panel panelPreco;
        private TableLayoutPanel layoutPreco;
        private Panel panelDetalhes;
        private TableLayoutPanel layoutDetalhes;
        private Panel panelEstoque;
        private Panel panelPromocao;
        private Label labelProdutoTitulo;
        private PanelPersonalizado panelPersonalizado7;
        private PanelPersonalizado panelPersonalizado8;
        private Label label7;
        private TextBox txbProduto;

        private readonly Conexao conn = new Conexao();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because every control field is null until it does.
        /// The stock query runs last, after the theme is applied.
        /// </summary>
        public ConsultaPreco(string descricaoProduto, string precovenda, string promocao, string codigoProduto)
        {
            InitializeComponent();

            lblProduto.Text = descricaoProduto;
            txbPrecoVenda.Text = precovenda;
            // Only the exact string "S" shows SIM; "s", null or any other value shows NAO.
            txbPromocao.Text = promocao == "S" ? "SIM" : "NAO";
            AjustaCor();

            CarregarEstoqueProduto(codigoProduto);
        }

        /// <summary>
        /// Starts from the built-in blue pair, then tries to replace each colour with the company's
        /// stored value. Any database or parsing exception is swallowed, so the defaults stay in
        /// place. The theme is applied in every case.
        /// </summary>
        public void AjustaCor()
        {
            Color corEscura = Color.FromArgb(21, 100, 148);
            Color corClara = Color.FromArgb(104, 156, 185);

            try
            {
                using (SqlConnection connection = new ConexaoNova().Abrir())
                using (SqlCommand cmd = new SqlCommand("SELECT ISNULL(CorClara, '') AS CorClara, ISNULL(CorEscura, '') AS CorEscura FROM Empresa WHERE Codigo = @Codigo", connection))
                {
                    cmd.Parameters.Add("@Codigo", System.Data.SqlDbType.Int).Value = parametros.CodEmpresa;
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // With no matching row both defaults stay. A NULL column comes back as ''
                        // through ISNULL, and ConverterCor maps that to the default.
                        if (reader.Read())
                        {
                            corEscura = ConverterCor(reader["CorEscura"].ToString(), corEscura);
                            corClara = ConverterCor(reader["CorClara"].ToString(), corClara);
                        }
                    }
                }
            }
            catch
            {
            }

            AplicarTemaPersonalizado(corEscura, corClara);
        }

        /// <summary>
        /// Text colours are picked against the background they sit on. Labels on the light panels
        /// follow corClara, and labels on the dark areas follow corEscura.
        /// </summary>
        public void AplicarTemaPersonalizado(Color corEscura, Color corClara)
        {
            Color corTextoFundo = ObterCorTexto(corEscura);
            Color corTextoPainelClaro = ObterCorTexto(corClara);
            BackColor = corEscura;
            layoutPrincipal.BackColor = corEscura;
            layoutConteudo.BackColor = corEscura;
            panelProduto.BackColor = corClara;
            panelPreco.BackColor = corClara;
            panelDetalhes.BackColor = corClara;
            panelLogoContainer.BackColor = corEscura;
            panelInformacoes.BackColor = corEscura;
            panelEstoque.BackColor = corEscura;
            panelPromocao.BackColor = corEscura;
            labelProdutoTitulo.ForeColor = corTextoPainelClaro;

            label25.ForeColor = corTextoPainelClaro;
            label2.ForeColor = corTextoFundo;
            label3.ForeColor = corTextoFundo;
            label1.ForeColor = corTextoFundo;

            Color corCampoPreco = Color.White;
            // With the default dark colour (21,100,148), GetBrightness gives (148+21)/2/255 ≈
            // 0.33. That is below 0.5, so the white fields show their text in that same blue. A
            // light company colour falls back to black text.
            Color corTextoCampo = corEscura.GetBrightness() < 0.5f ? corEscura : Color.Black;

            // With the default light colour (104,156,185) at 0.15, the blend gives (232,240,244).
            // Its brightness is well above 0.5, so the description gets the dark text colour.
            lblProduto.BackColor = MisturarCores(Color.White, corClara, 0.15f);
            lblProduto.ForeColor = lblProduto.BackColor.GetBrightness() < 0.5f ? Color.White : Color.FromArgb(20, 55, 70);
            txbPrecoVenda.BackColor = corCampoPreco;
            txbPrecoVenda.ForeColor = corTextoCampo;
            txbEstoqueAtual.BackColor = corCampoPreco;
            txbEstoqueAtual.ForeColor = corTextoCampo;
            txbPromocao.BackColor = corCampoPreco;
            txbPromocao.ForeColor = corTextoCampo;
        }

        /// <summary>
        /// Shows the stock for the product and company. If no row exists, ExecuteScalar returns
        /// null and the field keeps its current text. Any exception writes the fixed text "0,000"
        /// instead.
        /// </summary>
        private void CarregarEstoqueProduto(string codigoProduto)
        {
            try
            {
                using (SqlConnection connection = new ConexaoNova().Abrir())
                using (SqlCommand cmd = new SqlCommand(
                    "SELECT ISNULL(EstoqueAtual, 0) AS EstoqueAtual FROM ProdutoEstoque WHERE CodProduto = @CodProduto AND CodEmp = @CodEmp",
                    connection))
                {
                    cmd.Parameters.Add("@CodProduto", System.Data.SqlDbType.VarChar).Value = codigoProduto;
                    cmd.Parameters.Add("@CodEmp", System.Data.SqlDbType.Int).Value = parametros.CodEmpresa;

                    object valor = cmd.ExecuteScalar();
                    if (valor != null && valor != DBNull.Value)
                    {
                        float estoqueAtual = Convert.ToSingle(valor);
                        // "N3" uses the current culture: 12.5 becomes "12,500" under a
                        // comma-decimal culture or "12.500" under a period-decimal one.
                        txbEstoqueAtual.Text = estoqueAtual.ToString("N3");
                    }
                }
            }
            catch
            {
                txbEstoqueAtual.Text = "0,000";
            }
        }

        /// <summary>
        /// Expects "r,g,b" text. "21, 100, 148" parses after trimming. "255,0" has two parts and
        /// "300,0,0" is out of range, so both return corPadrao, as does any non-numeric part.
        /// </summary>
        private static Color ConverterCor(string valor, Color corPadrao)
        {
            if (string.IsNullOrWhiteSpace(valor) || !valor.Contains(","))
                return corPadrao;

            string[] valores = valor.Split(',');
            if (valores.Length != 3)
                return corPadrao;

            if (int.TryParse(valores[0].Trim(), out int r) &&
                int.TryParse(valores[1].Trim(), out int g) &&
                int.TryParse(valores[2].Trim(), out int b) &&
                ValorRgbValido(r) && ValorRgbValido(g) && ValorRgbValido(b))
            {
                return Color.FromArgb(r, g, b);
            }

            return corPadrao;
        }

        private static bool ValorRgbValido(int valor)
        {
            return valor >= 0 && valor <= 255;
        }

        private static Color ObterCorTexto(Color fundo)
        {
            // Picks white text for backgrounds below half brightness and black text otherwise.
            return fundo.GetBrightness() < 0.5f ? Color.White : Color.Black;
        }

        /// <summary>
        /// Linear blend of each channel, weighted toward the overlay by the clamped intensity and
        /// truncated to int. The result is always opaque, because the three-argument FromArgb sets
        /// alpha to 255.
        /// </summary>
        private static Color MisturarCores(Color baseColor, Color overlayColor, float intensidadeOverlay)
        {
            intensidadeOverlay = Math.Max(0f, Math.Min(1f, intensidadeOverlay));

            int r = (int)(baseColor.R * (1f - intensidadeOverlay) + overlayColor.R * intensidadeOverlay);
            int g = (int)(baseColor.G * (1f - intensidadeOverlay) + overlayColor.G * intensidadeOverlay);
            int b = (int)(baseColor.B * (1f - intensidadeOverlay) + overlayColor.B * intensidadeOverlay);

            return Color.FromArgb(r, g, b);
        }

        private void ConsultaPreco_Load(object sender, EventArgs e)
        {
            // The logo is placed before the layout pass, so AjustarLayoutResponsivo sizes
            // whichever image ended up on the panel.
            CarregarLogoEmpresa();
            AjustarLayoutResponsivo();
        }

        /// <summary>
        /// A logo file on disk wins and the database is not queried. Otherwise the Logo column is
        /// used. If that column is NULL, empty or fails to load, the panel keeps the image from the
        /// form's resources.
        /// </summary>
        private void CarregarLogoEmpresa()
        {
            string caminhoLogoPadrao = @"c:\ObvaNo\LOGOPDV.jpg";

            if (File.Exists(caminhoLogoPadrao))
            {
                panelLogoMilafen.Visible = true;
                panelLogoMilafen.BackgroundImage = CarregarImagemSemBloquearArquivo(caminhoLogoPadrao);
                return;
            }

            byte[] logoBytes = null;

            try
            {
                using (SqlConnection connection = new ConexaoNova().Abrir())
                using (SqlCommand cmd = new SqlCommand("SELECT Logo FROM Empresa WHERE Codigo = @Codigo", connection))
                {
                    cmd.Parameters.Add("@Codigo", System.Data.SqlDbType.Int).Value = parametros.CodEmpresa;
                    object valorLogo = cmd.ExecuteScalar();

                    if (valorLogo != null && valorLogo != DBNull.Value)
                    {
                        logoBytes = (byte[])valorLogo;
                    }
                }
            }
            catch
            {
                logoBytes = null;
            }

            if (logoBytes != null && logoBytes.Length > 0)
            {
                // GDI+ needs the source stream to stay open for as long as an Image made by
                // FromStream lives. Copying into a new Bitmap lets both the stream and the
                // temporary image be disposed here.
                using (MemoryStream ms = new MemoryStream(logoBytes))
                using (Image image = Image.FromStream(ms))
                {
                    panelLogoMilafen.Visible = true;
                    panelLogoMilafen.BackgroundImage = new Bitmap(image);
                }
            }
        }

        /// <summary>
        /// The image is copied into a new Bitmap so the file handle closes when this returns.
        /// FileShare.ReadWrite allows the open even while another process has the file open for
        /// writing.
        /// </summary>
        private static Image CarregarImagemSemBloquearArquivo(string caminho)
        {
            using (FileStream stream = new FileStream(caminho, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (Image tempImage = Image.FromStream(stream))
            {
                return new Bitmap(tempImage);
            }
        }

        private void ConsultaPreco_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this handler sees keys before the focused control. Enter is
            // ignored while the search box has focus, leaving it to txbProduto_KeyDown. Escape
            // closes the form from anywhere.
            if ((e.KeyCode == Keys.Return && !txbProduto.Focused) || e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void panelProduto_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Runs only for Enter. It resolves the typed text to a product code, reads that product's
        /// price for the current company, and shows the result in a nested ConsultaPreco.
        /// Afterwards it clears the box for the next entry.
        /// </summary>
        private void txbProduto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            e.Handled = true;
            // Marks the Enter as handled so no KeyPress follows it.
            e.SuppressKeyPress = true;

            string entrada = txbProduto.Text.Trim();
            // An empty box closes the form, so pressing Enter twice from the result screen ends
            // the lookup.
            if (string.IsNullOrWhiteSpace(entrada))
            {
                txbProduto.Focus();
                Close();
                return;
            }

            try
            {
                int codigoProduto = 0;

                // Text starting with a digit is tried as a barcode first, where a result of 0
                // means no match, and then as an internal integer code. For example, "12AB" fails
                // both checks and shows the not-found message. A long numeric barcode that exceeds
                // int range also fails TryParse.
                if (char.IsDigit(entrada[0]))
                {
                    BuscaProdutoCadastro buscaProduto = new BuscaProdutoCadastro();
                    int codigoEncontradoPorEAN = buscaProduto.buscaProdutoEAN(entrada);

                    if (codigoEncontradoPorEAN != 0)
                    {
                        codigoProduto = codigoEncontradoPorEAN;
                    }
                    else if (!int.TryParse(entrada, out codigoProduto))
                    {
                        MessageBox.Show("Registro nao encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbProduto.SelectAll();
                        txbProduto.Focus();
                        return;
                    }
                }
                else
                {
                    // codigo is reset before the dialog so that closing it without a choice leaves
                    // 0. That 0 is then treated as a cancel.
                    parametros.codigo = 0;
                    parametros.pesquisa = entrada;

                    using (PesquisaProduto pesquisaProduto = new PesquisaProduto(parametros.CodEmpresa, false))
                    {
                        pesquisaProduto.ShowDialog();
                    }

                    if (parametros.codigo == 0)
                    {
                        txbProduto.Focus();
                        return;
                    }

                    codigoProduto = parametros.codigo;
                }

                string descricaoProduto = "";
                decimal precoVenda = 0m;

                // The INNER JOIN and the Ativo filter mean an inactive product, or one with no
                // price row for this company, is reported as not found.
                using (SqlConnection connection = new ConexaoNova().Abrir())
                using (SqlCommand cmd = new SqlCommand(
                    @"SELECT prd.Codigo,
                     prd.Descricao,
                     ISNULL(pre.PrecoVenda, 0) AS PrecoVenda
                FROM Produto AS prd
                INNER JOIN ProdutoPreco AS pre ON pre.CodProduto = prd.Codigo
               WHERE prd.Codigo = @CodigoProduto
                 AND prd.Ativo = 'S'
                 AND pre.CodEmp = @CodEmp",
                    connection))
                {
                    cmd.Parameters.Add("@CodigoProduto", System.Data.SqlDbType.Int).Value = codigoProduto;
                    cmd.Parameters.Add("@CodEmp", System.Data.SqlDbType.Int).Value = parametros.CodEmpresa;

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        if (!reader.Read())
                        {
                            MessageBox.Show("Registro nao encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txbProduto.SelectAll();
                            txbProduto.Focus();
                            return;
                        }

                        codigoProduto = Convert.ToInt32(reader["Codigo"]);
                        descricaoProduto = reader["Descricao"].ToString();
                        precoVenda = Convert.ToDecimal(reader["PrecoVenda"]);
                    }
                }

                string promocao = "N";
                VerificaPrecoPromocaoProduto promocaoProduto = new VerificaPrecoPromocaoProduto();
                decimal precoPromocao = promocaoProduto.buscaPrecoPromocao(codigoProduto, parametros.CodEmpresa);
                // A nonzero promotional price replaces the normal price and sets the flag to "S".
                // A price of 0 is treated as no promotion.
                if (precoPromocao != 0m)
                {
                    precoVenda = precoPromocao;
                    promocao = "S";
                }

                // The price is formatted with "N2" under the current culture. The nested form is
                // shown modally and disposed when it closes.
                using (ConsultaPreco consultaPreco = new ConsultaPreco(
                    descricaoProduto,
                    precoVenda.ToString("N2"),
                    promocao,
                    codigoProduto.ToString()))
                {
                    consultaPreco.ShowDialog();
                }

                txbProduto.Clear();
                txbProduto.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txbProduto.Focus();
            }
        }

        private void layoutConteudo_Paint(object sender, PaintEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 1280x720 client size set here is the reference that AjustarLayoutResponsivo divides
        /// by. This method also connects the Load, KeyDown and Resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsultaPreco));
            this.label25 = new System.Windows.Forms.Label();
            this.txbPrecoVenda = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbPromocao = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblProduto = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbEstoqueAtual = new System.Windows.Forms.TextBox();
            this.panelLogoMilafen = new System.Windows.Forms.Panel();
            this.layoutPrincipal = new System.Windows.Forms.TableLayoutPanel();
            this.panelProduto = new System.Windows.Forms.Panel();
            this.panelPersonalizado7 = new Principal.Aplicacoes.PanelPersonalizado();
            this.panelPersonalizado8 = new Principal.Aplicacoes.PanelPersonalizado();
            this.label7 = new System.Windows.Forms.Label();
            this.txbProduto = new System.Windows.Forms.TextBox();
            this.labelProdutoTitulo = new System.Windows.Forms.Label();
            this.layoutConteudo = new System.Windows.Forms.TableLayoutPanel();
            this.panelLogoContainer = new System.Windows.Forms.Panel();
            this.panelInformacoes = new System.Windows.Forms.Panel();
            this.layoutInformacoes = new System.Windows.Forms.TableLayoutPanel();
            this.panelPreco = new System.Windows.Forms.Panel();
            this.layoutPreco = new System.Windows.Forms.TableLayoutPanel();
            this.panelDetalhes = new System.Windows.Forms.Panel();
            this.layoutDetalhes = new System.Windows.Forms.TableLayoutPanel();
            this.panelEstoque = new System.Windows.Forms.Panel();
            this.panelPromocao = new System.Windows.Forms.Panel();
            this.layoutPrincipal.SuspendLayout();
            this.panelProduto.SuspendLayout();
            this.panelPersonalizado7.SuspendLayout();
            this.panelPersonalizado8.SuspendLayout();
            this.layoutConteudo.SuspendLayout();
            this.panelLogoContainer.SuspendLayout();
            this.panelInformacoes.SuspendLayout();
            this.layoutInformacoes.SuspendLayout();
            this.panelPreco.SuspendLayout();
            this.layoutPreco.SuspendLayout();
            this.panelDetalhes.SuspendLayout();
            this.layoutDetalhes.SuspendLayout();
            this.panelEstoque.SuspendLayout();
            this.panelPromocao.SuspendLayout();
            this.SuspendLayout();
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label25.Font = new System.Drawing.Font("Segoe UI Semibold", 22F, System.Drawing.FontStyle.Bold);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(220, 255, 255);
            this.label25.Location = new System.Drawing.Point(8, 8);
            this.label25.Margin = new System.Windows.Forms.Padding(8);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(605, 39);
            this.label25.TabIndex = 276;
            this.label25.Text = "Preço de Venda";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txbPrecoVenda
            // 
            this.txbPrecoVenda.BackColor = System.Drawing.Color.White;
            this.txbPrecoVenda.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbPrecoVenda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbPrecoVenda.Font = new System.Drawing.Font("Segoe UI", 54F, System.Drawing.FontStyle.Bold);
            this.txbPrecoVenda.ForeColor = System.Drawing.Color.FromArgb(0, 92, 105);
            this.txbPrecoVenda.Location = new System.Drawing.Point(22, 71);
            this.txbPrecoVenda.Margin = new System.Windows.Forms.Padding(22, 16, 22, 22);
            this.txbPrecoVenda.Multiline = true;
            this.txbPrecoVenda.Name = "txbPrecoVenda";
            this.txbPrecoVenda.ReadOnly = true;
            this.txbPrecoVenda.Size = new System.Drawing.Size(577, 91);
            this.txbPrecoVenda.TabIndex = 277;
            this.txbPrecoVenda.TabStop = false;
            this.txbPrecoVenda.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(16, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(269, 39);
            this.label1.TabIndex = 278;
            this.label1.Text = "Promoção";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txbPromocao
            // 
            this.txbPromocao.BackColor = System.Drawing.Color.White;
            this.txbPromocao.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbPromocao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbPromocao.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.txbPromocao.ForeColor = System.Drawing.Color.FromArgb(0, 92, 105);
            this.txbPromocao.Location = new System.Drawing.Point(16, 53);
            this.txbPromocao.Margin = new System.Windows.Forms.Padding(0);
            this.txbPromocao.Multiline = true;
            this.txbPromocao.Name = "txbPromocao";
            this.txbPromocao.ReadOnly = true;
            this.txbPromocao.Size = new System.Drawing.Size(269, 42);
            this.txbPromocao.TabIndex = 279;
            this.txbPromocao.TabStop = false;
            this.txbPromocao.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Segoe UI Semibold", 16F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(230, 255, 255);
            this.label2.Location = new System.Drawing.Point(32, 647);
            this.label2.Margin = new System.Windows.Forms.Padding(32, 0, 32, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1216, 59);
            this.label2.TabIndex = 280;
            this.label2.Text = "Enter ou Esc para sair";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProduto
            // 
            this.lblProduto.BackColor = System.Drawing.Color.FromArgb(235, 255, 255);
            this.lblProduto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblProduto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProduto.Font = new System.Drawing.Font("Segoe UI", 29F, System.Drawing.FontStyle.Bold);
            this.lblProduto.ForeColor = System.Drawing.Color.FromArgb(0, 75, 86);
            this.lblProduto.Location = new System.Drawing.Point(0, 56);
            this.lblProduto.Margin = new System.Windows.Forms.Padding(20, 0, 20, 18);
            this.lblProduto.Multiline = true;
            this.lblProduto.Name = "lblProduto";
            this.lblProduto.ReadOnly = true;
            this.lblProduto.Size = new System.Drawing.Size(1280, 100);
            this.lblProduto.TabIndex = 281;
            this.lblProduto.TabStop = false;
            this.lblProduto.Text = "TESTES DESCRIÇÃO DE PRODUTO MUITO GRANDE";
            this.lblProduto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(16, 14);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(268, 39);
            this.label3.TabIndex = 282;
            this.label3.Text = "Estoque";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txbEstoqueAtual
            // 
            this.txbEstoqueAtual.BackColor = System.Drawing.Color.White;
            this.txbEstoqueAtual.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbEstoqueAtual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbEstoqueAtual.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.txbEstoqueAtual.ForeColor = System.Drawing.Color.FromArgb(0, 92, 105);
            this.txbEstoqueAtual.Location = new System.Drawing.Point(16, 53);
            this.txbEstoqueAtual.Margin = new System.Windows.Forms.Padding(0);
            this.txbEstoqueAtual.Multiline = true;
            this.txbEstoqueAtual.Name = "txbEstoqueAtual";
            this.txbEstoqueAtual.ReadOnly = true;
            this.txbEstoqueAtual.Size = new System.Drawing.Size(268, 42);
            this.txbEstoqueAtual.TabIndex = 283;
            this.txbEstoqueAtual.TabStop = false;
            this.txbEstoqueAtual.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLogoMilafen
            // 
            this.panelLogoMilafen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLogoMilafen.BackColor = System.Drawing.Color.Transparent;
            this.panelLogoMilafen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelLogoMilafen.BackgroundImage")));
            this.panelLogoMilafen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelLogoMilafen.Location = new System.Drawing.Point(68, 55);
            this.panelLogoMilafen.Name = "panelLogoMilafen";
            this.panelLogoMilafen.Size = new System.Drawing.Size(360, 360);
            this.panelLogoMilafen.TabIndex = 284;
            // 
            // layoutPrincipal
            // 
            this.layoutPrincipal.BackColor = System.Drawing.Color.FromArgb(21, 100, 148);
            this.layoutPrincipal.ColumnCount = 1;
            this.layoutPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPrincipal.Controls.Add(this.panelProduto, 0, 0);
            this.layoutPrincipal.Controls.Add(this.layoutConteudo, 0, 1);
            this.layoutPrincipal.Controls.Add(this.label2, 0, 2);
            this.layoutPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPrincipal.Location = new System.Drawing.Point(0, 0);
            this.layoutPrincipal.Name = "layoutPrincipal";
            this.layoutPrincipal.RowCount = 3;
            this.layoutPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.layoutPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.layoutPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layoutPrincipal.Size = new System.Drawing.Size(1280, 720);
            this.layoutPrincipal.TabIndex = 285;
            // 
            // panelProduto
            // 
            this.panelProduto.BackColor = System.Drawing.Color.FromArgb(104, 156, 185);
            this.panelProduto.Controls.Add(this.panelPersonalizado7);
            this.panelProduto.Controls.Add(this.lblProduto);
            this.panelProduto.Controls.Add(this.labelProdutoTitulo);
            this.panelProduto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProduto.Location = new System.Drawing.Point(0, 0);
            this.panelProduto.Margin = new System.Windows.Forms.Padding(0);
            this.panelProduto.Name = "panelProduto";
            this.panelProduto.Padding = new System.Windows.Forms.Padding(0, 14, 0, 2);
            this.panelProduto.Size = new System.Drawing.Size(1280, 158);
            this.panelProduto.TabIndex = 286;
            this.panelProduto.Paint += new System.Windows.Forms.PaintEventHandler(this.panelProduto_Paint);
            // 
            // panelPersonalizado7
            // 
            this.panelPersonalizado7.BackColor = System.Drawing.Color.FromArgb(21, 100, 148);
            this.panelPersonalizado7.BorderColor = System.Drawing.Color.Gray;
            this.panelPersonalizado7.BorderWidth = 1;
            this.panelPersonalizado7.Controls.Add(this.panelPersonalizado8);
            this.panelPersonalizado7.Controls.Add(this.txbProduto);
            this.panelPersonalizado7.CornerRadius = 20;
            this.panelPersonalizado7.Location = new System.Drawing.Point(3, 0);
            this.panelPersonalizado7.Name = "panelPersonalizado7";
            this.panelPersonalizado7.Size = new System.Drawing.Size(449, 56);
            this.panelPersonalizado7.TabIndex = 656;
            // 
            // panelPersonalizado8
            // 
            this.panelPersonalizado8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPersonalizado8.BackColor = System.Drawing.Color.FromArgb(21, 100, 148);
            this.panelPersonalizado8.BorderColor = System.Drawing.Color.Gray;
            this.panelPersonalizado8.BorderWidth = 1;
            this.panelPersonalizado8.Controls.Add(this.label7);
            this.panelPersonalizado8.CornerRadius = 20;
            this.panelPersonalizado8.Location = new System.Drawing.Point(-7, -12);
            this.panelPersonalizado8.Name = "panelPersonalizado8";
            this.panelPersonalizado8.Size = new System.Drawing.Size(457, 32);
            this.panelPersonalizado8.TabIndex = 654;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(32, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(330, 20);
            this.label7.TabIndex = 655;
            this.label7.Text = "Código de Barras / Descrição / Código Interno";
            // 
            // txbProduto
            // 
            this.txbProduto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbProduto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.txbProduto.Location = new System.Drawing.Point(13, 23);
            this.txbProduto.Name = "txbProduto";
            this.txbProduto.Size = new System.Drawing.Size(418, 24);
            this.txbProduto.TabIndex = 0;
            this.txbProduto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbProduto_KeyDown);
            // 
            // labelProdutoTitulo
            // 
            this.labelProdutoTitulo.BackColor = System.Drawing.Color.Transparent;
            this.labelProdutoTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelProdutoTitulo.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Bold);
            this.labelProdutoTitulo.ForeColor = System.Drawing.Color.White;
            this.labelProdutoTitulo.Location = new System.Drawing.Point(0, 14);
            this.labelProdutoTitulo.Name = "labelProdutoTitulo";
            this.labelProdutoTitulo.Size = new System.Drawing.Size(1280, 42);
            this.labelProdutoTitulo.TabIndex = 297;
            this.labelProdutoTitulo.Text = "Produto";
            this.labelProdutoTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // layoutConteudo
            // 
            this.layoutConteudo.ColumnCount = 2;
            this.layoutConteudo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42F));
            this.layoutConteudo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58F));
            this.layoutConteudo.Controls.Add(this.panelLogoContainer, 0, 0);
            this.layoutConteudo.Controls.Add(this.panelInformacoes, 1, 0);
            this.layoutConteudo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutConteudo.Location = new System.Drawing.Point(0, 158);
            this.layoutConteudo.Margin = new System.Windows.Forms.Padding(0);
            this.layoutConteudo.Name = "layoutConteudo";
            this.layoutConteudo.Padding = new System.Windows.Forms.Padding(26, 28, 26, 20);
            this.layoutConteudo.RowCount = 1;
            this.layoutConteudo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutConteudo.Size = new System.Drawing.Size(1280, 489);
            this.layoutConteudo.TabIndex = 287;
            this.layoutConteudo.Paint += new System.Windows.Forms.PaintEventHandler(this.layoutConteudo_Paint);
            // 
            // panelLogoContainer
            // 
            this.panelLogoContainer.BackColor = System.Drawing.Color.FromArgb(21, 100, 148);
            this.panelLogoContainer.Controls.Add(this.panelLogoMilafen);
            this.panelLogoContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLogoContainer.Location = new System.Drawing.Point(26, 28);
            this.panelLogoContainer.Margin = new System.Windows.Forms.Padding(0, 0, 18, 0);
            this.panelLogoContainer.Name = "panelLogoContainer";
            this.panelLogoContainer.Size = new System.Drawing.Size(497, 441);
            this.panelLogoContainer.TabIndex = 288;
            // 
            // panelInformacoes
            // 
            this.panelInformacoes.BackColor = System.Drawing.Color.FromArgb(21, 100, 148);
            this.panelInformacoes.Controls.Add(this.layoutInformacoes);
            this.panelInformacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInformacoes.Location = new System.Drawing.Point(541, 28);
            this.panelInformacoes.Margin = new System.Windows.Forms.Padding(0);
            this.panelInformacoes.Name = "panelInformacoes";
            this.panelInformacoes.Padding = new System.Windows.Forms.Padding(28);
            this.panelInformacoes.Size = new System.Drawing.Size(713, 441);
            this.panelInformacoes.TabIndex = 289;
            // 
            // layoutInformacoes
            // 
            this.layoutInformacoes.ColumnCount = 1;
            this.layoutInformacoes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutInformacoes.Controls.Add(this.panelPreco, 0, 0);
            this.layoutInformacoes.Controls.Add(this.panelDetalhes, 0, 1);
            this.layoutInformacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutInformacoes.Location = new System.Drawing.Point(28, 28);
            this.layoutInformacoes.Name = "layoutInformacoes";
            this.layoutInformacoes.RowCount = 2;
            this.layoutInformacoes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 62F));
            this.layoutInformacoes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.layoutInformacoes.Size = new System.Drawing.Size(657, 385);
            this.layoutInformacoes.TabIndex = 290;
            // 
            // panelPreco
            // 
            this.panelPreco.BackColor = System.Drawing.Color.FromArgb(104, 156, 185);
            this.panelPreco.Controls.Add(this.layoutPreco);
            this.panelPreco.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreco.Location = new System.Drawing.Point(0, 0);
            this.panelPreco.Margin = new System.Windows.Forms.Padding(0, 0, 0, 18);
            this.panelPreco.Name = "panelPreco";
            this.panelPreco.Padding = new System.Windows.Forms.Padding(18);
            this.panelPreco.Size = new System.Drawing.Size(657, 220);
            this.panelPreco.TabIndex = 291;
            // 
            // layoutPreco
            // 
            this.layoutPreco.ColumnCount = 1;
            this.layoutPreco.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPreco.Controls.Add(this.label25, 0, 0);
            this.layoutPreco.Controls.Add(this.txbPrecoVenda, 0, 1);
            this.layoutPreco.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPreco.Location = new System.Drawing.Point(18, 18);
            this.layoutPreco.Name = "layoutPreco";
            this.layoutPreco.RowCount = 2;
            this.layoutPreco.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.layoutPreco.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.layoutPreco.Size = new System.Drawing.Size(621, 184);
            this.layoutPreco.TabIndex = 292;
            // 
            // panelDetalhes
            // 
            this.panelDetalhes.BackColor = System.Drawing.Color.FromArgb(104, 156, 185);
            this.panelDetalhes.Controls.Add(this.layoutDetalhes);
            this.panelDetalhes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDetalhes.Location = new System.Drawing.Point(0, 238);
            this.panelDetalhes.Margin = new System.Windows.Forms.Padding(0);
            this.panelDetalhes.Name = "panelDetalhes";
            this.panelDetalhes.Padding = new System.Windows.Forms.Padding(18);
            this.panelDetalhes.Size = new System.Drawing.Size(657, 147);
            this.panelDetalhes.TabIndex = 293;
            // 
            // layoutDetalhes
            // 
            this.layoutDetalhes.ColumnCount = 2;
            this.layoutDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutDetalhes.Controls.Add(this.panelEstoque, 0, 0);
            this.layoutDetalhes.Controls.Add(this.panelPromocao, 1, 0);
            this.layoutDetalhes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutDetalhes.Location = new System.Drawing.Point(18, 18);
            this.layoutDetalhes.Name = "layoutDetalhes";
            this.layoutDetalhes.RowCount = 1;
            this.layoutDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutDetalhes.Size = new System.Drawing.Size(621, 111);
            this.layoutDetalhes.TabIndex = 294;
            // 
            // panelEstoque
            // 
            this.panelEstoque.BackColor = System.Drawing.Color.FromArgb(21, 100, 148);
            this.panelEstoque.Controls.Add(this.txbEstoqueAtual);
            this.panelEstoque.Controls.Add(this.label3);
            this.panelEstoque.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEstoque.Location = new System.Drawing.Point(0, 0);
            this.panelEstoque.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.panelEstoque.Name = "panelEstoque";
            this.panelEstoque.Padding = new System.Windows.Forms.Padding(16, 14, 16, 16);
            this.panelEstoque.Size = new System.Drawing.Size(300, 111);
            this.panelEstoque.TabIndex = 295;
            // 
            // panelPromocao
            // 
            this.panelPromocao.BackColor = System.Drawing.Color.FromArgb(21, 100, 148);
            this.panelPromocao.Controls.Add(this.txbPromocao);
            this.panelPromocao.Controls.Add(this.label1);
            this.panelPromocao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPromocao.Location = new System.Drawing.Point(320, 0);
            this.panelPromocao.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panelPromocao.Name = "panelPromocao";
            this.panelPromocao.Padding = new System.Windows.Forms.Padding(16, 14, 16, 16);
            this.panelPromocao.Size = new System.Drawing.Size(301, 111);
            this.panelPromocao.TabIndex = 296;
            // 
            // ConsultaPreco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(21, 100, 148);
            this.ClientSize = new System.Drawing.Size(1280, 720);
            this.Controls.Add(this.layoutPrincipal);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 480);
            this.Name = "ConsultaPreco";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ConsultaPreco_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConsultaPreco_KeyDown);
            this.Resize += new System.EventHandler(this.ConsultaPreco_ResizeResponsivo);
            this.layoutPrincipal.ResumeLayout(false);
            this.panelProduto.ResumeLayout(false);
            this.panelProduto.PerformLayout();
            this.panelPersonalizado7.ResumeLayout(false);
            this.panelPersonalizado7.PerformLayout();
            this.panelPersonalizado8.ResumeLayout(false);
            this.panelPersonalizado8.PerformLayout();
            this.layoutConteudo.ResumeLayout(false);
            this.panelLogoContainer.ResumeLayout(false);
            this.panelInformacoes.ResumeLayout(false);
            this.layoutInformacoes.ResumeLayout(false);
            this.panelPreco.ResumeLayout(false);
            this.layoutPreco.ResumeLayout(false);
            this.layoutPreco.PerformLayout();
            this.panelDetalhes.ResumeLayout(false);
            this.layoutDetalhes.ResumeLayout(false);
            this.panelEstoque.ResumeLayout(false);
            this.panelEstoque.PerformLayout();
            this.panelPromocao.ResumeLayout(false);
            this.panelPromocao.PerformLayout();
            this.ResumeLayout(false);

        }

        private void ConsultaPreco_ResizeResponsivo(object sender, EventArgs e)
        {
            AjustarLayoutResponsivo();
        }

        /// <summary>
        /// Scales every font by one factor so the layout keeps its proportions. The factor is the
        /// smaller of the width and height ratios against 1280x720, clamped to the range 0.72 to
        /// 1.35. At 1920x1080 both ratios are 1.5, which clamps to 1.35, so the price font becomes
        /// 54 × 1.35 = 72.9 pt. At 800x480 the factor of 0.625 rises to the 0.72 floor.
        /// </summary>
        private void AjustarLayoutResponsivo()
        {
            // Minimising the window reports a zero-sized client area. The early return keeps the
            // fonts from shrinking toward zero.
            if (ClientSize.Width <= 0 || ClientSize.Height <= 0)
                return;

            float escalaLargura = ClientSize.Width / 1280f;
            float escalaAltura = ClientSize.Height / 720f;
            float escala = Math.Max(0.72f, Math.Min(1.35f, Math.Min(escalaLargura, escalaAltura)));

            labelProdutoTitulo.Font = new Font("Segoe UI Semibold", 14f * escala, FontStyle.Bold);
            lblProduto.Font = new Font("Segoe UI", 29f * escala, FontStyle.Bold);
            label25.Font = new Font("Segoe UI Semibold", 22f * escala, FontStyle.Bold);
            txbPrecoVenda.Font = new Font("Segoe UI", 54f * escala, FontStyle.Bold);
            label3.Font = new Font("Segoe UI Semibold", 17f * escala, FontStyle.Bold);
            // The stock and promotion fields scale from a 24 pt base, so after the first pass they
            // no longer match the 12 pt set in the designer.
            txbEstoqueAtual.Font = new Font("Segoe UI", 24f * escala, FontStyle.Bold);
            label1.Font = new Font("Segoe UI Semibold", 17f * escala, FontStyle.Bold);
            txbPromocao.Font = new Font("Segoe UI", 24f * escala, FontStyle.Bold);
            label2.Font = new Font("Segoe UI Semibold", 16f * escala, FontStyle.Bold);

            if (panelLogoContainer.Width > 0 && panelLogoContainer.Height > 0)
            {
                // The logo is a square 60 px smaller than the container's shorter side, never
                // below 160, and centred. A 497x441 container gives min(437, 381) = 381.
                int logoSize = Math.Max(160, Math.Min(panelLogoContainer.Width - 60, panelLogoContainer.Height - 60));
                panelLogoMilafen.Size = new Size(logoSize, logoSize);
                panelLogoMilafen.Location = new Point(
                    (panelLogoContainer.Width - logoSize) / 2,
                    (panelLogoContainer.Height - logoSize) / 2);
            }
        }
    }
}
