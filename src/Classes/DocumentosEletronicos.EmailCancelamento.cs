/*
 * Emails electronic fiscal documents and their cancellation events, and cancels NFC-e and SAT
 * sales, using state shared across the partial class: the `conn` connection helper, the shared
 * `comando` command, company fields filled through buscaDadosEmpresa, and the ACBrNFe/ACBrMDFe
 * instances. The batch routine reads cancelled invoices from NotaFiscalC, packs their cancellation
 * XML into in-memory zip archives of a fixed size and passes each one to
 * EnviarEmailComZipEmMemoria. Each e-mail method first loads company data and copies the SMTP
 * settings into a freshly created ACBr component, then reads the document's XML and Status and
 * picks between sending the document and sending its cancellation event. The NFC-e cancellation
 * stores the processed event XML and sets Status to CANCELADA, which is the data the batch and
 * e-mail paths later read back. Most failures come back as message strings instead of exceptions.
 */
using ACBrLib.Core.Config;
using ACBrLib.Mail;
using ACBrLib.MDFe;
using ACBrLib.NFe;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Unimake.Business.DFe.Security;
using Unimake.Business.DFe.Servicos;
using Unimake.Unidanfe;
using Unimake.Unidanfe.Configurations;
using Application = System.Windows.Forms.Application;
using Unimake.Exceptions;
using System.IO.Compression;
using MDFeCertificado = Unimake.Business.DFe.Servicos.Configuracao;
using MDFeTipoDFe = Unimake.Business.DFe.Servicos.TipoDFe;
using NFeCertificado = Unimake.Business.DFe.Servicos.Configuracao;
using NFeTipoDFe = Unimake.Business.DFe.Servicos.TipoDFe;

namespace Principal.Classes
{
    public partial class DocumentosEletronicos
    {
        /// <summary>
        /// Returns how many cancellation XML files were zipped and sent. Traced with tamanhoLote =
        /// 50 and 120 qualifying rows: batches 1 and 2 go out inside the read loop with 50 files
        /// each, batch 3 goes out after the loop with 20, and 120 is returned. With no rows nothing
        /// is e-mailed and 0 is returned. A tamanhoLote of 0 or less makes the size test true after
        /// every file, so each file travels in its own batch.
        /// </summary>
        private int EnviarXmlCanceladasEmLotes(
int codigoempresa,
string emailContador,
string nomeempresa,
DateTime primeiroDia,
DateTime ultimoDia,
int tamanhoLote,
Action<string, string> logCallback)
        {
            // xmlProcessados counts across all batches, loteAtual is the 1-based batch number used
            // in log text and in the attachment name, and arquivosNoLote is reset after each send.
            int xmlProcessados = 0;
            int loteAtual = 1;
            int arquivosNoLote = 0;

            // Declared outside the try so the finally block can dispose whichever stream/archive
            // pair is current when an exception escapes.
            MemoryStream memoryStream = null;
            ZipArchive zip = null;

            try
            {
                memoryStream = new MemoryStream();
                // leaveOpen is true, so disposing the archive writes the zip's central directory
                // without closing memoryStream, which must still be readable when the batch is
                // mailed.
                zip = new ZipArchive(memoryStream, ZipArchiveMode.Create, true);

                // Calls desconectar before the command obtains its connection from
                // conn.conectar(), the same order this class uses before every query.
                conn.desconectar();

                // ISNULL folds NULL into the empty-string test, so only cancelled notes of this
                // company in the range that actually carry cancellation XML are returned.
                string sql = @"
            SELECT Chave, XMLCancelamento
            FROM NotaFiscalC
            WHERE DataEmissao BETWEEN @DataInicial AND @DataFinal
            AND Status = 'CANCELADA'
            AND CodEmp = @CodEmpresa
            AND ISNULL(XMLCancelamento, '') <> ''";

                using (SqlCommand comando = new SqlCommand(sql, conn.conectar()))
                {
                    comando.Parameters.AddWithValue("@DataInicial", primeiroDia.Date);
                    // The upper bound is the last tick of ultimoDia, so BETWEEN covers that whole
                    // day: an ultimoDia of 31/03 15:00 becomes 31/03 23:59:59.9999999, while
                    // primeiroDia is cut back to midnight.
                    comando.Parameters.AddWithValue("@DataFinal", ultimoDia.Date.AddDays(1).AddTicks(-1));
                    comando.Parameters.AddWithValue("@CodEmpresa", codigoempresa);

                    using (SqlDataReader dr = comando.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            string chave = dr["Chave"].ToString();
                            string xmlCancelamento = dr["XMLCancelamento"].ToString();

                            // A blank key is replaced with a new GUID so the row still gets a file
                            // name inside the archive.
                            if (string.IsNullOrWhiteSpace(chave))
                                chave = Guid.NewGuid().ToString();

                            // Skipped rows add nothing to either counter, so they neither count
                            // toward the result nor advance the batch.
                            if (string.IsNullOrWhiteSpace(xmlCancelamento))
                                continue;

                            // The key goes through LimparNomeArquivo so characters that are
                            // illegal in file names cannot break the entry name.
                            string nomeArquivo = LimparNomeArquivo(chave) + ".xml";

                            ZipArchiveEntry entry = zip.CreateEntry(
                                nomeArquivo,
                                CompressionLevel.Optimal
                            );

                            // UTF8Encoding(false) writes no byte-order mark, so each entry holds
                            // exactly the XML text as UTF-8. Disposing the writer flushes and
                            // closes the entry before the next CreateEntry, which matters because
                            // an archive in Create mode writes only one entry at a time.
                            using (Stream entryStream = entry.Open())
                            using (StreamWriter writer = new StreamWriter(entryStream, new UTF8Encoding(false)))
                            {
                                writer.Write(xmlCancelamento);
                            }

                            xmlProcessados++;
                            arquivosNoLote++;

                            // Once the batch is full the current archive is closed, mailed and
                            // replaced with an empty one before the next row is read.
                            if (arquivosNoLote >= tamanhoLote)
                            {
                                // The archive must be disposed before the stream is rewound and
                                // sent, because the zip's central directory is only written on
                                // dispose and an attachment without it is incomplete.
                                zip.Dispose();
                                // Rewinds the stream so the sender reads the zip from its first
                                // byte instead of from the end where writing stopped.
                                memoryStream.Position = 0;

                                logCallback?.Invoke(
                                    $"Enviando lote {loteAtual} de XML cancelados...",
                                    "EMAIL"
                                );

                                // The send is synchronous. If it throws, the exception leaves the
                                // method through the finally block, batches already sent stay sent
                                // and no count is returned.
                                EnviarEmailComZipEmMemoria(
                            codigoempresa,
                            emailContador,
                            nomeempresa,
                            "XML_Vendas_CANCELADAS",
                            loteAtual,
                            primeiroDia,
                            ultimoDia,
                            memoryStream,
                            $"XML_Vendas_CANCELADAS_{loteAtual}.zip",
                            logCallback
                        );

                                logCallback?.Invoke(
                                    $"Lote {loteAtual} enviado com sucesso",
                                    "SUCESSO"
                                );

                                loteAtual++;
                                arquivosNoLote = 0;

                                // The sent stream is released and a new stream/archive pair starts
                                // the next batch with the same leaveOpen setting.
                                memoryStream.Dispose();
                                memoryStream = new MemoryStream();
                                zip = new ZipArchive(memoryStream, ZipArchiveMode.Create, true);
                            }
                        }
                    }
                }

                // Sends the partial remainder. When the total is an exact multiple of tamanhoLote
                // (for example 100 files in batches of 50) the counter is 0 here, so no empty zip
                // is mailed.
                if (arquivosNoLote > 0)
                {
                    zip.Dispose();
                    memoryStream.Position = 0;

                    logCallback?.Invoke(
                        $"Enviando lote final {loteAtual}...",
                        "EMAIL"
                    );

                    EnviarEmailComZipEmMemoria(
                codigoempresa,
                emailContador,
                nomeempresa,
                "XML_Vendas_CANCELADAS",
                loteAtual,
                primeiroDia,
                ultimoDia,
                memoryStream,
                $"XML_Vendas_CANCELADAS_{loteAtual}.zip",
                logCallback
            );

                    logCallback?.Invoke(
                        $"Lote final {loteAtual} enviado com sucesso",
                        "SUCESSO"
                    );
                }

                return xmlProcessados;
            }
            finally
            {
                // Runs on success and on failure. The archive may already have been disposed after
                // the last batch, and Dispose on it again has no further effect. The connection is
                // closed in every case.
                zip?.Dispose();
                memoryStream?.Dispose();
                conn.desconectar();
            }
        }

        /// <summary>
        /// Replaces every character that Path.GetInvalidFileNameChars reports with an underscore,
        /// one character at a time; on Windows "a/b" becomes "a_b". Valid characters pass through
        /// unchanged.
        /// </summary>
        private string LimparNomeArquivo(string nome)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                nome = nome.Replace(c, '_');
            }

            return nome;
        }
        /// <summary>
        /// Sends the NFe of the given number to a recipient confirmed through the EmailEnvioNFe
        /// dialog. An empty string is returned after a send and also when nothing is sent, and
        /// other outcomes come back as a message. The order matters: the ACBr instance must exist
        /// before SalvarConfigACBR writes into it, and company data must be loaded before its
        /// e-mail fields are read.
        /// </summary>
        public string enviarEmailDanfe(string numeronotafiscal, int codigoempresa)
        {
            try
            {
                // A new ACBrNFe is created on every call, so SMTP settings are rewritten into it
                // each time by SalvarConfigACBR.
                ACBrNFe = new ACBrNFe("", "");

                if (!buscaDadosEmpresa(codigoempresa))
                {
                    return "Não foi encontrado os dados da empresa";
                }

                // emailDANFE is checked after buscaDadosEmpresa because SalvarConfigACBR uses it
                // as the sending account.
                if (emailDANFE == "")
                {
                    return "E-mail emitente não encontrado";
                }

                SalvarConfigACBR(fantasiaemitente);

                string nomearquivo = "";
                string emailCliente = "";
                string datanota = "";
                string xmlnfe = "";
                string xmlcancelamento = "";
                string status = "";

                conn.desconectar();
                // isnull(...,0) turns a NULL file name into "0". When no row matches, nomearquivo
                // stays "". Both values are treated below as a missing note.
                string comandosql = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, isnull(Email,0) as Email, DataEmissao, XMLNFE, XMLCancelamento, Status from NotaFiscalC where NumeroNota = @NumeroNota and CodEmp = @CodEmp and ModeloNota = 'NFE'";
                SqlCommand comando = new SqlCommand(comandosql, conn.conectar());
                comando.Parameters.AddWithValue("@NumeroNota", numeronotafiscal ?? "");
                comando.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
                conn.conectar();
                SqlDataReader dr = comando.ExecuteReader();
                if (dr.Read())
                {
                    nomearquivo = dr["NomeArquivoXML"].ToString();
                    emailCliente = dr["Email"].ToString();
                    datanota = dr["DataEmissao"].ToString();
                    xmlnfe = dr["XMLNFE"].ToString();
                    xmlcancelamento = dr["XMLCancelamento"].ToString();
                    status = dr["Status"].ToString();
                }

                conn.desconectar();

                if (nomearquivo == "0" || nomearquivo == "")
                {
                    return "Nota não encontrada";
                }

                // The stored address is handed to the modal EmailEnvioNFe dialog through the
                // shared parametros.emailenvionfe field. Whatever that field holds once ShowDialog
                // returns becomes the recipient, and an empty or null value stops the send.
                parametros.emailenvionfe = emailCliente;
                EmailEnvioNFe emailenvionfe = new EmailEnvioNFe();
                emailenvionfe.ShowDialog();

                if (parametros.emailenvionfe == "" || parametros.emailenvionfe == null)
                {
                    return "Não foi encontrado e-mail para envio";
                }

                emailCliente = parametros.emailenvionfe;

                // ENVIADA sends the NFe XML alone. CANCELADA sends the cancellation event together
                // with the original NFe XML. Any other status sends nothing and returns "". A
                // missing XML also returns "" without sending.
                if (status == "ENVIADA")
                {
                    try
                    {
                        string mailnfexml = xmlnfe;
                        if (string.IsNullOrEmpty(mailnfexml)) return "";
                        ACBrNFe.EnviarEmail(emailCliente, mailnfexml, true, assuntoEmail, mensagemEmail, null, null);
                    }
                    catch (Exception ex)
                    {
                        return "Erro ao enviar e-mail" + ex.Message;
                    }
                }
                else if (status == "CANCELADA")
                {
                    try
                    {
                        string mailcanceladoxml = xmlcancelamento;
                        if (string.IsNullOrEmpty(mailcanceladoxml)) return "";
                        string mailnfexml = xmlnfe;
                        if (string.IsNullOrEmpty(mailnfexml)) return "";
                        ACBrNFe.EnviarEmailEvento(emailCliente, mailcanceladoxml, mailnfexml, true, assuntoEmail, mensagemEmail, null, null);
                    }
                    catch (Exception ex)
                    {
                        return "Erro ao enviar e-mail" + ex.Message;
                    }
                }

            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return "";


        }

        /// <summary>
        /// Variant of enviarEmailDanfe that opens no dialog. The recipient is taken from the
        /// Cliente row matching the note's CodCliente. If no client row exists, the Email value
        /// read from NotaFiscalC is kept. The rest of the flow and the return values are the same
        /// as in enviarEmailDanfe.
        /// </summary>
        public string enviarEmailDanfeAutomatico(string numeronotafiscal, int codigoempresa)
        {
            try
            {
                ACBrNFe = new ACBrNFe("", "");

                if (!buscaDadosEmpresa(codigoempresa))
                {
                    return "Não foi encontrado os dados da empresa";
                }

                if (emailDANFE == "")
                {
                    return "E-mail emitente não encontrado";
                }

                SalvarConfigACBR(fantasiaemitente);

                string nomearquivo = "";
                string emailCliente = "";
                string datanota = "";
                string xmlnfe = "";
                string xmlcancelamento = "";
                string status = "";
                string codcliente = "";

                conn.desconectar();
                string comandosql = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, CodCliente, isnull(Email,0) as Email, DataEmissao, XMLNFE, XMLCancelamento, Status from NotaFiscalC where NumeroNota = @NumeroNota and CodEmp = @CodEmp and ModeloNota = 'NFE'";
                SqlCommand comando = new SqlCommand(comandosql, conn.conectar());
                comando.Parameters.AddWithValue("@NumeroNota", numeronotafiscal ?? "");
                comando.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
                conn.conectar();
                SqlDataReader dr = comando.ExecuteReader();
                if (dr.Read())
                {
                    nomearquivo = dr["NomeArquivoXML"].ToString();
                    emailCliente = dr["Email"].ToString();
                    datanota = dr["DataEmissao"].ToString();
                    xmlnfe = dr["XMLNFE"].ToString();
                    xmlcancelamento = dr["XMLCancelamento"].ToString();
                    status = dr["Status"].ToString();
                    codcliente = dr["CodCliente"].ToString();
                }

                conn.desconectar();

                if (nomearquivo == "0" || nomearquivo == "")
                {
                    return "Nota não encontrada";
                }

                conn.desconectar();
                // Second lookup on a fresh connection, made after the first reader is finished,
                // keyed by the CodCliente read above.
                string comandosql1 = "select Email from Cliente where Codigo = @Codigo";
                SqlCommand comando1 = new SqlCommand(comandosql1, conn.conectar());
                comando1.Parameters.AddWithValue("@Codigo", codcliente ?? "");
                conn.conectar();
                SqlDataReader dr1 = comando1.ExecuteReader();
                if (dr1.Read())
                {
                    emailCliente = dr1["Email"].ToString();
                }
                conn.desconectar();

                // Reached when the client row exists but its Email is empty. Nothing is sent in
                // that case.
                if (emailCliente == "" || emailCliente == null) return " Email inválido!";

                if (status == "ENVIADA")
                {
                    try
                    {
                        string mailnfexml = xmlnfe;
                        if (string.IsNullOrEmpty(mailnfexml)) return "";
                        ACBrNFe.EnviarEmail(emailCliente, mailnfexml, true, assuntoEmail, mensagemEmail, null, null);
                    }
                    catch (Exception ex)
                    {
                        return "Erro ao enviar e-mail" + ex.Message;
                    }
                }
                else if (status == "CANCELADA")
                {
                    try
                    {
                        string mailcanceladoxml = xmlcancelamento;
                        if (string.IsNullOrEmpty(mailcanceladoxml)) return "";
                        string mailnfexml = xmlnfe;
                        if (string.IsNullOrEmpty(mailnfexml)) return "";
                        ACBrNFe.EnviarEmailEvento(emailCliente, mailcanceladoxml, mailnfexml, true, assuntoEmail, mensagemEmail, null, null);
                    }
                    catch (Exception ex)
                    {
                        return "Erro ao enviar e-mail" + ex.Message;
                    }
                }

            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return "";


        }
        /// <summary>
        /// Emails an MDF-e or its cancellation event through the same dialog flow as
        /// enviarEmailDanfe. Unlike the NFe methods, the database and configuration steps are not
        /// inside a try, so their exceptions reach the caller. Of the many columns selected, only
        /// XML, XMLCancelamento and Status are used.
        /// </summary>
        public string enviarEmailMDFe(string numeroMDFe, int codigoempresa)
        {
            ACBrMDFe = new ACBrMDFe("", "");
            if (!buscaDadosEmpresa(codigoempresa))
            {
                return "Não foi encontrado os dados da empresa";
            }

            if (emailDANFE == "")
            {
                return "E-mail emitente não encontrado";
            }

            SalvarConfigACBRMDFe();

            string emailCliente = "";
            string xmlnfe = "";
            string xmlcancelamento = "";
            string status = "";

            conn.desconectar();
            string comandosql = "select Codigo, Protocolo, NumeroMDFE, CONVERT(VARCHAR(10), DataHoraEmissao, 103) + ' '  + convert(VARCHAR(8), DataHoraEmissao, 14) as DataHoraEmissao, CONVERT(VARCHAR(10), DataViagem, 103) DataViagem, TipoTransporte, Status, CodVeiculo, CodMotorista, isnull(PesoTotal,0) PesoTotal, isnull(TotalNota,0) TotalNota, Chave, UFDestino, XML, XMLCancelamento from ManifestoDocumentoFiscalC WHERE NumeroMDFE = @NumeroMDFE and CodEmp = @CodEmp";
            SqlCommand comando = new SqlCommand(comandosql, conn.conectar());
            comando.Parameters.AddWithValue("@NumeroMDFE", numeroMDFe ?? "");
            comando.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
            conn.conectar();
            using (IDataReader dr = comando.ExecuteReader())
            {
                // The connection is closed before this early return, and the using block disposes
                // the reader.
                if (!dr.Read())
                {
                    conn.desconectar();
                    return "MDF-e não encontrado";
                }
                {
                    xmlnfe = dr["XML"].ToString();
                    xmlcancelamento = dr["XMLCancelamento"].ToString();
                    status = dr["Status"].ToString();
                }
            }
            conn.desconectar();
            // emailCliente is still "" here, so the dialog opens with no address pre-filled.
            parametros.emailenvionfe = emailCliente;
            EmailEnvioNFe emailenvionfe = new EmailEnvioNFe();
            emailenvionfe.ShowDialog();
            if (parametros.emailenvionfe == "" || parametros.emailenvionfe == null)
            {
                return "Não foi encontrado e-mail para envio";
            }

            emailCliente = parametros.emailenvionfe;

            if (status == "ENVIADA")
            {
                try
                {
                    string mailnfexml = xmlnfe;
                    if (string.IsNullOrEmpty(mailnfexml)) return "";
                    // The ACBrMDFe instance is disposed after each send or failure in these
                    // branches. The next call creates a new one at the start of the method.
                    ACBrMDFe.EnviarEmail(emailCliente, mailnfexml, true, assuntoEmail, mensagemEmail, null, null);
                    ACBrMDFe.Dispose();
                }
                catch (Exception ex)
                {
                    ACBrMDFe.Dispose();
                    return "Erro ao enviar e-mail " + ex.Message;
                }
            }
            else if (status == "CANCELADA")
            {
                try
                {
                    string mailcanceladoxml = xmlcancelamento;
                    if (string.IsNullOrEmpty(mailcanceladoxml)) return "";
                    string mailnfexml = xmlnfe;
                    if (string.IsNullOrEmpty(mailnfexml)) return "";
                    ACBrMDFe.EnviarEmailEvento(emailCliente, mailcanceladoxml, mailnfexml, true, assuntoEmail, mensagemEmail, null, null);
                    ACBrMDFe.Dispose();
                }
                catch (Exception ex)
                {
                    ACBrMDFe.Dispose();
                    return "Erro ao enviar e-mail" + ex.Message;
                }
            }
            return "";
        }

        /// <summary>
        /// Configures an ACBrMail instance supplied by the caller from the company's settings and
        /// saves them with ConfigGravar. The result of buscaDadosEmpresa is not checked, so the
        /// configuration uses the current field values either way. Only "S" turns SSL or TLS on;
        /// any other value, null included, leaves them off.
        /// </summary>
        public void salvarConfigEmail(ACBrLib.Mail.ACBrMail acbrMailConf, int codigoEmpresa)
        {
            buscaDadosEmpresa(codigoEmpresa);

            bool SSL = false;
            if (SSLEmail == "S") SSL = true;

            bool TSL = false;
            if (TSLEmail == "S") TSL = true;

            acbrMailConf.Config.Nome = fantasiaemitente;
            acbrMailConf.Config.Conta = emailDANFE;
            acbrMailConf.Config.Usuario = usuarioEmail;
            acbrMailConf.Config.Senha = senhaEmail;
            acbrMailConf.Config.Servidor = SMTPDanfe;
            acbrMailConf.Config.Porta = portaEmail;
            acbrMailConf.Config.SSL = SSL;
            acbrMailConf.Config.TLS = TSL;
            acbrMailConf.ConfigGravar();
        }

        /// <summary>
        /// Copies the SMTP settings into the current ACBrNFe instance and saves them. The instance
        /// must already have been created by the caller. The display name comes from the parameter,
        /// and the other values come from the company fields.
        /// </summary>
        private void SalvarConfigACBR(string fantasiaEmpresa)
        {
            try
            {
                bool SSL = false;
                if (SSLEmail == "S") SSL = true;

                bool TSL = false;
                if (TSLEmail == "S") TSL = true;

                ACBrNFe.Config.Email.Nome = fantasiaEmpresa;
                ACBrNFe.Config.Email.Conta = emailDANFE;
                ACBrNFe.Config.Email.Usuario = usuarioEmail;
                ACBrNFe.Config.Email.Senha = senhaEmail;
                ACBrNFe.Config.Email.Servidor = SMTPDanfe;
                // The port comes from the company's portaEmail setting.
                ACBrNFe.Config.Email.Porta = portaEmail;
                ACBrNFe.Config.Email.SSL = SSL;
                ACBrNFe.Config.Email.TLS = TSL;
                ACBrNFe.ConfigGravar();
            }
            finally
            {

            }

        }

        /// <summary>
        /// Same as SalvarConfigACBR but for ACBrMDFe, with nomeEmail as the sender display name
        /// instead of a trade-name parameter. ACBrMDFe must already exist.
        /// </summary>
        private void SalvarConfigACBRMDFe()
        {
            try
            {
                bool SSL = false;
                if (SSLEmail == "S") SSL = true;

                bool TSL = false;
                if (TSLEmail == "S") TSL = true;

                ACBrMDFe.Config.Email.Nome = nomeEmail;
                ACBrMDFe.Config.Email.Conta = emailDANFE;
                ACBrMDFe.Config.Email.Usuario = usuarioEmail;
                ACBrMDFe.Config.Email.Senha = senhaEmail;
                ACBrMDFe.Config.Email.Servidor = SMTPDanfe;
                ACBrMDFe.Config.Email.Porta = portaEmail;
                ACBrMDFe.Config.Email.SSL = SSL;
                ACBrMDFe.Config.Email.TLS = TSL;
                ACBrMDFe.ConfigGravar();
            }
            finally
            {

            }
        }

        /// <summary>
        /// Cancels the NFC-e of a sale. It reads the stored key and protocol, builds a cancellation
        /// event, sends it with the company certificate and, when the event is accepted, writes
        /// Status CANCELADA and the processed event XML back to NotaFiscalC. retorno starts as "Sem
        /// motivo" and keeps that value when the certificate cannot be loaded or the batch status
        /// is not 128.
        /// </summary>
        public void cancelamentoNFCE(int codigoempresa, string codigovenda, string impressaonfce, out string retorno)
        {
            retorno = "Sem motivo";
            string justificativa = "VENDA EMDITIDA DE FORMA INCORRETA";

            // The shared comando gets a connection here and is reused later for the status update.
            comando.Connection = conn.conectar();

            if (!buscaDadosEmpresa(codigoempresa))
            {
                retorno = "Não foi possível encontrar os dados da empresa";
            }
            else
            {
                string nomearquivo = "";
                string xmlnfe = "";

                conn.desconectar();
                string protNfe = "";
                // NomeArquivoXML supplies the access key (ChNFe below) and Protocolo supplies
                // NProt. If no row matches, both stay empty and the event is built with empty
                // values.
                string comandosql = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, Protocolo, XMLNFE from NotaFiscalC where CodVendaC = @CodVendaC and CodEmp = @CodEmp and ModeloNota = 'NFCE'";
                SqlCommand comandoConsulta = new SqlCommand(comandosql, conn.conectar());
                comandoConsulta.Parameters.AddWithValue("@CodVendaC", codigovenda ?? "");
                comandoConsulta.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
                conn.conectar();
                SqlDataReader dr = comandoConsulta.ExecuteReader();
                if (dr.Read())
                {
                    nomearquivo = dr["NomeArquivoXML"].ToString();
                    protNfe = dr["Protocolo"].ToString();
                    xmlnfe = dr["XMLNFE"].ToString();

                }
                conn.desconectar();

                //Carrega o XML do evento de cancelamento
                var cancelar = new Unimake.Business.DFe.Xml.NFe.EnvEvento
                {
                    Versao = "1.00",
                    IdLote = "000000000000001",
                    Evento = new List<Unimake.Business.DFe.Xml.NFe.Evento>()
            {
                new Unimake.Business.DFe.Xml.NFe.Evento
                {
                    Versao = "1.00",
                    InfEvento = new Unimake.Business.DFe.Xml.NFe.InfEvento(new Unimake.Business.DFe.Xml.NFe.DetEventoCanc
                    {
                        Versao = "1.00",
                        NProt = protNfe,
                        XJust = justificativa
                    })
                    {
                        // The issuing body comes from the emitter's UF, the environment from
                        // buscaAmbiente, and DhEvento from the local clock at the moment the event
                        // is built.
                        COrgao = UFEmitente(ufemitente),
                        ChNFe = nomearquivo,
                        CNPJ = cnpjemitentenfce,
                        DhEvento = DateTime.Now,
                        TpEvento = TipoEventoNFe.Cancelamento,
                        NSeqEvento = 1,
                        VerEvento = "1.00",
                        TpAmb = buscaAmbiente()
                    }
                }
            }
                };

                try
                {
                    // If the certificate cannot be loaded, a warning box is shown and the method
                    // returns with retorno still "Sem motivo".
                    var certificadoEmpresa = new CertificadoEmpresa(conn);
                    if (!certificadoEmpresa.Carregar(codigoempresa, out var certificado, out var erro))
                    {
                        MessageBox.Show(erro, "Certificado digital", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    var configuracao = new NFeCertificado
                    {
                        TipoDFe = NFeTipoDFe.NFCe,
                        CertificadoDigital = certificado
                    };
                    // Executar transmits the event. Validation and certificate failures surface as
                    // the typed exceptions caught below, each turned into its own message.
                    var recepcaoEvento = new Unimake.Business.DFe.Servicos.NFCe.RecepcaoEvento(cancelar, configuracao);
                    recepcaoEvento.Executar();
                    // The first event result is inspected only when the batch-level status is 128.
                    // The lote carries a single event, so RetEvento[0] is its answer.
                    if (recepcaoEvento.Result.CStat == 128)
                    {
                        switch (recepcaoEvento.Result.RetEvento[0].InfEvento.CStat)
                        {
                            // Both 135 and 155 are treated as an accepted cancellation and lead to
                            // the same database update.
                            case 135:
                            case 155:

                                // The processed event XML is what gets stored as XMLCancelamento.
                                // EnviarXmlCanceladasEmLotes and enviarEmailDanfe later read it
                                // back from that column.
                                var xmlEvento = recepcaoEvento.ProcEventoNFeResult[0].GerarXML().OuterXml;

                                try
                                {
                                    conn.desconectar();
                                    conn.conectar();
                                    // The row is matched by the same sale, company and model as
                                    // the SELECT above, and parameters are cleared because comando
                                    // is shared. If the update fails, retorno reports it even
                                    // though the cancellation was already accepted.
                                    comando.CommandText = "update NotaFiscalC set Status = 'CANCELADA', XMLCancelamento = @XMLCancelamento where CodVendaC = @CodVendaC and CodEmp = @CodEmp and ModeloNota = 'NFCE'";
                                    comando.Parameters.Clear();
                                    comando.Parameters.AddWithValue("@XMLCancelamento", xmlEvento ?? "");
                                    comando.Parameters.AddWithValue("@CodVendaC", codigovenda ?? "");
                                    comando.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
                                    comando.ExecuteNonQuery();
                                    conn.desconectar();
                                    retorno = "OK";
                                }
                                catch (Exception ex)
                                {
                                    retorno = "Não alterou o status: " + ex.Message;
                                }

                                string servidor = ini.IniReadValue("CONEXAO", "Servidor");
                                break;

                            default:
                                // Builds a message from the event's status code and its reason
                                // text.
                                retorno = "NFCE não cancelada - Motivo: " + recepcaoEvento.Result.RetEvento[0].InfEvento.CStat.ToString() + " " + recepcaoEvento.Result.RetEvento[0].InfEvento.XMotivo;
                                break;
                        }
                    }
                }
                catch (ValidarXMLException ex)
                {
                    retorno = ex.Message;
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    retorno = "Ocorreu uma falha ao tentar utilizar o certificado digital para assinatura. Certificado digital não foi localizado.\r\n\r\nErro: " + ex.Message;
                }
                catch (CertificadoDigitalException ex)
                {
                    retorno = "Ocorreu uma falha ao tentar utilizar o certificado digital. Certificado digital não foi localizado.\r\n\r\nErro: " + ex.Message;
                }
                catch (Exception ex)
                {
                    retorno = "Ocorreu uma falha na tentativa de envio da NFe.\r\n\r\nErro: " + ex.Message;
                }



            }
        }

        /// <summary>
        /// Builds a CFeCanc document for the sale's SAT coupon and loads it into an XmlDocument. It
        /// then waits four seconds and looks for CancelarUltimaVendaResponse in xmlRetornoSat. When
        /// CodigoMensagem is "07000", it marks VendaC and NotaFiscalC as cancelled and prints or
        /// previews through Unidanfe. retorno stays "" when no response element is found.
        /// </summary>
        public void cancelamentoSAT(int codigoempresa, string codigovenda, string impressaosat, out string retorno)
        {
            retorno = "";
            comando.Connection = conn.conectar();
            // The terminal number is read from the CAIXA/Terminal ini entry. int.Parse below
            // throws FormatException, which this method does not catch, when the entry is not
            // numeric.
            string nroCaixa = ini.IniReadValue("CAIXA", "Terminal");

            if (!buscaDadosEmpresa(codigoempresa))
            {

                retorno = "Não foi possível encontrar os dados da empresa";
            }
            else
            {

                string nomearquivo = "";

                conn.desconectar();

                string comandosql = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, Protocolo from NotaFiscalC where CodVendaC = @CodVendaC and CodEmp = @CodEmp and ModeloNota = 'SAT'";
                SqlCommand comandoConsulta = new SqlCommand(comandosql, conn.conectar());
                comandoConsulta.Parameters.AddWithValue("@CodVendaC", codigovenda ?? "");
                comandoConsulta.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
                conn.conectar();
                SqlDataReader dr = comandoConsulta.ExecuteReader();
                if (dr.Read())
                {
                    nomearquivo = dr["NomeArquivoXML"].ToString();
                }
                conn.desconectar();

                XDocument xds = new XDocument(new XDeclaration(null, null, null));

                XNamespace aw = "http://www.prefeitura.sp.gov.br/nfe";

                XElement satcfeCanc = new XElement("CFeCanc");

                //infCFe
                XElement infCFe = new XElement("infCFe");
                // The cancellation key is the stored key with a "CFe" prefix.
                infCFe.Add(new XAttribute("chCanc", "CFe" + nomearquivo));

                int val = int.Parse(nroCaixa);
                // Pads the terminal number with two zeros more than its digit count: 7 has 1
                // digit, so s = 3 and the result is "007"; 12 gives s = 4 and "0012".
                int s = val.ToString("D").Length + 2;
                string numerocaixa = val.ToString($"D{s}");

                //ide
                XElement ide = new XElement("ide");
                ide.Add(new XElement("CNPJ", cnpjsoftwarehouse));
                ide.Add(new XElement("signAC", assinaturasoftwarehouse));
                ide.Add(new XElement("numeroCaixa", numerocaixa));

                //emit
                XElement emit = new XElement("emit");

                infCFe.Add(ide);
                infCFe.Add(emit);

                if (parametros.cpfnanota == "")
                {
                    XElement dest = new XElement("dest");
                    infCFe.Add(dest);
                }
                else
                {
                    XElement dest = new XElement("dest");
                    infCFe.Add(dest);
                }
                XElement total = new XElement("total");
                infCFe.Add(total);
                satcfeCanc.Add(infCFe);
                xds.Add(satcfeCanc);



                var caminhoAcbrlib = ini.IniReadValue("CONEXAO", "Servidor");

                var doc = new XmlDocument();
                doc.CreateXmlDeclaration("1.0", "utf-8", null);


                // Converts the LINQ-to-XML tree into an XmlDocument by reading it through an
                // XmlReader.
                using (XmlReader xmlReader = xds.CreateReader())
                {
                    doc.Load(xmlReader);
                }

                // Blocks the calling thread for four seconds before the response document is
                // examined.
                System.Threading.Thread.Sleep(4000);

                var xmlRetornoSat = new XmlDocument();

                var lista = xmlRetornoSat.GetElementsByTagName("CancelarUltimaVendaResponse");

                if (lista.Count > 0)
                {
                    var item = (XmlElement)lista[0];

                    var CodigoMensagem = string.Empty;
                    if (item.GetElementsByTagName("CodigoMensagem").Count > 0)
                    {
                        CodigoMensagem = item.GetElementsByTagName("CodigoMensagem")[0].InnerText;
                    }

                    var Mensagem = string.Empty;
                    if (item.GetElementsByTagName("Mensagem").Count > 0)
                    {
                        Mensagem = item.GetElementsByTagName("Mensagem")[0].InnerText;
                    }

                    var ChaveConsulta = string.Empty;
                    if (item.GetElementsByTagName("ChaveConsulta").Count > 0)
                    {
                        ChaveConsulta = item.GetElementsByTagName("ChaveConsulta")[0].InnerText;
                    }

                    var ch = "";
                    // Drops the first three characters of the returned key, so "CFe123" becomes
                    // "123".
                    if (ChaveConsulta.Length > 0)
                        ch = ChaveConsulta.Remove(0, 3);

                    //Se status == 07000, é autorizado
                    if (CodigoMensagem == "07000")
                    {
                        retorno = "OK";


                        // cancelamento is the OuterXml of a newly created XmlDocument and is the
                        // value written to XMLCancelamento and passed to Unidanfe below.
                        XmlDocument _xmlRetCanc = new XmlDocument();
                        string cancelamento = _xmlRetCanc.OuterXml;

                        try
                        {
                            conn.desconectar();
                            conn.conectar();
                            // VendaC and NotaFiscalC are updated in separate try blocks, so a
                            // failure in the first does not stop the second. retorno was set to
                            // "OK" before these blocks, and each failure replaces it, so when both
                            // fail only the second message remains.
                            comando.CommandText = "update VendaC set StatusSAT = 'CANCELADA', TipoFiscal = 'SAT' where Codigo = @Codigo";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@Codigo", codigovenda ?? "");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        }
                        catch (Exception ex)
                        {
                            retorno = ex.Message;
                        }


                        try
                        {
                            conn.desconectar();
                            conn.conectar();
                            comando.CommandText = "update NotaFiscalC set Status = 'CANCELADA', XMLCancelamento = @XMLCancelamento where CodVendaC = @CodVendaC and CodEmp = @CodEmp and ModeloNota = 'SAT'";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@XMLCancelamento", cancelamento ?? "");
                            comando.Parameters.AddWithValue("@CodVendaC", codigovenda ?? "");
                            comando.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        }
                        catch (Exception ex)
                        {
                            retorno = "Não Gravou a Chave: " + ex.Message;
                        }



                        // impressaosat selects the output: "I" prints without a preview, "V"
                        // previews without printing, and any other value returns here without
                        // calling Unidanfe.
                        bool flag = true;
                        bool False = true;
                        if (impressaosat == "I")
                        {

                            flag = true;
                            False = false;

                        }
                        else if (impressaosat == "V")
                        {

                            flag = false;
                            False = true;

                        }
                        else
                        {
                            flag = false;
                            False = false;
                        }

                        if (!flag && !False) return;

                        // Cancelada marks the output as a cancelled coupon, and EnviaEmail is off,
                        // so Unidanfe only prints or previews.
                        var unidanfeSATConfig = new UnidanfeConfiguration
                        {
                            Arquivo = cancelamento,
                            Visualizar = False,
                            Cancelada = true,
                            Imprimir = flag,
                            EnviaEmail = false

                        };
                        UnidanfeServices.Execute(unidanfeSATConfig);
                    }
                    else
                    {
                        // Mensagem is the text read from the response element, or empty when the
                        // element has no Mensagem.
                        retorno = "SAT não cancelado - " + Mensagem;
                    }
                }

            }
        }

        /// <summary>
        /// Encodes the string as UTF-8 into a new stream positioned at 0. The caller owns the
        /// stream and must dispose it. The byte count can exceed the character count: "ç" is one
        /// character but two bytes, so the first array is only a placeholder that GetBytes
        /// replaces. A null string throws at strXml.Length.
        /// </summary>
        public static MemoryStream StringXmlToStreamUTF8(string strXml)
        {
            //inicializa as variáveis 
            byte[] byteArray = new byte[strXml.Length];
            //pega o encode utf8         
            UTF8Encoding objUTF8Enc = new UTF8Encoding();
            //recebe o valor do byteArray
            byteArray = objUTF8Enc.GetBytes(strXml);
            //mapeia o Memory a partir da string
            MemoryStream memStream = new MemoryStream(byteArray);
            //retorna o valor e muda sua posição para o começo do texto
            memStream.Seek(0, System.IO.SeekOrigin.Begin);
            return memStream;
        }
    }
}
