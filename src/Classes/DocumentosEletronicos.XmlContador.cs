/*
 * Sends a company's fiscal document XMLs to its accountant once per calendar month, covering the
 * whole month in which the last send was recorded. envioXMLContador takes a file route: export
 * dialogs write XMLs into a folder, which is zipped and mailed through ACBrMail.
 * envioXMLContadorNOVO reads XML text straight from the database and packs it into in-memory zip
 * batches through EnviarXmlsEmLotes. Each batch is mailed with EnviarEmailComZipEmMemoria; when
 * nothing is found, a notice goes out through EnviarEmailSemXml, and otherwise
 * envioXMLCanceladasContador runs afterwards. All paths read settings through parametroempresa and
 * share the conn connection, closing and reopening it around queries; a successful run stamps
 * Empresa.DataUltimoEnvioEmailContador, which blocks later runs in the same month.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using ACBrLib.Mail;
using System.Windows.Forms;
using System.Diagnostics.Contracts;
using System.IO;
using System.IO.Compression;
using static System.Net.Mime.MediaTypeNames;
using Unimake.Unidanfe.Danfe;
using Unimake.Unidanfe;
using Unimake.Exceptions;
using ACBrLib.Core.NFe;
using Newtonsoft.Json.Linq;
using RestSharp;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using static QRCoder.PayloadGenerator;
using System.Globalization;
using Principal.Aplicacoes;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Windows.Documents;
using Unimake.Business.DFe.Xml.NFe;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Utility;
using MetroFramework.Controls;
using ACBrLib.Core.Mail;


namespace Principal.Classes
{
    public partial class DocumentosEletronicos
    {
        /// <summary>
        /// Monthly send through exported files and ACBrMail. It requires fiscal issuing to be
        /// enabled, and uses the previous month when DataUltimoEnvioEmailContador is missing or
        /// does not parse. It returns false with an empty
        /// retorno when already sent this month, returns false with the message in retorno on any
        /// step failing, and returns true with "OK" on success.
        /// </summary>
        public bool envioXMLContador (int codigoempresa, string nomeempresa, out string retorno)
        {
            // The shared comando field is bound here and reused for the final update, while the
            // company flags and settings below are read through parametroempresa.
            this.comando.Connection = conn.conectar();
            retorno = "";
            // Proceeds only when at least one of the SAT, NF-e or NFC-e flags is set; otherwise
            // control falls to the final return false with retorno still empty.
            if (parametroempresa.buscaParamentrosEmpresa("isnull(EmiteSAT,0)", codigoempresa) || parametroempresa.buscaParamentrosEmpresa("isnull(EmiteNFE,0)", codigoempresa) || parametroempresa.buscaParamentrosEmpresa("isnull(EmiteNFCE,0)", codigoempresa))
            {
                // DateTime.TryParse uses the machine culture, and style 103 gives dd/MM/yyyy.
                DateTime dataultimoenvio;
                // A null or unparsable value makes the reference month the previous one, so a
                // first run sends last month's documents.
                if (!DateTime.TryParse(parametroempresa.buscaParamentrosEmpresaString("convert(varchar, DataUltimoEnvioEmailContador, 103)", codigoempresa), out dataultimoenvio))
                    dataultimoenvio = DateTime.Now.AddMonths(-1);

                // Comparing two-digit month and four-digit year text matches a numeric comparison:
                // a last send in month 05 of the current year stops below, while month 05 of the
                // prior year does not.
                string mesatual = DateTime.Now.ToString("MM");
                string anoatual = DateTime.Now.ToString("yyyy");
                string mesultimoenvio = dataultimoenvio.ToString("MM");
                string anoultimoenvio = dataultimoenvio.ToString("yyyy");

                // Returning false with an empty retorno lets the caller tell an already-sent month
                // apart from a failure, which always fills retorno.
                if (mesultimoenvio == mesatual && anoultimoenvio == anoatual)
                {
                    retorno = "";
                    return false;
                }

                // The progress window is shown non-modally, so it stays up until hidden; each
                // early return below hides it first.
                Aplicacoes.EnviandoMensagem enviandoMsg = new EnviandoMensagem("XML CONTADOR");
                enviandoMsg.Show();

                // Checked after the window appears and before any export, so an offline machine
                // produces no files.
                if (conn.IsConnected() == false)
                {
                    retorno = "Sem conexão com a internet. Conecte na internet e em seguida, feche o sistema e abra novamente para enviar o xml para o contador!";
                    enviandoMsg.Hide();
                    return false;
                }

                // The period is the whole month of the last send, not necessarily the month before
                // today: if the last send was two months ago, that older month is the one sent.
                // February of a leap year gives day 1 to day 29.
                DateTime primeiroDia = new DateTime(dataultimoenvio.Year, dataultimoenvio.Month, 1);
                DateTime ultimoDia = new DateTime(dataultimoenvio.Year, dataultimoenvio.Month, DateTime.DaysInMonth(dataultimoenvio.Year, dataultimoenvio.Month));

                // These dd/MM/yyyy strings feed the export dialogs and the mail text, and are
                // parsed back later for the send record.
                string dtinicio = primeiroDia.ToString("dd/MM/yyyy");
                string dtfim = ultimoDia.ToString("dd/MM/yyyy");

                string exportacao = "";
                string exportacaofornecedor = "";

                // ShowDialog blocks until the sales export dialog closes, so totalExportacao is
                // read only after the export has finished.
                ExportarXML exportarXML = new ExportarXML(@"C:\ObvaNo", dtinicio, dtfim, "TODOS", codigoempresa);
                exportarXML.ShowDialog();

                exportacao = exportarXML.totalExportacao;

                // Cleared before the supplier dialog, so the supplier zip and attachment below
                // depend only on whether this flag is true once that dialog closes.
                parametros.notafiscalfornecedor = false;
                ExportaXMLFornecedor exportaXMLFornecedor = new ExportaXMLFornecedor(@"C:\ObvaNo", dtinicio, dtfim, codigoempresa);
                exportaXMLFornecedor.ShowDialog();

                exportacaofornecedor = exportaXMLFornecedor.totalExportacao;

                // A zip left from an earlier run is removed first, because
                // ZipFile.CreateFromDirectory throws when the target file already exists.
                string caminho = @"C:\ObvaNo\Documentos_Eletronicos_Exportados.zip";

                bool arquivoExiste = File.Exists(caminho);

                if (arquivoExiste)
                {
                    File.Delete(caminho);
                }

                try
                {
                    // Throws if the sales export folder does not exist, for example when the
                    // dialog wrote nothing; the exception message becomes retorno.
                    System.IO.Compression.ZipFile.CreateFromDirectory(@"C:\ObvaNo\Documentos Eletronicos Exportados", @"C:\ObvaNo\Documentos_Eletronicos_Exportados.zip");
                }
                catch (Exception erro)
                {
                    retorno = erro.Message;
                    enviandoMsg.Hide();
                    return false;
                }

                // Repeats the delete-then-zip steps for the supplier folder, only when the
                // supplier flag ended up true.
                if (parametros.notafiscalfornecedor)
                { 
                    string caminhofornecedor = @"C:\ObvaNo\Documentos_Eletronicos_Exportados_Fornecedor.zip";

                    bool arquivoExisteFornecedor = File.Exists(caminhofornecedor);

                    if (arquivoExisteFornecedor)
                    {
                        File.Delete(caminhofornecedor);
                    }

                    try
                    {
                        System.IO.Compression.ZipFile.CreateFromDirectory(@"C:\ObvaNo\Documentos Eletronicos Fornecedores", @"C:\ObvaNo\Documentos_Eletronicos_Exportados_Fornecedor.zip");
                    }
                    catch (Exception erro)
                    {
                        retorno = erro.Message;
                        enviandoMsg.Hide();
                        return false;
                    }
                }

                // Checked only after the zips are built, so a missing address still leaves the zip
                // files on disk.
                string emailcontador = parametroempresa.buscaParamentrosEmpresaString("EmailContador", codigoempresa);

                // A whitespace-only address passes this check.
                if (emailcontador == "" || emailcontador == null)
                {
                    retorno = "Não foi encontrado o E-mail do contador, solicite ao suporte para inserir na empresa!";
                    enviandoMsg.Hide();
                    return false;
                }

                try 
                {

                    // Plain text with \n line breaks, passed to ACBrMail as the alternative body.
                    string mensagem = "";
                    mensagem += "Olá Contador(a)," + "\n";
                    mensagem += "Segue em anexo XMLs de Vendas e Entradas da empresa: " + nomeempresa + "\n"
                                +"Referente as datas " + dtinicio + " até " + dtfim + "\n";

                    // A new ACBrMail instance is created per send; its settings are loaded from
                    // parametros.CodEmpresa rather than from the codigoempresa argument.
                    acBrMail = new ACBrLib.Mail.ACBrMail("", "");


                    salvarConfigEmail(this.acBrMail, parametros.CodEmpresa);

                    // Clear runs after configuration and before the recipient, subject, body and
                    // attachments are added; the accountant address serves as both the address and
                    // the display name.
                    this.acBrMail.Clear();
                    this.acBrMail.AddAddress(emailcontador, emailcontador);

                    this.acBrMail.SetSubject("Seguem XMLs de Vendas e Entradas da empresa: " + nomeempresa); 
                    this.acBrMail.AddAltBody(mensagem);

                    // The zips are attached as XML_Vendas and XML_Fornecedores; the supplier zip
                    // is attached only under the same flag that created it.
                    acBrMail.AddAttachment(@"C:\ObvaNo\Documentos_Eletronicos_Exportados.zip", "XML_Vendas", ACBrLib.Core.Mail.MailAttachmentDisposition.Inline);

                    if (parametros.notafiscalfornecedor)
                        acBrMail.AddAttachment(@"C:\ObvaNo\Documentos_Eletronicos_Exportados_Fornecedor.zip", "XML_Fornecedores", ACBrLib.Core.Mail.MailAttachmentDisposition.Inline);

                    // The instance is disposed and the field nulled only after Send returns.
                    this.acBrMail.Send();
                    acBrMail.Dispose();
                    acBrMail = null;

                }
                catch (Exception erro)
                {
                    retorno = erro.Message;
                    enviandoMsg.Hide();
                    return false;
                }

                try 
                { 

                    // dtinicio and dtfim were written as dd/MM/yyyy and are parsed back with the
                    // machine culture, then rewritten as yyyy-MM-dd for insereEmailContador.
                    string data1 = DateTime.Parse(dtinicio).ToString("yyyy-MM-dd");
                    string data2 = DateTime.Parse(dtfim).ToString("yyyy-MM-dd");

                    // The send is recorded only after the mail succeeds; if recording throws, the
                    // date stamp below is skipped, so the next run repeats the same month.
                    EnvioEmailContador envioemailcontador = new EnvioEmailContador();
                    envioemailcontador.insereEmailContador(emailcontador, data1, data2, codigoempresa);

                }
                catch (Exception erro)
                {
                    retorno = erro.Message;
                    enviandoMsg.Hide();
                    return false;
                }

                try 
                { 
                    // The connection is cycled before the update on the shared comando, and
                    // codigoempresa is passed as text in @Codigo. After this stamp, the month
                    // check at the top stops further runs until the next month.
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "update Empresa set DataUltimoEnvioEmailContador = getdate() where Codigo = @Codigo";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Codigo", codigoempresa.ToString());
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception erro)
                {
                    retorno = erro.Message;
                    enviandoMsg.Hide();
                    return false;
                }

                // Removing the export folder with its contents, and then the sales zip, leaves
                // nothing from this month in the folder the next export writes into.
                Directory.Delete(@"C:\ObvaNo\Documentos Eletronicos Exportados", true);
                
                string caminhoArquivoZIP = @"C:\ObvaNo\Documentos_Eletronicos_Exportados.zip";

                bool arquivoExisteZIP = File.Exists(caminhoArquivoZIP);

                if (arquivoExisteZIP)
                {
                    File.Delete(caminhoArquivoZIP);
                }
                enviandoMsg.Hide();

                // "OK" is the only retorno that comes with true.
                retorno = "OK";
                return true;
            }

            // Reached when no fiscal flag is set; retorno stays empty.
            return false;
        }
        /// <summary>
        /// Newer route to the same monthly send, reporting progress through logCallback as
        /// (message, level) pairs; a null callback silences it. Returns true once batches or the
        /// no-XML notice have been sent and the date stamped, and false on any skip or caught
        /// error. The finally block closes conn on every exit.
        /// </summary>
        public bool envioXMLContadorNOVO( int codigoempresa, string nomeempresa, Action<string, string> logCallback = null )
        {
            try
            {
                logCallback?.Invoke("Verificando configuração de e-mail...", "INFO");

                // The address is checked before the fiscal flags, unlike envioXMLContador, so a
                // missing address is reported even for a company that issues nothing.
                string emailContador = parametroempresa.buscaParamentrosEmpresaString(
                    "EmailContador",
                    codigoempresa
                );

                if (string.IsNullOrWhiteSpace(emailContador))
                {
                    logCallback?.Invoke("E-mail do contador não configurado.", "AVISO");
                    return false;
                }

                logCallback?.Invoke("E-mail do contador: " + emailContador, "SUCESSO");

                // Verifica se a empresa emite documento fiscal

                bool emiteDocumentoFiscal =
                    parametroempresa.buscaParamentrosEmpresa("isnull(EmiteSAT,0)", codigoempresa)
                    ||
                    parametroempresa.buscaParamentrosEmpresa("isnull(EmiteNFE,0)", codigoempresa)
                    ||
                    parametroempresa.buscaParamentrosEmpresa("isnull(EmiteNFCE,0)", codigoempresa);

                if (!emiteDocumentoFiscal)
                {
                    logCallback?.Invoke("Empresa não emite documentos fiscais.", "AVISO");
                    return false;
                }

                logCallback?.Invoke("Verificando último envio...", "INFO");

                string ultimaDataTexto = parametroempresa.buscaParamentrosEmpresaString(
                    "convert(varchar, DataUltimoEnvioEmailContador, 103)",
                    codigoempresa
                );

                DateTime ultimaData;

                // Parsing is fixed to dd/MM/yyyy under pt-BR, matching SQL Server style 103, so
                // the result does not depend on the machine culture; null or empty text fails and
                // falls back to last month.
                if (!DateTime.TryParseExact(
                    ultimaDataTexto,
                    "dd/MM/yyyy",
                    new CultureInfo("pt-BR"),
                    DateTimeStyles.None,
                    out ultimaData
                ))
                {
                    logCallback?.Invoke(
                        "Data do último envio inválida. Usando mês anterior como referência.",
                        "AVISO"
                    );

                    ultimaData = DateTime.Now.AddMonths(-1);
                }

                // Regra principal:
                // Se o último envio foi neste mês e neste ano, não envia novamente.
                if (ultimaData.Month == DateTime.Now.Month && ultimaData.Year == DateTime.Now.Year)
                {
                    // Example: a last send in month 5 stops here when today is also in month 5 of
                    // the same year; month 5 of last year, or month 4, proceeds.
                    logCallback?.Invoke(
                        string.Format("XML já enviado este mês. Último envio: {0:dd/MM/yyyy}", ultimaData),
                        "INFO"
                    );

                    return false;
                }

                // The connection check comes after the month gate, so an offline machine in an
                // already-sent month still reports the skip rather than an error.
                if (conn.IsConnected() == false)
                {
                    logCallback?.Invoke(
                        "Sem conexão com a internet.",
                        "ERRO"
                    );

                    return false;
                }

                // Envio referente ao mês do último envio
                DateTime primeiroDia = new DateTime(ultimaData.Year, ultimaData.Month, 1);
                // DaysInMonth sets the last day: month 4 gives day 30, and February of a non-leap
                // year gives day 28.
                DateTime ultimoDia = new DateTime(
                    ultimaData.Year,
                    ultimaData.Month,
                    DateTime.DaysInMonth(ultimaData.Year, ultimaData.Month)
                );

                // Período cobrindo dia inicial e final
                DateTime dataInicial = primeiroDia.Date;
                // dataFinal is the last tick of the last day (23:59:59.9999999), so BETWEEN
                // includes documents issued at any time that day. primeiroDia and ultimoDia stay
                // at midnight and are used for mail text and the send record.
                DateTime dataFinal = ultimoDia.Date.AddDays(1).AddTicks(-1);

                logCallback?.Invoke(
                    string.Format("Período: {0:dd/MM/yyyy} a {1:dd/MM/yyyy}", primeiroDia, ultimoDia),
                    "INFO"
                );

                // Up to 1000 XMLs go in each zip and each e-mail; for example, 2500 sales rows go
                // out as three mails, with lotes 1 and 2 holding 1000 each and lote 3 holding 500.
                int tamanhoLote = 1000;

                logCallback?.Invoke("Buscando XMLs de vendas...", "DB");

                // The sales query aliases XMLNFE as XML because EnviarXmlsEmLotes reads the
                // columns Chave and XML by name; only rows with status ENVIADA and non-empty XML
                // are returned.
                int totalVendas = EnviarXmlsEmLotes(
                    codigoempresa,
                    emailContador,
                    nomeempresa,
                    "XML_Vendas",
                    primeiroDia,
                    ultimoDia,
                    tamanhoLote,
                    @"
            SELECT Chave, XMLNFE AS XML
            FROM NotaFiscalC
            WHERE DataEmissao BETWEEN @DataInicial AND @DataFinal
              AND Status = 'ENVIADA'
              AND CodEmp = @CodEmpresa
              AND ISNULL(XMLNFE, '') <> ''",
                    dataInicial,
                    dataFinal,
                    logCallback
                );

                logCallback?.Invoke(
                    string.Format("{0} XML(s) de vendas processados.", totalVendas),
                    "SUCESSO"
                );

                logCallback?.Invoke("Buscando XMLs de compras...", "DB");

                // Supplier notes are filtered only by issue date, company and non-empty XML, with
                // no status condition, and their batches are titled XML_Compras.
                int totalCompras = EnviarXmlsEmLotes(
                    codigoempresa,
                    emailContador,
                    nomeempresa,
                    "XML_Compras",
                    primeiroDia,
                    ultimoDia,
                    tamanhoLote,
                    @"
            SELECT Chave, XML
            FROM NotaFiscalFornecedor
            WHERE DataEmissao BETWEEN @DataInicial AND @DataFinal
              AND CodEmp = @CodEmpresa
              AND ISNULL(XML, '') <> ''",
                    dataInicial,
                    dataFinal,
                    logCallback
                );

                logCallback?.Invoke(
                    string.Format("{0} XML(s) de compras processados.", totalCompras),
                    "SUCESSO"
                );

                // When both counts are zero, a plain notice replaces the batches and the date is
                // stamped at once; this branch returns before insereEmailContador and before the
                // cancelled-notes send.
                if (totalVendas == 0 && totalCompras == 0)
                {
                    logCallback?.Invoke(
                        "Nenhum XML encontrado. Enviando aviso ao contador...",
                        "AVISO"
                    );

                    EnviarEmailSemXml(
                        codigoempresa,
                        emailContador,
                        nomeempresa,
                        primeiroDia,
                        ultimoDia,
                        logCallback
                    );

                    // If EnviarEmailSemXml throws, this update is skipped and the outer catch
                    // returns false, so the next run retries the same month.
                    using (SqlCommand update = new SqlCommand(
                        "UPDATE Empresa SET DataUltimoEnvioEmailContador = GETDATE() WHERE Codigo = @Codigo",
                        conn.conectar()
                    ))
                    {
                        update.Parameters.AddWithValue("@Codigo", codigoempresa);
                        update.ExecuteNonQuery();
                    }

                    logCallback?.Invoke(
                        "Aviso de ausência de XML enviado ao contador.",
                        "SUCESSO"
                    );

                    return true;
                }

                // Reaching this point means at least one batch was mailed; if the record insert
                // throws, the method returns false without stamping the date, and the next run
                // sends the same month again.
                logCallback?.Invoke("Registrando envio no banco...", "DB");

                try
                {
                    EnvioEmailContador envioemailcontador = new EnvioEmailContador();
                    envioemailcontador.insereEmailContador(
                        emailContador,
                        primeiroDia.ToString("yyyy-MM-dd"),
                        ultimoDia.ToString("yyyy-MM-dd"),
                        codigoempresa
                    );
                }
                catch (Exception erro)
                {
                    logCallback?.Invoke(
                        "Erro ao registrar envio: " + erro.Message,
                        "ERRO"
                    );

                    return false;
                }

                // Runs before the date stamp below because envioXMLCanceladasContador checks the
                // same DataUltimoEnvioEmailContador column; stamping first would make it see the
                // current month and skip. Its boolean result is ignored, and it catches and logs
                // its own errors.
                envioXMLCanceladasContador(codigoempresa, nomeempresa, logCallback);

                // Closed before conectar supplies the connection for the update, the same
                // close-then-connect pattern used before each query in this file.
                conn.desconectar();

                using (SqlCommand update = new SqlCommand(
                    "UPDATE Empresa SET DataUltimoEnvioEmailContador = GETDATE() WHERE Codigo = @Codigo",
                    conn.conectar()
                ))
                {
                    // @Codigo is passed here as an int, while envioXMLContador passes it as text.
                    update.Parameters.AddWithValue("@Codigo", codigoempresa);
                    update.ExecuteNonQuery();
                }

                logCallback?.Invoke(
                    "Envio de XML concluído com sucesso!",
                    "SUCESSO"
                );

                return true;
            }
            catch (Exception erro)
            {
                logCallback?.Invoke(
                    "Erro geral: " + erro.Message,
                    "ERRO"
                );

                return false;
            }
            finally
            {
                // Runs on every exit, including early returns and after the outer catch.
                conn.desconectar();
            }
        }
        /// <summary>
        /// Sends a plain-text notice that no XML exists for the period, using the company's SMTP
        /// settings. A missing server, user, password or recipient throws before any connection is
        /// made, and SMTP failures propagate to the caller, which in envioXMLContadorNOVO is its
        /// outer catch.
        /// </summary>
        public void EnviarEmailSemXml(int codigoempresa, string emailContador, string nomeempresa, DateTime primeiroDia, DateTime ultimoDia, Action<string, string> logCallback = null )
        {
            string smtpServidor = parametroempresa.buscaParamentrosEmpresaString("SMTPEmail", codigoempresa);
            string smtpPortaTexto = parametroempresa.buscaParamentrosEmpresaString("PortaEmail", codigoempresa);
            string usuarioEmail = parametroempresa.buscaParamentrosEmpresaString("UsuarioEmail", codigoempresa);
            string senhaEmail = parametroempresa.buscaParamentrosEmpresaString("SenhaEmail", codigoempresa);
            string sslEmail = parametroempresa.buscaParamentrosEmpresaString("SSLEmail", codigoempresa);

            if (string.IsNullOrWhiteSpace(smtpServidor))
                throw new Exception("Servidor SMTP não configurado.");

            if (string.IsNullOrWhiteSpace(usuarioEmail))
                throw new Exception("Usuário de e-mail não configurado.");

            if (string.IsNullOrWhiteSpace(senhaEmail))
                throw new Exception("Senha do e-mail não configurada.");

            if (string.IsNullOrWhiteSpace(emailContador))
                throw new Exception("E-mail do contador não informado.");

            // int.TryParse writes 0 on failure, overwriting the 587 default, so the <= 0 check
            // restores it: empty text or "abc" gives 587, and "25" stays 25.
            int smtpPorta = 587;
            int.TryParse(smtpPortaTexto, out smtpPorta);
            if (smtpPorta <= 0)
                smtpPorta = 587;

            // Only "S", "1" or "TRUE" in any casing turn SSL on. The port rules then override that
            // value: 587 forces SSL on, 25 forces it off, and 465 is refused by throwing before
            // any message is built.
            bool sslAtivo = sslEmail == "S" || sslEmail == "1" || sslEmail.Equals("TRUE", StringComparison.OrdinalIgnoreCase);
            if (smtpPorta == 587) sslAtivo = true;
            if (smtpPorta == 25) sslAtivo = false;
            if (smtpPorta == 465) throw new Exception("Porta 465 não é recomendada com System.Net.Mail.SmtpClient. Use porta 587 com SSL.");

            using (MailMessage mail = new MailMessage())
            {
                // The sender is the SMTP user, with the company name as display name; the same
                // user and password authenticate below.
                mail.From = new MailAddress(usuarioEmail, nomeempresa);
                mail.To.Add(emailContador);
                mail.Subject = "Sem XML no período - " + nomeempresa;

                mail.Body =
                    "Prezado contador," + Environment.NewLine + Environment.NewLine +
                    "Não foram encontrados XMLs para envio neste período." + Environment.NewLine +
                    "Empresa: " + nomeempresa + Environment.NewLine +
                    string.Format("Período: {0:dd/MM/yyyy} a {1:dd/MM/yyyy}", primeiroDia, ultimoDia) + Environment.NewLine + Environment.NewLine +
                    "Este é um aviso automático do sistema.";

                mail.IsBodyHtml = false;

                using (SmtpClient smtp = new SmtpClient())
                {
                    smtp.Host = smtpServidor;
                    smtp.Port = smtpPorta;
                    smtp.EnableSsl = sslAtivo;
                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = new System.Net.NetworkCredential(usuarioEmail, senhaEmail);
                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    // The timeout is 120000 milliseconds, two minutes, for the send.
                    smtp.Timeout = 120000;

                    smtp.Send(mail);
                }
            }

            logCallback?.Invoke(
                "E-mail informando ausência de XML enviado com sucesso.",
                "SUCESSO"
            );
        }
        private int EnviarXmlsEmLotes( int codigoempresa, string emailContador, string nomeempresa, string tipo, DateTime primeiroDia, DateTime ultimoDia, int tamanhoLote,  string sql, DateTime dataInicial, DateTime dataFinal, Action<string, string> logCallback )
        {
            int totalProcessado = 0;

            // loteAtual numbers the batches from 1 and appears in both the attachment name and the
            // subject; loteContador counts entries in the current zip only.
            int loteAtual = 1;
            int loteContador = 0;

            MemoryStream zipStream = null;
            ZipArchive zipArchive = null;

            try
            {
                zipStream = new MemoryStream();
                // leaveOpen is true, so disposing the archive, which writes the zip's central
                // directory, does not close the MemoryStream that is then rewound and attached.
                zipArchive = new ZipArchive(
                    zipStream,
                    ZipArchiveMode.Create,
                    true
                );

                // This local comando shadows the class field; it takes the connection from
                // conectar after the close above and is disposed at the end of its using block.
                conn.desconectar();

                using (SqlCommand comando = new SqlCommand(sql, conn.conectar()))
                {
                    comando.Parameters.AddWithValue("@DataInicial", dataInicial);
                    comando.Parameters.AddWithValue("@DataFinal", dataFinal);
                    comando.Parameters.AddWithValue("@CodEmpresa", codigoempresa);

                    using (SqlDataReader reader = comando.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string chave = reader["Chave"] == DBNull.Value
                                ? ""
                                : reader["Chave"].ToString().Trim();

                            string xml = reader["XML"] == DBNull.Value
                                ? ""
                                : reader["XML"].ToString();

                            // A null or blank key becomes a new GUID in N format, 32 hex digits
                            // without dashes, so the entry still gets a name.
                            if (string.IsNullOrWhiteSpace(chave))
                                chave = Guid.NewGuid().ToString("N");

                            // Rows with empty XML are skipped after the key step, so they count
                            // toward neither the total nor the batch.
                            if (string.IsNullOrWhiteSpace(xml))
                                continue;

                            // Entry names come from the key, and ZipArchive in Create mode accepts
                            // a repeated name, so two rows with the same key become two entries
                            // with the same name.
                            string nomeArquivo = LimparNomeArquivo(chave) + ".xml";

                            ZipArchiveEntry entry = zipArchive.CreateEntry(
                                nomeArquivo,
                                CompressionLevel.Optimal
                            );

                            // UTF8Encoding(false) writes no byte-order mark, so each entry holds
                            // only the XML text encoded as UTF-8. Disposing the writer closes the
                            // entry before the next CreateEntry, because Create mode allows only
                            // one open entry.
                            using (Stream entryStream = entry.Open())
                            using (StreamWriter writer = new StreamWriter(
                                entryStream,
                                new UTF8Encoding(false)
                            ))
                            {
                                writer.Write(xml);
                            }

                            totalProcessado++;
                            loteContador++;

                            // With tamanhoLote at 1000, the zip is finished and sent as lote 1
                            // after its 1000th entry, and a new archive begins; the 1001st row
                            // lands in lote 2.
                            if (loteContador >= tamanhoLote)
                            {
                                // The archive must be disposed before sending so the zip is
                                // complete, and the stream is rewound so the attachment reads it
                                // from the start.
                                zipArchive.Dispose();

                                zipStream.Position = 0;

                                logCallback?.Invoke(
                                    string.Format(
                                        "Enviando lote {0} de {1} com {2} XML(s)...",
                                        loteAtual,
                                        tipo,
                                        loteContador
                                    ),
                                    "EMAIL"
                                );

                                // Passes a null callback, so the SMTP details from
                                // EnviarEmailComZipEmMemoria are not logged. A failure still
                                // throws and leaves through finally, after earlier batches have
                                // already been sent.
                                EnviarEmailComZipEmMemoria(
                                    codigoempresa,
                                    emailContador,
                                    nomeempresa,
                                    tipo,
                                    loteAtual,
                                    primeiroDia,
                                    ultimoDia,
                                    zipStream,
                                    string.Format("{0}_{1}.zip", tipo, loteAtual),
                                    null
                                );

                                logCallback?.Invoke(
                                    string.Format("Lote {0} de {1} enviado com sucesso.", loteAtual, tipo),
                                    "SUCESSO"
                                );

                                loteAtual++;
                                loteContador = 0;

                                // The sent stream is dropped and a fresh stream and archive
                                // replace it, keeping at most one batch in memory.
                                zipStream.Dispose();

                                zipStream = new MemoryStream();

                                zipArchive = new ZipArchive(
                                    zipStream,
                                    ZipArchiveMode.Create,
                                    true
                                );
                            }
                        }
                    }
                }

                // Sends the last partial batch. When the row count is an exact multiple of
                // tamanhoLote, loteContador is 0 here and no empty zip is mailed; with zero rows
                // nothing is sent and 0 is returned.
                if (loteContador > 0)
                {
                    zipArchive.Dispose();

                    zipStream.Position = 0;

                    logCallback?.Invoke(
                        string.Format(
                            "Enviando lote {0} de {1} com {2} XML(s)...",
                            loteAtual,
                            tipo,
                            loteContador
                        ),
                        "EMAIL"
                    );

                    EnviarEmailComZipEmMemoria(
                        codigoempresa,
                        emailContador,
                        nomeempresa,
                        tipo,
                        loteAtual,
                        primeiroDia,
                        ultimoDia,
                        zipStream,
                        string.Format("{0}_{1}.zip", tipo, loteAtual),
                        null
                    );

                    logCallback?.Invoke(
                        string.Format("Lote {0} de {1} enviado com sucesso.", loteAtual, tipo),
                        "SUCESSO"
                    );
                }

                return totalProcessado;
            }
            finally
            {
                // Disposing an already disposed archive or stream has no effect, so this cleanup
                // holds whether the method ended normally, after a final send, or by an exception.
                zipArchive?.Dispose();
                zipStream?.Dispose();
                conn.desconectar();
            }
        }
        /// <summary>
        /// Mails one zip held in a MemoryStream as an application/zip attachment named nomeAnexo,
        /// with the subject "tipo - company - Lote n" and a period line built from primeiroDia and
        /// ultimoDia. SMTP settings are read and checked as in EnviarEmailSemXml; every failure is
        /// logged and rethrown, wrapped with its message and inner message.
        /// </summary>
        public void EnviarEmailComZipEmMemoria( int codigoempresa, string emailContador, string nomeempresa, string tipo, int lote, DateTime primeiroDia, DateTime ultimoDia, MemoryStream zipStream, string nomeAnexo, Action<string, string> logCallback = null )
        {
            string smtpServidor = parametroempresa.buscaParamentrosEmpresaString(
                "SMTPEmail",
                codigoempresa
            );

            string smtpPortaTexto = parametroempresa.buscaParamentrosEmpresaString(
                "PortaEmail",
                codigoempresa
            );

            string usuarioEmail = parametroempresa.buscaParamentrosEmpresaString(
                "UsuarioEmail",
                codigoempresa
            );

            string senhaEmail = parametroempresa.buscaParamentrosEmpresaString(
                "SenhaEmail",
                codigoempresa
            );

            string sslEmail = parametroempresa.buscaParamentrosEmpresaString(
                "SSLEmail",
                codigoempresa
            );

            if (string.IsNullOrWhiteSpace(smtpServidor))
                throw new Exception("Servidor SMTP não configurado.");

            if (string.IsNullOrWhiteSpace(usuarioEmail))
                throw new Exception("Usuário de e-mail não configurado.");

            if (string.IsNullOrWhiteSpace(senhaEmail))
                throw new Exception("Senha do e-mail não configurada.");

            if (string.IsNullOrWhiteSpace(emailContador))
                throw new Exception("E-mail do contador não informado.");

            int smtpPorta = 587;

            // Same parse rule as EnviarEmailSemXml: a failed parse leaves 0, which the check below
            // replaces with 587.
            int.TryParse(smtpPortaTexto, out smtpPorta);

            if (smtpPorta <= 0)
                smtpPorta = 587;

            bool sslAtivo =
                sslEmail == "S" ||
                sslEmail == "1" ||
                sslEmail.Equals("TRUE", StringComparison.OrdinalIgnoreCase);

            try
            {
                // The log shows the SSL value from the setting, before the port rules below may
                // change it.
                logCallback?.Invoke(
                    string.Format(
                        "SMTP: {0}:{1} | SSL: {2}",
                        smtpServidor,
                        smtpPorta,
                        sslAtivo ? "SIM" : "NÃO"
                    ),
                    "INFO"
                );

                logCallback?.Invoke(
                    "Remetente: " + usuarioEmail,
                    "INFO"
                );

                logCallback?.Invoke(
                    "Destinatário: " + emailContador,
                    "INFO"
                );

                // Rewinds the stream so the attachment reads it whole, even when the caller left
                // the position at the end.
                zipStream.Position = 0;

                using (MailMessage mail = new MailMessage())
                {
                    mail.From = new MailAddress(usuarioEmail, nomeempresa);
                    mail.To.Add(emailContador);

                    mail.Subject = string.Format(
                        "{0} - {1} - Lote {2}",
                        tipo,
                        nomeempresa,
                        lote
                    );

                    mail.Body =
                        string.Format(
                            "Segue em anexo o lote {0} de {1}.",
                            lote,
                            tipo.ToLower()
                        ) +
                        Environment.NewLine +
                        "Empresa: " + nomeempresa + Environment.NewLine +
                        string.Format(
                            "Período: {0:dd/MM/yyyy} a {1:dd/MM/yyyy}",
                            primeiroDia,
                            ultimoDia
                        );

                    mail.IsBodyHtml = false;

                    // The attachment is built from the caller's stream, which must stay readable
                    // until Send returns.
                    Attachment anexo = new Attachment(
                        zipStream,
                        nomeAnexo,
                        "application/zip"
                    );

                    mail.Attachments.Add(anexo);

                    // Ajuste automático de segurança SMTP
                    // 587 = STARTTLS obrigatório
                    // 25  = geralmente SSL desativado
                    // 465 = SMTPS implícito, não compatível com System.Net.Mail.SmtpClient
                    if (smtpPorta == 587)
                        sslAtivo = true;

                    if (smtpPorta == 25)
                        sslAtivo = false;

                    // Because this check runs inside the try, the exception for port 465 is caught
                    // by the general catch below and rethrown with the "Falha ao enviar e-mail."
                    // prefix, whereas EnviarEmailSemXml throws it unwrapped.
                    if (smtpPorta == 465)
                        throw new Exception("Porta 465 não é recomendada com System.Net.Mail.SmtpClient. Use MailKit ou configure o e-mail na porta 587 com SSL.");

                    using (SmtpClient smtp = new SmtpClient())
                    {
                        smtp.Host = smtpServidor;
                        smtp.Port = smtpPorta;
                        smtp.EnableSsl = sslAtivo;
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new System.Net.NetworkCredential(
                            usuarioEmail,
                            senhaEmail
                        );
                        smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                        smtp.Timeout = 120000;

                        smtp.Send(mail);
                    }
                }

                logCallback?.Invoke(
                    "E-mail enviado com sucesso.",
                    "SUCESSO"
                );
            }
            catch (SmtpException erroSmtp)
            {
                // SmtpException carries a StatusCode, so it gets its own message, and the original
                // exception is kept as the InnerException of the one rethrown.
                string mensagem =
                    "Falha SMTP ao enviar e-mail." + Environment.NewLine +
                    string.Format("StatusCode: {0}", erroSmtp.StatusCode) + Environment.NewLine +
                    "Mensagem: " + erroSmtp.Message + Environment.NewLine +
                    "Inner: " + (erroSmtp.InnerException?.Message);

                logCallback?.Invoke(
                    mensagem,
                    "ERRO"
                );

                throw new Exception(mensagem, erroSmtp);
            }
            catch (Exception erro)
            {
                // A throw inside the SmtpException catch is not caught by this sibling catch, so
                // an SMTP failure is wrapped only once.
                string mensagem =
                    "Falha ao enviar e-mail." + Environment.NewLine +
                    "Mensagem: " + erro.Message + Environment.NewLine +
                    "Inner: " + (erro.InnerException?.Message);

                logCallback?.Invoke(
                    mensagem,
                    "ERRO"
                );

                throw new Exception(mensagem, erro);
            }
        }
        /// <summary>
        /// Envia o XML de notas CANCELADAS para o contador
        /// Regras:
        /// - Envia apenas se tiver e-mail configurado
        /// - Envia mensalmente (1x por mês), registrando no campo DataUltimoEnvioEmailContadorCanceladas
        /// - Usa o mês do último envio como referência
        /// - Faz validação completa (e-mail, empresa, conexão)
        /// </summary>
        public bool envioXMLCanceladasContador(int codigoempresa, string nomeempresa, Action<string, string> logCallback = null)
        {
            try
            {
                logCallback?.Invoke("Verificando configuração de e-mail...", "INFO");

                // 🔹 Busca email do contador
                string emailContador = parametroempresa.buscaParamentrosEmpresaString("EmailContador", codigoempresa);

                if (string.IsNullOrWhiteSpace(emailContador))
                {
                    logCallback?.Invoke("Email do contador não configurado", "AVISO");
                    return false;
                }

                logCallback?.Invoke("Email configurado: " + emailContador, "SUCESSO");

                // 🔹 Verifica se emite SAT/NFe/NFCe
                bool emite = parametroempresa.buscaParamentrosEmpresa("isnull(EmiteSAT,0)", codigoempresa)
                          || parametroempresa.buscaParamentrosEmpresa("isnull(EmiteNFE,0)", codigoempresa)
                          || parametroempresa.buscaParamentrosEmpresa("isnull(EmiteNFCE,0)", codigoempresa);

                if (!emite)
                {
                    logCallback?.Invoke("Empresa não emite documentos fiscais", "AVISO");
                    return false;
                }

                logCallback?.Invoke("Verificando último envio de canceladas...", "INFO");

                // 🔹 Busca última data (GETDATE()-30 quando nula)
                string ultimaDataTexto = parametroempresa.buscaParamentrosEmpresaString(
                    "convert(varchar, isnull(DataUltimoEnvioEmailContador, GETDATE()-30), 103)",
                    codigoempresa
                );

                // GETDATE()-30 in the query subtracts 30 days, so a null column yields a date 30
                // days back, and the month check below compares that date's month with today's.
                DateTime ultimaData;

                // 🔹 Evita erro caso a data seja inválida
                if (!DateTime.TryParse(ultimaDataTexto, out ultimaData))
                {
                    // TryParse here uses the machine culture on the dd/MM/yyyy text; if it fails,
                    // the previous month is used.
                    ultimaData = DateTime.Now.AddMonths(-1);
                }

                // 🔹 Já enviado este mês?
                if (ultimaData.Month == DateTime.Now.Month && ultimaData.Year == DateTime.Now.Year)
                {
                    logCallback?.Invoke(
                        string.Format("XML cancelados já enviados este mês ({0:dd/MM/yyyy})", ultimaData),
                        "INFO"
                    );
                    return false;
                }

                // Reached only after the month check, as in envioXMLContadorNOVO.
                if (!conn.IsConnected())
                {
                    logCallback?.Invoke("Sem conexão com internet", "ERRO");
                    return false;
                }

                // 🔹 Período
                DateTime primeiroDia = new DateTime(ultimaData.Year, ultimaData.Month, 1);
                // Same whole-month period, but no end-of-day bound is built here; primeiroDia and
                // ultimoDia go to EnviarXmlCanceladasEmLotes at midnight.
                DateTime ultimoDia = new DateTime(ultimaData.Year, ultimaData.Month, DateTime.DaysInMonth(ultimaData.Year, ultimaData.Month));

                logCallback?.Invoke(
                    string.Format("Período: {0:dd/MM/yyyy} a {1:dd/MM/yyyy}", primeiroDia, ultimoDia),
                    "INFO"
                );

                int tamanhoLote = 1000;

                // Returns the count sent; zero ends the method with false before anything is
                // recorded or stamped.
                int totalEnviado = EnviarXmlCanceladasEmLotes(
                    codigoempresa,
                    emailContador,
                    nomeempresa,
                    primeiroDia,
                    ultimoDia,
                    tamanhoLote,
                    logCallback
                );

                if (totalEnviado == 0)
                {
                    logCallback?.Invoke("Nenhum XML cancelado encontrado para envio", "AVISO");
                    return false;
                }

                logCallback?.Invoke(
                    string.Format("{0} XML(s) cancelados enviados", totalEnviado),
                    "SUCESSO"
                );

                // 🔥 Registra envio
                try
                {
                    // Unlike envioXMLContadorNOVO, a failure here is only logged, and the date
                    // stamp below still runs.
                    EnvioEmailContador envioemailcontador = new EnvioEmailContador();
                    envioemailcontador.insereEmailContador(
                        emailContador,
                        primeiroDia.ToString("yyyy-MM-dd"),
                        ultimoDia.ToString("yyyy-MM-dd"),
                        codigoempresa
                    );
                }
                catch (Exception erro)
                {
                    logCallback?.Invoke("Erro ao registrar envio: " + erro.Message, "ERRO");
                }

                // 🔥 Atualiza data
                conn.desconectar();

                // The stamp goes to DataUltimoEnvioEmailContadorCanceladas, while the month check
                // above reads DataUltimoEnvioEmailContador; in envioXMLContadorNOVO, that column
                // is stamped right after this method returns.
                using (SqlCommand update = new SqlCommand(
                    @"UPDATE Empresa
              SET DataUltimoEnvioEmailContadorCanceladas = GETDATE()
              WHERE Codigo = @Codigo",
                    conn.conectar()))
                {
                    update.Parameters.AddWithValue("@Codigo", codigoempresa);
                    update.ExecuteNonQuery();
                }

                // Closed here and again in finally; the finally also covers the early returns.
                conn.desconectar();
                logCallback?.Invoke("Envio de XML cancelados concluído com sucesso!", "SUCESSO");

                return true;
            }
            catch (Exception erro)
            {
                // Any exception, including from batch sending or the stamp, is logged as ERRO and
                // turned into false, so callers such as envioXMLContadorNOVO never receive it.
                logCallback?.Invoke("Erro geral: " + erro.Message, "ERRO");
                return false;
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
