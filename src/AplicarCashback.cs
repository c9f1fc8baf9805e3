// AplicarCashback: shows the customer's cashback balance (Cashback credits minus debits) and the
// discount it is worth (balance times CONVERSOR_CASHBACK, at most the sale total); the PDV reads
// valorCashBack, the discount chosen ("N2" text), or null when cancelled.
using Principal.Classes;
using System;
using System.Windows.Forms;

namespace Principal
{
    public partial class AplicarCashback : Form
    {
        Cashback cash = new Cashback();
        BuscaParametroDinamico pd = new BuscaParametroDinamico();
        string codigoCliente = "";
        string nomeCliente = "";
        decimal totalVenda = 0;
        int codigoEmpresa = 0;
        decimal disponivel = 0;
        public string valorCashBack = null;

        public AplicarCashback(string codigoCliente, string nomeCliente, string totalVenda, int codigoEmpresa)
        {
            InitializeComponent();
            this.codigoCliente = codigoCliente;
            this.nomeCliente = nomeCliente;
            decimal.TryParse(totalVenda, out this.totalVenda);
            this.codigoEmpresa = codigoEmpresa;
        }

        private void AplicarCashback_Load(object sender, EventArgs e)
        {
            lblCliente.Text = "Cliente: " + codigoCliente + " - " + nomeCliente;
            int cliente;
            int.TryParse(codigoCliente, out cliente);
            decimal saldo = 0;
            try
            {
                saldo = cash.saldoCashback(cliente, codigoEmpresa);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível buscar o saldo de cashback: " + ex.Message);
            }
            decimal conversor;
            if (!decimal.TryParse(pd.buscaParametroDinamico("CONVERSOR_CASHBACK", codigoEmpresa, "CASHBACK", "VALOR EM REAIS DE DESCONTO PARA CADA 1,00 DE CASHBACK. PADRÃO: 1", "1"), out conversor))
                conversor = 1;
            disponivel = Math.Round(saldo * conversor, 2);
            if (disponivel < 0)
                disponivel = 0;
            // The discount must stay below the sale total, as the PDV refuses equal or more.
            if (disponivel >= totalVenda)
                disponivel = Math.Max(0, totalVenda - 0.01M);
            txbSaldo.Text = saldo.ToString("N2");
            txbDisponivel.Text = disponivel.ToString("N2");
            txbValor.Text = disponivel.ToString("N2");
            txbValor.Focus();
        }

        private void btnAplicar_Click(object sender, EventArgs e)
        {
            decimal valor;
            if (!decimal.TryParse(txbValor.Text, out valor) || valor <= 0)
            {
                MessageBox.Show("Informe o valor do desconto!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValor.Focus();
                return;
            }
            if (valor > disponivel)
            {
                MessageBox.Show("Valor maior que o cashback disponível (" + disponivel.ToString("N2") + ")!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValor.Focus();
                return;
            }
            valorCashBack = valor.ToString("N2");
            this.Close();
        }

        private void txbValor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnAplicar_Click(sender, e);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            valorCashBack = null;
            this.Close();
        }

        private void AplicarCashback_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
