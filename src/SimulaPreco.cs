// The program's form Principal.SimulaPreco: simulates a product's sale price:
// from the cost (the product's own in the company, or typed) and the percentages of taxes,
// financing, fixed costs, commission, profit and discount it shows the price they need and
// compares it with the current price. Nothing is saved.
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal
{
    public partial class SimulaPreco : Form
    {
        Conexao conn = new Conexao();

        private readonly string codigoEmpresa;
        private readonly string codigoProduto;

        public SimulaPreco(string codigoEmpresa, string codigoProduto, string descricaoProduto)
        {
            InitializeComponent();
            this.codigoEmpresa = codigoEmpresa ?? "";
            this.codigoProduto = codigoProduto ?? "";
            lblProduto.Text = this.codigoProduto == "" ? "Simulação sem produto: informe o custo" : this.codigoProduto + " - " + descricaoProduto;
        }

        private void SimulaPreco_Load(object sender, EventArgs e)
        {
            txbCusto.Text = "0,00";
            txbPrecoAtual.Text = "0,00";
            txbMargemAtual.Text = "0,00";
            if (codigoProduto != "")
            {
                try
                {
                    conn.desconectar();
                    SqlCommand cmd = new SqlCommand("select isnull(PrecoCusto, 0) PrecoCusto, isnull(PrecoVenda, 0) PrecoVenda from ProdutoPreco where CodProduto = @codProduto and CodEmp = @codEmp", conn.conectar());
                    cmd.Parameters.AddWithValue("@codProduto", codigoProduto);
                    cmd.Parameters.AddWithValue("@codEmp", codigoEmpresa);
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            decimal custo = Convert.ToDecimal(dr["PrecoCusto"]);
                            decimal venda = Convert.ToDecimal(dr["PrecoVenda"]);
                            txbCusto.Text = custo.ToString("N2");
                            txbPrecoAtual.Text = venda.ToString("N2");
                            txbMargemAtual.Text = custo == 0 ? "100,00" : ((venda - custo) / custo * 100).ToString("N2");
                        }
                    }
                }
                finally
                {
                    conn.desconectar();
                }
            }
            carregaPadroes();
            atualizaSimulacao();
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

        private void atualizaSimulacao()
        {
            decimal preco = calculaPreco(valor(txbCusto.Text));
            lblPrecoSugerido.Text = "Preço necessário: " + preco.ToString("N2");
            decimal atual = valor(txbPrecoAtual.Text);
            if (atual > 0 && preco > 0)
                lblComparacao.Text = "Diferença para o preço atual: " + (atual - preco).ToString("N2") + " (" + ((atual - preco) / preco * 100).ToString("N2") + " %)";
            else
                lblComparacao.Text = "";
        }

        private void percentual_Leave(object sender, EventArgs e)
        {
            TextBox campo = (TextBox)sender;
            campo.Text = valor(campo.Text).ToString("N2");
            atualizaSimulacao();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SimulaPreco_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
