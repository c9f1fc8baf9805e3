// PrecoFrente: asks the price of a product sold at an open price; the PDV reads
// parametros.precovenda (0 when cancelled, and then the item is not added).
using System;
using System.Windows.Forms;

namespace Principal
{
    public partial class PrecoFrente : Form
    {
        public PrecoFrente()
        {
            InitializeComponent();
            parametros.precovenda = 0f;
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            decimal preco;
            if (!decimal.TryParse(txbPreco.Text, out preco) || preco <= 0)
            {
                MessageBox.Show("Informe o preço!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbPreco.Focus();
                return;
            }
            parametros.precovenda = (float)Math.Round(preco, 2);
            this.Close();
        }

        private void txbPreco_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnConfirmar_Click(sender, e);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            parametros.precovenda = 0f;
            this.Close();
        }

        private void PrecoFrente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
