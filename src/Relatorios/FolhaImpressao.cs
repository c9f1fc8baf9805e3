// Base of the printed sheets written for the program's missing report forms: the label sheets and
// posters that EmissaoEtiqueta opens (PIMACO_A4351, GONDOLA_A4, PESO_FANTASIA_VALIDADE,
// DESCRICAO_CODIGO_PRECO_3COLUNAS, frmPimaco6180, CartazFolhaInteira/MeiaFolha), the settlement
// receipt (frmComprovanteBaixa) and the service order (frmImpressaoOS). Shows the pages, prints
// them and saves them as PDF; each form gives the page geometry and draws one item.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Principal.Relatorios
{
    /// <summary>
    /// Folha de impressão: o papel (mm), a grade de colunas x linhas com o tamanho de cada etiqueta,
    /// as margens e os espaços entre elas. A tela mostra cada página desenhada, Imprimir manda para a
    /// impressora escolhida e Salvar PDF grava as páginas num arquivo. As coordenadas de desenho são
    /// em milímetros (uma escala no Graphics, não PageUnit, que o libgdiplus do Mono não aplica ao
    /// texto); por isso as fontes são criadas em milímetros (Fonte).
    /// </summary>
    public partial class FolhaImpressao : Form
    {
        protected float larguraPapel = 210f, alturaPapel = 297f;
        protected int colunas = 1, linhas = 1;
        protected float larguraEtiqueta = 210f, alturaEtiqueta = 297f;
        protected float margemEsquerda, margemSuperior, espacoHorizontal, espacoVertical;

        private int paginaAtual;
        private int paginaImpressao;

        public FolhaImpressao()
        {
            InitializeComponent();
        }

        /// <summary>Quantas etiquetas (ou cartazes, ou páginas de um relatório corrido) saem ao todo.</summary>
        protected virtual int QuantidadeItens
        {
            get { return paginasRelatorio == null ? 0 : paginasRelatorio.Count; }
        }

        /// <summary>Desenha o item de número indice dentro de area (mm); num relatório corrido, a página.</summary>
        protected virtual void DesenharItem(Graphics g, RectangleF area, int indice)
        {
            if (paginasRelatorio == null)
                return;

            float y = area.Y;
            foreach (LinhaRelatorio linha in paginasRelatorio[indice])
            {
                linha.Desenhar(g, new RectangleF(area.X, y, area.Width, linha.Altura));
                y += linha.Altura;
            }
            if (paginasRelatorio.Count > 1)
                Texto(g, "Página " + (indice + 1) + " de " + paginasRelatorio.Count, FonteNormal,
                    new RectangleF(area.X, area.Bottom, area.Width, 5f), StringAlignment.Far, StringAlignment.Near);
        }

        // Relatório corrido: blocos de altura fixa, um embaixo do outro, quebrando página.

        protected static readonly Font FonteNormal = Fonte(8f, FontStyle.Regular);
        protected static readonly Font FonteNegrito = Fonte(8f, FontStyle.Bold);
        protected static readonly Font FonteTitulo = Fonte(12f, FontStyle.Bold);

        protected class LinhaRelatorio
        {
            public float Altura;
            public Action<Graphics, RectangleF> Desenhar;
        }

        private List<List<LinhaRelatorio>> paginasRelatorio;

        /// <summary>Papel A4 com margens de 10 mm; as linhas vão para as páginas na ordem dada.</summary>
        protected void MontarRelatorio(List<LinhaRelatorio> linhasRelatorio)
        {
            colunas = 1; linhas = 1;
            margemEsquerda = 10f; margemSuperior = 10f;
            larguraEtiqueta = larguraPapel - 20f; alturaEtiqueta = alturaPapel - 25f;

            paginasRelatorio = new List<List<LinhaRelatorio>> { new List<LinhaRelatorio>() };
            float usado = 0f;
            foreach (LinhaRelatorio linha in linhasRelatorio)
            {
                if (usado + linha.Altura > alturaEtiqueta && paginasRelatorio[paginasRelatorio.Count - 1].Count > 0)
                {
                    paginasRelatorio.Add(new List<LinhaRelatorio>());
                    usado = 0f;
                }
                paginasRelatorio[paginasRelatorio.Count - 1].Add(linha);
                usado += linha.Altura;
            }
        }

        protected static LinhaRelatorio LinhaTexto(string texto, Font fonte, float altura, StringAlignment alinhamento)
        {
            return new LinhaRelatorio { Altura = altura, Desenhar = (g, r) => Texto(g, texto, fonte, r, alinhamento, StringAlignment.Center) };
        }

        /// <summary>
        /// Uma linha de tabela: larguras em frações da largura útil e o alinhamento de cada coluna
        /// (E esquerda, C centro, D direita); cabeçalho sai em negrito com fundo cinza.
        /// </summary>
        protected static LinhaRelatorio LinhaColunas(float[] larguras, string alinhamentos, bool cabecalho, params string[] textos)
        {
            // Textos com quebra de linha ("\nVend: ...") deixam a linha mais alta.
            int linhasTexto = 1;
            foreach (string texto in textos)
                linhasTexto = Math.Max(linhasTexto, (texto ?? "").Split('\n').Length);

            return new LinhaRelatorio
            {
                Altura = 5f + (linhasTexto - 1) * 3.5f,
                Desenhar = (g, r) =>
                {
                    if (cabecalho)
                        g.FillRectangle(Brushes.Gainsboro, r);
                    float x = r.X;
                    for (int i = 0; i < textos.Length && i < larguras.Length; i++)
                    {
                        float largura = r.Width * larguras[i];
                        StringAlignment alinhamento = alinhamentos[i] == 'D' ? StringAlignment.Far : alinhamentos[i] == 'C' ? StringAlignment.Center : StringAlignment.Near;
                        Texto(g, textos[i], cabecalho ? FonteNegrito : FonteNormal, new RectangleF(x + 0.5f, r.Y, largura - 1f, r.Height), alinhamento, StringAlignment.Center);
                        x += largura;
                    }
                }
            };
        }

        protected static LinhaRelatorio Separador(float altura)
        {
            return new LinhaRelatorio
            {
                Altura = altura,
                Desenhar = (g, r) =>
                {
                    using (Pen traco = new Pen(Color.Black, 0.3f))
                        g.DrawLine(traco, r.X, r.Y + r.Height / 2f, r.Right, r.Y + r.Height / 2f);
                }
            };
        }

        public int TotalPaginas
        {
            get
            {
                int porPagina = Math.Max(1, colunas * linhas);
                return Math.Max(1, (QuantidadeItens + porPagina - 1) / porPagina);
            }
        }

        private void FolhaImpressao_Load(object sender, EventArgs e)
        {
            paginaAtual = 0;
            mostraPagina();
        }

        /// <summary>Desenha a página; unidadesPorMm converte milímetros para a unidade do Graphics.</summary>
        private void DesenharPagina(Graphics g, int pagina, float unidadesPorMm)
        {
            g.ScaleTransform(unidadesPorMm, unidadesPorMm);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            int porPagina = colunas * linhas;
            for (int i = 0; i < porPagina; i++)
            {
                int indice = pagina * porPagina + i;
                if (indice >= QuantidadeItens)
                    break;

                // Preenche linha por linha, da esquerda para a direita.
                int coluna = i % colunas;
                int linha = i / colunas;
                RectangleF area = new RectangleF(
                    margemEsquerda + coluna * (larguraEtiqueta + espacoHorizontal),
                    margemSuperior + linha * (alturaEtiqueta + espacoVertical),
                    larguraEtiqueta, alturaEtiqueta);

                System.Drawing.Drawing2D.GraphicsState estado = g.Save();
                DesenharItem(g, area, indice);
                g.Restore(estado);
            }
        }

        /// <summary>A página desenhada numa imagem com a resolução pedida (pontos por polegada).</summary>
        public Bitmap RenderizarPagina(int pagina, float dpi)
        {
            Bitmap imagem = new Bitmap((int)Math.Round(larguraPapel / 25.4f * dpi), (int)Math.Round(alturaPapel / 25.4f * dpi));
            imagem.SetResolution(dpi, dpi);
            using (Graphics g = Graphics.FromImage(imagem))
            {
                g.Clear(Color.White);
                DesenharPagina(g, pagina, dpi / 25.4f);
            }
            return imagem;
        }

        /// <summary>Grava todas as páginas num PDF do tamanho do papel.</summary>
        public void GerarPdf(string arquivo)
        {
            float largura = larguraPapel / 25.4f * 72f;
            float altura = alturaPapel / 25.4f * 72f;

            using (FileStream fs = new FileStream(arquivo, FileMode.Create))
            {
                iTextSharp.text.Document documento = new iTextSharp.text.Document(new iTextSharp.text.Rectangle(largura, altura), 0, 0, 0, 0);
                iTextSharp.text.pdf.PdfWriter.GetInstance(documento, fs);
                documento.Open();
                for (int pagina = 0; pagina < TotalPaginas; pagina++)
                {
                    if (pagina > 0) documento.NewPage();
                    using (Bitmap imagem = RenderizarPagina(pagina, 200f))
                    using (MemoryStream png = new MemoryStream())
                    {
                        imagem.Save(png, ImageFormat.Png);
                        iTextSharp.text.Image figura = iTextSharp.text.Image.GetInstance(png.ToArray());
                        figura.ScaleAbsolute(largura, altura);
                        figura.SetAbsolutePosition(0, 0);
                        documento.Add(figura);
                    }
                }
                documento.Close();
            }
        }

        private void mostraPagina()
        {
            Image anterior = picPagina.Image;
            picPagina.Image = RenderizarPagina(paginaAtual, 96f);
            if (anterior != null) anterior.Dispose();
            lblPagina.Text = "Página " + (paginaAtual + 1) + " de " + TotalPaginas;
            btnAnterior.Enabled = paginaAtual > 0;
            btnProxima.Enabled = paginaAtual < TotalPaginas - 1;
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            if (paginaAtual > 0) paginaAtual--;
            mostraPagina();
        }

        private void btnProxima_Click(object sender, EventArgs e)
        {
            if (paginaAtual < TotalPaginas - 1) paginaAtual++;
            mostraPagina();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            PrintDocument pd = new PrintDocument();
            pd.DocumentName = Text;
            pd.DefaultPageSettings.PaperSize = new PaperSize(Name, (int)Math.Round(larguraPapel / 25.4f * 100f), (int)Math.Round(alturaPapel / 25.4f * 100f));
            pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            pd.OriginAtMargins = false;
            pd.BeginPrint += (s, ev) => paginaImpressao = 0;
            pd.PrintPage += (s, ev) =>
            {
                // A origem da impressora fica na área imprimível; volta para o canto do papel. A
                // unidade da impressora é o centésimo de polegada.
                ev.Graphics.TranslateTransform(-ev.PageSettings.HardMarginX, -ev.PageSettings.HardMarginY);
                DesenharPagina(ev.Graphics, paginaImpressao, 100f / 25.4f);
                paginaImpressao++;
                ev.HasMorePages = paginaImpressao < TotalPaginas;
            };

            try
            {
                using (PrintDialog dialogo = new PrintDialog())
                {
                    dialogo.Document = pd;
                    dialogo.UseEXDialog = true;
                    if (dialogo.ShowDialog() != DialogResult.OK)
                        return;
                }
                pd.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao imprimir: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPdf_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialogo = new SaveFileDialog())
            {
                dialogo.Filter = "Arquivo PDF (*.pdf)|*.pdf";
                dialogo.FileName = Name + ".pdf";
                if (dialogo.ShowDialog() != DialogResult.OK)
                    return;

                try
                {
                    GerarPdf(dialogo.FileName);
                    MessageBox.Show("PDF gerado com sucesso!", "Etiqueta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro ao gerar o PDF: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FolhaImpressao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        // Auxiliares de desenho das folhas.

        /// <summary>Arial com o tamanho em pontos, medida em milímetros do desenho.</summary>
        protected static Font Fonte(float pontos, FontStyle estilo)
        {
            return new Font("Arial", pontos * 25.4f / 72f, estilo, GraphicsUnit.World);
        }

        protected static void Texto(Graphics g, string texto, Font fonte, RectangleF area, StringAlignment horizontal, StringAlignment vertical)
        {
            using (StringFormat formato = new StringFormat())
            {
                formato.Alignment = horizontal;
                formato.LineAlignment = vertical;
                formato.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(texto ?? "", fonte, Brushes.Black, area, formato);
            }
        }

        /// <summary>Código de barras Code 128 do código (sem os asteriscos do Code 39) ajustado à área.</summary>
        protected static void CodigoBarras(Graphics g, string codigo, RectangleF area)
        {
            codigo = (codigo ?? "").Replace("*", "").Trim();
            if (codigo == "" || area.Width <= 0 || area.Height <= 0)
                return;

            int largura = Math.Max(120, (int)(area.Width / 25.4f * g.DpiX));
            int altura = Math.Max(30, (int)(area.Height / 25.4f * g.DpiY));
            using (BarcodeLib.Barcode barcode = new BarcodeLib.Barcode())
            {
                barcode.IncludeLabel = false;
                using (Image barras = barcode.Encode(BarcodeLib.TYPE.CODE128, codigo, Color.Black, Color.White, largura, altura))
                {
                    var interpolacao = g.InterpolationMode;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    g.DrawImage(barras, area);
                    g.InterpolationMode = interpolacao;
                }
            }
        }
    }
}
