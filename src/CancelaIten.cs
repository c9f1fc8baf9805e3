// CancelaIten: asks the number of the sale item to cancel; the PDV reads it in
// parametros.itencancelar (0 when cancelled).
using System;
using System.Windows.Forms;

namespace Principal
{
    public partial class CancelaIten : Form
    {
        public CancelaIten()
        {
            InitializeComponent();
            parametros.itencancelar = 0;
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            int iten;
            if (!int.TryParse(txbIten.Text, out iten) || iten <= 0)
            {
                MessageBox.Show("Informe o número do item!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbIten.Focus();
                return;
            }
            parametros.itencancelar = iten;
            this.Close();
        }

        private void txbIten_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnConfirmar_Click(sender, e);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            parametros.itencancelar = 0;
            this.Close();
        }

        private void CancelaIten_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
