// Written from its caller (EmissaoEtiqueta.ImpressaoModelos.cs, model "DESCRICAO_CODIGO_PRECO_3COLUNAS"): A4
// sheet of 3 x 11 labels (63.5 x 25.4 mm) with description, code with barcode, and price.
using System.Data;
using System.Drawing;
using Principal.Relatorios;

namespace Principal.Etiquetas
{
    /// <summary>Uma etiqueta por linha de EmissaoEtiqueta.gerarDados.</summary>
    public partial class DESCRICAO_CODIGO_PRECO_3COLUNAS : FolhaImpressao
    {
        /// <summary>
        /// Draws one label for each table row. The label count comes from the table's row count.
        /// Each label cell is shrunk by a small inner margin and then split into three parts: a
        /// name band across the top, a left half with the code text and barcode, and a right half
        /// with the price.
        /// </summary>
        private readonly DataTable dados;

        public DESCRICAO_CODIGO_PRECO_3COLUNAS(DataTable dados)
        {
            InitializeComponent();
            // A null table becomes an empty one, so QuantidadeItens returns 0 instead of throwing.
            this.dados = dados ?? new DataTable();
            colunas = 3; linhas = 11;
            larguraEtiqueta = 63.5f; alturaEtiqueta = 25.4f;
            margemEsquerda = 7.2f; margemSuperior = 8.8f;
            // Three 63.5 columns with two 2.5 gaps span 195.5 across. Eleven 25.4 rows with no
            // vertical gap span 279.4 down.
            espacoHorizontal = 2.5f; espacoVertical = 0f;
        }

        protected override int QuantidadeItens
        {
            get { return dados.Rows.Count; }
        }

        protected override void DesenharItem(Graphics g, RectangleF area, int indice)
        {
            DataRow linha = dados.Rows[indice];
            RectangleF util = RectangleF.Inflate(area, -2f, -1.5f);
            // Asterisks are stripped once here. The same cleaned value is both shown after "Cód:"
            // and passed to CodigoBarras.
            string codigo = linha["codigoproduto"].ToString().Replace("*", "");

            using (Font fonteNome = Fonte(7f, FontStyle.Bold))
            using (Font fonteCodigo = Fonte(6f, FontStyle.Regular))
            using (Font fontePreco = Fonte(12f, FontStyle.Bold))
            {
                Texto(g, linha["nomeproduto"].ToString(), fonteNome, new RectangleF(util.X, util.Y, util.Width, 6.5f), StringAlignment.Near, StringAlignment.Near);
                Texto(g, "Cód: " + codigo, fonteCodigo, new RectangleF(util.X, util.Y + 7f, util.Width * 0.5f, 3f), StringAlignment.Near, StringAlignment.Near);
                CodigoBarras(g, codigo, new RectangleF(util.X, util.Y + 10.5f, util.Width * 0.5f, 10f));
                Texto(g, linha["preco"].ToString(), fontePreco, new RectangleF(util.X + util.Width * 0.5f, util.Y + 7f, util.Width * 0.5f, 14f), StringAlignment.Far, StringAlignment.Center);
            }
        }
    }
}
