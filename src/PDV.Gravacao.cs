/*
 * Closes a point-of-sale sale once its items and payments are entered. It first checks that the
 * payments, net of change and plus any credit-account surcharge, match the sale total, and it
 * stops with nothing written when they do not. After a drawer-balance check for change and a
 * header update through vendas.atualizaVendaC, it writes a receivable row and a cash-register row
 * for each payment, with extra records for some payment types: card settlement, PIX bank movements
 * with a fee payable, and ticket debits. It then posts stock, updates integration and sale status,
 * and either prints a non-fiscal receipt or emits a SAT or NFC-e, depending on the text the card
 * and PIX branches leave in lblSAT. Every value reaches SQL as a string, so amounts are first
 * rewritten from "1.234,56" form to "1234.56", and the shared comando is cleared and refilled for
 * each statement.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Principal.Classes;
using Principal.Aplicacoes;

namespace Principal
{
    public partial class PDV : Form
    {
        /// <summary>
        /// Adds one named parameter to any ADO.NET command, creating it through the command itself
        /// so the same helper serves both the shared comando and the SqlCommand objects built
        /// locally.
        /// </summary>
        private static void adicionaParametroSql(IDbCommand cmd, string nome, object valor)
        {
            // CreateParameter gives a parameter of the command's own provider type, which can then
            // be added to that command's collection.
            IDbDataParameter parametro = cmd.CreateParameter();
            parametro.ParameterName = nome;
            // Every value is stored as text from Convert.ToString, so ints, dates and decimals all
            // reach the server as strings, and a null value becomes an empty string. A decimal
            // would be formatted by the current culture here, which is why callers pass amounts
            // already converted to dot form.
            parametro.Value = Convert.ToString(valor);
            cmd.Parameters.Add(parametro);
        }

        /// <summary>
        /// Runs the whole close on the UI thread. The early returns in the validation, change and
        /// header steps happen before any payment is written; after the header update, problems
        /// either show a message and carry on, or, if an exception goes unhandled, leave the method
        /// before the sale is marked finished.
        /// </summary>
        private void gravaVendaPagamentos()
        {
            // With an empty item grid nothing is validated or written; only the message in the
            // final else branch is shown.
            if (dgvProdutoaa.RowCount > 0)
            {
                // codigovenda is zeroed here and set from txbVenda only after the header update
                // succeeds. imprimepdv is cleared so the print decision further down starts fresh
                // for this sale.
                codigovenda = 0;
                parametros.imprimepdv = "";

                // Set by the CRD branch of the payment loop and read by both printing paths, which
                // add a second receipt and the client statement for credit-account sales.
                bool vendaCrediario = false;
                // Display text becomes dot-decimal text by dropping thousands dots and then
                // swapping the comma: "1.234,56" turns into "1234,56" and then "1234.56". The
                // total in this form goes to atualizaVendaC and to the cashback credit.
                var total = txbValorTotalVenda.Text;
                total = total.Replace(".", "");
                total = total.Replace(',', '.');

                var totalComAcc = txbValorTotalVenda.Text;
                totalComAcc = totalComAcc.Replace(".", "");
                totalComAcc = totalComAcc.Replace(',', '.');

                // Subtotal and discount are read from labels and converted the same way. They are
                // used only for the header update.
                var subtotal = lblSubTotal.Text;
                subtotal = subtotal.Replace(".", "");
                subtotal = subtotal.Replace(',', '.');

                var desconto = lblDesconto.Text;
                desconto = desconto.Replace(".", "");
                desconto = desconto.Replace(',', '.');

                // ------------------ VALIDAÇÃO FINAL DOS PAGAMENTOS ANTES DE FECHAR A VENDA ------------------
                try
                {
                    // The pt-BR culture is fixed so that amounts such as "1.234,56" parse as
                    // 1234.56 whatever culture the machine runs under.
                    var culturaFechaPg = new System.Globalization.CultureInfo("pt-BR");

                    // Text that fails to parse counts as zero, including an empty or null string.
                    // A payment with a blank change field therefore adds nothing to totalTroco.
                    decimal converteValor(string valor)
                    {
                        decimal valorConvertido;
                        // NumberStyles.Number accepts thousands separators, a decimal comma and a
                        // sign, but no currency symbol. A value shown as "R$ 10,00" would parse as
                        // zero.
                        if (decimal.TryParse(valor, System.Globalization.NumberStyles.Number, culturaFechaPg, out valorConvertido))
                            return valorConvertido;
                        return 0;
                    }

                    // totalPago adds up every payment's value and totalTroco adds up every
                    // payment's change, both taken from the pt-BR text.
                    decimal totalPago = listaPagamento.Sum(p => converteValor(p.valorPago));
                    decimal totalTroco = listaPagamento.Sum(p => converteValor(p.troco));

                    // The sale total comes from the text box without any surcharge. The
                    // credit-account surcharge computed below is added to it before the
                    // comparison.
                    decimal totalVendaBase = ArredondarMoeda(converteValor(txbValorTotalVenda.Text));

                    decimal acrescimoCartaoCrediario = 0;

                    // Only CRD payments can carry a surcharge, and only when the paying client is
                    // flagged and the company percentage is positive. The surcharge is assumed to
                    // be already inside the payment value, so it is backed out of that value
                    // rather than added on top.
                    foreach (var pgAcc in listaPagamento)
                    {
                        if (pgAcc.tipoPagamento != "CRD")
                            continue;

                        // Defaults to N, so a client with no row, a null flag or a failed lookup
                        // gets no surcharge.
                        string clienteAcrescimoCrediario = "N";

                        try
                        {
                            conn.desconectar();

                            string sqlCliAcc = @"
                SELECT ISNULL(AcrescimoCRD, 'N') AS AcrescimoCRD 
                FROM Cliente 
                WHERE Codigo = @CodCliente";

                            // The using blocks dispose of the command and reader even when the
                            // read throws, and the finally calls desconectar in every case.
                            using (SqlCommand cmdCliAcc = new SqlCommand(sqlCliAcc, conn.conectar()))
                            {
                                // AddWithValue infers the SQL type from codCliente itself, unlike
                                // adicionaParametroSql, which always sends a string.
                                cmdCliAcc.Parameters.AddWithValue("@CodCliente", pgAcc.codCliente);

                                using (SqlDataReader drCliAcc = cmdCliAcc.ExecuteReader())
                                {
                                    // Only the first row is read; client code is expected to
                                    // identify a single client.
                                    if (drCliAcc.Read())
                                        clienteAcrescimoCrediario = drCliAcc["AcrescimoCRD"].ToString();
                                }
                            }
                        }
                        catch
                        {
                            // Any lookup failure is treated as an unflagged client, so validation
                            // goes on without a surcharge for that payment.
                            clienteAcrescimoCrediario = "N";
                        }
                        finally
                        {
                            conn.desconectar();
                        }

                        // Only the exact value S turns the surcharge on; any other stored value,
                        // lowercase s included, leaves it off.
                        if (clienteAcrescimoCrediario != "S")
                            continue;

                        decimal perAccCrediario = 0;

                        try
                        {
                            // The percentage is a per-company dynamic parameter that defaults to
                            // "0" and is parsed as pt-BR, so a stored "2,5" means 2.5 percent.
                            // Unparseable text gives zero through converteValor.
                            perAccCrediario = converteValor(
                                parametrodinamico.buscaParametroDinamico(
                                    "PECENTUAL_ACRESCIMO_VENDA_CREDIARIO",
                                    parametros.CodEmpresa,
                                    "PDV",
                                    "PERCENTUAL DE ACRÉSCIMO FINANCEIRO QUANDO A VENDA FOR REALIZADA EM CREDIÁRIO. PADRÃO: 0",
                                    "0"
                                )
                            );
                        }
                        catch
                        {
                            // An exception while reading the parameter also means no surcharge for
                            // this payment.
                            perAccCrediario = 0;
                        }

                        // A zero or negative percentage adds nothing, and the payment is skipped.
                        if (perAccCrediario <= 0)
                            continue;

                        decimal valorCrediarioComAcc = ArredondarMoeda(converteValor(pgAcc.valorPago));
                        // The payment already contains the surcharge, so the base is recovered by
                        // dividing by one plus the rate. A CRD payment of 105,00 at 5 percent
                        // gives 105 / 1.05 = 100.00 as the base.
                        decimal valorBaseCrediario = valorCrediarioComAcc / (1 + (perAccCrediario / 100));

                        valorBaseCrediario = ArredondarMoeda(valorBaseCrediario);

                        // The surcharge is the rounded payment minus the rounded base: 105.00
                        // minus 100.00 gives 5.00. Base plus surcharge therefore matches the
                        // rounded payment value.
                        decimal valorAccCrediario = valorCrediarioComAcc - valorBaseCrediario;
                        valorAccCrediario = ArredondarMoeda(valorAccCrediario);

                        // Surcharges from several CRD payments are added up, and the sum is
                        // rounded once more after the loop.
                        acrescimoCartaoCrediario += valorAccCrediario;
                    }

                    acrescimoCartaoCrediario = ArredondarMoeda(acrescimoCartaoCrediario);

                    // The expected amount is base plus surcharge. A 100.00 sale paid entirely with
                    // the 105,00 CRD payment above expects 105.00.
                    decimal totalVendaComAcc = ArredondarMoeda(totalVendaBase + acrescimoCartaoCrediario);

                    // Change is taken off what was paid: 150,00 in cash with 50,00 change counts
                    // as 100.00.
                    decimal totalLiquidoPago = ArredondarMoeda(totalPago - totalTroco);

                    // A positive difference means overpaid and a negative one underpaid; the
                    // warning shows the sign as it is.
                    decimal diferenca = ArredondarMoeda(totalLiquidoPago - totalVendaComAcc);

                    // A difference of up to one cent either way is accepted. Paying 100.01 or
                    // 99.99 against 100.00 passes, while 100.02 or 99.98 is refused.
                    if (Math.Abs(diferenca) > 0.01m)
                    {
                        MessageBox.Show(
                            "O total dos pagamentos não corresponde ao valor da venda." + Environment.NewLine + Environment.NewLine +
                            "Total da venda: R$ " + totalVendaComAcc.ToString("N2") + Environment.NewLine +
                            "Total pago: R$ " + totalLiquidoPago.ToString("N2") + Environment.NewLine +
                            "Diferença: R$ " + diferenca.ToString("N2") + Environment.NewLine + Environment.NewLine +
                            "Verifique os valores e realize o fechamento da venda novamente.",
                            "Aviso",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning
                        );

                        // Nothing has been written at this point, so returning leaves the sale
                        // open and the close can simply be repeated.
                        return;
                    }
                }
                catch (Exception exValPg)
                {
                    // Any exception not handled inside the validation block also stops the close
                    // before anything is written, and its message is shown as technical detail.
                    MessageBox.Show(
                        "Não foi possível validar os pagamentos automaticamente." + Environment.NewLine + Environment.NewLine +
                        "A venda não foi finalizada para evitar inconsistência financeira." + Environment.NewLine + Environment.NewLine +
                        "Erro técnico: " + exValPg.Message,
                        "Validação de Pagamento",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );

                    return;
                }
                // ------------------ FIM DA VALIDAÇÃO FINAL DOS PAGAMENTOS ------------------

                panelProcessando.Dock = DockStyle.Fill; // preenche toda a tela
                // The overlay is shown before the long run of database and printer calls, all of
                // which block the UI thread. Refresh paints it at once instead of waiting for the
                // message loop, which would not run until the method ends.
                panelProcessando.Visible = true;
                panelProcessando.BringToFront();
                panelProcessando.Refresh();

                // centraliza os elementos
                panelImgLoading.Left = (panelProcessando.Width - panelImgLoading.Width) / 2;
                // The image and label are centred using the panel's size after it has been docked
                // to fill the form.
                panelImgLoading.Top = (panelProcessando.Height - panelImgLoading.Height) / 2;

                lblProcessando.Left = (panelProcessando.Width - lblProcessando.Width) / 2;
                // The label sits 10 pixels below the bottom of the image.
                lblProcessando.Top = panelImgLoading.Bottom + 10;



                // After the loop, trocoFinal holds only the last payment's change in dot form; it
                // stays "0" only when the list is empty. It is saved in the header and passed to
                // the print dialog.
                var trocoFinal = "0";
                for (var p = 0; p < listaPagamento.Count; p++)
                {
                    // Each pass overwrites trocoFinal, so with two payments whose change is "5,00"
                    // and "" the result is "".
                    trocoFinal = listaPagamento[p].troco;
                    trocoFinal = trocoFinal.Replace(".", "");
                    trocoFinal = trocoFinal.Replace(',', '.');

                    // The change panel is shown for any payment whose change text is non-empty and
                    // non-zero, parsed with the thread's current culture. With several such
                    // payments, the label ends up showing the last one in its original text.
                    if (listaPagamento[p].troco != "")
                    {
                        if (decimal.Parse(listaPagamento[p].troco) != 0)
                        {
                            lblTrocoFinal.Visible = true;
                            panelTroco.Visible = true;
                            lblTrocoFinal.Text = "R$ " + listaPagamento[p].troco;
                        }
                    }
                }

                // Each payment that needs change from an overpayment is checked on its own against
                // the drawer balance, which is queried again for every such payment. The first
                // shortfall hides the overlay and ends the close before the header is touched.
                for (int i = 0; i < listaPagamento.Count; i++)
                {
                    if (decimal.Parse(listaPagamento[i].trocoPagamentoMaior) > 0)
                    {
                        decimal saldoCaixa = verificaSaldoCaixa();
                        // The comparison is per payment, not on the sum. Two payments needing 30
                        // each against a balance of 50 both pass.
                        if (saldoCaixa < decimal.Parse(listaPagamento[i].trocoPagamentoMaior))
                        {
                            MessageBox.Show("Saldo insuficiente para retornar troco!");
                            panelProcessando.Visible = false;
                            return;
                        }
                    }
                }

                // The observation is cleared first. When observations are enabled, the modal
                // dialog runs before the header update, and whatever parametros.observacaovenda
                // holds afterwards is saved with the sale.
                parametros.observacaovenda = "";
                if (utilizaobservacao == "S")
                {
                    var textObs = new ObservacaoVenda("", true);
                    textObs.ShowDialog();
                }

                // The client starts as the first payment's client. Any CRD payment replaces it,
                // with the last one winning, and a code typed in txbCodClienteInicioVendas
                // overrides both. For example, a DIN payment for client 1 and a CRD payment for
                // client 7, with the start box empty, save client 7.
                var codigocli = listaPagamento[0].codCliente;
                var nomecli = listaPagamento[0].nomeCliente;
                for (var x = 0; x < listaPagamento.Count; x++)
                {
                    if (listaPagamento[x].tipoPagamento == "CRD")
                    {
                        codigocli = listaPagamento[x].codCliente;
                        nomecli = listaPagamento[x].nomeCliente;
                    }
                }
                if (txbCodClienteInicioVendas.Text != "")
                {
                    codigocli = txbCodClienteInicioVendas.Text;
                    // When the client comes from the start box, the name is looked up again in
                    // Cliente by that code rather than taken from a payment.
                    nomecli = campo.buscaCampoTabela("Nome", "Cliente", txbCodClienteInicioVendas.Text);
                }

                var delivery = "N";

                // Delivery is marked S only while the delivery label is visible on screen.
                if (lblDelivery.Visible)
                {
                    delivery = "S";
                }

                // The header records only the first payment's type, even when the sale used
                // several payment types.
                var tipopagamento = listaPagamento[0].tipoPagamento;
                // The header is saved with status P. It becomes F only near the end, after the
                // payments, stock and integration updates have all run.
                var executounofechamento = vendas.atualizaVendaC(txbVenda.Text, codigocli, nomecli, tipopagamento, total, subtotal, desconto, parametros.observacaovenda, codigoincentivoaplicado.ToString(), "P", trocoFinal, delivery, codigoVendedor);
                // A failed header update stops the close before any payment, stock or cash record
                // is written, and the overlay is hidden so the operator can try again.
                if (executounofechamento == false)
                {
                    MessageBox.Show("Não atualizou informações do cabeçalho do pedido, entre em contato com o suporte!");
                    panelProcessando.Visible = false;
                    return;
                }
                else
                {
                    // These steps run in this order before the payment loop: the comanda is
                    // closed, the items are updated with the seller code, and codigovenda is
                    // parsed from txbVenda. A non-numeric sale number throws here, and every later
                    // insert uses this code.
                    fechaComanda();
                    atualizaVendaD(codigoVendedor);
                    codigovenda = int.Parse(txbVenda.Text);
                    // VerificaCaixa runs before the payment loop, whose CAIXAD inserts all use
                    // CodigoCaixa.
                    VerificaCaixa();

                    #region produção de receita

                    // Recipe production is skipped unless the RECEITA dynamic parameter is exactly
                    // S; the default is N.
                    if (parametrodinamico.buscaParametroDinamico("PRODUZIR_RECEITA_AUTOMATICAMENTE", parametros.CodEmpresa, "RECEITA", "PRODUZIR RECEITA AUTOMATICAMENTE QUANDO O PRODUTO SAIR POR VENDAS: S=SIM, N=NÃO PADRÃO: N", "N") == "S")
                    {
                        // For each item row, the active recipe of the product in column 1 is
                        // looked up for this company. When several match, the last one read is
                        // used, and 0 means the product has no recipe.
                        for (int r = 0; r < dgvProdutoaa.Rows.Count; r++)
                        {
                            int codReceita = 0;
                            // desconectar is called before conectar creates the command's
                            // connection, and conectar is called again before reading. desconectar
                            // is called after the loop over results.
                            conn.desconectar();
                            string sql = "select Codigo from Receitac where Inativo = 'N' and CodProduto = @CodProduto and CodEmp = @CodEmp";
                            SqlCommand cmd1 = new SqlCommand(sql, conn.conectar());
                            adicionaParametroSql(cmd1, "@CodProduto", dgvProdutoaa.Rows[r].Cells[1].Value.ToString());
                            adicionaParametroSql(cmd1, "@CodEmp", parametros.CodEmpresa);
                            conn.conectar();
                            SqlDataReader dr = cmd1.ExecuteReader();
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    codReceita = int.Parse(dr["Codigo"].ToString());
                                }
                            }
                            conn.desconectar();

                            // Only products with a recipe are produced.
                            if (codReceita != 0)
                            {
                                // The quantity in column 5 is parsed with the current culture and
                                // passed to produzReceita as a float via its string form, together
                                // with the product code and the sale code.
                                decimal qtdade = decimal.Parse(dgvProdutoaa.Rows[r].Cells[5].Value.ToString());
                                Receita receita = new Receita();
                                var erro = receita.produzReceita(codReceita, parametros.CodEmpresa, float.Parse(qtdade.ToString()), dgvProdutoaa.Rows[r].Cells[1].Value.ToString(), codigovenda.ToString());
                            }
                        }
                    }
                    #endregion

                    // The cashback credit uses the dot-form total of the sale. codigocli must be
                    // numeric, because it is parsed as an int here.
                    if (utilizacashback == "S")
                        cash.insereCashbach("C", total, codigovenda, parametros.CodEmpresa, "Crédito da Venda: " + codigovenda.ToString(), int.Parse(codigocli), parametros.usuario);

                    // The discount is divided by pdConversorCashBack and the field itself is
                    // overwritten with the result, formatted as N2 in the current culture. Under
                    // pt-BR, a discount of 10 with a divisor of 2 becomes "5,00" and then "5.00"
                    // for the debit, while the history text keeps the original 10,00.
                    if (utilizacashback == "S" && descontoCashBack != "")
                    {
                        decimal desconto1 = decimal.Parse(descontoCashBack);
                        decimal desconto2 = desconto1 / pdConversorCashBack;
                        descontoCashBack = desconto2.ToString("N2");

                        var d = descontoCashBack;
                        d = d.Replace(".", "");
                        d = d.Replace(',', '.');
                        cash.insereCashbach("D", d, codigovenda, parametros.CodEmpresa, "Débito da Venda: " + codigovenda.ToString() + " Desc Aplic: " + desconto1.ToString("N2"), int.Parse(codigocli), parametros.usuario);
                    }

                    // Each payment writes a receivable and a CAIXAD row in the column for its
                    // type. A type other than DIN, CHV, CHP, CRC, CRD, PIX or TKT matches no
                    // branch and writes nothing.
                    for (var f = 0; f < listaPagamento.Count; f++)
                    {
                        // The due date is parsed with the current culture, so an empty or
                        // unreadable dataVencimento throws here. Every later insert of the payment
                        // uses the yyyy-MM-dd text built from it.
                        var dataVenc = DateTime.Parse(listaPagamento[f].dataVencimento).ToString("yyyy-MM-dd");

                        // The value and the overpayment change are converted to dot form once and
                        // reused by every insert for this payment.
                        var valorPag = listaPagamento[f].valorPago;
                        valorPag = valorPag.Replace(".", "");
                        valorPag = valorPag.Replace(',', '.');

                        var valorTroco = listaPagamento[f].trocoPagamentoMaior;
                        valorTroco = valorTroco.Replace(".", "");
                        valorTroco = valorTroco.Replace(',', '.');

                        // Cash is recorded as already received: DataPagamento and ValorPago are
                        // filled at insert time, and the cash-register row puts the value in the
                        // DIN column.
                        if (listaPagamento[f].tipoPagamento == "DIN")
                        {
                            conn.desconectar();
                            conn.conectar();
                            // comando is shared by every statement in the method, so its old
                            // parameters are cleared first. Otherwise a second @Valor would be
                            // added to the same command.
                            comando.Parameters.Clear();
                            comando.CommandText =
                                "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, DataPagamento, ValorPago, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, Troco) VALUES ('1','VENDA', getdate(), @DataVencimento, @CodCliente, @NomeCliente, @Valor, '1', '1', 'VENDA PDV', getdate(), @Valor, 'DIN', @CodEmp, @CodVendaC, getdate(), @Usuario, @Troco )";
                            adicionaParametroSql(comando, "@DataVencimento", dataVenc);
                            // codCliente goes through int.Parse, so it must be numeric, and
                            // leading zeros are dropped before it is stored.
                            adicionaParametroSql(comando, "@CodCliente", int.Parse(listaPagamento[f].codCliente).ToString());
                            adicionaParametroSql(comando, "@NomeCliente", listaPagamento[f].nomeCliente);
                            adicionaParametroSql(comando, "@Valor", valorPag);
                            adicionaParametroSql(comando, "@CodEmp", parametros.CodEmpresa);
                            adicionaParametroSql(comando, "@CodVendaC", codigovenda);
                            adicionaParametroSql(comando, "@Usuario", parametros.usuario);
                            adicionaParametroSql(comando, "@Troco", valorTroco);
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, DIN, Terminal, CodVenda, CodCli, NomeCli, DataHora) VALUES (@CodCaixaC, 'VENDA', @Valor, @Terminal, @CodVenda, @CodCli, @NomeCli, getdate())";
                            adicionaParametroSql(comando, "@CodCaixaC", CodigoCaixa);
                            adicionaParametroSql(comando, "@Valor", valorPag);
                            adicionaParametroSql(comando, "@Terminal", txbTerminal.Text);
                            adicionaParametroSql(comando, "@CodVenda", codigovenda);
                            adicionaParametroSql(comando, "@CodCli", int.Parse(listaPagamento[f].codCliente).ToString());
                            adicionaParametroSql(comando, "@NomeCli", listaPagamento[f].nomeCliente);
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            try
                            {
                                // A drawer error only shows a message and the close goes on; the
                                // same pattern follows every payment type. The drawer opens only
                                // when drawers are enabled overall and for this type.
                                if (utilizagaveta == "S" && gavetaDIN == "S")
                                    acbr.abrirGavetaPDV(posPrinter);
                            }
                            catch
                            {
                                MessageBox.Show("Não abriu a gaveta");
                            }
                        }

                        // For cheques dated today, the receivable is inserted already paid when
                        // automatic settlement is on and left open otherwise. Both variants use
                        // the current date as the due date instead of the payment's own date.
                        if (listaPagamento[f].tipoPagamento == "CHV")
                        {
                            if (pdBaixaChequeVistaAutomatico == "S")
                            {
                                conn.desconectar();
                                conn.conectar();
                                comando.Parameters.Clear();
                                comando.CommandText =
                                    "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, DataPagamento, ValorPago, TipoPagamento, CPFCNPJ, Agencia, Conta, NumeroCheque, NomeCheque, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, Troco) VALUES ('1','VENDA', getdate(), getdate(), @CodCliente, @NomeCliente, @Valor, '1', '1', 'VENDA PDV', getdate(), @Valor, 'CHV', @CPFCNPJ, @Agencia, @Conta, @NumeroCheque, @NomeCheque, @CodEmp, @CodVendaC, getdate(), @Usuario, @Troco)";
                                adicionaParametroSql(comando, "@CodCliente", int.Parse(listaPagamento[f].codCliente).ToString());
                                adicionaParametroSql(comando, "@NomeCliente", listaPagamento[f].nomeCliente);
                                adicionaParametroSql(comando, "@Valor", valorPag);
                                adicionaParametroSql(comando, "@CPFCNPJ", listaPagamento[f].cpfCheque);
                                adicionaParametroSql(comando, "@Agencia", listaPagamento[f].agenciaCheque);
                                adicionaParametroSql(comando, "@Conta", listaPagamento[f].contaCheque);
                                adicionaParametroSql(comando, "@NumeroCheque", listaPagamento[f].numeroCheque);
                                adicionaParametroSql(comando, "@NomeCheque", listaPagamento[f].nomeCheque);
                                adicionaParametroSql(comando, "@CodEmp", parametros.CodEmpresa);
                                adicionaParametroSql(comando, "@CodVendaC", codigovenda);
                                adicionaParametroSql(comando, "@Usuario", parametros.usuario);
                                adicionaParametroSql(comando, "@Troco", valorTroco);
                                comando.ExecuteNonQuery();
                                conn.desconectar();
                            }
                            else
                            {
                                conn.desconectar();
                                conn.conectar();
                                comando.Parameters.Clear();
                                comando.CommandText =
                                    "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CPFCNPJ, Agencia, Conta, NumeroCheque, NomeCheque, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, Troco) VALUES ('1','VENDA', getdate(), getdate(), @CodCliente, @NomeCliente, @Valor, '1', '1', 'VENDA PDV','CHV', @CPFCNPJ, @Agencia, @Conta, @NumeroCheque, @NomeCheque, @CodEmp, @CodVendaC, getdate(), @Usuario, @Troco)";
                                adicionaParametroSql(comando, "@CodCliente", int.Parse(listaPagamento[f].codCliente).ToString());
                                adicionaParametroSql(comando, "@NomeCliente", listaPagamento[f].nomeCliente);
                                adicionaParametroSql(comando, "@Valor", valorPag);
                                adicionaParametroSql(comando, "@CPFCNPJ", listaPagamento[f].cpfCheque);
                                adicionaParametroSql(comando, "@Agencia", listaPagamento[f].agenciaCheque);
                                adicionaParametroSql(comando, "@Conta", listaPagamento[f].contaCheque);
                                adicionaParametroSql(comando, "@NumeroCheque", listaPagamento[f].numeroCheque);
                                adicionaParametroSql(comando, "@NomeCheque", listaPagamento[f].nomeCheque);
                                adicionaParametroSql(comando, "@CodEmp", parametros.CodEmpresa);
                                adicionaParametroSql(comando, "@CodVendaC", codigovenda);
                                adicionaParametroSql(comando, "@Usuario", parametros.usuario);
                                adicionaParametroSql(comando, "@Troco", valorTroco);
                                comando.ExecuteNonQuery();
                                conn.desconectar();
                            }

                            // The CAIXAD row in the CHV column is written for both cheque
                            // variants.
                            conn.conectar();
                            comando.Parameters.Clear();
                            comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, CHV, Terminal, CodVenda, CodCli, NomeCli, DataHora) VALUES (@CodCaixaC, 'VENDA', @Valor, @Terminal, @CodVenda, @CodCli, @NomeCli, getdate())";
                            adicionaParametroSql(comando, "@CodCaixaC", CodigoCaixa);
                            adicionaParametroSql(comando, "@Valor", valorPag);
                            adicionaParametroSql(comando, "@Terminal", txbTerminal.Text);
                            adicionaParametroSql(comando, "@CodVenda", codigovenda);
                            adicionaParametroSql(comando, "@CodCli", int.Parse(listaPagamento[f].codCliente).ToString());
                            adicionaParametroSql(comando, "@NomeCli", listaPagamento[f].nomeCliente);
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            // If change cannot be generated, a message is shown and the close
                            // goes on with the remaining payments.
                            if (decimal.Parse(listaPagamento[f].trocoPagamentoMaior) > 0)
                            {
                                // The change is sent in its original text form together with the
                                // payment type and the sale code.
                                bool resultado = geraTrocoPagamentos("CHV", codigovenda.ToString(), listaPagamento[f].trocoPagamentoMaior);
                                if (resultado == false)
                                    MessageBox.Show("Não gravou o troco do pagamento, entre em contato com o suporte!");
                            }

                            try
                            {
                                if (utilizagaveta == "S" && gavetaCHV == "S")
                                    acbr.abrirGavetaPDV(posPrinter);
                            }
                            catch
                            {
                                MessageBox.Show("Não abriu a gaveta");
                            }
                        }

                        // Post-dated cheques are left open, with the payment's own due date and
                        // the full cheque details, and no DataPagamento or ValorPago.
                        if (listaPagamento[f].tipoPagamento == "CHP")
                        {
                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            comando.CommandText =
                                "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CPFCNPJ, Agencia, Conta, NumeroCheque, NomeCheque, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, Troco) VALUES ('1','VENDA', getdate(), @DataVencimento, @CodCliente, @NomeCliente, @Valor, '1', '1', 'VENDA PDV', 'CHP', @CPFCNPJ, @Agencia, @Conta, @NumeroCheque, @NomeCheque, @CodEmp, @CodVendaC, getdate(), @Usuario, @Troco)";
                            adicionaParametroSql(comando, "@DataVencimento", dataVenc);
                            adicionaParametroSql(comando, "@CodCliente", int.Parse(listaPagamento[f].codCliente).ToString());
                            adicionaParametroSql(comando, "@NomeCliente", listaPagamento[f].nomeCliente);
                            adicionaParametroSql(comando, "@Valor", valorPag);
                            adicionaParametroSql(comando, "@CPFCNPJ", listaPagamento[f].cpfCheque);
                            adicionaParametroSql(comando, "@Agencia", listaPagamento[f].agenciaCheque);
                            adicionaParametroSql(comando, "@Conta", listaPagamento[f].contaCheque);
                            adicionaParametroSql(comando, "@NumeroCheque", listaPagamento[f].numeroCheque);
                            adicionaParametroSql(comando, "@NomeCheque", listaPagamento[f].nomeCheque);
                            adicionaParametroSql(comando, "@CodEmp", parametros.CodEmpresa);
                            adicionaParametroSql(comando, "@CodVendaC", codigovenda);
                            adicionaParametroSql(comando, "@Usuario", parametros.usuario);
                            adicionaParametroSql(comando, "@Troco", valorTroco);
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, CHP, Terminal, CodVenda, CodCli, NomeCli, DataHora) VALUES (@CodCaixaC, 'VENDA', @Valor, @Terminal, @CodVenda, @CodCli, @NomeCli, getdate())";
                            adicionaParametroSql(comando, "@CodCaixaC", CodigoCaixa);
                            adicionaParametroSql(comando, "@Valor", valorPag);
                            adicionaParametroSql(comando, "@Terminal", txbTerminal.Text);
                            adicionaParametroSql(comando, "@CodVenda", codigovenda);
                            adicionaParametroSql(comando, "@CodCli", int.Parse(listaPagamento[f].codCliente).ToString());
                            adicionaParametroSql(comando, "@NomeCli", listaPagamento[f].nomeCliente);
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            if (decimal.Parse(listaPagamento[f].trocoPagamentoMaior) > 0)
                            {
                                bool resultado = geraTrocoPagamentos("CHP", codigovenda.ToString(), listaPagamento[f].trocoPagamentoMaior);
                                if (resultado == false)
                                    MessageBox.Show("Não gravou o troco do pagamento, entre em contato com o suporte!");
                            }

                            try
                            {
                                if (utilizagaveta == "S" && gavetaCHP == "S")
                                    acbr.abrirGavetaPDV(posPrinter);
                            }
                            catch
                            {
                                MessageBox.Show("Não abriu a gaveta");
                            }
                        }

                        // A card payment can switch the fiscal path to SAT when SAT is enabled for
                        // cards, or to NFCE when NFC-e is enabled for cards. The NFCE test runs
                        // later, so it wins when both apply, and the label keeps that value for
                        // the rest of the loop and for the printing section.
                        if (listaPagamento[f].tipoPagamento == "CRC")
                        {
                            if (emitesatcartao == "S" && emitesat)
                            {
                                lblSAT.Text = "SAT";
                            }

                            // DebitoCredito is taken from the paying client's TipoCartao. It is C
                            // when the column is null and stays empty when the client has no row;
                            // with several rows, the last one read wins.
                            var emp = "";
                            conn.desconectar();
                            string queryTipoCartao = "select isnull(TipoCartao, 'C') TipoCartao from Cliente where Codigo  = @CodCliente";
                            SqlCommand cmdTipoCartao = new SqlCommand(queryTipoCartao, conn.conectar());
                            adicionaParametroSql(cmdTipoCartao, "@CodCliente", listaPagamento[f].codCliente);
                            conn.conectar();
                            SqlDataReader drTipoCartao = cmdTipoCartao.ExecuteReader();
                            if (drTipoCartao.HasRows)
                            {
                                while (drTipoCartao.Read())
                                {
                                    emp = drTipoCartao["TipoCartao"].ToString();
                                }
                            }
                            conn.desconectar();
                            if (emiteNFCECartao == "S" && emitenfce)
                            {
                                lblSAT.Text = "NFCE";
                            }

                            //Baixar cartão automatico aqui tb
                            if (baixacartaoautomatico == "S")
                            {
                                conn.desconectar();
                                conn.conectar();
                                comando.Parameters.Clear();
                                comando.CommandText =
                                    "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, DataPagamento, ValorPago, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, AutorizacaoCartao, Troco, DebitoCredito, NSUHost, NSUPos, Bandeira) VALUES ('1','VENDA', getdate(), @DataVencimento, @CodCliente, @NomeCliente, @Valor, '1', '1', 'VENDA PDV', @DataVencimento, @Valor, 'CRC', @CodEmp, @CodVendaC, getdate(), @Usuario, @AutorizacaoCartao, @Troco, @DebitoCredito, @NSUHost, @NSUPos, @Bandeira); SELECT CAST(SCOPE_IDENTITY() AS int)";
                                adicionaParametroSql(comando, "@DataVencimento", dataVenc);
                                adicionaParametroSql(comando, "@CodCliente", int.Parse(listaPagamento[f].codCliente).ToString());
                                adicionaParametroSql(comando, "@NomeCliente", listaPagamento[f].nomeCliente);
                                adicionaParametroSql(comando, "@Valor", valorPag);
                                adicionaParametroSql(comando, "@CodEmp", parametros.CodEmpresa);
                                adicionaParametroSql(comando, "@CodVendaC", codigovenda);
                                adicionaParametroSql(comando, "@Usuario", parametros.usuario);
                                adicionaParametroSql(comando, "@AutorizacaoCartao", listaPagamento[f].autorizacaoCartao);
                                adicionaParametroSql(comando, "@Troco", valorTroco);
                                adicionaParametroSql(comando, "@DebitoCredito", emp);
                                adicionaParametroSql(comando, "@NSUHost", listaPagamento[f].NSUHost);
                                adicionaParametroSql(comando, "@NSUPos", listaPagamento[f].NSUTef);
                                adicionaParametroSql(comando, "@Bandeira", listaPagamento[f].bandeira);
                                // The receivable to settle is the identity returned by the insert.
                                int codReceber = Convert.ToInt32(comando.ExecuteScalar());
                                conn.desconectar();

                                Classes.Financeiro fin = new Classes.Financeiro();
                                fin.baixaCartaoAutomatico(listaPagamento[f].codCliente, codigovenda.ToString(), listaPagamento[f].valorPago, parametros.CodEmpresa, parametros.usuario, codReceber.ToString());

                            }
                            else
                            {
                                // Without automatic settlement, the card receivable stays open,
                                // with no DataPagamento or ValorPago, but it still carries the
                                // authorization, NSU and brand data.
                                conn.desconectar();
                                conn.conectar();
                                comando.Parameters.Clear();
                                comando.CommandText =
                                    "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, AutorizacaoCartao, Troco, DebitoCredito, NSUHost, NSUPos, Bandeira) VALUES ('1','VENDA', getdate(), @DataVencimento, @CodCliente, @NomeCliente, @Valor, '1', '1', 'VENDA PDV', 'CRC', @CodEmp, @CodVendaC, getdate(), @Usuario, @AutorizacaoCartao, @Troco, @DebitoCredito, @NSUHost, @NSUPos, @Bandeira)";
                                adicionaParametroSql(comando, "@DataVencimento", dataVenc);
                                adicionaParametroSql(comando, "@CodCliente", int.Parse(listaPagamento[f].codCliente).ToString());
                                adicionaParametroSql(comando, "@NomeCliente", listaPagamento[f].nomeCliente);
                                adicionaParametroSql(comando, "@Valor", valorPag);
                                adicionaParametroSql(comando, "@CodEmp", parametros.CodEmpresa);
                                adicionaParametroSql(comando, "@CodVendaC", codigovenda);
                                adicionaParametroSql(comando, "@Usuario", parametros.usuario);
                                adicionaParametroSql(comando, "@AutorizacaoCartao", listaPagamento[f].autorizacaoCartao);
                                adicionaParametroSql(comando, "@Troco", valorTroco);
                                adicionaParametroSql(comando, "@DebitoCredito", emp);
                                adicionaParametroSql(comando, "@NSUHost", listaPagamento[f].NSUHost);
                                adicionaParametroSql(comando, "@NSUPos", listaPagamento[f].NSUTef);
                                adicionaParametroSql(comando, "@Bandeira", listaPagamento[f].bandeira);
                                comando.ExecuteNonQuery();
                                conn.desconectar();
                            }


                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            // The card amount goes into the CRC column of the cash register
                            // whichever receivable variant was used.
                            comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, CRC, Terminal, CodVenda, CodCli, NomeCli, DataHora) VALUES (@CodCaixaC, 'VENDA', @Valor, @Terminal, @CodVenda, @CodCli, @NomeCli, getdate())";
                            adicionaParametroSql(comando, "@CodCaixaC", CodigoCaixa);
                            adicionaParametroSql(comando, "@Valor", valorPag);
                            adicionaParametroSql(comando, "@Terminal", txbTerminal.Text);
                            adicionaParametroSql(comando, "@CodVenda", codigovenda);
                            adicionaParametroSql(comando, "@CodCli", int.Parse(listaPagamento[f].codCliente).ToString());
                            adicionaParametroSql(comando, "@NomeCli", listaPagamento[f].nomeCliente);
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            if (decimal.Parse(listaPagamento[f].trocoPagamentoMaior) > 0)
                            {
                                bool resultado = geraTrocoPagamentos("CRC", codigovenda.ToString(), listaPagamento[f].trocoPagamentoMaior);
                                if (resultado == false)
                                    MessageBox.Show("Não gravou o troco do pagamento, entre em contato com o suporte!");
                            }

                            try
                            { 
                                if (utilizagaveta == "S" && gavetaCRC == "S")
                                    acbr.abrirGavetaPDV(posPrinter);
                            }
                            catch
                            {
                                MessageBox.Show("Não abriu a gaveta");
                            }
                        }

                        // Credit-account payments stay open receivables, due on the payment's
                        // date, and mark the sale for the extra crediário printouts. No
                        // overpayment change is generated for them.
                        if (listaPagamento[f].tipoPagamento == "CRD")
                        {
                            vendaCrediario = true;

                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            comando.CommandText =
                                "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, Troco) VALUES ('1','VENDA', getdate(), @DataVencimento, @CodCliente, @NomeCliente, @Valor, '1', '1', 'VENDA PDV', 'CRD', @CodEmp, @CodVendaC, getdate(), @Usuario, @Troco)";
                            adicionaParametroSql(comando, "@DataVencimento", dataVenc);
                            adicionaParametroSql(comando, "@CodCliente", int.Parse(listaPagamento[f].codCliente).ToString());
                            adicionaParametroSql(comando, "@NomeCliente", listaPagamento[f].nomeCliente);
                            adicionaParametroSql(comando, "@Valor", valorPag);
                            adicionaParametroSql(comando, "@CodEmp", parametros.CodEmpresa);
                            adicionaParametroSql(comando, "@CodVendaC", codigovenda);
                            adicionaParametroSql(comando, "@Usuario", parametros.usuario);
                            adicionaParametroSql(comando, "@Troco", valorTroco);
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, CRD, Terminal, CodVenda, CodCli, NomeCli, DataHora) VALUES (@CodCaixaC, 'VENDA', @Valor, @Terminal, @CodVenda, @CodCli, @NomeCli, getdate())";
                            adicionaParametroSql(comando, "@CodCaixaC", CodigoCaixa);
                            adicionaParametroSql(comando, "@Valor", valorPag);
                            adicionaParametroSql(comando, "@Terminal", txbTerminal.Text);
                            adicionaParametroSql(comando, "@CodVenda", codigovenda);
                            adicionaParametroSql(comando, "@CodCli", int.Parse(listaPagamento[f].codCliente).ToString());
                            adicionaParametroSql(comando, "@NomeCli", listaPagamento[f].nomeCliente);
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            try
                            {
                                if (utilizagaveta == "S" && gavetaCRD == "S")
                                    acbr.abrirGavetaPDV(posPrinter);
                            }
                            catch
                            {
                                MessageBox.Show("Não abriu a gaveta");
                            }
                        }

                        if (listaPagamento[f].tipoPagamento == "PIX")
                        {
                            // PIX can also switch the fiscal path, with the same rule that NFCE
                            // wins when both flags apply.
                            if (emitesatpix == "S" && emitesat)
                            {
                                lblSAT.Text = "SAT";
                            }

                            if (emiteNFCEPIX == "S" && emitenfce)
                            {
                                lblSAT.Text = "NFCE";
                            }

                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            // PIX receivables are inserted already paid, with DataPagamento set to
                            // the payment's due date rather than to the current date.
                            comando.CommandText =
                                "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, ValorPago, DataPagamento, Troco, NSUHost, NSUPos, Bandeira) VALUES ('1','VENDA', getdate(), @DataVencimento, @CodCliente, @NomeCliente, @Valor, '1', '1', 'VENDA PDV', 'PIX', @CodEmp, @CodVendaC, getdate(), @Usuario, @Valor, @DataVencimento, @Troco, @NSUHost, @NSUPos, @Bandeira); SELECT CAST(SCOPE_IDENTITY() AS int)";
                            adicionaParametroSql(comando, "@DataVencimento", dataVenc);
                            adicionaParametroSql(comando, "@CodCliente", int.Parse(listaPagamento[f].codCliente).ToString());
                            adicionaParametroSql(comando, "@NomeCliente", listaPagamento[f].nomeCliente);
                            adicionaParametroSql(comando, "@Valor", valorPag);
                            adicionaParametroSql(comando, "@CodEmp", parametros.CodEmpresa);
                            adicionaParametroSql(comando, "@CodVendaC", codigovenda);
                            adicionaParametroSql(comando, "@Usuario", parametros.usuario);
                            adicionaParametroSql(comando, "@Troco", valorTroco);
                            adicionaParametroSql(comando, "@NSUHost", listaPagamento[f].NSUHost);
                            adicionaParametroSql(comando, "@NSUPos", listaPagamento[f].NSUTef);
                            adicionaParametroSql(comando, "@Bandeira", listaPagamento[f].bandeira);
                            // The identity returned by the PIX insert is recorded on the bank
                            // movements as the settled receivable.
                            int codigocr = Convert.ToInt32(comando.ExecuteScalar());
                            conn.desconectar();

                            string movimentacaobanacaria = "0";
                            // When PIX bank posting is on, a credit movement for the full value
                            // goes to the payment's PIX account. SaldoAntComp is sent as "0", and
                            // TitulosBaixa links the movement to the receivable.
                            if (inserepixmovimentacaobancaria == "S")
                            {
                                string planoContas = "";
                                string centroc = "";
                                string codForn = "";
                                string nomeForn = "";
                                decimal taxa = 0;
                                conn.desconectar();
                                // The chart of accounts, cost centre, supplier and fee come from
                                // the paying client's record, with nulls replaced by '' or 0. With
                                // no row they stay empty and the fee stays 0, so no fee is posted.
                                string sqlCliPlCo = "select isnull(CodPlanoContas, '') as CodPlanoContas, isnull(CodCentroCusto,0) as CodCentroCusto, isnull(CodFornecedor, 0) as CodFornecedor, isnull(TaxaCartao, 0) TaxaCartao from Cliente where Codigo = @CodCliente";
                                SqlCommand cmdCliPlCo = new SqlCommand(sqlCliPlCo, conn.conectar());
                                adicionaParametroSql(cmdCliPlCo, "@CodCliente", listaPagamento[f].codCliente);
                                conn.conectar();
                                SqlDataReader drCliPlCo = cmdCliPlCo.ExecuteReader();
                                if (drCliPlCo.HasRows)
                                {
                                    while (drCliPlCo.Read())
                                    {
                                        planoContas = drCliPlCo["CodPlanoContas"].ToString();
                                        centroc = drCliPlCo["CodCentroCusto"].ToString();
                                        codForn = drCliPlCo["CodFornecedor"].ToString();
                                        // The supplier name is looked up separately in Fornecedor
                                        // for each client row read.
                                        nomeForn = campo.buscaCampoTabela("Nome", "Fornecedor", codForn);
                                        taxa = decimal.Parse(drCliPlCo["TaxaCartao"].ToString());
                                    }
                                }
                                conn.desconectar();

                                conn.desconectar();
                                conn.conectar();
                                comando.Parameters.Clear();
                                comando.CommandText = "insert into MovimentacaoBancaria(CodConta, Historico, CodContaPagar, CodigoOperacao, DescricaoOperacao, TipoCreditoDebito, DataMovimento, DataVencimento, Compensado, Estornado, DataCompensacao, SaldoAntComp, ValorMovimento, CodTipoConta, ProvenienteDeBaixa, TitulosBaixa)values(@CodConta, @Historico, -1, 1, 'ENTRADA RECEBIMENTO', 'C', getdate(), @DataVencimento, 'S', 'N', @DataVencimento, @SaldoAntComp, @Valor, 1, 'S', @TitulosBaixa )";
                                // The PIX account code goes through int.Parse, so it must be
                                // numeric.
                                adicionaParametroSql(comando, "@CodConta", int.Parse(listaPagamento[f].codContaPIX).ToString());
                                adicionaParametroSql(comando, "@Historico", listaPagamento[f].nomeCliente + " VENDA: " + codigovenda.ToString());
                                adicionaParametroSql(comando, "@DataVencimento", dataVenc);
                                adicionaParametroSql(comando, "@SaldoAntComp", movimentacaobanacaria);
                                adicionaParametroSql(comando, "@Valor", valorPag);
                                adicionaParametroSql(comando, "@TitulosBaixa", codigocr.ToString());
                                comando.ExecuteNonQuery();
                                conn.desconectar();

                                // The fee entries are written only for a non-zero fee, and only
                                // inside the bank-posting branch.
                                if (taxa != 0)
                                {
                                    // The fee is computed on the payment value as typed, parsed
                                    // with the current culture. Under pt-BR, "200,00" at 1.5
                                    // percent gives 3.00, which is formatted as "3,00" and sent as
                                    // "3.00".
                                    decimal valorparcela = decimal.Parse(listaPagamento[f].valorPago);
                                    decimal taxadoCartao = valorparcela * taxa / 100;
                                    string valor = taxadoCartao.ToString("N2");
                                    valor = valor.Replace(".", "");
                                    valor = valor.Replace(',', '.');
                                    conn.desconectar();
                                    //inserir conta a pagar aqui
                                    conn.conectar();
                                    comando.Parameters.Clear();
                                    // The fee payable is inserted already paid on the due date,
                                    // using the supplier, cost centre and chart of accounts read
                                    // from the client, and the PIX account as CodConta.
                                    comando.CommandText = "INSERT INTO ContaPagar(DataMovimento, DataVencimento, CodFornecedor, NomeFornecedor, Valor, Parcela, TotalParcela, Observacao, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodCentroCusto, CodPlanoContas, CodConta, NomeConta, DataPagamento, ValorPago) VALUES (@DataVencimento, @DataVencimento, @CodFornecedor, @NomeFornecedor, @Valor, 1, 1, @Observacao, @CodEmp, getdate(), @Usuario, @CodCentroCusto, @CodPlanoContas, @CodConta, @NomeConta, @DataVencimento, @Valor); SELECT CAST(SCOPE_IDENTITY() AS int)";
                                    adicionaParametroSql(comando, "@DataVencimento", dataVenc);
                                    adicionaParametroSql(comando, "@CodFornecedor", codForn);
                                    adicionaParametroSql(comando, "@NomeFornecedor", nomeForn);
                                    adicionaParametroSql(comando, "@Valor", valor);
                                    adicionaParametroSql(comando, "@Observacao", "TAXA DO PIX VENDA: " + codigovenda);
                                    adicionaParametroSql(comando, "@CodEmp", parametros.CodEmpresa);
                                    adicionaParametroSql(comando, "@Usuario", parametros.usuario);
                                    adicionaParametroSql(comando, "@CodCentroCusto", centroc);
                                    adicionaParametroSql(comando, "@CodPlanoContas", planoContas);
                                    adicionaParametroSql(comando, "@CodConta", listaPagamento[f].codContaPIX);
                                    adicionaParametroSql(comando, "@NomeConta", listaPagamento[f].nomeCliente);
                                    // Returned by the payable insert, so it is the code
                                    // the debit movement links to.
                                    int idContapagar = Convert.ToInt32(comando.ExecuteScalar());
                                    conn.desconectar();
                                    //fazer mov  bancaria pagar aqui
                                    conn.desconectar();
                                    conn.conectar();
                                    comando.Parameters.Clear();
                                    // The matching debit movement takes the fee out of the same
                                    // PIX account. It references the new payable and the same
                                    // receivable as the credit, and sends the fee as both
                                    // SaldoAntComp and ValorMovimento.
                                    comando.CommandText = "insert into MovimentacaoBancaria(CodConta, Historico, CodContaPagar, CodigoOperacao, DescricaoOperacao, TipoCreditoDebito, DataMovimento, DataVencimento, Compensado, Estornado, DataCompensacao, SaldoAntComp, ValorMovimento, CodTipoConta, ProvenienteDeBaixa, TitulosBaixa)values(@CodConta, @Historico, @CodContaPagar, 2, 'SAIDA PAGAMENTO', 'D', @DataVencimento, @DataVencimento, 'S', 'N', @DataVencimento, @Valor, @Valor, 1, 'S', @TitulosBaixa )";
                                    adicionaParametroSql(comando, "@CodConta", listaPagamento[f].codContaPIX);
                                    adicionaParametroSql(comando, "@Historico", nomeForn + " - TAXA PIX VENDA: " + codigovenda.ToString());
                                    adicionaParametroSql(comando, "@CodContaPagar", idContapagar.ToString());
                                    adicionaParametroSql(comando, "@DataVencimento", dataVenc);
                                    adicionaParametroSql(comando, "@Valor", valor);
                                    adicionaParametroSql(comando, "@TitulosBaixa", codigocr.ToString());
                                    comando.ExecuteNonQuery();
                                    conn.desconectar();
                                }
                            }

                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, PIX, Terminal, CodVenda, CodCli, NomeCli, DataHora) VALUES (@CodCaixaC, 'VENDA', @Valor, @Terminal, @CodVenda, @CodCli, @NomeCli, getdate())";
                            adicionaParametroSql(comando, "@CodCaixaC", CodigoCaixa);
                            adicionaParametroSql(comando, "@Valor", valorPag);
                            adicionaParametroSql(comando, "@Terminal", txbTerminal.Text);
                            adicionaParametroSql(comando, "@CodVenda", codigovenda);
                            adicionaParametroSql(comando, "@CodCli", int.Parse(listaPagamento[f].codCliente).ToString());
                            adicionaParametroSql(comando, "@NomeCli", listaPagamento[f].nomeCliente);
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            // Change from a PIX overpayment is recorded through
                            // geraTrocoPagamentos, as for cheques and cards.
                            if (decimal.Parse(listaPagamento[f].trocoPagamentoMaior) > 0)
                            {
                                bool resultado = geraTrocoPagamentos("PIX", codigovenda.ToString(), listaPagamento[f].trocoPagamentoMaior);
                                if (resultado == false)
                                    MessageBox.Show("Não gravou o troco do pagamento, entre em contato com o suporte!");
                            }

                            try
                            {
                                if (utilizagaveta == "S" && gavetaPIX == "S")
                                    acbr.abrirGavetaPDV(posPrinter);
                            }
                            catch
                            {
                                MessageBox.Show("Não abriu a gaveta");
                            }
                        }

                        // Ticket payments are recorded as received immediately, with the ticket
                        // number in the observation. After the cash row, a movement is written
                        // against the open ticket.
                        if (listaPagamento[f].tipoPagamento == "TKT")
                        { 
                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            comando.CommandText =
                                "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, DataPagamento, ValorPago, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, Troco) VALUES ('1','VENDA', getdate(), @DataVencimento, @CodCliente, @NomeCliente, @Valor, '1', '1', @Observacao, getdate(), @Valor, 'TKT', @CodEmp, @CodVendaC, getdate(), @Usuario, @Troco )";
                            adicionaParametroSql(comando, "@DataVencimento", dataVenc);
                            adicionaParametroSql(comando, "@CodCliente", int.Parse(listaPagamento[f].codCliente).ToString());
                            adicionaParametroSql(comando, "@NomeCliente", listaPagamento[f].nomeCliente);
                            adicionaParametroSql(comando, "@Valor", valorPag);
                            adicionaParametroSql(comando, "@Observacao", "VENDA PDV TICKET: " + listaPagamento[f].numeroTicket);
                            adicionaParametroSql(comando, "@CodEmp", parametros.CodEmpresa);
                            adicionaParametroSql(comando, "@CodVendaC", codigovenda);
                            adicionaParametroSql(comando, "@Usuario", parametros.usuario);
                            adicionaParametroSql(comando, "@Troco", valorTroco);
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, TKT, Terminal, CodVenda, CodCli, NomeCli, DataHora) VALUES (@CodCaixaC, 'VENDA', @Valor, @Terminal, @CodVenda, @CodCli, @NomeCli, getdate())";
                            adicionaParametroSql(comando, "@CodCaixaC", CodigoCaixa);
                            adicionaParametroSql(comando, "@Valor", valorPag);
                            adicionaParametroSql(comando, "@Terminal", txbTerminal.Text);
                            adicionaParametroSql(comando, "@CodVenda", codigovenda);
                            adicionaParametroSql(comando, "@CodCli", int.Parse(listaPagamento[f].codCliente).ToString());
                            adicionaParametroSql(comando, "@NomeCli", listaPagamento[f].nomeCliente);
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            string codTicketC = "";
                            // With ticket control T, the open ticket is found by its number;
                            // otherwise the same numeroTicket value is matched against CodCliente.
                            // Only tickets with status A in this company count, and with several
                            // matches the last one read is used.
                            if (pdControleTicket == "T")
                            {
                                conn.desconectar();
                                string sql = "select Codigo, Saldo from TicketC where NumeroTicket = @NumeroTicket and CodEmp = @CodEmp and Status = 'A'";
                                SqlCommand cmd1 = new SqlCommand(sql, conn.conectar());
                                adicionaParametroSql(cmd1, "@NumeroTicket", listaPagamento[f].numeroTicket);
                                adicionaParametroSql(cmd1, "@CodEmp", parametros.CodEmpresa);
                                conn.conectar();
                                SqlDataReader dr = cmd1.ExecuteReader();
                                if(dr.HasRows)
                                {
                                    while (dr.Read())
                                    {
                                        codTicketC = dr["Codigo"].ToString();
                                    }
                                }
                                conn.desconectar(); 
                            }
                            else
                            {
                                conn.desconectar();
                                string sql = "select Codigo, Saldo from TicketC where CodCliente = @NumeroTicket and CodEmp = @CodEmp and Status = 'A'";
                                SqlCommand cmd1 = new SqlCommand(sql, conn.conectar());
                                adicionaParametroSql(cmd1, "@NumeroTicket", listaPagamento[f].numeroTicket);
                                adicionaParametroSql(cmd1, "@CodEmp", parametros.CodEmpresa);
                                conn.conectar();
                                SqlDataReader dr = cmd1.ExecuteReader();
                                if (dr.HasRows)
                                {
                                    while (dr.Read())
                                    {
                                        codTicketC = dr["Codigo"].ToString();
                                    }
                                }
                                conn.desconectar();
                            }
                            // The close continues after this message either way.
                            if(codTicketC == "")
                            {
                                MessageBox.Show("Não foi encontrado o ticket para lançamento, verifique com o suporte!");
                            }

                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            // The ticket movement is stored with Tipo 'S', the paid value, the
                            // user and the sale code, using the ticket code found above.
                            comando.CommandText = "INSERT INTO TicketD(CodTicketC, Tipo, Valor, DataHora, Usuario, CodEmp, CodVendaC, Data, Observacao) VALUES (@CodTicketC, 'S', @Valor, getdate(), @Usuario, @CodEmp, @CodVendaC, getDate(), 'VENDA')";
                            adicionaParametroSql(comando, "@CodTicketC", codTicketC);
                            adicionaParametroSql(comando, "@Valor", valorPag);
                            adicionaParametroSql(comando, "@Usuario", parametros.usuario);
                            adicionaParametroSql(comando, "@CodEmp", parametros.CodEmpresa);
                            adicionaParametroSql(comando, "@CodVendaC", codigovenda);
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        }

                        
                    }

                    // Stock is posted only after every payment row has been written.
                    InsereEstoque();
                    // A sale that came from an integration record marks that record CON and links
                    // it to the new sale code.
                    if(codigoVendasIntegracaoC != "")
                    {
                        conn.desconectar();
                        conn.conectar();
                        comando.Parameters.Clear();
                        comando.CommandText = "update VendaIntegracaoc set Situacao = 'CON', CodVendaC = @CodVendaC where Codigo = @Codigo";
                        adicionaParametroSql(comando, "@CodVendaC", codigovenda);
                        adicionaParametroSql(comando, "@Codigo", codigoVendasIntegracaoC);
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }

                    if (txbNumeroAFV.Text != "")
                    {
                        //coloca para mostrar na AFV como importada
                        conn.desconectar();
                        conn.conectar();
                        comando.Parameters.Clear();
                        // The AFV record is matched by platform and by the ID typed in
                        // txbNumeroAFV.
                        comando.CommandText = "update VendaIntegracaoC set Situacao = 'I' where Plataforma = 'AFV' and ID = @ID";
                        adicionaParametroSql(comando, "@ID", txbNumeroAFV.Text);
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }

                    
                    conn.desconectar();
                    conn.conectar();
                    comando.Parameters.Clear();
                    // The sale moves from P to F only here. An unhandled exception anywhere above
                    // leaves it at P, with the rows written up to that point kept.
                    comando.CommandText = "update VendaC set Status = 'F' where Codigo = @Codigo";
                    adicionaParametroSql(comando, "@Codigo", codigovenda);
                    comando.ExecuteNonQuery();
                    conn.desconectar();

                    // With centralized printing, the TEF receipts are printed first: the client
                    // copy, then the merchant copy, for each payment whose client receipt is
                    // neither null nor empty. A printer error is reported and the close carries
                    // on.
                    if (impressaocentralizador == "S")
                    {
                        try
                        {
                            for (int i = 0; i < listaPagamento.Count; i++)
                            {
                                if (listaPagamento[i].comprovanteCartaoCliente != null)
                                {
                                    if (listaPagamento[i].comprovanteCartaoCliente != "")
                                    {
                                        ImpressaoACBR ipa = new ImpressaoACBR();
                                        ipa.impressaoTEF(listaPagamento[i].comprovanteCartaoCliente, posPrinter);
                                        ipa.impressaoTEF(listaPagamento[i].comprovanteCartaoEstabelecimento, posPrinter);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Não foi possível imprimir o TEF, verifique a impressora: " + ex.Message);
                        }

                    }

                    #region imprime pdv
                    // The non-fiscal receipt is printed only when no payment switched the sale to
                    // SAT or NFCE.
                    if (lblSAT.Text != "SAT")
                    {
                        if (lblSAT.Text != "NFCE")
                        {

                            int copias = 1;
                            bool imprimirpdf = false;
                            bool imprimirwhats = false;

                            // S asks the operator for copies, PDF and WhatsApp; NU prints nothing;
                            // any other value prints one copy. Choosing PDF or WhatsApp in the
                            // dialog turns printing on.
                            if (pdPerguntaImpressaoPDV == "S")
                            {
                                var imPDF = new ImpressaoPDV(trocoFinal);
                                imPDF.ShowDialog();

                                copias = imPDF.copias;
                                imprimirpdf = imPDF.pdf;
                                imprimirwhats = imPDF.whats;
                            }
                            else if (pdPerguntaImpressaoPDV == "NU")
                            {
                                parametros.imprimepdv = "N";
                            }
                            else
                                parametros.imprimepdv = "S";

                            if (imprimirwhats || imprimirpdf)
                                parametros.imprimepdv = "S";

                            if (parametros.imprimepdv == "S")
                            {
                                PrintDocument doctoPrint = new PrintDocument();

                                //imprime o cupom aqui
                                string nomeImpressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                                // VISUALIZA must be exactly "Sim" to open a preview instead of
                                // printing directly.
                                string visualizarcupom = ini.IniReadValue("IMPRESSORA", "VISUALIZA");

                                doctoPrint.PrinterSettings.PrinterName = nomeImpressora;
                                doctoPrint.DocumentName = "Cupom";
                                // Paper height grows with item rows plus payments, at 330 plus 45
                                // for each, in hundredths of an inch. Three items and one payment
                                // give a 285 by 510 page; outside the range 1 to 1000 the default
                                // page size is kept.
                                var qtProduto = dgvProdutoaa.Rows.Count + listaPagamento.Count;
                                if (qtProduto > 0 && qtProduto <= 1000)
                                {
                                    doctoPrint.DefaultPageSettings.PaperSize = new PaperSize("Cupom", 285, 330 + (qtProduto * 45));
                                }

                                if (impressaocentralizador == "S")
                                {
                                    try
                                    {
                                        // Each copy prints through ACBr, and any result other than
                                        // OK triggers one retry. Only an ApplicationException from
                                        // the retry is shown here; any other exception goes to the
                                        // outer handler and stops the remaining copies.
                                        for (int i = 0; i < copias; i++)
                                        {


                                            ImpressaoACBR ipa = new ImpressaoACBR();
                                            var impres = ipa.impressaoACBR(txbVenda.Text, posPrinter, imprimirwhats, imprimirpdf, false);
                                            if (impres != "OK")
                                            {
                                                try
                                                {
                                                    //segunda tentativa
                                                    ipa.impressaoACBR(txbVenda.Text, posPrinter, imprimirwhats, imprimirpdf, false);
                                                }
                                                catch (ApplicationException ex)
                                                {
                                                    MessageBox.Show(ex.Message);
                                                }
                                            }


                                            // Credit-account sales add a second receipt per copy
                                            // when configured and, separately, the client
                                            // statement, both inside the copy loop.
                                            if (vendaCrediario)
                                            {
                                                if (pdImprimeDuasViasCrediario == "S")
                                                {
                                                    var res = ipa.impressaoACBR(txbVenda.Text, posPrinter, imprimirwhats, imprimirpdf, false);
                                                    if (res != "OK")
                                                        MessageBox.Show(res);
                                                }

                                                if (pdImprimeExtratoClienteVendaCrediario == "S")
                                                    ipa.impressaoExtratoClienteACBR(txbVenda.Text, posPrinter);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("Não foi possível imprimir, verifique a impressora: " + ex.Message);
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        // The page handler is attached once, before the loop, so
                                        // each Print or preview goes through
                                        // impressaoVendaPagamentos. The three fields it receives
                                        // are reset before every copy.
                                        doctoPrint.PrintPage += impressaoVendaPagamentos;
                                        for (int i = 0; i < copias; i++)
                                        {
                                            pagamentoImpressao = "";
                                            clienteImpressao = "";
                                            vencimentoImpressao = "";

                                            // In preview mode the maximized preview window is
                                            // shown modally for each copy; otherwise Print sends
                                            // the document straight to the printer named in the
                                            // INI file.
                                            if (visualizarcupom == "Sim")
                                            {
                                                previaImpressao.Document = doctoPrint;
                                                previaImpressao.WindowState = FormWindowState.Maximized;
                                                previaImpressao.ShowDialog();

                                            }
                                            else
                                            {
                                                doctoPrint.Print();
                                            }

                                            // The second crediário receipt follows the same
                                            // preview-or-print choice as the first.
                                            if (vendaCrediario)
                                            {
                                                if (pdImprimeDuasViasCrediario == "S")
                                                {
                                                    if (visualizarcupom == "Sim")
                                                    {
                                                        previaImpressao.Document = doctoPrint;
                                                        previaImpressao.WindowState = FormWindowState.Maximized;
                                                        previaImpressao.ShowDialog();

                                                    }
                                                    else
                                                    {
                                                        doctoPrint.Print();
                                                    }
                                                }
                                            }


                                        }



                                    }
                                    catch (Exception exx)
                                    {
                                        MessageBox.Show("Não foi possível imprimir, verifique a impressora: " + exx.Message);
                                    }
                                }

                            }
                        }
                    }

                    // The payment-form parameter is reset to 01 whichever printing path ran.
                    parametros.formapagamentopdv = "01"; 
                    #endregion
                    // SAT emission shows a non-modal status window. The out value is OK on
                    // success, and any other text is shown as the error before the window is
                    // hidden.
                    if (lblSAT.Text == "SAT")
                    {
                        EnviandoSAT d = new EnviandoSAT();
                        d.Show();

                        var xml = "";

                        doc.emitirSAT(parametros.CodEmpresa, codigovenda.ToString(), parametros.usuario, out xml);

                        if (xml != "OK")
                        {
                            MessageBox.Show("Ocorreu um erro ao validar a SAT! \n" + xml);
                        }
                        d.Hide();
                    }

                    if (lblSAT.Text == "NFCE")
                    {
                        try
                        {
                            EnviandoSAT d = new EnviandoSAT();
                            d.Show();

                            var xmlNfce = "";
                            var cpf = "";
                            // The CPF is asked for only when the parameter is S; otherwise the
                            // NFC-e is emitted with an empty CPF.
                            if (pdSolicitaCPFNFCE == "S")
                            {
                                CPFClientePDV cpfPDV = new CPFClientePDV("");
                                cpfPDV.ShowDialog();
                                cpf = cpfPDV.cpfCliente;

                            }
                            bool emitecontigencia = false;
                            if (chkContigencia.Checked)
                                emitecontigencia = true;
                            // Contingency comes from the checkbox, and the status window's
                            // AtualizarStatus is passed along with the sale, company and user.
                            doc.emitirNFCE(parametros.CodEmpresa, codigovenda.ToString(), parametros.usuario, cpf, false, emitecontigencia, out xmlNfce, d.AtualizarStatus);
                            try
                            {
                                // As with SAT, only the exact text OK counts as success; anything
                                // else is shown, and no DANFE is printed.
                                if (xmlNfce != "OK")
                                {
                                    MessageBox.Show("Ocorreu um erro ao validar a NFCE! \n\n" + xmlNfce);
                                }
                                else
                                {

                                    //impressao da NFCE
                                    string xmlnfce = "";

                                    // On success, the stored XML for this sale is read back from
                                    // NotaFiscalC, with the last row read winning, and used to
                                    // print the DANFE.
                                    conn.desconectar();
                                    string sql = "select XMLNFE from NotaFiscalC where CodVendaC = @CodVendaC";
                                    SqlCommand cmd1 = new SqlCommand(sql, conn.conectar());
                                    adicionaParametroSql(cmd1, "@CodVendaC", codigovenda);
                                    conn.conectar();
                                    SqlDataReader dr = cmd1.ExecuteReader();
                                    if (dr.HasRows)
                                    {
                                        while (dr.Read())
                                        {
                                            xmlnfce = dr["XMLNFE"].ToString();
                                        }
                                    }
                                    conn.desconectar(); 

                                    string nomeImpressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                                    if(impressaonfce == "I")
                                    {
                                        ACBrNFe.Config.DANFe.MostraStatus = false;
                                        ACBrNFe.LimparLista();
                                        ACBrNFe.CarregarXML(xmlnfce);
                                        ACBrNFe.Imprimir(nomeImpressora, 1, "", false);
                                    }else if(impressaonfce == "V")
                                    {
                                        ImprimirNFCE p = new ImprimirNFCE();
                                        p.ShowDialog();
                                        // imprimir is read after the modal dialog closes; false
                                        // skips the DANFE.
                                        if(p.imprimir)
                                        {
                                            ACBrNFe.Config.DANFe.MostraStatus = false;
                                            ACBrNFe.LimparLista();
                                            ACBrNFe.CarregarXML(xmlnfce);
                                            ACBrNFe.Imprimir(nomeImpressora, 1, "", false);
                                        }
                                    }
                                }

                                // On the centralized printer, the crediário client statement is
                                // printed after the NFC-e step whether or not the NFC-e validated.
                                ImpressaoACBR ipa = new ImpressaoACBR();
                                if (impressaocentralizador == "S")
                                {
                                    if (vendaCrediario)
                                    { 
                                        if (pdImprimeExtratoClienteVendaCrediario == "S")
                                            ipa.impressaoExtratoClienteACBR(txbVenda.Text, posPrinter);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors from reading the XML or printing are shown, and the
                                // status window is then hidden.
                                MessageBox.Show(ex.Message);
                            }

                            d.Hide();




                        }
                        catch (Exception ex)
                        {
                            // Errors from the status window, the CPF dialog or emitirNFCE itself
                            // are shown here.
                            MessageBox.Show("Ocorreu um erro ao emitir a NFCE/NFE! \n\n" + ex.Message);
                        }


                    }

                    if (pdImprimeFichaProduto == "S")
                    {
                        // Product sheets print last, after any fiscal document, when the parameter
                        // is S.
                        var imp = acbr.impressaoFichaACBR(txbVenda.Text, posPrinter);
                    }


                    // The processing panel is hidden and the screen cleared once the header is
                    // saved and every step above has run.
                    panelProcessando.Visible = false;
                    // LimpaTela runs only on this path, after the header update succeeded and
                    // every later step has run. The early returns leave the screen as it was.
                    LimpaTela();
                }



            }
            else
            {
                // Reached only when the item grid has no rows.
                MessageBox.Show("Nenhum produto encontrado para finalizar a venda!");

            }
        }
    }
}
