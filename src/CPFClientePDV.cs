// CPFClientePDV: asks the consumer's CPF/CNPJ for the fiscal coupon; the caller reads cpfCliente
// (digits only, "" when none).
using System;
using System.Linq;
using System.Windows.Forms;

namespace Principal
{
    public partial class CPFClientePDV : Form
    {
        public string cpfCliente = "";

        public CPFClientePDV(string cpf)
        {
            InitializeComponent();
            txbCPF.Text = cpf ?? "";
        }

        private void CPFClientePDV_Load(object sender, EventArgs e)
        {
            txbCPF.Focus();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            string cpf = new string(txbCPF.Text.Where(char.IsDigit).ToArray());
            if (cpf != "" && cpf.Length != 11 && cpf.Length != 14)
            {
                MessageBox.Show("CPF/CNPJ inválido!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbCPF.Focus();
                return;
            }
            cpfCliente = cpf;
            this.Close();
        }

        private void txbCPF_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnConfirmar_Click(sender, e);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            cpfCliente = "";
            this.Close();
        }

        private void CPFClientePDV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
