/*
 * Handles the send and cancel side of the electronic invoice (NF-e) form: it totals the item grid
 * into the summary labels, checks the screen before emission, and moves stock after a successful
 * emission or cancellation. Sending goes from btnEnviar_Click to criaNFE, which validates the
 * screen, saves the note, emits it through doc.emitirNFE, reloads it and calls
 * movimentaEstoque(false) on success. Cancelling goes from btnConsultarNFe_Click to cancelaNfe,
 * which builds a cancellation event, signs it with the company certificate and sends it through
 * Unimake RecepcaoEvento. On success, movimentaEstoque(true) reverses the stock. Database access
 * shares the conn wrapper and, in cancelaNfe, the form's comando object, and each step disconnects
 * before reconnecting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Windows.Forms;
using ACBrLib.Core;
using ACBrLib.NFe;
using ACBrLib.Core.DFe;
using Unimake.Business.DFe.Servicos.NFe;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Xml.NFe;
using Unimake.Security.Platform;
using System.Security.Cryptography;
using Unimake.Business.DFe.Utility;
using Unimake.Business.DFe.Security;
using TipoAmbiente = Unimake.Business.DFe.Servicos.TipoAmbiente;

namespace Principal
{
    public partial class EmissaoNFE : Form
    {
        /// <summary>
        /// Sums grid columns into the totals text boxes and labels. Each sum is formatted with "N2"
        /// and parsed back, which rounds it to two decimals. Example: column 6 sums to 100,00,
        /// other expenses are 5,00, column 27 gives 2,00 and the discount is 10,00, so
        /// valortotalnota is 97,00. Adding column 22 (3,00), column 29 (4,00) and freight 6,00
        /// gives a total label of 110,00. The decimal.Parse calls on the text boxes throw if any of
        /// them holds non-numeric text.
        /// </summary>
        private void atualizaTotais()
        {
            // Skips the whole recalculation while an item change is being calculated, so the
            // labels are not rebuilt from a half-updated grid.
            if (calculandoAlteracaoItemNFe)
            {
                return;
            }

            // A return built from an imported XML has its own totals routine, and the grid-column
            // sums below are not used for it.
            if (contextoDevolucaoXml != null)
            {
                AtualizarTotaisDevolucaoXml();
                return;
            }

            // totalprodutos is kept in a field because txbDesconto_Leave compares the discount
            // against it.
            totalprodutos = decimal.Parse(dgvProduto.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[6].Value ?? 0)).ToString("N2"));
            // The returned-IPI box is filled from column 27 first, because the note total on the
            // next lines parses it back from this text.
            txbValorIPIDevolvido.Text = dgvProduto.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[27].Value ?? 0)).ToString("N2");
            decimal icms = decimal.Parse(dgvProduto.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[6].Value ?? 0)).ToString("N2"));
            decimal icms2 = decimal.Parse(dgvProduto.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[6].Value ?? 0)).ToString("N2"));
            decimal bcicms = decimal.Parse(dgvProduto.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[19].Value ?? 0)).ToString("N2"));
            decimal valoricms = decimal.Parse(dgvProduto.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[20].Value ?? 0)).ToString("N2"));
            decimal bcicmsst = decimal.Parse(dgvProduto.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[21].Value ?? 0)).ToString("N2"));
            decimal valoricmsst = decimal.Parse(dgvProduto.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[22].Value ?? 0)).ToString("N2"));
            decimal valoripi = decimal.Parse(dgvProduto.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[29].Value ?? 0)).ToString("N2"));

            // Note subtotal: the products sum plus other expenses plus returned IPI, minus the
            // discount. ICMS ST, IPI and freight are added only when the total label is set
            // further down.
            valortotalnota = icms2 + decimal.Parse(txbOutrasDespesas.Text) + decimal.Parse(txbValorIPIDevolvido.Text) - decimal.Parse(txbDesconto.Text);
            txbTotalTributosEstaduais.Text = dgvProduto.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[23].Value ?? 0)).ToString("N2");
            txbTotalTributosNacionais.Text = dgvProduto.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[24].Value ?? 0)).ToString("N2");
            lblQntEntrada.Text = dgvProduto.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[5].Value ?? 0)).ToString("N2");
            // Counts grid rows, not quantities. The quantity sum from column 5 goes to
            // lblQntEntrada instead.
            lblQuantidade.Text = dgvProduto.RowCount.ToString();
            lblBaseICMS.Text = bcicms.ToString("N2");
            lblValorICMS.Text = valoricms.ToString("N2");
            lblBaseICMSST.Text = bcicmsst.ToString("N2");
            lblValorICMSST.Text = valoricmsst.ToString("N2");
            decimal txbfrete = decimal.Parse(txbValorFrete.Text);
            lblTotalNota.Text = (valortotalnota + valoricmsst + valoripi + txbfrete).ToString("N2");
            lblTotalProduto.Text = icms.ToString("N2");
            lblValorIPI.Text = valoripi.ToString("N2");
        }

        private void txbICMS_Leave(object sender, EventArgs e)
        {
            // The empty default "0,00" uses a comma decimal separator, so it parses under the
            // comma-decimal culture that the totals code relies on.
            if (txbICMS.Text == "") txbICMS.Text = "0,00";
        }

        private void txbICMSST_Leave(object sender, EventArgs e)
        {
            if (txbICMSST.Text == "") txbICMSST.Text = "0,00";
        }

        private void txbRedICMSST_Leave(object sender, EventArgs e)
        {
            if (txbRedICMSST.Text == "") txbRedICMSST.Text = "0,00";
        }

        private void txbIVA_Leave(object sender, EventArgs e)
        {
            if (txbIVA.Text == "") txbIVA.Text = "0,00";
        }

        private void txbIPI_Leave(object sender, EventArgs e)
        {
            if (txbIPI.Text == "") txbIPI.Text = "0,00";
        }

        private void txbOutrasDespesas_Leave(object sender, EventArgs e)
        {
            if (txbOutrasDespesas.Text == "") txbOutrasDespesas.Text = "0,00";
            // Both the note totals and the payment totals are refreshed, because the payment
            // difference depends on the new note total.
            atualizaTotais();
            atualizaTotaisPagamento();
        }

        private void txbDesconto_Leave(object sender, EventArgs e)
        {
            if (txbDesconto.Text == "") txbDesconto.Text = "0,00";
            // totalprodutos comes from the last atualizaTotais run. A discount equal to the
            // product total is also rejected: with products at 100,00, a discount of 100,00 keeps
            // focus in the box and the totals are not updated.
            if (decimal.Parse(txbDesconto.Text) >= totalprodutos)
            {
                MessageBox.Show("Desconto maior que o valor total da nota!");
                txbDesconto.Focus();
            }
            else
            {
                if (txbDesconto.Text == "") txbDesconto.Text = "0,00";
                atualizaTotais();
                atualizaTotaisPagamento();
            }
        }

        private void txbPrecoVenda_Leave(object sender, EventArgs e)
        {
            // While the item editor is being filled, Leave events would recalculate the price from
            // partly loaded fields, so they are ignored.
            if (carregandoEditorItemNFe)
            {
                return;
            }

            calculaPrecoUnitario();
        }

        private void txbQuantidade_Leave(object sender, EventArgs e)
        {
            if (carregandoEditorItemNFe)
            {
                return;
            }

            // An empty quantity becomes 1 before calculaQuantidade runs, so the calculation always
            // has a number to parse.
            if (txbQuantidade.Text == "")
                txbQuantidade.Text = "1";

            calculaQuantidade();
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            // The progress window is shown and repainted before criaNFE runs on the UI thread,
            // because the form cannot paint again until emission returns.
            Aplicacoes.ValidandoNotaFiscal valnf = new Aplicacoes.ValidandoNotaFiscal();
            valnf.Show();
            valnf.Refresh();
            criaNFE(false);
            valnf.Hide();
            // The pending-notes list is refreshed whatever criaNFE returned, including after a
            // failed or blocked emission.
            buscaNotasPendentes();
        }

        //Teste de conexão de internet
        public static bool IsConnected()
        {
            // Connectivity is judged only by whether a GET to this fixed public address returns a
            // response. Any exception, including a timeout or an HTTP error status, gives false.
            Uri uri = new Uri("https://www.google.com.br/");
            WebRequest webRequest = WebRequest.Create(uri);
            try
            {
                WebResponse webResponse = webRequest.GetResponse();
                webResponse.Close();
                webRequest = null;
                return true;
            }
            catch
            {
                webRequest = null;
                return false;
            }
        }

        /// <summary>
        /// Validates the screen, saves the note, then emits it. With previa set, the emitter can
        /// answer "PRÉVIA", which is neither shown as an error nor treated as a send. Every guard
        /// below returns early and moves focus to the field that failed, so nothing is saved or
        /// sent.
        /// </summary>
        private void criaNFE(bool previa)
        {
            if (!PodeProsseguirComNotaDuranteEdicao())
            {
                return;
            }

            try
            {
                // A payment difference other than "0,00" blocks sending, except for returns
                // (DEVOLUÇÃO), which may go out without a payment.
                if (lblDiferenca.Text != "0,00")
                {
                    if (cmbFinalidade.Text != "DEVOLUÇÃO")
                    {
                        MessageBox.Show("Deve ser inserido pelo menos um pagamento");
                        tabDados.SelectedTab = tabPagamento;
                        cmbMeioPagamento.Focus();
                        return;
                    }
                }

                // Notes that are cancelled, voided (INUTILIZADA) or already sent cannot be emitted
                // again. These checks read the status text box, not the database.
                if (txbStatusNFe.Text == "CANCELADA")
                {
                    MessageBox.Show("Não pode enviar nota cancelada!");
                    txbCodigo.Focus();
                    return;
                }

                if (txbStatusNFe.Text == "INUTILIZADA")
                {
                    MessageBox.Show("Não pode enviar nota inutlizada!");
                    txbCodigo.Focus();
                    return;
                }

                if (txbStatusNFe.Text == "ENVIADA")
                {
                    MessageBox.Show("Não pode enviar uma nota enviada!");
                    txbCodigo.Focus();
                    return;
                }

                // Returns must reference at least one original access key, so an empty reference
                // grid stops the send.
                if (cmbFinalidade.Text == "DEVOLUÇÃO")
                {
                    if (dgvChaveReferenciada.RowCount < 1)
                    {
                        MessageBox.Show("Deve ser informado pelo menos uma chave de referência!");
                        tabDados.SelectedTab = tabReferencia;
                        txbChaveReferenciada.Focus();
                        return;
                    }
                }

                if (txbEstado.Text == "")
                {
                    MessageBox.Show("Estado não pode ficar em branco!");
                    txbNomeCliente.Focus();
                    return;
                }

                if (txbCPF.Text == "")
                {
                    MessageBox.Show("CPF/CNPJ não pode ficar em branco!");
                    txbNomeCliente.Focus();
                    return;
                }

                if (txbCidade.Text == "")
                {
                    MessageBox.Show("Cidade não pode ficar em branco!");
                    txbNomeCliente.Focus();
                    return;
                }

                if (txbCEP.Text == "")
                {
                    MessageBox.Show("CEP não pode ficar em branco!");
                    txbNomeCliente.Focus();
                    return;
                }

                if (txbNumeroEndereco.Text == "")
                {
                    MessageBox.Show("Endereço não pode ficar em branco!");
                    txbNomeCliente.Focus();
                    return;
                }

                // The note is saved first because emission works from the stored record, not from
                // the screen. A note that could not be saved is not sent.
                if (!chamaGravaNota())
                    return;

                // The emitter answers "OK" on success, "PRÉVIA" for a preview, or an error message
                // otherwise. The two calls after it reload the note, and the PROCESSANDO check
                // below reads txbStatusNFe after them.
                string ret = doc.emitirNFE(parametros.CodEmpresa, txbCodigo.Text, previa, ACBrNFe, false);
                buscaNotaFiscalC(int.Parse(txbCodigo.Text));
                buscaNotaFiscalD();

                if (ret == "OK")
                {
                    // Stock moves only after an "OK" answer, so a rejected note or a preview
                    // leaves the stock untouched.
                    movimentaEstoque(false);
                    Aplicacoes.MensagemNotaEmitida msgemitida = new Aplicacoes.MensagemNotaEmitida();
                    msgemitida.ShowDialog();
                }
                else if (ret != "PRÉVIA")
                {
                    MessageBox.Show(ret);
                }

                // If the note is still marked PROCESSANDO after the first attempt, emission is
                // tried exactly once more, with the same stock and message handling, and the note
                // is reloaded again.
                if (txbStatusNFe.Text == "PROCESSANDO")
                {
                    ret = doc.emitirNFE(parametros.CodEmpresa, txbCodigo.Text, previa, ACBrNFe, false);
                    if (ret == "OK")
                    {
                        movimentaEstoque(false);
                        Aplicacoes.MensagemNotaEmitida msgemitida = new Aplicacoes.MensagemNotaEmitida();
                        msgemitida.ShowDialog();
                    }
                    else if (ret != "PRÉVIA")
                    {
                        MessageBox.Show(ret);
                    }

                    buscaNotaFiscalC(int.Parse(txbCodigo.Text));
                    buscaNotaFiscalD();
                }
            }
            catch (Unimake.Exceptions.ValidarXMLException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (CryptographicException ex)
            {
                MessageBox.Show("Ocorreu uma falha ao tentar utilizar o certificado digital para assinatura. " + "Certificado digital não foi localizado.\r\n\r\nErro: " + ex.Message);
            }
            catch (Unimake.Exceptions.CertificadoDigitalException ex)
            {
                MessageBox.Show("Ocorreu uma falha ao tentar utilizar o certificado digital. " + "Certificado digital não foi localizado.\r\n\r\nErro: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu uma falha na tentativa de envio da NFe.\r\n\r\n" + "Erro: " + ex.Message);
            }
        }
        /// <summary>
        /// Writes one stock movement per grid row, based on the note type's direction and its
        /// MovimentaEstoque flag. A missing flag reads as 'N' through isnull, and then nothing is
        /// moved. If the query returns more than one row, the last row's values are kept.
        /// </summary>
        private void movimentaEstoque(bool cancelamento)
        {
            string se = "";
            string mvt = "";
            conn.desconectar();
            string nc = "select SaidaEntrada, isnull(MovimentaEstoque, 'N') MovimentaEstoque from TipoNotaFiscal where Codigo = @codigo";
            SqlCommand cc = new SqlCommand(nc, conn.conectar());
            cc.Parameters.AddWithValue("@codigo", txbCodTipoNotaFiscal.Text);
            conn.conectar();
            SqlDataReader rc = cc.ExecuteReader();
            if (rc.HasRows)
            {
                while (rc.Read())
                {
                    se = rc["SaidaEntrada"].ToString(); mvt = rc["MovimentaEstoque"].ToString();
                }
            }
            conn.desconectar();
            if (mvt == "S")
            {
                Estoque est = new Estoque();
                for (int i = 0; i < dgvProduto.Rows.Count; i++)
                {
                    string motivomov = "Emissão da nota fiscal: " + txbCodigo.Text;
                    // On cancellation the direction is swapped, so a sale ("S") becomes an entry.
                    // After the first row, se holds "Saida" or "Entrada", which no longer matches
                    // "S" or "E", so every later row reuses that same direction.
                    if (cancelamento)
                    {
                        if (se == "S") se = "E";
                        else if (se == "E") se = "S";
                        motivomov = "Cancelamento da nota fiscal: " + txbCodigo.Text;
                    }
                    if (se == "S") se = "Saida";
                    else if (se == "E") se = "Entrada";

                    // Column 1 holds the product code and column 5 the quantity.
                    // QuantidadeEstoqueDevolucaoXml can adjust the quantity for XML-based returns
                    // before it is passed on as a float.
                    string cod = dgvProduto.Rows[i].Cells[1].Value.ToString();
                    decimal quant = decimal.Parse(dgvProduto.Rows[i].Cells[5].Value.ToString());
                    quant = QuantidadeEstoqueDevolucaoXml(dgvProduto.Rows[i], quant);
                    est.insereEstoque(cod, se, float.Parse(quant.ToString()), parametros.CodEmpresa, motivomov, parametros.usuario);
                }
            }
        }
        private TipoAmbiente buscaAmbiente()
        {
            // Only the exact text "HOMOLOGAÇÃO" selects the test environment. Any other value,
            // including an empty one, selects production.
            TipoAmbiente tpamb = 0;
            if (ambienteemitente == "HOMOLOGAÇÃO") tpamb = Unimake.Business.DFe.Servicos.TipoAmbiente.Homologacao;
            else tpamb = Unimake.Business.DFe.Servicos.TipoAmbiente.Producao;
            return tpamb;
        }
        /// <summary>
        /// Despite the handler's name, this runs the cancellation flow. The note must be loaded and
        /// marked ENVIADA, the user must confirm, and a reason must be entered in
        /// MotivoCancelamentoNFe, which leaves it in parametros.motivocancelamento.
        /// </summary>
        private void btnConsultarNFe_Click(object sender, EventArgs e)
        {
            

            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Deve ser escolhido uma nota para realizar o cancelamento");
                txbCodigo.Focus();
            }
            else if (txbStatusNFe.Text != "ENVIADA")
            {
                MessageBox.Show("A nota fiscal deve estar enviada para realizar o cancelamento!");
                txbCodigo.Focus();
            }
            else
            {
                DialogResult res = MessageBox.Show("Deseja realmente cancelar a NFe", "Nota Fiscal",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (res.ToString().ToUpper() == "YES")
                {
                    MotivoCancelamentoNFe mcancel = new MotivoCancelamentoNFe();
                    mcancel.ShowDialog();
                    // A reason that is null or empty means the reason dialog was closed without
                    // one, so nothing is sent.
                    if (parametros.motivocancelamento == "" || parametros.motivocancelamento == null) return;

                    conn.desconectar();
                    string codigoNotaFiscalC = "";
                    // Finds the NotaFiscalC record key so the linked sale can be updated after a
                    // successful cancellation. If no row matches, the key stays empty.
                    string notafiscalc = "select Codigo from NotaFiscalC where NumeroNota = @numero and CodEmp = @codemp and ModeloNota = 'NFE'";
                    SqlCommand comandofc = new SqlCommand(notafiscalc, conn.conectar());
                    comandofc.Parameters.AddWithValue("@numero", txbCodigo.Text);
                    comandofc.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());
                    conn.conectar();
                    SqlDataReader rfc = comandofc.ExecuteReader();

                    if (rfc.Read())
                    {
                        codigoNotaFiscalC = rfc["Codigo"].ToString();
                    }
                    conn.desconectar();

                    // Stock is reversed only when the authority accepted the cancellation, which
                    // cancelaNfe signals by returning true.
                    if (cancelaNfe(parametros.motivocancelamento, codigoNotaFiscalC))
                    {
                        movimentaEstoque(true);
                        DialogResult dres = MessageBox.Show("Deseja enviar a NFe por E-mail?", "Nota Fiscal",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }
        /// <summary>
        /// Sends a cancellation event for the current note number, using the stored access key
        /// (NomeArquivoXML) and authorization protocol. It returns true only when the event is
        /// accepted. An unaccepted batch status returns false with no message.
        /// </summary>
        private bool cancelaNfe(string motivo, string codigoNotaFiscalC)
        {
            string chave = "";
            conn.desconectar();
            string protocolo = "";
            string nc = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, Protocolo from NotaFiscalC where NumeroNota = @numero and CodEmp = @codemp and ModeloNota = 'NFE'";
            SqlCommand cc = new SqlCommand(nc, conn.conectar());
            cc.Parameters.AddWithValue("@numero", txbCodigo.Text);
            cc.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());
            conn.conectar();
            SqlDataReader rc = cc.ExecuteReader();
            if (rc.Read())
            {
                chave = rc["NomeArquivoXML"].ToString();
                protocolo = rc["Protocolo"].ToString();
            }
            conn.desconectar();

            // A single-event batch with sequence 1, the emitter's state code and CNPJ, the current
            // time and the environment from buscaAmbiente.
            var evento = new EnvEvento
            {
                Versao = "1.00",
                IdLote = "000000000000001",
                Evento = new List<Evento> {
                    new Evento {
                        Versao = "1.00",
                        InfEvento = new InfEvento(new DetEventoCanc
                            {
                                Versao = "1.00",
                                NProt = protocolo,
                                XJust = motivo
                            })
                    {
                        COrgao = UFEmitente(estadoEmitente),
                        ChNFe = chave,
                        CNPJ = cnpjemitente,
                        DhEvento = DateTime.Now,
                        TpEvento = Unimake.Business.DFe.Servicos.TipoEventoNFe.Cancelar,
                        NSeqEvento = 1,
                        VerEvento = "1.00",
                        TpAmb = buscaAmbiente()
                    },
                         }
                    }
            };
            try
            {
                X509Certificate2 certificado;
                string certificadoMensagemErro;
                Classes.CertificadoEmpresa certificadoEmpresa = new Classes.CertificadoEmpresa(conn);
                // The certificate comes from the company record. If it cannot be loaded, the
                // reason is shown and no event is sent.
                if (!certificadoEmpresa.Carregar(parametros.CodEmpresa,
                    out certificado,
                    out certificadoMensagemErro))
                {
                    MessageBox.Show(certificadoMensagemErro, "Certificado digital", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                var configuracao = new Configuracao
                {
                    TipoDFe = Unimake.Business.DFe.Servicos.TipoDFe.NFe,
                    CertificadoDigital = certificado
                };

                var RecepcaoEvento = new RecepcaoEvento(evento, configuracao);
                RecepcaoEvento.Executar();

                // The stored note is changed only when the batch status is 128 and the first
                // event's status is 135 or 155. Any other event status is shown with its code and
                // reason, and the method returns false.
                if (RecepcaoEvento.Result.CStat == 128)
                {
                    switch (RecepcaoEvento.Result.RetEvento[0].InfEvento.CStat)
                    {
                        case 135:
                        case 155:
                            // The processed event XML is kept so it can be stored in
                            // XMLCancelamento.
                            String validarxml = RecepcaoEvento.ProcEventoNFeResult[0].GerarXML().OuterXml;

                            try
                            {
                                conn.desconectar();
                                //Acerta o status da Nota Fiscal
                                conn.conectar();
                                // Uses the form's shared comando. Its parameters are cleared
                                // before and after, so no parameter leaks between the two updates
                                // or into other queries.
                                comando.CommandText = "update NotaFiscalC set Status = 'CANCELADA', XMLCancelamento = @xml, DataCancelamento = getdate() where NumeroNota = @numero and CodEmp = @codemp and ModeloNota = 'NFE'";
                                comando.Parameters.Clear();
                                comando.Parameters.AddWithValue("@xml", validarxml);
                                comando.Parameters.AddWithValue("@numero", txbCodigo.Text);
                                comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());
                                comando.ExecuteNonQuery();
                                comando.Parameters.Clear();
                                conn.desconectar();

                                conn.desconectar();
                                conn.conectar();
                                // Marks the sale linked through CodNotaFiscalC as cancelled as
                                // well. An empty codigoNotaFiscalC matches no sale.
                                comando.CommandText = "update VendaC set StatusSAT = 'CANCELADA' where CodNotaFiscalC = @codnotafiscalc";
                                comando.Parameters.Clear();
                                comando.Parameters.AddWithValue("@codnotafiscalc", codigoNotaFiscalC);
                                comando.ExecuteNonQuery();
                                comando.Parameters.Clear();
                                conn.desconectar();


                            }
                            catch (Exception ex)
                            {
                                // A database failure here only shows a warning. The event was
                                // already accepted, so the success message is still shown and true
                                // is returned.
                                MessageBox.Show("Não alterou o status: " + ex.Message);
                            }
                            MessageBox.Show("Nota fiscal cancelada com sucesso!");
                            // Reloads the note so the screen shows the CANCELADA status.
                            buscaNotaTudo();
                            return true;
                        default:
                            MessageBox.Show("Nota não cancelada - Motivo: " + RecepcaoEvento.Result.RetEvento[0].InfEvento.CStat + " " + RecepcaoEvento.Result.RetEvento[0].InfEvento.XMotivo);
                            break;
                    }
                }

            }
            catch (Unimake.Exceptions.ValidarXMLException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            catch (CryptographicException ex)
            {
                MessageBox.Show("Ocorreu uma falha ao tentar utilizar o certificado digital para assinatura. " + "Certificado digital não foi localizado.\r\n\r\nErro: " + ex.Message);
                return false;
            }
            catch (Unimake.Exceptions.CertificadoDigitalException ex)
            {
                MessageBox.Show("Ocorreu uma falha ao tentar utilizar o certificado digital. " + "Certificado digital não foi localizado.\r\n\r\nErro: " + ex.Message);
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu uma falha na tentativa de envio da NFe.\r\n\r\n" + "Erro: " + ex.Message);
                return false;
            }
            return false;

        }
        /// <summary>
        /// Maps a two-letter state abbreviation to the Unimake state enum. The match is exact and
        /// case-sensitive, and any unlisted or empty text leaves the enum's zero value.
        /// </summary>
        private Unimake.Business.DFe.Servicos.UFBrasil UFEmitente(string uf)
        {
            Unimake.Business.DFe.Servicos.UFBrasil codUF = 0;
            if (uf != "")
            {
                if (uf == "RO") codUF = Unimake.Business.DFe.Servicos.UFBrasil.RO;
                if (uf == "AC") codUF = Unimake.Business.DFe.Servicos.UFBrasil.AC;
                if (uf == "AM") codUF = Unimake.Business.DFe.Servicos.UFBrasil.AM;
                if (uf == "RR") codUF = Unimake.Business.DFe.Servicos.UFBrasil.RR;
                if (uf == "PA") codUF = Unimake.Business.DFe.Servicos.UFBrasil.PA;
                if (uf == "AP") codUF = Unimake.Business.DFe.Servicos.UFBrasil.AP;
                if (uf == "TO") codUF = Unimake.Business.DFe.Servicos.UFBrasil.TO;
                if (uf == "MA") codUF = Unimake.Business.DFe.Servicos.UFBrasil.MA;
                if (uf == "PI") codUF = Unimake.Business.DFe.Servicos.UFBrasil.PI;
                if (uf == "CE") codUF = Unimake.Business.DFe.Servicos.UFBrasil.CE;
                if (uf == "RN") codUF = Unimake.Business.DFe.Servicos.UFBrasil.RN;
                if (uf == "PB") codUF = Unimake.Business.DFe.Servicos.UFBrasil.PB;
                if (uf == "PE") codUF = Unimake.Business.DFe.Servicos.UFBrasil.PE;
                if (uf == "AL") codUF = Unimake.Business.DFe.Servicos.UFBrasil.AL;
                if (uf == "SE") codUF = Unimake.Business.DFe.Servicos.UFBrasil.SE;
                if (uf == "BA") codUF = Unimake.Business.DFe.Servicos.UFBrasil.BA;
                if (uf == "MG") codUF = Unimake.Business.DFe.Servicos.UFBrasil.MG;
                if (uf == "ES") codUF = Unimake.Business.DFe.Servicos.UFBrasil.ES;
                if (uf == "RJ") codUF = Unimake.Business.DFe.Servicos.UFBrasil.RJ;
                if (uf == "SP") codUF = Unimake.Business.DFe.Servicos.UFBrasil.SP;
                if (uf == "PR") codUF = Unimake.Business.DFe.Servicos.UFBrasil.PR;
                if (uf == "SC") codUF = Unimake.Business.DFe.Servicos.UFBrasil.SC;
                if (uf == "RS") codUF = Unimake.Business.DFe.Servicos.UFBrasil.RS;
                if (uf == "MS") codUF = Unimake.Business.DFe.Servicos.UFBrasil.MS;
                if (uf == "MT") codUF = Unimake.Business.DFe.Servicos.UFBrasil.MT;
                if (uf == "GO") codUF = Unimake.Business.DFe.Servicos.UFBrasil.GO;
                if (uf == "DF") codUF = Unimake.Business.DFe.Servicos.UFBrasil.DF;
            }
            return codUF;
        }

        private void buscarVendaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The code is reset first, so if the list dialog closes without a choice,
            // parametros.codigo stays 0 and the screen is left as it was.
            parametros.codigo = 0;
            ListarNotasFiscais lv = new ListarNotasFiscais(); lv.ShowDialog();
            if (parametros.codigo != 0)
            {
                // LimpaTela runs before the number is set, so the chosen code is not wiped by the
                // clear.
                LimpaTela(); txbCodigo.Text = parametros.codigo.ToString();
            }
        }

        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            // Leaving the code box loads the note header, items and status for that number through
            // buscaNotaTudo.
            buscaNotaTudo();
        }
    }
}
