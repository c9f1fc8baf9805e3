// AcrescimoPDV: surcharge on the sale, typed as a percentage of the subtotal or as a value; the
// PDV reads valorAcrescimo (0 when cancelled).
using System;
using System.Windows.Forms;

namespace Principal
{
    public partial class AcrescimoPDV : Form
    {
        decimal subTotal = 0;
        public decimal valorAcrescimo = 0;

        public AcrescimoPDV(string subTotal)
        {
            InitializeComponent();
            decimal.TryParse(subTotal, out this.subTotal);
        }

        private void AcrescimoPDV_Load(object sender, EventArgs e)
        {
            txbSubTotal.Text = subTotal.ToString("N2");
            txbPercentual.Text = "0,00";
            txbValor.Text = "0,00";
            txbValor.Focus();
        }

        private void txbPercentual_Leave(object sender, EventArgs e)
        {
            decimal percentual;
            if (decimal.TryParse(txbPercentual.Text, out percentual) && percentual > 0)
                txbValor.Text = Math.Round(subTotal * percentual / 100, 2).ToString("N2");
        }

        private void txbValor_Leave(object sender, EventArgs e)
        {
            decimal valor;
            if (decimal.TryParse(txbValor.Text, out valor) && subTotal > 0)
                txbPercentual.Text = Math.Round(valor * 100 / subTotal, 2).ToString("N2");
        }

        private void txbPercentual_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txbPercentual_Leave(sender, e);
                btnConfirmar_Click(sender, e);
            }
        }

        private void txbValor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnConfirmar_Click(sender, e);
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            decimal valor;
            if (!decimal.TryParse(txbValor.Text, out valor) || valor < 0)
            {
                MessageBox.Show("Valor de acréscimo inválido!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValor.Focus();
                return;
            }
            valorAcrescimo = Math.Round(valor, 2);
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            valorAcrescimo = 0;
            this.Close();
        }

        private void AcrescimoPDV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
