// Written from its caller (EmissaoEtiqueta.ImpressaoModelos.cs, model "GONDOLA-A4"): shelf labels on an A4
// sheet, 2 x 8 labels of 100 x 35 mm with a border, name, large price and barcode.
using System.Data;
using System.Drawing;
using Principal.Relatorios;

namespace Principal.Etiquetas
{
    /// <summary>Uma etiqueta de gôndola por linha de EmissaoEtiqueta.gerarDados.</summary>
    public partial class GONDOLA_A4 : FolhaImpressao
    {
        /// <summary>
        /// Draws one bordered shelf label for each table row. The product name runs across the top
        /// and the price is in large type on the right 60%. The barcode and its readable code sit
        /// on the left 38%, and the company name is in the bottom-right corner.
        /// </summary>
        private readonly DataTable dados;

        public GONDOLA_A4(DataTable dados)
        {
            InitializeComponent();
            // A null table is replaced by an empty one, so the label count is 0.
            this.dados = dados ?? new DataTable();
            colunas = 2; linhas = 8;
            larguraEtiqueta = 100f; alturaEtiqueta = 35f;
            margemEsquerda = 5f; margemSuperior = 8.5f;
            // Two 100-wide columns fill 200 and eight 35-tall rows fill 280, with no gaps between
            // labels.
            espacoHorizontal = 0f; espacoVertical = 0f;
        }

        protected override int QuantidadeItens
        {
            get { return dados.Rows.Count; }
        }

        protected override void DesenharItem(Graphics g, RectangleF area, int indice)
        {
            DataRow linha = dados.Rows[indice];
            // The border is drawn on the full cell before it is shrunk, so it frames the whole
            // label.
            using (Pen borda = new Pen(Color.Black, 0.2f))
                g.DrawRectangle(borda, area.X, area.Y, area.Width, area.Height);

            RectangleF util = RectangleF.Inflate(area, -2.5f, -2f);
            using (Font fonteNome = Fonte(10f, FontStyle.Bold))
            using (Font fontePreco = Fonte(24f, FontStyle.Bold))
            using (Font fontePequena = Fonte(6f, FontStyle.Regular))
            {
                Texto(g, linha["nomeproduto"].ToString(), fonteNome, new RectangleF(util.X, util.Y, util.Width, 10f), StringAlignment.Near, StringAlignment.Near);
                Texto(g, linha["preco"].ToString(), fontePreco, new RectangleF(util.X + util.Width * 0.4f, util.Y + 10f, util.Width * 0.6f, 15f), StringAlignment.Far, StringAlignment.Center);
                // The raw code, asterisks included, goes to CodigoBarras. Only the readable line
                // below strips them.
                CodigoBarras(g, linha["codigoproduto"].ToString(), new RectangleF(util.X, util.Y + 12f, util.Width * 0.38f, 11f));
                Texto(g, linha["codigoproduto"].ToString().Replace("*", ""), fontePequena, new RectangleF(util.X, util.Y + 23.5f, util.Width * 0.38f, 3f), StringAlignment.Center, StringAlignment.Near);
                // Anchored to util.Bottom rather than a fixed offset. Shrinking 35 by 2 on each
                // side leaves 31, so this 3-tall line starts 28 below util.Y.
                Texto(g, linha["nomeempresa"].ToString(), fontePequena, new RectangleF(util.X, util.Bottom - 3f, util.Width, 3f), StringAlignment.Far, StringAlignment.Far);
            }
        }
    }
}
