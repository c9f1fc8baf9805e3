// Written from its caller (EmissaoEtiqueta.ImpressaoModelos.cs, model "PIMACO-A4351"): the A4 sheet of 65
// Pimaco A4351 labels (5 x 13, 38.2 x 21.2 mm) with name, price and barcode.
using System.Data;
using System.Drawing;
using Principal.Relatorios;

namespace Principal.Etiquetas
{
    /// <summary>
    /// Recebe as linhas de EmissaoEtiqueta.gerarDados (codigoproduto entre asteriscos, nomeproduto,
    /// preco já com "R$", nomeempresa ...) e desenha uma etiqueta por linha.
    /// </summary>
    public partial class PIMACO_A4351 : FolhaImpressao
    {
        private readonly DataTable dados;

        public PIMACO_A4351(DataTable dados)
        {
            InitializeComponent();
            this.dados = dados ?? new DataTable();
            colunas = 5; linhas = 13;
            larguraEtiqueta = 38.2f; alturaEtiqueta = 21.2f;
            margemEsquerda = 4.5f; margemSuperior = 10.7f;
            espacoHorizontal = 2.5f; espacoVertical = 0f;
        }

        protected override int QuantidadeItens
        {
            get { return dados.Rows.Count; }
        }

        protected override void DesenharItem(Graphics g, RectangleF area, int indice)
        {
            DataRow linha = dados.Rows[indice];
            RectangleF util = RectangleF.Inflate(area, -1.5f, -1f);

            using (Font fonteNome = Fonte(5.5f, FontStyle.Bold))
            using (Font fontePreco = Fonte(8f, FontStyle.Bold))
            using (Font fonteCodigo = Fonte(4.5f, FontStyle.Regular))
            {
                Texto(g, linha["nomeproduto"].ToString(), fonteNome, new RectangleF(util.X, util.Y, util.Width, 5.5f), StringAlignment.Near, StringAlignment.Near);
                Texto(g, linha["preco"].ToString(), fontePreco, new RectangleF(util.X, util.Y + 5.5f, util.Width, 4f), StringAlignment.Far, StringAlignment.Center);
                CodigoBarras(g, linha["codigoproduto"].ToString(), new RectangleF(util.X + 2f, util.Y + 10f, util.Width - 4f, 6f));
                Texto(g, linha["codigoproduto"].ToString().Replace("*", ""), fonteCodigo, new RectangleF(util.X, util.Y + 16.2f, util.Width, 2.5f), StringAlignment.Center, StringAlignment.Near);
            }
        }
    }
}
