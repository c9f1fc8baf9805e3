// BloqueioRetiradaCaixa: shown when the cash in the till reached the alert value and the
// withdrawal is mandatory; asks a user allowed to withdraw and opens RetiradaCaixa.
using ACBrLib.PosPrinter;
using Principal.Classes;
using System;
using System.Windows.Forms;

namespace Principal
{
    public partial class BloqueioRetiradaCaixa : Form
    {
        /// <summary>
        /// Printer received from the caller and handed on unchanged to RetiradaCaixa when a
        /// withdrawal is opened.
        /// </summary>
        ACBrPosPrinter posPrinter;

        public BloqueioRetiradaCaixa(ACBrPosPrinter posPrinter)
        {
            InitializeComponent();
            this.posPrinter = posPrinter;
        }

        private void btnRetirada_Click(object sender, EventArgs e)
        {
            // Clearing the shared credentials first lets an empty pair after the dialog mean
            // nothing was entered, instead of reusing a login left from an earlier call.
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";
            UsuarioSenha login = new UsuarioSenha("Retirada do Caixa");
            login.ShowDialog();
            string usuario = parametros.permissaousuario;
            string senhaUsuario = parametros.permissaosenha;
            // Only both empty stops here and leaves this form open; if just one is filled, the
            // permission check still runs.
            if (usuario == "" && senhaUsuario == "") return;

            buscaPermissaoUsuario permissao = new buscaPermissaoUsuario();
            // Only the answer "N" is treated as denied; any other return value goes on to the
            // withdrawal.
            if (permissao.permissaoUsuario("PermRetiradaCaixa", "PERMISSAO", "RETIRADA_CAIXA", usuario, senhaUsuario, "VENDAS", "PERMITE REALIZAR RETIRADA (SANGRIA) DO CAIXA") == "N")
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão para acessar o caixa!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            RetiradaCaixa retirada = new RetiradaCaixa(usuario, parametros.CodEmpresa, posPrinter);
            retirada.ShowDialog();
            // The block closes only when RetiradaCaixa reports a withdrawal; otherwise it stays
            // open so the user can try again or close it.
            if (retirada.retirou)
                this.Close();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview, set in the designer, lets the form see Esc even while a button has focus.
        /// </summary>
        private void BloqueioRetiradaCaixa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
