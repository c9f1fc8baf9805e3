// Written from its caller (BaixaReceber.Titulos.cs, botão Informações do Título): the read-only view
// of one receivable title and the items of its sale, missing from the first commit.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Mostra o título parametros.codigo (ContaReceber) e, quando parametros.codigovenda não é
    /// zero, os produtos dessa venda (VendaD). Só leitura.
    /// </summary>
    public partial class InfoTitulo : Form
    {
        Conexao conn = new Conexao();

        public InfoTitulo()
        {
            InitializeComponent();
            // The grid shows only its designer columns, so each column's DataPropertyName must
            // match a column name in the products query.
            dgvProdutos.AutoGenerateColumns = false;
        }

        private void InfoTitulo_Load(object sender, EventArgs e)
        {
            try
            {
                buscaTitulo(parametros.codigo);

                // A codigovenda of zero means the title has no sale: the label and grid stay
                // hidden and VendaD is not queried.
                bool temVenda = parametros.codigovenda != 0;
                lblProdutos.Visible = temVenda;
                dgvProdutos.Visible = temVenda;
                if (temVenda)
                    buscaProdutos(parametros.codigovenda);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao buscar o título: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs even when either query throws, so the connection is released after a failed
                // lookup too.
                conn.desconectar();
            }
        }

        private void buscaTitulo(int codigo)
        {
            // Style 103 gives dd/mm/yyyy and style 14 cut to 8 characters gives hh:mi:ss. A NULL
            // date comes back as DBNull and shows as an empty box.
            string sql = "SELECT Codigo, CodVendaC, CodCliente, NomeCliente, NomeTipoConta, " +
                "CONVERT(VARCHAR(10), DataMovimento, 103) AS DataMovimento, CONVERT(VARCHAR(10), DataVencimento, 103) AS DataVencimento, " +
                "CONVERT(VARCHAR(10), DataVencimentoAnterior, 103) AS DataVencimentoAnterior, CONVERT(VARCHAR(10), DataPagamento, 103) AS DataPagamento, " +
                "Valor, ValorPago, Parcela, TotalParcela, TipoPagamento, ISNULL(DebitoCredito, 'D') AS DebitoCredito, Observacao, UsuarioUltimaGravacao, " +
                "CONVERT(VARCHAR(10), DataHoraUltimaGravacao, 103) + ' ' + CONVERT(VARCHAR(8), DataHoraUltimaGravacao, 14) AS DataHoraUltimaGravacao " +
                "FROM ContaReceber WHERE Codigo = @Codigo";

            conn.desconectar();
            SqlCommand comando = new SqlCommand(sql, conn.conectar());
            comando.Parameters.AddWithValue("@Codigo", codigo);
            using (SqlDataReader dr = comando.ExecuteReader())
            {
                if (!dr.Read())
                {
                    MessageBox.Show("Título não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Only buscaTitulo stops here. The title boxes stay empty, and Load still goes
                    // on to query the products.
                    return;
                }

                txbTitulo.Text = dr["Codigo"].ToString();
                txbVenda.Text = dr["CodVendaC"].ToString();
                txbCliente.Text = dr["CodCliente"] + " - " + dr["NomeCliente"];
                txbTipoConta.Text = dr["NomeTipoConta"].ToString();
                txbMovimento.Text = dr["DataMovimento"].ToString();
                txbVencimento.Text = dr["DataVencimento"].ToString();
                txbVencimentoAnterior.Text = dr["DataVencimentoAnterior"].ToString();
                // Shows as "3 / 5". A DBNull part concatenates as empty text.
                txbParcela.Text = dr["Parcela"] + " / " + dr["TotalParcela"];
                txbValor.Text = valor(dr["Valor"]);
                txbPagamento.Text = dr["DataPagamento"].ToString();
                txbValorPago.Text = valor(dr["ValorPago"]);
                txbTipoPagamento.Text = dr["TipoPagamento"].ToString();
                // NULL is already read as 'D' by the query, and any value other than "C" shows
                // DÉBITO.
                txbDebitoCredito.Text = dr["DebitoCredito"].ToString() == "C" ? "CRÉDITO" : "DÉBITO";
                txbUltimaGravacao.Text = dr["UsuarioUltimaGravacao"] + " " + dr["DataHoraUltimaGravacao"];
                txbObservacao.Text = dr["Observacao"].ToString();
            }
            conn.desconectar();
        }

        private void buscaProdutos(int codigoVenda)
        {
            string sql = "SELECT CodProduto, NomeProduto, Quantidade, PrecoVenda, PrecoTotal FROM VendaD WHERE CodigoVendaC = @CodVenda ORDER BY Iten";

            conn.desconectar();
            SqlCommand comando = new SqlCommand(sql, conn.conectar());
            comando.Parameters.AddWithValue("@CodVenda", codigoVenda);
            DataTable tabela = new DataTable();
            new SqlDataAdapter(comando).Fill(tabela);
            dgvProdutos.DataSource = tabela;
            conn.desconectar();
        }

        /// <summary>Valor do banco em "N2"; nulo (título em aberto) fica em branco.</summary>
        private static string valor(object campo)
        {
            // N2 follows the current culture, so 1234.5 shows as "1.234,50" under pt-BR.
            return campo == DBNull.Value ? "" : Convert.ToDecimal(campo).ToString("N2");
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
