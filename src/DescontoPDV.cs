// DescontoPDV: discount on the sale, typed as a percentage of the subtotal or as a value, left in
// parametros.descontopdv for the PDV (0 when cancelled or refused). A discount above the
// percentage of PERCENTUAL_MAXIMO_DESCONTO_PDV needs a user with the DESCONTO_VENDA permission.
using Principal.Classes;
using System;
using System.Windows.Forms;

namespace Principal
{
    public partial class DescontoPDV : Form
    {
        BuscaParametroDinamico pd = new BuscaParametroDinamico();
        decimal subTotal = 0;

        public DescontoPDV(string subTotal)
        {
            InitializeComponent();
            decimal.TryParse(subTotal, out this.subTotal);
            parametros.descontopdv = 0;
        }

        private void DescontoPDV_Load(object sender, EventArgs e)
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
                MessageBox.Show("Valor de desconto inválido!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValor.Focus();
                return;
            }
            valor = Math.Round(valor, 2);

            decimal percentualMaximo;
            string limite = pd.buscaParametroDinamico("PERCENTUAL_MAXIMO_DESCONTO_PDV", parametros.CodEmpresa, "PDV", "PERCENTUAL MÁXIMO DE DESCONTO NA VENDA DO PDV SEM AUTORIZAÇÃO. ACIMA DELE PEDE USUÁRIO COM PERMISSÃO DE DESCONTO. PADRÃO: 10", "10");
            if (!decimal.TryParse(limite, out percentualMaximo))
                percentualMaximo = 0;
            if (valor > 0 && valor > Math.Round(subTotal * percentualMaximo / 100, 2))
            {
                parametros.permissaousuario = "";
                parametros.permissaosenha = "";
                UsuarioSenha login = new UsuarioSenha("Desconto acima de " + percentualMaximo.ToString("N2") + "%");
                login.ShowDialog();
                string usuario = parametros.permissaousuario;
                string senha = parametros.permissaosenha;
                if (usuario == "" && senha == "")
                    return;
                buscaPermissaoUsuario permissao = new buscaPermissaoUsuario();
                if (permissao.permissaoUsuario("PermDescontoVenda", "PERMISSAO", "DESCONTO_VENDA", usuario, senha, "VENDAS", "PERMITE CONCEDER DESCONTO") != "S")
                {
                    MessageBox.Show("Usuário não encontrado ou sem permissão para conceder desconto!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            parametros.descontopdv = valor;
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            parametros.descontopdv = 0;
            this.Close();
        }

        private void DescontoPDV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
