// The program's form Principal.Aplicacoes.CadFamilia: register of the product
// families (Familia): description, and the NCM, unit and ICMS tax rule that a product of the
// family takes when its own are blank. Opened with a code, it loads that family; with 0, it starts
// empty.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    public partial class CadFamilia : Form
    {
        /// <summary>
        /// Shared by every handler: conn is closed and reopened around each query, comando is
        /// reused by the save and has its parameters cleared before and after use, and campo looks
        /// up single column values by code.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        BuscaCampoTabela campo = new BuscaCampoTabela();

        /// <summary>
        /// Code given by the caller; a value above 0 makes the load step show that family, and 0 or
        /// less leaves the form empty.
        /// </summary>
        private readonly int codigoInicial;

        public CadFamilia(int codigo)
        {
            InitializeComponent();
            codigoInicial = codigo;
        }

        private void CadFamilia_Load(object sender, EventArgs e)
        {
            // The list is filled and the fields cleared before the family is loaded, so limpatela
            // cannot wipe what buscaFamilia fills in.
            listaRegistros();
            limpatela();
            if (codigoInicial > 0)
                buscaFamilia(codigoInicial.ToString());
        }

        /// <summary>
        /// Refills the grid with every family, ordered by description, with the code in the first
        /// cell, which the cell click handler reads back. The status label then shows the row
        /// count.
        /// </summary>
        private void listaRegistros()
        {
            dgvDados.Rows.Clear();
            try
            {
                // Every query in this form calls desconectar before conectar and again in finally,
                // so the connection is closed whether the read succeeds or throws.
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select Codigo, Descricao, NCM from Familia order by Descricao", conn.conectar());
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        dgvDados.Rows.Add(dr["Codigo"].ToString(), dr["Descricao"].ToString(), dr["NCM"].ToString());
                }
            }
            finally
            {
                conn.desconectar();
            }
            lblQuantidade.Text = dgvDados.RowCount.ToString() + " família(s)";
        }

        /// <summary>
        /// Fills the fields from the family whose code matches. If no row matches, the fields keep
        /// their previous values.
        /// </summary>
        private void buscaFamilia(string codigo)
        {
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select Codigo, Descricao, NCM, DescricaoNCM, Unidade, CodTributacaoC from Familia where Codigo = @codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@codigo", codigo);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        txbCodigo.Text = dr["Codigo"].ToString();
                        txbDescricao.Text = dr["Descricao"].ToString();
                        txbNCM.Text = dr["NCM"].ToString();
                        txbDescricaoNCM.Text = dr["DescricaoNCM"].ToString();
                        txbUnidade.Text = dr["Unidade"].ToString();
                        txbCodTributacao.Text = dr["CodTributacaoC"].ToString();
                    }
                }
            }
            finally
            {
                conn.desconectar();
            }
            // Runs after the reader's connection is closed, and resolves the tax rule's name from
            // whatever code is in the field. That code is the loaded one, or the previous one when
            // nothing matched.
            txbNomeTributacao.Text = campo.buscaCampoTabela("Descricao", "TributacaoC", txbCodTributacao.Text);
        }

        private void limpatela()
        {
            // An empty code field is what makes the next save an insert rather than an update.
            txbCodigo.Text = "";
            txbDescricao.Text = "";
            txbNCM.Text = "";
            txbDescricaoNCM.Text = "";
            txbUnidade.Text = "";
            txbCodTributacao.Text = "";
            txbNomeTributacao.Text = "";
            txbDescricao.Focus();
        }

        private void toolGravar_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only description stops the save before any database work.
            if (txbDescricao.Text.Trim() == "")
            {
                MessageBox.Show("Descrição não pode ficar em branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbDescricao.Focus();
                return;
            }
            VericaRegistro verifica = new VericaRegistro();
            // The duplicate check gets the trimmed description together with the current code,
            // which is empty for a new record.
            if (verifica.buscaRegistro("Descricao", "Familia", txbDescricao.Text.Trim(), txbCodigo.Text))
            {
                MessageBox.Show("Cadastro já existe, verifique!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                conn.desconectar();
                comando.Connection = conn.conectar();
                comando.Parameters.Clear();
                // No code means a new family, so it is inserted; otherwise the row with that code
                // is updated, which is the only case that adds @Codigo.
                if (txbCodigo.Text == "")
                    comando.CommandText = "insert into Familia (Descricao, NCM, DescricaoNCM, Unidade, CodTributacaoC) values (@Descricao, @NCM, @DescricaoNCM, @Unidade, @CodTributacaoC)";
                else
                {
                    comando.CommandText = "update Familia set Descricao = @Descricao, NCM = @NCM, DescricaoNCM = @DescricaoNCM, Unidade = @Unidade, CodTributacaoC = @CodTributacaoC where Codigo = @Codigo";
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                }
                comando.Parameters.AddWithValue("@Descricao", txbDescricao.Text.Trim());
                comando.Parameters.AddWithValue("@NCM", txbNCM.Text.Trim());
                comando.Parameters.AddWithValue("@DescricaoNCM", txbDescricaoNCM.Text);
                comando.Parameters.AddWithValue("@Unidade", txbUnidade.Text.Trim());
                // A blank tax rule code is stored as NULL, not as an empty string.
                comando.Parameters.AddWithValue("@CodTributacaoC", txbCodTributacao.Text == "" ? (object)DBNull.Value : txbCodTributacao.Text);
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
            }
            catch (Exception erro)
            {
                // On failure the message is shown and the handler returns, so the grid is not
                // reloaded and the typed values stay for another try. The finally block still
                // closes the connection.
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                conn.desconectar();
            }
            // This runs only after a successful write: the list is reloaded, the fields are
            // cleared (which returns the form to insert mode) and success is confirmed.
            listaRegistros();
            limpatela();
            MessageBox.Show("Cadastro Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void toolExcluir_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a family is loaded and the user confirms.
            if (txbCodigo.Text == "")
                return;
            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            VericaRegistro verifica = new VericaRegistro();
            // Deletion is refused when the Produto check on CodFamilia finds this code. The last
            // argument is an empty string, so no code is excluded from that check.
            if (verifica.buscaRegistro("CodFamilia", "Produto", txbCodigo.Text, ""))
            {
                MessageBox.Show("Família não pode ser excluída, pois existem produtos nela!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // This block has no catch, so a failing delete propagates out of the handler after
            // finally closes the connection.
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("delete from Familia where Codigo = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.desconectar();
            }
            listaRegistros();
            limpatela();
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        private void txbNCM_Leave(object sender, EventArgs e)
        {
            // The description is refreshed on every exit from the NCM field. A non-blank NCM whose
            // lookup returns no description opens PesquisaNCM, seeded through parametros.pesquisa,
            // and both fields then take the values the search returns.
            txbDescricaoNCM.Text = campo.buscaDescricaoNCM(txbNCM.Text);
            if (txbNCM.Text != "" && txbDescricaoNCM.Text == "")
            {
                parametros.pesquisa = txbNCM.Text;
                PesquisaNCM pesquisa = new PesquisaNCM();
                pesquisa.ShowDialog();
                txbNCM.Text = pesquisa.codigoncmretornado;
                txbDescricaoNCM.Text = pesquisa.descricaoncmretornado;
            }
        }

        /// <summary>
        /// Um código digitado busca a tributação exata; um texto abre a pesquisa de tributação.
        /// </summary>
        private void txbNomeTributacao_Leave(object sender, EventArgs e)
        {
            // Clearing the name also clears the code, so the save then stores NULL.
            if (txbNomeTributacao.Text == "")
            {
                txbCodTributacao.Text = "";
                return;
            }
            // Only text starting with a digit is tried as a code. For example, "12" with a
            // matching TributacaoC row sets the code to 12 and shows its name, while "ICMS" skips
            // the lookup and goes to the search. Indexing [0] is reached only after the empty case
            // has returned.
            string nome = char.IsDigit(txbNomeTributacao.Text[0]) ? campo.buscaCampoTabela("Descricao", "TributacaoC", txbNomeTributacao.Text) : "";
            if (nome != "")
            {
                txbCodTributacao.Text = txbNomeTributacao.Text;
                txbNomeTributacao.Text = nome;
                return;
            }
            // parametros.codigo is reset to 0 so that, after the dialog closes, a value still at 0
            // means nothing was chosen. The choice is read back from parametros.codigo and
            // parametros.pesquisa.
            parametros.codigo = 0;
            parametros.pesquisa = txbNomeTributacao.Text;
            PesquisaTributacao pesquisa = new PesquisaTributacao();
            pesquisa.ShowDialog();
            if (parametros.codigo != 0)
            {
                txbCodTributacao.Text = parametros.codigo.ToString();
                txbNomeTributacao.Text = parametros.pesquisa;
            }
            else
            {
                // With no choice both fields are cleared, rather than keeping text that matches no
                // rule.
                txbCodTributacao.Text = "";
                txbNomeTributacao.Text = "";
            }
        }

        private void dgvDados_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a header row gives RowIndex -1 and is ignored; cell 0 holds the family
            // code.
            if (e.RowIndex >= 0)
                buscaFamilia(Convert.ToString(dgvDados.Rows[e.RowIndex].Cells[0].Value));
        }

        private void CadFamilia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
