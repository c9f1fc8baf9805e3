/*
 * Lets the user write a correction letter (CC-e) for an issued NF-e, send it to SEFAZ and keep the
 * authorized event XML. On load the form reads the issuing company's CNPJ and environment from the
 * Empresa table and enables Enviar only if those and the UF validate. Enviar normalizes and
 * validates the text, checks the access key against the CNPJ, loads the certificate, derives the
 * next event sequence from the previously stored XML, transmits through RecepcaoEvento, then saves
 * the returned XML and optionally e-mails it. The flags enviando and autorizada gate the button,
 * Esc and form closing so an authorized letter is not sent twice.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Principal.Classes;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Servicos.NFe;
using Unimake.Business.DFe.Xml.NFe;
using Unimake.Unidanfe;
using Unimake.Unidanfe.Configurations;

namespace Principal
{
    public partial class CartaCorrecaoNFE : Form
    {
        /// <summary>
        /// Shared by the load query, the sequence lookup, the save and CertificadoEmpresa; each of
        /// the form's own database methods calls desconectar in a finally block.
        /// </summary>
        private readonly Conexao conn = new Conexao();
        private readonly string chavenfe;
        private readonly string ufemitente;
        private string emailcliente;
        private string ambienteemitente = "";
        private string cnpjemitente = "";
        /// <summary>
        /// Set only after the company data, environment and UF all validated in Load; without it
        /// btnEnviar_Click does nothing.
        /// </summary>
        private bool dadosCarregados;
        private bool enviando;
        /// <summary>
        /// Once true it stays true: the text becomes read-only and Enviar stays disabled for the
        /// rest of the form's life.
        /// </summary>
        private bool autorizada;

        public CartaCorrecaoNFE(string chave, string numeronota, string email, string ufemitente)
        {
            InitializeComponent();
            // Null inputs become empty strings here, so the later regex checks fail with a message
            // instead of throwing NullReferenceException.
            chavenfe = (chave ?? "").Trim();
            txbNumeroNota.Text = numeronota;
            emailcliente = (email ?? "").Trim();
            txbEmail.Text = emailcliente;
            this.ufemitente = (ufemitente ?? "").Trim().ToUpperInvariant();
            // Shows the initial "0 / 1000" state with the out-of-range colour before the form is
            // displayed.
            AtualizarContador();
        }

        private static string NormalizarCorrecao(string texto)
        {
            // Quebras de linha, tabulações e espaços duplos viram UM espaço.
            string texto2 = Regex.Replace(texto ?? "", @"\s+", " ");
            // Example: "  ab\n\tcd  " becomes "ab cd", length 5, which is below the 15-character
            // minimum.
            return texto2.Trim();
        }

        private void AtualizarContador()
        {
            // Counts the normalized length, not the raw text, so the counter matches what
            // btnEnviar_Click will validate and send.
            int qtd = NormalizarCorrecao(txbCorrecao.Text).Length;
            lblContador.Text = qtd + " / " + 1000 + " caracteres (mínimo " + 15 + ")";
            // Green only inside the inclusive range 15..1000, the same bounds enforced when
            // sending.
            lblContador.ForeColor = qtd >= 15 && qtd <= 1000
             ? System.Drawing.Color.DarkGreen
             : System.Drawing.Color.Firebrick;
        }

        private void txbCorrecao_TextChanged(object sender, EventArgs e)
        {
            AtualizarContador();
        }

        private void txbCorrecao_Leave(object sender, EventArgs e)
        {
            // Normaliza o campo visível ao sair: o que o usuário vê é o que é enviado.
            txbCorrecao.Text = NormalizarCorrecao(txbCorrecao.Text);
        }

        private void CartaCorrecaoNFE_Load(object sender, EventArgs e)
        {
            // Enviar starts disabled and is only enabled at the end of the try, so any load
            // failure leaves the form unable to transmit.
            btnEnviar.Enabled = false;
            try
            {
                using (SqlCommand comm = new SqlCommand("SELECT Cnpj, AmbienteNFE FROM Empresa WHERE Codigo = @Codigo", conn.conectar()))
                {
                    comm.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa);
                    using (SqlDataReader dr = comm.ExecuteReader())
                    {
                        if (!dr.Read()) throw new InvalidOperationException("Empresa emitente não encontrada.");
                        // Strips dots, hyphens, slashes and whitespace, so "12.345.678/0001-90"
                        // becomes "12345678000190"; upper-casing keeps letters comparable with the
                        // ordinal key check later.
                        cnpjemitente = Regex.Replace(Convert.ToString(dr["Cnpj"]), @"[.\-/\s]", "").ToUpperInvariant();
                        ambienteemitente = Convert.ToString(dr["AmbienteNFE"]).Trim().ToUpperInvariant();
                    }
                }
                // Called here only to validate the stored environment and UF; the return values
                // are discarded and recomputed when the event is built.
                buscaAmbiente();
                UFEmitente(ufemitente);
                dadosCarregados = true;
                btnEnviar.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Não foi possível carregar os dados da empresa:\n" + ex.Message,
                    "Carta de Correção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs whether the query succeeded or not, releasing the shared connection.
                conn.desconectar();
            }
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            // Blocks re-entry during a send, any resend after authorization, and sending when load
            // failed.
            if (enviando || autorizada || !dadosCarregados) return;

            string texto = NormalizarCorrecao(txbCorrecao.Text);
            // Writes the normalized text back so the field shows exactly what is transmitted; this
            // also refreshes the counter through TextChanged.
            txbCorrecao.Text = texto;

            if (texto.Length < 15 || texto.Length > 1000)
            {
                MessageBox.Show(this,
                    "A correção deve possuir entre 15 e 1000 caracteres após a remoção dos espaços excedentes.",
                    "Correção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txbCorrecao.Focus();
                return;
            }

            try
            {
                // Throws an XmlException for characters not allowed in XML; it lands in the catch
                // below while autorizada is still false.
                XmlConvert.VerifyXmlChars(texto);
                if (!Regex.IsMatch(chavenfe, "^[0-9]{44}$"))
                    throw new InvalidOperationException("A chave da NF-e deve conter 44 dígitos.");
                if (!Regex.IsMatch(cnpjemitente, "^[A-Z0-9]{12}[0-9]{2}$"))
                    throw new InvalidOperationException("CNPJ do emitente inválido. Verifique o cadastro da empresa.");
                // In the 44-digit access key, characters 6 through 19 hold the issuer's CNPJ; they
                // must equal the cleaned CNPJ exactly.
                if (!string.Equals(chavenfe.Substring(6, 14), cnpjemitente, StringComparison.Ordinal))
                    throw new InvalidOperationException("O CNPJ da empresa não corresponde ao emitente da chave da NF-e.");

                // The busy state starts only after every local check passed; early returns from
                // here on still reach the finally block, which restores the controls.
                enviando = true;
                btnEnviar.Enabled = false;
                btnSair.Enabled = false;
                txbCorrecao.ReadOnly = true;
                UseWaitCursor = true;

                CertificadoEmpresa cert = new CertificadoEmpresa(conn);
                X509Certificate2 certificado;
                string erroCert;
                if (!cert.Carregar(parametros.CodEmpresa, out certificado, out erroCert))
                {
                    MessageBox.Show(this, erroCert, "Certificado digital",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning inside the try still runs the finally block, so enviando is
                    // cleared and the buttons are re-enabled.
                    return;
                }

                // Runs before the event is built; a database or XML parse failure here aborts
                // before anything is transmitted.
                int seqEvento = ProximaSequenciaCCe();

                EnvEvento envio = new EnvEvento
                {
                    Versao = "1.00",
                    IdLote = "000000000000001",
                    Evento = new List<Evento>
                    {
                        new Evento
                        {
                            Versao = "1.00",
                            InfEvento = new InfEvento(
                                new DetEventoCCE
                                {
                                    Versao = "1.00",
                                    XCorrecao = texto
                                })
                            {
                                // Both COrgao and TpAmb are recomputed from the same values
                                // validated in Load.
                                COrgao = UFEmitente(ufemitente),
                                ChNFe = chavenfe,
                                CNPJ = cnpjemitente,
                                DhEvento = DateTime.Now,
                                TpEvento = TipoEventoNFe.CartaCorrecao,
                                NSeqEvento = seqEvento,
                                VerEvento = "1.00",
                                TpAmb = buscaAmbiente()
                            }
                        }
                    }
                };

                Configuracao config = new Configuracao
                {
                    TipoDFe = TipoDFe.NFe,
                    CertificadoDigital = certificado
                };

                RecepcaoEvento servico = new RecepcaoEvento(envio, config);
                servico.Executar();

                // A null result is treated as an error rather than a rejection, because the event
                // may have been received anyway.
                if (servico.Result == null)
                    throw new InvalidOperationException("A SEFAZ não retornou o resultado. Consulte a situação do evento antes de tentar novamente.");

                // Any batch status other than 128 is shown as an unprocessed batch and the user
                // may try again.
                if (servico.Result.CStat != 128)
                {
                    MessageBox.Show(this,
                        "Lote não processado: " + servico.Result.CStat + " - " + servico.Result.XMotivo,
                        "Retorno da SEFAZ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (servico.Result.RetEvento == null || servico.Result.RetEvento.Count == 0 || servico.Result.RetEvento[0].InfEvento == null)
                    throw new InvalidOperationException("Lote processado sem resultado do evento. Consulte a situação antes de tentar novamente.");

                InfEventoRetEvento retorno = servico.Result.RetEvento[0].InfEvento;
                // Only event status 135 or 155 counts as authorized; any other code shows its
                // reason and leaves autorizada false, so the text stays editable.
                if (retorno.CStat != 135 && retorno.CStat != 155)
                {
                    MessageBox.Show(this,
                        "Carta de correção não autorizada: " + retorno.CStat + " - " + retorno.XMotivo,
                        "Retorno da SEFAZ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A partir daqui a SEFAZ já autorizou. Qualquer falha abaixo não
                // pode confundir o usuário levando-o a reenviar a mesma carta.
                autorizada = true;
                // If this throws, the catch sees autorizada true and warns the user not to resend.
                string xmlAutorizado = servico.ProcEventoNFeResult[0].GerarXML().OuterXml;
                List<string> pendencias = new List<string>();

                // A database failure is recorded as a pending item instead of propagating, so the
                // success message is still shown.
                try { SalvarNoBanco(xmlAutorizado); }
                catch (Exception exBanco) { pendencias.Add("Gravação no banco: " + exBanco.Message); }

                UseWaitCursor = false;
                string aviso = "Carta de correção autorizada pela SEFAZ!";
                if (pendencias.Count == 0) aviso += "\n\nXML do evento gravado no banco de dados.";
                if (pendencias.Count > 0)
                    aviso += "\n\nPendências após a autorização:\n" + string.Join("\n", pendencias.ToArray())
                        + "\n\nNão reenvie a carta para corrigir essas pendências.";
                MessageBox.Show(this, aviso, "Carta de Correção", MessageBoxButtons.OK,
                    pendencias.Count == 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
                // Called after the success message; EnviarEmail catches its own exceptions, so an
                // e-mail failure never reaches the outer catch.
                EnviarEmail(xmlAutorizado);

                if (pendencias.Count == 0)
                {
                    // Cleared before Close because FormClosing cancels the close while enviando is
                    // true.
                    enviando = false;
                    Close();
                }
            }
            catch (Exception ex)
            {
                UseWaitCursor = false;
                // The prefix depends on whether authorization was already recorded, telling the
                // user whether a retry is allowed.
                string prefixo = autorizada
                    ? "A carta já foi autorizada pela SEFAZ, mas houve uma falha posterior. Não reenvie o evento.\n\n"
                    : "Não foi possível concluir a operação. Se a transmissão chegou a ocorrer, consulte a situação do evento antes de reenviar.\n\n";
                MessageBox.Show(this, prefixo + ex.Message,
                    "Carta de Correção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                enviando = false;
                UseWaitCursor = false;
                // After authorization Enviar stays disabled; when database pending items remain
                // the form stays open with read-only text.
                btnEnviar.Enabled = dadosCarregados && !autorizada;
                btnSair.Enabled = true;
                txbCorrecao.ReadOnly = autorizada;
            }
        }

        private int ProximaSequenciaCCe()
        {
            try
            {
                using (SqlCommand comm = new SqlCommand(
                    "SELECT XMLCartaCorrecao FROM NotaFiscalC " +
                    "WHERE NumeroNota = @NumeroNota AND ModeloNota = 'NFE' AND CodEmp = @CodEmp",
                    conn.conectar()))
                {
                    comm.Parameters.AddWithValue("@NumeroNota", txbNumeroNota.Text);
                    comm.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                    // Convert.ToString yields an empty string for a missing row or NULL column, so
                    // the first letter gets sequence 1.
                    string xml = Convert.ToString(comm.ExecuteScalar());
                    if (string.IsNullOrWhiteSpace(xml)) return 1;
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xml);
                    XmlNodeList nos = doc.GetElementsByTagName("nSeqEvento");
                    int seq;
                    // Takes the first nSeqEvento element in the stored XML; a stored value of 2
                    // gives 3, and a missing or non-numeric value restarts at 1.
                    if (nos.Count > 0 && int.TryParse(nos[0].InnerText, out seq)) return seq + 1;
                    return 1;
                }
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void SalvarNoBanco(string xmlAutorizado)
        {
            try
            {
                using (SqlCommand comm = new SqlCommand(
                    "UPDATE NotaFiscalC SET DataEmissaoCartaCorrecao = GETDATE(), XMLCartaCorrecao = @Xml " +
                    "WHERE NumeroNota = @NumeroNota AND ModeloNota = 'NFE' AND CodEmp = @CodEmp",
                    conn.conectar()))
                {
                    // Size -1 maps the parameter to nvarchar(max), so long event XML is sent
                    // without a length cap.
                    comm.Parameters.Add("@Xml", System.Data.SqlDbType.NVarChar, -1).Value = xmlAutorizado;
                    comm.Parameters.AddWithValue("@NumeroNota", txbNumeroNota.Text);
                    comm.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                    int linhas = comm.ExecuteNonQuery();
                    // Matching no row is raised as an error so the caller lists it as a pending
                    // item.
                    if (linhas == 0) throw new InvalidOperationException("Nenhuma nota encontrada para atualizar.");
                }
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void EnviarEmail(string xmlAutorizado)
        {
            DialogResult resposta = MessageBox.Show(this,
                "Deseja enviar a Carta de Correção por e-mail?",
                "Carta de Correção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any answer other than Yes skips the e-mail entirely, with no further message.
            if (resposta != DialogResult.Yes) return;

            try
            {
                // The customer's address is preset in the shared field the dialog works with; the
                // value read back afterwards decides whether and where to send.
                parametros.emailenvionfe = emailcliente;
                using (EmailEnvioNFe dlgEmail = new EmailEnvioNFe())
                {
                    dlgEmail.ShowDialog(this);
                }

                // Cancelou o diálogo: nada a enviar.
                if (string.IsNullOrWhiteSpace(parametros.emailenvionfe)) return;

                emailcliente = parametros.emailenvionfe.Trim();
                // The address chosen in the dialog replaces the stored one and is shown in the
                // header field.
                txbEmail.Text = emailcliente;
                UnidanfeConfiguration config = new UnidanfeConfiguration
                {
                    Arquivo = xmlAutorizado,
                    Visualizar = false,
                    Imprimir = false,
                    EnviaEmail = true,
                    Email = emailcliente,
                    EmailCC = "",
                    EmailCCO = ""
                };

                // Hands the authorized event XML to UnidanfeServices.Execute with viewing and
                // printing disabled, so only the e-mail action runs.
                UnidanfeServices.Execute(config);
                MessageBox.Show(this, "Solicitação de envio encaminhada ao UniDANFe.",
                    "E-mail", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Every exception is caught here, so the authorization outcome reported earlier is
                // never overturned by an e-mail problem.
                MessageBox.Show(this, "A carta está autorizada. Houve uma falha no envio por e-mail:\n" + ex.Message,
                    "E-mail", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private UFBrasil UFEmitente(string uf)
        {
            string s = (uf ?? "").Trim().ToUpperInvariant();
            // The pipe delimiters plus the length check allow only whole two-letter codes: "sp"
            // becomes "SP" and matches "|SP|", while "XX" or "SPA" throws.
            if (s.Length != 2 || "|RO|AC|AM|RR|PA|AP|TO|MA|PI|CE|RN|PB|PE|AL|SE|BA|MG|ES|RJ|SP|PR|SC|RS|MS|MT|GO|DF|".IndexOf("|" + s + "|", StringComparison.Ordinal) < 0)
                throw new InvalidOperationException("UF do emitente inválida.");
            // Parsed by enum member name, so the accepted codes must match UFBrasil member names.
            return (UFBrasil)Enum.Parse(typeof(UFBrasil), s);
        }

        private TipoAmbiente buscaAmbiente()
        {
            // Values are upper-cased in Load, so both the accented and unaccented spellings are
            // accepted in any case; anything else, including empty, throws.
            if (ambienteemitente == "HOMOLOGAÇÃO" || ambienteemitente == "HOMOLOGACAO")
                return TipoAmbiente.Homologacao;
            if (ambienteemitente == "PRODUÇÃO" || ambienteemitente == "PRODUCAO")
                return TipoAmbiente.Producao;
            throw new InvalidOperationException("AmbienteNFE deve ser PRODUÇÃO ou HOMOLOGAÇÃO. Valor cadastrado: " + ambienteemitente);
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CartaCorrecaoNFE_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks every close path, including the title-bar button, Esc and Sair, while a
            // transmission is running.
            e.Cancel = enviando;
        }

        private void CartaCorrecaoNFE_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the controls; while sending, every
            // shortcut is ignored.
            if (enviando) return;
            if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                Close();
                return;
            }

            // O campo de texto é multilinha: Enter pula de controle.
            if (e.KeyCode == Keys.Return && !txbCorrecao.Focused)
            {
                e.SuppressKeyPress = true;
                // Shift+Enter moves backwards; inside txbCorrecao Enter is left alone so it can
                // insert line breaks.
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }
    }
}
