// The program's form Principal.Aplic_Busca.BuscaEntradaProdutos: lists the
// goods entries of a company in a period, for one product or (with an empty code) for all
// products, with the cost and price each entry set.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplic_Busca
{
    public partial class BuscaEntradaProdutos : Form
    {
        /// <summary>
        /// Shared by every search: buscaEntradas takes its connection from conectar() and calls
        /// desconectar() before and after each query.
        /// </summary>
        Conexao conn = new Conexao();

        private readonly string codigoEmpresa;
        private readonly string codigoProduto;

        public BuscaEntradaProdutos(string codigoEmpresa, string codigoProduto, string descricaoProduto)
        {
            InitializeComponent();
            // A null code becomes "" so the empty check in buscaEntradas selects every product of
            // the company.
            this.codigoEmpresa = codigoEmpresa ?? "";
            this.codigoProduto = codigoProduto ?? "";
            lblProduto.Text = this.codigoProduto == "" ? "Todos os produtos" : this.codigoProduto + " - " + descricaoProduto;
        }

        private void BuscaEntradaProdutos_Load(object sender, EventArgs e)
        {
            // The default period is the last three months up to today, and the list is filled once
            // when the form opens.
            dtpDataInicial.Value = DateTime.Today.AddMonths(-3);
            dtpDataFinal.Value = DateTime.Today;
            buscaEntradas();
        }

        /// <summary>
        /// One row per entry line (EntradaD) of the company whose entry date is in the period,
        /// newest first; with a product code, only that product's lines.
        /// </summary>
        private void buscaEntradas()
        {
            dgvDados.Rows.Clear();
            try
            {
                conn.desconectar();
                string sql = "select c.Codigo, c.DataEntrada, c.NomeFornecedor, c.NumeroNota, d.CodProduto, d.NomeProduto, " +
                    "isnull(d.Quantidade, 0) Quantidade, isnull(d.PrecoCusto, 0) PrecoCusto, isnull(d.NovoCusto, 0) NovoCusto, isnull(d.NovaVenda, 0) NovaVenda " +
                    "from EntradaC c inner join EntradaD d on d.CodigoEntradaC = c.Codigo " +
                    "where c.CodEmp = @codEmp and c.DataEntrada >= @dataInicial and c.DataEntrada < @dataFinal";
                // The product filter is added only for a non-empty code; @codProduto is still
                // added below, and the query simply does not use it when the filter is off.
                if (codigoProduto != "")
                    sql += " and d.CodProduto = @codProduto";
                sql += " order by c.DataEntrada desc, c.Codigo desc";
                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                cmd.Parameters.AddWithValue("@codEmp", codigoEmpresa);
                cmd.Parameters.AddWithValue("@dataInicial", dtpDataInicial.Value.Date);
                // The end bound is exclusive, so one day is added to take in the whole final day:
                // a final date of 10/05 gives DataEntrada < 11/05 00:00, which keeps an entry at
                // 10/05 23:59.
                cmd.Parameters.AddWithValue("@dataFinal", dtpDataFinal.Value.Date.AddDays(1));
                cmd.Parameters.AddWithValue("@codProduto", codigoProduto);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The isnull in the query turns missing numbers into 0 before
                        // Convert.ToDecimal; quantity gets three decimals, money values two, with
                        // separators from the current culture.
                        dgvDados.Rows.Add(dr["Codigo"].ToString(), Convert.ToDateTime(dr["DataEntrada"]).ToShortDateString(), dr["NomeFornecedor"].ToString(),
                            dr["NumeroNota"].ToString(), dr["CodProduto"].ToString(), dr["NomeProduto"].ToString(),
                            Convert.ToDecimal(dr["Quantidade"]).ToString("N3"), Convert.ToDecimal(dr["PrecoCusto"]).ToString("N2"),
                            Convert.ToDecimal(dr["NovoCusto"]).ToString("N2"), Convert.ToDecimal(dr["NovaVenda"]).ToString("N2"));
                    }
                }
            }
            catch (Exception erro)
            {
                // The grid keeps any rows read before the error.
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
            // AllowUserToAddRows is off, so RowCount counts only the rows read from the query.
            lblQuantidade.Text = dgvDados.RowCount.ToString() + " registro(s)";
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // Searches again with the dates now in the pickers.
            buscaEntradas();
        }

        private void BuscaEntradaProdutos_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form whichever control has focus.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
