/*
 * Deletes a selected sale together with the records tied to it. It also issues or reprints the
 * sale's boleto and voids the number of an unsent NFCe. The delete handler runs as one long
 * sequence on the UI thread. It checks permission and the sale's links first. It then cancels the
 * fiscal document and reverses the ticket, card and PIX payments. After that it deletes rows,
 * returns stock, adjusts the cash register, cleans up service orders and recipes, logs the
 * deletion and refreshes the grids. It relies on form state shared across the partial class, and
 * reuses the shared conn and comando objects, reconnecting around each statement.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Principal.Aplicacoes;
using Principal.Classes;
using Principal.Variaveis;

namespace Principal
{
    public partial class BuscaVendas : Form
    {
        // Método para atualizar o status no StatusStrip
        private void AtualizarStatus(string mensagem)
        {
            // Only the first StatusStrip item is set. If the strip is missing or has no items, the
            // message is dropped without error, so callers can report progress without checking
            // first.
            if (statusStrip1 != null && statusStrip1.Items.Count > 0)
            {
                statusStrip1.Items[0].Text = mensagem;
            }
        }

        /// <summary>
        /// Deletes the sale held in codigovenda. Each guard that fails shows a message and stops
        /// the handler. A TEF reversal that fails inside the payment loop also returns, before any
        /// sale, item or receivable row is deleted.
        /// </summary>
        private void excluirVendaSelecionadaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Zero means no sale is selected, and nothing else runs.
            if (codigovenda == 0)
            {
                MessageBox.Show("Selecione uma venda para continuar!");
            }
            else
            {
                // These are cleared before the prompt so that credentials left from an earlier
                // prompt are not taken as new input. UsuarioSenha's answer is read back from these
                // same shared fields after the modal dialog closes.
                parametros.permissaousuario = "";
                parametros.permissaosenha = "";

                UsuarioSenha us = new UsuarioSenha("Excluir Venda");
                us.ShowDialog();
                string usr = Principal.parametros.permissaousuario;
                string senhaPermissao = Principal.parametros.permissaosenha;

                // If both fields are still empty, the dialog was closed without input and the
                // handler quits silently. If only one field is filled, the permission lookup still
                // runs.
                if (usr == "" && senhaPermissao == "")
                    return;

                buscaPermissaoUsuario perm = new buscaPermissaoUsuario();
                // Only the exact return "N" denies the deletion. Any other string lets it
                // continue.
                string liberado = perm.permissaoUsuario("PermCancelarVenda", "PERMISSAO", "CANCELAR_VENDA", usr, senhaPermissao, "VENDAS", "PERMITE CANCELAR (EXCLUIR) DEFINITIVAMENTE UMA VENDA");
                if (liberado == "N")
                {
                    MessageBox.Show("Usuário não encontrado ou sem permissão para cancelar venda!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                AtualizarStatus("Verificando dados da venda...");
                // DoEvents lets the form repaint the new status text before the blocking database
                // calls that follow.
                Application.DoEvents();

                string terminal = "";

                conn.desconectar();
                conn.conectar();

                // Reads the three values that decide whether the sale may be deleted at all: the
                // terminal that made it, and any link to an exchange or an invoicing record.
                comando.CommandText = "select CodTrocaC, CodFaturamentoC, Terminal from VendaC where Codigo = '" + codigovenda.ToString() + "'";

                SqlDataReader dt2 = comando.ExecuteReader();

                string codtroca = "";
                string codfaturamento = "";

                // Only the first row is read. If the sale row is not found, all three values stay
                // empty, and the terminal comparison rejects the deletion unless terminalAtual is
                // also empty.
                if (dt2.HasRows)
                {
                    dt2.Read();

                    codtroca = dt2["CodTrocaC"].ToString();
                    codfaturamento = dt2["CodFaturamentoC"].ToString();
                    terminal = dt2["Terminal"].ToString();
                }

                // Only the first check that applies is reported, in this order: foreign terminal,
                // then exchange link, then invoicing link. A database null converts to an empty
                // string through ToString, so null link columns count as not linked.
                if (terminal != terminalAtual)
                {
                    AtualizarStatus("Pronto");
                    MessageBox.Show("Não é permitido cancelar a venda de outro terminal (PDV)!!!\n\nCancelar no terminal: " + terminal);
                }
                else if (codtroca != "")
                {
                    AtualizarStatus("Pronto");
                    MessageBox.Show("Não é possível excluir essa venda, ela faz parte da troca: " + codtroca);
                }
                else if (codfaturamento != "")
                {
                    AtualizarStatus("Pronto");
                    MessageBox.Show("Não é possível excluir essa venda, ela faz parte de faturamento \n\nFaturamento: " + codfaturamento + " \n\nDesfature o pedido em seguida realize a exclusão!");
                }
                else
                {
                    // DialogResult.Yes converts to "Yes", so the upper-cased text equals "YES"
                    // only when the user answers yes.
                    if (MessageBox.Show("Confirma Exclusão da Venda Selecionada?", "PDV", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
                    {
                        AtualizarStatus("Verificando movimentação bancária...");
                        Application.DoEvents();

                        MovimentacaoBancaria mv = new MovimentacaoBancaria();
                        // The sale code goes in the fifth position and the other filters are
                        // empty. A false result means the related bank movement is outside the
                        // period in which it may still be changed, so nothing is cancelled.
                        if (!mv.verificaMovimentacaoDentroPrazo("", "", parametros.CodEmpresa, "", codigovenda.ToString(), ""))
                        {
                            AtualizarStatus("Pronto");
                            MessageBox.Show("Movimentação não pode ser alterada por estar fora do prazo na movimentação bancária!!!");
                        }
                        else
                        {
                            conn.desconectar();

                            // cancelou is a form field that decides whether the cleanup below
                            // runs. For an "ENVIADA" sale the fiscal document is cancelled first.
                            // For example, tipofiscal "NFCE" with the reply "OK" ends with true,
                            // while "SAT" with any other reply ends with false and the handler
                            // does nothing more.
                            if (statusvenda == "ENVIADA")
                            {
                                if (tipofiscal == "SAT")
                                {
                                    string msgretorno = "";
                                    // The helper reports its outcome through msgretorno. Only the
                                    // exact text "OK" counts as success; anything else is shown to
                                    // the user.
                                    doc.cancelamentoSAT(codigoempresa, codigovenda.ToString(), impressaosat, out msgretorno);
                                    if (msgretorno != "OK")
                                    {
                                        MessageBox.Show("Não foi possível cancelar o SAT: " + msgretorno);
                                        cancelou = false;
                                    }
                                    else
                                        cancelou = true;
                                }
                                else
                                    cancelou = true;

                                // There is no else link to the SAT test above. An NFCE sale first
                                // gets cancelou = true from the SAT test's else branch, and this
                                // block then overwrites it with the NFCE result.
                                if (tipofiscal == "NFCE")
                                {
                                    AtualizarStatus("Cancelando NFCe...");
                                    Application.DoEvents();

                                    string msgretorno = "";
                                    doc.cancelamentoNFCE(codigoempresa, codigovenda.ToString(), impressaonfce, out msgretorno);

                                    if (msgretorno != "OK")
                                    {
                                        AtualizarStatus("Pronto");
                                        MessageBox.Show("Não foi possível cancelar a NFCE: " + msgretorno);
                                        cancelou = false;
                                    }
                                    else
                                    {
                                        cancelou = true;
                                    }
                                }

                            }
                            else if (statusvenda == "PENDENTE")
                            {
                                // For a "PENDENTE" sale the NFCE number is voided instead of
                                // cancelled. The helper's return value is not used here, so
                                // cancelou becomes true either way. Any other status needs no
                                // fiscal step and also sets it to true.
                                AtualizarStatus("Inutilizando NFCe...");
                                Application.DoEvents();

                                if (tipofiscal == "NFCE")
                                    doc.inutilizarNFCE(codigovenda.ToString(), codigoempresa);

                                cancelou = true;
                            }
                            else
                            {
                                cancelou = true;
                            }

                            // Every step from here applies to a sale whose fiscal document was
                            // cancelled, voided or never sent.
                            if (cancelou)
                            {
                                InsereLog log = new InsereLog();

                                //ESTORNA O TICKET
                                AtualizarStatus("Verificando ticket...");
                                Application.DoEvents();

                                bool tem = false; string codigoTicketD = ""; string codigoTicketC = "";
                                decimal valortic = 0;
                                // Reads all TicketD rows tied to this sale. Their values are
                                // summed, while codigoTicketD and codigoTicketC keep whatever the
                                // last row held. Example: rows of 10.00 and 5.50 give valortic
                                // 15.50, which is reversed against the last row's CodTicketC.
                                string consultaticket = "SELECT Codigo, CodTicketC, Valor, CodEmp, CodVendaC from TicketD where CodVendaC = '" + codigovenda.ToString() + "'";
                                SqlCommand cm2 = new SqlCommand(consultaticket, conn.conectar());
                                conn.conectar();
                                SqlDataReader dt9 = cm2.ExecuteReader();
                                if (dt9.HasRows)
                                {
                                    while (dt9.Read())
                                    {
                                        tem = true;
                                        codigoTicketD = dt9["Codigo"].ToString();
                                        codigoTicketC = dt9["CodTicketC"].ToString();
                                        // Each Valor is parsed in the current culture from the
                                        // text ToString produced, then added to the running total.
                                        valortic = valortic + decimal.Parse(dt9["Valor"].ToString());
                                    }
                                    conn.desconectar();
                                }

                                // One reversal row of type 'E' is inserted for the whole total. It
                                // is dated by the server's getdate() and tagged with the sale code
                                // in both CodVendaC and Observacao.
                                if (tem)
                                {
                                    AtualizarStatus("Processando estorno de ticket...");
                                    Application.DoEvents();

                                    // The amount becomes dot-decimal text without group
                                    // separators. In a culture that uses '.' for thousands and ','
                                    // for decimals, 1234.5 goes to "1.234,50", then "1234,50",
                                    // then "1234.50".
                                    string valor_ticket2 = valortic.ToString("N2");
                                    valor_ticket2 = valor_ticket2.Replace(".", "");
                                    valor_ticket2 = valor_ticket2.Replace(',', '.');

                                    conn.desconectar();
                                    conn.conectar();
                                    // comando is shared with the rest of the form, so its
                                    // parameters are cleared before and after use. Otherwise
                                    // leftover parameters would stay attached to the next
                                    // statement that reuses it.
                                    comando.Parameters.Clear();
                                    comando.CommandText = "insert into TicketD(CodTicketC, Tipo, Valor, DataHora, Usuario, CodEmp, CodVendaC, Data, Observacao) values (@codticket, 'E', @valor, getdate(), @usuario, @codemp, @codvenda, getdate(), @observacao)";
                                    comando.Parameters.AddWithValue("@codticket", codigoTicketC);
                                    comando.Parameters.AddWithValue("@valor", valor_ticket2);
                                    comando.Parameters.AddWithValue("@usuario", Principal.parametros.usuario ?? "");
                                    comando.Parameters.AddWithValue("@codemp", Principal.parametros.CodEmpresa.ToString());
                                    comando.Parameters.AddWithValue("@codvenda", codigovenda.ToString());
                                    comando.Parameters.AddWithValue("@observacao", "CANCELAMENTO DA VENDA: " + codigovenda.ToString());
                                    comando.ExecuteNonQuery();
                                    comando.Parameters.Clear();

                                    conn.desconectar();
                                }


                                //VALIDA SE TEM RECEBIMENTO EM TEF E LIBERA ESSA PARTE SE NAO TIVER
                                AtualizarStatus("Verificando pagamentos TEF...");
                                Application.DoEvents();

                                List<receberCancelaTEF> com = new List<receberCancelaTEF>();
                                conn.desconectar();

                                // Collects every receivable of the sale with the data needed to
                                // reverse card or PIX payments. That covers the NSU codes, card
                                // brand, amount, payment type and credit/debit flag, plus the
                                // sale's own date, time and user.
                                string busca = "select rec.TipoPagamento, rec.NSUHost, rec.NSUPOS, rec.Bandeira, rec.Valor, vc.DataHora, vc.Usuario, vc.Codigo, rec.DebitoCredito, rec.TipoPagamento from ContaReceber rec inner join VendaC vc on rec.CodVendaC = vc.Codigo where codvendac = '" + codigovenda.ToString() + "'";
                                SqlCommand cm = new SqlCommand(busca, conn.conectar());

                                conn.conectar();
                                SqlDataReader dt = cm.ExecuteReader();
                                if (dt.HasRows)
                                {
                                    while (dt.Read())
                                    {
                                        receberCancelaTEF rec = new receberCancelaTEF();
                                        rec.bandeira = dt["Bandeira"].ToString();
                                        // DateTime.Parse and decimal.Parse use the current
                                        // culture, the same culture that ToString used to produce
                                        // the text. The values therefore survive the round trip.
                                        rec.dataHora = DateTime.Parse(dt["DataHora"].ToString());
                                        rec.usuario = dt["Usuario"].ToString();
                                        rec.codigoVenda = dt["Codigo"].ToString();
                                        rec.valorReceber = decimal.Parse(dt["Valor"].ToString());
                                        rec.creditoDebito = dt["DebitoCredito"].ToString();
                                        rec.tipoPagamento = dt["TipoPagamento"].ToString();
                                        rec.nsuHost = dt["NSUHost"].ToString();
                                        rec.nsuPOS = dt["NSUPOS"].ToString();

                                        com.Add(rec);
                                    }
                                }
                                conn.desconectar();

                                // All the deletions, the log and the stock return below run
                                // whether or not the sale has ContaReceber rows.
                                if (cancelou)
                                {
                                    // Receivables are merged by nsuPOS so that each POS
                                    // transaction is reversed once, for the summed amount. All
                                    // other fields come from the group's first row. Example: two
                                    // rows with nsuPOS "555" for 30.00 and 20.00 become one
                                    // reversal of 50.00. All rows with an empty nsuPOS also fall
                                    // into a single group.
                                    var result = com.GroupBy(x => x.nsuPOS).Select(g => new receberCancelaTEF
                                    {
                                        bandeira = g.First().bandeira,
                                        dataHora = g.First().dataHora,
                                        usuario = g.First().usuario,
                                        codigoVenda = g.First().codigoVenda,
                                        creditoDebito = g.First().creditoDebito,
                                        tipoPagamento = g.First().tipoPagamento,
                                        nsuHost = g.First().nsuHost,
                                        nsuPOS = g.Key,
                                        valorReceber = g.Sum(x => x.valorReceber)
                                    }).ToList();

                                    for (int p = 0; p < result.Count; p++)
                                    {
                                        // Merged payments with an empty Bandeira are skipped and
                                        // get no TEF reversal.
                                        if (!string.IsNullOrEmpty(result[p].bandeira))
                                        {
                                            // The status shows the position among the merged
                                            // payments, for example "(2/3)" on the second of
                                            // three.
                                            AtualizarStatus($"Cancelando pagamento TEF ({p+1}/{result.Count})...");
                                            Application.DoEvents();
                                            
                                            //INFORMAÇÕES PARA CANCELAMENTO
                                            string dat = result[p].dataHora.ToString("yyyyMMdd");
                                            // Date and time are sent as "yyyyMMdd" and "HHmmss",
                                            // taken from the sale's DataHora rather than from the
                                            // receivable. val is the merged amount with two
                                            // decimals, written with the current culture's decimal
                                            // separator.
                                            string hora = result[p].dataHora.ToString("HHmmss");
                                            string restituic = "";
                                            string val = result[p].valorReceber.ToString("0.00");

                                            //  CANCELA NA PAYGO PRIMEIRO
                                            string enderecoAutomacaoPaygo = pd.buscaParametroDinamico("PAYGO_PONTO_CAPTURA", codigoempresa, "TEF", "PONTO DE CAPTURA FORNECIDO PELA PAYGO", "");
                                            // The three TEF settings are read again for this
                                            // company on every pass of the loop.
                                            string enderecoAmbientePaygo = pd.buscaParametroDinamico("PAYGO_AMBIENTE", codigoempresa, "TEF", "ENDERECO DO AMBIENTE PAYGO", "");
                                            string codigoInstalacaoPaygo = pd.buscaParametroDinamico("PAYGO_CNPJ_INSTALACAO", codigoempresa, "TEF", "CNPJ/CODIGO DE INSTALACAO PAYGO", "");

                                            // A non-blank installation code selects the TEFPayGo
                                            // path. Otherwise the PagamentoTEF path runs,
                                            // configured by IP_TEF and NUMERO_EMPRESA_TEF.
                                            bool paygo = !string.IsNullOrWhiteSpace(codigoInstalacaoPaygo);
                                            if (paygo)
                                            {
                                                TEFPayGo tef = new TEFPayGo();
                                                // Only the three endpoint settings are passed. On
                                                // failure, tef.mensagem is shown and the handler
                                                // returns before the remaining payments and before
                                                // any deletion.
                                                bool retornoCancelamentoPayGo = tef.CancelaPayGo(enderecoAutomacaoPaygo, enderecoAmbientePaygo, codigoInstalacaoPaygo);
                                                if (!retornoCancelamentoPayGo)
                                                {
                                                    AtualizarStatus("Pronto");
                                                    MessageBox.Show("Nao foi possivel cancelar no PayGo: " + tef.mensagem);
                                                    return;
                                                }
                                                else
                                                {
                                                    //IMPRESSÃO DOS COMPROVANTES
                                                    if (impressaocentralizador == "S")
                                                    {
                                                        // Receipts print only when impressaocentralizador is
                                                        // "S", and each copy prints only if the provider
                                                        // returned text for it.
                                                        ImpressaoACBR impress = new ImpressaoACBR();
                                                        if (!String.IsNullOrEmpty(tef.comprovanteCliente))
                                                            impress.impressaoTEF(tef.comprovanteCliente, posPrinter);

                                                        if (!String.IsNullOrEmpty(tef.comprovanteEstabelecimento))
                                                            impress.impressaoTEF(tef.comprovanteEstabelecimento, posPrinter);
                                                    }
                                                }
                                            }
                                            else // SE N SE DE PAYGO, TENTA SITEF
                                            {
                                                string ip = pd.buscaParametroDinamico("IP_TEF", codigoempresa, "TEF", "NÚMERO DO IP DO TEF FORNECIDO PELA SITEF", "");
                                                string numempr = pd.buscaParametroDinamico("NUMERO_EMPRESA_TEF", codigoempresa, "TEF", "NÚMERO DA EMPRESA FORNECIDO PELA SITEF", "");
                                                // The terminal number from the form is zero-padded
                                                // to eight digits, so "7" becomes "00000007". A
                                                // non-numeric entry makes int.Parse throw.
                                                string ter = int.Parse(txbTerminal.Text).ToString("D8");

                                                // Only the types "CRC" and "PIX" are reversed
                                                // through PagamentoTEF. A payment of any other type
                                                // that has a brand passes this loop without a
                                                // reversal call. CRC identifies the transaction by
                                                // nsuHost.
                                                if (result[p].tipoPagamento == "CRC")
                                                {
                                                    // The modal PagamentoTEF form performs the
                                                    // cancellation. Its aprovada flag is read after
                                                    // ShowDialog returns, and false stops the whole
                                                    // deletion.
                                                    PagamentoTEF func = new PagamentoTEF(double.Parse(val), null, false, null, "CANCELAMENTO", true, val, result[p].nsuHost, dat, hora, result[p].usuario, restituic, ip, numempr, ter, string.Empty, result[p].creditoDebito, 0, 0);
                                                    func.ShowDialog();

                                                    if (!func.aprovada)
                                                    {
                                                        AtualizarStatus("Pronto");
                                                        MessageBox.Show("Não foi possível cancelar o cartão, verifique!!!");
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        if (impressaocentralizador == "S")
                                                        {
                                                            AtualizarStatus("Imprimindo comprovante TEF...");
                                                            Application.DoEvents();

                                                            ImpressaoACBR impress = new ImpressaoACBR();
                                                            // Printing errors are caught and shown, so a printer
                                                            // fault does not stop the deletion once the payment
                                                            // has been reversed.
                                                            try
                                                            {
                                                                if (!String.IsNullOrEmpty(func.comprovanteCliente))
                                                                    impress.impressaoTEF(func.comprovanteCliente, posPrinter);

                                                                if (!String.IsNullOrEmpty(func.comprovanteEstabelecimento))
                                                                    impress.impressaoTEF(func.comprovanteEstabelecimento, posPrinter);
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                MessageBox.Show("Não foi possível imprimir o TEF, verifique a impressora: " + ex.Message);
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (result[p].tipoPagamento == "PIX")
                                                {
                                                    // Same flow as the CRC branch, but the transaction
                                                    // is identified by nsuPOS and a different numeric
                                                    // argument is passed.
                                                    PagamentoTEF func = new PagamentoTEF(double.Parse(val), null, false, null, "CANCELAMENTO", true, val, result[p].nsuPOS, dat, hora, result[p].usuario, restituic, ip, numempr, ter, string.Empty, result[p].creditoDebito, 123, 0);
                                                    func.ShowDialog();

                                                    if (!func.aprovada)
                                                    {
                                                        AtualizarStatus("Pronto");
                                                        MessageBox.Show("Não foi possível cancelar o cartão, verifique!!!");
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        if (impressaocentralizador == "S")
                                                        {
                                                            AtualizarStatus("Imprimindo comprovante PIX...");
                                                            Application.DoEvents();

                                                            ImpressaoACBR impress = new ImpressaoACBR();
                                                            try
                                                            {
                                                                if (!String.IsNullOrEmpty(func.comprovanteCliente))
                                                                    impress.impressaoTEF(func.comprovanteCliente, posPrinter);

                                                                if (!String.IsNullOrEmpty(func.comprovanteEstabelecimento))
                                                                    impress.impressaoTEF(func.comprovanteEstabelecimento, posPrinter);
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                MessageBox.Show("Não foi possível imprimir o TEF, verifique a impressora: " + ex.Message);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }


                                    // The cancellation voucher prints only when both
                                    // impressaocentralizador and pdImprimeCancelamnetoVenda are
                                    // "S".
                                    if (impressaocentralizador == "S")
                                    {
                                        AtualizarStatus("Imprimindo cancelamento...");
                                        Application.DoEvents();

                                        if (pdImprimeCancelamnetoVenda == "S")
                                            acbr.impressaoCancelamentoVendaACBR(codigovenda.ToString(), posPrinter);
                                    }

                                    AtualizarStatus("Gravando log de cancelamento...");
                                    Application.DoEvents();
                                    // The cancellation log is written before any row is deleted,
                                    // while the sale still exists. The terminal text must parse as
                                    // an integer.
                                    vd.gravaLogCancelamentoVenda(codigovenda.ToString(), parametros.usuario, codigoempresa, int.Parse(txbTerminal.Text));

                                    AtualizarStatus("Excluindo itens da venda...");
                                    Application.DoEvents();

                                    conn.desconectar();
                                    conn.conectar();

                                    // Item rows in VendaD are removed before the VendaC header.
                                    comando.CommandText = "delete from VendaD where CodigoVendaC = '" + codigovenda.ToString() + "'";
                                    comando.ExecuteNonQuery();

                                    conn.desconectar();

                                    AtualizarStatus("Excluindo venda...");
                                    Application.DoEvents();

                                    conn.conectar();
                                    // After this, the sale can no longer be found in VendaC.
                                    comando.CommandText = "delete from VendaC where Codigo = '" + codigovenda.ToString() + "'";
                                    comando.ExecuteNonQuery();

                                    conn.desconectar();

                                    AtualizarStatus("Atualizando movimentação bancária...");
                                    Application.DoEvents();

                                    conn.desconectar();
                                    conn.conectar();

                                    // Marks as reversed the bank movements whose TitulosBaixa text
                                    // equals the code of one of the sale's receivables. This must
                                    // run before ContaReceber is cleared below, because the
                                    // subquery finds those receivables through CodVendaC.
                                    comando.CommandText = "update MovimentacaoBancaria set Estornado = 'S' from (select Codigo from ContaReceber where CodVendaC = '" + codigovenda.ToString() + "') as receber where TitulosBaixa = CAST(receber.Codigo AS varchar)";
                                    comando.ExecuteNonQuery();

                                    conn.desconectar();

                                    AtualizarStatus("Devolvendo estoque...");
                                    Application.DoEvents();

                                    // Stock is returned after the sale rows are gone and before
                                    // the receivables are read again.
                                    InsereEstoqueExclusao();

                                    AtualizarStatus("Processando movimentação de caixa...");
                                    Application.DoEvents();

                                    List<contaReceberVenda> recvend = new List<contaReceberVenda>();
                                    conn.desconectar();
                                    // The receivables are read again because the cash-register
                                    // step needs each row's value and payment type. This read must
                                    // happen before ContaReceber is deleted below.
                                    string consulta = "select Codigo, Valor, TipoPagamento from ContaReceber where CodVendaC = '" + codigovenda.ToString() + "'";
                                    SqlCommand comandoret = new SqlCommand(consulta, conn.conectar());
                                    conn.conectar();
                                    SqlDataReader dteret = comandoret.ExecuteReader();
                                    if (dteret.HasRows)
                                    {
                                        while (dteret.Read())
                                        {
                                            contaReceberVenda rec = new contaReceberVenda();
                                            rec.Codigo = dteret["Codigo"].ToString();
                                            rec.Valor = decimal.Parse(dteret["Valor"].ToString());
                                            rec.FormaPagamento = dteret["TipoPagamento"].ToString();

                                            recvend.Add(rec);
                                        }
                                    }
                                    conn.desconectar();

                                    if (recvend.Count > 0)
                                    {
                                        for (int g = 0; g < recvend.Count; g++)
                                        {
                                            // Both caixaaberto checks run again for every
                                            // receivable, with the same sale code. If
                                            // VerificaCaiuNoCaixa is false, no register entry is
                                            // touched. If buscaStatusCaixa is true, the sale's
                                            // CaixaD entries are deleted outright. Otherwise each
                                            // "DIN" receivable gets a compensating 'RETIRADA'
                                            // entry in the register given by CodigoCaixa.
                                            if (caixaaberto.VerificaCaiuNoCaixa("CodVenda", codigovenda.ToString()))
                                            {
                                                if (caixaaberto.buscaStatusCaixa("CodVenda", codigovenda.ToString()))
                                                {
                                                    conn.desconectar();
                                                    //VERIFICA SE O CAIXA A QUAL PERTENCE A VENDA ESTÁ FECHADO PARA EFETUAR O LANÇAMENTO
                                                    conn.conectar();
                                                    comando.CommandText = "delete from CaixaD where CodVenda = '" + codigovenda.ToString() + "'";
                                                    comando.ExecuteNonQuery();
                                                    conn.desconectar();
                                                }
                                                else
                                                {
                                                    if (recvend[g].FormaPagamento == "DIN")
                                                    {
                                                        // Uses the same dot-decimal conversion as the ticket
                                                        // amount: in a comma-decimal culture, 80 goes to
                                                        // "80,00" and then "80.00".
                                                        string rec_total = recvend[g].Valor.ToString("N2");
                                                        rec_total = rec_total.Replace(".", "");
                                                        rec_total = rec_total.Replace(',', '.');

                                                        // VerificaCaixa runs before CodigoCaixa is read for
                                                        // the insert, once for every "DIN" receivable.
                                                        VerificaCaixa();
                                                        conn.desconectar();
                                                        conn.conectar();
                                                        comando.Parameters.Clear();
                                                        comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, DIN, Terminal, NomeCli, DataHora, CodVenda, Historico) VALUES (@codcaixa, 'RETIRADA', @din, @terminal, @nomecli, getdate(), @codvenda, 'CANCELAMENTO DE VENDA ANTERIOR')";
                                                        comando.Parameters.AddWithValue("@codcaixa", Convert.ToString(CodigoCaixa) ?? "");
                                                        comando.Parameters.AddWithValue("@din", rec_total);
                                                        comando.Parameters.AddWithValue("@terminal", txbTerminal.Text ?? "");
                                                        comando.Parameters.AddWithValue("@nomecli", "CANCELAMENTO VENDA CAIXA ANTERIOR, VENDA: " + codigovenda.ToString());
                                                        comando.Parameters.AddWithValue("@codvenda", codigovenda.ToString());
                                                        comando.ExecuteNonQuery();
                                                        comando.Parameters.Clear();
                                                        conn.desconectar();
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    AtualizarStatus("Excluindo contas a receber...");
                                    Application.DoEvents();

                                    //apaga os registros na contareceber
                                    conn.conectar();
                                    // Receivables are deleted only after the bank update and the
                                    // cash-register step, because both of them read these rows.
                                    comando.CommandText = "delete from ContaReceber where CodVendaC = '" + codigovenda.ToString() + "'";
                                    comando.ExecuteNonQuery();
                                    conn.desconectar();

                                    AtualizarStatus("Excluindo cashback...");
                                    Application.DoEvents();

                                    //apaga o cashback
                                    conn.conectar();
                                    // The sale's cashback rows are removed whatever payment types
                                    // the sale used.
                                    comando.CommandText = "delete from Cashback where CodVendaC = '" + codigovenda.ToString() + "'";
                                    comando.ExecuteNonQuery();
                                    conn.desconectar();

                                    // An empty codigoos skips this block. A non-empty value must
                                    // be numeric or int.Parse throws, and zero or negative codes
                                    // are ignored.
                                    if (codigoos != "")
                                    {
                                        if (int.Parse(codigoos) > 0)
                                        {
                                            AtualizarStatus("Excluindo ordem de serviço...");
                                            Application.DoEvents();

                                            conn.desconectar();
                                            conn.conectar();

                                            // The service order's child rows in OrdemServicoS and
                                            // OrdemServicoP are removed before its OrdemServicoC
                                            // header, and its receivables after that.
                                            comando.CommandText = "delete from OrdemServicoS where CodOrdemServicoC = '" + codigoos + "'";
                                            comando.ExecuteNonQuery();

                                            conn.desconectar();
                                            conn.conectar();

                                            comando.CommandText = "delete from OrdemServicoP where CodOrdemServicoC = '" + codigoos + "'";
                                            comando.ExecuteNonQuery();

                                            conn.desconectar();
                                            conn.conectar();

                                            comando.CommandText = "delete from OrdemServicoC where Codigo = '" + codigoos + "'";
                                            comando.ExecuteNonQuery();

                                            conn.desconectar();
                                            conn.conectar();

                                            // These receivables are matched by CodOrdemServicoC,
                                            // separately from the ones deleted by sale code above.
                                            comando.CommandText = "delete from ContaReceber where CodOrdemServicoC = '" + codigoos + "'";
                                            comando.ExecuteNonQuery();

                                            conn.desconectar();

                                            // The payment grid is the source here, since the
                                            // order's ContaReceber rows are already gone at this
                                            // point. Column 1 holds the payment type and column 2
                                            // the amount as displayed.
                                            for (int i = 0; i < dgvPagamentos.RowCount; i++)
                                            {
                                                if (caixaaberto.VerificaCaiuNoCaixa("CodOrdemServicoC", codigoos))
                                                {
                                                    // Follows the same rule as for the sale. If
                                                    // buscaStatusCaixa is true, the order's CaixaD
                                                    // entries are deleted; otherwise "DIN" rows get a
                                                    // 'RETIRADA' entry. Both checks repeat for every
                                                    // grid row.
                                                    if (caixaaberto.buscaStatusCaixa("CodOrdemServicoC", codigoos))
                                                    {
                                                        conn.desconectar();
                                                        //VERIFICA SE O CAIXA A QUAL PERTENCE A VENDA ESTÁ FECHADO PARA EFETUAR O LANÇAMENTO
                                                        conn.conectar();
                                                        comando.CommandText = "delete from CaixaD where CodOrdemServicoC = '" + codigoos + "'";
                                                        comando.ExecuteNonQuery();
                                                        conn.desconectar();
                                                    }
                                                    else
                                                    {
                                                        // Cells 1 and 2 must hold values, because ToString
                                                        // on a null cell value throws.
                                                        if (dgvPagamentos.Rows[i].Cells[1].Value.ToString() == "DIN")
                                                        {
                                                            // The grid text is turned into dot-decimal form, so
                                                            // "1.200,00" becomes "1200.00". This requires the
                                                            // grid to show '.' as the group separator and ',' as
                                                            // the decimal separator.
                                                            string tot_val = dgvPagamentos.Rows[i].Cells[2].Value.ToString();
                                                            tot_val = tot_val.Replace(".", "");
                                                            tot_val = tot_val.Replace(',', '.');

                                                            VerificaCaixa();
                                                            conn.desconectar();
                                                            conn.conectar();
                                                            comando.Parameters.Clear();
                                                            comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, DIN, Terminal, NomeCli, DataHora, CodVenda, Historico) VALUES (@codcaixa, 'RETIRADA', @din, @terminal, @nomecli, getdate(), @codvenda, 'CANCELAMENTO')";
                                                            comando.Parameters.AddWithValue("@codcaixa", Convert.ToString(CodigoCaixa) ?? "");
                                                            comando.Parameters.AddWithValue("@din", tot_val ?? "");
                                                            comando.Parameters.AddWithValue("@terminal", txbTerminal.Text ?? "");
                                                            comando.Parameters.AddWithValue("@nomecli", "CANCELAMENTO OS CAIXA ANTERIOR, OS: " + codigoos);
                                                            // The service-order code is stored in the CodVenda
                                                            // column of this entry.
                                                            comando.Parameters.AddWithValue("@codvenda", codigoos ?? "");
                                                            comando.ExecuteNonQuery();
                                                            comando.Parameters.Clear();
                                                            conn.desconectar();
                                                        }
                                                    }
                                                }
                                            }

                                            log.insereLog("OS", "OS", "DELETE", "DELETOU OS: " + codigoos + "VALOR: " + valortotalvenda + "DO CLIENTE: " + nomecliente);

                                        }
                                    }

                                    // Recipe cancellation runs only when the company's
                                    // PRODUZIR_RECEITA_AUTOMATICAMENTE parameter is "S".
                                    if (pd.buscaParametroDinamico("PRODUZIR_RECEITA_AUTOMATICAMENTE", codigoempresa, "RECEITA", "PRODUZIR RECEITA AUTOMATICAMENTE QUANDO O PRODUTO SAIR POR VENDAS: S=SIM, N=NÃO PADRÃO: N", "N") == "S")
                                    {
                                        AtualizarStatus("Cancelando receitas...");
                                        Application.DoEvents();

                                        for (int i = 0; i < dgvProdutos.Rows.Count; i++)
                                        {
                                            int produzir = 0;
                                            conn.desconectar();
                                            // For each product row in the grid, counts the
                                            // type-'E' stock movements recorded for this sale and
                                            // product. A count above zero marks the product for
                                            // recipe cancellation. Column 0 of dgvProdutos holds
                                            // the product code and column 2 the quantity.
                                            string consulta2 = "select count(CodProduto) Codigo from Estoque where Venda = @venda and TipoMovimento = 'E' and CodProduto = @codproduto";
                                            SqlCommand com2 = new SqlCommand(consulta2, conn.conectar());
                                            com2.Parameters.AddWithValue("@venda", codigovenda.ToString());
                                            com2.Parameters.AddWithValue("@codproduto", dgvProdutos.Rows[i].Cells[0].Value.ToString());
                                            conn.conectar();
                                            SqlDataReader dt3 = com2.ExecuteReader();
                                            if (dt3.HasRows)
                                            {
                                                while (dt3.Read())
                                                {
                                                    produzir = int.Parse(dt3["Codigo"].ToString());
                                                }
                                            }
                                            conn.desconectar();

                                            if (produzir > 0)
                                            {

                                                int idreceita = 0;

                                                //se a receita está cadastrada para o produto
                                                conn.desconectar();
                                                // Looks for an active recipe for the product in this
                                                // company. If several match, the last Codigo read
                                                // wins. Zero means no recipe, and nothing is
                                                // cancelled.
                                                string consulta1 = "select Codigo from Receitac where Inativo = 'N' and CodProduto = @codproduto and CodEmp = @codemp";
                                                SqlCommand com3 = new SqlCommand(consulta1, conn.conectar());
                                                com3.Parameters.AddWithValue("@codproduto", dgvProdutos.Rows[i].Cells[0].Value.ToString());
                                                com3.Parameters.AddWithValue("@codemp", codigoempresa.ToString());
                                                conn.conectar();
                                                SqlDataReader dt4 = com3.ExecuteReader();

                                                if (dt4.HasRows)
                                                {
                                                    while (dt4.Read())
                                                    {
                                                        idreceita = int.Parse(dt4["Codigo"].ToString());
                                                    }
                                                }

                                                conn.desconectar();

                                                if (idreceita != 0)
                                                {
                                                    decimal qtd = decimal.Parse(dgvProdutos.Rows[i].Cells[2].Value.ToString());
                                                    Receita rec = new Receita();
                                                    // The grid quantity is parsed as decimal in the
                                                    // current culture and passed to cancelarReceita as a
                                                    // float.
                                                    string prod = rec.cancelarReceita(idreceita, codigoempresa, float.Parse(qtd.ToString()), dgvProdutos.Rows[i].Cells[0].Value.ToString());
                                                }
                                            }
                                        }
                                    }

                                    // The sale log is written last, after all deletions, using the
                                    // value and client name the form still holds.
                                    log.insereLog("VENDAS", "VENDAS", "DELETE", "DELETOU VENDA: " + codigovenda.ToString() + "VALOR: " + valortotalvenda + "DO CLIENTE: " + nomecliente);

                                    AtualizarStatus("Atualizando lista de vendas...");
                                    Application.DoEvents();

                                    // The sale list is reloaded, and the product and payment grids
                                    // are reloaded for the deleted sale code.
                                    chamaBuscaVenda();
                                    buscaProdutos(codigovenda);
                                    buscaReceber(codigovenda, codigoos);

                                    AtualizarStatus("Venda excluída com sucesso!");
                                    Application.DoEvents();
                                    // Sleep blocks the UI thread for two seconds so the success
                                    // text stays visible, then the status is cleared.
                                    Thread.Sleep(2000);
                                    AtualizarStatus("");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the boleto dialog only if pdEmiteBoletoVenda is "S" and at least one payment row
        /// has "CRD" in column 1. With the parameter set to anything else, the click does nothing.
        /// </summary>
        private void emitirBoletoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pdEmiteBoletoVenda == "S")
            {
                bool tem = false;
                for (int i = 0; i < dgvPagamentos.Rows.Count; i++)
                {
                    if (dgvPagamentos.Rows[i].Cells[1].Value.ToString() == "CRD")
                        tem = true;
                }

                if (tem)
                {
                    EmissaoBoleto eb = new EmissaoBoleto(codigovenda.ToString(), codigoempresa, "");
                    eb.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Não foi encontrado títulos em crediário para emissão do boleto");
                }
            }
        }

        private void reimprimirBoletoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pdEmiteBoletoVenda == "S")
            {
                // The helper returns "OK" on success. Any other text is treated as the error and
                // shown.
                string retBoleto = boleto.imprimirBoletoVenda(codigovenda.ToString(), codigoempresa, "");

                if (retBoleto != "OK")
                    MessageBox.Show(retBoleto);
            }
        }

        /// <summary>
        /// Voids the NFCe number of a sale that was not sent. The guards run in order: a sale must
        /// be selected, it must not be "ENVIADA", and its fiscal type must be "NFCE".
        /// </summary>
        private void inutilizarNFCeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (codigovenda == 0)
            {
                MessageBox.Show("Selecione uma venda para continuar!");
            }
            else
            {
                if (statusvenda == "ENVIADA")
                {
                    MessageBox.Show("Venda já enviada, não é possível inutilizar!");
                    return;
                }

                if (tipofiscal == "NFCE")
                {
                    if (MessageBox.Show("Deseja realmente inutilizar a NFCe selecionada?\n\nEsta opção é irreverssível e a numeração não poderá ser utilizada!", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
                    {
                        // EnviandoSAT is shown non-modally as a waiting window while
                        // inutilizarNFCE runs, then hidden. The sale list is reloaded whether or
                        // not the call returned "OK".
                        EnviandoSAT es = new EnviandoSAT();

                        es.Show();

                        string retorno = "";

                        retorno = doc.inutilizarNFCE(codigovenda.ToString(), codigoempresa);

                        if (retorno != "OK")
                        {
                            MessageBox.Show("Ocorreu um erro ao inutilizar a NFCe! \n" + retorno);
                        }

                        es.Hide();
                        chamaBuscaVenda();
                    }
                }
                else
                {
                    MessageBox.Show("Não pode inutilizar NFCe de venda que gerou SAT");
                }
            }
        }
    }
}
