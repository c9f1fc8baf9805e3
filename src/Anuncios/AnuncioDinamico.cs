/*
 * Renders a promotional image from a title, subtitle, company details and a list of products onto
 * a GDI+ bitmap. It shows the image in a maximized preview window and can save it to a PNG or JPEG
 * file or write it as PNG bytes into the AnuncioC table. Appearance comes from the constructor
 * arguments plus a pipe-separated option string, parsed once into opcoes and read through opcao by
 * the drawing steps. Renderizar draws the background, header, product grid, footer and logo in
 * that order, scaling every measurement from a 1080-pixel reference width. The last rendered
 * bitmap is kept in imagemGerada and reused by both save paths.
 */
using static Principal.parametros;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Principal.Anuncios
{
    /// <summary>
    /// Window that previews one advertisement and exposes rendering and saving to callers;
    /// rendering works whether or not the form has been shown.
    /// </summary>
    public class AnuncioDinamico : Form
    {
        private readonly string titulo;
        private readonly string subtitulo;
        private readonly string fantasia;
        private readonly string endereco;
        private readonly string telefone;
        /// <summary>
        /// Never null after construction: a null list passed in is replaced by an empty one, so the
        /// drawing code can read Count safely.
        /// </summary>
        private readonly List<produtos_anuncio> produtos;
        private readonly string modelo;
        private readonly string corTitulo;
        private readonly string corSubTitulo;
        private readonly string corDescricaoProduto;
        private readonly string corPreco;
        private readonly string corFundoPreco;
        private readonly string corUnidade;
        private readonly string corEmpresa;
        private readonly string codigoAnuncio;
        private readonly Font fonteTitulo;
        private readonly Font fonteSubTitulo;
        private readonly string logoEmpresaBase64;
        /// <summary>
        /// Options parsed from configuracaoProfissional; every key lookup goes through opcao, which
        /// turns a missing key into an empty string.
        /// </summary>
        private readonly Dictionary<string, string> opcoes;
        private readonly PictureBox preview;
        /// <summary>
        /// Last bitmap produced by Renderizar for the preview and the save methods; this form owns
        /// it and disposes it on redraw and on close.
        /// </summary>
        private Bitmap imagemGerada;

        /// <summary>
        /// Column and row count chosen by calculaGrid for the product cards.
        /// </summary>
        private class Grid
        {
            public int Colunas { get; private set; }
            public int Linhas { get; private set; }

            public Grid(int colunas, int linhas)
            {
                Colunas = colunas;
                Linhas = linhas;
            }
        }

        /// <summary>
        /// Gradient start and end colors plus the default top band and footer band colors for one
        /// model/theme.
        /// </summary>
        private class PaletaModelo
        {
            public Color FundoInicio { get; private set; }
            public Color FundoFim { get; private set; }
            public Color Topo { get; private set; }
            public Color Rodape { get; private set; }

            public PaletaModelo(Color fundoInicio, Color fundoFim, Color topo, Color rodape)
            {
                FundoInicio = fundoInicio;
                FundoFim = fundoFim;
                Topo = topo;
                Rodape = rodape;
            }
        }

        /// <summary>
        /// Stores the content and options, then builds the window: a zooming PictureBox, a toolbar
        /// with save and close, and a Load handler that performs the first render.
        /// </summary>
        public AnuncioDinamico(
            string titulo,
            string subtitulo,
            string fantasia,
            string endereco,
            string telefone,
            List<produtos_anuncio> produtos,
            string modelo,
            string corTitulo,
            string corSubTitulo,
            string corDescricaoProduto,
            string corPreco,
            string corFundoPreco,
            string corUnidade,
            string corEmpresa,
            string codigoAnuncio,
            Font fonteTitulo,
            Font fonteSubTitulo,
            string configuracaoProfissional,
            string logoEmpresaBase64)
        {
            this.titulo = titulo;
            this.subtitulo = subtitulo;
            this.fantasia = fantasia;
            this.endereco = endereco;
            this.telefone = telefone;
            this.produtos = produtos ?? new List<produtos_anuncio>();
            this.modelo = modelo;
            this.corTitulo = corTitulo;
            this.corSubTitulo = corSubTitulo;
            this.corDescricaoProduto = corDescricaoProduto;
            this.corPreco = corPreco;
            this.corFundoPreco = corFundoPreco;
            this.corUnidade = corUnidade;
            this.corEmpresa = corEmpresa;
            this.codigoAnuncio = codigoAnuncio;
            this.fonteTitulo = fonteTitulo;
            this.fonteSubTitulo = fonteSubTitulo;
            this.logoEmpresaBase64 = logoEmpresaBase64;
            // Parsed before the window is set up so that any later rendering call, including one
            // made before the form is shown, can read options.
            this.opcoes = parseOpcoes(configuracaoProfissional);

            Text = "Prévia do Anúncio";
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            BackColor = Color.FromArgb(28, 31, 36);

            // Zoom mode scales the large bitmap (e.g. 1080x1920) to fit the window while keeping
            // its aspect ratio.
            preview = new PictureBox();
            preview.Dock = DockStyle.Fill;
            preview.BackColor = Color.FromArgb(28, 31, 36);
            preview.SizeMode = PictureBoxSizeMode.Zoom;
            // The Fill control is added before the Top toolbar, so docking gives the toolbar its
            // strip first and the picture the remaining space.
            Controls.Add(preview);

            ToolStrip toolbar = new ToolStrip();
            toolbar.GripStyle = ToolStripGripStyle.Hidden;
            toolbar.BackColor = Color.White;
            toolbar.Items.Add("Salvar imagem", null, delegate { SalvarImagemComAviso(); });
            toolbar.Items.Add("Fechar", null, delegate { Close(); });
            toolbar.Dock = DockStyle.Top;
            Controls.Add(toolbar);

            // Rendering is deferred to Load; on Load any bitmap already created by an earlier save
            // call is disposed and replaced.
            Load += delegate { AtualizarPreview(); };
            FormClosed += delegate
            {
                if (imagemGerada != null) imagemGerada.Dispose();
            };
        }

        /// <summary>
        /// Lets the user pick a file and writes the image there, rendering first if nothing has
        /// been rendered yet. Returns the chosen path, or an empty string when the dialog is
        /// cancelled.
        /// </summary>
        public string SalvarImagem()
        {
            if (imagemGerada == null) imagemGerada = Renderizar();

            using (SaveFileDialog salvar = new SaveFileDialog())
            {
                salvar.Title = "Salvar anúncio";
                salvar.Filter = "Imagem PNG (*.png)|*.png|Imagem JPEG (*.jpg)|*.jpg";
                salvar.DefaultExt = "png";
                salvar.AddExtension = true;
                salvar.OverwritePrompt = true;
                // Characters not allowed in file names (for example a slash inside codigoAnuncio)
                // are replaced with underscores before the name is suggested.
                salvar.FileName = nomeArquivoSeguro("Anuncio_" + codigoAnuncio + ".png");

                string pastaImagens = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                if (Directory.Exists(pastaImagens)) salvar.InitialDirectory = pastaImagens;

                // The form is used as dialog owner only while it is visible, so this method also
                // works when called on a form that was never shown.
                DialogResult resultado = Visible ? salvar.ShowDialog(this) : salvar.ShowDialog();
                if (resultado != DialogResult.OK) return "";

                salvarImagemArquivo(salvar.FileName);
                return salvar.FileName;
            }
        }

        /// <summary>
        /// Returns a new bitmap on each call without touching imagemGerada; the caller owns it and
        /// must dispose it.
        /// </summary>
        public Bitmap GerarImagemPreview()
        {
            return Renderizar();
        }

        /// <summary>
        /// Encodes the current image as PNG and stores the bytes in the Arte column of the AnuncioC
        /// row whose Codigo equals codigoAnuncio.
        /// </summary>
        public void SalvarArteBanco()
        {
            if (imagemGerada == null) imagemGerada = Renderizar();

            byte[] dados;
            using (MemoryStream ms = new MemoryStream())
            {
                imagemGerada.Save(ms, ImageFormat.Png);
                dados = ms.ToArray();
            }

            Conexao conexao = new Conexao();
            try
            {
                // desconectar is called before conectar and again in finally, so the connection is
                // released whether or not the update succeeds.
                conexao.desconectar();
                using (SqlCommand cmd = new SqlCommand("update AnuncioC set Arte = @Arte where Codigo = @Codigo", conexao.conectar()))
                {
                    cmd.Parameters.Add("@Arte", System.Data.SqlDbType.Image, dados.Length).Value = dados;
                    // int.Parse throws FormatException when codigoAnuncio is not a whole number;
                    // the update is then skipped and the exception leaves this method after the
                    // finally block.
                    cmd.Parameters.Add("@Codigo", System.Data.SqlDbType.Int).Value = int.Parse(codigoAnuncio);
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                conexao.desconectar();
            }
        }

        /// <summary>
        /// Toolbar handler: shows the saved path, and stays silent when the user cancels the
        /// dialog.
        /// </summary>
        private void SalvarImagemComAviso()
        {
            string arquivo = SalvarImagem();
            if (string.IsNullOrWhiteSpace(arquivo)) return;

            MessageBox.Show("Anúncio salvo em:\n" + arquivo, "Anúncio", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Picks the encoder from the extension; anything other than .jpg or .jpeg, including an
        /// empty extension, is saved as PNG.
        /// </summary>
        private void salvarImagemArquivo(string arquivo)
        {
            string extensao = Path.GetExtension(arquivo).ToLowerInvariant();
            if (extensao == ".jpg" || extensao == ".jpeg")
            {
                // JPEG has no alpha channel, so the image is first drawn onto an opaque white
                // canvas of the same size; translucent pixels are blended against white.
                using (Bitmap fundoBranco = new Bitmap(imagemGerada.Width, imagemGerada.Height))
                {
                    using (Graphics g = Graphics.FromImage(fundoBranco))
                    {
                        g.Clear(Color.White);
                        g.DrawImage(imagemGerada, 0, 0, imagemGerada.Width, imagemGerada.Height);
                        fundoBranco.Save(arquivo, ImageFormat.Jpeg);
                    }
                }
            }
            else
            {
                imagemGerada.Save(arquivo, ImageFormat.Png);
            }
        }

        private string nomeArquivoSeguro(string nome)
        {
            foreach (char c in Path.GetInvalidFileNameChars()) nome = nome.Replace(c, '_');
            return nome;
        }

        /// <summary>
        /// Disposes the previous bitmap before replacing it so repeated previews do not leak GDI
        /// handles.
        /// </summary>
        private void AtualizarPreview()
        {
            if (imagemGerada != null) imagemGerada.Dispose();
            imagemGerada = Renderizar();
            preview.Image = imagemGerada;
        }

        /// <summary>
        /// Layer order matters: each step paints over the previous one, so the logo drawn last
        /// stays on top of the header and cards.
        /// </summary>
        private Bitmap Renderizar()
        {
            // Canvas size comes from the Formato option; all drawing below derives its
            // measurements from this width via escala.
            Size tamanho = tamanhoFormato();
            Bitmap bitmap = new Bitmap(tamanho.Width, tamanho.Height);

            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                Rectangle area = new Rectangle(0, 0, tamanho.Width, tamanho.Height);
                desenhaFundo(g, area);
                desenhaCabecalho(g, area);
                desenhaProdutos(g, area);
                desenhaRodape(g, area);
                desenhaLogoEmpresa(g, area);
            }

            return bitmap;
        }

        /// <summary>
        /// Paints either the layout image or a diagonal gradient, then the translucent top and
        /// footer bands plus two faint white circles.
        /// </summary>
        private void desenhaFundo(Graphics g, Rectangle area)
        {
            // Drawn before the gradient decision: when the layout image exists the gradient is
            // skipped so it does not cover the image.
            bool usaArteAntiga = desenhaLayoutAntigo(g, area);
            PaletaModelo paleta = paletaDoModelo();

            Color inicio = paleta.FundoInicio;
            Color fim = paleta.FundoFim;

            // Band colors: the option value if one is chosen, otherwise the palette default for
            // the model.
            Color cTopo = resolveCorArea(opcao("CorTopo"), paleta.Topo);
            Color cRodape = resolveCorArea(opcao("CorRodape"), paleta.Rodape);

            if (!usaArteAntiga)
            {
                using (LinearGradientBrush fundo = new LinearGradientBrush(area, inicio, fim, LinearGradientMode.ForwardDiagonal))
                {
                    g.FillRectangle(fundo, area);
                }
            }

            // Bands are skipped only when a layout image was drawn and both CorTopo and CorRodape
            // are exactly "Automático do Modelo". If either option is missing, the bands are still
            // drawn over the image.
            bool temCorCustomizada = !(usaArteAntiga && opcao("CorTopo") == "Automático do Modelo" && opcao("CorRodape") == "Automático do Modelo");
            if (!temCorCustomizada) return;

            // Alpha 235 and 225 leave the bands slightly see-through over the gradient or layout
            // image.
            using (SolidBrush brushTopo = new SolidBrush(Color.FromArgb(235, cTopo))) {
            using (SolidBrush brushRodape = new SolidBrush(Color.FromArgb(225, cRodape))) {
            using (SolidBrush brushDecoracao = new SolidBrush(Color.FromArgb(80, Color.White))) {
                // Slanted top band: at width 1080 its right edge ends at y=190 and its left edge
                // at y=255; at width 1754 those become 309 and 414.
                Point[] formaTopo = new Point[]
                {
                    new Point(0, 0),
                    new Point(area.Width, 0),
                    new Point(area.Width, escala(190, area.Width)),
                    new Point(0, escala(255, area.Width))
                };
                // Footer band slanted the other way, rising from 130 to 210 reference pixels above
                // the bottom edge.
                Point[] formaRodape = new Point[]
                {
                    new Point(0, area.Height - escala(130, area.Width)),
                    new Point(area.Width, area.Height - escala(210, area.Width)),
                    new Point(area.Width, area.Height),
                    new Point(0, area.Height)
                };
                g.FillPolygon(brushTopo, formaTopo);
                g.FillPolygon(brushRodape, formaRodape);
                // First circle starts 160 reference pixels left of the canvas, so only part of it
                // is visible; the second overflows past the right edge.
                g.FillEllipse(brushDecoracao, new Rectangle(-escala(160, area.Width), escala(120, area.Width), escala(420, area.Width), escala(420, area.Width)));
                g.FillEllipse(brushDecoracao, new Rectangle(area.Width - escala(230, area.Width), escala(40, area.Width), escala(340, area.Width), escala(340, area.Width)));
            } } }
        }

        /// <summary>
        /// Chooses colors by searching the upper-cased model name plus Tema option for keywords.
        /// The first matching test wins, so a key containing both BLACK and PADARIA gets the BLACK
        /// palette.
        /// </summary>
        private PaletaModelo paletaDoModelo()
        {
            string chave = (modelo + " " + opcao("Tema")).ToUpper();
            if (chave.Contains("BLACK"))
                return new PaletaModelo(Color.FromArgb(16, 16, 18), Color.FromArgb(58, 10, 12), Color.FromArgb(221, 35, 45), Color.FromArgb(255, 221, 0));
            if (chave.Contains("HORTIFRUTI"))
                return new PaletaModelo(Color.FromArgb(236, 250, 237), Color.FromArgb(201, 233, 207), Color.FromArgb(21, 93, 64), Color.FromArgb(255, 221, 0));
            if (chave.Contains("PADARIA"))
                return new PaletaModelo(Color.FromArgb(255, 247, 230), Color.FromArgb(235, 210, 170), Color.FromArgb(128, 27, 49), Color.FromArgb(212, 164, 58));
            if (chave.Contains("ACOUGUE") || chave.Contains("ACOU"))
                return new PaletaModelo(Color.FromArgb(255, 238, 238), Color.FromArgb(242, 211, 211), Color.FromArgb(128, 27, 49), Color.FromArgb(255, 221, 0));
            if (chave.Contains("PREMIUM") || chave.Contains("ELEGANTE") || chave.Contains("FARMACIA"))
                return new PaletaModelo(Color.FromArgb(250, 252, 255), Color.FromArgb(230, 236, 245), Color.FromArgb(20, 45, 82), Color.FromArgb(34, 153, 84));
            if (chave.Contains("RELAMPAGO") || chave.Contains("ATACADO"))
                return new PaletaModelo(Color.FromArgb(255, 248, 220), Color.FromArgb(242, 230, 180), Color.FromArgb(22, 24, 29), Color.FromArgb(255, 221, 0));
            // These two tests compare modelo exactly and case-sensitively, not the upper-cased
            // key, and apply only when no keyword matched.
            if (modelo == "MERCADO2")
                return new PaletaModelo(Color.FromArgb(246, 250, 255), Color.FromArgb(226, 237, 250), Color.FromArgb(0, 113, 206), Color.FromArgb(255, 221, 0));
            if (modelo == "MERCADO3")
                return new PaletaModelo(Color.FromArgb(255, 246, 246), Color.FromArgb(246, 226, 226), Color.FromArgb(221, 35, 45), Color.FromArgb(255, 221, 0));
            return new PaletaModelo(Color.FromArgb(250, 252, 255), Color.FromArgb(232, 238, 245), Color.FromArgb(0, 150, 170), Color.FromArgb(255, 221, 0));
        }

        /// <summary>
        /// Resolves a band color option: blank or automatic gives the palette color; the two
        /// company entries read a hex code from options, falling back to the palette color. Any
        /// other text goes through cor, which maps unknown names to black.
        /// </summary>
        private Color resolveCorArea(string escolha, Color automatico)
        {
            if (string.IsNullOrWhiteSpace(escolha) || escolha == "Automático do Modelo") return automatico;
            if (escolha == "Cor Empresa 1") return corHex(opcao("CorEmpresa1"), automatico);
            if (escolha == "Cor Empresa 2") return corHex(opcao("CorEmpresa2"), automatico);
            return cor(escolha);
        }

        /// <summary>
        /// Parses a six-digit hex color with an optional leading '#', e.g. "#1A2B3C" gives RGB (26,
        /// 43, 60). Wrong length or non-hex digits return the fallback instead of throwing.
        /// </summary>
        private Color corHex(string valor, Color fallback)
        {
            if (string.IsNullOrWhiteSpace(valor)) return fallback;
            string limpo = valor.Trim().TrimStart('#');
            if (limpo.Length != 6) return fallback;

            try
            {
                int r = Convert.ToInt32(limpo.Substring(0, 2), 16);
                int g = Convert.ToInt32(limpo.Substring(2, 2), 16);
                int b = Convert.ToInt32(limpo.Substring(4, 2), 16);
                return Color.FromArgb(r, g, b);
            }
            catch
            {
                return fallback;
            }
        }

        /// <summary>
        /// Keeps the requested text color when its contrast ratio with the background is at least
        /// 3.2. Otherwise it switches to whichever of white or near-black contrasts more.
        /// </summary>
        private Color corTextoLegivel(Color desejada, Color fundo)
        {
            if (contraste(desejada, fundo) >= 3.2) return desejada;
            Color claro = Color.White;
            Color escuro = Color.FromArgb(22, 24, 29);
            return contraste(claro, fundo) >= contraste(escuro, fundo) ? claro : escuro;
        }

        /// <summary>
        /// Ratio of the lighter to the darker relative luminance, each offset by 0.05; it ranges
        /// from 1 for identical colors to 21 for white on black (1.05 / 0.05).
        /// </summary>
        private double contraste(Color a, Color b)
        {
            double l1 = luminancia(a) + 0.05;
            double l2 = luminancia(b) + 0.05;
            return Math.Max(l1, l2) / Math.Min(l1, l2);
        }

        /// <summary>
        /// Relative luminance from linearized channels; green is weighted most, so pure green reads
        /// far brighter than pure blue.
        /// </summary>
        private double luminancia(Color cor)
        {
            return 0.2126 * canalLinear(cor.R) + 0.7152 * canalLinear(cor.G) + 0.0722 * canalLinear(cor.B);
        }

        /// <summary>
        /// Converts an 8-bit sRGB channel to linear light: 0 gives 0, 255 gives 1, and small values
        /// use the linear segment below the 0.03928 threshold.
        /// </summary>
        private double canalLinear(byte canal)
        {
            double valor = canal / 255.0;
            return valor <= 0.03928 ? valor / 12.92 : Math.Pow((valor + 0.055) / 1.055, 2.4);
        }

        /// <summary>
        /// Looks for a JPEG named after modelo in a fixed layout folder and draws it to cover the
        /// whole canvas. Returns false when the file is absent or cannot be loaded, so the caller
        /// falls back to the gradient.
        /// </summary>
        private bool desenhaLayoutAntigo(Graphics g, Rectangle area)
        {
            string arquivo = Path.Combine(@"C:\ObvaNo\Anuncios\Layout", modelo + ".jpg");
            if (!File.Exists(arquivo)) return false;

            try
            {
                using (Image arte = Image.FromFile(arquivo))
                {
                    Rectangle destino = ajustarImagemCover(arte.Size, area);
                    g.DrawImage(arte, destino);
                }

                // A very faint white veil (alpha 18) lightens the layout image slightly.
                using (SolidBrush veu = new SolidBrush(Color.FromArgb(18, Color.White)))
                {
                    g.FillRectangle(veu, area);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Draws the company logo inside a rounded white card. The Logo option selects the
        /// position, top-left is the default, and "Ocultar Logo" hides it.
        /// </summary>
        private void desenhaLogoEmpresa(Graphics g, Rectangle area)
        {
            string local = opcao("Logo");
            if (local == "Ocultar Logo") return;

            // The same loader as product images, so logoEmpresaBase64 may hold either a file path
            // or base64 image data.
            Image logo = carregaImagemProduto(logoEmpresaBase64);
            if (logo == null) return;

            using (logo)
            {
                int largura = escala(150, area.Width);
                int altura = escala(88, area.Width);
                int margem = escala(42, area.Width);
                int y = margem;
                int x = margem;

                // At width 1080 the card is 150x88 with a 42 margin; "Topo Centro" places it at x
                // = (1080 - 150) / 2 = 465.
                if (local == "Topo Centro") x = area.X + (area.Width - largura) / 2;
                else if (local == "Topo Direita") x = area.Right - margem - largura;
                else if (local == "Rodape Esquerda") y = area.Bottom - margem - altura;
                else if (local == "Rodape Centro")
                {
                    x = area.X + (area.Width - largura) / 2;
                    y = area.Bottom - margem - altura;
                }

                Rectangle caixa = new Rectangle(x, y, largura, altura);
                using (SolidBrush fundo = new SolidBrush(Color.FromArgb(235, Color.White)))
                {
                    preencherRound(g, fundo, caixa, escala(14, area.Width));
                }
                using (Pen borda = new Pen(Color.FromArgb(80, Color.White), 1))
                {
                    desenharRound(g, borda, caixa, escala(14, area.Width));
                }

                // Inner rectangle inset by 10 horizontally and 8 vertically (reference pixels) so
                // the logo does not touch the rounded border.
                Rectangle interna = new Rectangle(caixa.X + escala(10, area.Width), caixa.Y + escala(8, area.Width), caixa.Width - escala(20, area.Width), caixa.Height - escala(16, area.Width));
                Rectangle destino = ajustarImagem(logo.Size, interna);
                g.DrawImage(logo, destino);
            }
        }

        /// <summary>
        /// Draws the title over a rounded translucent strip and the subtitle below it. At width
        /// 1080 the title box is 672x74 at (204, 66), and the subtitle box is inset a further 20 on
        /// each side.
        /// </summary>
        private void desenhaCabecalho(Graphics g, Rectangle area)
        {
            int margem = escala(54, area.Width);
            Rectangle cabecalho = new Rectangle(margem, escala(32, area.Width), area.Width - (margem * 2), escala(210, area.Width));
            PaletaModelo paleta = paletaDoModelo();
            Color fundoTopo = resolveCorArea(opcao("CorTopo"), paleta.Topo);
            // Legibility is checked only against the resolved top band color, not against the
            // gradient or layout image beneath it.
            Color tituloCor = corTextoLegivel(cor(corTitulo), fundoTopo);
            Color subtituloCor = corTextoLegivel(cor(corSubTitulo), fundoTopo);
            // A blank title falls back to the company's fantasia name.
            string textoTitulo = string.IsNullOrWhiteSpace(titulo) ? fantasia : titulo;
            Rectangle caixaTitulo = new Rectangle(cabecalho.X + escala(150, area.Width), cabecalho.Y + escala(34, area.Width), cabecalho.Width - escala(300, area.Width), escala(74, area.Width));
            Rectangle caixaSubtitulo = new Rectangle(cabecalho.X + escala(170, area.Width), caixaTitulo.Bottom + escala(10, area.Width), cabecalho.Width - escala(340, area.Width), escala(44, area.Width));

            // The title font shrinks until the text fits the box width on one line. The subtitle
            // keeps its given size, scaled to the canvas, and is trimmed if too long.
            using (Font fTitulo = ajustarFonte(g, textoTitulo, fonteTitulo.FontFamily, FontStyle.Bold, caixaTitulo.Width, escala(74, area.Width)))
            using (Font fSubtitulo = new Font(fonteSubTitulo.FontFamily, escalaFonte(fonteSubTitulo.Size, area.Width), FontStyle.Regular))
            using (Brush brushTitulo = new SolidBrush(tituloCor))
            using (Brush brushSubtitulo = new SolidBrush(subtituloCor))
            {
                // The strip behind the title contrasts with the title color: dark translucent
                // behind light text (luminance above 0.5), light translucent behind dark text.
                Color brilho = luminancia(tituloCor) > 0.5 ? Color.FromArgb(92, Color.Black) : Color.FromArgb(115, Color.White);
                using (SolidBrush tarjaTitulo = new SolidBrush(brilho))
                {
                    preencherRound(g, tarjaTitulo, caixaTitulo, escala(18, area.Width));
                }
                desenhaTexto(g, textoTitulo, fTitulo, brushTitulo, caixaTitulo, StringAlignment.Center);
                desenhaTexto(g, subtitulo, fSubtitulo, brushSubtitulo, caixaSubtitulo, StringAlignment.Center);
            }
        }

        /// <summary>
        /// Lays out the product cards row by row inside the space between header and footer. At
        /// 1080x1080 that box is (46, 250, 988, 712); with 3 products the 2x2 grid gives cards of
        /// (988-20)/2 = 484 by (712-20)/2 = 346.
        /// </summary>
        private void desenhaProdutos(Graphics g, Rectangle area)
        {
            int margem = escala(46, area.Width);
            int inicioY = escala(250, area.Width);
            int rodapeAltura = escala(118, area.Width);
            Rectangle caixa = new Rectangle(margem, inicioY, area.Width - (margem * 2), area.Height - inicioY - rodapeAltura);
            // With an empty product list the grid is still sized for one card, but the loop below
            // draws nothing.
            int quantidade = Math.Max(1, produtos.Count);
            Grid grid = calculaGrid(quantidade);
            int espaco = escala(20, area.Width);
            int largura = (caixa.Width - ((grid.Colunas - 1) * espaco)) / grid.Colunas;
            int altura = (caixa.Height - ((grid.Linhas - 1) * espaco)) / grid.Linhas;

            for (int i = 0; i < produtos.Count; i++)
            {
                int coluna = i % grid.Colunas;
                int linha = i / grid.Colunas;
                Rectangle card = new Rectangle(caixa.X + coluna * (largura + espaco), caixa.Y + linha * (altura + espaco), largura, altura);
                // Only the first product can be highlighted, and only when Destaque is "Produto
                // Estrela".
                desenhaProduto(g, produtos[i], card, i == 0 && opcao("Destaque") == "Produto Estrela");
            }
        }

        /// <summary>
        /// Maps the product count to columns x rows: 1 to 1x1, 2 to 2x1, 3-4 to 2x2, 5-6 to 3x2,
        /// 7-8 to 4x2, and anything larger to 4x3.
        /// </summary>
        private Grid calculaGrid(int quantidade)
        {
            if (quantidade <= 1) return new Grid(1, 1);
            if (quantidade == 2) return new Grid(2, 1);
            if (quantidade <= 4) return new Grid(2, 2);
            if (quantidade <= 6) return new Grid(3, 2);
            if (quantidade <= 8) return new Grid(4, 2);
            return new Grid(4, 3);
        }

        /// <summary>
        /// Draws one card: optional shadow, white rounded background, optional border, image in the
        /// top 46%, description in the next 18%, then the price with the unit at its bottom edge.
        /// </summary>
        private void desenhaProduto(Graphics g, produtos_anuncio produto, Rectangle card, bool destaque)
        {
            // Spacing inside the card scales with card width, not canvas width; a 484-wide card
            // gets radius round(22 * 484 / 1080) = 10.
            int raio = escala(22, Math.Max(card.Width, 1));
            // The shadow offset is a fixed 4 by 5 pixels regardless of canvas size.
            Rectangle sombra = new Rectangle(card.X + 4, card.Y + 5, card.Width, card.Height);
            if (opcao("Sombra") == "S") {
                using (SolidBrush sombraProduto = new SolidBrush(Color.FromArgb(45, Color.Black))) {
                    preencherRound(g, sombraProduto, sombra, raio);
                }
            }

            // A highlighted card is fully opaque and gets a 5-pixel gold border even when the
            // Moldura option is off.
            using (SolidBrush fundo = new SolidBrush(Color.FromArgb(destaque ? 255 : 242, Color.White)))
            {
                preencherRound(g, fundo, card, raio);
            }
            if (opcao("Moldura") == "S" || destaque) {
                using (Pen borda = new Pen(destaque ? cor("Dourado") : Color.FromArgb(220, 226, 235), destaque ? 5 : 2))
                {
                    desenharRound(g, borda, card, raio);
                }
            }

            Rectangle areaImagem = new Rectangle(card.X + escala(16, card.Width), card.Y + escala(14, card.Width), card.Width - escala(32, card.Width), (int)(card.Height * 0.46));
            desenhaImagemProduto(g, produto.Imagem, areaImagem);

            string descricao = produto.Descricao;
            // Uppercasing is applied only to the drawn description, not to the product object.
            if (opcao("Maiusculo") == "S") descricao = descricao.ToUpper();
            Rectangle areaDescricao = new Rectangle(card.X + escala(16, card.Width), areaImagem.Bottom + escala(8, card.Width), card.Width - escala(32, card.Width), (int)(card.Height * 0.18));
            Rectangle areaPreco = new Rectangle(card.X + escala(14, card.Width), areaDescricao.Bottom + escala(6, card.Width), card.Width - escala(28, card.Width), card.Bottom - areaDescricao.Bottom - escala(16, card.Width));

            // The price font starts from TamanhoPreco (clamped to 22-90, default 46), scaled by
            // card width; a 484-wide card turns 46 into 21 before the fit-to-width loop runs.
            using (Font fDescricao = ajustarFonte(g, descricao, fonteSubTitulo.FontFamily, FontStyle.Bold, areaDescricao.Width, escala(28, card.Width)))
            using (Font fPreco = ajustarFonte(g, produto.Preco, fonteTitulo.FontFamily, FontStyle.Bold, areaPreco.Width, escala(tamanhoPrecoBase(), card.Width)))
            using (Font fUnidade = new Font(fonteSubTitulo.FontFamily, escalaFonte(13, card.Width), FontStyle.Bold))
            using (Brush brushDescricao = new SolidBrush(cor(corDescricaoProduto)))
            using (Brush brushPreco = new SolidBrush(cor(corPreco)))
            using (Brush brushUnidade = new SolidBrush(cor(corUnidade)))
            {
                desenhaTexto(g, descricao, fDescricao, brushDescricao, areaDescricao, StringAlignment.Center);
                desenhaPreco(g, produto.Preco, fPreco, brushPreco, areaPreco);
                // The unit line sits in the bottom 20 reference pixels of the price area, so it
                // overlaps the lower part of the price background.
                desenhaTexto(g, produto.Unidade, fUnidade, brushUnidade, new Rectangle(areaPreco.X, areaPreco.Bottom - escala(20, card.Width), areaPreco.Width, escala(18, card.Width)), StringAlignment.Center);
            }
        }

        /// <summary>
        /// Draws the image fitted and centered in the area; when nothing can be loaded it draws a
        /// rounded outline with the text "SEM IMAGEM" instead.
        /// </summary>
        private void desenhaImagemProduto(Graphics g, string caminho, Rectangle area)
        {
            Image imagem = carregaImagemProduto(caminho);
            if (imagem != null)
            {
                using (imagem)
                {
                    Rectangle destino = ajustarImagem(imagem.Size, area);
                    g.DrawImage(imagem, destino);
                }
                return;
            }

            using (Pen pen = new Pen(Color.FromArgb(210, 216, 225), 2)) {
            using (Font fonte = new Font("Segoe UI", escalaFonte(14, area.Width), FontStyle.Regular)) {
            using (Brush brush = new SolidBrush(Color.FromArgb(120, 130, 145))) {
                desenharRound(g, pen, area, escala(14, area.Width));
                desenhaTexto(g, "SEM IMAGEM", fonte, brush, area, StringAlignment.Center);
            } } }
        }

        /// <summary>
        /// Accepts either an existing file path or base64 image data and returns a new image the
        /// caller must dispose. Blank input, empty data or undecodable data returns null.
        /// </summary>
        private Image carregaImagemProduto(string imagem)
        {
            if (string.IsNullOrWhiteSpace(imagem)) return null;

            if (File.Exists(imagem)) return Image.FromFile(imagem);

            try
            {
                byte[] bytes = Convert.FromBase64String(imagem);
                if (bytes.Length == 0) return null;

                using (MemoryStream stream = new MemoryStream(bytes))
                using (Image temporaria = Image.FromStream(stream))
                {
                    // The decoded image is copied into a new Bitmap so the memory stream can be
                    // closed; GDI+ needs the source stream for the whole lifetime of an image
                    // created from it.
                    return new Bitmap(temporaria);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Draws the price in one of six styles chosen by the Preco option. Any other value,
        /// including empty, gives a rounded rectangle filling the whole price area. Every style
        /// fills with corFundoPreco.
        /// </summary>
        private void desenhaPreco(Graphics g, string preco, Font fonte, Brush brushTexto, Rectangle area)
        {
            string modo = opcao("Preco");
            Color fundo = cor(corFundoPreco);

            if (modo == "Tarja Inferior")
            {
                // The band starts one fifth down the area and is half its height, spanning the
                // full card width.
                Rectangle tarja = new Rectangle(area.X, area.Y + area.Height / 5, area.Width, area.Height / 2);
                using (SolidBrush brush = new SolidBrush(fundo)) g.FillRectangle(brush, tarja);
                desenhaTexto(g, preco, fonte, brushTexto, tarja, StringAlignment.Center);
                return;
            }

            if (modo == "Selo Redondo")
            {
                // The circle uses the shorter side as its diameter and is centered, so a wide
                // price area gives a small seal; its border width is the diameter / 28, at least
                // 2.
                int diametro = Math.Min(area.Width, area.Height);
                Rectangle selo = new Rectangle(area.X + (area.Width - diametro) / 2, area.Y + (area.Height - diametro) / 2, diametro, diametro);
                using (SolidBrush brush = new SolidBrush(fundo)) g.FillEllipse(brush, selo);
                using (Pen pen = new Pen(Color.FromArgb(245, Color.White), Math.Max(2, diametro / 28))) g.DrawEllipse(pen, selo);
                desenhaTexto(g, preco, fonte, brushTexto, selo, StringAlignment.Center);
                return;
            }

            if (modo == "Card Minimalista")
            {
                Rectangle card = new Rectangle(area.X + area.Width / 12, area.Y + area.Height / 5, area.Width - area.Width / 6, area.Height / 2);
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(235, fundo)))
                {
                    preencherRound(g, brush, card, escala(10, area.Width));
                }
                using (Pen pen = new Pen(Color.FromArgb(130, cor(corPreco)), 2))
                {
                    desenharRound(g, pen, card, escala(10, area.Width));
                }
                desenhaTexto(g, preco, fonte, brushTexto, card, StringAlignment.Center);
                return;
            }

            if (modo == "Preco Gigante")
            {
                // No background; the text box is shifted up by a twelfth of the area height so
                // large digits sit higher in the card.
                Rectangle gigante = new Rectangle(area.X, area.Y - area.Height / 12, area.Width, area.Height);
                desenhaTexto(g, preco, fonte, brushTexto, gigante, StringAlignment.Center);
                return;
            }

            if (modo == "Cupom Destacado")
            {
                // The coupon is inset by 1/14 of the width on each side and by 1/8 of the height
                // from the top, with a dashed outline.
                Rectangle cupom = new Rectangle(area.X + area.Width / 14, area.Y + area.Height / 8, area.Width - area.Width / 7, area.Height * 2 / 3);
                using (SolidBrush brush = new SolidBrush(fundo))
                {
                    preencherRound(g, brush, cupom, escala(8, area.Width));
                }
                using (Pen pen = new Pen(Color.FromArgb(190, Color.Black), 2))
                {
                    pen.DashStyle = DashStyle.Dash;
                    desenharRound(g, pen, cupom, escala(8, area.Width));
                }
                desenhaTexto(g, preco, fonte, brushTexto, cupom, StringAlignment.Center);
                return;
            }

            if (modo == "Etiqueta Explosiva")
            {
                // An 18-point starburst gives 36 alternating outer and inner vertices.
                Point[] contorno = pontosExplosivos(area, 18);
                using (SolidBrush brush = new SolidBrush(fundo)) g.FillPolygon(brush, contorno);
                using (Pen pen = new Pen(Color.FromArgb(230, Color.White), 3)) g.DrawPolygon(pen, contorno);
                desenhaTexto(g, preco, fonte, brushTexto, area, StringAlignment.Center);
                return;
            }

            using (SolidBrush brush = new SolidBrush(fundo))
            {
                preencherRound(g, brush, area, escala(18, area.Width));
            }
            desenhaTexto(g, preco, fonte, brushTexto, area, StringAlignment.Center);
        }

        /// <summary>
        /// Reads TamanhoPreco as an integer clamped to 22..90; a missing or non-numeric value gives
        /// 46.
        /// </summary>
        private int tamanhoPrecoBase()
        {
            int tamanho;
            if (int.TryParse(opcao("TamanhoPreco"), out tamanho)) return Math.Max(22, Math.Min(90, tamanho));
            return 46;
        }

        /// <summary>
        /// Builds a star outline centered in the area, starting straight up and stepping PI /
        /// pontas per vertex. Even indexes use the outer radius (half the shorter side) and odd
        /// ones 78% of it; with 18 points each step is 10 degrees.
        /// </summary>
        private Point[] pontosExplosivos(Rectangle area, int pontas)
        {
            Point[] pontos = new Point[pontas * 2];
            double centroX = area.X + area.Width / 2.0;
            double centroY = area.Y + area.Height / 2.0;
            double raioMaior = Math.Min(area.Width, area.Height) / 2.0;
            double raioMenor = raioMaior * 0.78;
            for (int i = 0; i < pontos.Length; i++)
            {
                double angulo = -Math.PI / 2 + (Math.PI * i / pontas);
                double raio = i % 2 == 0 ? raioMaior : raioMenor;
                pontos[i] = new Point(
                    (int)(centroX + Math.Cos(angulo) * raio),
                    (int)(centroY + Math.Sin(angulo) * raio));
            }
            return pontos;
        }

        /// <summary>
        /// Stacks the footer lines from 108 reference pixels above the bottom: optional custom
        /// text, the company name, address and phone, then optional validity text. At width 1080
        /// the four lines take 22 + 27 + 18 + 17 = 84 of the 88-pixel footer.
        /// </summary>
        private void desenhaRodape(Graphics g, Rectangle area)
        {
            int margem = escala(48, area.Width);
            Rectangle rodape = new Rectangle(margem, area.Height - escala(108, area.Width), area.Width - (margem * 2), escala(88, area.Width));
            string personalizado = opcao("Rodape");

            using (Font fFantasia = new Font("Segoe UI", escalaFonte(20, area.Width), FontStyle.Bold))
            using (Font fHoras = new Font("Segoe UI", escalaFonte(16, area.Width), FontStyle.Bold))
            using (Font fContato = new Font("Segoe UI", escalaFonte(12, area.Width), FontStyle.Regular))
            using (Brush brushEmpresa = new SolidBrush(cor(corEmpresa)))
            using (Brush brushContato = new SolidBrush(Color.FromArgb(80, 88, 102)))
            {
                int y = rodape.Y;
                if (!string.IsNullOrWhiteSpace(personalizado))
                {
                    desenhaTexto(g, personalizado, fHoras, brushEmpresa, new Rectangle(rodape.X, y, rodape.Width, escala(22, area.Width)), StringAlignment.Center);
                    y += escala(22, area.Width);
                }
                desenhaTexto(g, fantasia, fFantasia, brushEmpresa, new Rectangle(rodape.X, y, rodape.Width, escala(26, area.Width)), StringAlignment.Center);
                y += escala(27, area.Width);
                desenhaTexto(g, endereco + "  " + telefone, fContato, brushContato, new Rectangle(rodape.X, y, rodape.Width, escala(17, area.Width)), StringAlignment.Center);
                y += escala(18, area.Width);
                if (opcao("Validade") == "S")
                    desenhaTexto(g, opcao("TextoValidade"), fContato, brushContato, new Rectangle(rodape.X, y, rodape.Width, escala(17, area.Width)), StringAlignment.Center);
            }
        }

        /// <summary>
        /// Draws text vertically centered in the box; blank text draws nothing. LineLimit shows
        /// only lines that fit completely, and EllipsisWord ends cut text at a word with an
        /// ellipsis.
        /// </summary>
        private void desenhaTexto(Graphics g, string texto, Font fonte, Brush brush, Rectangle area, StringAlignment alinhamento)
        {
            if (string.IsNullOrWhiteSpace(texto)) return;

            using (StringFormat formato = new StringFormat())
            {
                formato.Alignment = alinhamento;
                formato.LineAlignment = StringAlignment.Center;
                formato.Trimming = StringTrimming.EllipsisWord;
                formato.FormatFlags = StringFormatFlags.LineLimit;

                // When Sombra is "S", a translucent copy offset by 2 pixels is drawn first, behind
                // every piece of text as well as the cards.
                if (opcao("Sombra") == "S") {
                    Rectangle sombra = new Rectangle(area.X + 2, area.Y + 2, area.Width, area.Height);
                    using (Brush brushSombra = new SolidBrush(Color.FromArgb(65, Color.Black))) {
                        g.DrawString(texto, fonte, brushSombra, sombra, formato);
                    }
                }
                g.DrawString(texto, fonte, brush, area, formato);
            }
        }

        /// <summary>
        /// Finds the largest size, stepping down by 2 from tamanhoMaximo, at which the text fits on
        /// one line within largura, and stops at 8. A start of 74 tries 74, 72 and so on down to
        /// 10, then returns 8. The caller disposes the returned font.
        /// </summary>
        private Font ajustarFonte(Graphics g, string texto, FontFamily familia, FontStyle estilo, int largura, int tamanhoMaximo)
        {
            int tamanho = Math.Max(8, tamanhoMaximo);
            while (tamanho > 8)
            {
                Font temp = new Font(familia, tamanho, estilo);
                if (g.MeasureString(texto, temp).Width <= largura) return temp;
                temp.Dispose();
                tamanho -= 2;
            }
            return new Font(familia, 8, estilo);
        }

        /// <summary>
        /// Canvas sizes by Formato option, checked in order by substring: Stories 1080x1920,
        /// WhatsApp 1080x1350, A4 1240x1754, A3 1754x2480, otherwise a 1080 square.
        /// </summary>
        private Size tamanhoFormato()
        {
            string formato = opcao("Formato");
            if (formato.Contains("Stories")) return new Size(1080, 1920);
            if (formato.Contains("WhatsApp")) return new Size(1080, 1350);
            if (formato.Contains("A4")) return new Size(1240, 1754);
            if (formato.Contains("A3")) return new Size(1754, 2480);
            return new Size(1080, 1080);
        }

        /// <summary>
        /// Splits the configuration on '|' and ignores the first segment; each later "key=value"
        /// segment is split at the first '=' only. "X|Tema=BLACK|Rodape=a=b" gives Tema=BLACK and
        /// Rodape=a=b. Segments without '=' are dropped, and for a repeated key the first value
        /// wins.
        /// </summary>
        private Dictionary<string, string> parseOpcoes(string configuracao)
        {
            Dictionary<string, string> retorno = new Dictionary<string, string>();
            if (string.IsNullOrWhiteSpace(configuracao)) return retorno;

            string[] linhas = configuracao.Split('|');
            for (int i = 1; i < linhas.Length; i++)
            {
                string[] par = linhas[i].Split(new[] { '=' }, 2);
                if (par.Length == 2 && !retorno.ContainsKey(par[0])) retorno.Add(par[0], par[1]);
            }
            return retorno;
        }

        private string opcao(string chave)
        {
            return opcoes.ContainsKey(chave) ? opcoes[chave] : "";
        }

        /// <summary>
        /// Maps the Portuguese color names used by the options to fixed RGB values; any other name,
        /// including empty or null, gives black.
        /// </summary>
        private Color cor(string nome)
        {
            if (nome == "Branco") return Color.White;
            if (nome == "Azul") return Color.FromArgb(0, 113, 206);
            if (nome == "Vermelho") return Color.FromArgb(221, 35, 45);
            if (nome == "Preto") return Color.FromArgb(22, 24, 29);
            if (nome == "Amarelo") return Color.FromArgb(255, 221, 0);
            if (nome == "Verde") return Color.FromArgb(34, 153, 84);
            if (nome == "Laranja") return Color.FromArgb(245, 130, 32);
            if (nome == "Roxo") return Color.FromArgb(111, 66, 193);
            if (nome == "Cinza") return Color.FromArgb(116, 125, 140);
            if (nome == "Dourado") return Color.FromArgb(212, 164, 58);
            if (nome == "Azul Marinho") return Color.FromArgb(20, 45, 82);
            if (nome == "Verde Escuro") return Color.FromArgb(21, 93, 64);
            if (nome == "Vinho") return Color.FromArgb(128, 27, 49);
            if (nome == "Grafite") return Color.FromArgb(48, 55, 64);
            if (nome == "Off White") return Color.FromArgb(248, 244, 236);
            return Color.Black;
        }

        /// <summary>
        /// Scales a value from the 1080-pixel reference to the given width and never returns less
        /// than 1: 190 at width 1754 is round(308.6) = 309. The minimum of 1 keeps
        /// rounded-rectangle radii non-zero.
        /// </summary>
        private int escala(int valor, int referencia)
        {
            return Math.Max(1, (int)Math.Round(valor * (referencia / 1080.0)));
        }

        /// <summary>
        /// Same scaling for font sizes with a floor of 7; 13 on a 484-wide card gives 5.8, which
        /// rounds to 6 and is raised to 7.
        /// </summary>
        private int escalaFonte(float valor, int referencia)
        {
            return Math.Max(7, (int)Math.Round(valor * (referencia / 1080.0)));
        }

        /// <summary>
        /// Contain fit: scales by the smaller ratio so the whole image fits, then centers it. A
        /// 400x200 image in a 200x200 box becomes 200x100, offset 50 from the top.
        /// </summary>
        private Rectangle ajustarImagem(Size origem, Rectangle destino)
        {
            double proporcao = Math.Min((double)destino.Width / origem.Width, (double)destino.Height / origem.Height);
            int largura = (int)(origem.Width * proporcao);
            int altura = (int)(origem.Height * proporcao);
            return new Rectangle(destino.X + (destino.Width - largura) / 2, destino.Y + (destino.Height - altura) / 2, largura, altura);
        }

        /// <summary>
        /// Cover fit: scales by the larger ratio so the box is fully covered and centers the
        /// overflow. The same 400x200 image in a 200x200 box stays 400x200, starting 100 pixels
        /// left of the box.
        /// </summary>
        private Rectangle ajustarImagemCover(Size origem, Rectangle destino)
        {
            double proporcao = Math.Max((double)destino.Width / origem.Width, (double)destino.Height / origem.Height);
            int largura = (int)(origem.Width * proporcao);
            int altura = (int)(origem.Height * proporcao);
            return new Rectangle(destino.X + (destino.Width - largura) / 2, destino.Y + (destino.Height - altura) / 2, largura, altura);
        }

        private void preencherRound(Graphics g, Brush brush, Rectangle rect, int raio)
        {
            using (GraphicsPath path = roundPath(rect, raio))
            {
                g.FillPath(brush, path);
            }
        }

        private void desenharRound(Graphics g, Pen pen, Rectangle rect, int raio)
        {
            using (GraphicsPath path = roundPath(rect, raio))
            {
                g.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// Builds a rounded rectangle from four 90-degree corner arcs, clockwise from the top-left,
        /// closed into one figure. Callers pass radii from escala, so the radius is at least 1.
        /// </summary>
        private GraphicsPath roundPath(Rectangle rect, int raio)
        {
            int diametro = raio * 2;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(rect.X, rect.Y, diametro, diametro, 180, 90);
            path.AddArc(rect.Right - diametro, rect.Y, diametro, diametro, 270, 90);
            path.AddArc(rect.Right - diametro, rect.Bottom - diametro, diametro, diametro, 0, 90);
            path.AddArc(rect.X, rect.Bottom - diametro, diametro, diametro, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
