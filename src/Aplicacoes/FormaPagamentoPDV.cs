/*
 * Handles the crediário, PIX and ticket payment buttons of the point-of-sale payment form, along
 * with the menu items that switch between payment tabs. Each button validates its fields and runs
 * approval checks that may open modal dialogs: credit limit, customer and payment-method criticas,
 * overdue debt, customer password, TEF capture or a dynamic PIX QR code. It then appends a
 * Classes.PagamentoPDV entry to listaPagamento. If the amount is below the remaining sale total,
 * the entry goes to geraPagamentoParcial and the remaining total shrinks. Otherwise totalPago is
 * updated, finalizaPagamento applies the crediário surcharge and the form closes. Approval dialogs
 * report back through flags on parametros, which are reset to false before each dialog and read
 * after it closes.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using pix_payload_generator.net.Models.CobrancaModels;
using pix_payload_generator.net.Models.PayloadModels;

namespace Principal.Aplicacoes
{
    public partial class FormaPagamentoPDV
    {
        /// <summary>
        /// Registers a crediário (store credit) payment. It first runs field checks, then the
        /// due-date check. After that come, in order, the credit-limit, customer-critica,
        /// overdue-debt and payment-method approvals, and then the optional customer password. Any
        /// refused approval returns without adding a payment, so the form stays as it was and the
        /// operator can retry.
        /// </summary>
        private void btnCRD_Click(object sender, EventArgs e)
        {
            // Validation stops at the first failing check: it shows a message and moves focus to
            // the field to fix. The amount is parsed with float.Parse, so text that is not a
            // number throws instead of showing a message.
            if (txbValorPagoCRD.Text == "")
            {
                MessageBox.Show("Valor pago não pode ficar em branco", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValorPagoCRD.Focus();
            }
            else if (txbCodCliente.Text == "")
            {
                MessageBox.Show("Escolha um cliente para continuar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNomeCliente.Focus();
            }
            else if (float.Parse(txbValorPagoCRD.Text) == 0)
            {
                MessageBox.Show("Valor pago não pode ser zero", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValorPagoCRD.Focus();
            }
            else if (lblBloqueiaVendaCrediario.Text == "S")
            {
                MessageBox.Show("Cliente não autorizado para venda em crediário!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNomeCliente.Focus();
            }
            else if (float.Parse(txbValorPagoCRD.Text) > float.Parse(txbTotalVendaDIN.Text))
            {
                MessageBox.Show("Valor pago não pode ser maior que o valor da venda", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValorPagoCRD.Focus();
            }
            else
            {
                // Cleared so that a release granted in an earlier attempt cannot be read as
                // approval for this one.
                parametros.liberoucritica = false;

                // Converting today's short date back to a DateTime drops the time of day, so a due
                // date equal to today passes. Only a date strictly before today is rejected; for
                // example, yesterday's date fails.
                DateTime date1 = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                DateTime date2 = Convert.ToDateTime(dateVencimentoCrediario.Text);
                if (DateTime.Compare(Convert.ToDateTime(date1), date2) > 0)
                {
                    MessageBox.Show("Vencimento menor que a data do dia!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dateVencimentoCrediario.Focus();
                }
                else
                {
                    // This parsed amount feeds the limit check and the text of the release
                    // requests. The stored payment uses a separate decimal parse further down.
                    float valorPagoFloat = float.Parse(txbValorPagoCRD.Text);

                    #region Verificação de Limite de Crédito antes do pagamento
                    //limite Crédito
                    if (valorPagoFloat > 0)
                    {
                        // A true result leads to the over-limit path: the operator must get either
                        // an automatic release or a manual CriticaVenda release before continuing.
                        if (limite.verificaLimite(txbCodCliente.Text, codigoEmpresa.ToString(), valorPagoFloat))
                        {
                            // With automatic release enabled, a release request is recorded first
                            // and the operator waits on it. The manual dialog is shown only when
                            // the wait ends without an automatic release.
                            if (pdLiberacaoAutomatica == "S")
                            {
                                // An empty id means the request could not be recorded, and the
                                // sale stops at this step.
                                string idaguardando = lib.insereLiberacaoAutomatica("LIMITE DE CRÉDITO", codigoEmpresa, "ESTOURO DO LIMITE DO CLIENTE: " + txbNomeCliente.Text + "VALOR DA COMPRA: R$ " + valorPagoFloat.ToString("N2"), terminal, usuario);
                                if (idaguardando == "")
                                {
                                    MessageBox.Show("Não foi possível inserir a liberação automática!");
                                    return;
                                }

                                AguardandoLiberacao aguardando = new AguardandoLiberacao(idaguardando, "LIMITE DE CRÉDITO");
                                // The waiting dialog is modal, so execution resumes only after it
                                // closes. The thread then blocks for two seconds before
                                // liberouAutomaticamente and motivo are read.
                                aguardando.ShowDialog();
                                Thread.Sleep(2000);

                                if (!aguardando.liberouAutomaticamente)
                                {
                                    // A "Negado" motivo ends the attempt outright. Any other
                                    // outcome without an automatic release falls back to the
                                    // manual critica dialog.
                                    if (aguardando.motivo == "Negado")
                                    {
                                        MessageBox.Show("Liberação não permitida!");
                                        return;
                                    }

                                    // The critica is recorded with "N" before the dialog opens,
                                    // and its code is passed to CriticaVenda. The dialog is
                                    // expected to set parametros.liberoucritica to true when
                                    // released; if it stays false, the sale returns.
                                    string codcriticalimite = critica.gravaCritica("LIMITE DE CRÉDITO", usuario, "N", txbCodCliente.Text, codigoEmpresa.ToString());

                                    CriticaVenda critic = new CriticaVenda("LIMITE DE CRÉDITO", "Limite de crédito do cliente não permitido para essa venda", codcriticalimite, true,
                                        codigoEmpresa, terminal, usuario);
                                    critic.ShowDialog();

                                    if (!parametros.liberoucritica)
                                    {
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Same manual release as the fallback above, used when automatic
                                // release is switched off.
                                string codcriticalimite = critica.gravaCritica("LIMITE DE CRÉDITO", usuario, "N", txbCodCliente.Text, codigoEmpresa.ToString());

                                CriticaVenda critic = new CriticaVenda("LIMITE DE CRÉDITO", "Limite de crédito do cliente não permitido para essa venda", codcriticalimite, true,
                                    codigoEmpresa, terminal, usuario);
                                critic.ShowDialog();

                                if (!parametros.liberoucritica)
                                {
                                    return;
                                }
                            }
                        }
                    }
                    #endregion

                    #region Verificação de Crítica devendo ou não informado antes do pagamento
                    // Reset again because the limit step may have left the flag true after its own
                    // release.
                    parametros.liberoucritica = false;
                    //critica crédito
                    if (critica.verificaCriticaCliente(int.Parse(txbCodCliente.Text)) != "")
                    {
                        if (pdLiberacaoAutomatica == "S")
                        {
                            // verificaCriticaCliente returns the name of the critica attached to
                            // the customer, or an empty string when there is none. It is called
                            // again for the recorded critica and the displayed name, so all three
                            // calls must return the same name.
                            string codcritica = critica.gravaCritica(critica.verificaCriticaCliente(int.Parse(txbCodCliente.Text)), usuario, "N", txbCodCliente.Text, codigoEmpresa.ToString());
                            string nomecriticacliente = critica.verificaCriticaCliente(int.Parse(txbCodCliente.Text));
                            string idaguardando = lib.insereLiberacaoAutomatica(nomecriticacliente, codigoEmpresa, "O PEDIDO DO CLIENTE: " + txbNomeCliente.Text + "ENTROU EM CRÍTICA COM O VALOR DA COMPRA: R$ " + valorPagoFloat.ToString("N2"), terminal, usuario);

                            if (idaguardando == "")
                            {
                                MessageBox.Show("Não foi possível inserir a liberação automática!");
                                return;
                            }

                            AguardandoLiberacao aguardando = new AguardandoLiberacao(idaguardando, nomecriticacliente);
                            aguardando.ShowDialog();
                            Thread.Sleep(2000);
                            if (!aguardando.liberouAutomaticamente)
                            {
                                if (aguardando.motivo == "Negado")
                                {
                                    MessageBox.Show("Liberação não permitida!");
                                    return;
                                }


                                // The fourth argument comes from verificaCriticaLibera for this
                                // critica name, whereas the limit step always passes true.
                                CriticaVenda critic = new CriticaVenda(nomecriticacliente, "O pedido caiu um crítica de venda através da crítica: " + nomecriticacliente, codcritica, critica.verificaCriticaLibera(nomecriticacliente),
                                        codigoEmpresa, terminal, usuario);
                                critic.ShowDialog();

                                if (!parametros.liberoucritica)
                                {
                                    return;
                                }
                            }
                        }
                        else
                        {
                            string codcritica = critica.gravaCritica(critica.verificaCriticaCliente(int.Parse(txbCodCliente.Text)), usuario, "N", txbCodCliente.Text, codigoEmpresa.ToString());
                            string nomecriticacliente = critica.verificaCriticaCliente(int.Parse(txbCodCliente.Text));

                            CriticaVenda critic = new CriticaVenda(nomecriticacliente, "O pedido caiu um crítica de venda através da crítica: " + nomecriticacliente, codcritica, critica.verificaCriticaLibera(nomecriticacliente),
                                    codigoEmpresa, terminal, usuario);
                            critic.ShowDialog();

                            if (!parametros.liberoucritica)
                            {
                                return;
                            }
                        }

                    }
                    #endregion

                    #region Verificação de Invadiplência
                    //invadiplencia
                    if (inadiplencia.verificaInadiplenciaCliente(int.Parse(txbCodCliente.Text), codigoEmpresa))
                    {
                        // The overdue-debt step follows the same automatic-then-manual pattern. In
                        // the manual case, approval is read from parametros.liberouinadiplencia
                        // instead of liberoucritica.
                        if (pdLiberacaoAutomatica == "S")
                        {
                            string idaguardando = lib.insereLiberacaoAutomatica("INADIMPLÊNCIA", codigoEmpresa, "O CLIENTE: " + txbNomeCliente.Text + " ESTÁ INADIMPLÊNTE", terminal, usuario);
                            if (idaguardando == "")
                            {
                                MessageBox.Show("Não foi possível inserir a liberação automática!");
                                return;
                            }

                            AguardandoLiberacao aguardando = new AguardandoLiberacao(idaguardando, "INADIMPLÊNCIA");
                            aguardando.ShowDialog();
                            Thread.Sleep(2000);

                            if (!aguardando.liberouAutomaticamente)
                            {
                                if (aguardando.motivo == "Negado")
                                {
                                    MessageBox.Show("Liberação não permitida!");
                                    return;
                                }

                                // Reset before InadiplenciaCliente opens, so only a release given
                                // in this dialog lets the sale go on.
                                parametros.liberouinadiplencia = false;
                                InadiplenciaCliente inad = new InadiplenciaCliente(txbCodCliente.Text, txbNomeCliente.Text, codigoEmpresa, terminal, usuario);
                                inad.ShowDialog();

                                if (!parametros.liberouinadiplencia)
                                {
                                    return;
                                }
                            }
                        }
                        else
                        {
                            parametros.liberouinadiplencia = false;
                            InadiplenciaCliente inad = new InadiplenciaCliente(txbCodCliente.Text, txbNomeCliente.Text, codigoEmpresa, terminal, usuario);
                            inad.ShowDialog();

                            if (!parametros.liberouinadiplencia)
                            {
                                return;
                            }
                        }
                    }
                    #endregion

                    // The payment-method critica for "CRD" is checked last among the approvals,
                    // after all customer-specific checks have passed.
                    if (!criticaPagamento(txbCodCliente.Text, "CRD"))
                    {
                        return;
                    }


                    // Parsed again as decimal so the stored and compared amounts avoid float
                    // rounding. For example, 0,1 + 0,2 stays exactly 0,3.
                    decimal valorPago = decimal.Parse(txbValorPagoCRD.Text);

                    // When the customer-password parameter is "S", SenhaCliente must report
                    // liberado; closing it any other way cancels the payment.
                    if (pdSolicitaSenhaCliente == "S")
                    {
                        SenhaCliente sc = new SenhaCliente(int.Parse(txbCodCliente.Text));
                        sc.ShowDialog();

                        if (!sc.liberado)
                        {
                            MessageBox.Show("Senha do cliente não validada!");
                            return;
                        }
                    }

                    // Entry fields that do not apply to crediário are set to empty strings rather
                    // than left null. The due date travels in dataVencimento.
                    Classes.PagamentoPDV p = new Classes.PagamentoPDV();

                    p.tipoPagamento = "CRD";
                    // Stored as text with two decimals in the current culture's number format.
                    // finalizaPagamento parses this text back when it applies the surcharge.
                    p.valorPago = valorPago.ToString("N2");
                    p.troco = "";
                    p.cpfCheque = "";
                    p.agenciaCheque = "";
                    p.numeroCheque = "";
                    p.contaCheque = "";
                    p.nomeCheque = "";
                    p.autorizacaoCartao = "";
                    p.codCliente = txbCodCliente.Text;
                    p.nomeCliente = txbNomeCliente.Text;
                    p.codContaPIX = "";
                    p.dataVencimento = dateVencimentoCrediario.Text;
                    p.trocoPagamentoMaior = txbTrocoPagamentos.Text;
                    listaPagamento.Add(p);

                    // Choosing between a partial and a full payment: with a remaining total of
                    // 150,00, paying 100,00 registers a partial payment and leaves 50,00. Paying
                    // 150,00 finishes the sale.
                    decimal valorVenda = decimal.Parse(txbTotalVendaDIN.Text);

                    //gera pagamento antes de finalizar tudo
                    if (valorPago < valorVenda)
                    {
                        //limpa toda a forma de pagamento
                        geraPagamentoParcial(listaPagamento.Count - 1);
                        // The remaining-total box becomes the new base for the next payment's
                        // overpay checks. In the example above it now shows 50,00.
                        txbTotalVendaDIN.Text = (valorVenda - valorPago).ToString("N2");
                        atualizaTotais();

                        // Resets the due date to 30 days from now and clears the customer, so the
                        // next crediário payment must pick a customer again.
                        DateTime dia = DateTime.Now;
                        dia = dia.AddDays(30);

                        dateVencimentoCrediario.Text = dia.ToString("dd/MM/yyyy");
                        txbCodCliente.Text = "";
                        txbNomeCliente.Text = "";
                        txbValorPagoCRD.Focus();
                    }
                    else
                    {
                        // totalPago grows only on the finishing path. Partial payments are handled
                        // by geraPagamentoParcial instead.
                        totalPago += valorPago;
                        finalizouPagamento = true;
                        finalizaPagamento();
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Applies the crediário surcharge to each "CRD" entry in listaPagamento, but only when
        /// acrescimoCRD is "S" and the percentage is positive. For example, 100,00 at 5% becomes
        /// 100,00 + 5,00 = 105,00, written back as "105,00". It runs once per finishing path, just
        /// before the form closes.
        /// </summary>
        private void finalizaPagamento()
        {
            //caso seja pagamento acrescentado de valor
            if (acrescimoCRD == "S")
            {
                if (percentualAcrescimoCRD > 0)
                {
                    for (int x = 0; x < listaPagamento.Count; x++)
                    {
                        if (listaPagamento[x].tipoPagamento == "CRD")
                        {
                            decimal valorPagoAtualCRD = decimal.Parse(listaPagamento[x].valorPago);
                            decimal valorPorcentagemAoValorPagoCRD = (valorPagoAtualCRD * percentualAcrescimoCRD) / 100;
                            valorPagoAtualCRD = valorPagoAtualCRD + valorPorcentagemAoValorPagoCRD;
                            listaPagamento[x].valorPago = valorPagoAtualCRD.ToString("N2");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recalculates the PIX amount whenever the operator leaves the PIX value field.
        /// </summary>
        private void txbValorPagoPIX_Leave(object sender, EventArgs e)
        {
            calculaValorPIX();
        }

        /// <summary>
        /// Prepares the PIX tab for the chosen PIX code: it validates the amount, loads the linked
        /// bank account's PIX data and, when allowed, draws a static QR code. The picture is hidden
        /// at the start so an image from a previous selection is never left on screen.
        /// </summary>
        private void geraQRCODE()
        {
            picPIX.Visible = false;
            // With no PIX code chosen, the confirm button is disabled and the credit date falls
            // back to today.
            if (txbCodPix.Text == "")
            {
                btnPIX.Enabled = false;
                picPIX.Visible = false;
                btnPIX.Enabled = false;
                dateCreditoPIX.Text = DateTime.Now.ToShortDateString();
            }
            else
            {
                // An empty or zero amount only shows a message, leaving the button state as it
                // was.
                if (txbValorPagoPIX.Text == "")
                {
                    MessageBox.Show("Valor pago não pode estar em branco.");
                    txbValorPagoPIX.Focus();
                }
                else if (float.Parse(txbValorPagoPIX.Text) == 0)
                {
                    MessageBox.Show("Valor pago não ser zero.");
                    txbValorPagoPIX.Focus();
                }
                else
                {
                    btnPIX.Enabled = true;
                    string Valor = txbValorPagoPIX.Text;
                    // Converts the displayed amount to the dot-decimal form the payload expects.
                    // For example, "1.234,56" loses its thousands dots to become "1234,56", and
                    // the comma then becomes a dot, giving "1234.56".
                    Valor = Valor.Replace(".", "");
                    Valor = Valor.Replace(',', '.');
                    string nome = "";
                    string cidade = "";
                    string chave = "";
                    string descricao = "";
                    string tipopix = "";

                    conn.desconectar();
                    // Reads the PIX receiver name, city, key, description and type of the bank
                    // account typed in txbCodConta. Inactive accounts, where Inativo is anything
                    // but 'N', are excluded, as are accounts without a matching Cliente.CodConta
                    // row.
                    string Query = "select NomePix, CidadePIX, ChavePIX, DescricaoPIX, TipoPIX from ContaBancaria as c inner join Cliente as cli on cli.CodConta = c.codigo where c.Codigo = @codigo and isnull(c.Inativo,'N') = 'N'";
                    SqlCommand cmd = new SqlCommand(Query, conn.conectar());
                    cmd.Parameters.AddWithValue("@codigo", txbCodConta.Text);
                    conn.conectar();
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        // If several rows match, the values from the last row read are the ones
                        // kept. With no rows, every value stays an empty string.
                        while (dr.Read())
                        {
                            nome = dr["NomePIX"].ToString();
                            cidade = dr["CidadePIX"].ToString();
                            chave = dr["ChavePIX"].ToString();
                            descricao = dr["DescricaoPIX"].ToString();
                            tipopix = dr["TipoPIX"].ToString();
                        }
                    }

                    // The static QR is drawn only if all three conditions hold: the account type
                    // is not the one reserved for the dynamic flow, imprimeqrcodepix is "S", and a
                    // key exists.
                    if (tipopix != "MercadoPago")
                    {
                        if (imprimeqrcodepix == "S")
                        {
                            if (chave != "")
                            {
                                picPIX.Visible = true;

                                QRCoder.QRCodeGenerator qrGenerator = new QRCoder.QRCodeGenerator();
                                // The id argument "1" is passed through CreateStaticPayload into
                                // ToPayload. ECCLevel.Q is QRCoder's error-correction level that
                                // can recover roughly a quarter of damaged modules.
                                QRCoder.QRCodeData qrCodeData = qrGenerator.CreateQrCode(CreateStaticPayload(chave, descricao, "1", nome, cidade, Valor), QRCoder.QRCodeGenerator.ECCLevel.Q);
                                QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData);
                                // GetGraphic(20) renders each QR module as 20×20 pixels.
                                Bitmap qrCodeImage = qrCode.GetGraphic(20);

                                picPIX.Image = (Image)qrCodeImage;
                            }
                        }
                    }
                    // The credit date defaults to today whenever a valid amount was entered,
                    // whether or not a QR was drawn.
                    DateTime dataAtual = DateTime.Now;
                    dateCreditoPIX.Text = dataAtual.ToString("dd/MM/yyyy");
                    btnPIX.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Registers a PIX payment. The steps are field checks, an optional TEF capture, a
        /// credit-date check, the payment-method critica, and an optional dynamic QR charge. It
        /// then adds the entry and either continues a partial payment or finishes the sale.
        /// </summary>
        private void btnPIX_Click(object sender, EventArgs e)
        {
            if (txbValorPagoPIX.Text == "")
            {
                MessageBox.Show("Valor pago não pode ficar em branco", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValorPagoPIX.Focus();
            }
            else if (txbCodPix.Text == "")
            {
                MessageBox.Show("Escolha um pix para continuar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNomePIX.Focus();
            }
            else if (float.Parse(txbValorPagoPIX.Text) == 0)
            {
                MessageBox.Show("Valor pago não pode ser zero", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValorPagoPIX.Focus();
            }
            else
            {
                // Overpayment is blocked only when pdTrocoPIX is "N". With any other value, the
                // PIX amount may exceed the remaining total.
                if (pdTrocoPIX == "N")
                {
                    if (float.Parse(txbValorPagoPIX.Text) > float.Parse(txbTotalVendaDIN.Text))
                    {
                        MessageBox.Show("Valor pago não pode ser maior que o valor da venda", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbValorPagoPIX.Focus();
                        return;
                    }
                }

                #region ValTEF
                // These receipt and NSU values stay empty unless a TEF capture is approved, and
                // they are copied into the payment entry either way.
                string comprovanteCliente = "";
                string comprovanteEstabelecimento = "";
                string nsuHost = "";
                string nsuTEF = "";
                string bandeira = "";
                // TEF is used only when all three apply: a TEF company is configured, this
                // terminal appears in the terminal list, and the chosen PIX code appears in the
                // PIX-for-TEF list.
                if (pdEmpresaTEF != "")
                {
                    // The comma lists are split and trimmed, then matched exactly. For example,
                    // "1, 2,3" becomes {"1","2","3"}, so terminal "2" matches but "02" does not.
                    bool pdPermitidoControle = pdTerminaisUtilizaTEF.Split(',').Select(t => t.Trim()).Contains(terminal);
                    if (pdPermitidoControle)
                    {
                        bool pdPermitidoControleCliente = pdCodigoPIXTEF.Split(',').Select(t => t.Trim()).Contains(txbCodPix.Text);
                        if (pdPermitidoControleCliente)
                        {
                            // Each dynamic parameter is looked up by key for this company with an
                            // empty default. The description arguments label the parameter.
                            string paygoPontoCaptura = parametrodinamico.buscaParametroDinamico("PAYGO_PONTO_CAPTURA", codigoEmpresa, "TEF",
                                "PONTO DE CAPTURA FORNECIDO PELA PAYGO", "");
                            string paygoAmbiente = parametrodinamico.buscaParametroDinamico("PAYGO_AMBIENTE", codigoEmpresa, "TEF",
                                "ENDERECO DO AMBIENTE PAYGO", "");
                            string paygoCnpjInstalacao = parametrodinamico.buscaParametroDinamico("PAYGO_CNPJ_INSTALACAO", codigoEmpresa, "TEF",
                                "CNPJ/CODIGO DE INSTALACAO PAYGO", "");

                            // A non-blank installation CNPJ selects the PagamentoPayGoTEF form;
                            // otherwise the Classes.TEF path is used.
                            bool usaPayGoTEF = !string.IsNullOrWhiteSpace(paygoCnpjInstalacao);
                            bool pagamentoPixTEFAutorizado = false;
                            bool pagamentoPixTEFManual = false;
                            if (usaPayGoTEF)
                            {
                                // The using block disposes the TEF form after its results are
                                // copied out, so nothing reads the form once it is disposed.
                                using (PagamentoPayGoTEF FormTEF = new PagamentoPayGoTEF(paygoPontoCaptura, pdNumeroTermilanTEF, paygoAmbiente,
                                    paygoCnpjInstalacao, codigoVendaC, double.Parse(txbValorPagoPIX.Text), "PIX", txbNomePIX.Text, 1))
                                {
                                    FormTEF.ShowDialog();
                                    pagamentoPixTEFAutorizado = FormTEF.aprovada;
                                    pagamentoPixTEFManual = FormTEF.manual;
                                    if (pagamentoPixTEFAutorizado)
                                    {
                                        comprovanteCliente = FormTEF.comprovanteCliente;
                                        comprovanteEstabelecimento = FormTEF.comprovanteEstabelecimento;
                                        nsuHost = FormTEF.nsuHost;
                                        nsuTEF = FormTEF.nsuTEF;
                                        // When the TEF returns no brand, the payment is labelled
                                        // "PIX".
                                        bandeira = string.IsNullOrWhiteSpace(FormTEF.bandeira) ? "PIX" : FormTEF.bandeira;
                                    }
                                }
                            }
                            else
                            {
                                // The Classes.TEF path reports approval through the return value
                                // of geraTEF rather than through a property.
                                Classes.TEF TEF = new Classes.TEF();
                                pagamentoPixTEFAutorizado = TEF.geraTEF(pdEmpresaTEF, pdNumeroTermilanTEF, pdIPTEF, "122", codigoVendaC, double.Parse(txbValorPagoPIX.Text), "PIX", 
                                    txbNomePIX.Text, 1);
                                pagamentoPixTEFManual = TEF.manual;
                                if (pagamentoPixTEFAutorizado)
                                {
                                    comprovanteCliente = TEF.comprovanteCliente;
                                    comprovanteEstabelecimento = TEF.comprovanteEstabelecimento;
                                    nsuHost = TEF.nsuHost;
                                    nsuTEF = TEF.nsuTEF;
                                    bandeira = string.IsNullOrWhiteSpace(TEF.bandeira) ? "PIX" : TEF.bandeira;
                                }
                            }

                            // An unapproved TEF capture stops the payment, unless the TEF marked
                            // it as manual. In that case the payment continues with empty receipt
                            // and NSU fields.
                            if (!pagamentoPixTEFAutorizado)
                            {
                                if (!pagamentoPixTEFManual)
                                {
                                    txbAutorizacao.Focus();
                                    return;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Verifica Data Crédito
                // Same midnight-based comparison as the crediário due date: a credit date equal to
                // today passes, and only earlier dates are rejected.
                DateTime date1 = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                DateTime date2 = Convert.ToDateTime(dateCreditoPIX.Text);
                if (DateTime.Compare(Convert.ToDateTime(date1), date2) > 0)
                {
                    MessageBox.Show("Data Crédito menor que a data do dia!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dateCreditoPIX.Focus();
                }
                else
                {
                    string codigoPix = txbCodPix.Text;
                    string nomePix = txbNomePIX.Text;

                    #region Verificação de Crítica devendo ou não informado antes do pagamento
                    // The PIX code itself is passed as the customer code for the payment-method
                    // critica.
                    if (!criticaPagamento(codigoPix, "PIX"))
                    {
                        return;
                    }
                    #endregion
                    string idPix = "";
                    if (txbCodPix.Text != "")
                    {
                        //verifica conta Mercado Pago
                        string tipoPix = "";
                        string cpfMercadoPAgo = "";
                        string emailMercadoPago = "";
                        string tokenMercadoPago = "";
                        int codCliente = 0;

                        #region verifica conta Mercado Pago
                        // The shared parametros.idmercadopago is cleared before the PIX code's
                        // account data is read.
                        parametros.idmercadopago = "";
                        conn.desconectar();
                        // The PIX code is looked up as a Cliente row. Its TipoPIX decides whether
                        // a dynamic charge is needed, and only TipoPIX and Codigo are used in the
                        // rest of this method.
                        string Query = "SELECT Codigo, TipoPIX, EmailMercadoPago, CPFMercadoPago, TokenMercadoPago from " +
                            "Cliente where Codigo = @codigo";
                        SqlCommand cmd = new SqlCommand(Query, conn.conectar());
                        cmd.Parameters.AddWithValue("@codigo", txbCodPix.Text);
                        conn.conectar();
                        SqlDataReader dr = cmd.ExecuteReader();
                        if (dr.HasRows)
                        {
                            // With several rows the last one read wins. With none, tipoPix stays
                            // empty and codCliente stays 0, so no dynamic charge is made.
                            while (dr.Read())
                            {
                                tipoPix = dr["TipoPIX"].ToString();
                                cpfMercadoPAgo = dr["CPFMercadoPago"].ToString();
                                emailMercadoPago = dr["EmailMercadoPago"].ToString();
                                tokenMercadoPago = dr["TokenMercadoPago"].ToString().Trim();
                                codCliente = int.Parse(dr["Codigo"].ToString());
                            }
                        }

                        conn.desconectar();

                        #endregion

                        #region PIX Dinâmico
                        // A non-empty PIX type opens the dynamic QR dialog. The payment is added
                        // only if that dialog reports Pago, and its transaction id is kept in
                        // txIDPix.
                        if (tipoPix != "")
                        {
                            QRCodePixDinamico qRCodePixDinamico = new QRCodePixDinamico(txbValorPagoPIX.Text, codCliente, codigoEmpresa, false);
                            qRCodePixDinamico.ShowDialog();

                            if (!qRCodePixDinamico.Pago)
                            {
                                return;
                            }

                            idPix = qRCodePixDinamico.txIDRetorno;
                        }
                        #endregion
                    }

                    Classes.PagamentoPDV p = new Classes.PagamentoPDV();

                    p.tipoPagamento = "PIX";
                    // Unlike crediário, the PIX amount is stored exactly as typed, without
                    // reformatting.
                    p.valorPago = txbValorPagoPIX.Text;
                    p.troco = "";
                    p.cpfCheque = "";
                    p.agenciaCheque = "";
                    p.numeroCheque = "";
                    p.contaCheque = "";
                    p.nomeCheque = "";
                    p.autorizacaoCartao = "";
                    // For PIX, codCliente and nomeCliente hold the PIX code and its name, and
                    // codContaPIX holds the bank account.
                    p.codCliente = txbCodPix.Text;
                    p.nomeCliente = txbNomePIX.Text;
                    p.codContaPIX = txbCodConta.Text;
                    p.dataVencimento = dateCreditoPIX.Text;
                    p.trocoPagamentoMaior = txbTrocoPagamentos.Text;
                    p.comprovanteCartaoCliente = comprovanteCliente;
                    p.comprovanteCartaoEstabelecimento = comprovanteEstabelecimento;
                    p.NSUHost = nsuHost;
                    p.NSUTef = nsuTEF;
                    p.bandeira = bandeira;
                    p.txIDPix = idPix;
                    listaPagamento.Add(p);

                    // Same partial-versus-full split as crediário. The difference is that a PIX
                    // overpayment allowed by pdTrocoPIX also takes the finishing path.
                    decimal valorVenda = decimal.Parse(txbTotalVendaDIN.Text);
                    decimal valorPago = decimal.Parse(txbValorPagoPIX.Text);

                    //gera pagamento antes de finalizar tudo
                    if (valorPago < valorVenda)
                    {
                        //limpa toda a forma de pagamento
                        geraPagamentoParcial(listaPagamento.Count - 1);
                        txbTotalVendaDIN.Text = (valorVenda - valorPago).ToString("N2");
                        atualizaTotais();

                        // Clears the PIX code, account and credit date so the next PIX payment
                        // starts from a blank selection.
                        txbCodPix.Text = "";
                        txbNomePIX.Text = "";
                        txbCodConta.Text = "";
                        txbNomeConta.Text = "";
                        dateCreditoPIX.Text = DateTime.Now.ToShortDateString();
                        txbValorPagoPIX.Focus();
                    }
                    else
                    {
                        totalPago += valorPago;
                        finalizouPagamento = true;
                        finalizaPagamento();
                        this.Close();
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Opens the critica release dialog for a payment method when verificaCriticaPagamento
        /// returns a critica name for it. It returns true when there is no critica, or when the
        /// dialog sets parametros.liberoucritica. It returns false only when a critica exists and
        /// is not released.
        /// </summary>
        public bool criticaPagamento(string codigocliente, string pagamento)
        {
            #region Verificação de Crítica devendo ou não informado antes do pagamento
            parametros.liberoucritica = false;
            //critica crédito
            if (critica.verificaCriticaPagamento(pagamento) != "")
            {
                // The critica is recorded before the dialog opens, and the recorded code is passed
                // to CriticaVenda together with the release flag from verificaCriticaLibera.
                string codcritica = critica.gravaCritica(critica.verificaCriticaPagamento(pagamento), usuario, "N", codigocliente, codigoEmpresa.ToString());
                string nomecriticacliente = critica.verificaCriticaPagamento(pagamento);

                CriticaVenda critic = new CriticaVenda(nomecriticacliente, "O pedido caiu um crítica de venda através da crítica: " + nomecriticacliente + " da forma de pagamento: " + pagamento, codcritica, critica.verificaCriticaLibera(nomecriticacliente),
                        codigoEmpresa, terminal, usuario);
                critic.ShowDialog();

                if (!parametros.liberoucritica)
                {
                    return false;
                }

                return true;
            }
            return true;

            #endregion
        }

        /// <summary>
        /// Builds the text of a static PIX BR Code with the pix_payload_generator library. The key
        /// and description go into the charge, the amount goes into Valor.Original as text, and the
        /// name and city form the Merchant. valor must already use a dot as decimal separator, as
        /// geraQRCODE prepares it.
        /// </summary>
        public string CreateStaticPayload(string chave, string descricao, string id, string nome, string cidade, string valor)
        {
            var cobranca = new pix_payload_generator.net.Models.CobrancaModels.Cobranca(chave)
            {
                SolicitacaoPagador = descricao,
                Valor = new pix_payload_generator.net.Models.CobrancaModels.Valor()
                {
                    Original = valor
                }
            };
            // id is handed to ToPayload together with the Merchant built from the receiver name
            // and city.
            var payload = cobranca.ToPayload(id, new pix_payload_generator.net.Models.PayloadModels.Merchant(nome, cidade));

            // The returned string is what QRCoder encodes in geraQRCODE.
            var staticPayload = payload.GenerateStringToQrCode();

            return staticPayload;
        }

        private void formaPagamento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
            }

            if (e.KeyCode == Keys.Return)
            {
            }
        }

        /// <summary>
        /// Each payment-menu item switches tabs only while dgvPagamento is visible. Otherwise the
        /// click does nothing.
        /// </summary>
        private void dinheiroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvPagamento.Visible)
            {
                formaPagamento.SelectedTab = formaDinheiro;
                lblFormaPagamento.Text = "Dinheiro";
            }
        }

        private void chequeAVistaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvPagamento.Visible)
            {
                formaPagamento.SelectedTab = formaChequeVista;
                lblFormaPagamento.Text = "Cheque a Vista";
            }
        }

        private void chqueAPrazoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvPagamento.Visible)
            {
                formaPagamento.SelectedTab = formaChequePrazo;
                lblFormaPagamento.Text = "Cheque a Prazo";
            }
        }

        private void cartãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvPagamento.Visible)
            {
                formaPagamento.SelectedTab = formaCartao;
                lblFormaPagamento.Text = "Cartão";
                // Opening the card tab reloads the available cards when apresentacartoes is "S".
                if (apresentacartoes == "S") buscaCartoesDisponiveis();
            }
        }

        private void crediárioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvPagamento.Visible)
            {
                formaPagamento.SelectedTab = formaCrediario;
                lblFormaPagamento.Text = "Crediário";
            }
        }

        private void pIXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvPagamento.Visible)
            {
                formaPagamento.SelectedTab = formaPIX;
                lblFormaPagamento.Text = "PIX";
                // Opening the PIX tab reloads the available PIX codes when apresentapix is "S".
                if (apresentapix == "S") buscaPixDisponiveis();
            }
        }

        /// <summary>
        /// Registers a ticket payment. Access is checked before any field is validated, then the
        /// PIX-like sequence runs: checks, payment-method critica, entry, and then partial or
        /// finish.
        /// </summary>
        private void btnTKT_Click(object sender, EventArgs e)
        {
            #region Valida Acesso Modulo Ticket
            Classes.buscaPermissaoUsuario busca = new Classes.buscaPermissaoUsuario();
            // The logged-in user passes when permissaoUsuario returns "S". Any other result asks
            // for another user's credentials.
            if (busca.permissaoUsuario("Ticket", "MODULO", "TICKET", parametros.usuario, parametros.senhausuario, "VENDER", "ACESSAR APLICAÇÃO DE TICKET") == "S")
            {

            }
            else
            {
                // Cleared before UsuarioSenha opens, so only credentials typed in this dialog are
                // read afterwards.
                parametros.permissaousuario = "";
                parametros.permissaosenha = "";
                UsuarioSenha senha = new UsuarioSenha("VENDA TICKET");
                senha.ShowDialog();

                string nomeusuario = parametros.permissaousuario;
                string senhausuario = parametros.permissaosenha;

                // Both values still empty means the dialog was closed without credentials, and the
                // payment stops without a message.
                if (nomeusuario == "" && senhausuario == "")
                {
                    return;
                }
                else
                {
                    // Only an explicit "N" denies access. Any other result for the typed
                    // credentials lets the payment continue.
                    if (busca.permissaoUsuario("Ticket", "MODULO", "TICKET", nomeusuario, senhausuario, "VENDER", "ACESSAR APLICAÇÃO DE TICKET") == "N")
                    {
                        MessageBox.Show("Usuário não tem permissão para acessar o Ticket!");
                        return;
                    }
                }
            }
            #endregion

            if (txbValorPagoTKT.Text == "")
            {
                MessageBox.Show("Valor pago não pode ficar em branco", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValorPagoTKT.Focus();
            }
            else if (txbCodClienteTicket.Text == "")
            {
                MessageBox.Show("Escolha um cliente para continuar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNomeClienteTicket.Focus();
            }
            else if (float.Parse(txbValorPagoTKT.Text) == 0)
            {
                MessageBox.Show("Valor pago não pode ser zero", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValorPagoTKT.Focus();
            }
            else if (decimal.Parse(txbSaldoAtual.Text) < decimal.Parse(txbValorPagoTKT.Text))
            {
                // Reached when the ticket balance is below the amount, for example a balance of
                // 30,00 against 50,00. This check runs before the sale-total check.
                MessageBox.Show("Ticket não possui saldo suficiente para fechamento do pedido!");
                txbValorPagoTKT.Focus();
            }
            else if (float.Parse(txbValorPagoTKT.Text) > float.Parse(txbTotalVendaDIN.Text))
            {
                MessageBox.Show("Valor pago não pode ser maior que o valor da venda", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValorPagoTKT.Focus();
            }
            else
            {
                // Today's date without its time part becomes the entry's due date, formatted as
                // dd/MM/yyyy.
                DateTime dataAtual = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                string idCliente = txbCodClienteTicket.Text;
                string nomeCliente = txbNomeClienteTicket.Text;

                #region Verificação de Crítica devendo ou não informado antes do pagamento
                if (!criticaPagamento(idCliente, "TKT"))
                {
                    return;
                }
                #endregion

                // With pdControleTicket "T", the ticket number field is stored in numeroTicket.
                // Otherwise the customer code is stored there instead.
                if (pdControleTicket == "T")
                {
                    Classes.PagamentoPDV p = new Classes.PagamentoPDV();

                    p.tipoPagamento = "TKT";
                    p.valorPago = txbValorPagoTKT.Text;
                    p.troco = "";
                    p.cpfCheque = "";
                    p.agenciaCheque = "";
                    p.numeroCheque = "";
                    p.contaCheque = "";
                    p.nomeCheque = "";
                    p.autorizacaoCartao = "";
                    p.codCliente = txbCodClienteTicket.Text;
                    p.nomeCliente = txbNomeClienteTicket.Text;
                    p.codContaPIX = "";
                    p.numeroTicket = txbTicket.Text;
                    p.dataVencimento = dataAtual.ToString("dd/MM/yyyy");
                    p.trocoPagamentoMaior = txbTrocoPagamentos.Text;
                    listaPagamento.Add(p);
                }
                else
                {
                    Classes.PagamentoPDV p = new Classes.PagamentoPDV();

                    p.tipoPagamento = "TKT";
                    p.valorPago = txbValorPagoTKT.Text;
                    p.troco = "";
                    p.cpfCheque = "";
                    p.agenciaCheque = "";
                    p.numeroCheque = "";
                    p.contaCheque = "";
                    p.nomeCheque = "";
                    p.autorizacaoCartao = "";
                    p.codCliente = txbCodClienteTicket.Text;
                    p.nomeCliente = txbNomeClienteTicket.Text;
                    p.codContaPIX = "";
                    p.numeroTicket = txbCodClienteTicket.Text;
                    p.dataVencimento = dataAtual.ToString("dd/MM/yyyy");
                    p.trocoPagamentoMaior = txbTrocoPagamentos.Text;
                    listaPagamento.Add(p);
                }

                // With a remaining total of 80,00 and a ticket payment of 50,00, 30,00 remains and
                // the ticket fields are cleared for another ticket.
                decimal valorVenda = decimal.Parse(txbTotalVendaDIN.Text);
                decimal valorPago = decimal.Parse(txbValorPagoTKT.Text);

                //gera pagamento antes de finalizar tudo
                if (valorPago < valorVenda)
                {
                    //limpa toda a forma de pagamento
                    geraPagamentoParcial(listaPagamento.Count - 1);
                    txbTotalVendaDIN.Text = (valorVenda - valorPago).ToString("N2");
                    atualizaTotais();

                    txbTicket.Text = "";
                    // The balance resets to "0,00", so the next ticket must be looked up before
                    // the balance check can pass.
                    txbSaldoAtual.Text = "0,00";
                    txbClienteTKT.Text = "";
                    txbCPFClienteTKT.Text = "";
                    txbValorPagoTKT.Focus();
                }
                else
                {
                    // Finishing path, identical to crediário and PIX: add to totalPago, mark
                    // finished, apply the surcharge and close.
                    totalPago += valorPago;
                    finalizouPagamento = true;
                    finalizaPagamento();
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Looks up the ticket only when a number was typed, so leaving the field empty changes
        /// nothing.
        /// </summary>
        private void txbTicket_Leave(object sender, EventArgs e)
        {
            if (txbTicket.Text != "")
            {
                buscaTicket();
            }
        }
    }
}
