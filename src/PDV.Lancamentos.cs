/*
 * Saves a finished point-of-sale sale using a SQL Server connection and transaction supplied by
 * the caller. It spreads the sale-level discount and surcharge over the item rows, writes each
 * payment into receivables, cash-drawer, ticket and bank-movement tables, posts stock exits and
 * closes comandas. Every method passes the same cn and trans to each SqlCommand, so all these
 * writes commit or roll back together, and any Exception thrown is left for the caller to handle.
 * The input comes from form state: the item grid dgvProdutoaa, labels and text boxes such as
 * txbVenda and txbTerminal, listaPagamento, CodigoCaixa and configuration flags compared against
 * "S". GravarPagamentosSeguro drives the per-payment path and calls InserirContaReceberSeguro
 * first, because the receivable code it returns feeds the PIX movement and the card write-off.
 */
using MetroFramework;
using MetroFramework.Controls;
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Speech.Synthesis;
using System.Timers;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;

namespace Principal
{
    public partial class PDV : Form
    {
        /// <summary>
        /// Rewrites every VendaD item with its prices, its share of the sale discount and surcharge
        /// and the seller code, then stores the total discount on VendaC. Each share is the item
        /// total (cell 6) over the subtotal, rounded to two places, and the last row takes whatever
        /// is left so the shares add up exactly. For example, a discount of 10.00 over items of
        /// 33.33, 33.33 and 33.34 (subtotal 100.00) gives 3.33, 3.33 and then 10.00 − 6.66 = 3.34.
        /// </summary>
        private void AtualizarVendaDSeguro(SqlConnection cn, SqlTransaction trans, int codigoVendedor)
        {
            decimal subTotal = ConverterDecimalSeguro(lblSubTotal.Text);
            decimal totalDescontoVenda = ConverterDecimalSeguro(lblDesconto.Text);
            decimal totalAcrescimoVenda = ConverterDecimalSeguro(txbAcrescimo.Text);
            decimal somaHoraExtraItens = 0;
            decimal descontoRateado = 0;
            decimal acrescimoRateado = 0;

            // A zero subtotal would divide by zero in the proportional share, so the whole save
            // aborts here before any row is written.
            if (subTotal <= 0)
                throw new Exception("Subtotal invalido para realizar o rateio.");

            // The new-row placeholder is filtered out so the last real item, not the placeholder,
            // absorbs the rounding remainder; the grid order decides which item that is.
            var itens = ((DataGridView)dgvProdutoaa).Rows
    .Cast<DataGridViewRow>()
    .Where(row => !row.IsNewRow)
    .ToList();

            for (int index = 0; index < itens.Count; index++)
            {
                var row = itens[index];

                // Grid columns used here: 6 is the item total, 4 the unit price, 13 a per-item
                // amount added on top of the discount, and 0 the item number matched against
                // VendaD.Iten.
                decimal precoItem = ConverterDecimalSeguro(Convert.ToString(row.Cells[6].Value));
                decimal vunitItem = ConverterDecimalSeguro(Convert.ToString(row.Cells[4].Value));
                decimal horaextraItem = ConverterDecimalSeguro(Convert.ToString(row.Cells[13].Value));

                // With a single item, that item is also the last, so it receives the whole
                // discount and surcharge directly.
                bool ultimoItem = index == itens.Count - 1;

                decimal descontoItem;
                decimal acrescimoItem;

                if (ultimoItem)
                {
                    // The remainder is the total minus what the earlier items already received, so
                    // the rounding drift of the earlier shares lands on this item.
                    descontoItem = Math.Round(totalDescontoVenda - descontoRateado, 2, MidpointRounding.AwayFromZero);
                    acrescimoItem = Math.Round(totalAcrescimoVenda - acrescimoRateado, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    descontoItem = Math.Round(precoItem * totalDescontoVenda / subTotal, 2, MidpointRounding.AwayFromZero);
                    acrescimoItem = Math.Round(precoItem * totalAcrescimoVenda / subTotal, 2, MidpointRounding.AwayFromZero);
                    // Only the non-last shares are accumulated, because the running sums are what
                    // the last item's remainder is computed from.
                    descontoRateado += descontoItem;
                    acrescimoRateado += acrescimoItem;
                }

                // The column-13 amount goes into DescontoTotal on top of the apportioned share,
                // and it is also summed so that the header discount includes it.
                decimal descontoTotalItem = descontoItem + horaextraItem;
                somaHoraExtraItens += horaextraItem;

                const string sqlItem = @"
            UPDATE VendaD
               SET PrecoVenda    = @PrecoVenda,
                   PrecoTotal    = @PrecoTotal,
                   DescontoTotal = @DescontoTotal,
                   AcrescimoTotal = @AcrescimoTotal,
                   CodVendedor   = @CodVendedor
             WHERE CodigoVendaC = @CodigoVendaC
               AND Iten         = @Iten
               AND CodEmp       = @CodEmp";

                using (SqlCommand comando = new SqlCommand(sqlItem, cn, trans))
                {
                    AddParam(comando, "@PrecoVenda", SqlDbType.Decimal, vunitItem);
                    AddParam(comando, "@PrecoTotal", SqlDbType.Decimal, precoItem);
                    AddParam(comando, "@DescontoTotal", SqlDbType.Decimal, descontoTotalItem);
                    AddParam(comando, "@AcrescimoTotal", SqlDbType.Decimal, acrescimoItem);
                    AddParam(comando, "@CodVendedor", SqlDbType.Int, codigoVendedor);
                    AddParam(comando, "@CodigoVendaC", SqlDbType.Int, int.Parse(txbVenda.Text));
                    AddParam(comando, "@Iten", SqlDbType.Int, int.Parse(row.Cells[0].Value.ToString()));
                    AddParam(comando, "@CodEmp", SqlDbType.Int, parametros.CodEmpresa);

                    // Exactly one row must match sale, item number and company; matching zero or
                    // several rows throws, and the caller's transaction is then expected to roll
                    // back everything written so far.
                    if (comando.ExecuteNonQuery() != 1)
                        throw new Exception("Nao atualizou um item da venda.");
                }
            }

            // The header discount is the sale discount plus the sum of the column-13 amounts, so
            // it equals the sum of the DescontoTotal values just written per item.
            decimal descontoTotalVenda = totalDescontoVenda + somaHoraExtraItens;

            const string sqlCabecalho = @"
        UPDATE VendaC
           SET Desconto = @Desconto
         WHERE Codigo = @CodigoVenda";

            using (SqlCommand comando = new SqlCommand(sqlCabecalho, cn, trans))
            {
                AddParam(comando, "@Desconto", SqlDbType.Decimal, descontoTotalVenda);
                AddParam(comando, "@CodigoVenda", SqlDbType.Int, int.Parse(txbVenda.Text));

                // As with the items, the header update must affect exactly one row or the save
                // fails.
                if (comando.ExecuteNonQuery() != 1)
                    throw new Exception("Nao atualizou o cabecalho da venda.");
            }

            int codigoVendaAtualizada = int.Parse(txbVenda.Text);
            // These adjustments run only after every item has been written, and they receive the
            // totals the items should add up to: the discount including the column-13 amounts, and
            // the plain surcharge.
            AjustarDiferencaDescontoItensSeguro(cn, trans, codigoVendaAtualizada, descontoTotalVenda);
            AjustarDiferencaAcrescimoItensSeguro(cn, trans, codigoVendaAtualizada, totalAcrescimoVenda);
        }

        /// <summary>
        /// Records each entry of listaPagamento in list order and passes its index i down as the
        /// key the helpers use to read that entry's fields. Apart from the database writes, lblSAT
        /// may be set to "SAT" or "NFCE" depending on payment type and flags. vendaCrediario is set
        /// to true when any CRD payment appears and is never reset here. Each type for which
        /// DeveAbrirGaveta holds is appended to gavetasParaAbrir once per payment, so the same type
        /// can appear more than once.
        /// </summary>
        private void GravarPagamentosSeguro(
    SqlConnection cn,
    SqlTransaction trans,
    int codigoVenda,
    ref bool vendaCrediario,
    List<string> gavetasParaAbrir)
        {
            for (int i = 0; i < listaPagamento.Count; i++)
            {
                string tipo = listaPagamento[i].tipoPagamento;
                // DateTime.Parse throws on an unparsable due date, which aborts the whole save.
                DateTime vencimento = DateTime.Parse(listaPagamento[i].dataVencimento);
                decimal valor = ConverterDecimalSeguro(listaPagamento[i].valorPago);
                decimal trocoPagamento = ConverterDecimalSeguro(listaPagamento[i].trocoPagamentoMaior);

                // For CRC and PIX both checks run in sequence, so when both flags hold, NFCE
                // overwrites SAT.
                if (tipo == "CRC")
                {
                    if (emitesatcartao == "S" && emitesat)
                        lblSAT.Text = "SAT";

                    if (emiteNFCECartao == "S" && emitenfce)
                        lblSAT.Text = "NFCE";
                }

                if (tipo == "PIX")
                {
                    if (emitesatpix == "S" && emitesat)
                        lblSAT.Text = "SAT";

                    if (emiteNFCEPIX == "S" && emitenfce)
                        lblSAT.Text = "NFCE";
                }

                if (tipo == "CRD")
                {
                    if (emiteNFCECrediario == "S" && emitenfce)
                        lblSAT.Text = "NFCE";

                    vendaCrediario = true;
                }

                // The receivable is inserted first because its generated code is needed by the PIX
                // bank movement and by the card write-off further down.
                int codigoContaReceber = InserirContaReceberSeguro(
                    cn,
                    trans,
                    codigoVenda,
                    i,
                    vencimento,
                    valor,
                    trocoPagamento);

                // Every payment, whatever its type, adds a VENDA row to the cash drawer before any
                // change is withdrawn below.
                InserirCaixaDSeguro(cn, trans, codigoVenda, i, tipo, valor);

                // The PIX bank movement is optional and depends on the
                // inserepixmovimentacaobancaria flag.
                if (tipo == "PIX" && inserepixmovimentacaobancaria == "S")
                    InserirMovimentacaoPixSeguro(cn, trans, codigoVenda, codigoContaReceber, i, vencimento, valor);

                if (tipo == "TKT")
                    InserirTicketDSeguro(cn, trans, codigoVenda, i, valor);

                // Change is recorded as a cash withdrawal, and the save fails when it exceeds the
                // drawer's cash balance.
                if (trocoPagamento > 0)
                    InserirRetiradaTrocoSeguro(cn, trans, tipo, codigoVenda, trocoPagamento);

                if (DeveAbrirGaveta(tipo))
                    gavetasParaAbrir.Add(tipo);

                // Automatic card write-off runs last for the payment and links to the receivable
                // created above through codigoContaReceber.
                if (tipo == "CRC" && baixacartaoautomatico == "S")
                    BaixarCartaoAutomaticoPdvSeguro(cn, trans, i, codigoVenda, valor, codigoContaReceber);
            }
        }

        /// <summary>
        /// Inserts one ContaReceber row for payment i and returns the Codigo that OUTPUT
        /// INSERTED.Codigo yields. Types settled on the spot get DataPagamento set to now and
        /// ValorPago set to valor; other types leave both NULL.
        /// </summary>
        private int InserirContaReceberSeguro(
    SqlConnection cn,
    SqlTransaction trans,
    int codigoVenda,
    int i,
    DateTime vencimento,
    decimal valor,
    decimal trocoPagamento)
        {
            string tipo = listaPagamento[i].tipoPagamento;

            // DIN, PIX and TKT are always settled at insert time, while CHV and CRC are settled
            // only when their automatic-settlement flags are "S"; CHP and CRD always stay open.
            bool baixadoEmVista =
                tipo == "DIN" ||
                tipo == "PIX" ||
                tipo == "TKT" ||
                (tipo == "CHV" && pdBaixaChequeVistaAutomatico == "S") ||
                (tipo == "CRC" && baixacartaoautomatico == "S");

            // Ticket payments carry the ticket number in the note, so a receivable can be traced
            // back to its ticket.
            string observacao = tipo == "TKT"
                ? "VENDA PDV TICKET: " + listaPagamento[i].numeroTicket
                : "VENDA PDV";

            // Only CRC payments look up the debit/credit kind from the client; every other type
            // passes an empty string, which then goes through DbNullSeVazio.
            string debitoCredito = tipo == "CRC"
                ? BuscarTipoCartaoClienteSeguro(cn, trans, int.Parse(listaPagamento[i].codCliente))
                : "";

            // The fixed values 1, 'VENDA', 1, 1 set the account type and record every payment as a
            // single installment, 1 of 1.
            const string sql = @"
INSERT INTO ContaReceber
(
    CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento,
    CodCliente, NomeCliente, Valor, Parcela, TotalParcela,
    Observacao, DataPagamento, ValorPago, TipoPagamento,
    CPFCNPJ, Agencia, Conta, NumeroCheque, NomeCheque,
    CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao,
    AutorizacaoCartao, Troco, DebitoCredito, NSUHost, NSUPos, Bandeira, ComprovanteCartaoCliente, ComprovanteCartaoEstabelecimento
)
OUTPUT INSERTED.Codigo
VALUES
(
    1, 'VENDA', GETDATE(), @DataVencimento,
    @CodCliente, @NomeCliente, @Valor, 1, 1,
    @Observacao, @DataPagamento, @ValorPago, @TipoPagamento,
    @CPFCNPJ, @Agencia, @Conta, @NumeroCheque, @NomeCheque,
    @CodEmp, @CodVendaC, GETDATE(), @Usuario,
    @AutorizacaoCartao, @Troco, @DebitoCredito, @NSUHost, @NSUPos, @Bandeira, @ComprovanteCartaoCliente, @ComprovanteCartaoEstabelecimento
)";

            using (SqlCommand comando = new SqlCommand(sql, cn, trans))
            {
                AddParam(comando, "@DataVencimento", SqlDbType.Date, vencimento.Date);
                // codCliente is parsed as an int, so an empty or non-numeric client code throws
                // and aborts the save.
                AddParam(comando, "@CodCliente", SqlDbType.Int, int.Parse(listaPagamento[i].codCliente));
                AddParam(comando, "@NomeCliente", SqlDbType.VarChar, listaPagamento[i].nomeCliente);
                AddParam(comando, "@Valor", SqlDbType.Decimal, valor);
                AddParam(comando, "@Observacao", SqlDbType.VarChar, observacao);

                AddParam(comando, "@DataPagamento", SqlDbType.DateTime, baixadoEmVista ? (object)DateTime.Now : DBNull.Value);
                AddParam(comando, "@ValorPago", SqlDbType.Decimal, baixadoEmVista ? (object)valor : DBNull.Value);

                AddParam(comando, "@TipoPagamento", SqlDbType.VarChar, tipo);
                AddParam(comando, "@CPFCNPJ", SqlDbType.VarChar, DbNullSeVazio(listaPagamento[i].cpfCheque));
                AddParam(comando, "@Agencia", SqlDbType.VarChar, DbNullSeVazio(listaPagamento[i].agenciaCheque));
                AddParam(comando, "@Conta", SqlDbType.VarChar, DbNullSeVazio(listaPagamento[i].contaCheque));
                AddParam(comando, "@NumeroCheque", SqlDbType.VarChar, DbNullSeVazio(listaPagamento[i].numeroCheque));
                AddParam(comando, "@NomeCheque", SqlDbType.VarChar, DbNullSeVazio(listaPagamento[i].nomeCheque));
                AddParam(comando, "@CodEmp", SqlDbType.Int, parametros.CodEmpresa);
                AddParam(comando, "@CodVendaC", SqlDbType.Int, codigoVenda);
                AddParam(comando, "@Usuario", SqlDbType.VarChar, parametros.usuario);
                AddParam(comando, "@AutorizacaoCartao", SqlDbType.VarChar, DbNullSeVazio(listaPagamento[i].autorizacaoCartao));
                AddParam(comando, "@Troco", SqlDbType.Decimal, trocoPagamento);
                AddParam(comando, "@DebitoCredito", SqlDbType.VarChar, DbNullSeVazio(debitoCredito));
                AddParam(comando, "@NSUHost", SqlDbType.VarChar, DbNullSeVazio(listaPagamento[i].NSUHost));
                AddParam(comando, "@NSUPos", SqlDbType.VarChar, DbNullSeVazio(listaPagamento[i].NSUTef));
                AddParam(comando, "@Bandeira", SqlDbType.VarChar, DbNullSeVazio(listaPagamento[i].bandeira));
                AddParam(comando, "@ComprovanteCartaoCliente", SqlDbType.VarChar, DbNullSeVazio(listaPagamento[i].comprovanteCartaoCliente));
                AddParam(comando, "@ComprovanteCartaoEstabelecimento", SqlDbType.VarChar, DbNullSeVazio(listaPagamento[i].comprovanteCartaoEstabelecimento));

                return Convert.ToInt32(comando.ExecuteScalar());
            }
        }

        /// <summary>
        /// Adds the payment amount to the CaixaD column named after the payment type. A column name
        /// cannot be passed as a SQL parameter, so tipo is spliced into the SQL text, and the check
        /// below limits it to the seven accepted codes. Any other type aborts the whole save.
        /// </summary>
        private void InserirCaixaDSeguro(SqlConnection cn, SqlTransaction trans, int codigoVenda, int i, string tipo, decimal valor)
        {
            if (tipo != "DIN" && tipo != "CHV" && tipo != "CHP" && tipo != "CRC" && tipo != "CRD" && tipo != "PIX" && tipo != "TKT")
                throw new Exception("Tipo de pagamento nao previsto para CaixaD: " + tipo);

            const string sql = @"
INSERT INTO CaixaD
(CodCaixaC, Tipo, PLACEHOLDER_TIPO, Terminal, CodVenda, CodCli, NomeCli, DataHora)
VALUES
(@CodCaixaC, 'VENDA', @Valor, @Terminal, @CodVenda, @CodCli, @NomeCli, GETDATE())";

            string sqlFinal = sql.Replace("PLACEHOLDER_TIPO", tipo);

            using (SqlCommand comando = new SqlCommand(sqlFinal, cn, trans))
            {
                // CodigoCaixa is a string field; an empty or non-numeric value makes int.Parse
                // throw here.
                AddParam(comando, "@CodCaixaC", SqlDbType.Int, int.Parse(CodigoCaixa));
                AddParam(comando, "@Valor", SqlDbType.Decimal, valor);
                AddParam(comando, "@Terminal", SqlDbType.VarChar, txbTerminal.Text);
                AddParam(comando, "@CodVenda", SqlDbType.Int, codigoVenda);
                AddParam(comando, "@CodCli", SqlDbType.Int, int.Parse(listaPagamento[i].codCliente));
                AddParam(comando, "@NomeCli", SqlDbType.VarChar, listaPagamento[i].nomeCliente);
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Records change as a RETIRADA in the DIN column of CaixaD, labelled "TROCO PGTO" plus the
        /// payment type, after checking that the cash balance covers it. The balance is read inside
        /// the same transaction, so it already includes this payment's VENDA row. For example, an
        /// opening of 50 plus a cash payment of 100 gives a balance of 150, which covers change of
        /// 20.
        /// </summary>
        private void InserirRetiradaTrocoSeguro(SqlConnection cn, SqlTransaction trans, string formaPagamento, int codigoVenda, decimal valorTroco)
        {
            decimal saldoCaixa = BuscarSaldoCaixaSeguro(cn, trans, int.Parse(CodigoCaixa));

            if (valorTroco > saldoCaixa)
                throw new Exception("Saldo insuficiente para troco do pagamento " + formaPagamento + ".");

            // Change always leaves through the DIN column, whichever type of payment produced it.
            const string sql = @"
INSERT INTO CaixaD
(CodCaixaC, Tipo, DIN, Terminal, NomeCli, DataHora, Usuario, CodVenda)
VALUES
(@CodCaixaC, 'RETIRADA', @Valor, @Terminal, @NomeCli, GETDATE(), @Usuario, @CodVenda)";

            using (SqlCommand comando = new SqlCommand(sql, cn, trans))
            {
                AddParam(comando, "@CodCaixaC", SqlDbType.Int, int.Parse(CodigoCaixa));
                AddParam(comando, "@Valor", SqlDbType.Decimal, valorTroco);
                AddParam(comando, "@Terminal", SqlDbType.VarChar, txbTerminal.Text);
                AddParam(comando, "@NomeCli", SqlDbType.VarChar, "TROCO PGTO " + formaPagamento);
                AddParam(comando, "@Usuario", SqlDbType.VarChar, parametros.usuario);
                AddParam(comando, "@CodVenda", SqlDbType.Int, codigoVenda);
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Posts one stock exit ('S') per grid row. Products with components are handed to
        /// InserirEstoqueComponentesPdvSeguro; all others get a direct Estoque row. Column 1 holds
        /// the product code and column 5 the quantity. The sale code comes from the field
        /// codigovenda rather than from a parameter.
        /// </summary>
        private void InserirEstoqueSeguro(SqlConnection cn, SqlTransaction trans)
        {
            for (int i = 0; i < ((DataGridView)dgvProdutoaa).RowCount; i++)
            {
                int codigoProduto = int.Parse(((DataGridView)dgvProdutoaa).Rows[i].Cells[1].Value.ToString());
                decimal quantidade = ConverterDecimalSeguro(Convert.ToString(((DataGridView)dgvProdutoaa).Rows[i].Cells[5].Value));
                // Only the date part of txbDataAtual is stored in Data; DataHora separately
                // records the server time through GETDATE().
                DateTime data = DateTime.Parse(txbDataAtual.Text).Date;

                if (ProdutoTemComponentesPdvSeguro(cn, trans, codigoProduto))
                {
                    InserirEstoqueComponentesPdvSeguro(
                        cn,
                        trans,
                        codigoProduto,
                        quantidade,
                        codigovenda,
                        data,
                        parametros.CodEmpresa,
                        parametros.usuario);
                }
                else
                {
                    const string sqlEstoque = @"
    INSERT INTO Estoque
    (CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, DataHora, Usuario)
    VALUES
    (@CodProduto, 'S', @Quantidade, 0, @Venda, @CodEmp, @Data, 'VENDA', GETDATE(), @Usuario)";

                    using (SqlCommand comando = new SqlCommand(sqlEstoque, cn, trans))
                    {
                        AddParam(comando, "@CodProduto", SqlDbType.Int, codigoProduto);
                        AddParam(comando, "@Quantidade", SqlDbType.Decimal, quantidade);
                        AddParam(comando, "@Venda", SqlDbType.Int, codigovenda);
                        AddParam(comando, "@CodEmp", SqlDbType.Int, parametros.CodEmpresa);
                        AddParam(comando, "@Data", SqlDbType.Date, data);
                        AddParam(comando, "@Usuario", SqlDbType.VarChar, parametros.usuario);
                        comando.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// For each grid row that has a comanda number in column 9, marks the open ('O') comanda as
        /// 'L' and finished. The Situacao = 'O' condition means a number repeated on several rows
        /// is updated only by its first row. The affected-row count is not checked, so an unknown
        /// number changes nothing without raising an error.
        /// </summary>
        private void FecharComandaSeguro(SqlConnection cn, SqlTransaction trans)
        {
            for (int i = 0; i < ((DataGridView)dgvProdutoaa).RowCount; i++)
            {
                string numeroComanda = Convert.ToString(((DataGridView)dgvProdutoaa).Rows[i].Cells[9].Value);

                if (string.IsNullOrWhiteSpace(numeroComanda))
                    continue;

                const string sqlComanda = @"
    UPDATE ComandaC
       SET Situacao = 'L',
           Finalizado = 'S'
     WHERE NumeroComanda = @NumeroComanda
       AND Situacao = 'O'";

                using (SqlCommand comando = new SqlCommand(sqlComanda, cn, trans))
                {
                    AddParam(comando, "@NumeroComanda", SqlDbType.VarChar, numeroComanda);
                    comando.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the Codigo of the highest-numbered open ('A') register for this terminal and
        /// company, or "" when no row matches, since ExecuteScalar then returns null.
        /// </summary>
        private string BuscarCaixaAbertoSeguro(SqlConnection cn, SqlTransaction trans)
        {
            const string sql = @"
SELECT TOP 1 Codigo
  FROM CaixaC
 WHERE Terminal = @Terminal
   AND Status = 'A'
   AND CodEmp = @CodEmp
 ORDER BY Codigo DESC";

            using (SqlCommand comando = new SqlCommand(sql, cn, trans))
            {
                AddParam(comando, "@Terminal", SqlDbType.VarChar, txbTerminal.Text);
                AddParam(comando, "@CodEmp", SqlDbType.Int, parametros.CodEmpresa);

                object resultado = comando.ExecuteScalar();
                return resultado == null ? "" : resultado.ToString();
            }
        }

        /// <summary>
        /// Computes the cash balance from the DIN column as ABERTURA + VENDA + RECEBIMENTO +
        /// ACRESCIMO − RETIRADA, using five separate queries in the transaction; for example 100 +
        /// 250 + 0 + 0 − 30 = 320.
        /// </summary>
        private decimal BuscarSaldoCaixaSeguro(SqlConnection cn, SqlTransaction trans, int codigoCaixa)
        {
            decimal abertura = SomaDinheiroCaixaSeguro(cn, trans, codigoCaixa, "ABERTURA");
            decimal venda = SomaDinheiroCaixaSeguro(cn, trans, codigoCaixa, "VENDA");
            decimal recebimento = SomaDinheiroCaixaSeguro(cn, trans, codigoCaixa, "RECEBIMENTO");
            decimal retirada = SomaDinheiroCaixaSeguro(cn, trans, codigoCaixa, "RETIRADA");
            decimal acrescimo = SomaDinheiroCaixaSeguro(cn, trans, codigoCaixa, "ACRESCIMO");

            return abertura + venda + recebimento + acrescimo - retirada;
        }

        /// <summary>
        /// Sums only the DIN column for one Tipo on this terminal and register. ISNULL turns "no
        /// rows" into 0, so ExecuteScalar never returns null and ToString does not fail.
        /// </summary>
        private decimal SomaDinheiroCaixaSeguro(SqlConnection cn, SqlTransaction trans, int codigoCaixa, string tipo)
        {
            const string sql = @"
SELECT ISNULL(SUM(DIN), 0)
  FROM CaixaD
 WHERE Terminal = @Terminal
   AND CodCaixaC = @CodCaixaC
   AND Tipo = @Tipo";

            using (SqlCommand comando = new SqlCommand(sql, cn, trans))
            {
                AddParam(comando, "@Terminal", SqlDbType.VarChar, txbTerminal.Text);
                AddParam(comando, "@CodCaixaC", SqlDbType.Int, codigoCaixa);
                AddParam(comando, "@Tipo", SqlDbType.VarChar, tipo);
                return ConverterDecimalSeguro(comando.ExecuteScalar().ToString());
            }
        }

        /// <summary>
        /// Finds the open ('A') TicketC row by ticket number when pdControleTicket is "T",
        /// otherwise by client code. In both modes the lookup value is the payment's numeroTicket.
        /// It throws when no ticket matches, then inserts an 'S' TicketD row for the payment amount
        /// linked to the sale.
        /// </summary>
        private void InserirTicketDSeguro(SqlConnection cn, SqlTransaction trans, int codigoVenda, int i, decimal valor)
        {
            string sqlTicket = pdControleTicket == "T"
                ? "SELECT TOP 1 Codigo FROM TicketC WHERE NumeroTicket = @Chave AND CodEmp = @CodEmp AND Status = 'A'"
                : "SELECT TOP 1 Codigo FROM TicketC WHERE CodCliente = @Chave AND CodEmp = @CodEmp AND Status = 'A'";

            int codigoTicket;
            using (SqlCommand comando = new SqlCommand(sqlTicket, cn, trans))
            {
                AddParam(comando, "@Chave", SqlDbType.VarChar, listaPagamento[i].numeroTicket);
                AddParam(comando, "@CodEmp", SqlDbType.Int, parametros.CodEmpresa);

                object resultado = comando.ExecuteScalar();
                if (resultado == null)
                    throw new Exception("Nao foi encontrado o ticket para lancamento.");

                codigoTicket = Convert.ToInt32(resultado);
            }

            const string sqlInsert = @"
INSERT INTO TicketD
(CodTicketC, Tipo, Valor, DataHora, Usuario, CodEmp, CodVendaC, Data, Observacao)
VALUES
(@CodTicketC, 'S', @Valor, GETDATE(), @Usuario, @CodEmp, @CodVendaC, GETDATE(), 'VENDA')";

            using (SqlCommand comando = new SqlCommand(sqlInsert, cn, trans))
            {
                AddParam(comando, "@CodTicketC", SqlDbType.Int, codigoTicket);
                AddParam(comando, "@Valor", SqlDbType.Decimal, valor);
                AddParam(comando, "@Usuario", SqlDbType.VarChar, parametros.usuario);
                AddParam(comando, "@CodEmp", SqlDbType.Int, parametros.CodEmpresa);
                AddParam(comando, "@CodVendaC", SqlDbType.Int, codigoVenda);
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// For a PIX payment, reads the client's plan of accounts, cost center, fee supplier and
        /// fee percentage; if no client row is found the defaults stay in place. It then credits
        /// the full amount to the PIX account, with the receivable code in TitulosBaixa. When the
        /// fee is positive it also creates a paid ContaPagar for the fee and a matching debit
        /// movement. Fee example: 150.00 at 0.99% is 1.485, which rounds away from zero to 1.49.
        /// </summary>
        private void InserirMovimentacaoPixSeguro(
    SqlConnection cn,
    SqlTransaction trans,
    int codigoVenda,
    int codigoReceber,
    int i,
    DateTime vencimento,
    decimal valor)
        {
            string codPlanoContas = "";
            int codCentroCusto = 0;
            int codFornecedorTaxa = 0;
            decimal taxaCartao = 0;

            const string sqlCliente = @"
SELECT ISNULL(CodPlanoContas, '') CodPlanoContas,
       ISNULL(CodCentroCusto, 0) CodCentroCusto,
       ISNULL(CodFornecedor, 0) CodFornecedor,
       ISNULL(TaxaCartao, 0) TaxaCartao
  FROM Cliente
 WHERE Codigo = @Codigo";

            using (SqlCommand comando = new SqlCommand(sqlCliente, cn, trans))
            {
                AddParam(comando, "@Codigo", SqlDbType.Int, int.Parse(listaPagamento[i].codCliente));

                using (SqlDataReader leitor = comando.ExecuteReader())
                {
                    if (leitor.Read())
                    {
                        codPlanoContas = leitor["CodPlanoContas"].ToString();
                        codCentroCusto = Convert.ToInt32(leitor["CodCentroCusto"]);
                        codFornecedorTaxa = Convert.ToInt32(leitor["CodFornecedor"]);
                        taxaCartao = ConverterDecimalSeguro(leitor["TaxaCartao"].ToString());
                    }
                }
            }

            // The credit is not tied to a ContaPagar row and passes -1 there, whereas the fee
            // debit below passes the code of the payable it has just created. It is dated today,
            // with due and compensation dates set to the PIX due date.
            InserirMovimentacaoBancariaSeguro(
                cn,
                trans,
                int.Parse(listaPagamento[i].codContaPIX),
                listaPagamento[i].nomeCliente + " VENDA: " + codigoVenda.ToString(),
                -1,
                1,
                "ENTRADA RECEBIMENTO",
                "C",
                DateTime.Today,
                vencimento.Date,
                vencimento.Date,
                0,
                valor,
                1,
                "S",
                codigoReceber.ToString());

            // A zero or negative fee creates neither a payable nor a debit; with a default of 0, a
            // missing client row also ends here.
            if (taxaCartao <= 0)
                return;

            string nomeFornecedor = BuscarNomePorCodigoPdvSeguro(cn, trans, "Fornecedor", codFornecedorTaxa);
            decimal valorTaxa = Math.Round(valor * taxaCartao / 100m, 2, MidpointRounding.AwayFromZero);

            int codigoContaPagar = InserirContaPagarTaxaPixSeguro(
                cn,
                trans,
                codigoVenda,
                i,
                vencimento,
                valorTaxa,
                codFornecedorTaxa,
                nomeFornecedor,
                codCentroCusto,
                codPlanoContas);

            // The debit uses the PIX due date for all three dates and the fee value for both
            // SaldoAntComp and ValorMovimento, and it shares the receivable code in TitulosBaixa
            // with the credit above.
            InserirMovimentacaoBancariaSeguro(
                cn,
                trans,
                int.Parse(listaPagamento[i].codContaPIX),
                nomeFornecedor + " - TAXA PIX VENDA: " + codigoVenda.ToString(),
                codigoContaPagar,
                2,
                "SAIDA PAGAMENTO",
                "D",
                vencimento.Date,
                vencimento.Date,
                vencimento.Date,
                valorTaxa,
                valorTaxa,
                1,
                "S",
                codigoReceber.ToString());
        }

        /// <summary>
        /// Inserts the fee as a ContaPagar that is already paid. The movement, due and payment
        /// dates are all the PIX due date, ValorPago equals Valor, and the installment is 1 of 1.
        /// It returns the Codigo produced by OUTPUT INSERTED.Codigo. The account code and NomeConta
        /// are taken from payment i.
        /// </summary>
        private int InserirContaPagarTaxaPixSeguro(
    SqlConnection cn,
    SqlTransaction trans,
    int codigoVenda,
    int i,
    DateTime vencimento,
    decimal valorTaxa,
    int codigoFornecedor,
    string nomeFornecedor,
    int codigoCentroCusto,
    string codigoPlanoContas)
        {
            const string sql = @"
INSERT INTO ContaPagar
(
    DataMovimento, DataVencimento, CodFornecedor, NomeFornecedor,
    Valor, Parcela, TotalParcela, Observacao, CodEmp,
    DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodCentroCusto,
    CodPlanoContas, CodConta, NomeConta, DataPagamento, ValorPago
)
OUTPUT INSERTED.Codigo
VALUES
(
    @DataMovimento, @DataVencimento, @CodFornecedor, @NomeFornecedor,
    @Valor, 1, 1, @Observacao, @CodEmp,
    GETDATE(), @Usuario, @CodCentroCusto,
    @CodPlanoContas, @CodConta, @NomeConta, @DataPagamento, @ValorPago
)";

            using (SqlCommand comando = new SqlCommand(sql, cn, trans))
            {
                AddParam(comando, "@DataMovimento", SqlDbType.Date, vencimento.Date);
                AddParam(comando, "@DataVencimento", SqlDbType.Date, vencimento.Date);
                AddParam(comando, "@CodFornecedor", SqlDbType.Int, codigoFornecedor);
                AddParam(comando, "@NomeFornecedor", SqlDbType.VarChar, nomeFornecedor);
                AddParam(comando, "@Valor", SqlDbType.Decimal, valorTaxa);
                AddParam(comando, "@Observacao", SqlDbType.VarChar, "TAXA DO PIX VENDA: " + codigoVenda.ToString());
                AddParam(comando, "@CodEmp", SqlDbType.Int, parametros.CodEmpresa);
                AddParam(comando, "@Usuario", SqlDbType.VarChar, parametros.usuario);
                AddParam(comando, "@CodCentroCusto", SqlDbType.Int, codigoCentroCusto);
                AddParam(comando, "@CodPlanoContas", SqlDbType.VarChar, codigoPlanoContas);
                AddParam(comando, "@CodConta", SqlDbType.Int, int.Parse(listaPagamento[i].codContaPIX));
                AddParam(comando, "@NomeConta", SqlDbType.VarChar, listaPagamento[i].nomeCliente);
                AddParam(comando, "@DataPagamento", SqlDbType.Date, vencimento.Date);
                AddParam(comando, "@ValorPago", SqlDbType.Decimal, valorTaxa);

                return Convert.ToInt32(comando.ExecuteScalar());
            }
        }

        /// <summary>
        /// Inserts one MovimentacaoBancaria row, always with Compensado 'S' and Estornado 'N', so
        /// each movement is written as already cleared. All three dates are cut to their date part.
        /// The affected-row count is not checked.
        /// </summary>
        private void InserirMovimentacaoBancariaSeguro(
            SqlConnection cn,
            SqlTransaction trans,
            int codConta,
            string historico,
            int codContaPagar,
            int codigoOperacao,
            string descricaoOperacao,
            string tipoCreditoDebito,
            DateTime dataMovimento,
            DateTime dataVencimento,
            DateTime dataCompensacao,
            decimal saldoAntComp,
            decimal valorMovimento,
            int codTipoConta,
            string provenienteDeBaixa,
            string titulosBaixa)
        {
            const string sql = @"
INSERT INTO MovimentacaoBancaria
(
    CodConta, Historico, CodContaPagar, CodigoOperacao,
    DescricaoOperacao, TipoCreditoDebito, DataMovimento,
    DataVencimento, Compensado, Estornado, DataCompensacao,
    SaldoAntComp, ValorMovimento, CodTipoConta,
    ProvenienteDeBaixa, TitulosBaixa
)
VALUES
(
    @CodConta, @Historico, @CodContaPagar, @CodigoOperacao,
    @DescricaoOperacao, @TipoCreditoDebito, @DataMovimento,
    @DataVencimento, 'S', 'N', @DataCompensacao,
    @SaldoAntComp, @ValorMovimento, @CodTipoConta,
    @ProvenienteDeBaixa, @TitulosBaixa
)";

            using (SqlCommand comando = new SqlCommand(sql, cn, trans))
            {
                AddParam(comando, "@CodConta", SqlDbType.Int, codConta);
                AddParam(comando, "@Historico", SqlDbType.VarChar, historico);
                AddParam(comando, "@CodContaPagar", SqlDbType.Int, codContaPagar);
                AddParam(comando, "@CodigoOperacao", SqlDbType.Int, codigoOperacao);
                AddParam(comando, "@DescricaoOperacao", SqlDbType.VarChar, descricaoOperacao);
                AddParam(comando, "@TipoCreditoDebito", SqlDbType.VarChar, tipoCreditoDebito);
                AddParam(comando, "@DataMovimento", SqlDbType.Date, dataMovimento.Date);
                AddParam(comando, "@DataVencimento", SqlDbType.Date, dataVencimento.Date);
                AddParam(comando, "@DataCompensacao", SqlDbType.Date, dataCompensacao.Date);
                AddParam(comando, "@SaldoAntComp", SqlDbType.Decimal, saldoAntComp);
                AddParam(comando, "@ValorMovimento", SqlDbType.Decimal, valorMovimento);
                AddParam(comando, "@CodTipoConta", SqlDbType.Int, codTipoConta);
                AddParam(comando, "@ProvenienteDeBaixa", SqlDbType.VarChar, provenienteDeBaixa);
                AddParam(comando, "@TitulosBaixa", SqlDbType.VarChar, titulosBaixa);

                comando.ExecuteNonQuery();
            }
        }
    }
}
