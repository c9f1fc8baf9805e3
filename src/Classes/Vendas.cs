/*
 * Stores point-of-sale sales in SQL Server: sale headers (VendaC), their items (VendaD), one
 * receivable per payment (ContaReceber), copies of a sale in cancellation tables, and orders
 * staged from external delivery platforms in the VendaIntegracao tables. The methods are tied
 * together by the header's code: insereVendaC returns it, and insereVendaD, insereVendaPagamento,
 * atualizaVendaC, atualizaVendaD, cancelaIten and cancelaVenda take it as input. Nearly all
 * statements run on the one shared SqlCommand field, whose connection, text and parameters each
 * method sets for itself. Most methods catch exceptions and signal failure with false or "0".
 * Monetary strings are expected in the form "1.234,56" and are rewritten as "1234.56" before being
 * sent.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Classes
{
    public class Vendas
    {
        /// <summary>
        /// Each method assigns the value returned by conectar to comando.Connection, then brackets
        /// every statement with desconectar and conectar on this same object.
        /// </summary>
        private Conexao conn = new Conexao();
        /// <summary>
        /// Used by the instance methods for their statements; only the duplicate checks of the
        /// integration methods build their own commands. Parameters stay on it until a method
        /// clears them, and several methods rely on that: a set added once is reused by later
        /// statements in the same call.
        /// </summary>
        private SqlCommand comando = new SqlCommand();
        private BuscaParametroDinamico pd = new BuscaParametroDinamico();

        /// <summary>
        /// A null value becomes an empty string, so a statement never receives a missing parameter.
        /// AddWithValue infers the SQL type from the .NET type, so strings such as "1234.56" are
        /// sent as text for the server to convert to the column type, while ints are sent as int.
        /// </summary>
        private static void adicionaParametro(SqlCommand cmd, string nome, object valor)
        {
            cmd.Parameters.AddWithValue(nome, valor ?? "");
        }

        /// <summary>
        /// Inserts a sale header and returns its new Codigo as a string, or "0" on any failure;
        /// that code is the sale code the item, payment and update methods take.
        /// </summary>
        public string insereVendaC(string codigocliente, string nomecliente, string formapagamento, string totalvenda,
                                   string subtotalvenda, string desconto, string codigoempresa,
                                   string usuariovenda, string observacao, string codigoincentivo, string divergencia,
                                   string status, string terminal, string codigoVendaIntegracaoC, string codigoVendedor)
        {
            // The connection is taken from conectar once per call; the disconnect/connect pair
            // that follows precedes each statement here, as it does elsewhere in the class.
            comando.Connection = conn.conectar();
            string codigoNovo = "0";
            try
            {
                conn.desconectar();
                conn.conectar();
                // Clearing matters because comando is shared: parameters left by an earlier call
                // would otherwise stay alongside the ones added below.
                comando.Parameters.Clear();
                // DataMovimento, DataVencimento and DataHora all come from the server clock, and
                // the fiscal note type and operation destination are fixed to 1/'VENDA' and 1 with
                // its description, so callers cannot choose them. The trailing SELECT returns the
                // new identity in the same batch, and SCOPE_IDENTITY ignores identities produced
                // by triggers in other scopes.
                comando.CommandText =
                    "INSERT INTO VendaC(CodCliente, NomeCliente, FormaPagamento, TotalVenda, DataMovimento, DataVencimento, CodEmp, SubTotal, Desconto, " +
                    "DataHora, Usuario, Observacao, CodIncentivoC, Divergencia, Status, Terminal, CodVendaIntegracaoC, CodVendedor, CodTipoNotaFiscal, NomeTipoNotaFiscal, " +
                    "CodDestinoOperacao, NomeDestinoOperacao) " +
                    "VALUES (@CodCliente, @NomeCliente, @FormaPagamento, @TotalVenda, " +
                    "getdate(), getdate(), " +
                    "@CodEmp, @SubTotal, @Desconto, getdate(), " + "@Usuario, @Observacao, @CodIncentivoC, @Divergencia, @Status, " +
                    "@Terminal, @CodVendaIntegracaoC, @CodVendedor, 1, 'VENDA', 1, '1 - Operação Interna'); " +
                    "SELECT CAST(SCOPE_IDENTITY() AS int)";
                adicionaParametro(comando, "@CodCliente", codigocliente);
                // A space is appended to the name, so a null or empty name is stored as a single
                // space.
                adicionaParametro(comando, "@NomeCliente", nomecliente + " ");
                adicionaParametro(comando, "@FormaPagamento", formapagamento);
                // The amounts go to the server exactly as the caller formatted them, without the
                // comma-to-dot rewriting used in insereVendaD.
                adicionaParametro(comando, "@TotalVenda", totalvenda);
                adicionaParametro(comando, "@CodEmp", codigoempresa);
                adicionaParametro(comando, "@SubTotal", subtotalvenda);
                adicionaParametro(comando, "@Desconto", desconto);
                adicionaParametro(comando, "@Usuario", usuariovenda);
                adicionaParametro(comando, "@Observacao", observacao);
                adicionaParametro(comando, "@CodIncentivoC", codigoincentivo);
                adicionaParametro(comando, "@Divergencia", divergencia);
                adicionaParametro(comando, "@Status", status);
                adicionaParametro(comando, "@Terminal", terminal);
                adicionaParametro(comando, "@CodVendaIntegracaoC", codigoVendaIntegracaoC);
                adicionaParametro(comando, "@CodVendedor", codigoVendedor);
                // ExecuteScalar returns the int selected by the batch, and it is kept in string
                // form; for example 1520 becomes "1520".
                codigoNovo = Convert.ToString(comando.ExecuteScalar());
                conn.desconectar();
            }
            catch (Exception e)
            {
                var s = e.Message;
                // Any failure, including a failed connection, yields "0", the same value
                // codigoNovo starts with, so callers must read "0" as no sale created.
                return "0";
            }
            conn.desconectar();
            // The new sale's code is the identity returned by the insert itself.
            return codigoNovo;
        }

        /// <summary>
        /// Records a cancellation by copying the sale header, its items and its receivables into
        /// the cancellation tables, stamped with the cancelling user and the open cash register of
        /// the terminal. The live rows stay in place. Deleting them is done by cancelaVenda, which
        /// has to run after this method because each copy selects from the live tables.
        /// </summary>
        public void gravaLogCancelamentoVenda(string codigoVendaC, string usuarioCancelamento, int codigoEmpresa, int terminal)
        {
            comando.Connection = conn.conectar();

            // Stays 0 when no open register is found, and that 0 is then written as CodCaixaC.
            int codigoCaixaC = 0;

            conn.desconectar();
            conn.conectar();
            // Status 'A' selects an open register for this terminal and company, with the two ints
            // embedded in the text as quoted literals. Parameters from an earlier call may still
            // be on comando at this point, but this query uses none of them.
            comando.CommandText = "select Codigo from CaixaC where Status = 'A' and Terminal = '" + terminal + "' and CodEmp = '" +
                                  codigoEmpresa + "'";
            SqlDataReader qrd = comando.ExecuteReader();
            // Read moves to the first row and HasRows tells whether there was one. There is no
            // ORDER BY, so when several registers are open the first row the server returns is
            // taken.
            qrd.Read();
            if (qrd.HasRows)
            {
                codigoCaixaC = int.Parse(qrd["Codigo"].ToString());
            }

            conn.desconectar();

            // The three parameters are added once and serve all three inserts below, none of which
            // clears them.
            comando.Parameters.Clear();
            adicionaParametro(comando, "@UsuarioCancelamento", usuarioCancelamento);
            adicionaParametro(comando, "@CodCaixaC", codigoCaixaC);
            adicionaParametro(comando, "@CodVendaC", codigoVendaC);

            // Each copy has its own try, so a failure in one does not stop the others, and the
            // caller is told nothing either way.
            try
            {
                conn.desconectar();
                conn.conectar();
                // Copies the header with a cancellation timestamp and date from the server and
                // keeps the original DataMovimento. A null sent flag is stored as 'N'. If no
                // VendaC row matches, nothing is inserted and no error is raised.
                comando.CommandText =
                    "insert into VendaCancelamentoC(CodVendaC, CodCliente, NomeCliente, SubTotal, Desconto, CodVendedor, Usuario, DataHora, " +
                    "CodNotaFiscalC, CodOrdemServicoC, Status, Terminal, Acrescimo, TotalVenda, UsuarioCancelamento, DataHoraCancelamento, CodEmp, DataCancelamento, CodCaixaC, DataMovimento, " +
                    "VendaEnviadaScanntechAnteriormente) " +
                    "select Codigo, CodCliente, NomeCliente, SubTotal, Desconto, CodVendedor, Usuario, DataHora, " +
                    "CodNotaFiscalC, CodOrdemServicoC, Status, Terminal, Acrescimo, TotalVenda, @UsuarioCancelamento" +
                    ", getdate(), CodEmp, getdate(), @CodCaixaC, DataMovimento, " +
                    "isnull(EnviadoScanntech, 'N') EnviadoScanntech " +
                    "from VendaC as prd where prd.Codigo = @CodVendaC ";

                comando.ExecuteNonQuery();
                conn.desconectar();
            }
            catch (Exception ex)
            {
                var s = ex.Message;
            }


            try
            {
                conn.desconectar();
                conn.conectar();
                // Copies every item of the sale. VendaD links to the header through CodigoVendaC,
                // not Codigo.
                comando.CommandText =
                    "insert into VendaCancelamentoD(CodVendaC, CodProduto, NomeProduto, Quantidade, PrecoVenda, " +
                    "Unidade, Iten, CodEmp, PrecoTotal, PrecoCusto, DescontoTotal, AcrescimoTotal, CodigoBarras) " +
                    "select CodigoVendaC, CodProduto, NomeProduto, Quantidade, PrecoVenda, " +
                    "Unidade, Iten, CodEmp, PrecoTotal, PrecoCusto, DescontoTotal, AcrescimoTotal, CodigoBarras " +
                    "from VendaD as prd where prd.CodigoVendaC = @CodVendaC";
                comando.ExecuteNonQuery();
                conn.desconectar();
            }
            catch (Exception ex)
            {
                var s = ex.Message;
            }

            try
            {
                conn.desconectar();
                conn.conectar();
                // Copies every receivable tied to the sale, paid or not, with both the
                // cancellation date and time taken from getdate().
                comando.CommandText =
                    "insert into ContaReceberCancelamento(CodContaReceber, CodCliente, NomeCliente, Valor, ValorPago, " +
                    "DataMovimento, DataVencimento, DataPagamento, CodEmp, Observacao, TipoPagamento, CodVendaC, DataCancelamento, DataHoraCancelamento, UsuarioCancelamento, DebitoCredito) " +
                    "select Codigo, CodCliente, NomeCliente, Valor, ValorPago, " +
                    "DataMovimento, DataVencimento, DataPagamento, CodEmp, Observacao, TipoPagamento, CodVendaC, getdate(), " +
                    "getdate(), @UsuarioCancelamento, DebitoCredito " +
                    "from ContaReceber as prd where prd.CodVendaC = @CodVendaC";
                comando.ExecuteNonQuery();
                conn.desconectar();
            }
            catch (Exception ex)
            {
                var s = ex.Message;
            }
        }

        /// <summary>
        /// Returns the product's cost for the company as a two-decimal string in the current
        /// culture, or "0" when the company has no price row for that product. For example, 3.5
        /// becomes "3,50" under a culture that uses ',' as its decimal separator. This method has
        /// no try, so database errors reach the caller.
        /// </summary>
        public string verificaCustoProduto(string codigoProduto, int codigoEmpresa)
        {
            comando.Connection = conn.conectar();
            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.CommandText = "select PrecoCusto from ProdutoPreco where CodProduto = @CodProduto and CodEmp = @CodEmp";
            adicionaParametro(comando, "@CodProduto", codigoProduto);
            adicionaParametro(comando, "@CodEmp", codigoEmpresa);
            SqlDataReader dr = comando.ExecuteReader();
            dr.Read();

            if (dr.HasRows)
            {
                // The value is turned into text and parsed back as float in the same culture
                // before being formatted with N2.
                return float.Parse(dr["PrecoCusto"].ToString()).ToString("N2");
            }

            return "0";
        }

        /// <summary>
        /// Updates the header with the new totals and details, then reads the stored totals back.
        /// When the subtotal exceeds the total, it overwrites Desconto with their difference.
        /// Returns false if either update fails; the read between them has no try.
        /// </summary>
        public bool atualizaVendaC(string codigovenda, string codigocliente, string nomecliente, string formapagamento, string totalvenda,
                                   string subtotalvenda, string desconto, string observacao, string codigoincentivo,
                                   string status, string troco, string delivery, int codigovendedor)
        {
            comando.Connection = conn.conectar();
            try
            {
                BuscaCampoTabela bct = new BuscaCampoTabela();

                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                // Observacao is appended to rather than replaced: the existing text, then ' - ',
                // then the new note. With SQL Server's default null concatenation setting, a NULL
                // existing Observacao makes the whole result NULL.
                comando.CommandText = "update VendaC set CodCliente = @CodCliente, NomeCliente = @NomeCliente, " +
                                      "FormaPagamento = @FormaPagamento, TotalVenda = @TotalVenda, SubTotal = @SubTotal, Desconto = @Desconto, " +
                                      "Observacao = Observacao + ' - ' + @Observacao, CodIncentivoC = @CodIncentivoC, Status = @Status, " +
                                      "Troco = @Troco, Delivery = @Delivery, CodVendedor = @CodVendedor, " +
                                      "NomeVendedor = @NomeVendedor " +
                                      "where Codigo = @Codigo ";
                adicionaParametro(comando, "@CodCliente", codigocliente);
                adicionaParametro(comando, "@NomeCliente", nomecliente);
                adicionaParametro(comando, "@FormaPagamento", formapagamento);
                adicionaParametro(comando, "@TotalVenda", totalvenda);
                adicionaParametro(comando, "@SubTotal", subtotalvenda);
                adicionaParametro(comando, "@Desconto", desconto);
                adicionaParametro(comando, "@Observacao", observacao);
                adicionaParametro(comando, "@CodIncentivoC", codigoincentivo);
                adicionaParametro(comando, "@Status", status);
                adicionaParametro(comando, "@Troco", troco);
                adicionaParametro(comando, "@Delivery", delivery);
                adicionaParametro(comando, "@CodVendedor", codigovendedor);
                // The seller's name is looked up through bct by the seller code and stored next to
                // it, so the header holds the name as it was at update time.
                adicionaParametro(comando, "@NomeVendedor", bct.buscaCampoTabela("Nome", "Vendedor", codigovendedor.ToString()));
                adicionaParametro(comando, "@Codigo", codigovenda);

                comando.ExecuteNonQuery();
                conn.desconectar();
            }
            catch (Exception e)
            {
                return false;
            }

            // This read reuses @Codigo, which is still on comando from the update because the
            // parameters were not cleared.
            conn.desconectar();
            conn.conectar();

            var totalvd = 0F;
            var subtotalvd = 0F;
            comando.CommandText = "select TotalVenda, SubTotal from VendaC where Codigo = @Codigo";
            var p = comando.ExecuteReader();
            p.Read();
            // If the sale is not found, both values stay 0 and no discount correction follows.
            if (p.HasRows)
            {
                totalvd = float.Parse(p["TotalVenda"].ToString());
                subtotalvd = float.Parse(p["SubTotal"].ToString());
            }

            conn.desconectar();

            // Only a subtotal above the total triggers the correction; an equal or lower subtotal
            // leaves the Desconto passed in.
            if (subtotalvd > totalvd)
            {
                // Worked example: SubTotal 120 and TotalVenda 100 give 20, formatted as "20,00"
                // under a ',' decimal culture and sent as "20.00". Likewise 1234.5 becomes
                // "1.234,50" and then "1234.50".
                var vsa = subtotalvd - totalvd;
                var desconto2 = vsa.ToString("N2");
                desconto2 = desconto2.Replace(".", "");
                desconto2 = desconto2.Replace(',', '.');

                try
                {
                    conn.desconectar();
                    conn.conectar();
                    // Cleared because only @Desconto and @Codigo are needed here; the recomputed
                    // @Desconto replaces the one the caller supplied.
                    comando.Parameters.Clear();
                    comando.CommandText = "update VendaC set Desconto = @Desconto where Codigo = @Codigo ";
                    adicionaParametro(comando, "@Desconto", desconto2);
                    adicionaParametro(comando, "@Codigo", codigovenda);
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception e)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Inserts one item row under a sale code such as the one returned by insereVendaC. Returns
        /// true on success and false on any error.
        /// </summary>
        public bool insereVendaD(String codigovenda, String codproduto, String nomeproduto, String quantidade,
                                 String precovendaunitario, String unidade, String iten, String codigoempresa,
                                 String precototalproduto, String precocustoproduto, String descontototal, string codigocomanda, string ean)
        {
            comando.Connection = conn.conectar();

            // The four numeric strings get the same rewriting: the grouping dots are removed and
            // the decimal comma becomes a dot, so "1.234,56" becomes "1234.56" and "2,5" becomes
            // "2.5". Inputs must therefore use ',' as the decimal separator.
            var precotprod = Convert.ToString(precototalproduto);
            precotprod = precotprod.Replace(".", "");
            precotprod = precotprod.Replace(',', '.');

            var precovndunit = Convert.ToString(precovendaunitario);
            precovndunit = precovndunit.Replace(".", "");
            precovndunit = precovndunit.Replace(',', '.');

            var precocstprod = Convert.ToString(precocustoproduto);
            precocstprod = precocstprod.Replace(".", "");
            precocstprod = precocstprod.Replace(',', '.');

            var quant = Convert.ToString(quantidade);
            quant = quant.Replace(".", "");
            quant = quant.Replace(',', '.');

            try
            {
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                comando.CommandText =
                    "insert into VendaD (CodigoVendaC, CodProduto, NomeProduto, Quantidade, PrecoVenda, Unidade, Iten, CodEmp, " +
                    "PrecoTotal, PrecoCusto, DescontoTotal, CodComanda, CodigoBarras) values (@CodigoVendaC, " +
                    "@CodProduto, @NomeProduto, @Quantidade, @PrecoVenda, @Unidade, " +
                    "@Iten, @CodEmp, @PrecoTotal, @PrecoCusto, @DescontoTotal, " +
                    "@CodComanda, @CodigoBarras)";
                adicionaParametro(comando, "@CodigoVendaC", codigovenda);
                adicionaParametro(comando, "@CodProduto", codproduto);
                adicionaParametro(comando, "@NomeProduto", nomeproduto);
                adicionaParametro(comando, "@Quantidade", quant);
                adicionaParametro(comando, "@PrecoVenda", precovndunit);
                adicionaParametro(comando, "@Unidade", unidade);
                adicionaParametro(comando, "@Iten", iten);
                adicionaParametro(comando, "@CodEmp", codigoempresa);
                adicionaParametro(comando, "@PrecoTotal", precotprod);
                adicionaParametro(comando, "@PrecoCusto", precocstprod);
                // DescontoTotal is sent without the separator rewriting applied to the other
                // amounts.
                adicionaParametro(comando, "@DescontoTotal", descontototal);
                adicionaParametro(comando, "@CodComanda", codigocomanda);
                adicionaParametro(comando, "@CodigoBarras", ean);
                comando.ExecuteNonQuery();
                conn.desconectar();

                return true;
            }
            catch (Exception e)
            {
                var s = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Creates the receivable for one payment of a sale, chosen by the payment code, and
        /// returns true unless an exception occurs. An unrecognised code inserts nothing and still
        /// returns true.
        /// </summary>
        public bool insereVendaPagamento(string codigoVendaC, string formaPagamento, DateTime dataMovimentoVenda, DateTime dataVencimento, string valor, int codigoEmpresa, string usuario,
            int codigoCliente, string nomeCliente, string observacaoTitulo)
        {
            try
            {
                comando.Connection = conn.conectar();
                // valor1, after the comma-to-dot rewriting, is what the inserts store; the
                // original valor is what the card settlement further down receives.
                var valor1 = Convert.ToString(valor);
                valor1 = valor1.Replace(".", "");
                valor1 = valor1.Replace(',', '.');

                // Formatted as date only, so any time of day on the arguments is dropped.
                string dataMovimentacao = dataMovimentoVenda.ToString("yyyy-MM-dd");
                string dataVencimento2 = dataVencimento.ToString("yyyy-MM-dd");

                // These parameters are added once and used by whichever branch runs. The branches
                // add their own extra parameters without clearing, so the full set stays available
                // until the method returns.
                comando.Parameters.Clear();
                adicionaParametro(comando, "@DataMovimento", dataMovimentacao);
                adicionaParametro(comando, "@DataVencimento", dataVencimento2);
                adicionaParametro(comando, "@CodCliente", codigoCliente);
                adicionaParametro(comando, "@NomeCliente", nomeCliente);
                adicionaParametro(comando, "@Valor", valor1);
                adicionaParametro(comando, "@Observacao", observacaoTitulo);
                adicionaParametro(comando, "@CodEmp", codigoEmpresa);
                adicionaParametro(comando, "@CodVendaC", codigoVendaC);
                adicionaParametro(comando, "@Usuario", usuario);

                // Cash is paid at once: ValorPago equals Valor, and DataMovimento and
                // DataPagamento come from the server clock. DataVencimento receives the sale's
                // movement date, not dataVencimento.
                if (formaPagamento == "DIN")
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, " +
                                          "Observacao, DataPagamento, ValorPago, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, Troco) " +
                                          "VALUES ('1','VENDA', getdate(), @DataMovimento, @CodCliente, @NomeCliente, @Valor, '1', '1', @Observacao, getdate(), " +
                                          "@Valor, 'DIN', @CodEmp, @CodVendaC, getdate(), @Usuario, 0)";
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }

                // This code is recorded as paid on the sale's movement date: the movement, due and
                // payment dates all take @DataMovimento.
                if (formaPagamento == "CHV")
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, " +
                                          "Observacao, DataPagamento, ValorPago, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, Troco) " +
                                          "VALUES ('1','VENDA', @DataMovimento, @DataMovimento, @CodCliente, @NomeCliente, @Valor, '1', '1', @Observacao, @DataMovimento, " +
                                          "@Valor, 'CHV', @CodEmp , @CodVendaC, getdate(), @Usuario, 0)";
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }

                // Left open, with no DataPagamento or ValorPago, due on dataVencimento and in the
                // buyer's name.
                if (formaPagamento == "CHP")
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, " +
                                          "Observacao, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, Troco) " +
                                          "VALUES ('1','VENDA', @DataMovimento, @DataVencimento, @CodCliente, @NomeCliente, @Valor, '1', '1', " +
                                          "@Observacao, 'CHP', @CodEmp, @CodVendaC, getdate(), @Usuario, 0)";
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }

                // The card receivable is put in the name of the first active client of type CARTAO
                // instead of the buyer. It is either settled at once or left open, depending on
                // the BaixaCartaoAutomatico parameter read through bp.
                if (formaPagamento == "CRC")
                {
                    //inseri o proprio cartao para ficar em aberto
                    BuscaParametros bp = new BuscaParametros();
                    string baixaAutomatica = "";
                    if (bp.buscaParamentros("BaixaCartaoAutomatico"))
                        baixaAutomatica = "S";

                    conn.desconectar();
                    conn.conectar();

                    string codigoCliTempCartao = "";
                    string nomeCliTempCartao = "";

                    // There is no ORDER BY, so any active CARTAO client may be the one returned.
                    // If none exists, both values stay empty strings and are stored as such.
                    comando.CommandText = "select top 1 Codigo, Nome, CodConta from Cliente where TipoCliente = 'CARTAO' and Inativo = 'N'";
                    SqlDataReader bpd = comando.ExecuteReader();
                    bpd.Read();
                    if (bpd.HasRows)
                    {
                        codigoCliTempCartao = bpd["Codigo"].ToString();
                        nomeCliTempCartao = bpd["Nome"].ToString();
                    }

                    adicionaParametro(comando, "@CodClienteCartao", codigoCliTempCartao);
                    adicionaParametro(comando, "@NomeClienteCartao", nomeCliTempCartao);

                    // Settled path: the row is inserted with DataPagamento and ValorPago already
                    // filled in for the due date, and its identity goes to baixaCartaoAutomatico
                    // together with the sale code.
                    if (baixaAutomatica == "S")
                    {
                        conn.desconectar();
                        conn.conectar();
                        comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, " +
                                              "Observacao, DataPagamento, ValorPago, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, AutorizacaoCartao, Troco) " +
                                              "VALUES ('1','VENDA', @DataMovimento, @DataVencimento, @CodClienteCartao, @NomeClienteCartao, @Valor, '1', '1', @Observacao, " +
                                              " @DataVencimento, @Valor ,'CRC', @CodEmp, @CodVendaC, getdate(), @Usuario, '', 0); " +
                                              "SELECT CAST(SCOPE_IDENTITY() AS int)";
                        // The receivable just inserted is identified by the identity returned by
                        // the insert above.
                        int codReceber = Convert.ToInt32(comando.ExecuteScalar());
                        conn.desconectar();

                        Financeiro fn = new Financeiro();
                        // This call receives valor in the caller's original format, not valor1,
                        // and takes the company and user from parametros rather than from this
                        // method's codigoEmpresa and usuario arguments.
                        fn.baixaCartaoAutomatico(codigoCliTempCartao, codigoVendaC, valor, parametros.CodEmpresa, parametros.usuario, codReceber.ToString());
                    }
                    else
                    {
                        // Open path: same card client and no payment fields, so the receivable
                        // remains open.
                        conn.desconectar();
                        conn.conectar();
                        comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, " +
                                              "Observacao, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, AutorizacaoCartao, Troco) " +
                                              "VALUES ('1','VENDA', @DataMovimento, @DataVencimento, @CodClienteCartao, @NomeClienteCartao, @Valor, '1', '1', @Observacao, " +
                                              "'CRC', @CodEmp, @CodVendaC, getdate(), @Usuario, '', 0)";
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }
                }

                // Left open in the buyer's name, like CHP, without going through a card client.
                if (formaPagamento == "CRD")
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, " +
                                          "Observacao, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, Troco) " +
                                          "VALUES ('1','VENDA', @DataMovimento, @DataVencimento, @CodCliente, @NomeCliente, @Valor, '1', '1', @Observacao, " +
                                          "'CRD', @CodEmp, @CodVendaC, getdate(), @Usuario, 0)";
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }

                // The PIX receivable goes to the first active client of type PIX and is marked
                // paid on the due date. It may also produce a bank movement on that client's
                // CodConta.
                if (formaPagamento == "PIX")
                {
                    conn.desconectar();
                    conn.conectar();
                    string codigoCliTempPix = "";
                    string nomeCliTempPix = "";
                    string codigoContaPix = "";
                    comando.CommandText = "select top 1 Codigo, Nome, CodConta from Cliente where TipoCliente = 'PIX' and Inativo = 'N'";
                    SqlDataReader qrp = comando.ExecuteReader();
                    qrp.Read();
                    // With no active PIX client, all three values stay empty strings.
                    if (qrp.HasRows)
                    {
                        codigoCliTempPix = qrp["Codigo"].ToString();
                        nomeCliTempPix = qrp["Nome"].ToString();
                        codigoContaPix = qrp["CodConta"].ToString();
                    }

                    conn.desconectar();

                    adicionaParametro(comando, "@CodClientePix", codigoCliTempPix);
                    adicionaParametro(comando, "@NomeClientePix", nomeCliTempPix);

                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, " +
                                          "Observacao, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, ValorPago, DataPagamento, Troco) " +
                                          "VALUES ('1','VENDA', @DataMovimento, @DataVencimento, @CodClientePix, @NomeClientePix, @Valor, '1', '1', @Observacao, " +
                                          "'PIX', @CodEmp, @CodVendaC, getdate(), @Usuario, @Valor, @DataVencimento, 0); " +
                                          "SELECT CAST(SCOPE_IDENTITY() AS int)";
                    // As with the card payment, the new receivable is identified by the identity
                    // returned by the insert itself.
                    int codigoContaReceber = Convert.ToInt32(comando.ExecuteScalar());
                    conn.desconectar();

                    // The account balance is read only when the bank movement is recorded.
                    string saldoAtualConta = "";

                    // Only the answer "S" enables the bank movement. Any other answer skips it,
                    // and the receivable stays without a movement.
                    string registraMovimentacaoBancaria = pd.buscaParametroDinamico("INSERE_MOVIMENTACAO_BANCARIA_PIX",
                        parametros.CodEmpresa, "FINANEIRO",
                        "INSERE MOVIMENTAÇÃO AUTOMÁTICA NAS MOVIMENTAÇÕES BANCÁRIAS QUANDO VENDA EM PIX: S=SIM, N=NÃO, PADRÃO N",
                        "N");
                    if (registraMovimentacaoBancaria == "S")
                    {
                        // codigoContaPix must hold an integer here, read from the PIX client's
                        // CodConta. The balance is computed before the new credit is inserted, so
                        // it excludes this payment.
                        saldoAtualConta = buscaSaldoAnterior(int.Parse(codigoContaPix));
                        conn.desconectar();
                        conn.conectar();
                        // These are added to the parameters still present from above, which supply
                        // @DataMovimento, @DataVencimento and @Valor to this insert.
                        adicionaParametro(comando, "@CodConta", codigoContaPix);
                        // For example, a customer named CLIENTE and sale 1520 give the history
                        // "CLIENTE VENDA: 1520".
                        adicionaParametro(comando, "@Historico", nomeCliente + " VENDA: " + codigoVendaC);
                        adicionaParametro(comando, "@SaldoAnterior", saldoAtualConta);
                        adicionaParametro(comando, "@TitulosBaixa", codigoContaReceber.ToString());
                        // Stored as a compensated, non-reversed credit on the due date, with
                        // CodContaPagar -1 and TitulosBaixa pointing to the receivable just
                        // created.
                        comando.CommandText =
                            "insert into MovimentacaoBancaria(CodConta, Historico, CodContaPagar, CodigoOperacao, DescricaoOperacao, TipoCreditoDebito, DataMovimento, DataVencimento, Compensado, Estornado, DataCompensacao, " +
                            "SaldoAntComp, ValorMovimento, CodTipoConta, ProvenienteDeBaixa, TitulosBaixa)" +
                            "values(@CodConta, @Historico, -1, 1, 'ENTRADA RECEBIMENTO', 'C', @DataMovimento, " +
                            "@DataVencimento, 'S', 'N'," + "@DataVencimento ,@SaldoAnterior, @Valor, 1, 'S', @TitulosBaixa )";
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                var s = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the current balance of a bank account as a dot-decimal string: the sum of
        /// non-reversed credits minus the sum of non-reversed debits. It must not clear
        /// comando.Parameters, because insereVendaPagamento still needs the parameters it added
        /// before calling here.
        /// </summary>
        private string buscaSaldoAnterior(int codigoconta)
        {
            conn.desconectar();
            conn.conectar();
            // isnull makes an account with no matching rows yield 0 instead of NULL, so each query
            // returns one numeric row for the Read below.
            comando.CommandText = "select isnull(SUM(ValorMovimento),0) Valor from movimentacaobancaria " +
                                  "where estornado = 'N' and tipocreditodebito = 'C' and CodConta = '" + codigoconta + "'";
            var drc = comando.ExecuteReader();
            drc.Read();
            var credito = float.Parse(drc["Valor"].ToString());
            conn.desconectar();

            conn.desconectar();
            conn.conectar();
            comando.CommandText = "select isnull(SUM(ValorMovimento),0) Valor from movimentacaobancaria " +
                                  "where estornado = 'N' and tipocreditodebito = 'D' and CodConta = '" + codigoconta + "'";
            var drd = comando.ExecuteReader();
            drd.Read();
            var debito = float.Parse(drd["Valor"].ToString());
            conn.desconectar();

            // Worked example: credits of 1500.75 and debits of 300.25 give 1200.5, written as
            // "1200,5" by a ',' decimal culture and returned as "1200.5". float.ToString writes no
            // group separators, so under such a culture the dot removal changes nothing.
            var credebi = credito - debito;
            var saldo = credebi.ToString();
            saldo = saldo.Replace(".", "");
            saldo = saldo.Replace(',', '.');

            return saldo;
        }


        /// <summary>
        /// Changes the unit and total price of one item, found by the sale code, item number and
        /// product together. The amounts get the same comma-to-dot rewriting as in insereVendaD,
        /// and the quantity and other columns are left as they are.
        /// </summary>
        public bool atualizaVendaD(String codigovenda, String item, String codproduto,
                                   String precovendaunitario,
                                   String precototalproduto)
        {
            comando.Connection = conn.conectar();

            var precotprod = Convert.ToString(precototalproduto);
            precotprod = precotprod.Replace(".", "");
            precotprod = precotprod.Replace(',', '.');

            var precovndunit = Convert.ToString(precovendaunitario);
            precovndunit = precovndunit.Replace(".", "");
            precovndunit = precovndunit.Replace(',', '.');

            try
            {
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                comando.CommandText =
                    "update VendaD set PrecoVenda = @PrecoVenda" +
                    ", PrecoTotal = @PrecoTotal where CodigoVendaC = @CodigoVendaC" +
                    " and Iten = @Iten and CodProduto = @CodProduto";
                adicionaParametro(comando, "@PrecoVenda", precovndunit);
                adicionaParametro(comando, "@PrecoTotal", precotprod);
                adicionaParametro(comando, "@CodigoVendaC", codigovenda);
                adicionaParametro(comando, "@Iten", item);
                adicionaParametro(comando, "@CodProduto", codproduto);
                comando.ExecuteNonQuery();
                conn.desconectar();

                return true;
            }
            catch (Exception e)
            {
                var s = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Deletes one item of a sale by sale code, item number and company. Returns true whenever
        /// the statement runs, even if no row matched.
        /// </summary>
        public bool cancelaIten(String codigovenda, String iten, string codigoempresa)
        {
            comando.Connection = conn.conectar();

            try
            {
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                comando.CommandText =
                    "delete from VendaD where CodigoVendaC = @CodigoVendaC and Iten = @Iten" +
                    " and CodEmp = @CodEmp";
                adicionaParametro(comando, "@CodigoVendaC", codigovenda);
                adicionaParametro(comando, "@Iten", iten);
                adicionaParametro(comando, "@CodEmp", codigoempresa);
                comando.ExecuteNonQuery();
                conn.desconectar();

                return true;
            }
            catch (Exception e)
            {
                var s = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Stages an order from an external platform in VendaIntegracaoC, once per platform and
        /// order ID. A repeated ID for the same platform is skipped without error. Nothing is
        /// returned, and a failure during the insert leaves nothing inserted with no signal to the
        /// caller.
        /// </summary>
        public void insereVendaIntegracaoC(string plataforma, string id, string data, string subtotal, string valorEntrega, string total, string iddisplay, string tipo, string cliente, string documentocliente, string telefonecliente, string situacao, string enderecoentrega, string complementoentrega, string bairroentrega, string cidadeentrega, string cepentrega, string estadoentrega, string referenciaentrega, string preparacao, string datahorapreparacao, string observacao, string codigoCliente, int codigoempresa, string codigoVendedor)
        {
            // VERIFICA SE JÁ EXISTE ESSA VENDA
            bool existeVenda = false;
            comando.Connection = conn.conectar();
            conn.desconectar();
            // count always yields exactly one row, so existeVenda depends only on whether that
            // count is above zero.
            var consultacodigounico = "select count(Codigo) as Codigo from VendaIntegracaoC where ID = @ID and Plataforma = @Plataforma";
            conn.conectar();

            // The check runs on its own command, disposed by using, so comando's parameters are
            // not touched by it.
            using (var retornaidconsulta = new SqlCommand(consultacodigounico, conn.conectar()))
            {
                retornaidconsulta.Parameters.AddWithValue("@ID", id);
                retornaidconsulta.Parameters.AddWithValue("@Plataforma", plataforma);

                using (var rs = retornaidconsulta.ExecuteReader())
                {
                    if (rs.HasRows)
                    {
                        while (rs.Read())
                        {
                            if (int.Parse(rs["Codigo"].ToString()) > 0)
                            {
                                existeVenda = true;
                            }
                        }
                    }
                }
            }

            if (!existeVenda)
            {
                // These rewrites run outside the try, so a null amount raises an exception that
                // reaches the caller.
                subtotal = subtotal.Replace(".", "");
                subtotal = subtotal.Replace(',', '.');

                valorEntrega = valorEntrega.Replace(".", "");
                valorEntrega = valorEntrega.Replace(',', '.');

                total = total.Replace(".", "");
                total = total.Replace(',', '.');

                try
                {
                    // Ajusta preparação conforme a plataforma
                    if (plataforma == "UaiRango")
                    {
                        preparacao = "IMEDIATA";
                    }
                    else if (plataforma == "Ifood")
                    {
                        // For this platform only the value IMMEDIATE maps to IMEDIATA, and
                        // anything else, null included, becomes AGENDADA. Platform names not
                        // listed keep the preparacao they were given, and a null there becomes
                        // IMEDIATA when the parameters are added.
                        preparacao = preparacao == "IMMEDIATE" ? "IMEDIATA" : "AGENDADA";
                    }
                    else if (plataforma == "AnotaAI" || plataforma == "AFV")
                    {
                        preparacao = "IMEDIATA";
                    }

                    // Without a preparation time, the current local time is used. A given time is
                    // parsed with the current culture and rewritten as yyyy-MM-dd HH:mm:ss, and a
                    // value that fails to parse sends control to the catch.
                    string datahorapreparacaoConvertida = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    if (!string.IsNullOrWhiteSpace(datahorapreparacao))
                    {
                        datahorapreparacaoConvertida = DateTime.Parse(datahorapreparacao).ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    // Converte a data da venda para o formato correto
                    string dataConvertida = DateTime.Parse(data).ToString("yyyy-MM-dd HH:mm:ss");

                    conn.desconectar();
                    conn.conectar();

                    // Insere VendaIntegracaoC
                    comando.CommandText = @"
INSERT INTO VendaIntegracaoC
(
    Plataforma,
    ID,
    Data,
    SubTotal,
    Entrega,
    Total,
    Cliente,
    DocumentoCliente,
    TelefoneCliente,
    CodEmp,
    Situacao,
    EnderecoEntrega,
    ComplementoEntrega,
    BairroEntrega,
    CidadeEntrega,
    CEPEntrega,
    EstadoEntrega,
    ReferenciaEntrega,
    Tipo,
    NumeroVenda,
    Preparacao,
    DataHoraPreparacao,
    Observacao,
    CodCliente,
    CodVendedor
)
VALUES
(
    @Plataforma,
    @ID,
    @Data,
    @SubTotal,
    @Entrega,
    @Total,
    @Cliente,
    @DocumentoCliente,
    @TelefoneCliente,
    @CodEmp,
    @Situacao,
    @EnderecoEntrega,
    @ComplementoEntrega,
    @BairroEntrega,
    @CidadeEntrega,
    @CEPEntrega,
    @EstadoEntrega,
    @ReferenciaEntrega,
    @Tipo,
    @NumeroVenda,
    @Preparacao,
    @DataHoraPreparacao,
    @Observacao,
    @CodCliente,
    @CodVendedor
)";

                    // Parâmetros seguros com AddWithValue
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Plataforma", plataforma);
                    comando.Parameters.AddWithValue("@ID", id);
                    comando.Parameters.AddWithValue("@Data", dataConvertida);
                    comando.Parameters.AddWithValue("@SubTotal", subtotal);
                    comando.Parameters.AddWithValue("@Entrega", valorEntrega);
                    comando.Parameters.AddWithValue("@Total", total);
                    comando.Parameters.AddWithValue("@Cliente", cliente ?? "");
                    comando.Parameters.AddWithValue("@DocumentoCliente", documentocliente ?? "");
                    comando.Parameters.AddWithValue("@TelefoneCliente", telefonecliente ?? "");
                    comando.Parameters.AddWithValue("@CodEmp", codigoempresa);
                    // A null situation is stored as "P".
                    comando.Parameters.AddWithValue("@Situacao", situacao ?? "P");
                    comando.Parameters.AddWithValue("@EnderecoEntrega", enderecoentrega ?? "");
                    comando.Parameters.AddWithValue("@ComplementoEntrega", complementoentrega ?? "");
                    comando.Parameters.AddWithValue("@BairroEntrega", bairroentrega ?? "");
                    comando.Parameters.AddWithValue("@CidadeEntrega", cidadeentrega ?? "");
                    comando.Parameters.AddWithValue("@CEPEntrega", cepentrega ?? "");
                    comando.Parameters.AddWithValue("@EstadoEntrega", estadoentrega ?? "");
                    comando.Parameters.AddWithValue("@ReferenciaEntrega", referenciaentrega ?? "");
                    comando.Parameters.AddWithValue("@Tipo", tipo ?? "");
                    // The display number is used as NumeroVenda, with the platform ID taking its
                    // place when it is null.
                    comando.Parameters.AddWithValue("@NumeroVenda", iddisplay ?? id);
                    comando.Parameters.AddWithValue("@Preparacao", preparacao ?? "IMEDIATA");
                    comando.Parameters.AddWithValue("@DataHoraPreparacao", datahorapreparacaoConvertida);
                    comando.Parameters.AddWithValue("@Observacao", observacao ?? "");
                    comando.Parameters.AddWithValue("@CodCliente", codigoCliente ?? "");
                    comando.Parameters.AddWithValue("@CodVendedor", codigoVendedor ?? "0");

                    comando.ExecuteNonQuery();
                    comando.Parameters.Clear();
                    conn.desconectar();
                }
                catch
                {
                    // Clearing here keeps this call's values off the shared command for the next
                    // user. Nothing is inserted when control reaches this point, including the
                    // case of a bad date in data or datahorapreparacao.
                    comando.Parameters.Clear();
                    conn.desconectar();
                }
            }
        }

        /// <summary>
        /// Stages one payment of an external order, skipping it when a row with the same order ID,
        /// platform and Indice exists, so Indice is what lets one order carry several payments.
        /// Errors in the insert are ignored, and nothing is returned.
        /// </summary>
        public void insereVendaIntegracaoPagamento(string plataforma, string id, string tipopagamento, string valor, string pagou, string bandeira, int indice, string troco)
        {
            bool existeVenda = false;
            comando.Connection = conn.conectar();
            conn.desconectar();
            var consultacodigounico = "select count(Codigo) as Codigo from VendaIntegracaoPagamento where IDVendaIntegracaoC = @ID and Plataforma = @Plataforma and Indice = @Indice";
            conn.conectar();
            var retornaidconsulta = new SqlCommand(consultacodigounico, conn.conectar());
            adicionaParametro(retornaidconsulta, "@ID", id);
            adicionaParametro(retornaidconsulta, "@Plataforma", plataforma);
            adicionaParametro(retornaidconsulta, "@Indice", indice);
            conn.conectar();

            // The count query returns a single row, and that row decides existeVenda.
            var rs = retornaidconsulta.ExecuteReader();
            if (rs.HasRows)
            {
                while (rs.Read())
                {
                    if (int.Parse(rs["Codigo"].ToString()) > 0)
                        existeVenda = true;
                }
            }

            if (!existeVenda)
            {
                // The amount and the change get the comma-to-dot rewriting, while pagou and
                // bandeira are stored as given.
                valor = valor.Replace(".", "");
                valor = valor.Replace(',', '.');

                troco = troco.Replace(".", "");
                troco = troco.Replace(',', '.');
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.Parameters.Clear();
                    comando.CommandText = "INSERT INTO VendaIntegracaoPagamento(IDVendaIntegracaoC, Plataforma, TipoPagamento, Valor, Pagou, Bandeira, Indice, Troco) VALUES (@ID, @Plataforma, "
                                          + "@TipoPagamento, @Valor, @Pagou, @Bandeira, @Indice, @Troco)";
                    adicionaParametro(comando, "@ID", id);
                    adicionaParametro(comando, "@Plataforma", plataforma);
                    adicionaParametro(comando, "@TipoPagamento", tipopagamento);
                    adicionaParametro(comando, "@Valor", valor);
                    adicionaParametro(comando, "@Pagou", pagou);
                    adicionaParametro(comando, "@Bandeira", bandeira);
                    adicionaParametro(comando, "@Indice", indice);
                    adicionaParametro(comando, "@Troco", troco);
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception e)
                {
                }
            }
        }

        /// <summary>
        /// Stages one item of an external order, skipping it when the same order ID, platform and
        /// IDProduto already exist. Two lines that share an IDProduto within one order are
        /// therefore stored only once.
        /// </summary>
        public void insereVendaIntegracaoD(string plataforma, string id, string codigoprodutoexterno, string produto, string valorunitario, string quantidade, string valortotal, string unidade, string observacaoitem, string idproduto)
        {
            bool existeVenda = false;
            comando.Connection = conn.conectar();
            conn.desconectar();
            var consultacodigounico = "select count(Codigo) as Codigo from VendaIntegracaoD where IDVendaIntegracaoC = @ID and Plataforma = @Plataforma and IDProduto = @IDProduto";
            conn.conectar();
            var retornaidconsulta = new SqlCommand(consultacodigounico, conn.conectar());
            adicionaParametro(retornaidconsulta, "@ID", id);
            adicionaParametro(retornaidconsulta, "@Plataforma", plataforma);
            adicionaParametro(retornaidconsulta, "@IDProduto", idproduto);
            conn.conectar();

            var rs = retornaidconsulta.ExecuteReader();
            if (rs.HasRows)
            {
                while (rs.Read())
                {
                    if (int.Parse(rs["Codigo"].ToString()) > 0)
                        existeVenda = true;
                }
            }

            if (!existeVenda)
            {
                valorunitario = valorunitario.Replace(".", "");
                valorunitario = valorunitario.Replace(',', '.');

                // The quantity is rewritten like the amounts, so "1,5" becomes "1.5".
                quantidade = quantidade.Replace(".", "");
                quantidade = quantidade.Replace(',', '.');

                valortotal = valortotal.Replace(".", "");
                valortotal = valortotal.Replace(',', '.');
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.Parameters.Clear();
                    comando.CommandText = "INSERT INTO VendaIntegracaoD(Plataforma, IDVendaIntegracaoC, CodProduto, NomeProduto, PrecoUnitario, Quantidade, PrecoTotal, Unidade, ObservacaoItem, IDProduto) VALUES ("
                                          + "@Plataforma, @ID, @CodProduto, @NomeProduto, @PrecoUnitario, @Quantidade, @PrecoTotal, @Unidade, @ObservacaoItem, @IDProduto)";
                    adicionaParametro(comando, "@Plataforma", plataforma);
                    adicionaParametro(comando, "@ID", id);
                    adicionaParametro(comando, "@CodProduto", codigoprodutoexterno);
                    adicionaParametro(comando, "@NomeProduto", produto);
                    adicionaParametro(comando, "@PrecoUnitario", valorunitario);
                    adicionaParametro(comando, "@Quantidade", quantidade);
                    adicionaParametro(comando, "@PrecoTotal", valortotal);
                    adicionaParametro(comando, "@Unidade", unidade);
                    adicionaParametro(comando, "@ObservacaoItem", observacaoitem);
                    adicionaParametro(comando, "@IDProduto", idproduto);
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception e)
                {
                }
            }
        }

        /// <summary>
        /// Deletes a sale: first its items, then its header, as two separate statements with no
        /// transaction. A failure on the header returns false after the items are already gone.
        /// ContaReceber rows tied to the sale are not touched, and gravaLogCancelamentoVenda only
        /// finds rows to copy if it runs before this method.
        /// </summary>
        public bool cancelaVenda(String codigovenda)
        {
            comando.Connection = conn.conectar();

            try
            {
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                // @Codigo is added once and serves both deletes.
                adicionaParametro(comando, "@Codigo", codigovenda);
                comando.CommandText = "delete from VendaD where CodigoVendaC = @Codigo";
                comando.ExecuteNonQuery();
                conn.desconectar();

                conn.conectar();
                comando.CommandText = "delete from VendaC where Codigo = @Codigo";
                comando.ExecuteNonQuery();
                conn.desconectar();

                return true;
            }
            catch (Exception e)
            {
                var s = e.Message;
                return false;
            }
        }
    }
}
