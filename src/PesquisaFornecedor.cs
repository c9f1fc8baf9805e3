// Written from its callers: the program's supplier picker, missing from the first commit.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Lista os fornecedores ativos (tabela Fornecedor) cujo nome ou apelido contém o texto de
    /// parametros.pesquisa. A escolha volta por parametros: codigo, pesquisa (nome) e os dados que a
    /// emissão de NF-e copia (cpfcliente, enderecocliente, ...). Fechar sem escolher não mexe em
    /// parametros.codigo, que os chamadores zeram antes de abrir.
    /// </summary>
    public partial class PesquisaFornecedor : Form
    {
        public PesquisaFornecedor()
        {
            InitializeComponent();
            // Without this the grid would add a column for every field in the DataTable. Only the
            // seven designer columns show, bound by DataPropertyName, while RG, Endereco, Email
            // and the rest stay in the table for selecionaFornecedor to read.
            dgvFornecedor.AutoGenerateColumns = false;
        }

        private void PesquisaFornecedor_Load(object sender, EventArgs e)
        {
            // A null pesquisa becomes "", which buscaFornecedor turns into "%%", so every active
            // supplier with a non-null Nome or Apelido is listed.
            txbPesquisa.Text = parametros.pesquisa ?? "";
            buscaFornecedor();
            // With results the grid takes focus, so Enter picks at once; with none the user stays
            // in the text box to search again.
            if (dgvFornecedor.Rows.Count > 0)
                ActiveControl = dgvFornecedor;
            else
                ActiveControl = txbPesquisa;
        }

        private void PesquisaFornecedor_KeyDown(object sender, KeyEventArgs e)
        {
            // Closes without writing parametros, so callers still see the codigo they set before
            // opening.
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Keeps the Enter keystroke from being passed on to the text box after the search
                // runs.
                e.SuppressKeyPress = true;
                buscaFornecedor();
                if (dgvFornecedor.Rows.Count > 0) dgvFornecedor.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvFornecedor.Rows.Count > 0)
            {
                // Down only moves into the grid when there is a row to land on.
                e.Handled = true;
                dgvFornecedor.Focus();
            }
        }

        private void dgvFornecedor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Sem isso a grade desce uma linha antes de ler CurrentRow.
                e.Handled = true;
                selecionaFornecedor();
            }
        }

        private void dgvFornecedor_DoubleClick(object sender, EventArgs e)
        {
            selecionaFornecedor();
        }

        private void buscaFornecedor()
        {
            string sql = "SELECT Codigo, Nome, Apelido, Cnpj, CPF, RG, Endereco, Numero, Bairro, NomeCidade, UF, CEP, Email, " +
                "ContribuinteICMS, CodTipoContribuinte, NomeTipoContribuinte FROM Fornecedor " +
                "WHERE Inativo = 'N' AND (Nome LIKE @Pesquisa OR Apelido LIKE @Pesquisa) ORDER BY Nome";

            Conexao conn = new Conexao();
            try
            {
                SqlCommand comando = new SqlCommand(sql, conn.conectar());
                // The trimmed text is wrapped in wildcards: typing " Silva " searches "%Silva%",
                // matching any Nome or Apelido that contains Silva.
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                SqlDataAdapter adapter = new SqlDataAdapter(comando);
                adapter.Fill(tabela);
                // Rebinding replaces the previous results; with 3 rows the status label reads "3
                // fornecedor(es)".
                dgvFornecedor.DataSource = tabela;
                toolStripStatusLabel3.Text = tabela.Rows.Count + " fornecedor(es)";
            }
            catch (Exception ex)
            {
                // On failure the grid keeps its earlier DataSource and the label its earlier
                // count.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void selecionaFornecedor()
        {
            // With no current row, or a row not backed by a DataRowView, nothing is written and
            // the form stays open.
            if (dgvFornecedor.CurrentRow == null) return;
            DataRowView linha = dgvFornecedor.CurrentRow.DataBoundItem as DataRowView;
            if (linha == null) return;

            parametros.codigo = Convert.ToInt32(linha["Codigo"]);
            parametros.pesquisa = linha["Nome"].ToString();
            parametros.cpfcliente = linha["CPF"].ToString();
            parametros.rgcliente = linha["RG"].ToString();
            parametros.enderecocliente = linha["Endereco"].ToString();
            parametros.numeroenderecocliente = linha["Numero"].ToString();
            parametros.bairrocliente = linha["Bairro"].ToString();
            parametros.cidadecliente = linha["NomeCidade"].ToString();
            parametros.estadocliente = linha["UF"].ToString();
            parametros.cependerecocliente = linha["CEP"].ToString();
            parametros.emailcliente = linha["Email"].ToString();
            parametros.contribuinteicmscliente = linha["ContribuinteICMS"].ToString();
            // DBNull.ToString() yields "" for the text fields above, but an int needs this
            // explicit check, so a null type becomes 0.
            parametros.codtipocontribuintenotafiscal = linha["CodTipoContribuinte"] == DBNull.Value ? 0 : Convert.ToInt32(linha["CodTipoContribuinte"]);
            parametros.nometipocontribuintenotafiscal = linha["NomeTipoContribuinte"].ToString();

            // OK tells the caller a supplier was chosen and parametros now holds its data.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
