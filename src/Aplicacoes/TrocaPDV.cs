/*
 * Completes a product exchange at the point of sale. It records the exchange summary and opens a
 * new sale header tied to the exchange. It then writes each payment as a receivable and a
 * cash-register detail row, applies cashback and ticket usage, updates stock, links the exchange
 * to the sale and prints. Money text from the screen is made SQL-ready by removing "." and turning
 * "," into ".". Every database step reuses the form's conn and comando fields, so each one
 * reconnects, replaces CommandText and clears parameters before it runs. The sale code read back
 * after the VENDAC insert becomes codigovenda, and every later payment, cashback, ticket and
 * TrocaC row depends on it.
 */
using ACBrLib.PosPrinter;
using System;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    public partial class TrocaPDV : Form
    {
        /// <summary>
        /// Checks only the returned-items grid, not the new-sale grid, before doing anything. Work
        /// runs strictly in order: summary, sale header, header update, items, cashback, payments,
        /// stock, exchange link, printing, close. If the header update fails, the method returns
        /// after the TrocaC summary and the VENDAC row have already been written.
        /// </summary>
        private void gravaVendaPagamentos()
        {
            if (dgvDevolucao.RowCount > 0)
            {
                // Holds "N" and is not read again in this method.
                string flagparcelado = "N";
                // Reset so a code from an earlier run cannot leak into this one before the new
                // VENDAC code is read back.
                codigovenda = 0;
                // Cleared here, so the print branch near the end runs only if the flag is set to
                // "S" after this point.
                parametros.imprimepdv = "";

                bool imprime = false;

                // ajustando o valor para a gravação no BANCO DE DADOS
                string totalVenda = txbTotalVenda.Text;
                // Example: "1.234,56" loses its thousands separator and becomes "1234,56", then
                // the comma becomes a dot, giving "1234.56". That is the form the SQL strings
                // below expect.
                totalVenda = totalVenda.Replace(".", "");
                totalVenda = totalVenda.Replace(',', '.');

                // ajustando o valor recebido em pagamentos para gravar no BANCO DE DADOS
                string valorpago = Convert.ToString(valortotalvenda);
                valorpago = valorpago.Replace(".", "");
                valorpago = valorpago.Replace(',', '.');

                // Same total as totalVenda, converted again. It is passed as a separate argument
                // to atualizaVendaC.
                string aux1 = txbTotalVenda.Text;
                aux1 = aux1.Replace(".", "");
                aux1 = aux1.Replace(',', '.');

                // The discount is fixed at zero here, so this always becomes "0.00" for the header
                // update.
                string auxdesconto = "0,00";
                auxdesconto = auxdesconto.Replace(".", "");
                auxdesconto = auxdesconto.Replace(',', '.');

                // Stays "0" when there are no payments. Otherwise it ends up holding the converted
                // troco of the last payment in the list, which goes to the header update and to
                // ImpressaoPDV.
                string trocoaux = "0";

                // Every payment is visited, so the change label and trocoaux both reflect the last
                // entry that has a value.
                for (int i = 0; i < listaPagamento.Count; i++)
                {
                    trocoaux = listaPagamento[i].troco;

                    trocoaux = trocoaux.Replace(".", "");
                    trocoaux = trocoaux.Replace(',', '.');


                    // Skips empty change text. decimal.Parse would throw on an empty string.
                    if (listaPagamento[i].troco != "")
                    {
                        // Parses the raw display text with the current culture, not the
                        // dot-converted copy, so a comma-formatted value such as "5,00" reads as
                        // five under a culture that uses a decimal comma.
                        if (decimal.Parse(listaPagamento[i].troco) != 0)
                        {
                            lblTrocoFinal.Visible = true;
                            lblTrocoFinal.Text = "TROCO: " + listaPagamento[i].troco;
                        }
                    }
                }

                // Cleared so an observation from a previous sale does not reach this sale's
                // header. It is read later by atualizaVendaC.
                parametros.observacaovenda = "";

                // chama formulario para inserir a observacao do pedido, se a mesma estiver habilitadaem parametros.
                if (utilizaobservacao == "S")
                {
                    // Opened modally only when the observation feature is enabled, so the code
                    // below waits until the operator closes it.
                    ObservacaoVenda observacaovenda = new ObservacaoVenda("", true);
                    observacaovenda.ShowDialog();
                }


                // Reading index 0 requires at least one payment; an empty list throws here. The
                // first payment's client is the default.
                string codcliente = listaPagamento[0].codCliente;
                string nomecliente = listaPagamento[0].nomeCliente;

                // A CRD payment overrides the client. With several CRD entries, the last one wins,
                // because the loop keeps overwriting.
                for (int i = 0; i < listaPagamento.Count; i++)
                {
                    if (listaPagamento[i].tipoPagamento == "CRD")
                    {
                        codcliente = listaPagamento[i].codCliente;
                        nomecliente = listaPagamento[i].nomeCliente;
                    }
                }
            
                // pegando a data atual para salvar na venda
                DateTime aa = DateTime.Now;
                // Only the final yyyy-MM-dd string is used. The intermediate values are all
                // overwritten.
                string datamovimento = aa.ToString();
                aa = DateTime.Now;
                aa = DateTime.Parse(aa.ToString());
                datamovimento = aa.ToString("yyyy-MM-dd");

                // Returned-goods total, new-sale total and the difference total are all converted
                // to dot-decimal text for insereTroca.
                string auxttroca = txbTotalDevolucao.Text;
                auxttroca = auxttroca.Replace(".", "");
                auxttroca = auxttroca.Replace(',', '.');

                string auxtvenda = txbTotalVenda.Text;
                auxtvenda = auxtvenda.Replace(".", "");
                auxtvenda = auxtvenda.Replace(',', '.');
                

                string aux2 = Convert.ToString(txbTotal.Text);
                aux2 = aux2.Replace(".", "");
                aux2 = aux2.Replace(',', '.');

                // These two parse the on-screen text with the current culture. They are only
                // compared to decide the balance direction and never written to SQL.
                decimal devolucao = decimal.Parse(txbTotalDevolucao.Text);
                decimal venda = decimal.Parse(txbTotalVenda.Text);

                string lancatroca = "";

                // "D" when the returned goods are worth less than the new sale, "C" when they are
                // worth more. It stays empty when both are equal. For example, returning 50,00
                // against a 80,00 sale gives "D".
                if (devolucao < venda)
                {
                    lancatroca = "D";
                }
                else if(devolucao > venda)
                {
                    lancatroca = "C";
                }

                // preenchendo tabela de resumo de troca
                insereTroca(auxttroca, auxtvenda, datamovimento, aux2, lancatroca, codcliente, nomecliente);

                // INSERINDO NA TABELA VENDA C
                conn.desconectar();

                // A fresh connection is opened for the header insert. Every database block in this
                // method follows the same disconnect and reconnect pattern on the shared command.
                conn.conectar();

                // The new header stores the exchange code twice, as readable text in Observacao
                // and as CodTrocaC. Both date columns are set by the server clock, not the local
                // datamovimento.
                comando.CommandText = "INSERT INTO VENDAC(DataMovimento, Terminal, CodEmp, DataHora, Usuario, Observacao, CodTrocaC) " +
                    "VALUES (getdate(), @Terminal, '" + parametros.CodEmpresa + "', getdate(), '" + parametros.usuario + "', 'TROCA: " + codigotroca + "', '" + codigotroca + "')";
                // Parameters are cleared because comando is shared and still carries values from
                // earlier commands.
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
                comando.ExecuteNonQuery();

                conn.desconectar();

                // The code read back here is shown in txbVenda and then parsed into codigovenda.
                // This read must happen after the VENDAC insert and before anything that refers to
                // the sale.
                txbVenda.Text = buscaCodigoVendaC();         


                // The header's payment type is taken from the first payment only, even when the
                // sale is split across several types.
                string tipopagamento = listaPagamento[0].tipoPagamento;
                
                // Sends the client chosen above, both total strings, the zero discount, the
                // observation and the last payment's change to the header. The "F" argument is the
                // status value written to the header.
                bool atualizavenda = vendas.atualizaVendaC(txbVenda.Text, codcliente, nomecliente, tipopagamento, totalVenda, aux1, auxdesconto, parametros.observacaovenda, codigoincentivoaplicado.ToString(), "F", trocoaux, "N", 0);

                // Stops before items, payments, stock or printing are processed. Nothing written
                // earlier is undone.
                if (!atualizavenda)
                {
                    MessageBox.Show("Não atualizou informações do cabeçalho do pedido, entre em contato com o suporte!");
                    return;
                }

                // int.Parse throws if the code read back is empty or not numeric.
                codigovenda = int.Parse(txbVenda.Text);
                // Item rows are written only after the header is confirmed and codigovenda is set.
                atualizaVendaD();     
                
                // Called before the payment loop, whose CAIXAD rows all use CodigoCaixa.
                VerificaCaixa();

                // vai colocar os dados do cash para ser retirado
                if (utilizacashback == "S") cash.insereCashbach("C", totalVenda, codigovenda, parametros.CodEmpresa, "Crédito da Venda: " + codigovenda, int.Parse(codcliente), parametros.usuario);

                // A redemption is recorded as a debit only when a discount amount was given.
                if (utilizacashback == "S" && descontoCashBack != "")
                {
                    // Divides the discount by the conversion factor. Example: a discount of 10
                    // with pdConversorCashBack 0,5 gives 20, formatted "20,00" under a comma
                    // culture and sent as "20.00". A factor of zero throws.
                    decimal qtdresgatar = decimal.Parse(descontoCashBack);
                    decimal auxcash = qtdresgatar / pdConversorCashBack;
                    // Overwrites the field with the converted amount, so the field no longer holds
                    // the original discount after this point.
                    descontoCashBack = auxcash.ToString("N2");

                    string auxcash2 = descontoCashBack;

                    auxcash2 = auxcash2.Replace(".", "");
                    auxcash2 = auxcash2.Replace(',', '.');

                    // The history text records both the sale code and the discount actually
                    // applied, formatted with two decimals.
                    cash.insereCashbach("D", auxcash2, codigovenda, parametros.CodEmpresa, "Débito da Venda: " + codigovenda + " Desc Aplic: " + qtdresgatar.ToString("N2"), int.Parse(codcliente), parametros.usuario);
                }

                // fazendo as validações de parametros para cada tipo de recebimento
                for (int i = 0; i < listaPagamento.Count; i++)
                {
                    // Each payment's due date must parse as a date. The result is reformatted as
                    // yyyy-MM-dd for SQL.
                    aa = DateTime.Parse(listaPagamento[i].dataVencimento);
                    string datavecto = aa.ToString("yyyy-MM-dd");

                    // Paid amount and overpayment change are converted the same way as the totals.
                    // The change value is only written by the card branch.
                    string auxvalorpago = listaPagamento[i].valorPago;
                    auxvalorpago = auxvalorpago.Replace(".", "");
                    auxvalorpago = auxvalorpago.Replace(',', '.');

                    // Conversion needs trocoPagamentoMaior to be non-null; Replace on null throws.
                    string auxtroco = listaPagamento[i].trocoPagamentoMaior;
                    auxtroco = auxtroco.Replace(".", "");
                    auxtroco = auxtroco.Replace(',', '.');

                    

                    // Each payment type has its own independent block. A type that matches none of
                    // them writes nothing for that payment.
                    if (listaPagamento[i].tipoPagamento == "DIN")
                    {
                        conn.desconectar();
                        conn.conectar();

                        // Cash is recorded as already settled: DataPagamento and ValorPago are
                        // filled at insert time, with Valor equal to ValorPago.
                        comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, " +
                            "Valor, Parcela, TotalParcela, Observacao, DataPagamento, ValorPago, TipoPagamento, CodEmp, CodVendaC, " +
                            "DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodTrocaC) " +
                            "VALUES ('1','VENDA', getdate(), '" + datavecto + "', '" + int.Parse(listaPagamento[i].codCliente) + "', " +
                            "@NomeCliente, '" + auxvalorpago + "', '1', '1', 'VENDA PDV', " +
                            "getdate(), '" + auxvalorpago + "', 'DIN', '" + parametros.CodEmpresa + "', '" + codigovenda + "', " +
                            "getdate(), '" + parametros.usuario + "', '" + codigotroca + "' )";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                        comando.ExecuteNonQuery();


                        // The repeated disconnect is harmless here and keeps the pattern of
                        // starting each insert from a fresh connection.
                        conn.desconectar();

                        // vai gerar caixa apenas de dinheiro
                        conn.desconectar();

                        conn.conectar();
                        // Each payment type fills only its own money column in CAIXAD (DIN here),
                        // and the row is tied to the register, the sale and the exchange.
                        comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, DIN, Terminal, CodVenda, CodCli, NomeCli, DataHora, CodTrocaC) " +
                            "VALUES ('" + CodigoCaixa + "', 'VENDA','" + auxvalorpago + "', @Terminal, '" + codigovenda + "', '" + int.Parse(listaPagamento[i].codCliente) + "', " +
                            "@NomeCliente, getdate(), '" + codigotroca + "')";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
                        comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                        comando.ExecuteNonQuery();

                        conn.desconectar();

                        // A drawer failure only shows a message. The payment rows above are
                        // already stored and the loop continues.
                        try
                        {
                            if (utilizagaveta == "S" && gavetaDIN == "S") posPrinter.AbrirGaveta();
                        }
                        catch
                        {
                            MessageBox.Show("Não abriu a gaveta");
                        }

                    }

                    // This cheque branch records the receivable as paid on the spot. The due date
                    // is the server's current date, not the payment's dataVencimento.
                    if (listaPagamento[i].tipoPagamento == "CHV")
                    {

                        conn.desconectar();

                        conn.conectar();

                        comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, DataPagamento, " +
                            "ValorPago, TipoPagamento, CPFCNPJ, Agencia, Conta, NumeroCheque, NomeCheque, CodEmp, CodVendaC, " +
                            "DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodTrocaC) " +
                            "VALUES ('1','VENDA', getdate(), getdate(), '" + int.Parse(listaPagamento[i].codCliente) + "', @NomeCliente, '" + auxvalorpago + "', '1', '1', 'VENDA PDV', getdate(), " +
                            "'" + auxvalorpago + "', 'CHV', @CPFCNPJ, @Agencia, @Conta, @NumeroCheque, " +
                            "@NomeCheque , '" + parametros.CodEmpresa + "' , '" + codigovenda + "', getdate(), '" + parametros.usuario + "', '" + codigotroca + "')";
                        // Each cheque detail is sent as a parameter, with null replaced by an
                        // empty string.
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                        comando.Parameters.AddWithValue("@CPFCNPJ", listaPagamento[i].cpfCheque ?? "");
                        comando.Parameters.AddWithValue("@Agencia", listaPagamento[i].agenciaCheque ?? "");
                        comando.Parameters.AddWithValue("@Conta", listaPagamento[i].contaCheque ?? "");
                        comando.Parameters.AddWithValue("@NumeroCheque", listaPagamento[i].numeroCheque ?? "");
                        comando.Parameters.AddWithValue("@NomeCheque", listaPagamento[i].nomeCheque ?? "");
                        comando.ExecuteNonQuery();

                        conn.desconectar();

                        conn.desconectar();

                        conn.conectar();
                        comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, CHV, Terminal, CodVenda, CodCli, NomeCli, DataHora, CodTrocaC) " +
                            "VALUES ('" + CodigoCaixa + "', 'VENDA','" + auxvalorpago + "', @Terminal, '" + codigovenda + "', '" + int.Parse(listaPagamento[i].codCliente) + "', " +
                            "@NomeCliente, getdate(), '" + codigotroca + "')";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
                        comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                        comando.ExecuteNonQuery();

                        conn.desconectar();

                        // inserindo gasto de troco
                        if (decimal.Parse(listaPagamento[i].trocoPagamentoMaior) > 0)
                        {
                            if (!geraTrocoPagamentos("CHV", codigovenda.ToString(), listaPagamento[i].trocoPagamentoMaior)) MessageBox.Show("Não gravou o troco do pagamento, entre em contato com o suporte!");
                        }

                        try
                        {
                            if (utilizagaveta == "S" && gavetaCHV == "S") posPrinter.AbrirGaveta();
                        }
                        catch
                        {
                            MessageBox.Show("Não abriu a gaveta");
                        }
                    }

                    // This cheque branch leaves the receivable open: there is no DataPagamento or
                    // ValorPago, and the due date comes from the payment.
                    if (listaPagamento[i].tipoPagamento == "CHP")
                    {
                        conn.desconectar();

                        conn.conectar();

                        comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, " +
                            "TipoPagamento, CPFCNPJ, Agencia, Conta, NumeroCheque, NomeCheque, CodEmp, CodVendaC, " +
                            "DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodTrocaC) " +
                            "VALUES ('1','VENDA', getdate(), '" + datavecto + "', '" + int.Parse(listaPagamento[i].codCliente) + "', @NomeCliente, '" + auxvalorpago + "', '1', '1', 'VENDA PDV', " +
                            "'CHP', @CPFCNPJ, @Agencia, @Conta, @NumeroCheque, " +
                            "@NomeCheque, '" + parametros.CodEmpresa + "', '" + codigovenda + "', getdate(), '" + parametros.usuario + "', '" + codigotroca + "')";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                        comando.Parameters.AddWithValue("@CPFCNPJ", listaPagamento[i].cpfCheque ?? "");
                        comando.Parameters.AddWithValue("@Agencia", listaPagamento[i].agenciaCheque ?? "");
                        comando.Parameters.AddWithValue("@Conta", listaPagamento[i].contaCheque ?? "");
                        comando.Parameters.AddWithValue("@NumeroCheque", listaPagamento[i].numeroCheque ?? "");
                        comando.Parameters.AddWithValue("@NomeCheque", listaPagamento[i].nomeCheque ?? "");
                        comando.ExecuteNonQuery();

                        conn.desconectar();

                        conn.desconectar();

                        conn.conectar();
                        comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, CHP, Terminal, CodVenda, CodCli, NomeCli, DataHora, CodTrocaC) " +
                            "VALUES ('" + CodigoCaixa + "', 'VENDA','" + auxvalorpago + "', @Terminal, '" + codigovenda + "', '" + int.Parse(listaPagamento[i].codCliente) + "', " +
                            "@NomeCliente, getdate(), '" + codigotroca + "')";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
                        comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                        comando.ExecuteNonQuery();

                        conn.desconectar();

                        // inserindo gasto de troco
                        if (decimal.Parse(listaPagamento[i].trocoPagamentoMaior) > 0)
                        {
                            if (!geraTrocoPagamentos("CHP", codigovenda.ToString(), listaPagamento[i].trocoPagamentoMaior)) MessageBox.Show("Não gravou o troco do pagamento, entre em contato com o suporte!");
                        }

                        try
                        {
                            if (utilizagaveta == "S" && gavetaCHP == "S") posPrinter.AbrirGaveta();
                        }
                        catch
                        {
                            MessageBox.Show("Não abriu a gaveta");
                        }
                    }

                    // Card payments first look up the client's card type, which becomes the
                    // DebitoCredito column of the receivable.
                    if (listaPagamento[i].tipoPagamento == "CRC")
                    {
                        string tipocartao = "";
                        conn.desconectar();

                        // isnull gives 'C' when the client's TipoCartao is null. If no client row
                        // matches, tipocartao stays empty.
                        string tipo = "select isnull(TipoCartao, 'C') TipoCartao from Cliente where Codigo  = @CodCliente";
                        SqlCommand cmd = new SqlCommand(tipo, conn.conectar());
                        cmd.Parameters.AddWithValue("@CodCliente", listaPagamento[i].codCliente ?? "");
                        conn.conectar();
                        SqlDataReader leitura = cmd.ExecuteReader();
                        if (leitura.HasRows)
                        {
                            // Reads every returned row, keeping the last value.
                            while (leitura.Read())
                            {
                                tipocartao = leitura["TipoCartao"].ToString();
                            }
                        }

                        conn.desconectar();

                        // checar se é para baixar automático o cartão
                        if (baixacartaoautomatico == "S")
                        {
                            conn.desconectar();

                            conn.conectar();
                            // SCOPE_IDENTITY returns the identity created by this INSERT in the
                            // same batch, which ExecuteScalar reads as codreceber.
                            comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, DataPagamento, ValorPago, TipoPagamento, CodEmp, CodVendaC, " +
                                "DataHoraUltimaGravacao, UsuarioUltimaGravacao, AutorizacaoCartao, CodTrocaC, Troco, DebitoCredito, NSUHost, NSUPos, Bandeira) " +
                                "VALUES ('1','VENDA', getdate(), '" + datavecto + "', '" + int.Parse(listaPagamento[i].codCliente) + "',"
                                + "@NomeCliente, '" + auxvalorpago + "', '1', '1', 'VENDA PDV',  '" + datavecto + "', '" + auxvalorpago + "' ,'CRC','"
                                + parametros.CodEmpresa + "', '" + codigovenda + "', getdate(), '" + parametros.usuario + "', "
                                + "@AutorizacaoCartao, '" + codigotroca + "', '" + auxtroco + "', '" + tipocartao + "', @NSUHost, @NSUPos, @Bandeira); SELECT CAST(SCOPE_IDENTITY() AS int)";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                            comando.Parameters.AddWithValue("@AutorizacaoCartao", listaPagamento[i].autorizacaoCartao ?? "");
                            comando.Parameters.AddWithValue("@NSUHost", listaPagamento[i].NSUHost ?? "");
                            comando.Parameters.AddWithValue("@NSUPos", listaPagamento[i].NSUTef ?? "");
                            comando.Parameters.AddWithValue("@Bandeira", listaPagamento[i].bandeira ?? "");
                            // Convert.ToInt32 turns the single scalar into the receivable code
                            // passed on as text below.
                            int codreceber = Convert.ToInt32(comando.ExecuteScalar());

                            conn.desconectar();

                            Financeiro finan = new Financeiro();
                            // Receives the unconverted valorPago text, not the dot-decimal copy
                            // used in SQL.
                            finan.baixaCartaoAutomatico(listaPagamento[i].codCliente, codigovenda.ToString(), listaPagamento[i].valorPago, parametros.CodEmpresa, parametros.usuario, codreceber.ToString());
                        }
                        else
                        {
                            conn.desconectar();

                            conn.conectar();
                            // Stores the converted overpayment change, NSU values and card brand
                            // alongside the authorization code, so these stay on the receivable.
                            comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, " +
                                "TipoPagamento, CodEmp, CodVendaC, " +
                                "DataHoraUltimaGravacao, UsuarioUltimaGravacao, AutorizacaoCartao, CodTrocaC, Troco, DebitoCredito, NSUHost, NSUPos, Bandeira) " +
                                "VALUES ('1','VENDA', getdate(), '" + datavecto + "', '" + int.Parse(listaPagamento[i].codCliente) + "',"
                                + "@NomeCliente, '" + auxvalorpago + "', '1', '1', 'VENDA PDV', " +
                                "'CRC', '"
                                + parametros.CodEmpresa + "', '" + codigovenda + "', getdate(), '" + parametros.usuario + "', @AutorizacaoCartao, '" + codigotroca + "' , '" + auxtroco + "' , '" + tipocartao + "', @NSUHost, @NSUPos, @Bandeira )";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                            comando.Parameters.AddWithValue("@AutorizacaoCartao", listaPagamento[i].autorizacaoCartao ?? "");
                            comando.Parameters.AddWithValue("@NSUHost", listaPagamento[i].NSUHost ?? "");
                            comando.Parameters.AddWithValue("@NSUPos", listaPagamento[i].NSUTef ?? "");
                            comando.Parameters.AddWithValue("@Bandeira", listaPagamento[i].bandeira ?? "");
                            comando.ExecuteNonQuery();

                            conn.desconectar();
                        }

                        conn.desconectar();

                        conn.conectar();
                        comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, CRC, Terminal, CodVenda, CodCli, NomeCli, DataHora, CodTrocaC) " +
                            "VALUES ('" + CodigoCaixa + "', 'VENDA','" + auxvalorpago + "', @Terminal, '" + codigovenda + "', '" + int.Parse(listaPagamento[i].codCliente) + "', " +
                            "@NomeCliente, getdate(), '" + codigotroca + "')";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
                        comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                        comando.ExecuteNonQuery();

                        conn.desconectar();

                        // inserindo gasto de troco
                        if (decimal.Parse(listaPagamento[i].trocoPagamentoMaior) > 0)
                        {
                            if (!geraTrocoPagamentos("CRC", codigovenda.ToString(), listaPagamento[i].trocoPagamentoMaior)) MessageBox.Show("Não gravou o troco do pagamento, entre em contato com o suporte!");
                        }

                        try
                        {
                            if (utilizagaveta == "S" && gavetaCRC == "S") posPrinter.AbrirGaveta();
                        }
                        catch
                        {
                            MessageBox.Show("Não abriu a gaveta");
                        }
                    }

                    // Store credit stays open at its due date and is the client source chosen
                    // earlier. No overpayment entry is made for it.
                    if (listaPagamento[i].tipoPagamento == "CRD")
                    {
                        conn.desconectar();

                        conn.conectar();
                        comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, " +
                            "TipoPagamento, CodEmp, CodVendaC, " +
                            "DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodTrocaC) " +
                            "VALUES ('1','VENDA', getdate(), '" + datavecto + "', '" + int.Parse(listaPagamento[i].codCliente) + "', @NomeCliente, '" + auxvalorpago + "', '1', '1', 'VENDA PDV', 'CRD', " +
                            "'" + parametros.CodEmpresa + "', '" + codigovenda + "', getdate(), '" + parametros.usuario + "', '" + codigotroca + "')";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                        comando.ExecuteNonQuery();

                        conn.desconectar();

                        conn.conectar();
                        comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, CRD, Terminal, CodVenda, CodCli, NomeCli, DataHora, CodTrocaC) " +
                            "VALUES ('" + CodigoCaixa + "', 'VENDA','" + auxvalorpago + "', @Terminal, '" + codigovenda + "', '" + int.Parse(listaPagamento[i].codCliente) + "', " +
                            "@NomeCliente, getdate(), '" + codigotroca + "')";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
                        comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                        comando.ExecuteNonQuery();

                        conn.desconectar();

                        try
                        {
                            if (utilizagaveta == "S" && gavetaCRD == "S") posPrinter.AbrirGaveta();
                        }
                        catch
                        {
                            MessageBox.Show("Não abriu a gaveta");
                        }
                    }

                    // PIX is recorded as paid on its due date. The identity is fetched so a bank
                    // movement can point back to this receivable.
                    if (listaPagamento[i].tipoPagamento == "PIX")
                    {
                        conn.desconectar();

                        conn.conectar();
                        comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, " +
                            "TipoPagamento, CodEmp, CodVendaC, " +
                            "DataHoraUltimaGravacao, UsuarioUltimaGravacao, ValorPago, DataPagamento, CodTrocaC) " +
                            "VALUES ('1','VENDA', getdate(), '" + datavecto + "', '" + int.Parse(listaPagamento[i].codCliente) + "', @NomeCliente, '" + auxvalorpago + "', '1', '1', 'VENDA PDV', 'PIX', " +
                            "'" + parametros.CodEmpresa + "', '" + codigovenda + "', getdate(), '" + parametros.usuario + "', '" + auxvalorpago + "', '" + datavecto + "', '" + codigotroca + "'); SELECT CAST(SCOPE_IDENTITY() AS int)";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                        int codreceber = Convert.ToInt32(comando.ExecuteScalar());

                        conn.desconectar();

                        // Only when enabled is a bank credit created in the PIX account, using the
                        // balance read just before.
                        if (inserepixmovimentacaobancaria == "S")
                        {
                            // buscando do banco o saldo atual dessa conta
                            string saldoanterior = buscaSaldoAnterior(int.Parse(listaPagamento[i].codContaPIX));

                            conn.desconectar();

                            conn.conectar();
                            // Writes a compensated credit ('S', 'C') for the paid amount. The
                            // receivable code is stored in TitulosBaixa, and the fixed -1 marks it
                            // as having no payable.
                            comando.CommandText = "insert into MovimentacaoBancaria(CodConta, Historico, CodContaPagar, CodigoOperacao, DescricaoOperacao, TipoCreditoDebito, DataMovimento, " +
                                "DataVencimento, Compensado, Estornado, DataCompensacao, SaldoAntComp, ValorMovimento, CodTipoConta, ProvenienteDeBaixa, TitulosBaixa)" +
                                "values('" + int.Parse(listaPagamento[i].codContaPIX) + "', @Historico, -1, 1, 'ENTRADA RECEBIMENTO', 'C', getdate(), '" + datavecto + "', 'S', " +
                                "'N','" +  datavecto + "' ,'" + saldoanterior + "', '" + auxvalorpago + "', 1, 'S', '" + codreceber + "' )";
                            comando.Parameters.Clear();
                            // The history text combines the client name and the sale code.
                            comando.Parameters.AddWithValue("@Historico", listaPagamento[i].nomeCliente + " VENDA: " + codigovenda);
                            comando.ExecuteNonQuery();

                            conn.desconectar();
                        }

                        // The last command in this branch already disconnected, so it reconnects
                        // directly.
                        conn.conectar();
                        comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, PIX, Terminal, CodVenda, CodCli, NomeCli, DataHora, CodTrocaC) " +
                            "VALUES ('" + CodigoCaixa + "', 'VENDA','" + auxvalorpago + "', @Terminal, '" + codigovenda + "', '" + int.Parse(listaPagamento[i].codCliente) + "', " +
                            "@NomeCliente, getdate(), '" + codigotroca + "')";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
                        comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                        comando.ExecuteNonQuery();

                        conn.desconectar();

                        // inserindo gasto de troco
                        if (decimal.Parse(listaPagamento[i].trocoPagamentoMaior) > 0)
                        {
                            if (!geraTrocoPagamentos("PIX", codigovenda.ToString(), listaPagamento[i].trocoPagamentoMaior)) MessageBox.Show("Não gravou o troco do pagamento, entre em contato com o suporte!");
                        }

                        try
                        {
                            if (utilizagaveta == "S" && gavetaPIX == "S") posPrinter.AbrirGaveta();
                        }
                        catch
                        {
                            MessageBox.Show("Não abriu a gaveta");
                        }
                    }

                    // Ticket payments are recorded as paid with the ticket number in Observacao.
                    // No drawer is opened and no overpayment entry is made for them.
                    if (listaPagamento[i].tipoPagamento == "TKT")
                    {
                        conn.desconectar();

                        conn.conectar();
                        comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, DataPagamento, ValorPago, TipoPagamento, CodEmp, CodVendaC, " +
                            "DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodTrocaC) " +
                            "VALUES ('1','VENDA', getdate(), '" + datavecto + "', '" + int.Parse(listaPagamento[i].codCliente) + "', " +
                            "@NomeCliente, '" + auxvalorpago + "', '1', '1', @Observacao, getdate(), '" + auxvalorpago + "', 'TKT', '" + parametros.CodEmpresa + "', '" + codigovenda + "', " +
                            "getdate(), '" + parametros.usuario + "', '" + codigotroca + "' )";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                        comando.Parameters.AddWithValue("@Observacao", "VENDA PDV TICKET: " + listaPagamento[i].numeroTicket);
                        comando.ExecuteNonQuery();

                        conn.desconectar();

                        conn.conectar();
                        comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, TKT, Terminal, CodVenda, CodCli, NomeCli, DataHora, CodTrocaC) " +
                            "VALUES ('" + CodigoCaixa + "', 'VENDA','" + auxvalorpago + "', @Terminal, '" + codigovenda + "', '" + int.Parse(listaPagamento[i].codCliente) + "', " +
                            "@NomeCliente, getdate(), '" + codigotroca + "')";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
                        comando.Parameters.AddWithValue("@NomeCliente", listaPagamento[i].nomeCliente ?? "");
                        comando.ExecuteNonQuery();

                        conn.desconectar();

                        // inserindo o saldo utilizado no ticket
                        string codigoticket = "";

                        conn.desconectar();
                        
                        // Looks for an active ticket ('A') with this number in the current
                        // company, keeping the last code returned.
                        string reader = "select Codigo, Saldo from TicketC where NumeroTicket = @NumeroTicket and CodEmp = '" + parametros.CodEmpresa + "' and Status = 'A'";
                        SqlCommand cmd = new SqlCommand(reader, conn.conectar());
                        cmd.Parameters.AddWithValue("@NumeroTicket", listaPagamento[i].numeroTicket ?? "");
                        conn.conectar();
                        SqlDataReader leitura = cmd.ExecuteReader();
                        // If no ticket matches, codigoticket stays empty and the usage row below
                        // is still inserted with an empty ticket code.
                        if (leitura.HasRows)
                        {
                            
                            while (leitura.Read())
                            {
                                codigoticket = leitura["Codigo"].ToString();
                            }
                        }

                        conn.desconectar();

                        conn.conectar();
                        // Records the amount taken from the ticket as an 'S' movement tied to the
                        // sale.
                        comando.CommandText = "INSERT INTO TicketD(CodTicketC, Tipo, Valor, DataHora, Usuario, CodEmp, CodVendaC, Data) VALUES " +
                            "('" + codigoticket + "', 'S', '" + auxvalorpago + "', getdate(), '" + parametros.usuario + "', '" + parametros.CodEmpresa + "', '" + codigovenda + "', getDate())";
                        comando.Parameters.Clear();
                        comando.ExecuteNonQuery();

                        conn.desconectar();

                    }

                }

                // fazendo a baixa de estoque dos produtos da venda
                InsereEstoque();

                // Both stock routines run after all payments, once codigovenda is final.
                InsereEstoqueRetirada();

                conn.desconectar();

                // para poder listar na tela de buscar troca que sera usado no relatorio de troca de produtos.
                conn.conectar();
                // Links the exchange to the new sale, so the exchange search screen can list it
                // for the exchange report.
                comando.CommandText = "update TrocaC set CodVendaC = '" + codigovenda + "' where Codigo = '" + codigotroca  + "'";
                comando.Parameters.Clear();
                comando.ExecuteNonQuery();

                conn.desconectar();


                // Default copy count, replaced by the value the print dialog returns.
                int quntcopiaspdv = 1;

                // With centralized printing, card receipts are printed before the exchange
                // receipt. Both the customer copy and the merchant copy are printed for each
                // payment whose customer receipt is non-empty.
                if (impressaocentralizador == "S")
                {
                    // One exception ends the whole receipt loop, so later payments' receipts are
                    // skipped and only a message is shown.
                    try
                    {
                        for (int i = 0; i < listaPagamento.Count; i++)
                        {
                            if(listaPagamento[i].comprovanteCartaoCliente != null)
                            {
                                if (listaPagamento[i].comprovanteCartaoCliente != "")
                                {
                                    ImpressaoACBR impressao2 = new ImpressaoACBR();
                                    impressao2.impressaoTEF(listaPagamento[i].comprovanteCartaoCliente, posPrinter);
                                    impressao2.impressaoTEF(listaPagamento[i].comprovanteCartaoEstabelecimento, posPrinter);
                                }
                            }
                            
                        }
                    }
                    catch(Exception em)
                    {
                        MessageBox.Show("Não foi possível imprimir o TEF, verifique a impressora: " + em.Message);
                    }
                }

                // The dialog receives the last payment's converted change. After it closes, its
                // copy count is read.
                var impressao = new ImpressaoPDV(trocoaux);
                impressao.ShowDialog();

                quntcopiaspdv = impressao.copias;

                if (parametros.imprimepdv == "S")
                {
                    // verificar se é impressao centralizador, se for chamar o método de imprimir aqui
                    if (impressaocentralizador == "S")
                    {
                        try
                        {
                            // Prints the exchange receipt once per requested copy. A count of zero
                            // or less prints nothing.
                            for (int i = 0; i < quntcopiaspdv; i++)
                            {
                                ImpressaoACBR impressao2 = new ImpressaoACBR();
                                // The returned text is kept only in a loop-local variable.
                                string aux = impressao2.impressaoTrocaACBR(codigotroca.ToString(), posPrinter);
                            }
                        }
                        catch (Exception em)
                        {
                            MessageBox.Show("Não foi possível imprimir, verifique a impressora: " + em.Message);
                        }
                    }
                    else
                    {
                        // Without centralized printing, a standard print document goes straight to
                        // the printer named in the INI file, with no printer selection dialog.
                        PrintDocument imprimir = new PrintDocument();

                        //Imprimir sem precisar selecionar a impressora
                        String impresf = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                        String preview = ini.IniReadValue("IMPRESSORA", "VISUALIZA");

                        imprimir.PrinterSettings.PrinterName = impresf;


                        //configurações da impressora(tamanho da página e nome do documento)
                        imprimir.DocumentName = "Cupom";

                        // ajustando o tamanho do papel de acordo com a quantidade de produtos
                        int linhas = dgvDevolucao.Rows.Count + listaPagamento.Count + dgvVenda.Rows.Count;

                        // Outside 1 to 1000 lines, the printer's default paper size is kept.
                        if (linhas > 0 && linhas <= 1000)
                        {
                            // PaperSize(Nome Variável, Widtd(Largura), Height(Altura))
                            imprimir.DefaultPageSettings.PaperSize = new PaperSize("Cupom", 285, 330 + (linhas * 45));
                        }

                        // mando imprimir
                        imprimir.PrintPage += new PrintPageEventHandler(impressaoVendaPagamentos);

                        // These fields are reset before printing starts, so the page handler
                        // begins from empty values.
                        pagamentoImpressao = "";
                        clienteImpressao = "";
                        vencimentoImpressao = "";

                        // The INI value "Sim" switches to an on-screen preview, shown maximized.
                        // Any other value prints directly.
                        if (preview == "Sim")
                        {
                            // Print preview
                            // ajustes para aparecer maximizado para visualizar
                            previaImpressao.Document = imprimir;
                            previaImpressao.WindowState = FormWindowState.Maximized;
                            previaImpressao.ShowDialog();
                        }
                        else
                        {
                            imprimir.Print();
                        }


                        // A second pass through the same preview-or-print choice happens only when
                        // imprime is true and pdImprimeDuasViasCrediario is "S".
                        if (imprime)
                        {
                            if (pdImprimeDuasViasCrediario == "S")
                            {
                                if (preview == "Sim")
                                {
                                    // Print preview
                                    // ajustes para aparecer maximizado para visualizar
                                    previaImpressao.Document = imprimir;
                                    previaImpressao.WindowState = FormWindowState.Maximized;
                                    previaImpressao.ShowDialog();
                                }
                                else
                                {
                                    imprimir.Print();
                                }
                            }
                        }
                    }
                    
                }
                

                // Cleared before closing so the next sale does not start from this sale's paid
                // total.
                valortotalvenda = 0;

                Close();
            }
            else
            {
                // Reached when the returned-items grid is empty. Nothing has been written at that
                // point.
                MessageBox.Show("Não pode gravar venda sem produto!");
            }
        }
    }
}
