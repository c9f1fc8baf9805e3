/*
 * Finishes a PDV sale against a caller-supplied SqlConnection and SqlTransaction: it writes
 * cashback credits and debits, settles card payments into bank movements and fee payables, writes
 * stock outputs for product components, closes integration records, marks VendaC finished, checks
 * that receivables and cash rows exist, and spreads rounding gaps in discount and surcharge onto
 * one item. Other checks run on their own connections outside that transaction: payment totals
 * against the sale value (including the crediário surcharge) and the cash drawer balance available
 * for change. The methods share form state such as listaPagamento, txbValorTotalVenda, txbTerminal
 * and parametros. Every decimal read goes through ConverterDecimalSeguro, and every parameter is
 * added through AddParam.
 */
using ACBrLib.Core.NFCe;
using ACBrLib.Core.NFe;
using ACBrLib.PosPrinter;
using ACBrLib.PosPrinter.Cheque;
using MetroFramework.Controls;
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Principal
{
    public partial class PDV : Form
    {
        /// <summary>
        /// Writes the cashback ledger for a finished sale when utilizacashback is "S": a credit for
        /// the full sale total, then a debit when descontoCashBack is non-empty. Both rows go
        /// through InserirMovimentoCashbackPdvSeguro, so they join the caller's transaction and are
        /// skipped for low customer codes.
        /// </summary>
        private void InserirCashbackPdvSeguro(
            SqlConnection cn,
            SqlTransaction trans,
            int codigoVenda,
            int codigoCliente)
        {
            if (utilizacashback != "S")
                return;

            decimal valorVenda = ConverterDecimalSeguro(txbValorTotalVenda.Text);

            InserirMovimentoCashbackPdvSeguro(
                cn,
                trans,
                "C",
                valorVenda,
                codigoVenda,
                parametros.CodEmpresa,
                "Credito da Venda: " + codigoVenda.ToString(),
                codigoCliente,
                parametros.usuario);

            if (descontoCashBack == "")
                return;

            // The discount is stored in money and divided by pdConversorCashBack to get cashback
            // units. For example, 5.00 / 0.10 gives a debit of 50. A zero pdConversorCashBack
            // throws DivideByZeroException here, before any debit row is written.
            decimal descontoCashBackValor = ConverterDecimalSeguro(descontoCashBack);

            decimal descontoCashBackValorConvertido =
                descontoCashBackValor / pdConversorCashBack;

            InserirMovimentoCashbackPdvSeguro(
                cn,
                trans,
                "D",
                descontoCashBackValorConvertido,
                codigoVenda,
                parametros.CodEmpresa,
                "Debito da Venda: " + codigoVenda.ToString() +
                " Desc Aplic: " + descontoCashBackValor.ToString("N2"),
                codigoCliente,
                parametros.usuario);
        }

        /// <summary>
        /// Inserts one Cashback row inside the given transaction. debitoCredito is passed through
        /// as is ("C" or "D" from the only caller). DataHora and Data both come from the server's
        /// GETDATE(), not from the client clock.
        /// </summary>
        private void InserirMovimentoCashbackPdvSeguro(
            SqlConnection cn,
            SqlTransaction trans,
            string debitoCredito,
            decimal valor,
            int codigoVenda,
            int codigoEmpresa,
            string observacao,
            int codigoCliente,
            string usuario)
        {
            // Customer codes of 3 or below get no cashback row at all, for credits and debits
            // alike.
            if (codigoCliente <= 3)
                return;

            string sql = @"
INSERT INTO Cashback
(DebitoCredito, Valor, CodVendaC, CodEmp, DataHora, Observacao, CodCliente, Data, Usuario)
VALUES
(@DebitoCredito, @Valor, @CodVendaC, @CodEmp, GETDATE(), @Observacao, @CodCliente, GETDATE(), @Usuario)";

            using (SqlCommand cmd = new SqlCommand(sql, cn, trans))
            {
                AddParam(cmd, "@DebitoCredito", SqlDbType.VarChar, debitoCredito);
                AddParam(cmd, "@Valor", SqlDbType.Decimal, valor);
                AddParam(cmd, "@CodVendaC", SqlDbType.Int, codigoVenda);
                AddParam(cmd, "@CodEmp", SqlDbType.Int, codigoEmpresa);
                AddParam(cmd, "@Observacao", SqlDbType.VarChar, observacao);
                AddParam(cmd, "@CodCliente", SqlDbType.Int, codigoCliente);
                AddParam(cmd, "@Usuario", SqlDbType.VarChar, usuario);

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Settles one card payment automatically. It reads the card's settings from the Cliente
        /// row whose code is the payment's codCliente, credits the sale value to the card's bank
        /// account, and, when the card has a fee, records that fee as an already-paid ContaPagar
        /// plus a matching bank debit. It does nothing if the card row is missing or has no
        /// account.
        /// </summary>
        private void BaixarCartaoAutomaticoPdvSeguro(
            SqlConnection cn,
            SqlTransaction trans,
            int indicePagamento,
            int codigoVenda,
            decimal valorVenda,
            int codigoReceber)
        {
            string codPlanoContas;
            int codCentroCusto;
            int codFornecedor;
            decimal taxaCartao;
            int codConta;
            int dias;
            string nomeCartao;

            string sqlCartao = @"
SELECT ISNULL(CodPlanoContas, '') AS CodPlanoContas,
       Nome,
       ISNULL(CodCentroCusto, 0) AS CodCentroCusto,
       ISNULL(CodFornecedor, 0) AS CodFornecedor,
       ISNULL(TaxaCartao, 0) AS TaxaCartao,
       ISNULL(CodConta, 0) AS CodConta,
       ISNULL(Dias, 0) AS Dias
  FROM Cliente
 WHERE Codigo = @CodigoCartao";

            using (SqlCommand cmd = new SqlCommand(sqlCartao, cn, trans))
            {
                // int.Parse throws FormatException when codCliente is empty or not numeric, and
                // that exception propagates to the caller holding the transaction.
                AddParam(cmd, "@CodigoCartao", SqlDbType.Int, int.Parse(listaPagamento[indicePagamento].codCliente));

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // All columns are copied into locals inside this block so that the reader is
                    // closed before the later commands run. A connection with an open reader
                    // cannot normally run another command.
                    if (!dr.Read())
                        return;

                    codPlanoContas = dr["CodPlanoContas"].ToString();
                    codCentroCusto = Convert.ToInt32(dr["CodCentroCusto"]);
                    codFornecedor = Convert.ToInt32(dr["CodFornecedor"]);
                    taxaCartao = ConverterDecimalSeguro(dr["TaxaCartao"].ToString());
                    codConta = Convert.ToInt32(dr["CodConta"]);
                    dias = Convert.ToInt32(dr["Dias"]);
                    nomeCartao = dr["Nome"].ToString();
                }
            }

            if (codConta <= 0)
                return;

            // The settlement date is today plus the card's Dias, and the time is dropped. For
            // example, with Dias = 30 a sale today is due and compensated 30 days later. The
            // movement date itself stays DateTime.Today.
            DateTime dataMovimento = DateTime.Now;
            dataMovimento = dataMovimento.AddDays(dias);

            DateTime dataHoje = dataMovimento.Date;

            InserirMovimentacaoBancariaSeguro(
                cn: cn,
                trans: trans,
                codConta: codConta,
                historico: nomeCartao + " VENDA: " + codigoVenda.ToString(),
                codContaPagar: -1,
                codigoOperacao: 1,
                descricaoOperacao: "ENTRADA RECEBIMENTO",
                tipoCreditoDebito: "C",
                dataMovimento: DateTime.Today,
                dataVencimento: dataHoje,
                dataCompensacao: dataHoje,
                saldoAntComp: 0,
                valorMovimento: valorVenda,
                codTipoConta: 1,
                provenienteDeBaixa: "S",
                titulosBaixa: codigoReceber.ToString());

            // A zero or negative fee ends the method after the credit, so no payable or debit is
            // created.
            if (taxaCartao <= 0)
                return;

            // A card with a fee but no supplier aborts with an exception instead of writing a
            // payable without a supplier. The credit movement above is already in the transaction
            // at this point.
            if (codFornecedor <= 0)
                throw new Exception("Cartao possui taxa, mas nao possui fornecedor informado.");

            string nomeFornecedor = BuscarNomePorCodigoPdvSeguro(
                cn,
                trans,
                "Fornecedor",
                codFornecedor);

            // The fee is a percentage of the sale rounded to cents, half away from zero. For
            // example, 333.33 at 1.75% gives 5.833275, which becomes 5.83, and 200.00 at 2.5%
            // gives 5.00.
            decimal valorTaxa = Math.Round(
                (valorVenda * taxaCartao) / 100M,
                2,
                MidpointRounding.AwayFromZero);

            // The payable is inserted already paid, with DataPagamento and ValorPago filled in, as
            // a single installment (1 of 1). OUTPUT INSERTED.Codigo returns the new key through
            // ExecuteScalar so the bank debit below can reference it.
            string sqlInserirTaxa = @"
INSERT INTO ContaPagar
(
    DataMovimento, DataVencimento, CodFornecedor, NomeFornecedor,
    Valor, Parcela, TotalParcela, Observacao, CodEmp,
    DataHoraUltimaGravacao, UsuarioUltimaGravacao,
    CodCentroCusto, CodPlanoContas, CodConta, NomeConta,
    DataPagamento, ValorPago
)
OUTPUT INSERTED.Codigo
VALUES
(
    @DataMovimento, @DataVencimento, @CodFornecedor, @NomeFornecedor,
    @Valor, 1, 1, @Observacao, @CodEmp,
    GETDATE(), @Usuario,
    @CodCentroCusto, @CodPlanoContas, @CodConta, @NomeConta,
    @DataPagamento, @ValorPago
)";

            int codigoContaPagar;

            using (SqlCommand cmd = new SqlCommand(sqlInserirTaxa, cn, trans))
            {
                AddParam(cmd, "@DataMovimento", SqlDbType.Date, dataHoje);
                AddParam(cmd, "@DataVencimento", SqlDbType.Date, dataHoje);
                AddParam(cmd, "@CodFornecedor", SqlDbType.Int, codFornecedor);
                AddParam(cmd, "@NomeFornecedor", SqlDbType.VarChar, nomeFornecedor);
                AddParam(cmd, "@Valor", SqlDbType.Decimal, valorTaxa);
                AddParam(cmd, "@Observacao", SqlDbType.VarChar, "TAXA DO CARTAO VENDA: " + codigoVenda.ToString());
                AddParam(cmd, "@CodEmp", SqlDbType.Int, parametros.CodEmpresa);
                AddParam(cmd, "@Usuario", SqlDbType.VarChar, parametros.usuario);
                AddParam(cmd, "@CodCentroCusto", SqlDbType.Int, codCentroCusto);
                AddParam(cmd, "@CodPlanoContas", SqlDbType.VarChar, codPlanoContas);
                AddParam(cmd, "@CodConta", SqlDbType.Int, codConta);
                AddParam(cmd, "@NomeConta", SqlDbType.VarChar, nomeCartao);
                AddParam(cmd, "@DataPagamento", SqlDbType.Date, dataHoje);
                AddParam(cmd, "@ValorPago", SqlDbType.Decimal, valorTaxa);

                codigoContaPagar = Convert.ToInt32(cmd.ExecuteScalar());
            }

            // This debit of the fee is linked to the new payable through codContaPagar. It uses
            // the settlement date for all three dates, while the credit above uses today as its
            // movement date.
            InserirMovimentacaoBancariaSeguro(
             cn: cn,
                trans: trans,
                codConta: codConta,
                historico: "TAXA CARTAO VENDA: " + codigoVenda.ToString(),
                codContaPagar: codigoContaPagar,
                codigoOperacao: 2,
                descricaoOperacao: "SAIDA PAGAMENTO",
                tipoCreditoDebito: "D",
                dataMovimento: dataHoje,
                dataVencimento: dataHoje,
                dataCompensacao: dataHoje,
                saldoAntComp: valorTaxa,
                valorMovimento: valorTaxa,
                codTipoConta: 1,
                provenienteDeBaixa: "S",
                titulosBaixa: codigoReceber.ToString());
        }

        /// <summary>
        /// Returns true when at least one ProdutoComponentes row has this product as its base.
        /// SELECT TOP 1 1 yields null from ExecuteScalar when no row matches.
        /// </summary>
        private bool ProdutoTemComponentesPdvSeguro(
            SqlConnection cn,
            SqlTransaction trans,
            int codigoProdutoBase)
        {
            string sql = @"
SELECT TOP 1 1
  FROM ProdutoComponentes
 WHERE CodProdutoBase = @CodProdutoBase";

            using (SqlCommand cmd = new SqlCommand(sql, cn, trans))
            {
                AddParam(cmd, "@CodProdutoBase", SqlDbType.Int, codigoProdutoBase);

                return cmd.ExecuteScalar() != null;
            }
        }

        /// <summary>
        /// Writes one stock output ('S') per component of a base product, scaled by the quantity of
        /// the base product sold. Each row records the base product and the sale, and CodTrocaC is
        /// 0.
        /// </summary>
        private void InserirEstoqueComponentesPdvSeguro(
            SqlConnection cn,
            SqlTransaction trans,
            int codigoProdutoBase,
            decimal quantidadeProdutoBase,
            int codigoVenda,
            DateTime dataEmissao,
            int codigoEmpresa,
            string usuario)
        {
            // Components are buffered in this list first because the inserts below cannot run on
            // the connection while the reader is still open.
            List<Tuple<int, decimal>> lstComponentes = new List<Tuple<int, decimal>>();

            string sqlBuscarComponentes = @"
SELECT CodProduto, Quantidade
  FROM ProdutoComponentes
 WHERE CodProdutoBase = @CodProdutoBase";

            using (SqlCommand cmd = new SqlCommand(sqlBuscarComponentes, cn, trans))
            {
                AddParam(cmd, "@CodProdutoBase", SqlDbType.Int, codigoProdutoBase);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        lstComponentes.Add(new Tuple<int, decimal>(
                            Convert.ToInt32(dr["CodProduto"]),
                            ConverterDecimalSeguro(dr["Quantidade"].ToString())));
                    }
                }
            }

            foreach (Tuple<int, decimal> comp in lstComponentes)
            {
                // The component quantity is multiplied by the base quantity sold. For example, 0.5
                // per base unit times 4 units gives an output of 2.
                decimal quantidadeComponente = comp.Item2 * quantidadeProdutoBase;

                string sqlInserirEstoque = @"
    INSERT INTO Estoque
    (
        CodProduto, TipoMovimento, Quantidade, Entrada, Venda,
        CodEmp, Data, Observacao, CodProdutoBase, CodTrocaC,
        DataHora, Usuario
    )
    VALUES
    (
        @CodProduto, 'S', @Quantidade, 0, @Venda,
        @CodEmp, @Data, @Observacao, @CodProdutoBase, 0,
        GETDATE(), @Usuario
    )";

                using (SqlCommand cmd = new SqlCommand(sqlInserirEstoque, cn, trans))
                {
                    AddParam(cmd, "@CodProduto", SqlDbType.Int, comp.Item1);
                    AddParam(cmd, "@Quantidade", SqlDbType.Decimal, quantidadeComponente);
                    AddParam(cmd, "@Venda", SqlDbType.Int, codigoVenda);
                    AddParam(cmd, "@CodEmp", SqlDbType.Int, codigoEmpresa);
                    AddParam(cmd, "@Data", SqlDbType.Date, dataEmissao.Date);
                    AddParam(cmd, "@Observacao", SqlDbType.VarChar, "VENDA PRODUTO BASE: " + codigoProdutoBase.ToString());
                    AddParam(cmd, "@CodProdutoBase", SqlDbType.Int, codigoProdutoBase);
                    AddParam(cmd, "@Usuario", SqlDbType.VarChar, usuario);
                    cmd.ExecuteNonQuery();
                }
            }
            
        }

        /// <summary>
        /// Returns a name from Vendedor or Fornecedor by code, or "" when no row matches. Any other
        /// table name throws, because the name is concatenated straight into the SQL text.
        /// </summary>
        private string BuscarNomePorCodigoPdvSeguro(
            SqlConnection cn,
            SqlTransaction trans,
            string tabela,
            int codigo)
        {
            if (tabela != "Vendedor" && tabela != "Fornecedor")
                throw new Exception("Tabela nao permitida para busca de nome: " + tabela);

            string sql = "SELECT ISNULL(Nome, '') FROM " + tabela + " WHERE Codigo = @Codigo";

            using (SqlCommand cmd = new SqlCommand(sql, cn, trans))
            {
                AddParam(cmd, "@Codigo", SqlDbType.Int, codigo);

                object resultado = cmd.ExecuteScalar();

                return resultado == null ? "" : resultado.ToString();
            }
        }

        /// <summary>
        /// Closes the external order records tied to this sale. An integration code sets that
        /// record to 'CON' and links the sale, and an AFV number sets the matching AFV record to
        /// 'I'. Each step runs only when its source value is non-empty.
        /// </summary>
        private void FinalizarIntegracoesSeguro(
            SqlConnection cn,
            SqlTransaction trans,
            int codigoVenda)
        {
            // ==============================
            // FINALIZA INTEGRACAO
            // ==============================
            if (codigoVendasIntegracaoC != "")
            {
                string sqlUpdateIntegracao = @"
    UPDATE VendaIntegracaoC
       SET Situacao = 'CON',
           CodVendaC = @CodVendaC
     WHERE Codigo = @Codigo";

                using (SqlCommand cmdUpdateIntegracao = new SqlCommand(sqlUpdateIntegracao, cn, trans))
                {
                    AddParam(cmdUpdateIntegracao, "@CodVendaC", SqlDbType.Int, codigoVenda);
                    // codigoVendasIntegracaoC is held as a string, and a value that is not numeric
                    // throws FormatException here.
                    AddParam(cmdUpdateIntegracao, "@Codigo", SqlDbType.Int, int.Parse(codigoVendasIntegracaoC));
                    cmdUpdateIntegracao.ExecuteNonQuery();
                }
            }

            // ==============================
            // FINALIZA INTEGRACAO AFV
            // ==============================
            if (txbNumeroAFV.Text != "")
            {
                string sqlUpdateAFV = @"
    UPDATE VendaIntegracaoC
       SET Situacao = 'I'
     WHERE Plataforma = 'AFV'
       AND ID = @ID";

                using (SqlCommand cmdUpdateAFV = new SqlCommand(sqlUpdateAFV, cn, trans))
                {
                    AddParam(cmdUpdateAFV, "@ID", SqlDbType.VarChar, txbNumeroAFV.Text);
                    cmdUpdateAFV.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Marks the sale as finished ('F'). If anything other than exactly one row changes, the
        /// method throws, which stops finalization for a missing or duplicated sale code.
        /// </summary>
        private void FinalizarVendaCSeguro(
            SqlConnection cn,
            SqlTransaction trans,
            int codigoVenda)
        {
            string sqlUpdateVenda = @"UPDATE VendaC SET Status = 'F' WHERE Codigo = @CodigoVenda";

            using (SqlCommand cmdUpdateVenda = new SqlCommand(sqlUpdateVenda, cn, trans))
            {
                AddParam(cmdUpdateVenda, "@CodigoVenda", SqlDbType.Int, codigoVenda);

                if (cmdUpdateVenda.ExecuteNonQuery() != 1)
                    throw new Exception("Nao foi possivel finalizar a venda.");
            }
        }

        /// <summary>
        /// Blocks finalization unless the sale has at least one ContaReceber row and at least one
        /// CaixaD row in the current transaction. The receivables check runs first, so it decides
        /// the message when both are missing.
        /// </summary>
        private void ValidarFinanceiroDaVendaSeguro(
            SqlConnection cn,
            SqlTransaction trans,
            int codigoVenda)
        {
            int qtdContaReceber = CountSeguro(cn, trans, "ContaReceber", "CodVendaC", codigoVenda);
            int qtdCaixa = CountSeguro(cn, trans, "CaixaD", "CodVenda", codigoVenda);

            if (qtdContaReceber <= 0)
                throw new Exception("Venda sem ContaReceber. Finalizacao bloqueada.");

            if (qtdCaixa <= 0)
                throw new Exception("Venda sem CaixaD. Finalizacao bloqueada.");
        }

        /// <summary>
        /// Counts rows whose campo equals the sale code. Table and column names are concatenated
        /// into the SQL, so callers pass only fixed literals.
        /// </summary>
        private int CountSeguro(
            SqlConnection cn,
            SqlTransaction trans,
            string tabela,
            string campo,
            int codigoVenda)
        {
            string sql = "SELECT COUNT(1) FROM " + tabela + " WHERE " + campo + " = @CodigoVenda";

            using (SqlCommand cmd = new SqlCommand(sql, cn, trans))
            {
                AddParam(cmd, "@CodigoVenda", SqlDbType.Int, codigoVenda);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Returns the customer's TipoCartao. It falls back to "C" both when the column is null (in
        /// SQL) and when no customer row exists (in C#).
        /// </summary>
        private string BuscarTipoCartaoClienteSeguro(
            SqlConnection cn,
            SqlTransaction trans,
            int codigoCliente)
        {
            string sql = "SELECT ISNULL(TipoCartao, 'C') FROM Cliente WHERE Codigo = @Codigo";

            using (SqlCommand cmd = new SqlCommand(sql, cn, trans))
            {
                AddParam(cmd, "@Codigo", SqlDbType.Int, codigoCliente);

                object resultado = cmd.ExecuteScalar();

                if (resultado == null)
                    return "C";

                return resultado.ToString();
            }
        }

        /// <summary>
        /// Makes the sum of item discounts match the expected sale discount by adding the rounded
        /// gap to the item with the lowest Codigo. For example, an expected 10.00 against items
        /// summing to 9.99 adds 0.01. A negative gap lowers that item's discount.
        /// </summary>
        private void AjustarDiferencaDescontoItensSeguro(
            SqlConnection cn,
            SqlTransaction trans,
            int codigoVenda,
            decimal descontoEsperado)
        {
            decimal descontoItens;

            string sqlSomaDesconto = @"
SELECT ISNULL(SUM(ISNULL(DescontoTotal, 0)), 0)
FROM VendaD
WHERE CodigoVendaC = @CodigoVenda";

            using (SqlCommand cmd = new SqlCommand(sqlSomaDesconto, cn, trans))
            {
                AddParam(cmd, "@CodigoVenda", SqlDbType.Int, codigoVenda);
                // The SQL ISNULL wrappers guarantee a non-null scalar even when the sale has no
                // items, so ToString is never called on DBNull here.
                descontoItens = ConverterDecimalSeguro(cmd.ExecuteScalar().ToString());
            }

            decimal diferenca = Math.Round(
                descontoEsperado - descontoItens,
                2,
                MidpointRounding.AwayFromZero);

            // A gap that rounds to zero cents leaves the items untouched, and so does the "no
            // item" check below.
            if (diferenca == 0)
                return;

            string sqlPrimeiroItem = @"
SELECT TOP 1 Codigo
FROM VendaD
WHERE CodigoVendaC = @CodigoVenda
ORDER BY Codigo";

            int codigoVendaD;

            using (SqlCommand cmd = new SqlCommand(sqlPrimeiroItem, cn, trans))
            {
                AddParam(cmd, "@CodigoVenda", SqlDbType.Int, codigoVenda);

                object resultado = cmd.ExecuteScalar();

                if (resultado == null)
                    throw new Exception("Nao encontrou item para ajuste de desconto.");

                codigoVendaD = Convert.ToInt32(resultado);
            }

            string sqlAjusta = @"
UPDATE VendaD
   SET DescontoTotal = ISNULL(DescontoTotal, 0) + @Diferenca
 WHERE Codigo = @Codigo";

            using (SqlCommand cmd = new SqlCommand(sqlAjusta, cn, trans))
            {
                AddParam(cmd, "@Diferenca", SqlDbType.Decimal, diferenca);
                AddParam(cmd, "@Codigo", SqlDbType.Int, codigoVendaD);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Does the same job as the discount adjustment, but for surcharges. It filters by the
        /// current company, puts the gap on the item with the highest Codigo, and throws unless
        /// exactly one row was updated.
        /// </summary>
        private void AjustarDiferencaAcrescimoItensSeguro(
    SqlConnection cn,
    SqlTransaction trans,
        int codigoVenda,
    decimal acrescimoEsperado)
        {
            decimal acrescimoItens;

            string sqlSomaAcrescimo = @"
        SELECT ISNULL(SUM(ISNULL(AcrescimoTotal, 0)), 0)
          FROM VendaD
         WHERE CodigoVendaC = @CodigoVenda
           AND CodEmp = @CodEmp";

            using (SqlCommand cmd = new SqlCommand(sqlSomaAcrescimo, cn, trans))
            {
                AddParam(cmd, "@CodigoVenda", SqlDbType.Int, codigoVenda);
                AddParam(cmd, "@CodEmp", SqlDbType.Int, parametros.CodEmpresa);

                // Convert.ToString turns a null scalar into an empty string, which
                // ConverterDecimalSeguro reads as 0.
                acrescimoItens = ConverterDecimalSeguro(
                    Convert.ToString(cmd.ExecuteScalar()));
            }

            decimal diferenca = Math.Round(
                acrescimoEsperado - acrescimoItens,
                2,
                MidpointRounding.AwayFromZero);

            if (diferenca == 0)
                return;

            string sqlUltimoItem = @"
        SELECT TOP 1 Codigo
          FROM VendaD
         WHERE CodigoVendaC = @CodigoVenda
           AND CodEmp = @CodEmp
         ORDER BY Codigo DESC";

            int codigoVendaD;

            using (SqlCommand cmd = new SqlCommand(sqlUltimoItem, cn, trans))
            {
                AddParam(cmd, "@CodigoVenda", SqlDbType.Int, codigoVenda);
                AddParam(cmd, "@CodEmp", SqlDbType.Int, parametros.CodEmpresa);

                object resultado = cmd.ExecuteScalar();

                if (resultado == null || resultado == DBNull.Value)
                    throw new Exception("Nao encontrou item para ajuste de acrescimo.");

                codigoVendaD = Convert.ToInt32(resultado);
            }

            string sqlAjusta = @"
        UPDATE VendaD
           SET AcrescimoTotal =
               ISNULL(AcrescimoTotal, 0) + @Diferenca
         WHERE Codigo = @Codigo
           AND CodEmp = @CodEmp";

            using (SqlCommand cmd = new SqlCommand(sqlAjusta, cn, trans))
            {
                AddParam(cmd, "@Diferenca", SqlDbType.Decimal, diferenca);
                AddParam(cmd, "@Codigo", SqlDbType.Int, codigoVendaD);
                AddParam(cmd, "@CodEmp", SqlDbType.Int, parametros.CodEmpresa);

                if (cmd.ExecuteNonQuery() != 1)
                    throw new Exception("Nao ajustou a diferenca do acrescimo.");
            }
        }

        /// <summary>
        /// Throws when the net amount paid differs from the expected sale value by more than one
        /// cent. Net paid is the sum of valorPago minus the sum of trocoPagamentoMaior, each
        /// rounded per payment. Expected is the sale total plus the crediário surcharge. For
        /// example, 150 paid with 50 change on a 100 sale gives a difference of 0.
        /// </summary>
        private void ValidarTotalPagamentosSeguro()
        {
            decimal totalPago = 0M;
            decimal totalTroco = 0M;

            for (int i = 0; i < listaPagamento.Count; i++)
            {
                totalPago += ArredondarMoeda(ConverterDecimalSeguro(listaPagamento[i].valorPago));
                totalTroco += ArredondarMoeda(ConverterDecimalSeguro(listaPagamento[i].trocoPagamentoMaior));
            }

            decimal valorVendaSemAcrescimoCrediario = ArredondarMoeda(
                ConverterDecimalSeguro(txbValorTotalVenda.Text));

            decimal acrescimoCrediario = CalcularAcrescimoCrediarioSeguro();

            decimal valorEsperadoVenda = ArredondarMoeda(
                valorVendaSemAcrescimoCrediario + acrescimoCrediario);

            decimal totalPagamentoLiquido = ArredondarMoeda(totalPago - totalTroco);

            decimal diferenca = ArredondarMoeda(totalPagamentoLiquido - valorEsperadoVenda);

            // A gap of exactly 0.01 still passes, which tolerates one cent of rounding between the
            // payments and the total.
            if (Math.Abs(diferenca) > 0.01M)
                throw new Exception("Total dos pagamentos diferente da venda. Diferenca: R$ " + diferenca.ToString("N2"));
        }

        /// <summary>
        /// Sums the surcharge already contained in each crediário (CRD) payment whose customer has
        /// AcrescimoCRD = "S", using the dynamic percentage parameter. Each qualifying payment
        /// opens its own connection, outside any transaction.
        /// </summary>
        private decimal CalcularAcrescimoCrediarioSeguro()
        {
            decimal acrescimoTotal = 0M;

            for (int i = 0; i < listaPagamento.Count; i++)
            {
                if (listaPagamento[i].tipoPagamento != "CRD")
                    continue;

                // Busca se o cliente possui acrescimo
                string acrescimoCRD = "N";

                using (SqlConnection cnTemp = new ConexaoNova().Abrir())
                {
                    string sqlBuscaCliente = @"
SELECT ISNULL(AcrescimoCRD, 'N')
FROM Cliente
WHERE Codigo = @CodCliente";

                    using (SqlCommand cmdBuscaCliente = new SqlCommand(sqlBuscaCliente, cnTemp))
                    {
                        AddParam(cmdBuscaCliente, "@CodCliente", SqlDbType.Int, int.Parse(listaPagamento[i].codCliente));

                        object resultado = cmdBuscaCliente.ExecuteScalar();

                        acrescimoCRD = resultado == null ? "N" : resultado.ToString();
                    }
                }

                // Customers without the flag, or missing from Cliente, add no surcharge. The
                // percentage lookup that follows is also skipped for them.
                if (acrescimoCRD != "S")
                    continue;

                // Busca percentual de acrescimo
                decimal percentual = ConverterDecimalSeguro(
                    parametrodinamico.buscaParametroDinamico(
                        "PECENTUAL_ACRESCIMO_VENDA_CREDIARIO",
                        parametros.CodEmpresa,
                        "PDV",
                        "PERCENTUAL DE ACRESCIMO FINANCEIRO QUANDO A VENDA FOR REALIZADA EM CREDIARIO. PADRAO: 0",
                        "0"));

                if (percentual <= 0)
                    continue;

                decimal valorPago = ArredondarMoeda(
                    ConverterDecimalSeguro(listaPagamento[i].valorPago));

                // The payment is treated as already including the surcharge, so the base is
                // recovered by dividing it out. For example, 110 at 10% gives 110 / 1.10 = 100, a
                // surcharge of 10. Each step is rounded to cents.
                decimal valorSemAcrescimo = ArredondarMoeda(
                    valorPago / (1 + (percentual / 100)));

                decimal acrescimo = ArredondarMoeda(
                    valorPago - valorSemAcrescimo);

                acrescimoTotal += acrescimo;
            }

            return ArredondarMoeda(acrescimoTotal);
        }

        /// <summary>
        /// Shows the change on screen and returns it as text. When several payments carry a
        /// non-zero troco, the last one in the list wins, and "0" is returned when none does.
        /// </summary>
        private string PrepararTrocoFinalTela()
        {
            string troco = "0";

            for (int i = 0; i < listaPagamento.Count; i++)
            {
                if (listaPagamento[i].troco != "" &&
                    ConverterDecimalSeguro(listaPagamento[i].troco) != 0)
                {
                    troco = listaPagamento[i].troco;
                    lblTrocoFinal.Visible = true;
                    panelTroco.Visible = true;
                    lblTrocoFinal.Text = "R$ " + listaPagamento[i].troco;
                }
            }

            return troco;
        }

        /// <summary>
        /// Before finalizing, checks that an open cash drawer exists for this terminal and company
        /// and that its cash balance can cover each payment's change. This uses a separate
        /// connection without a transaction, so it sees only committed rows.
        /// </summary>
        private void ValidarSaldoParaTrocosSeguro()
        {
            using (SqlConnection cn = new ConexaoNova().Abrir())
            {
                string codCaixaC = BuscarCaixaAbertoSemTransacao(cn);

                if (string.IsNullOrWhiteSpace(codCaixaC))
                    throw new Exception("Nao existe caixa aberto para retornar troco.");

                for (int i = 0; i < listaPagamento.Count; i++)
                {
                    decimal troco = ConverterDecimalSeguro(listaPagamento[i].trocoPagamentoMaior);

                    if (troco <= 0)
                        continue;

                    // The balance is recomputed for each payment, and each change amount is
                    // compared with it on its own rather than as a running total.
                    decimal saldo = BuscarSaldoCaixaSemTransacao(cn, int.Parse(codCaixaC));

                    if (saldo < troco)
                        throw new Exception("Saldo insuficiente para retornar troco.");
                }
            }
        }

        /// <summary>
        /// Returns the newest open ('A') CaixaC code for the current terminal and company, or ""
        /// when there is none.
        /// </summary>
        private string BuscarCaixaAbertoSemTransacao(SqlConnection cn)
        {
            string sql = @"
SELECT TOP 1 Codigo
  FROM CaixaC
 WHERE Terminal = @Terminal
   AND Status = 'A'
   AND CodEmp = @CodEmp
 ORDER BY Codigo DESC";

            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                AddParam(cmd, "@Terminal", SqlDbType.VarChar, txbTerminal.Text);
                AddParam(cmd, "@CodEmp", SqlDbType.Int, parametros.CodEmpresa);

                object resultado = cmd.ExecuteScalar();

                return resultado == null ? "" : resultado.ToString();
            }
        }

        /// <summary>
        /// The cash-only balance is the opening amount plus sales, receipts and surcharges, minus
        /// withdrawals. For example, 100 + 250 + 0 + 0 − 50 gives 300. CaixaD rows of any other
        /// Tipo are ignored.
        /// </summary>
        private decimal BuscarSaldoCaixaSemTransacao(
            SqlConnection cn,
            int codigoCaixa)
        {
            decimal abertura = SomaDinheiroCaixaSemTransacao(cn, codigoCaixa, "ABERTURA");
            decimal venda = SomaDinheiroCaixaSemTransacao(cn, codigoCaixa, "VENDA");
            decimal recebimento = SomaDinheiroCaixaSemTransacao(cn, codigoCaixa, "RECEBIMENTO");
            decimal retirada = SomaDinheiroCaixaSemTransacao(cn, codigoCaixa, "RETIRADA");
            decimal acrescimo = SomaDinheiroCaixaSemTransacao(cn, codigoCaixa, "ACRESCIMO");

            return abertura + venda + recebimento + acrescimo - retirada;
        }

        /// <summary>
        /// Sums the DIN column for one Tipo within a drawer and terminal. ISNULL makes an empty set
        /// return 0 instead of null.
        /// </summary>
        private decimal SomaDinheiroCaixaSemTransacao(
            SqlConnection cn,
            int codigoCaixa,
            string tipo)
        {
            string sql = @"
SELECT ISNULL(SUM(DIN), 0)
  FROM CaixaD
 WHERE Terminal = @Terminal
   AND CodCaixaC = @CodCaixaC
   AND Tipo = @Tipo";

            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                AddParam(cmd, "@Terminal", SqlDbType.VarChar, txbTerminal.Text);
                AddParam(cmd, "@CodCaixaC", SqlDbType.Int, codigoCaixa);
                AddParam(cmd, "@Tipo", SqlDbType.VarChar, tipo);
                return ConverterDecimalSeguro(cmd.ExecuteScalar().ToString());
            }
        }

        /// <summary>
        /// A drawer opens only when the global utilizagaveta switch is "S" and the per-type flag
        /// for this payment type is also "S". Types other than the six listed always return false.
        /// </summary>
        private bool DeveAbrirGaveta(string tipo)
        {
            return utilizagaveta == "S" && (
                (tipo == "DIN" && gavetaDIN == "S") ||
                (tipo == "CHV" && gavetaCHV == "S") ||
                (tipo == "CHP" && gavetaCHP == "S") ||
                (tipo == "CRC" && gavetaCRC == "S") ||
                (tipo == "CRD" && gavetaCRD == "S") ||
                (tipo == "PIX" && gavetaPIX == "S")
            );
        }

        /// <summary>
        /// Makes one drawer-open attempt for each distinct entry in the list. A failure only shows
        /// a message box, so it never interrupts the flow that called it.
        /// </summary>
        private void AbrirGavetasDepoisCommit(List<string> gavetasParaAbrir)
        {
            foreach (string gaveta in gavetasParaAbrir.Distinct())
            {
                try
                {
                    acbr.abrirGavetaPDV(posPrinter);
                }
                catch
                {
                    MessageBox.Show("Nao abriu a gaveta.");
                }
            }
        }

        /// <summary>
        /// Reads money text in either pt-BR or invariant format. Empty text, whitespace, or text
        /// that fits neither format returns 0 instead of throwing, so bad input silently becomes
        /// zero.
        /// </summary>
        private decimal ConverterDecimalSeguro(string valor)
        {
            if (string.IsNullOrWhiteSpace(valor))
                return 0M;

            valor = valor.Trim();

            decimal numero;

            // Primeiro tenta pt-BR quando o texto tem virgula.
            // Exemplo: 1.234,56
            if (valor.Contains(",") && decimal.TryParse(
                valor,
                NumberStyles.Any,
                new CultureInfo("pt-BR"),
                out numero))
            {
                return numero;
            }

            // Depois tenta formato invariante.
            // Exemplo: 1234.56
            if (decimal.TryParse(
                valor,
                NumberStyles.Any,
                CultureInfo.InvariantCulture,
                out numero))
            {
                return numero;
            }

            return 0M;
        }

        /// <summary>
        /// Rounds to cents, half away from zero. For example, 2.345 becomes 2.35 and −2.345 becomes
        /// −2.35, rather than using banker's rounding to even.
        /// </summary>
        private decimal ArredondarMoeda(decimal valor)
        {
            return Math.Round(valor, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Blank or whitespace-only text becomes DBNull so that the column is stored as NULL
        /// instead of an empty string.
        /// </summary>
        private object DbNullSeVazio(string valor)
        {
            return string.IsNullOrWhiteSpace(valor) ? (object)DBNull.Value : valor;
        }

        /// <summary>
        /// Adds a typed parameter. A C# null becomes DBNull. Decimal parameters get precision 18
        /// and scale 4, so values with more than four decimal places are cut to four when sent.
        /// </summary>
        private void AddParam(
          SqlCommand cmd,
          string nome,
          SqlDbType tipo,
          object valor)
        {
            var p = cmd.Parameters.Add(nome, tipo);

            if (tipo == SqlDbType.Decimal)
            {
                p.Precision = 18;
                p.Scale = 4;
            }

            p.Value = valor ?? DBNull.Value;
        }
    }
}
