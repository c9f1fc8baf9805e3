/*
 * Edits one seller record at a time on a form with a code box, a name box and an inactive
 * checkbox. Loading a seller, typed by code or picked from a list, fills the form and locks the
 * code box. The code box then decides the save: empty inserts a new row and filled updates that
 * code. Saving and deleting share the `comando` field and clear its parameters each time, while
 * `buscaVendedor` builds its own command. `limpatela` puts the form back into new-record state
 * after every successful save or delete.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Cadastro de vendedores (tabela Vendedor). A venda grava CodVendedor e a reimpressão da venda
    /// lê o Nome; vendedores inativos não aparecem para novas vendas.
    /// </summary>
    public partial class Vendedor : Form
    {
        Conexao conn = new Conexao();

        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        public Vendedor()
        {
            InitializeComponent();
        }

        private void Vendedor_Load(object sender, EventArgs e)
        {
            // Binds the shared command to the connection once; save and delete call `conectar`
            // again before executing it and `desconectar` afterwards.
            comando.Connection = conn.conectar();
            conn.desconectar();
            limpatela();
        }

        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A name made only of spaces counts as blank.
            if (txbNome.Text.Trim() == "")
            {
                MessageBox.Show("Nome Não Pode Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNome.Focus();
                return;
            }

            VericaRegistro verifica = new VericaRegistro();

            // The duplicate-name check gets the trimmed name and the current code; when it returns
            // true nothing is written.
            if (verifica.buscaRegistro("Nome", "Vendedor", txbNome.Text.Trim(), txbCodigo.Text))
            {
                MessageBox.Show("Cadastro já existe, verifique!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                conn.desconectar();
                conn.conectar();
                // `comando` is a field reused by save and delete, so parameters from an earlier
                // run are cleared before new ones are added.
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Nome", txbNome.Text.Trim());
                // Inactive is stored as "S" or "N"; `buscaVendedor` treats only "S" as checked and
                // reads NULL as "N".
                comando.Parameters.AddWithValue("@Inativo", chkInativo.Checked ? "S" : "N");
                // A null user is saved as an empty string rather than NULL.
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");

                // The code box is empty for a new record; `buscaVendedor` fills it when a seller
                // is loaded.
                if (txbCodigo.Text == "")
                {
                    comando.CommandText = "INSERT INTO Vendedor(Nome, Inativo, UsuarioUltimaGravacao, DataHoraUltimaGravacao) VALUES (@Nome, @Inativo, @Usuario, getdate())";
                    comando.ExecuteNonQuery();
                    MessageBox.Show("Cadastro Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // @Codigo is added only here, so the INSERT runs with three parameters.
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                    comando.CommandText = "UPDATE Vendedor SET Nome = @Nome, Inativo = @Inativo, UsuarioUltimaGravacao = @Usuario, DataHoraUltimaGravacao = getdate() WHERE Codigo = @Codigo";
                    comando.ExecuteNonQuery();
                    MessageBox.Show("Alteração Realizada com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                limpatela();
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao gravar o vendedor: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar vendedor",
                SelecaoRegistro.Consultar("SELECT Codigo, Nome, ISNULL(Inativo, 'N') Inativo FROM Vendedor ORDER BY Nome"));

            // A null row means the picker was left without a choice, and the form is left
            // unchanged.
            if (linha != null)
                buscaVendedor(Convert.ToInt32(linha["Codigo"]));
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha um vendedor para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Yes is the default button; any other answer shows a warning and deletes nothing.
            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Vendedor com venda ou OS lançada só pode ser inativado.
            VericaRegistro verifica = new VericaRegistro();

            // Each of the three tables is checked for the code with an empty fourth argument; one
            // match in any of them blocks the delete.
            if (verifica.buscaRegistro("CodVendedor", "VendaC", txbCodigo.Text, "") ||
                verifica.buscaRegistro("CodVendedor", "VendaD", txbCodigo.Text, "") ||
                verifica.buscaRegistro("CodVendedor", "OrdemServicoS", txbCodigo.Text, ""))
            {
                MessageBox.Show("Vendedor não pode ser excluido, pois já existe registro! Marque como inativo.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
            comando.CommandText = "DELETE FROM Vendedor WHERE Codigo = @Codigo";
            comando.ExecuteNonQuery();
            conn.desconectar();

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            // Runs before `limpatela`, because that call empties `txbNome`, which supplies the
            // logged name.
            log.insereLog(txbNome.Text, "VENDEDOR", "DELETE", txbNome.Text);

            limpatela();

            MessageBox.Show("Cadastro Excluido com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            // Empty or non-numeric text is ignored, so leaving the box with "abc" loads nothing.
            if (txbCodigo.Text != "" && int.TryParse(txbCodigo.Text, out int codigo))
                buscaVendedor(codigo);
        }

        private void Vendedor_KeyDown(object sender, KeyEventArgs e)
        {
            // With a seller loaded, the first Esc clears the form and a second one closes it.
            if (e.KeyCode == Keys.Escape)
            {
                if (txbCodigo.Text == "")
                    Close();
                else
                    limpatela();
            }

            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // Enter moves to the next control and Shift+Enter to the previous one, wrapping at
                // the ends; suppressing the key stops Enter from reaching the focused control.
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        void buscaVendedor(int codigo)
        {
            try
            {
                conn.desconectar();
                // Style 103 gives dd/mm/yyyy and style 14 gives hh:mi:ss:mmm, which VARCHAR(8)
                // cuts to hh:mi:ss; a NULL timestamp makes the whole expression NULL and shows as
                // empty text.
                SqlCommand cmd = new SqlCommand("SELECT Codigo, Nome, ISNULL(Inativo, 'N') Inativo, UsuarioUltimaGravacao, " +
                    "CONVERT(VARCHAR(10), DataHoraUltimaGravacao, 103) + ' ' + CONVERT(VARCHAR(8), DataHoraUltimaGravacao, 14) AS DataHoraUltimaGravacao " +
                    "FROM Vendedor WHERE Codigo = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                SqlDataReader rdr = cmd.ExecuteReader();

                // An unknown code clears the form, so no stale record stays on screen.
                if (!rdr.Read())
                {
                    rdr.Close();
                    limpatela();
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                txbCodigo.Text = rdr["Codigo"].ToString();
                txbNome.Text = rdr["Nome"].ToString();
                chkInativo.Checked = rdr["Inativo"].ToString() == "S";
                toolUsuariodata.Text = rdr["UsuarioUltimaGravacao"].ToString() + " " + rdr["DataHoraUltimaGravacao"].ToString();
                rdr.Close();
                // Locks the loaded code so a save updates this record; `limpatela` unlocks it.
                txbCodigo.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any database or conversion error also leaves the form in new-record state.
                limpatela();
                MessageBox.Show(ex.Message + " Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Resets every field and re-enables the code box, so the next save inserts.
        /// </summary>
        void limpatela()
        {
            txbCodigo.Enabled = true;
            txbCodigo.Text = "";
            txbNome.Text = "";
            chkInativo.Checked = false;
            toolUsuariodata.Text = "";
            txbCodigo.Focus();
        }
    }
}
