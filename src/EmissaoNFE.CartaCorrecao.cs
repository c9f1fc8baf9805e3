/*
 * Handles a group of events on the NF-e emission form: printing the DANFE and correction-letter
 * events, voiding number ranges at SEFAZ, e-mailing documents, and keeping the payment and
 * referenced-key grids up to date. Most print and e-mail actions look up the note's row in
 * NotaFiscalC by number, company code and model 'NFE', read the stored XML, and pass it to either
 * the ACBr component or Unidanfe, chosen by pdTipoImpessaoDanfe. Voiding builds an Unimake InutNFe
 * request, sends it with the company certificate, and marks every number in the range as
 * INUTILIZADA when the reply status is 102. Payment rows, the total labels and the counters
 * codigopagamento and indice are form state, and atualizaTotaisPagamento is re-run after each
 * change so the difference label stays current. Several modal dialogs hand their results back
 * through the shared parametros object, which is read as soon as ShowDialog returns.
 */
using ACBrLib.NFe;
using iTextSharp.text.pdf;
using MetroFramework.Controls;
using MetroFramework.Forms;
using Principal.Aplicacoes;
using Principal.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.IO.Compression;
using System.Management;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Utility;
using Unimake.Business.DFe.Xml.CTe;
using Unimake.Business.DFe.Xml.MDFe;
using Unimake.Business.DFe.Xml.NFe;
using Unimake.Unidanfe;
using Unimake.Unidanfe.Configurations;

namespace Principal
{
    public partial class EmissaoNFE : Form
    {
        /// <summary>
        /// Prints the DANFE for the note whose number is in txbCodigo. Notes that have not been
        /// looked up and voided notes are rejected before any dialog or query runs. The status text
        /// then picks one of three print paths: pending or processing, cancelled, or anything else.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                if (txbCodigo.Text == "")
                {
                    MessageBox.Show("Deve ser buscado uma nota para realizar a impressão!");
                    return;
                }
                if (txbStatusNFe.Text == "INUTILIZADA")
                {
                    MessageBox.Show("Não é possível imprimir uma nota inutilizada!");
                    return;
                }

                // The orientation setting is read from the ini file only after this modal dialog
                // closes, so it reflects whatever value is stored at that point.
                ImpressaoDANFE impressao = new ImpressaoDANFE();
                impressao.ShowDialog();
                string impressaoDanfe = ini.IniReadValue("IMPRESSAO", "IMPRESSAODANFE");

                string numeroxml = "";
                string dataemissao = "";
                string XmlString = "";
                string XmlStringCancelamento = "";

                // The shared connection is closed first and then reopened through conectar for
                // this command. The same pattern is used by every lookup in this file.
                conn.desconectar();
                // isnull turns a missing file name into 0, so a NULL NomeArquivoXML reads back as
                // "0". The check below treats that the same as an empty name.
                string sql = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, DataEmissao, XMLNFE, XMLCancelamento from NotaFiscalC where NumeroNota = @numeronota and CodEmp = @codemp and ModeloNota = 'NFE'";
                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                cmd.Parameters.AddWithValue("@numeronota", txbCodigo.Text);
                cmd.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());
                conn.conectar();
                SqlDataReader registro = cmd.ExecuteReader();
                if (registro.Read())
                {
                    dataemissao = registro["DataEmissao"].ToString();
                    numeroxml = registro["NomeArquivoXML"].ToString();
                    XmlString = registro["XMLNFE"].ToString();
                    XmlStringCancelamento = registro["XMLCancelamento"].ToString();
                }
                conn.desconectar();
                // If no row matched, all four strings stay empty, so a number that is not found
                // gives the same "XML not generated" message as a note without XML.
                if (numeroxml == "0" || numeroxml == "")
                {
                    MessageBox.Show("XML não foi gerado para essa nota!");
                    return;
                }
                else
                {
                    // Only RETRATO and PAISAGEM change the ACBr layout. Any other value leaves
                    // whatever TipoDANFE the component already had. The raw value is still passed
                    // to Unidanfe as its Configuracao.
                    if (impressaoDanfe == "RETRATO")
                    {
                        ACBrNFe.Config.DANFe.TipoDANFE = ACBrLib.Core.NFe.TipoDANFE.tiRetrato;
                    }
                    else if (impressaoDanfe == "PAISAGEM")
                    {
                        ACBrNFe.Config.DANFe.TipoDANFE = ACBrLib.Core.NFe.TipoDANFE.tiPaisagem;
                    }
                    

                    if (txbStatusNFe.Text == "PENDENTE" || txbStatusNFe.Text == "PROCESSANDO")
                    {
                        // "A" sends printing through ACBr, and any other value uses Unidanfe.
                        // ACBr's note list is cleared first, so only this note's XML is loaded and
                        // previewed.
                        if (this.pdTipoImpessaoDanfe == "A")
                        {
                            try
                            {
                                ACBrNFe.LimparLista();
                                ACBrNFe.CarregarXML(XmlString);
                                ACBrNFe.Imprimir(bMostrarPreview: true);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // The XML content itself, not a file path, is handed to Unidanfe. It
                            // is opened for viewing only, with printing and e-mail turned off.
                            UnidanfeConfiguration configuration = new UnidanfeConfiguration
                            {
                                Arquivo = XmlString,
                                Visualizar = true,
                                Imprimir = false,
                                EnviaEmail = false,
                                Configuracao = impressaoDanfe
                            };
                            UnidanfeServices.Execute(configuration);
                        }
                    }

                    else if (txbStatusNFe.Text == "CANCELADA")
                    {
                        if (this.pdTipoImpessaoDanfe == "A")
                        {
                            try
                            {
                                // For a cancelled note, ACBr prints the cancellation event against
                                // the note XML. If either XML is empty, the method returns without
                                // printing and without showing a message.
                                ACBrNFe.LimparListaEventos();
                                var eventoXml = XmlStringCancelamento;
                                if (string.IsNullOrEmpty(eventoXml)) return;
                                var notaXml = XmlString;
                                if (string.IsNullOrEmpty(notaXml)) return;
                                ACBrNFe.ImprimirEvento(notaXml, eventoXml);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Unidanfe is given the note XML with Cancelada set, rather than the
                            // cancellation event XML used on the ACBr path.
                            UnidanfeConfiguration configuration = new UnidanfeConfiguration
                            {
                                Arquivo = XmlString,
                                Visualizar = true,
                                Cancelada = true,
                                Imprimir = false,
                                EnviaEmail = false,
                                Configuracao = impressaoDanfe
                            };
                            UnidanfeServices.Execute(configuration);
                        }
                    }
                    else
                    {
                        
                        if (this.pdTipoImpessaoDanfe == "A")
                        {
                            try
                            {
                                ACBrNFe.LimparLista();
                                ACBrNFe.CarregarXML(XmlString);
                                ACBrNFe.Imprimir(bMostrarPreview: true);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // This is the only Unidanfe call in this method that passes the
                            // company logo path.
                            UnidanfeConfiguration configuration = new UnidanfeConfiguration
                            {
                                Arquivo = XmlString,
                                Visualizar = true,
                                Imprimir = false,
                                EnviaEmail = false,
                                Configuracao = impressaoDanfe,
                                Logotipo = caminhologo
                            };
                            UnidanfeServices.Execute(configuration);
                        }
                    }                    
                }

            }
            catch (Exception errImpressao)
            {
                // Any failure not caught by the inner handlers, including database errors, ends up
                // here as a plain message box.
                MessageBox.Show(errImpressao.Message);
            }
        }

        /// <summary>
        /// Asks SEFAZ to void NF-e numbers numeroinicial through numerofinal, inclusive, for the
        /// emitter's series. On status 102 it marks each number in the range as INUTILIZADA in
        /// NotaFiscalC. Any other status code falls through the switch with no message and no
        /// database change.
        /// </summary>
        private void inutilizarNota(int numeroinicial, int numerofinal, string justificativa)
        {
            try
            {
                // The shared command gets its connection here and is reused for every per-number
                // update in the loop below.
                comando.Connection = conn.conectar();

                // Ano is the two-digit current year, so a request sent in 2025 carries "25". The
                // environment, UF code and series come from form state and helpers.
                var inu = new InutNFe()
                {
                    Versao = "4.00",
                    InfInut = new InutNFeInfInut()
                    {
                        Ano = DateTime.Now.ToString("yy"),
                        CNPJ = cnpjemitente,
                        CUF = UFEmitente(estadoEmitente),
                        Mod = Unimake.Business.DFe.Servicos.ModeloDFe.NFe,
                        NNFIni = numeroinicial,
                        NNFFin = numerofinal,
                        Serie = serieemitente,
                        TpAmb = buscaAmbiente(),
                        XJust = justificativa
                    }
                };
                CertificadoEmpresa certificadoEmpresa = new CertificadoEmpresa(conn);
                X509Certificate2 cert;
                string certMensagem;
                // If the certificate cannot be loaded, the loader's message is shown and nothing
                // is sent to SEFAZ.
                if (!certificadoEmpresa.Carregar(parametros.CodEmpresa, out cert, out certMensagem))
                {
                    MessageBox.Show(certMensagem, "Certificado digital", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                var configuracao = new Configuracao()
                {
                    TipoDFe = Unimake.Business.DFe.Servicos.TipoDFe.NFe,
                    CertificadoDigital = cert
                };
                var inutilizacao = new Unimake.Business.DFe.Servicos.NFe.Inutilizacao(inu, configuracao);
                inutilizacao.Executar();

                switch (inutilizacao.Result.InfInut.CStat)
                {
                    case 102:
                        // Each number gets its own update. For example, the range 10 to 12 runs
                        // three updates, for notes "10", "11" and "12". A failure stops the loop
                        // and shows the error, but numbers already updated stay marked, and the
                        // success message is skipped.
                        for (int i = numeroinicial; i <= numerofinal; i++)
                        {
                            try
                            {
                                conn.conectar();
                                // Parameters are cleared on each pass because the same command
                                // object is reused. Without this, AddWithValue would add duplicate
                                // parameter names.
                                comando.Parameters.Clear();
                                comando.CommandText = "update NotaFiscalC set Status = 'INUTILIZADA' where ModeloNota = 'NFE' and NumeroNota = @numeronota and CodEmp = @codemp";
                                comando.Parameters.AddWithValue("@numeronota", i.ToString());
                                comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());
                                comando.ExecuteNonQuery();
                                conn.desconectar();
                            }
                            catch (Exception errInutilizacao)
                            {
                                MessageBox.Show(errInutilizacao.Message);
                                return;
                            }
                        }
                        MessageBox.Show("Numeração inutilizada com sucesso!!!", "Inutilização", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Double-clicking a product row opens the item options for that row.
        /// </summary>
        private void dgvProduto_DoubleClick(object sender, EventArgs e)
        {
            AbrirOpcoesItemNFe();
        }

        /// <summary>
        /// Copies the product's NCM and its CEST from the NCM table into the grid row whose first
        /// cell matches parametros.itencancelar. The product code comes from parametros.codigo.
        /// </summary>
        private void AtualizarCadastroItemPeloFluxoOriginal()
        {
            string sqlnc = "";
            string sqlcest = "";

            conn.desconectar();
            // This is an inner join, so a product whose NCM has no row in the NCM table returns
            // nothing, and both values stay empty strings.
            string sqlSelectprod = "select isnull(a.NCM,'') as NCM, isnull(b.CEST,'') as CEST from produto as a inner join NCM as b on a.NCM = b.NCM where a.Codigo = @codigo";
            SqlCommand comandoselectprod = new SqlCommand(sqlSelectprod, conn.conectar());
            comandoselectprod.Parameters.AddWithValue("@codigo", parametros.codigo.ToString());
            conn.conectar();
            SqlDataReader registrocodigootrpof = comandoselectprod.ExecuteReader();
            if (registrocodigootrpof.Read())
            {
                sqlnc = registrocodigootrpof["NCM"].ToString();
                sqlcest = registrocodigootrpof["CEST"].ToString();
            }
            conn.desconectar();

            // Every row with a matching item code is updated, not just the first one. Column 16
            // holds the NCM and column 25 holds the CEST.
            for (int ii = 0; ii < dgvProduto.Rows.Count; ii++)
            {
                if (dgvProduto.Rows[ii].Cells[0].Value.ToString() == parametros.itencancelar.ToString())
                {
                    dgvProduto.Rows[ii].Cells[16].Value = sqlnc;
                    dgvProduto.Rows[ii].Cells[25].Value = sqlcest;
                }
            }
        }
        /// <summary>
        /// Adds one row to the payment grid from the payment inputs. The grid columns are code,
        /// method, indicator, value and due date.
        /// </summary>
        private void btnInserirPagamento_Click(object sender, EventArgs e)
        {
            if(dgvProduto.RowCount < 1)
            {
                MessageBox.Show("Não existem produtos nessa NFe, verifique!");
            }
            else
            {
                string indicadorPagamento = cmbIndPagamento.Text;
                // The value is checked only for real payment methods. With "Sem Pagamento", the
                // indicator column is forced to the same text, and the value is whatever the
                // method combo filled in.
                if (cmbMeioPagamento.Text != "Sem Pagamento")
                {
                    if (txbValorPagamento.Text == "")
                    {
                        MessageBox.Show("Valor está em braco, verifique!");
                        txbValorPagamento.Focus();
                        return;
                    }
                    decimal valorDigitado;
                    // TryParse uses the current culture, so in a pt-BR setting "150,50" is
                    // accepted as 150.50.
                    if (!decimal.TryParse(txbValorPagamento.Text, out valorDigitado))
                    {
                        MessageBox.Show("Valor inválido, verifique!");
                        txbValorPagamento.Focus();
                        return;
                    }
                }
                else
                {
                    indicadorPagamento = "Sem Pagamento";
                }

                // The sequence moves forward before the Prazo date check. When the grid is empty,
                // it is reset to 1 just below, whatever value it had.
                codigopagamento = codigopagamento + 1;
                if (cmbIndPagamento.Text == "Prazo")
                {
                    DateTime dataHoje = System.DateTime.Today;
                    DateTime dataEntrada = DateTime.Parse(datePagamento.Text);
                    // For a deferred payment, the due date must be strictly after today. A date
                    // equal to today is rejected.
                    if (dataEntrada <= dataHoje)
                    {
                        MessageBox.Show("Quando escolhido o Ind Pagamento como Prazo, a data de vencimento deve ser maior que a data do dia!");
                        datePagamento.Focus();
                        return;
                    }
                }

                if(dgvPagamento.Rows.Count == 0)
                    codigopagamento = 1;

                dgvPagamento.Rows.Add(codigopagamento, cmbMeioPagamento.Text, indicadorPagamento, txbValorPagamento.Text, datePagamento.Text);
                dgvPagamento.ClearSelection();
                // Scrolls to the newly added last row. The inputs are then reset to their
                // defaults, ready for the next entry.
                dgvPagamento.FirstDisplayedScrollingRowIndex = dgvPagamento.RowCount - 1;
                txbValorPagamento.Text = "";
                datePagamento.Text = DateTime.Now.ToShortDateString();
                cmbMeioPagamento.SelectedIndex = 0;
                cmbIndPagamento.SelectedIndex = 0;
                cmbMeioPagamento.Focus();
                atualizaTotaisPagamento();
            }
        }

        /// <summary>
        /// Copies the note total onto the payment tab, sums the value column of every payment row
        /// into lblTotalPagamento, and shows the note total minus that sum as the difference. For
        /// example, a total of 100,00 with payments of 60,00 and 40,00 gives 0,00. It does nothing
        /// while an item edit is being recalculated.
        /// </summary>
        private void atualizaTotaisPagamento()
        {
            if (calculandoAlteracaoItemNFe) return;

            lblTotalNotaPagamento.Text = this.lblTotalNota.Text;
            // A null value cell counts as zero. The N2 text is parsed back by decimal.Parse below,
            // which relies on the same culture for formatting and parsing.
            lblTotalPagamento.Text = dgvPagamento.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[3].Value ?? 0)).ToString("N2");
            decimal diferenca = decimal.Parse(lblTotalNotaPagamento.Text) - decimal.Parse(lblTotalPagamento.Text);
            lblDiferenca.Text = diferenca.ToString("N2");
        }

        private void tabPagamento_Click(object sender, EventArgs e)
        {
            atualizaTotaisPagamento();
        }

        private void btnEnviarEmail_Click(object sender, EventArgs e)
        {
            enviarEmailNFe();
        }
        /// <summary>
        /// E-mails the DANFE of the current note through doc.enviarEmailDanfe. That call returns an
        /// empty string on success and an error text otherwise. The progress window is shown before
        /// validation, so each early return hides it again.
        /// </summary>
        private void enviarEmailNFe()
        {
            EnviandoMensagem mensagem = new EnviandoMensagem("EMAIL");
            mensagem.Show();
            if(txbCodigo.Text == "0" || txbCodigo.Text == "")
            {
                MessageBox.Show("Deve ser escolhido uma nota para enviar o E-mail!");
                txbCodigo.Focus();
                mensagem.Hide();
                return;
            }
            // Only notes that have already been sent out may be e-mailed. Pending, processing and
            // voided notes are turned away.
            if(txbStatusNFe.Text == "PENDENTE" || txbStatusNFe.Text == "PROCESSANDO" || txbStatusNFe.Text == "INUTILIZADA")
            {
                MessageBox.Show("Deve enviado a nota para depois enviar o e-mail");
                mensagem.Hide();
                return;
            }
            string retorno = doc.enviarEmailDanfe(txbCodigo.Text, parametros.CodEmpresa);
            if(retorno == "")
            {
                MessageBox.Show("E-mail enviado com sucesso");
            }
            else
            {
                MessageBox.Show(retorno);
            }
            mensagem.Hide();
        }
        private void dgvPagamento_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvPagamento_AllowUserToDeleteRowsChanged(object sender, EventArgs e)
        {

        }

        private void dgvPagamento_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// KeyValue 46 is the Delete key. The totals are recomputed when it is pressed, and also
        /// through the RowsRemoved handler when a row is actually deleted.
        /// </summary>
        private void dgvPagamento_KeyDown(object sender, KeyEventArgs e)
        {
            int qtdeRows = dgvPagamento.RowCount;
            if (e.KeyValue.Equals(46))
            {
                atualizaTotaisPagamento();
            }
            else
            {
                return;
            }
        }

        private void disponibilidadeSEFAZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisponibilidadeSEFAZ disponibilidadeSEFAZ = new DisponibilidadeSEFAZ();
            disponibilidadeSEFAZ.ShowDialog();
        }

        private void consultarChaveNFeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConsultaChaveNFe consultaChaveNFe = new ConsultaChaveNFe();
            consultaChaveNFe.ShowDialog();
        }
        /// <summary>
        /// The link's LinkData is started through the shell, which opens the target in the default
        /// handler.
        /// </summary>
        private void linkConsultaChaveResumida_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void linkConsultaDisponibilidadeSefaz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }



        /// <summary>
        /// Appends the 44-character access key from the text box to the referenced-keys grid,
        /// numbering the rows with the form-level counter indice. Length is the only test applied
        /// here. While contextoDevolucaoXml is set, keys are managed by the return flow instead.
        /// </summary>
        private void btnInserirChave_Click(object sender, EventArgs e)
        {
            if (contextoDevolucaoXml != null)
            {
                MessageBox.Show(this, "Altere os itens pelo botao Devolver nota de entrada.");
                return;
            }

            string chave = txbChaveReferenciada.Text;
            if (chave.Length != 44)
            {
                MessageBox.Show("Chave digitada não possui o tamanho correto de 44 caracteres, verifique!");
                txbChaveReferenciada.Focus();
            }
            else
            {
                indice = indice + 1;
                dgvChaveReferenciada.Rows.Add(indice, txbChaveReferenciada.Text);
                dgvChaveReferenciada.ClearSelection();
                dgvChaveReferenciada.FirstDisplayedScrollingRowIndex = dgvChaveReferenciada.RowCount - 1;
                txbChaveReferenciada.Text = "";
                txbChaveReferenciada.Focus();
            }
        }

        private void dgvChaveReferenciada_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (contextoDevolucaoXml != null)
            {
                MessageBox.Show(this, "Altere os itens pelo botao Devolver nota de entrada.");
            }
        }

        /// <summary>
        /// Checks the EAN-13 check digit. Weights 1 and 3 alternate over the first twelve digits,
        /// and the check digit is what remains up to the next multiple of ten, with a result of 10
        /// counted as 0. Any length other than 13 returns false. A non-digit character makes
        /// Convert.ToByte throw, and the exception reaches the caller.
        /// </summary>
        private bool validarEan13(string ean13)
        {
            if (ean13.Length == 13)
            {
                string numeroDigitado = ean13.Substring(0, 12);
                byte digitoVerificador = Convert.ToByte(ean13.Substring(ean13.Length - 1));
                byte PosImpar, primeiraDezena;
                short somaDezena = 0;
                byte digitoCalculado;
                string EAN;
                for (byte i = 0; i < 12; i++)
                {
                    // i is zero-based, so even i values (positions 1, 3, 5 and so on) get weight 1
                    // and odd i values get weight 3. For example, the digits 789123456789 sum to
                    // 36 + 99 = 135.
                    if (((i + 1) % 2) != 0)
                        PosImpar = Convert.ToByte(numeroDigitado.Substring(i, 1));
                    else
                        PosImpar = Convert.ToByte(Convert.ToByte(numeroDigitado.Substring(i, 1)) * 3);
                    somaDezena = Convert.ToInt16(somaDezena + PosImpar);
                }
                // This is the next multiple of ten strictly above the sum: 135 / 10 = 13, plus 1,
                // times 10, gives 140. So 7891234567895 is valid because 140 - 135 = 5. A sum of
                // 130 would give 140 - 130 = 10, which becomes 0.
                primeiraDezena = Convert.ToByte((Convert.ToInt16(somaDezena / 10) + 1) * 10);
                digitoCalculado = Convert.ToByte(Convert.ToByte(primeiraDezena - somaDezena) == 10 ? 0 : (primeiraDezena - somaDezena));
                EAN = digitoCalculado.ToString();
                if (digitoVerificador == digitoCalculado)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// A return note (DEVOLUÇÃO) locks the payment inputs and shows the returned-IPI fields.
        /// Any other purpose reverses both changes.
        /// </summary>
        private void cmbFinalidade_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFinalidade.Text == "DEVOLUÇÃO")
            {
                txbValorPagamento.Enabled = false;
                datePagamento.Enabled = false;
                btnInserirPagamento.Enabled = false;
                lblValorIPIDevolvido.Visible = true;
                txbValorIPIDevolvido.Visible = true;
                lblPercentualIPIDevolvido.Visible = true;
                txbPercentualIPIDevolvido.Visible = true;
            }
            else
            {
                txbValorPagamento.Enabled = true;
                datePagamento.Enabled = true;
                btnInserirPagamento.Enabled = true;
                lblValorIPIDevolvido.Visible = false;
                txbValorIPIDevolvido.Visible = false;
                lblPercentualIPIDevolvido.Visible = false;
                txbPercentualIPIDevolvido.Visible = false;
            }
        }

        private void txtValor1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A blank percentage is reset to "0,00", using a comma as the decimal separator, so later
        /// parsing does not find an empty field.
        /// </summary>
        private void txbPercentualIPIDevolvido_Leave(object sender, EventArgs e)
        {
            if (txbPercentualIPIDevolvido.Text == "")
                txbPercentualIPIDevolvido.Text = "0,00";
        }

        /// <summary>
        /// When the note's status is ENVIADA, opens the correction-letter dialog first. After that,
        /// for any looked-up note, it prints the stored correction event if one exists. So a note
        /// with another status can still reprint a letter that already exists.
        /// </summary>
        private void enviarCartaDeCorreçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
            {
                if (txbStatusNFe.Text == "ENVIADA")
                {
                    CartaCorrecaoNFE cartaCorrecaoNFE = new CartaCorrecaoNFE(txbChaveNFE.Text, txbCodigo.Text, txbEmail.Text, this.estadoEmitente);
                    cartaCorrecaoNFE.ShowDialog();
                }
                string numeroxml = "";
                string datacorrecao = "";
                string XmlStringcorrecao = "";
                string XmlString = "";

                conn.desconectar();
                string sql = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, DataEmissaoCartaCorrecao, XMLCartaCorrecao, XMLNFE from NotaFiscalC where NumeroNota = @numeronota and CodEmp = @codemp and ModeloNota = 'NFE'";
                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                cmd.Parameters.AddWithValue("@numeronota", txbCodigo.Text);
                cmd.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());
                conn.conectar();
                SqlDataReader registro = cmd.ExecuteReader();
                if (registro.Read())
                {
                    datacorrecao = registro["DataEmissaoCartaCorrecao"].ToString();
                    numeroxml = registro["NomeArquivoXML"].ToString();
                    XmlStringcorrecao = registro["XMLCartaCorrecao"].ToString();
                    XmlString = registro["XMLNFE"].ToString();
                }
                conn.desconectar();
                // A missing XML file name, which isnull turns into "0", is checked before an empty
                // correction XML. The first failing check decides which message appears.
                if (numeroxml == "0" || numeroxml == "")
                {
                    MessageBox.Show("XML não foi gerado para essa nota!");
                }
                else if (XmlStringcorrecao == "")
                {
                    MessageBox.Show("Não foi emitido carta de correção para essa nota fiscal!");
                }
                else
                {
                    try
                    {
                        // The ACBr event list is cleared so only this correction event is printed,
                        // against the note's own XML.
                        ACBrNFe.LimparListaEventos();
                        ACBrNFe.ImprimirEvento(XmlString, XmlStringcorrecao);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("Nota fiscal deve ser enviada para criar a carta de correção!");
            }
        }

        /// <summary>
        /// After the user confirms, the voiding dialog fills parametros with the justification and
        /// the number range. A blank justification or a zero start or end number returns early, and
        /// that return also skips refreshing the pending list.
        /// </summary>
        private void inutilizarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The DialogResult is compared by its enum name, so only the Yes button gets past this
            // check.
            if (MessageBox.Show("Deseja realmente inutilizar numerações de notas", "Nota Fiscal", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
            {
                InutilizacaoNFe inutilizacaoNFe = new InutilizacaoNFe();
                inutilizacaoNFe.ShowDialog();
                if (parametros.justificativainutilizacao == "" || parametros.justificativainutilizacao == null) return;
                if (parametros.numeroinicial == 0) return;
                if (parametros.numerofinal == 0) return;
                inutilizarNota(parametros.numeroinicial, parametros.numerofinal, parametros.justificativainutilizacao);
            }
            // The pending-notes list is refreshed when the user answers No, and also after a
            // voiding attempt, whatever its outcome.
            buscaNotasPendentes();
        }

        /// <summary>
        /// Reprints the stored correction-letter event for the current note. It uses the same query
        /// and checks as the send handler, but does not open the correction dialog.
        /// </summary>
        private void imprimirCartaDeCorreçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Deve ser buscado uma nota para realizar a impressão!");
            }
            else
            {

                string numeroxml = "";
                string datacorrecao = "";
                string XmlStringcorrecao = "";
                string XmlString = "";

                conn.desconectar();
                string sql = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, DataEmissaoCartaCorrecao, XMLCartaCorrecao, XMLNFE from NotaFiscalC where NumeroNota = @numeronota and CodEmp = @codemp and ModeloNota = 'NFE'";
                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                cmd.Parameters.AddWithValue("@numeronota", txbCodigo.Text);
                cmd.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());
                conn.conectar();
                SqlDataReader registro = cmd.ExecuteReader();
                if (registro.Read())
                {
                    datacorrecao = registro["DataEmissaoCartaCorrecao"].ToString();
                    numeroxml = registro["NomeArquivoXML"].ToString();
                    XmlStringcorrecao = registro["XMLCartaCorrecao"].ToString();
                    XmlString = registro["XMLNFE"].ToString();
                }
                conn.desconectar();
                if (numeroxml == "0" || numeroxml == "")
                {
                    MessageBox.Show("XML não foi gerado para essa nota!");
                }
                else if (XmlStringcorrecao == "")
                {
                    MessageBox.Show("Não foi emitido carta de correção para essa nota fiscal!");
                }
                else
                {
                    try
                    {
                        ACBrNFe.LimparListaEventos();
                        ACBrNFe.ImprimirEvento(XmlString, XmlStringcorrecao);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// E-mails the stored correction-letter XML through Unidanfe. The address comes from the
        /// note's row and can be edited in a dialog first.
        /// </summary>
        private void enviarEmailCartaDeCorreçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "0" || txbCodigo.Text == "")
            {
                MessageBox.Show("Deve ser escolhido uma nota para enviar o E-mail!");
                txbCodigo.Focus();
            }
            else
            {
                string numeroxml = "";
                string email = "";
                string datacorrecao = "";
                string XmlStringcorrecao = "";

                conn.desconectar();
                // A NULL e-mail address reads back as "0", and that value is used to pre-fill the
                // dialog.
                string sql = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, isnull(Email,0) as Email, DataEmissaoCartaCorrecao, XMLCartaCorrecao from NotaFiscalC where NumeroNota = @numeronota and CodEmp = @codemp and ModeloNota = 'NFE'";
                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                cmd.Parameters.AddWithValue("@numeronota", txbCodigo.Text);
                cmd.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());
                conn.conectar();
                SqlDataReader registro = cmd.ExecuteReader();
                if (registro.Read())
                {
                    numeroxml = registro["NomeArquivoXML"].ToString();
                    email = registro["Email"].ToString();
                    datacorrecao = registro["DataEmissaoCartaCorrecao"].ToString();
                    XmlStringcorrecao = registro["XMLCartaCorrecao"].ToString();
                }
                conn.desconectar();
                if (numeroxml == "0" || numeroxml == "")
                {
                    MessageBox.Show("XML não foi gerado para essa nota!");
                }
                else if (XmlStringcorrecao == "")
                {
                    MessageBox.Show("Não existe Carta de Correção para essa nota!");
                }
                else
                {
                    // The stored address is placed in parametros before the dialog opens, and the
                    // dialog's result is read back from there. An empty or null result cancels the
                    // send.
                    parametros.emailenvionfe = email;
                    EmailEnvioNFe envioNFe = new EmailEnvioNFe();
                    envioNFe.ShowDialog();
                    if (parametros.emailenvionfe == "" || parametros.emailenvionfe == null) return;
                    email = parametros.emailenvionfe;

                    UnidanfeConfiguration configuration = new UnidanfeConfiguration
                    {
                        Arquivo = XmlStringcorrecao,
                        Visualizar = false,
                        Imprimir = false,
                        EnviaEmail = true,
                        Email = email,
                        EmailCC = "",
                        EmailCCO = ""
                    };
                    // The success message is shown as soon as Execute returns. No result from the
                    // call is checked first.
                    UnidanfeServices.Execute(configuration);
                    MessageBox.Show("Email enviado!");
                }
            }
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            LimpaTela();
        }

        /// <summary>
        /// Works out the unit price as total divided by quantity and shows it with four decimals.
        /// For example, a total of 10 and a quantity of 3 give 3,3333 in a pt-BR setting. A parse
        /// failure, or a quantity of zero (which throws a division error), ends in the "Sem
        /// produto" notice and leaves the unit price unchanged.
        /// </summary>
        private void calculaPrecoTotal()
        {
            try
            {
                decimal qtdade = decimal.Parse(txbQuantidade.Text);
                decimal Total = decimal.Parse(txbPrecoVendaTotal.Text);
                decimal precounitario = Total / qtdade;

                txbPrecoVenda.Text = precounitario.ToString("N4");
            }
            catch
            {
                MessageBox.Show("Sem produto", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
           
        }
        private void txbPrecoVendaTotal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                calculaPrecoTotal();
            }
        }

        private void txbPrecoVendaTotal_Leave(object sender, EventArgs e)
        {
            // While the item editor is being filled in, leaving this field does not recalculate,
            // so the loaded unit price is kept.
            if (carregandoEditorItemNFe) return;
            calculaPrecoTotal();
        }
        private void txbQuantidadeTransportadora_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                acertapesoeqtd();
            }
        }
        /// <summary>
        /// Replaces each blank transport field (net weight, gross weight, quantity and volume
        /// number) with "0". It runs on Enter and when each field loses focus, so these fields
        /// never stay empty after they are edited.
        /// </summary>
        private void acertapesoeqtd()
        {
            if (txbPesoLiquidoTransportadora.Text == "") txbPesoLiquidoTransportadora.Text = "0";
            if (txbPesoBrutoTransportadora.Text == "") txbPesoBrutoTransportadora.Text = "0";
            if (txbQuantidadeTransportadora.Text == "") txbQuantidadeTransportadora.Text = "0";
            if (txbNumeroVolumeTransportadora.Text == "") txbNumeroVolumeTransportadora.Text = "0";
        }
        private void txbPesoBrutoTransportadora_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                acertapesoeqtd();
            }
        }
        private void txbPesoLiquidoTransportadora_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                acertapesoeqtd();
            }
        }
        private void txbQuantidadeTransportadora_Leave(object sender, EventArgs e)
        {
            acertapesoeqtd();
        }

        private void txbPesoBrutoTransportadora_Leave(object sender, EventArgs e)
        {
            acertapesoeqtd();
        }

        private void txbPesoLiquidoTransportadora_Leave(object sender, EventArgs e)
        {
            acertapesoeqtd();
        }

        private void txbNomeTransportadora_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void txbNumeroVolumeTransportadora_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                acertapesoeqtd();
            }
        }

        private void txbNumeroVolumeTransportadora_Leave(object sender, EventArgs e)
        {
            acertapesoeqtd();
        }
        private void dgvProduto_KeyDown(object sender, KeyEventArgs e)
        {
            // While an item row is being edited, Delete is swallowed. Setting Handled and
            // SuppressKeyPress stops the grid from removing the row.
            if (e.KeyCode == Keys.Delete && linhaEdicaoItemNFe != null)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }

            if (e.KeyCode == Keys.Delete)
            {
            }
        }

        private void dgvProduto_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Removing a product changes the note total, and the payment tab copies that total, so
        /// both sets of totals are recomputed.
        /// </summary>
        private void dgvProduto_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            atualizaTotais();
            atualizaTotaisPagamento();
        }

        private void dgvPagamento_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            atualizaTotaisPagamento();
        }

        private void cmbMeioPagamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing "Sem Pagamento" locks the value field and fills it with the note total
            // shown on the payment tab. That value is what the insert handler stores, since it
            // skips value checks for this method. Any other method clears the value so it must be
            // typed in.
            if (this.cmbMeioPagamento.Text == "Sem Pagamento")
            {
                txbValorPagamento.Enabled = false;
                datePagamento.Enabled = false;
                txbValorPagamento.Text = lblTotalNotaPagamento.Text;
                datePagamento.Text = DateTime.Now.ToShortDateString();
            }
            else
            {
                txbValorPagamento.Enabled = true;
                datePagamento.Enabled = true;
                txbValorPagamento.Text = "";
                datePagamento.Text = DateTime.Now.ToShortDateString();
            }
        }
    }
}
