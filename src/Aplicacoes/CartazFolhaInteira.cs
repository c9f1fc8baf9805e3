// Written from its caller (EmissaoEtiqueta.ImpressaoModelos.cs, model "CARTAZ_OFERTA_A4_FOLHA_INTEIRA"): offer
// posters, one product per A4 page.
using System.Collections.Generic;
using System.Drawing;
using Principal.Relatorios;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Cartaz de oferta: faixa vermelha com "OFERTA", a descrição, o preço grande em vermelho e a
    /// unidade. O tamanho das letras acompanha o tamanho do cartaz.
    /// </summary>
    public partial class CartazFolhaInteira : FolhaImpressao
    {
        /// <summary>
        /// Products in print order; DesenharItem's indice picks one per poster, so it must stay
        /// below QuantidadeItens.
        /// </summary>
        private readonly List<baixaReceber.produtosCartaz> produtos;

        public CartazFolhaInteira(List<baixaReceber.produtosCartaz> produtos)
        {
            InitializeComponent();
            // A null list becomes empty, so QuantidadeItens reports 0 instead of throwing.
            this.produtos = produtos ?? new List<baixaReceber.produtosCartaz>();
            // One poster per page with a 10-unit margin on each side, e.g. on a page 210 wide the
            // poster is 190 wide.
            colunas = 1; linhas = 1;
            margemEsquerda = 10f; margemSuperior = 10f;
            larguraEtiqueta = larguraPapel - 20f; alturaEtiqueta = alturaPapel - 20f;
        }

        protected override int QuantidadeItens
        {
            get { return produtos.Count; }
        }

        /// <summary>
        /// Everything is placed as fractions of the poster height h, so the same code scales to
        /// smaller posters. For h = 277 the red band covers the top 49.86, the description starts
        /// at 55.4 and spans 69.25, the price row starts at 127.42 and spans 105.26, and the unit
        /// line starts at 235.45.
        /// </summary>
        protected override void DesenharItem(Graphics g, RectangleF area, int indice)
        {
            baixaReceber.produtosCartaz produto = produtos[indice];
            Color vermelho = Color.FromArgb(200, 0, 0);
            float h = area.Height;

            // The border is drawn first, so the band painted next covers its top edge.
            using (Pen borda = new Pen(vermelho, 0.8f))
                g.DrawRectangle(borda, area.X, area.Y, area.Width, area.Height);

            RectangleF faixa = new RectangleF(area.X, area.Y, area.Width, h * 0.18f);
            using (SolidBrush fundo = new SolidBrush(vermelho))
                g.FillRectangle(fundo, faixa);
            using (Font fonte = new Font("Arial", h * 0.11f, FontStyle.Bold, GraphicsUnit.World))
            using (StringFormat centro = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString("OFERTA", fonte, Brushes.White, faixa, centro);

            RectangleF areaDescricao = new RectangleF(area.X + 5f, area.Y + h * 0.2f, area.Width - 10f, h * 0.25f);
            using (Font fonte = FonteQueCabe(g, (produto.Descricao ?? "").Trim().ToUpper(), areaDescricao, h * 0.08f))
                Texto(g, (produto.Descricao ?? "").Trim().ToUpper(), fonte, areaDescricao, StringAlignment.Center, StringAlignment.Center);

            RectangleF areaPreco = new RectangleF(area.X + 5f, area.Y + h * 0.46f, area.Width - 10f, h * 0.38f);
            // The price row is split 22/78: "R$" sits at the left and the price is right-aligned
            // in the rest. The fit is measured against that 78% width and the full row height, so
            // FonteQueCabe uses only the size of the rectangle passed, not its origin.
            using (Font fonteRS = new Font("Arial", h * 0.07f, FontStyle.Bold, GraphicsUnit.World))
            using (Font fontePreco = FonteQueCabe(g, produto.Preco ?? "", new RectangleF(0, 0, areaPreco.Width * 0.78f, areaPreco.Height), h * 0.3f))
            using (SolidBrush pincel = new SolidBrush(vermelho))
            using (StringFormat esquerda = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center })
            using (StringFormat direita = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            {
                g.DrawString("R$", fonteRS, pincel, new RectangleF(areaPreco.X, areaPreco.Y, areaPreco.Width * 0.22f, areaPreco.Height), esquerda);
                g.DrawString(produto.Preco ?? "", fontePreco, pincel, new RectangleF(areaPreco.X + areaPreco.Width * 0.22f, areaPreco.Y, areaPreco.Width * 0.78f, areaPreco.Height), direita);
            }

            using (Font fonte = new Font("Arial", h * 0.06f, FontStyle.Bold, GraphicsUnit.World))
                Texto(g, (produto.Unidade ?? "").ToUpper(), fonte, new RectangleF(area.X + 5f, area.Y + h * 0.85f, area.Width - 10f, h * 0.13f), StringAlignment.Far, StringAlignment.Center);
        }

        /// <summary>A maior fonte em negrito (até tamanhoMaximo mm) em que o texto cabe na área.</summary>
        private static Font FonteQueCabe(Graphics g, string texto, RectangleF area, float tamanhoMaximo)
        {
            // An empty text is measured as a single space.
            if (texto == "") texto = " ";
            float tamanho = tamanhoMaximo;
            // Shrinks the size by 10% per step, e.g. 30, 27, 24.3, 21.87, until the wrapped height
            // fits the area. Once the size is 3 or less, the font is returned even if the text
            // still overflows, which also ends the loop. The caller owns and disposes the returned
            // font.
            while (true)
            {
                Font fonte = new Font("Arial", tamanho, FontStyle.Bold, GraphicsUnit.World);
                // The 10000 height lets MeasureString wrap at area.Width without capping the
                // height, so the result shows how tall the wrapped text really is.
                SizeF medida = g.MeasureString(texto, fonte, new SizeF(area.Width, 10000f));
                if (tamanho <= 3f || medida.Height <= area.Height)
                    return fonte;
                // Each rejected font is disposed before the next, smaller one is created.
                fonte.Dispose();
                tamanho *= 0.9f;
            }
        }
    }
}
