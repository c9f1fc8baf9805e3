// The program's form Principal.Aplicacoes.ExtratoProdutos: lists a product's
// stock movements (Estoque) in the current company over a period, entries adding and exits
// subtracting, with the running balance starting from the balance before the period.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class ExtratoProdutos : Form
    {
        /// <summary>
        /// Shows one product's stock statement for the chosen dates. buscaExtrato first sums every
        /// movement before the start date to get the opening balance. It then reads the movements
        /// inside the range in time order, adds each to the balance and appends a grid row. Load
        /// sets a default range and runs the search; the Buscar button runs it again with the
        /// picker dates.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>
        /// A null code is turned into an empty string, so both queries always receive a text
        /// parameter.
        /// </summary>
        private readonly string codigoProduto;

        public ExtratoProdutos(string codigoProduto, string descricaoProduto)
        {
            InitializeComponent();
            this.codigoProduto = codigoProduto ?? "";
            lblProduto.Text = this.codigoProduto + " - " + descricaoProduto;
        }

        private void ExtratoProdutos_Load(object sender, EventArgs e)
        {
            // The default range runs from 30 days before today through the end of today.
            dtpDataInicial.Value = DateTime.Today.AddDays(-30);
            dtpDataFinal.Value = DateTime.Today;
            buscaExtrato();
        }

        /// <summary>
        /// 'E' movements add and any other type subtracts. The first row's balance starts from the
        /// sum of the movements before the period.
        /// </summary>
        private void buscaExtrato()
        {
            dgvDados.Rows.Clear();
            decimal saldo = 0;
            try
            {
                conn.desconectar();
                // isnull(..., 0) yields 0 when no earlier movement exists, which keeps
                // Convert.ToDecimal from receiving DBNull.
                SqlCommand cmdSaldo = new SqlCommand("select isnull(sum(case when TipoMovimento = 'E' then Quantidade else -Quantidade end), 0) " +
                    "from Estoque where CodProduto = @codProduto and CodEmp = @codEmp and DataHora < @dataInicial", conn.conectar());
                cmdSaldo.Parameters.AddWithValue("@codProduto", codigoProduto);
                cmdSaldo.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa);
                cmdSaldo.Parameters.AddWithValue("@dataInicial", dtpDataInicial.Value.Date);
                saldo = Convert.ToDecimal(cmdSaldo.ExecuteScalar());

                SqlCommand cmd = new SqlCommand("select DataHora, TipoMovimento, isnull(Quantidade, 0) Quantidade, Observacao, Usuario from Estoque " +
                    "where CodProduto = @codProduto and CodEmp = @codEmp and DataHora >= @dataInicial and DataHora < @dataFinal order by DataHora", conn.conectar());
                cmd.Parameters.AddWithValue("@codProduto", codigoProduto);
                cmd.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa);
                cmd.Parameters.AddWithValue("@dataInicial", dtpDataInicial.Value.Date);
                // Adding one day and comparing with a strict < includes the whole final day: a
                // final date of the 5th takes every DataHora before 00:00 on the 6th.
                cmd.Parameters.AddWithValue("@dataFinal", dtpDataFinal.Value.Date.AddDays(1));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        decimal quantidade = Convert.ToDecimal(dr["Quantidade"]);
                        string tipo = dr["TipoMovimento"].ToString();
                        // For an opening balance of 10 followed by an E of 5 and another type of
                        // 3, the rows show 15 and then 12. Every type other than "E" subtracts and
                        // is labelled SAÍDA.
                        saldo += tipo == "E" ? quantidade : -quantidade;
                        dgvDados.Rows.Add(dr["DataHora"] == DBNull.Value ? "" : Convert.ToDateTime(dr["DataHora"]).ToString("dd/MM/yyyy HH:mm"),
                            tipo == "E" ? "ENTRADA" : "SAÍDA", quantidade.ToString("N3"), saldo.ToString("N3"), dr["Observacao"].ToString(), dr["Usuario"].ToString());
                    }
                }
            }
            catch (Exception erro)
            {
                // After an error, rows already added stay in the grid, and the status line reports
                // them with the balance reached so far.
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
            // With AllowUserToAddRows false the grid has no placeholder row, so RowCount equals
            // the number of movements listed.
            lblQuantidade.Text = dgvDados.RowCount.ToString() + " movimento(s) - saldo final " + saldo.ToString("N3");
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscaExtrato();
        }

        private void ExtratoProdutos_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form receive Escape even while a child control has focus.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
