// The program's form Principal.Aplic_Busca.PesquisaProdutoMateriaPrima: lists
// the active raw-material products (TipoProduto 2) of a company and returns the chosen one, like
// PesquisaProduto does for all products.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Principal.Aplic_Busca
{
    public partial class PesquisaProdutoMateriaPrima : Form
    {
        Conexao conn = new Conexao();

        private readonly int empresa;
        private readonly bool fabricante;

        /// <summary>
        /// Texto só com dígitos busca o código exato ou o EAN; outro texto, a descrição. Com
        /// fabricante, o texto é o código do fabricante (exato).
        /// </summary>
        private string sqlBusca()
        {
            string sql = "select top 500 prd.Codigo, prd.Descricao, prd.Unidade, isnull(pre.PrecoVenda, 0) PrecoVenda, " +
                "isnull(est.EstoqueAtual, 0) EstoqueAtual, prd.CodFabricante from Produto prd " +
                "inner join ProdutoPreco pre on pre.CodProduto = prd.Codigo and pre.CodEmp = @codEmp " +
                "left join ProdutoEstoque est on est.CodProduto = prd.Codigo and est.CodEmp = @codEmp where {0} and prd.Ativo = 'S' and prd.TipoProduto = '2' order by prd.Descricao";
            string texto = txbPesquisa.Text.Trim();
            if (fabricante)
                return string.Format(sql, "prd.CodFabricante = @texto");
            if (texto != "" && texto.All(char.IsDigit))
                return string.Format(sql, "(prd.Codigo = @texto or prd.Codigo in (select CodProduto from EAN where EAN = @texto))");
            return string.Format(sql, "prd.Descricao like @pesquisa");
        }

        public PesquisaProdutoMateriaPrima(int codigoEmpresa, bool codigo_fabricante = false)
        {
            InitializeComponent();
            empresa = codigoEmpresa;
            fabricante = codigo_fabricante;
        }

        private void PesquisaProdutoMateriaPrima_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = parametros.pesquisa;
            buscaRegistros();
        }

        /// <summary>
        /// Active raw-material products with a price row for the company; see sqlBusca.
        /// </summary>
        private void buscaRegistros()
        {
            dgvDados.Rows.Clear();
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand(sqlBusca(), conn.conectar());
                cmd.Parameters.AddWithValue("@pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                cmd.Parameters.AddWithValue("@texto", txbPesquisa.Text.Trim());
                cmd.Parameters.AddWithValue("@codEmp", empresa);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        dgvDados.Rows.Add(dr["Codigo"].ToString(), dr["Descricao"].ToString(), dr["Unidade"].ToString(), Convert.ToDecimal(dr["PrecoVenda"]).ToString("N2"), Convert.ToDecimal(dr["EstoqueAtual"]).ToString("N3"), dr["CodFabricante"].ToString());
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
            lblQuantidade.Text = dgvDados.RowCount.ToString() + " registro(s)";
        }

        /// <summary>
        /// The choice goes back through parametros.codigo (code) and parametros.pesquisa (description), read by the caller after the form closes; closing without a choice leaves parametros.codigo as the caller set it (0).
        /// </summary>
        private void selecionaRegistro()
        {
            if (dgvDados.CurrentRow == null)
                return;
            parametros.codigo = Convert.ToInt32(dgvDados.CurrentRow.Cells[0].Value);
            parametros.pesquisa = Convert.ToString(dgvDados.CurrentRow.Cells[1].Value);
            Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                buscaRegistros();
                if (dgvDados.RowCount > 0)
                    dgvDados.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvDados.RowCount > 0)
                dgvDados.Focus();
        }

        private void dgvDados_DoubleClick(object sender, EventArgs e)
        {
            selecionaRegistro();
        }

        private void dgvDados_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                selecionaRegistro();
            }
        }

        private void PesquisaProdutoMateriaPrima_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
