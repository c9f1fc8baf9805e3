// Written from its caller (EmissaoEtiqueta.ImpressaoModelos.cs, model "PIMACO-6180"): the Letter sheet of 30
// Pimaco 6180 labels (3 x 10, 66.7 x 25.4 mm) with name, price and barcode.
using System.Data;
using System.Drawing;

namespace Principal.Relatorios
{
    /// <summary>Uma etiqueta por linha de EmissaoEtiqueta.gerarDados, em folha Carta.</summary>
    public partial class frmPimaco6180 : FolhaImpressao
    {
        /// <summary>
        /// Never null after the constructor: a null argument becomes an empty table, so no labels
        /// are drawn.
        /// </summary>
        private readonly DataTable dados;

        public frmPimaco6180(DataTable dados)
        {
            InitializeComponent();
            this.dados = dados ?? new DataTable();
            // The layout fits a Letter page: across, 4.8 + 3×66.7 + 2×3.2 = 211.3 of 215.9; down,
            // 12.7 + 10×25.4 = 266.7 of 279.4.
            larguraPapel = 215.9f; alturaPapel = 279.4f;
            colunas = 3; linhas = 10;
            larguraEtiqueta = 66.7f; alturaEtiqueta = 25.4f;
            margemEsquerda = 4.8f; margemSuperior = 12.7f;
            espacoHorizontal = 3.2f; espacoVertical = 0f;
        }

        protected override int QuantidadeItens
        {
            get { return dados.Rows.Count; }
        }

        protected override void DesenharItem(Graphics g, RectangleF area, int indice)
        {
            // The row must have the nomeproduto, codigoproduto and preco columns, or the DataRow
            // indexer throws.
            DataRow linha = dados.Rows[indice];
            // On a 66.7 × 25.4 label this leaves 61.7 × 22.4 inside. The name takes 0–7, the
            // barcode 8–17 and its text 17.5–20.5 on the left half, and the price 8–20 on the
            // right half.
            RectangleF util = RectangleF.Inflate(area, -2.5f, -1.5f);

            using (Font fonteNome = Fonte(7.5f, FontStyle.Bold))
            using (Font fontePreco = Fonte(12f, FontStyle.Bold))
            using (Font fonteCodigo = Fonte(5.5f, FontStyle.Regular))
            {
                Texto(g, linha["nomeproduto"].ToString(), fonteNome, new RectangleF(util.X, util.Y, util.Width, 7f), StringAlignment.Near, StringAlignment.Near);
                CodigoBarras(g, linha["codigoproduto"].ToString(), new RectangleF(util.X, util.Y + 8f, util.Width * 0.5f, 9f));
                // Asterisks are removed only from the printed text; CodigoBarras above gets the
                // unchanged value.
                Texto(g, linha["codigoproduto"].ToString().Replace("*", ""), fonteCodigo, new RectangleF(util.X, util.Y + 17.5f, util.Width * 0.5f, 3f), StringAlignment.Center, StringAlignment.Near);
                Texto(g, linha["preco"].ToString(), fontePreco, new RectangleF(util.X + util.Width * 0.5f, util.Y + 8f, util.Width * 0.5f, 12f), StringAlignment.Far, StringAlignment.Center);
            }
        }
    }
}
