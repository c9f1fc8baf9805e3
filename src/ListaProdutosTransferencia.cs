// Written from its caller (frmPrincipal.Inicio.cs, ENVIA_RECEBE_TRANSFERENCIA_PRODUTOS = R): the list of
// the products that another company left in the transfer database (ConexaoTransferencia) and this
// company has not received yet (its control column, INDENTIFICADORA_EMPRESA_RECEBEDORA_CONTROLE,
// still 'N'). Receber copies them into this company's Produto (by EAN: updated when it exists,
// inserted otherwise) and marks them as received for this company.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal
{
    public partial class ListaProdutosTransferencia : Form
    {
        /// <summary>
        /// conn reaches this company's database and is used only by gravaProduto. Each method opens
        /// its own ConexaoTransferencia for the transfer database.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        BuscaParametroDinamico pd = new BuscaParametroDinamico();
        /// <summary>
        /// Empty until Load reads it. Both transfer queries use it as a bracketed column name.
        /// </summary>
        private string controlId = "";

        public ListaProdutosTransferencia()
        {
            InitializeComponent();
        }

        private void ListaProdutosTransferencia_Load(object sender, EventArgs e)
        {
            // Each receiving company keeps its own control column in the transfer Produto table.
            // EMPRESA1 is the default when the parameter is not set.
            controlId = pd.buscaParametroDinamico("INDENTIFICADORA_EMPRESA_RECEBEDORA_CONTROLE", parametros.CodEmpresa, "TRANSFERENCIA_PRODUTOS", "IDENTIFICADOR PARA CADA EMPRESA RECEBEDORA DA TRANSFERÊNCIA (ESSA INFORMAÇÃO É DE EXTREMA IMPORTÂNCIA). EXEMPLO: EMPRESA1 EXEMPLO2: EMPRESA2 E ASSIM POR DIANTE, PADRÃO: EMPRESA1", "EMPRESA1");
            // O identificador vira nome de coluna: só letras, números e sublinhado.
            if (!Regex.IsMatch(controlId, "^[A-Za-z0-9_]+$"))
            {
                MessageBox.Show("Identificador da empresa recebedora inválido: " + controlId, "Transferência de Produtos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning here leaves the grid unbound, so Receber would find no table even if
                // it were clicked.
                btnReceber.Enabled = false;
                return;
            }
            buscaProdutos();
        }

        private void buscaProdutos()
        {
            ConexaoTransferencia tran = new ConexaoTransferencia();
            try
            {
                // isnull treats a missing value as 'N', so a row is listed only when both columns
                // are null or 'N'. For example, null and null is listed, while 'N' and 'S' is
                // hidden, as is any value other than 'N'.
                SqlCommand cmd = new SqlCommand("select codigo, Descricao, EAN, Unidade, NCM, CEST from Produto where isnull(ProdutoTransferido,'N') = 'N' and isnull([" + controlId + "],'N') = 'N' order by Descricao", tran.conectar());
                DataTable tabela = new DataTable();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    tabela.Load(dr);
                }
                // Receber reads this same DataTable back, so it processes exactly the rows shown.
                dgvProdutos.DataSource = tabela;
                lblQuantidade.Text = tabela.Rows.Count + " produto(s) para receber";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao buscar os produtos da transferência: " + ex.Message, "Transferência de Produtos", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The transfer connection is closed on success and on error.
                tran.desconectar();
            }
        }

        private void btnReceber_Click(object sender, EventArgs e)
        {
            // The as-cast yields null when Load never bound a table.
            DataTable tabela = dgvProdutos.DataSource as DataTable;
            if (tabela == null || tabela.Rows.Count == 0)
                return;

            int recebidos = 0;
            ConexaoTransferencia tran = new ConexaoTransferencia();
            try
            {
                // Each product is written locally first and marked afterwards. If gravaProduto
                // throws, that product stays unmarked and the loop stops, while earlier products
                // remain written and marked. A product written but not yet marked stays listed and
                // is processed again next time.
                foreach (DataRow produto in tabela.Rows)
                {
                    gravaProduto(produto);

                    // Each iteration opens the transfer connection for its update and closes it
                    // right after.
                    SqlCommand cmd = new SqlCommand("update Produto set [" + controlId + "] = 'S' where codigo = @codigo", tran.conectar());
                    cmd.Parameters.AddWithValue("@codigo", produto["codigo"]);
                    cmd.ExecuteNonQuery();
                    tran.desconectar();
                    recebidos++;
                }
                MessageBox.Show(recebidos + " produto(s) recebido(s)!", "Transferência de Produtos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // recebidos counts only the products finished before the error.
                MessageBox.Show("Erro ao receber os produtos (" + recebidos + " recebido(s)): " + ex.Message, "Transferência de Produtos", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                tran.desconectar();
                conn.desconectar();
            }
            // Reloading drops the products just marked as received.
            buscaProdutos();
        }

        /// <summary>
        /// The parameters are added once and serve both the count query and the update or insert
        /// that follows on the same command. Codigo from the transfer row is not copied, since an
        /// insert lets this database assign its own.
        /// </summary>
        private void gravaProduto(DataRow produto)
        {
            conn.desconectar();
            comando.Connection = conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@descricao", produto["Descricao"].ToString());
            comando.Parameters.AddWithValue("@ean", produto["EAN"].ToString());
            comando.Parameters.AddWithValue("@unidade", produto["Unidade"].ToString());
            comando.Parameters.AddWithValue("@ncm", produto["NCM"].ToString());
            comando.Parameters.AddWithValue("@cest", produto["CEST"].ToString());
            comando.Parameters.AddWithValue("@usuario", parametros.usuario ?? "");

            // @ean <> '' makes an empty EAN never match, so a product without an EAN is always
            // inserted.
            comando.CommandText = "select count(codigo) from Produto where EAN = @ean and @ean <> ''";
            bool existe = Convert.ToInt32(comando.ExecuteScalar()) > 0;
            // An existing EAN updates every local row with that EAN. A new product is inserted
            // with Ativo 'S'.
            comando.CommandText = existe
                ? "update Produto set Descricao = @descricao, Unidade = @unidade, NCM = @ncm, CEST = @cest, DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @usuario where EAN = @ean"
                : "insert into Produto (Descricao, EAN, Unidade, NCM, CEST, Ativo, DataHoraUltimaGravacao, UsuarioUltimaGravacao) values (@descricao, @ean, @unidade, @ncm, @cest, 'S', getdate(), @usuario)";
            comando.ExecuteNonQuery();
            comando.Parameters.Clear();
            conn.desconectar();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
