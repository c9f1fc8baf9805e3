/*
 * Edits one user record and its per-permission flags in a Windows form backed by SQL Server.
 * Loading goes through buscaUsuario, which reads the user row and then calls carregaPermissoes to
 * rebuild the grid. limpatela resets the fields and reloads the grid with code 0, so every known
 * permission shows unchecked. Saving validates the fields, checks the caller's own right, then
 * writes the user row and every grid row inside one transaction on the shared command. Deleting
 * removes the permission rows before the user row. Each database step calls desconectar before
 * conectar.
 */
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Cadastro de usuários (tabela Usuario: Usuario, Senha, Inativo) e das suas permissões, que
    /// buscaPermissaoUsuario lê em UsuarioPermissao (CodUsuario, Permissao, Valor 'S'/'N', com Tipo,
    /// Chave, Grupo e Descricao que a descrevem). A grade
    /// traz todas as permissões já conhecidas pelo sistema (as linhas de qualquer usuário), marcadas
    /// conforme o usuário escolhido; gravar concede (S) ou retira (N) cada uma.
    /// Só quem tem a permissão PermAlterarUsuario grava ou exclui. O usuário de suporte não é
    /// listado nem pode ser criado aqui.
    /// </summary>
    public partial class cadUsuario : Form
    {
        /// <summary>
        /// Shared by all handlers, which pair conectar with desconectar around each database step,
        /// including in finally blocks.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>
        /// Reused by save and delete. Its parameters are cleared before each statement, and save
        /// clears its Transaction in finally so later statements run outside it.
        /// </summary>
        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        const string usuarioSuporte = "MILAFEN";

        public cadUsuario()
        {
            InitializeComponent();
        }

        private void cadUsuario_Load(object sender, EventArgs e)
        {
            // Links the shared command to the connection returned by conectar before releasing it.
            // Save reassigns Connection on each run.
            comando.Connection = conn.conectar();
            conn.desconectar();
            // Starts with empty fields and the grid listing every known permission unchecked.
            limpatela();
        }

        /// <summary>
        /// Confere a permissão de cadastrar usuários do usuário que está no sistema.
        /// </summary>
        bool podeAlterarUsuarios()
        {
            buscaPermissaoUsuario pu = new buscaPermissaoUsuario();
            // Asks for the ALTERA_USUARIO permission of the logged-in user, passing the type,
            // group and description that describe it. Only the exact result "S" counts as granted.
            if (pu.permissaoUsuario("PermAlterarUsuario", "PERMISSAO", "ALTERA_USUARIO", parametros.usuario, parametros.senhausuario, "GERAIS", "PERMITE CADASTRAR E ALTERAR USUÁRIO NA APLICAÇÃO DE CADASTRO DE USUÁRIOS") == "S")
                return true;

            // Any other answer denies and warns here, so callers only need to return.
            MessageBox.Show("Usuário sem permissão para cadastrar ou alterar usuários!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still in edit mode so the loop below reads its new value.
            dgvPermissoes.EndEdit();

            // The user name is trimmed for the blank check but the password is not, so a password
            // of only spaces passes.
            if (txbUsuario.Text.Trim() == "" || txbSenha.Text == "")
            {
                MessageBox.Show("Usuário e Senha Não Podem Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbUsuario.Focus();
                return;
            }

            if (txbSenha.Text != txbConfirmaSenha.Text)
            {
                MessageBox.Show("A confirmação não confere com a senha!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbConfirmaSenha.Focus();
                return;
            }

            // Trimmed and upper-cased, so any casing of the support name is rejected.
            if (txbUsuario.Text.Trim().ToUpper() == usuarioSuporte)
            {
                MessageBox.Show("Nome de usuário reservado ao suporte!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbUsuario.Focus();
                return;
            }

            VericaRegistro verifica = new VericaRegistro();

            // Duplicate check on the trimmed name, also passing the current code. A true result
            // stops the save before any write.
            if (verifica.buscaRegistro("Usuario", "Usuario", txbUsuario.Text.Trim(), txbCodigo.Text))
            {
                MessageBox.Show("Cadastro já existe, verifique!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The right is checked only after every field check passes, so validation messages
            // appear first.
            if (!podeAlterarUsuarios())
                return;

            SqlTransaction transacao = null;
            try
            {
                // Rebinds the shared command to a new connection and transaction, so the user row
                // and every permission row commit or roll back together.
                conn.desconectar();
                SqlConnection conexao = conn.conectar();
                transacao = conexao.BeginTransaction();
                comando.Connection = conexao;
                comando.Transaction = transacao;

                // These three parameters serve both INSERT and UPDATE. UPDATE adds @Codigo below.
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Usuario", txbUsuario.Text.Trim());
                comando.Parameters.AddWithValue("@Senha", txbSenha.Text);
                comando.Parameters.AddWithValue("@Inativo", chkInativo.Checked ? "S" : "N");

                int codigoUsuario;
                // An empty code box means a new record.
                bool novo = txbCodigo.Text == "";
                if (novo)
                {
                    // SCOPE_IDENTITY returns the identity this INSERT generated in the same batch,
                    // giving the new Codigo that the permission rows need.
                    comando.CommandText = "INSERT INTO Usuario(Usuario, Senha, Inativo) VALUES (@Usuario, @Senha, @Inativo); SELECT CAST(SCOPE_IDENTITY() AS int);";
                    codigoUsuario = Convert.ToInt32(comando.ExecuteScalar());
                }
                else
                {
                    // int.Parse throws on a non-numeric code, and the catch then rolls the
                    // transaction back.
                    codigoUsuario = int.Parse(txbCodigo.Text);
                    comando.Parameters.AddWithValue("@Codigo", codigoUsuario);
                    comando.CommandText = "UPDATE Usuario SET Usuario = @Usuario, Senha = @Senha, Inativo = @Inativo WHERE Codigo = @Codigo";
                    comando.ExecuteNonQuery();
                }

                // Cada permissão da grade vira (ou atualiza) a linha do usuário em
                // UsuarioPermissao, com 'S' quando marcada e 'N' quando não.
                foreach (DataGridViewRow linha in dgvPermissoes.Rows)
                {
                    // An unset checkbox cell is null and counts as false, so it is stored as 'N'.
                    string valor = Convert.ToBoolean(linha.Cells["colValor"].Value ?? false) ? "S" : "N";

                    // Cleared on every row because AddWithValue would otherwise append a second
                    // parameter with the same name.
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@CodUsuario", codigoUsuario);
                    comando.Parameters.AddWithValue("@Permissao", Convert.ToString(linha.Cells["colPermissao"].Value));
                    comando.Parameters.AddWithValue("@Tipo", Convert.ToString(linha.Cells["colTipo"].Value));
                    comando.Parameters.AddWithValue("@Chave", Convert.ToString(linha.Cells["colChave"].Value));
                    comando.Parameters.AddWithValue("@Grupo", Convert.ToString(linha.Cells["colModulo"].Value));
                    comando.Parameters.AddWithValue("@Descricao", Convert.ToString(linha.Cells["colDescricao"].Value));
                    comando.Parameters.AddWithValue("@Valor", valor);
                    // Upsert keyed on CodUsuario and Permissao. An existing row only has Valor
                    // changed and keeps its descriptive columns. A missing row is inserted with
                    // the grid's values, taking Grupo from colModulo.
                    comando.CommandText = "IF EXISTS (SELECT 1 FROM UsuarioPermissao WHERE CodUsuario = @CodUsuario AND Permissao = @Permissao) " +
                        "UPDATE UsuarioPermissao SET Valor = @Valor WHERE CodUsuario = @CodUsuario AND Permissao = @Permissao " +
                        "ELSE INSERT INTO UsuarioPermissao (CodUsuario, Permissao, Tipo, Chave, Grupo, Descricao, Valor) VALUES (@CodUsuario, @Permissao, @Tipo, @Chave, @Grupo, @Descricao, @Valor)";
                    comando.ExecuteNonQuery();
                }

                transacao.Commit();
                // Cleared so that an exception from the log or message below does not roll back a
                // committed transaction.
                transacao = null;

                Variaveis.InsereLog log = new Variaveis.InsereLog();
                log.insereLog(txbUsuario.Text, "USUARIO", novo ? "INSERT" : "UPDATE", "USUÁRIO E PERMISSÕES GRAVADOS POR " + parametros.usuario);

                MessageBox.Show(novo ? "Cadastro Realizado com Sucesso!" : "Alteração Realizada com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);

                limpatela();
            }
            catch (Exception erro)
            {
                // Null here means the failure came before BeginTransaction or after Commit.
                if (transacao != null)
                    transacao.Rollback();
                MessageBox.Show("Erro ao gravar o usuário: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Detaches the finished transaction from the shared command before delete or a
                // later save uses it.
                comando.Transaction = null;
                conn.desconectar();
            }
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lists every user except the support login, inactive ones included, showing a null
            // Inativo as 'N'. A null result, such as a cancel, leaves the form as it is.
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar usuário",
                SelecaoRegistro.Consultar("SELECT Codigo, Usuario, ISNULL(Inativo, 'N') Inativo FROM Usuario WHERE UPPER(Usuario) <> @suporte ORDER BY Usuario", "@suporte", usuarioSuporte));

            if (linha != null)
                buscaUsuario(Convert.ToInt32(linha["Codigo"]));
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha um usuário para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Blocks deleting the logged-in account. A null current user is compared as empty.
            if (txbUsuario.Text.Trim().ToUpper() == (parametros.usuario ?? "").ToUpper())
            {
                MessageBox.Show("Não é possível excluir o usuário que está usando o sistema!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Answering No only warns and leaves the record untouched.
            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!podeAlterarUsuarios())
                return;

            // Permission rows are deleted first so no UsuarioPermissao row keeps a deleted Codigo.
            // Both deletes run without a transaction, and the code is bound as the box's text.
            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
            comando.CommandText = "DELETE FROM UsuarioPermissao WHERE CodUsuario = @Codigo";
            comando.ExecuteNonQuery();
            comando.CommandText = "DELETE FROM Usuario WHERE Codigo = @Codigo";
            comando.ExecuteNonQuery();
            conn.desconectar();

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            // Logs the name while it is still in the box, before limpatela clears it.
            log.insereLog(txbUsuario.Text, "USUARIO", "DELETE", txbUsuario.Text);

            limpatela();

            MessageBox.Show("Cadastro Excluido com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        private void btnMarcarTodos_Click(object sender, EventArgs e)
        {
            marcaTodas(true);
        }

        private void btnDesmarcarTodos_Click(object sender, EventArgs e)
        {
            marcaTodas(false);
        }

        void marcaTodas(bool valor)
        {
            // Commits any cell still in edit mode, then sets the checkbox of every row.
            dgvPermissoes.EndEdit();
            foreach (DataGridViewRow linha in dgvPermissoes.Rows)
                linha.Cells["colValor"].Value = valor;
        }

        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            // Loads only when the typed code is a whole number. Other text is ignored and stays in
            // the box.
            if (txbCodigo.Text != "" && int.TryParse(txbCodigo.Text, out int codigo))
                buscaUsuario(codigo);
        }

        private void cadUsuario_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes an empty form but only clears a loaded one, so two presses close a
            // loaded form.
            if (e.KeyCode == Keys.Escape)
            {
                if (txbCodigo.Text == "")
                    Close();
                else
                    limpatela();
            }

            // Enter moves focus like Tab, and Shift+Enter moves backwards. Inside the grid Enter
            // keeps its own behaviour. SuppressKeyPress stops the key reaching the control.
            if (e.KeyCode == Keys.Return && !dgvPermissoes.ContainsFocus)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        void buscaUsuario(int codigo)
        {
            try
            {
                conn.desconectar();
                // Also excludes the support login, so typing its code takes the not-found path.
                SqlCommand cmd = new SqlCommand("SELECT Codigo, Usuario, Senha, ISNULL(Inativo, 'N') Inativo FROM Usuario WHERE Codigo = @Codigo AND UPPER(Usuario) <> @suporte", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@suporte", usuarioSuporte);
                SqlDataReader rdr = cmd.ExecuteReader();

                if (!rdr.Read())
                {
                    rdr.Close();
                    limpatela();
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                txbCodigo.Text = rdr["Codigo"].ToString();
                txbUsuario.Text = rdr["Usuario"].ToString();
                txbSenha.Text = rdr["Senha"].ToString();
                // The confirmation is prefilled so an edit can be saved without retyping the
                // password.
                txbConfirmaSenha.Text = txbSenha.Text;
                chkInativo.Checked = rdr["Inativo"].ToString() == "S";
                rdr.Close();
                // The reader and connection are released before the grid is rebuilt.
                conn.desconectar();

                carregaPermissoes(codigo);

                // The code box stays locked while a record is loaded. limpatela unlocks it.
                txbCodigo.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any failure clears the form rather than leaving half-loaded fields.
                limpatela();
                MessageBox.Show(ex.Message + " Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Lista as permissões conhecidas (uma linha por Permissao em UsuarioPermissao) marcando as
        /// que o usuário tem com 'S'. Para um usuário novo (código 0) todas vêm desmarcadas.
        /// </summary>
        void carregaPermissoes(int codigoUsuario)
        {
            dgvPermissoes.Rows.Clear();

            // One row per distinct Permissao across all users. MAX picks one value per descriptive
            // column when users' rows differ, and rows are ordered by group, then name. If the
            // table is empty the grid stays empty.
            DataTable conhecidas = SelecaoRegistro.Consultar("SELECT Permissao, MAX(ISNULL(Tipo, '')) Tipo, MAX(ISNULL(Chave, '')) Chave, MAX(ISNULL(Grupo, '')) Grupo, " +
                "MAX(ISNULL(Descricao, '')) Descricao FROM UsuarioPermissao GROUP BY Permissao ORDER BY MAX(ISNULL(Grupo, '')), Permissao");

            Dictionary<string, string> doUsuario = new Dictionary<string, string>();
            // Maps this user's permissions to their Valor. With code 0 from limpatela no rows are
            // expected, so all boxes start unchecked.
            foreach (DataRow linha in SelecaoRegistro.Consultar("SELECT Permissao, Valor FROM UsuarioPermissao WHERE CodUsuario = @CodUsuario", "@CodUsuario", codigoUsuario).Rows)
                doUsuario[linha["Permissao"].ToString()] = linha["Valor"].ToString();

            foreach (DataRow linha in conhecidas.Rows)
            {
                string permissao = linha["Permissao"].ToString();
                // Granted only for 'S'. For example, with known A and B and the user holding only
                // A='S', A is checked and B is not, whether B's row is 'N' or missing.
                bool concedida = doUsuario.ContainsKey(permissao) && doUsuario[permissao] == "S";
                // Argument order must match the grid's columns: value, group, description,
                // permission, type, key. Save reads them back by column name.
                dgvPermissoes.Rows.Add(concedida, linha["Grupo"].ToString(), linha["Descricao"].ToString(), permissao, linha["Tipo"].ToString(), linha["Chave"].ToString());
            }
        }

        void limpatela()
        {
            txbCodigo.Enabled = true;
            txbCodigo.Text = "";
            txbUsuario.Text = "";
            txbSenha.Text = "";
            txbConfirmaSenha.Text = "";
            chkInativo.Checked = false;
            toolUsuariodata.Text = "";
            try
            {
                // Guarded so a database failure still leaves the cleared form usable.
                carregaPermissoes(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Falha ao buscar as permissões. Erro: " + ex.Message);
            }
            txbCodigo.Focus();
        }
    }
}
