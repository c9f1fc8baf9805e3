// Members of Dashboard missing from the first commit (Dashboard.cs calls them): the constructor,
// the Load that fills the panel, the connection, the company filter and the grids of the day's
// and month's sales, the day's payables, the month's result and the cash balance.
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Principal
{
    public partial class Dashboard : Form
    {
        private Conexao conn = new Conexao();

        /// <summary>
        /// Trecho "and CodEmp = n" que Dashboard.cs cola no fim do WHERE das consultas de uma tabela
        /// só; o código vem de parametros, não do usuário.
        /// </summary>
        private string empresa = " and CodEmp = " + parametros.CodEmpresa;

        public Dashboard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mostra a aba de produtos de nome dado (tabSugestao, tabSemGiro, tabRuptura...): os avisos
        /// da tela principal abrem o painel na lista que contam.
        /// </summary>
        public void mostraAba(string aba)
        {
            tabProdutos.SelectedTab = tabProdutos.TabPages[aba];
        }

        private void Dashboard_Load(object sender, EventArgs e)
        {
            geraGraficoVendas();
            AtualizaPainel();
            buscaSugestaoEstoque();
            buscaProdutosSemGiro();
            buscaProdutosRuptura();
        }

        /// <summary>
        /// Vendas do mês por forma de pagamento, mais as ordens de serviço fechadas no mês; a coluna 1
        /// é o valor. As vendas de OS ficam de fora de VendaC para não contar duas vezes.
        /// </summary>
        private void buscaVendaMensalGrid()
        {
            dgvVendasMes.Rows.Clear();
            try
            {
                string query = "select isnull(FormaPagamento, '') Descricao, isnull(sum(TotalVenda),0) Valor from VendaC " +
                               "where Status <> 'A' and CodOrdemServicoC is null and CodEmp = @CodEmp " +
                               "and YEAR(DataMovimento) = @Ano and MONTH(DataMovimento) = @Mes group by FormaPagamento " +
                               "union all " +
                               "select 'ORDEM DE SERVIÇO' Descricao, isnull(sum(TotalOS),0) Valor from OrdemServicoC " +
                               "where Status = 'F' and CodEmp = @CodEmp and YEAR(DataFechamento) = @Ano and MONTH(DataFechamento) = @Mes";
                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                cmd.Parameters.AddWithValue("@Ano", DateTime.Today.Year);
                cmd.Parameters.AddWithValue("@Mes", DateTime.Today.Month);
                using (SqlDataReader leitor = cmd.ExecuteReader())
                {
                    while (leitor.Read())
                    {
                        decimal valor = Convert.ToDecimal(leitor["Valor"]);
                        if (valor != 0)
                            dgvVendasMes.Rows.Add(leitor["Descricao"].ToString(), valor.ToString("N2"));
                    }
                }
                dgvVendasMes.ClearSelection();
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>As vendas de hoje por forma de pagamento mais as OS fechadas hoje; a coluna 1 é o valor.</summary>
        private void buscaVendaDiariaGrid()
        {
            dgvVendas.Rows.Clear();
            try
            {
                string query = "select isnull(FormaPagamento, '') Descricao, isnull(sum(TotalVenda),0) Valor from VendaC " +
                               "where Status <> 'A' and CodOrdemServicoC is null and CodEmp = @CodEmp " +
                               "and DataMovimento >= @Hoje and DataMovimento < @Amanha group by FormaPagamento " +
                               "union all " +
                               "select 'ORDEM DE SERVIÇO' Descricao, isnull(sum(TotalOS),0) Valor from OrdemServicoC " +
                               "where Status = 'F' and CodEmp = @CodEmp and DataFechamento >= @Hoje and DataFechamento < @Amanha";
                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                cmd.Parameters.AddWithValue("@Hoje", DateTime.Today);
                cmd.Parameters.AddWithValue("@Amanha", DateTime.Today.AddDays(1));
                using (SqlDataReader leitor = cmd.ExecuteReader())
                {
                    while (leitor.Read())
                    {
                        decimal valor = Convert.ToDecimal(leitor["Valor"]);
                        if (valor != 0)
                            dgvVendas.Rows.Add(leitor["Descricao"].ToString(), valor.ToString("N2"));
                    }
                }
                dgvVendas.ClearSelection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>Contas a pagar em aberto que vencem hoje; a coluna 3 é o valor.</summary>
        private void buscaPagarGrid()
        {
            dgvPagar.Rows.Clear();
            try
            {
                string query = "select Codigo, NomeFornecedor, Documento, isnull(Valor,0) Valor from ContaPagar " +
                               "where CodEmp = @CodEmp and DataPagamento is null and DataVencimento >= @Hoje and DataVencimento < @Amanha " +
                               "order by NomeFornecedor";
                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                cmd.Parameters.AddWithValue("@Hoje", DateTime.Today);
                cmd.Parameters.AddWithValue("@Amanha", DateTime.Today.AddDays(1));
                using (SqlDataReader leitor = cmd.ExecuteReader())
                {
                    while (leitor.Read())
                    {
                        dgvPagar.Rows.Add(leitor["Codigo"].ToString(), leitor["NomeFornecedor"].ToString(),
                                          leitor["Documento"].ToString(), Convert.ToDecimal(leitor["Valor"]).ToString("N2"));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Resultado do mês: o total vendido no mês (lblVendasMes, já preenchido) menos as contas a
        /// pagar que vencem no mês. Negativo aparece em vermelho.
        /// </summary>
        private void buscaResultadoMensal()
        {
            try
            {
                string query = "select isnull(sum(Valor),0) from ContaPagar where CodEmp = @CodEmp " +
                               "and YEAR(DataVencimento) = @Ano and MONTH(DataVencimento) = @Mes";
                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                cmd.Parameters.AddWithValue("@Ano", DateTime.Today.Year);
                cmd.Parameters.AddWithValue("@Mes", DateTime.Today.Month);
                decimal pagarMes = Convert.ToDecimal(cmd.ExecuteScalar());

                decimal resultado = decimal.Parse(lblVendasMes.Text) - pagarMes;
                lblResultadoMensal.Text = resultado.ToString("N2");
                lblResultadoMensal.ForeColor = resultado < 0 ? Color.DarkRed : Color.DarkGreen;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Dinheiro nos caixas abertos da empresa: abertura, vendas, recebimentos e acréscimos menos
        /// as retiradas.
        /// </summary>
        private void buscaSaldoCaixa()
        {
            try
            {
                string query = "select isnull(sum(case when d.Tipo = 'RETIRADA' then -isnull(d.DIN,0) else isnull(d.DIN,0) end),0) " +
                               "from CaixaD d inner join CaixaC c on c.Codigo = d.CodCaixaC where c.Status = 'A' and c.CodEmp = @CodEmp";
                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                lblSaldoCaixa.Text = Convert.ToDecimal(cmd.ExecuteScalar()).ToString("N2");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
