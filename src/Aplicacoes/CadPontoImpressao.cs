// The program's form Principal.Aplicacoes.CadPontoImpressao: register of the
// print points (PontoImpressao: where a product's order ticket is printed), listed beside the
// form; one in use by a product cannot be deleted.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class CadPontoImpressao : Form
    {
        /// <summary>
        /// Shared by every database step of the form; each step calls desconectar, then conectar,
        /// and desconectar again in its finally block, so the steps run one after another on it.
        /// </summary>
        Conexao conn = new Conexao();
        /// <summary>
        /// Reused by every save, which is why toolGravar_Click clears its parameters before
        /// building the insert or update; listing and deleting build their own commands instead.
        /// </summary>
        SqlCommand comando = new SqlCommand();

        public CadPontoImpressao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the list, then leaves the form blank in insert mode with focus on the description.
        /// </summary>
        private void CadPontoImpressao_Load(object sender, EventArgs e)
        {
            listaRegistros();
            limpatela();
        }

        /// <summary>
        /// Rebuilds the grid from PontoImpressao sorted by Descricao, putting Codigo in column 0
        /// and Descricao in column 1, the order dgvDados_CellClick reads back. With no catch here,
        /// a database error reaches the caller once finally has closed the connection.
        /// </summary>
        private void listaRegistros()
        {
            dgvDados.Rows.Clear();
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select Codigo, Descricao from PontoImpressao order by Descricao", conn.conectar());
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        dgvDados.Rows.Add(dr["Codigo"].ToString(), dr["Descricao"].ToString());
                }
            }
            finally
            {
                conn.desconectar();
            }
            // Counts the rows just loaded, e.g. 3 rows read gives "3 registro(s)"; it is skipped
            // when the query throws.
            lblQuantidade.Text = dgvDados.RowCount.ToString() + " registro(s)";
        }

        /// <summary>
        /// Emptying txbCodigo is what switches the next Gravar back to an insert and makes Excluir
        /// refuse to run until a row is picked.
        /// </summary>
        private void limpatela()
        {
            txbCodigo.Text = "";
            txbDescricao.Text = "";
            dgvDados.ClearSelection();
            txbDescricao.Focus();
        }

        /// <summary>
        /// Sem código, inclui; com código, altera o registro carregado. A descrição não pode ficar
        /// em branco nem repetir a de outro registro.
        /// </summary>
        private void toolGravar_Click(object sender, EventArgs e)
        {
            // Whitespace-only text counts as blank, since the check trims first.
            if (txbDescricao.Text.Trim() == "")
            {
                MessageBox.Show("Descrição não pode ficar em branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbDescricao.Focus();
                return;
            }
            VericaRegistro verifica = new VericaRegistro();
            // Checks the trimmed description against the Descricao column of PontoImpressao,
            // passing the loaded code as the last argument; a true result stops the save before
            // anything is written.
            if (verifica.buscaRegistro("Descricao", "PontoImpressao", txbDescricao.Text.Trim(), txbCodigo.Text))
            {
                MessageBox.Show("Cadastro já existe, verifique!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txbDescricao.Focus();
                return;
            }
            try
            {
                conn.desconectar();
                comando.Connection = conn.conectar();
                // Drops parameters left on the shared command, so a @Codigo from an earlier update
                // cannot ride along on an insert.
                comando.Parameters.Clear();
                // An empty code means a new record: "" inserts, while a code such as "7" updates
                // the row whose Codigo is 7.
                if (txbCodigo.Text == "")
                    comando.CommandText = "insert into PontoImpressao (Descricao) values (@Descricao)";
                else
                {
                    comando.CommandText = "update PontoImpressao set Descricao = @Descricao where Codigo = @Codigo";
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                }
                // The trimmed text is stored, e.g. "  BAR " is saved as "BAR".
                comando.Parameters.AddWithValue("@Descricao", txbDescricao.Text.Trim());
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here skips the log, the refresh and the success message, and keeps the
                // fields as typed so the user can try again.
                return;
            }
            finally
            {
                conn.desconectar();
            }
            // Runs after the save and before limpatela, because it reads txbCodigo to tell INSERT
            // from UPDATE and limpatela would empty it.
            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbDescricao.Text, "PONTOIMPRESSAO", txbCodigo.Text == "" ? "INSERT" : "UPDATE", txbDescricao.Text);
            listaRegistros();
            limpatela();
            MessageBox.Show("Cadastro Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void toolExcluir_Click(object sender, EventArgs e)
        {
            // An empty code means no row has been picked from the grid.
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha um registro para excluir!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            VericaRegistro verifica = new VericaRegistro();
            // The delete is refused when buscaRegistro reports the code in the CodPontoImpressao
            // column of Produto; this check runs only after the user confirms.
            if (verifica.buscaRegistro("CodPontoImpressao", "Produto", txbCodigo.Text, ""))
            {
                MessageBox.Show("Registro não pode ser excluído, pois está em uso (Produto)!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                conn.desconectar();
                // With no catch, a failing delete throws out of this handler after finally closes
                // the connection, so log and refresh are skipped.
                SqlCommand cmd = new SqlCommand("delete from PontoImpressao where Codigo = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.desconectar();
            }
            Variaveis.InsereLog log = new Variaveis.InsereLog();
            // Logs the description still shown in the text box, which is why this comes before
            // limpatela.
            log.insereLog(txbDescricao.Text, "PONTOIMPRESSAO", "DELETE", txbDescricao.Text);
            listaRegistros();
            limpatela();
            MessageBox.Show("Cadastro Excluido com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        private void dgvDados_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index below zero is the column header, which holds no record.
            if (e.RowIndex < 0)
                return;
            // Convert.ToString turns a null cell value into an empty string; filling txbCodigo
            // makes the next Gravar an update of this row and enables Excluir.
            txbCodigo.Text = Convert.ToString(dgvDados.Rows[e.RowIndex].Cells[0].Value);
            txbDescricao.Text = Convert.ToString(dgvDados.Rows[e.RowIndex].Cells[1].Value);
            txbDescricao.Focus();
        }

        /// <summary>
        /// Escape closes the form.
        /// </summary>
        private void CadPontoImpressao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
