// The program's form Principal.Aplicacoes.FrmLogProdutoPreco: lists a
// product's price changes, newest first, from the price log (LogProdutoPreco: written when
// ProdutoPreco changes, with the user and screen that the saving connection names in
// CONTEXT_INFO).
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class FrmLogProdutoPreco : Form
    {
        Conexao conn = new Conexao();

        private readonly string codigoProduto;

        public FrmLogProdutoPreco(string codigoProduto)
        {
            InitializeComponent();
            this.codigoProduto = codigoProduto ?? "";
        }

        private void FrmLogProdutoPreco_Load(object sender, EventArgs e)
        {
            Classes.BuscaCampoTabela campo = new Classes.BuscaCampoTabela();
            lblProduto.Text = codigoProduto + " - " + campo.buscaCampoTabela("Descricao", "Produto", codigoProduto);
            dgvDados.Rows.Clear();
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select DataHora, CodEmp, PrecoCustoAnterior, PrecoCusto, PrecoVendaAnterior, PrecoVenda, " +
                    "PrecoVendaPrazoAnterior, PrecoVendaPrazo, Usuario, Origem from LogProdutoPreco where CodProduto = @codProduto order by DataHora desc", conn.conectar());
                cmd.Parameters.AddWithValue("@codProduto", codigoProduto);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        dgvDados.Rows.Add(Convert.ToDateTime(dr["DataHora"]).ToString("dd/MM/yyyy HH:mm:ss"), dr["CodEmp"].ToString(),
                            valor(dr["PrecoCustoAnterior"]), valor(dr["PrecoCusto"]), valor(dr["PrecoVendaAnterior"]), valor(dr["PrecoVenda"]),
                            valor(dr["PrecoVendaPrazoAnterior"]), valor(dr["PrecoVendaPrazo"]), dr["Usuario"].ToString(), dr["Origem"].ToString());
                    }
                }
            }
            catch (Exception erro)
            {
                MessageBox.Show("Não foi possível ler o log de preços: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
            lblQuantidade.Text = dgvDados.RowCount.ToString() + " alteração(ões)";
        }

        private static string valor(object campo)
        {
            return campo == DBNull.Value ? "" : Convert.ToDecimal(campo).ToString("N2");
        }

        private void FrmLogProdutoPreco_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
