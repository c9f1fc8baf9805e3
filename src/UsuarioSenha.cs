// Written from its callers: the program's user/password prompt, missing from the first commit.
using System;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Pede usuário e senha para liberar uma operação (o título diz qual). Confirmar grava os dois
    /// em parametros.permissaousuario / parametros.permissaosenha e fecha com DialogResult.OK;
    /// Cancelar, Esc ou o "X" deixam os dois vazios, o que os chamadores tratam como desistência.
    /// Quem confere a permissão é o chamador (buscaPermissaoUsuario.permissaoUsuario).
    /// </summary>
    public partial class UsuarioSenha : Form
    {
        public UsuarioSenha(string titulo)
        {
            InitializeComponent();
            lblTitulo.Text = titulo;
        }

        private void UsuarioSenha_Load(object sender, EventArgs e)
        {
            ActiveControl = txbUsuario;
        }

        private void txbUsuario_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                txbSenha.Focus();
            }
        }

        private void txbSenha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                confirmar();
            }
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            confirmar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void confirmar()
        {
            if (txbUsuario.Text.Trim() == "")
            {
                MessageBox.Show("Informe o usuário!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbUsuario.Focus();
                return;
            }

            parametros.permissaousuario = txbUsuario.Text.Trim();
            parametros.permissaosenha = txbSenha.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void UsuarioSenha_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Fechar sem confirmar deixa usuário e senha vazios.
            if (DialogResult != DialogResult.OK)
            {
                parametros.permissaousuario = "";
                parametros.permissaosenha = "";
            }
        }
    }
}
