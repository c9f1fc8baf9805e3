// The program's form Principal.BuscaProdutosPromocao: lists the products of
// the current company that have a promotional price, with the promotion period; by default only
// the promotions in force today.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    public partial class BuscaProdutosPromocao : Form
    {
        Conexao conn = new Conexao();

        public BuscaProdutosPromocao()
        {
            InitializeComponent();
        }

        private void BuscaProdutosPromocao_Load(object sender, EventArgs e)
        {
            buscaPromocoes();
        }

        /// <summary>
        /// Products with a promotional price above zero for parametros.CodEmpresa. With "somente
        /// em vigor" checked, only promotions whose period includes today.
        /// </summary>
        private void buscaPromocoes()
        {
            dgvDados.Rows.Clear();
            try
            {
                conn.desconectar();
                string sql = "select prd.Codigo, prd.Descricao, isnull(pre.PrecoVenda, 0) PrecoVenda, isnull(pre.PrecoPromocao, 0) PrecoPromocao, " +
                    "pre.DataInicioPromocao, pre.DataFimPromocao from ProdutoPreco pre inner join Produto prd on prd.Codigo = pre.CodProduto " +
                    "where pre.CodEmp = @codEmp and isnull(pre.PrecoPromocao, 0) > 0 and prd.Descricao like @pesquisa";
                if (chkSomenteVigentes.Checked)
                    sql += " and pre.DataInicioPromocao <= @hoje and pre.DataFimPromocao >= @hoje";
                sql += " order by prd.Descricao";
                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                cmd.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa);
                cmd.Parameters.AddWithValue("@pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                cmd.Parameters.AddWithValue("@hoje", DateTime.Today);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        dgvDados.Rows.Add(dr["Codigo"].ToString(), dr["Descricao"].ToString(),
                            Convert.ToDecimal(dr["PrecoVenda"]).ToString("N2"), Convert.ToDecimal(dr["PrecoPromocao"]).ToString("N2"),
                            data(dr["DataInicioPromocao"]), data(dr["DataFimPromocao"]));
                    }
                }
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
            lblQuantidade.Text = dgvDados.RowCount.ToString() + " produto(s) em promoção";
        }

        private static string data(object valor)
        {
            return valor == DBNull.Value ? "" : Convert.ToDateTime(valor).ToShortDateString();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                buscaPromocoes();
            }
        }

        private void chkSomenteVigentes_Click(object sender, EventArgs e)
        {
            buscaPromocoes();
        }

        private void BuscaProdutosPromocao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
