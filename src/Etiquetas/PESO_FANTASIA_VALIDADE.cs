// Written from its caller (EmissaoEtiqueta.ImpressaoModelos.cs, model "PESO_FANTASIA_VALIDADE"): A4 sheet of
// 3 x 8 labels (66 x 34 mm) with the shop's trade name and phone, product, weight, manufacture
// and expiry dates, price and barcode.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using Principal.Relatorios;

namespace Principal.Etiquetas
{
    /// <summary>
    /// Uma etiqueta por linha de EmissaoEtiqueta.gerarDados; o nome fantasia vem da linha e o
    /// telefone da empresa cujo código o chamador passa.
    /// </summary>
    public partial class PESO_FANTASIA_VALIDADE : FolhaImpressao
    {
        /// <summary>
        /// Draws one label for each table row: the shop header, product, weight and dates, price
        /// and barcode. The company phone is looked up once in the constructor, before any drawing.
        /// It is kept in the telefone field, which DesenharItem reads for every label, so all
        /// labels share the same phone.
        /// </summary>
        Conexao conn = new Conexao();
        private readonly DataTable dados;
        /// <summary>
        /// Stays empty when the lookup fails or finds nothing. The phone line on each label is then
        /// left blank.
        /// </summary>
        private string telefone = "";

        public PESO_FANTASIA_VALIDADE(DataTable dados, string codigoEmpresa)
        {
            InitializeComponent();
            this.dados = dados ?? new DataTable();
            colunas = 3; linhas = 8;
            larguraEtiqueta = 66f; alturaEtiqueta = 34f;
            margemEsquerda = 6f; margemSuperior = 12.5f;
            espacoHorizontal = 0f; espacoVertical = 0f;
            // Runs in the constructor, so building the sheet queries the database even if nothing
            // is printed.
            buscaTelefoneEmpresa(codigoEmpresa);
        }

        private void buscaTelefoneEmpresa(string codigoEmpresa)
        {
            try
            {
                SqlCommand comando = new SqlCommand("select Telefone from Empresa where Codigo = @Codigo", conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", codigoEmpresa ?? "");
                // ExecuteScalar returns the first column of the first row, or null when there are
                // no rows. Convert.ToString turns null or DBNull into an empty string.
                telefone = Convert.ToString(comando.ExecuteScalar());
            }
            catch (Exception)
            {
                // Any failure, including a connection error, leaves the phone empty instead of
                // stopping the label sheet.
                telefone = "";
            }
            finally
            {
                // desconectar is called on success and failure alike.
                conn.desconectar();
            }
        }

        protected override int QuantidadeItens
        {
            get { return dados.Rows.Count; }
        }

        protected override void DesenharItem(Graphics g, RectangleF area, int indice)
        {
            DataRow linha = dados.Rows[indice];
            RectangleF util = RectangleF.Inflate(area, -2.5f, -2f);

            using (Font fonteEmpresa = Fonte(7.5f, FontStyle.Bold))
            using (Font fontePequena = Fonte(5.5f, FontStyle.Regular))
            using (Font fonteNome = Fonte(7f, FontStyle.Bold))
            using (Font fontePreco = Fonte(11f, FontStyle.Bold))
            using (Pen traco = new Pen(Color.Black, 0.2f))
            {
                Texto(g, linha["nomeempresa"].ToString(), fonteEmpresa, new RectangleF(util.X, util.Y, util.Width, 3.5f), StringAlignment.Center, StringAlignment.Near);
                Texto(g, telefone == "" ? "" : "Telefone: " + telefone, fontePequena, new RectangleF(util.X, util.Y + 3.5f, util.Width, 2.5f), StringAlignment.Center, StringAlignment.Near);
                // A thin rule at 6.5 separates the header from the product name, which starts at
                // 7.
                g.DrawLine(traco, util.X, util.Y + 6.5f, util.Right, util.Y + 6.5f);
                Texto(g, linha["nomeproduto"].ToString(), fonteNome, new RectangleF(util.X, util.Y + 7f, util.Width, 6f), StringAlignment.Near, StringAlignment.Near);
                // Weight and dates are read from the row, not from Configuracoes. Concatenating a
                // DBNull cell yields an empty string, so only the prefix prints.
                Texto(g, "Peso: " + linha["peso"], fontePequena, new RectangleF(util.X, util.Y + 13.5f, util.Width * 0.5f, 2.5f), StringAlignment.Near, StringAlignment.Near);
                Texto(g, "Fab: " + linha["datafabricacao"], fontePequena, new RectangleF(util.X, util.Y + 16f, util.Width * 0.5f, 2.5f), StringAlignment.Near, StringAlignment.Near);
                Texto(g, "Val: " + linha["datavalidade"], fontePequena, new RectangleF(util.X, util.Y + 18.5f, util.Width * 0.5f, 2.5f), StringAlignment.Near, StringAlignment.Near);
                Texto(g, linha["preco"].ToString(), fontePreco, new RectangleF(util.X + util.Width * 0.5f, util.Y + 13.5f, util.Width * 0.5f, 7.5f), StringAlignment.Far, StringAlignment.Center);
                // The barcode starts at 15% of the width and spans 70%, leaving 15% on each side
                // so it is centered.
                CodigoBarras(g, linha["codigoproduto"].ToString(), new RectangleF(util.X + util.Width * 0.15f, util.Y + 22f, util.Width * 0.7f, 6.5f));
                Texto(g, linha["codigoproduto"].ToString().Replace("*", ""), fontePequena, new RectangleF(util.X, util.Y + 28.5f, util.Width, 2.5f), StringAlignment.Center, StringAlignment.Near);
            }
        }
    }
}
