/*
 * Records the automatic settlement of a card sale. It reads the card's settings from its Cliente
 * row, then inserts a compensated credit into MovimentacaoBancaria for the sale value. When the
 * card has a fee percentage and a supplier, it also creates an already-paid ContaPagar for the fee
 * and a matching debit that is linked to the new payable's identity. Each database step opens the
 * shared conn and closes it again before the next step starts. No transaction spans the steps, so
 * if a later insert fails, the rows written before it stay.
 */
using ACBrLib.Eventos;
using System;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class Financeiro
    {
        /// <summary>
        /// Shared by every step of baixaCartaoAutomatico; each block opens it with conectar() and
        /// closes it with desconectar() before the next block runs.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        /// <summary>
        /// Used only to fetch the supplier name that the fee payable stores.
        /// </summary>
        BuscaCampoTabela campo = new BuscaCampoTabela();

        /// <summary>
        /// codigoCartao is the Cliente code that holds the card's settings. valorVenda is expected
        /// as comma-decimal text such as "1.234,56". codigoreceber is written to TitulosBaixa on
        /// both bank movements.
        /// </summary>
        public void baixaCartaoAutomatico(string codigoCartao, string codigoVenda, string valorVenda, int codigoEmpresa, string usuario, string codigoreceber)
        {
            string codigoPlano = "";
            string codigoCentroCusto = "";
            string codigoFornecedor = "";
            string nomeFornecedor = "";
            string codigoConta = "";

            decimal taxaCartao = 0;
            int dias = 0;
            string nomeConta = "";

            // ✅ Buscar dados do cartão
            string queryCliente = "SELECT ISNULL(CodPlanoContas, '') AS CodPlanoContas, " +
                                 "Nome, " +
                                 "ISNULL(CodCentroCusto, 0) AS CodCentroCusto, " +
                                 "ISNULL(CodFornecedor, 0) AS CodFornecedor, " +
                                 "ISNULL(TaxaCartao, 0) AS TaxaCartao, " +
                                 "ISNULL(CodConta, '') AS CodConta, " +
                                 "ISNULL(Dias, 0) AS Dias " +
                                 "FROM Cliente WHERE Codigo = @codigoCartao";

            conn.conectar();
            using (SqlCommand cmdCliente = new SqlCommand(queryCliente, conn.conectar()))
            {
                cmdCliente.Parameters.AddWithValue("@codigoCartao", codigoCartao);

                using (SqlDataReader readerCliente = cmdCliente.ExecuteReader())
                {
                    // When no Cliente row matches, every local keeps its default, so codigoConta
                    // stays empty and the method returns below without writing anything.
                    if (readerCliente.Read())
                    {
                        codigoPlano = readerCliente["CodPlanoContas"].ToString();
                        codigoCentroCusto = readerCliente["CodCentroCusto"].ToString();
                        codigoFornecedor = readerCliente["CodFornecedor"].ToString();
                        // The ISNULL calls in the query turn missing TaxaCartao and Dias into 0,
                        // so these conversions never see DBNull. A fee of 0 skips the payable, and
                        // 0 days puts every date on today.
                        taxaCartao = Convert.ToDecimal(readerCliente["TaxaCartao"]);
                        codigoConta = readerCliente["CodConta"].ToString();
                        dias = Convert.ToInt32(readerCliente["Dias"]);
                        nomeConta = readerCliente["Nome"].ToString();
                    }
                }
            }
            conn.desconectar();

            // Verificar se há conta cadastrada
            if (string.IsNullOrEmpty(codigoConta))
            {
                return; // Sai do método sem fazer nada
            }

            // Verificar se o código da conta é válido
            if (codigoConta == "0")
            {
                return; // Sai do método sem fazer nada
            }

      

            // ✅ Buscar nome do fornecedor APENAS se necessário para baixa de taxa
            if (!string.IsNullOrEmpty(codigoFornecedor) && codigoFornecedor != "0")
            {
                // nomeFornecedor stays empty when the card has no supplier; only the fee payable
                // further down uses it.
                nomeFornecedor = campo.buscaCampoTabela("Nome", "Fornecedor", codigoFornecedor);
            }

      
            // ✅ BAIXA DO RECEBIMENTO
            string valorVendaLimpo = valorVenda;
            // Turns comma-decimal text into dot-decimal: "1.234,56" becomes "1234,56" and then
            // "1234.56", which is the value sent as ValorMovimento.
            valorVendaLimpo = valorVendaLimpo.Replace(".", "");
            valorVendaLimpo = valorVendaLimpo.Replace(",", ".");

            DateTime dataAtual = DateTime.Now;
            dataAtual = dataAtual.AddDays(dias);
            // With Dias = 30, the due and compensation dates fall 30 days after today, while
            // DataMovimento in the credit comes from the server's GETDATE().
            string dataVencimento = dataAtual.ToString("yyyy-MM-dd");

     

            conn.conectar();
            using (SqlCommand cmdBaixa = new SqlCommand())
            {
                cmdBaixa.Connection = conn.conectar();
                // The credit is operation 1 of type 'C', inserted as already compensated and not
                // reversed. CodContaPagar is -1 because no payable is tied to a receipt.
                cmdBaixa.CommandText = "INSERT INTO MovimentacaoBancaria(" +
                    "CodConta, Historico, CodContaPagar, CodigoOperacao, DescricaoOperacao, " +
                    "TipoCreditoDebito, DataMovimento, DataVencimento, Compensado, Estornado, " +
                    "DataCompensacao, SaldoAntComp, ValorMovimento, CodTipoConta, ProvenienteDeBaixa, TitulosBaixa" +
                    ") VALUES(" +
                    "@CodConta, @Historico, -1, 1, 'ENTRADA RECEBIMENTO', " +
                    "'C', GETDATE(), @DataVencimento, 'S', 'N', " +
                    "@DataCompensacao, '0', @ValorMovimento, 1, 'S', @TitulosBaixa)";

                cmdBaixa.Parameters.AddWithValue("@CodConta", codigoConta);
                cmdBaixa.Parameters.AddWithValue("@Historico", nomeConta + " VENDA: " + codigoVenda);
                cmdBaixa.Parameters.AddWithValue("@DataVencimento", dataVencimento);
                cmdBaixa.Parameters.AddWithValue("@DataCompensacao", dataVencimento);
                cmdBaixa.Parameters.AddWithValue("@ValorMovimento", valorVendaLimpo);
                cmdBaixa.Parameters.AddWithValue("@TitulosBaixa", codigoreceber);

                cmdBaixa.ExecuteNonQuery();
            }
            conn.desconectar();

            // ✅ BAIXA DA TAXA DO CARTÃO - SÓ SE HÁ TAXA E FORNECEDOR
            if (taxaCartao > 0)
            {
                // Verificar se há fornecedor cadastrado para pagar a taxa
                if (string.IsNullOrEmpty(codigoFornecedor))
                {
                    return; // Sai do método sem criar conta a pagar de taxa
                }

                if (codigoFornecedor == "0")
                {
                    return; // Sai do método sem criar conta a pagar de taxa
                }

                // decimal.Parse uses the current culture; under pt-BR, "1.234,56" parses to
                // 1234.56. With TaxaCartao 2.5 the fee is 30.864, ToString("N2") gives "30,86",
                // and the replacements produce "30.86".
                decimal valorOriginal = decimal.Parse(valorVenda);
                decimal valorTaxa = (valorOriginal * taxaCartao) / 100;
                string valorTaxaFormatado = valorTaxa.ToString("N2").Replace(".", "").Replace(",", ".");

             

                // ✅ Criar conta a pagar como BAIXADA
                int codigoContaPagar = 0;
                conn.conectar();
                using (SqlCommand cmdTaxa = new SqlCommand())
                {
                    cmdTaxa.Connection = conn.conectar();
                    // Creates the fee payable already settled: DataPagamento and ValorPago are
                    // filled and it is installment 1 of 1. The trailing SELECT runs in the same
                    // batch, so SCOPE_IDENTITY returns this row's new key.
                    cmdTaxa.CommandText = "INSERT INTO ContaPagar(" +
                        "DataMovimento, DataVencimento, CodFornecedor, NomeFornecedor, Valor, " +
                        "Parcela, TotalParcela, Observacao, CodEmp, DataHoraUltimaGravacao, " +
                        "UsuarioUltimaGravacao, CodCentroCusto, CodPlanoContas, CodConta, NomeConta, " +
                        "DataPagamento, ValorPago" +
                        ") VALUES(" +
                        "@DataMovimento, @DataVencimento, @CodFornecedor, @NomeFornecedor, @Valor, " +
                        "1, 1, @Observacao, @CodEmp, GETDATE(), " +
                        "@Usuario, @CodCentroCusto, @CodPlanoContas, @CodConta, @NomeConta, " +
                        "@DataPagamento, @ValorPago); " +
                        "SELECT CAST(SCOPE_IDENTITY() AS INT)";

                    cmdTaxa.Parameters.AddWithValue("@DataMovimento", dataVencimento);
                    cmdTaxa.Parameters.AddWithValue("@DataVencimento", dataVencimento);
                    cmdTaxa.Parameters.AddWithValue("@CodFornecedor", codigoFornecedor);
                    cmdTaxa.Parameters.AddWithValue("@NomeFornecedor", nomeFornecedor);
                    cmdTaxa.Parameters.AddWithValue("@Valor", valorTaxaFormatado);
                    cmdTaxa.Parameters.AddWithValue("@Observacao", "TAXA DO CARTÃO VENDA: " + codigoVenda);
                    cmdTaxa.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                    cmdTaxa.Parameters.AddWithValue("@Usuario", usuario);
                    cmdTaxa.Parameters.AddWithValue("@CodCentroCusto", codigoCentroCusto);
                    cmdTaxa.Parameters.AddWithValue("@CodPlanoContas", codigoPlano);
                    cmdTaxa.Parameters.AddWithValue("@CodConta", codigoConta);
                    cmdTaxa.Parameters.AddWithValue("@NomeConta", nomeConta);
                    cmdTaxa.Parameters.AddWithValue("@DataPagamento", dataVencimento);
                    cmdTaxa.Parameters.AddWithValue("@ValorPago", valorTaxaFormatado);

                    // The new payable key links the debit below through CodContaPagar.
                    codigoContaPagar = (int)cmdTaxa.ExecuteScalar();
                }
                conn.desconectar();

                // ✅ Baixar conta a pagar
                conn.conectar();
                using (SqlCommand cmdMovimento = new SqlCommand())
                {
                    cmdMovimento.Connection = conn.conectar();
                    // The debit mirrors the credit on the same account as operation 2 of type 'D',
                    // and SaldoAntComp is set to the fee value.
                    cmdMovimento.CommandText = "INSERT INTO MovimentacaoBancaria(" +
                        "CodConta, Historico, CodContaPagar, CodigoOperacao, DescricaoOperacao, " +
                        "TipoCreditoDebito, DataMovimento, DataVencimento, Compensado, Estornado, " +
                        "DataCompensacao, SaldoAntComp, ValorMovimento, CodTipoConta, ProvenienteDeBaixa, TitulosBaixa" +
                        ") VALUES(" +
                        "@CodConta, @Historico, @CodContaPagar, 2, 'SAIDA PAGAMENTO', " +
                        "'D', @DataMovimento, @DataVencimento, 'S', 'N', " +
                        "@DataCompensacao, @SaldoAntComp, @ValorMovimento, 1, 'S', @TitulosBaixa)";

                    cmdMovimento.Parameters.AddWithValue("@CodConta", codigoConta);
                    cmdMovimento.Parameters.AddWithValue("@Historico", "TAXA CARTÃO VENDA: " + codigoVenda);
                    cmdMovimento.Parameters.AddWithValue("@CodContaPagar", codigoContaPagar);
                    cmdMovimento.Parameters.AddWithValue("@DataMovimento", dataVencimento);
                    cmdMovimento.Parameters.AddWithValue("@DataVencimento", dataVencimento);
                    cmdMovimento.Parameters.AddWithValue("@DataCompensacao", dataVencimento);
                    cmdMovimento.Parameters.AddWithValue("@SaldoAntComp", valorTaxaFormatado);
                    cmdMovimento.Parameters.AddWithValue("@ValorMovimento", valorTaxaFormatado);
                    cmdMovimento.Parameters.AddWithValue("@TitulosBaixa", codigoreceber);

                    cmdMovimento.ExecuteNonQuery();
                }
                conn.desconectar();
             
            }          
        }
    }
}
