// Written from its caller (Classes/ImpressaoACBR.ReciboTroca.cs): asks the WhatsApp number a quote is sent to.
using System;
using System.Linq;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Pede o telefone (com DDD) para onde o orçamento vai pelo WhatsApp. Enviar devolve o número em
    /// numeroTelefone; cancelar devolve "".
    /// </summary>
    public partial class TelefoneWhats : Form
    {
        public string numeroTelefone = "";

        public TelefoneWhats()
        {
            InitializeComponent();
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            // DDD + número: ao menos 10 algarismos.
            if (txbTelefone.Text.Count(char.IsDigit) < 10)
            {
                MessageBox.Show("Informe o telefone com DDD!", "WhatsApp", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbTelefone.Focus();
                return;
            }

            numeroTelefone = txbTelefone.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            numeroTelefone = "";
            Close();
        }

        private void TelefoneWhats_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) btnCancelar_Click(sender, e);
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnEnviar_Click(sender, e);
            }
        }
    }
}
