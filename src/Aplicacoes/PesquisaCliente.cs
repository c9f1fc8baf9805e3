// Written from its callers: the program's customer picker, missing from the first commit.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Lista os clientes (tabela Cliente, tipo NORMAL) cujo nome ou apelido contém o texto de
    /// parametros.pesquisa. A escolha volta por parametros: codigo, pesquisa (nome) e os dados que a
    /// emissão de NF-e copia (cpfcliente, enderecocliente, ...). Fechar sem escolher não mexe em
    /// parametros.codigo, que os chamadores zeram antes de abrir.
    /// </summary>
    public partial class PesquisaCliente : Form
    {
        private readonly bool somenteLiberadosCrediario;
        private readonly bool mostraInativos;

        /// <param name="somenteLiberadosCrediario">true lista só clientes sem bloqueio de venda no crediário (venda ticket).</param>
        /// <param name="mostraInativos">true lista também os clientes inativos (baixa e relatórios).</param>
        public PesquisaCliente(bool somenteLiberadosCrediario, bool mostraInativos)
        {
            InitializeComponent();
            // With AutoGenerateColumns off, the grid shows only the eight designer columns,
            // matched by DataPropertyName, while the other selected fields (RG, Endereco, CEP,
            // Email, ...) stay in the bound DataTable where selecionaCliente reads them.
            dgvCliente.AutoGenerateColumns = false;
            this.somenteLiberadosCrediario = somenteLiberadosCrediario;
            this.mostraInativos = mostraInativos;
            // The Inativo column is shown only when inactive customers can appear, because
            // otherwise buscaCliente filters out every row that is not 'N'.
            Inativo.Visible = mostraInativos;
        }

        private void PesquisaCliente_Load(object sender, EventArgs e)
        {
            // A null parametros.pesquisa becomes an empty box, which buscaCliente turns into "%%"
            // and so lists every customer that passes the other filters.
            txbPesquisa.Text = parametros.pesquisa ?? "";
            buscaCliente();
            // Focus goes to the grid when at least one row came back, so Enter picks the first hit
            // at once; otherwise it goes to the box for a new search.
            if (dgvCliente.Rows.Count > 0)
                ActiveControl = dgvCliente;
            else
                ActiveControl = txbPesquisa;
        }

        private void PesquisaCliente_KeyDown(object sender, KeyEventArgs e)
        {
            // Closing here writes nothing to parametros, so the caller keeps the codigo it set
            // before opening.
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress stops the Return from also being handled as a key press by the
                // text box.
                e.SuppressKeyPress = true;
                buscaCliente();
                // An empty result leaves focus in the box so the user can retype.
                if (dgvCliente.Rows.Count > 0) dgvCliente.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvCliente.Rows.Count > 0)
            {
                // Down only moves into the grid when there is a row to land on; otherwise the key
                // goes to the text box as usual.
                e.Handled = true;
                dgvCliente.Focus();
            }
        }

        private void dgvCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Sem isso a grade desce uma linha antes de ler CurrentRow.
                e.Handled = true;
                selecionaCliente();
            }
        }

        private void dgvCliente_DoubleClick(object sender, EventArgs e)
        {
            selecionaCliente();
        }

        private void buscaCliente()
        {
            // The search is a contains match on Nome or Apelido: "sil" becomes "%sil%" and matches
            // both "Silva" and "Da Silva". A null TipoCliente counts as NORMAL.
            string sql = "SELECT Codigo, Nome, Apelido, CPF, RG, Endereco, NumeroEndereco, Bairro, NomeCidade, UF, CEP, Email, Telefone, " +
                "ContribuinteICMS, CodTipoContribuinte, NomeTipoContribuinte, Inativo FROM Cliente " +
                "WHERE (Nome LIKE @Pesquisa OR Apelido LIKE @Pesquisa) AND ISNULL(TipoCliente, 'NORMAL') = 'NORMAL'";
            // The filters are appended before ORDER BY so each one joins the WHERE clause with
            // AND.
            if (!mostraInativos)
                sql += " AND Inativo = 'N'";
            if (somenteLiberadosCrediario)
                sql += " AND ISNULL(BloqueiaVendaCrediario, 'N') = 'N'";
            sql += " ORDER BY Nome";

            Conexao conn = new Conexao();
            try
            {
                SqlCommand comando = new SqlCommand(sql, conn.conectar());
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                SqlDataAdapter adapter = new SqlDataAdapter(comando);
                // On a failed query the catch shows the error and the grid keeps whatever rows it
                // showed before.
                adapter.Fill(tabela);
                dgvCliente.DataSource = tabela;
                toolStripStatusLabel3.Text = tabela.Rows.Count + " cliente(s)";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block disconnects whether Fill succeeded or threw.
                conn.desconectar();
            }
        }

        private void selecionaCliente()
        {
            // With an empty grid, or a row not bound to a DataRowView, nothing is written and the
            // form stays open.
            if (dgvCliente.CurrentRow == null) return;
            DataRowView linha = dgvCliente.CurrentRow.DataBoundItem as DataRowView;
            if (linha == null) return;

            parametros.codigo = Convert.ToInt32(linha["Codigo"]);
            // Text fields use ToString, so a NULL column (DBNull) becomes an empty string rather
            // than an error.
            parametros.pesquisa = linha["Nome"].ToString();
            parametros.cpfcliente = linha["CPF"].ToString();
            parametros.rgcliente = linha["RG"].ToString();
            parametros.enderecocliente = linha["Endereco"].ToString();
            parametros.numeroenderecocliente = linha["NumeroEndereco"].ToString();
            parametros.bairrocliente = linha["Bairro"].ToString();
            parametros.cidadecliente = linha["NomeCidade"].ToString();
            parametros.estadocliente = linha["UF"].ToString();
            parametros.cependerecocliente = linha["CEP"].ToString();
            parametros.emailcliente = linha["Email"].ToString();
            parametros.contribuinteicmscliente = linha["ContribuinteICMS"].ToString();
            // A NULL type code maps to 0, because Convert.ToInt32 on DBNull would throw.
            parametros.codtipocontribuintenotafiscal = linha["CodTipoContribuinte"] == DBNull.Value ? 0 : Convert.ToInt32(linha["CodTipoContribuinte"]);
            parametros.nometipocontribuintenotafiscal = linha["NomeTipoContribuinte"].ToString();

            // Setting OK lets the caller tell a real choice apart from closing with Escape.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
