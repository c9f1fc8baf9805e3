// The program's form Principal.Aplicacoes.SugestaoPreco: works out a
// suggested sale price from the cost and the percentages of taxes, financing, fixed costs,
// commission, profit and discount (markup divisor); Aplicar hands it back in precoVenda, which
// stays "0,00" otherwise.
using System;
using System.Globalization;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    public partial class SugestaoPreco : Form
    {
        /// <summary>Preço sugerido aplicado ("0,00" quando não aplicado).</summary>
        public string precoVenda = "0,00";

        public SugestaoPreco(string custo)
        {
            InitializeComponent();
            txbCusto.Text = valor(custo).ToString("N2");
        }

        private void SugestaoPreco_Load(object sender, EventArgs e)
        {
            carregaPadroes();
            atualizaSugestao();
        }

        private static decimal valor(string texto)
        {
            decimal numero;
            return decimal.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out numero) ? numero : 0;
        }

        /// <summary>Os percentuais começam nos padrões da empresa (parâmetros PADRAO_*_SIMULA_PRECO_VENDA).</summary>
        private void carregaPadroes()
        {
            BuscaParametroDinamico pd = new BuscaParametroDinamico();
            txbImposto.Text = pd.buscaParametroDinamico("PADRAO_IMPOSTOS_SIMULA_PRECO_VENDA", parametros.CodEmpresa, "PRODUTO", "PERCENTUAL PADRÃO PARA IMPOSTOS NA SUGESTÃO DE PREÇO DE VENDA: PADRÃO 0,00", "0,00");
            txbFinanceira.Text = pd.buscaParametroDinamico("PADRAO_FINANCEIRA_SIMULA_PRECO_VENDA", parametros.CodEmpresa, "PRODUTO", "PERCENTUAL PADRÃO PARA FINANCEIRA NA SUGESTÃO DE PREÇO DE VENDA: PADRÃO 0,00", "0,00");
            txbDespesaFixa.Text = pd.buscaParametroDinamico("PADRAO_DESPESAS_FIXAS_SIMULA_PRECO_VENDA", parametros.CodEmpresa, "PRODUTO", "PERCENTUAL PADRÃO PARA DESPESAS FIXAS NA SUGESTÃO DE PREÇO DE VENDA: PADRÃO 0,00", "0,00");
            txbComissao.Text = pd.buscaParametroDinamico("PADRAO_COMISSAO_SIMULA_PRECO_VENDA", parametros.CodEmpresa, "PRODUTO", "PERCENTUAL PADRÃO PARA COMISSAO NA SUGESTÃO DE PREÇO DE VENDA: PADRÃO 0,00", "0,00");
            txbMargemLucro.Text = pd.buscaParametroDinamico("PADRAO_MARGEM_LUCRO_SIMULA_PRECO_VENDA", parametros.CodEmpresa, "PRODUTO", "PERCENTUAL PADRÃO PARA MARGEM DE LUCRO NA SUGESTÃO DE PREÇO DE VENDA: PADRÃO 0,00", "0,00");
            txbDesconto.Text = pd.buscaParametroDinamico("PADRAO_DESCONTO_SIMULA_PRECO_VENDA", parametros.CodEmpresa, "PRODUTO", "PERCENTUAL PADRÃO PARA DESCONTO NA SUGESTÃO DE PREÇO DE VENDA: PADRÃO 0,00", "0,00");
        }

        /// <summary>
        /// Markup divisor: preço = custo / (1 - soma dos percentuais / 100). Custo 10,00 com 30 %
        /// no total dá 14,29. Com 100 % ou mais não há preço, e a sugestão fica 0,00.
        /// </summary>
        private decimal calculaPreco(decimal custo)
        {
            decimal percentuais = valor(txbImposto.Text) + valor(txbFinanceira.Text) + valor(txbDespesaFixa.Text) +
                valor(txbComissao.Text) + valor(txbMargemLucro.Text) + valor(txbDesconto.Text);
            decimal divisor = 1 - percentuais / 100;
            return divisor > 0 ? Math.Round(custo / divisor, 2) : 0;
        }

        private void atualizaSugestao()
        {
            lblPrecoSugerido.Text = "Preço sugerido: " + calculaPreco(valor(txbCusto.Text)).ToString("N2");
        }

        private void percentual_Leave(object sender, EventArgs e)
        {
            TextBox campo = (TextBox)sender;
            campo.Text = valor(campo.Text).ToString("N2");
            atualizaSugestao();
        }

        private void btnAplicar_Click(object sender, EventArgs e)
        {
            decimal preco = calculaPreco(valor(txbCusto.Text));
            if (preco <= 0)
            {
                MessageBox.Show("Não foi possível calcular o preço: verifique o custo e os percentuais (a soma deve ficar abaixo de 100).", "Sugestão de Preço", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            precoVenda = preco.ToString("N2");
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            precoVenda = "0,00";
            Close();
        }

        private void SugestaoPreco_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
