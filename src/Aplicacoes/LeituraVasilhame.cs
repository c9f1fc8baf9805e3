// The program's form Principal.Aplicacoes.LeituraVasilhame: reads the code of
// the container-return control (VasilhameControleC) that pays for the containers of a sale
// (codigo), or lets a user with the PermLiberarVasilhame permission release the sale without one
// (LiberacaoPorUsuario). Cancelling leaves codigo empty.
using System;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class LeituraVasilhame : Form
    {
        /// <summary>Código do controle lido ("" quando cancelado).</summary>
        public string codigo = "";

        /// <summary>Verdadeiro quando um usuário com permissão liberou a venda sem controle.</summary>
        public bool LiberacaoPorUsuario = false;

        public LeituraVasilhame()
        {
            InitializeComponent();
        }

        private void LeituraVasilhame_Load(object sender, EventArgs e)
        {
            txbCodigo.Focus();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text.Trim() == "")
            {
                MessageBox.Show("Informe o código do controle de vasilhame!", "Vasilhame", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbCodigo.Focus();
                return;
            }
            codigo = txbCodigo.Text.Trim();
            Close();
        }

        /// <summary>
        /// Pede usuário e senha; só a permissão PermLiberarVasilhame igual a "S" libera.
        /// </summary>
        private void btnLiberar_Click(object sender, EventArgs e)
        {
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";
            UsuarioSenha usuarioSenha = new UsuarioSenha("LIBERAR VASILHAME");
            usuarioSenha.ShowDialog();
            if (parametros.permissaousuario == "" && parametros.permissaosenha == "")
                return;
            Classes.buscaPermissaoUsuario permissao = new Classes.buscaPermissaoUsuario();
            if (permissao.permissaoUsuario("PermLiberarVasilhame", "PERMISSAO", "LIBERAR_VASILHAME", parametros.permissaousuario, parametros.permissaosenha,
                "VENDAS", "PERMITE LIBERAR A VENDA SEM O CONTROLE DE VASILHAME") == "S")
            {
                LiberacaoPorUsuario = true;
                codigo = "";
                Close();
            }
            else
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            codigo = "";
            Close();
        }

        private void LeituraVasilhame_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
