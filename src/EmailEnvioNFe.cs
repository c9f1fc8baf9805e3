// Escrito a partir dos chamadores (envio do DANFE, da carta de correção e da nota por e-mail).
using System;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Pede o e-mail do destinatário. Abre com parametros.emailenvionfe e devolve nele o endereço
    /// confirmado; fechar sem confirmar devolve "", que os chamadores tratam como cancelado.
    /// </summary>
    public partial class EmailEnvioNFe : Form
    {
        public EmailEnvioNFe()
        {
            InitializeComponent();
        }

        private void EmailEnvioNFe_Load(object sender, EventArgs e)
        {
            txbEmail.Text = parametros.emailenvionfe ?? "";
            parametros.emailenvionfe = "";
        }

        private void EmailEnvioNFe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbEmail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnEnviar_Click(sender, e);
            }
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            string email = txbEmail.Text.Trim();
            if (email == "" || !email.Contains("@") || !email.Contains("."))
            {
                MessageBox.Show("Informe um e-mail válido!", "E-mail", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txbEmail.Focus();
                return;
            }
            parametros.emailenvionfe = email;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            parametros.emailenvionfe = "";
            Close();
        }
    }
}
