// The program's form Principal.EstoqueEmpresa: lists a product's stock
// (current, minimum, maximum) in every company, with the total.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    public partial class EstoqueEmpresa : Form
    {
        /// <summary>
        /// Fills a read-only grid with one row per company for the given product, taking current,
        /// minimum and maximum stock from ProdutoEstoque when the form loads. Only current stock is
        /// summed into the status-strip total. The company name comes through a left join, so a row
        /// whose company is not found still appears with an empty name. Escape closes the form.
        /// </summary>
        Conexao conn = new Conexao();

        private readonly string codigoProduto;

        public EstoqueEmpresa(string codigoProduto)
        {
            InitializeComponent();
            // A null code becomes empty, so the label text and the query parameter never receive
            // null.
            this.codigoProduto = codigoProduto ?? "";
        }

        private void EstoqueEmpresa_Load(object sender, EventArgs e)
        {
            Classes.BuscaCampoTabela campo = new Classes.BuscaCampoTabela();
            lblProduto.Text = codigoProduto + " - " + campo.buscaCampoTabela("Descricao", "Produto", codigoProduto);
            decimal total = 0;
            dgvDados.Rows.Clear();
            try
            {
                // The shared connection is closed first, so conectar starts from a closed state.
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select est.CodEmp, emp.Fantasia, isnull(est.EstoqueAtual, 0) EstoqueAtual, isnull(est.EstoqueMinimo, 0) EstoqueMinimo, " +
                    "isnull(est.EstoqueMaximo, 0) EstoqueMaximo from ProdutoEstoque est left join Empresa emp on emp.Codigo = est.CodEmp " +
                    "where est.CodProduto = @codProduto order by est.CodEmp", conn.conectar());
                cmd.Parameters.AddWithValue("@codProduto", codigoProduto);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        decimal estoque = Convert.ToDecimal(dr["EstoqueAtual"]);
                        total += estoque;
                        // Values are formatted with N3, so 12.5 shows as 12.500 with the current
                        // culture's separators.
                        dgvDados.Rows.Add(dr["CodEmp"].ToString(), dr["Fantasia"].ToString(), estoque.ToString("N3"),
                            Convert.ToDecimal(dr["EstoqueMinimo"]).ToString("N3"), Convert.ToDecimal(dr["EstoqueMaximo"]).ToString("N3"));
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
            // This runs after the finally block even on error, so the total covers only the rows
            // read before the failure.
            lblQuantidade.Text = "Estoque total: " + total.ToString("N3");
        }

        private void EstoqueEmpresa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
