/*
 * Sends NFC-e notes held in contingency to SEFAZ, and issues, queries and reconciles
 * national-standard NFS-e through the Unimake DFe library, saving each outcome. For NFC-e,
 * enviaNFCEContingencia reads the company's contingency notes, checks the SEFAZ status service,
 * signs and validates each stored XML, saves the signed XML and key, sends it, and then either
 * records the protocol or returns the note and its sale to PENDENTE. For NFS-e, emitirNFSe and
 * consultarNFSe load a document through NFSeRepositorio, open an operation, call the web service,
 * check any returned NFS-e against the DPS, and close the operation with a final status in a
 * finally block. The NFC-e path shares the instance's conn and comando, so each helper disconnects
 * and reconnects before reusing them.
 */
using System;
using Exception = System.Exception;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Unimake.Business.DFe;
using Unimake.Business.DFe.Security;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Servicos.NFSe;
using Unimake.Business.DFe.Utility;
using Unimake.Business.DFe.Xml.NFe;
using Unimake.Exceptions;

namespace Principal.Classes
{
    public partial class DocumentosEletronicos
    {
        //****** método que permite enviar a notas em contingência
        
        public void enviaNFCEContingencia(int codigoEmpresa, out string retorno)
        {
            // The out parameter starts empty and is overwritten by each exit path. After a
            // successful note it is "OK" and the loop moves on to the next note.
            retorno = "";

            // Binds the shared command to a fresh connection. The update helpers later reuse
            // comando and only change its text and parameters.
            comando.Connection = conn.conectar();

            // Checks connectivity before anything else, so no note is touched and no database
            // status changes when there is no internet.
            bool conexao = VerificarConexaoRobusta(2000);

            if (!conexao)
            {
                retorno = "SEM INTERNET";
                return;
            }

            // Loads company data into instance state, such as ufemitente, which the status query
            // below reads through UF(...).
            if (!buscaDadosEmpresa(codigoEmpresa))
            {
                retorno = "Não foi possível encontrar os dados da empresa";
                return;
            }

            // All contingency notes are read into memory first, so the reader is finished before
            // the loop opens its own connections and runs updates.
            List<notasContigencia> listaNotasContigencia = new List<notasContigencia>();

            // Busca as notas que estão em contingência
            conn.desconectar();

            // Selects only NFCE notes of this company whose status is CONTINGENCIA. Notes moved to
            // PENDENTE by a failed attempt are not picked up again by this query.
            string sql = @"
        select Codigo, NumeroNota, XMLNFE, CodVendaC
          from NotaFiscalC
         where CodEmp = @CodEmp
           and Status = 'CONTINGENCIA'
           and ModeloNota = 'NFCE'";

            SqlCommand cmdContigencia = new SqlCommand(sql, conn.conectar());
            cmdContigencia.Parameters.AddWithValue("@CodEmp", codigoEmpresa);

            SqlDataReader reader = cmdContigencia.ExecuteReader();

            while (reader.Read())
            {
                notasContigencia nota = new notasContigencia();

                // Each column is read through ToString and int.Parse, so a non-numeric or NULL
                // value throws here, before any note is sent.
                nota.CodNotaFiscalC = int.Parse(reader["Codigo"].ToString());
                nota.numeroNota = int.Parse(reader["NumeroNota"].ToString());
                nota.xmlNFCE = reader["XMLNFE"].ToString();
                nota.CodVendaC = int.Parse(reader["CodVendaC"].ToString());

                listaNotasContigencia.Add(nota);
            }

            conn.desconectar();

            // An empty contingency list counts as success, and no SEFAZ call is made.
            if (listaNotasContigencia.Count == 0)
            {
                retorno = "OK";
                return;
            }

            // process as notas com status CONTINGENCIA
            for (int i = 0; i < listaNotasContigencia.Count; i++)
            {
                // Keeps the sale code. Every later status update targets NotaFiscalC and VendaC by
                // this sale code and the company, not by the note's own Codigo.
                int codigovenda = listaNotasContigencia[i].CodVendaC;

                // Each attempt is wrapped so that any exception sends this note back to PENDENTE
                // and ends the whole run. Notes after a failed one stay in CONTINGENCIA until the
                // next call.
                try
                {
                    string csc    = "";
                    int    idToken = 0;

                    conn.desconectar();

                    // The CSC and its token id are re-read from Empresa for every note. If no row
                    // is found, csc stays empty and idToken stays 0.
                    string SelectConfiguracao = @"
                select IDTokenNFCE,
                       CSCNFCE
                  from Empresa
                 where Codigo = @Codigo";

                    SqlCommand cmmConfiguracao = new SqlCommand(SelectConfiguracao, conn.conectar());
                    cmmConfiguracao.Parameters.AddWithValue("@Codigo", codigoEmpresa);

                    SqlDataReader drConfirguracao = cmmConfiguracao.ExecuteReader();

                    if (drConfirguracao.Read())
                    {
                        csc = drConfirguracao["CSCNFCE"].ToString();
                        idToken = int.Parse(drConfirguracao["IDTokenNFCE"].ToString());
                    }

                    conn.desconectar();

                    var repoCert = new CertificadoEmpresa(conn);
                    // When the certificate cannot be loaded, the method leaves without marking the
                    // note and without setting a new retorno.
                    if (!repoCert.Carregar(codigoEmpresa, out var certificado, out var erroCert)) return;

                    // Configuração do webservice da SEFAZ
                    var configuracao = new Configuracao
                    {
                        TipoDFe             = TipoDFe.NFCe,
                        TipoEmissao         = TipoEmissao.Normal,
                        CertificadoDigital  = certificado,
                        CSC                 = csc,
                        CSCIDToken          = idToken
                    };

                    // Verifica se o serviço da SEFAZ está disponível antes do envio
                    if (conexao)
                    {
                        // Queries the NFC-e status service for the emitter's state and the current
                        // environment before sending. Any answer other than 107, or no answer at
                        // all, is treated as service unavailable.
                        var consStatServ = new ConsStatServ
                        {
                            Versao = "4.00",
                            CUF    = UF(ufemitente),
                            TpAmb  = buscaAmbiente()
                        };

                        // The status query uses a separate configuration without CSC data, because
                        // the status check does not sign a note.
                        var configuracaoStatus = new Configuracao
                        {
                            TipoDFe            = TipoDFe.NFCe,
                            TipoEmissao        = TipoEmissao.Normal,
                            CertificadoDigital = certificado
                        };

                        var statusServico = new Unimake.Business.DFe.Servicos.NFCe.StatusServico(consStatServ, configuracaoStatus);
                        statusServico.Executar();

                        if (statusServico.Result == null || statusServico.Result.CStat != 107)
                        {
                            // Only the current note is returned to PENDENTE. The remaining notes
                            // keep CONTINGENCIA because the method returns here.
                            MarcarNFCEComoPendente(codigoEmpresa, codigovenda);

                            retorno = "SERVIÇO NÃO DISPONÍVEL. NFCe voltou para PENDENTE.";
                            return;
                        }
                    }

                    // Rebuilds a synchronous single-note batch from the XML stored during
                    // contingency. The batch id comes from GerarIdLoteNFCE.
                    var enviNFCe = new EnviNFe
                    {
                        Versao   = "4.00",
                        IdLote   = GerarIdLoteNFCE(listaNotasContigencia[i].CodNotaFiscalC),
                        IndSinc  = SimNao.Sim,
                        NFe      = new List<Unimake.Business.DFe.Xml.NFe.NFe>
                        {
                            XMLUtility.Deserializar<Unimake.Business.DFe.Xml.NFe.NFe>(
                                listaNotasContigencia[i].xmlNFCE)
                        }
                    };

                    string xmlAssinado = "";
                    Unimake.Business.DFe.Servicos.NFCe.Autorizacao autorizacao = null;

                    try
                    {
                        // Creating the Autorizacao produces the signed content read below. It is
                        // only sent later by Executar, after the signed XML has been saved.
                        autorizacao = new Unimake.Business.DFe.Servicos.NFCe.Autorizacao(enviNFCe, configuracao);

                        // Keeps only the first NFe element of the signed batch. This is the text
                        // that AtualizarNFCEAssinada stores.
                        xmlAssinado = autorizacao.ConteudoXMLAssinado
                            .GetElementsByTagName("NFe")[0]
                            .OuterXml;

                        var validador = new ValidarSchema();

                        // Validates the signed batch against the schema named by the
                        // configuration. A failure here or in signing is caught below and the note
                        // goes back to PENDENTE.
                        validador.Validar(
                            autorizacao.ConteudoXMLAssinado,
                            TipoDFe.NFe.ToString() + "." + configuracao.SchemaArquivo,
                            configuracao.TargetNS,
                            PadraoNFSe.None);
                    }
                    catch (Exception)
                    {
                        MarcarNFCEComoPendente(codigoEmpresa, codigovenda);

                        retorno = "Erro de validação";
                        return;
                    }

                    // Usa a chave do XML, nunca gere chave por conta própria.
                    var chaveNFe = enviNFCe.NFe[0].InfNFe[0].Chave;

                    // Saves the key and signed XML before the network call, so the record already
                    // matches what is about to be sent even if sending fails or gives no answer.
                    AtualizarNFCEAssinada(codigoEmpresa, codigovenda, chaveNFe, xmlAssinado);

                    // Envia a nota
                    autorizacao.Executar();

                    // A null result means SEFAZ gave no response, so the note becomes PENDENTE and
                    // the loop stops.
                    if (autorizacao.Result == null)
                    {
                        MarcarNFCEComoPendente(codigoEmpresa, codigovenda);

                        retorno = "NFCe sem retorno da SEFAZ. Nota voltou para PENDENTE.";
                        return;
                    }

                    // Status 656 gets its own message asking the operator to wait before
                    // resending, as the message text says.
                    if (autorizacao.Result.CStat == 656)
                    {
                        MarcarNFCEComoPendente(codigoEmpresa, codigovenda);

                        retorno = "NFCe voltou para PENDENTE - 656 Consumo indevido. Aguarde antes de reenviar.";
                        return;
                    }

                    // Any batch status other than 104 ends the attempt. The SEFAZ code and reason
                    // are put into retorno.
                    if (autorizacao.Result.CStat != 104)
                    {
                        MarcarNFCEComoPendente(codigoEmpresa, codigovenda);

                        retorno = "NFCe voltou para PENDENTE - Motivo: " + autorizacao.Result.CStat.ToString() + " " + autorizacao.Result.XMotivo;
                        return;
                    }

                    // A processed batch must still carry a protocol with infProt. Without one, the
                    // individual result of the note cannot be read.
                    if (autorizacao.Result.ProtNFe == null || autorizacao.Result.ProtNFe.InfProt == null)
                    {
                        MarcarNFCEComoPendente(codigoEmpresa, codigovenda);

                        retorno = "NFCe voltou para PENDENTE - Lote processado sem protocolo.";
                        return;
                    }

                    // Only protocol status 100 is treated as success. Every other protocol status
                    // takes the else branch and returns the note to PENDENTE.
                    if (autorizacao.Result.ProtNFe.InfProt.CStat == 100)
                    {
                        string num_protocolo = autorizacao.Result.ProtNFe.InfProt.NProt;

                        // Takes the processed result keyed by the note's access key and serializes
                        // it. This replaces the signed XML stored earlier.
                        string xmlnFeAutorizado = autorizacao.NfeProcResults[
                                autorizacao.EnviNFe.NFe[0].InfNFe[0].Chave]
                            .GerarXML()
                            .OuterXml;

                        // atualiza a tabela NotaFiscalC com as informações necessárias
                        conn.desconectar();
                        // Reopens the shared connection that the update below runs on.
                        conn.conectar();

                        // Marks the note ENVIADA, stores the protocol and the processed XML, and
                        // resets both emission timestamps to the server time.
                        comando.CommandText = @"
                    update NotaFiscalC
                       set Status = 'ENVIADA',
                           Protocolo = @Protocolo,
                           XMLNFE = @XMLNFE,
                           DataEmissao = getdate(),
                           DataHoraEmissao = getdate()
                     where CodVendaC = @CodVendaC
                       and CodEmp = @CodEmp
                       and ModeloNota = 'NFCE'";

                        // Clears the parameters from earlier uses of the shared command before
                        // adding this update's parameters.
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Protocolo", num_protocolo);
                        comando.Parameters.AddWithValue("@XMLNFE", xmlnFeAutorizado);
                        comando.Parameters.AddWithValue("@CodVendaC", codigovenda);
                        comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);

                        comando.ExecuteNonQuery();

                        conn.desconectar();

                        // atualiza a venda com a infrmação de que a nota foi enviada e não tem mais que ser emitida.
                        conn.desconectar();
                        conn.conectar();

                        // Marks the sale itself as sent with fiscal type NFCE, so it is not
                        // emitted again.
                        comando.CommandText = @"
                    update VendaC
                       set StatusSAT = 'ENVIADA',
                           TipoFiscal = 'NFCE'
                     where Codigo = @Codigo";

                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Codigo", codigovenda);

                        comando.ExecuteNonQuery();

                        conn.desconectar();

                        retorno = "OK";
                    }
                    else
                    {
                        MarcarNFCEComoPendente(codigoEmpresa, codigovenda);

                        retorno = "NFCe voltou para PENDENTE - Motivo: " + autorizacao.Result.ProtNFe.InfProt.CStat.ToString() + " " + autorizacao.Result.ProtNFe.InfProt.XMotivo;
                        return;
                    }
                }
                catch (Exception e)
                {
                    MarcarNFCEComoPendente(codigoEmpresa, codigovenda);

                    retorno = "Erro ao enviar NFCe em contingência. Nota voltou para PENDENTE. Motivo: " + e.Message;
                    return;
                }
            }
        }

        /// <summary>
        /// Saves the access key and signed note XML for the sale's NFCE row. The same key is also
        /// used as the XML file name.
        /// </summary>
        private void AtualizarNFCEAssinada(int codigoEmpresa, int codigovenda, string chaveNFe, string xmlNFeAssinado)
        {
            conn.desconectar();
            conn.conectar();

            comando.CommandText = @"
        update NotaFiscalC
           set Chave = @Chave,
               XMLNFE = @XMLNFE,
               NomeArquivoXML = @NomeArquivoXML
         where CodVendaC = @CodVendaC
           and CodEmp = @CodEmp
           and ModeloNota = 'NFCE'";

            // The shared command may still hold parameters from a previous update, so they are
            // cleared first.
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Chave", chaveNFe);
            comando.Parameters.AddWithValue("@XMLNFE", xmlNFeAssinado);
            comando.Parameters.AddWithValue("@NomeArquivoXML", chaveNFe);

            comando.Parameters.AddWithValue("@CodVendaC", codigovenda);
            comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);

            comando.ExecuteNonQuery();

            conn.desconectar();
        }

        /// <summary>
        /// Returns a failed note to PENDENTE in both NotaFiscalC and VendaC. Each update runs on
        /// its own freshly opened connection.
        /// </summary>
        private void MarcarNFCEComoPendente(int codigoEmpresa, int codigovenda)
        {
            conn.desconectar();
            conn.conectar();

            // Filters by sale, company and model NFCE, the same filter used by the signing and
            // success updates.
            comando.CommandText = @"
        update NotaFiscalC
           set Status = 'PENDENTE'
         where CodVendaC = @CodVendaC
           and CodEmp = @CodEmp
           and ModeloNota = 'NFCE'";

            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@CodVendaC", codigovenda);
            comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);

            comando.ExecuteNonQuery();

            conn.desconectar();

            conn.desconectar();
            conn.conectar();

            // The sale gets StatusSAT PENDENTE and keeps TipoFiscal NFCE, matching the note row
            // updated above.
            comando.CommandText = @"
        update VendaC
           set StatusSAT = 'PENDENTE',
               TipoFiscal = 'NFCE'
         where Codigo = @Codigo";

            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", codigovenda);

            comando.ExecuteNonQuery();

            conn.desconectar();
        }

        /// <summary>
        /// Builds a numeric batch id of exactly 15 characters from the note code and the current
        /// time to the millisecond. For example, note 1234 at 14:05:09.123 gives "1234140509123",
        /// which has 13 characters and is left-padded to "001234140509123".
        /// </summary>
        private string GerarIdLoteNFCE(int codigoNotaFiscal)
        {
            string idLote = codigoNotaFiscal.ToString() + DateTime.Now.ToString("HHmmssfff");

            // Longer ids keep their rightmost 15 characters. For example, note 1234567 gives 16
            // characters and the leading "1" is dropped, so the time part always survives.
            if (idLote.Length > 15)
                idLote = idLote.Substring(idLote.Length - 15);

            return idLote.PadLeft(15, '0');
        }

        // ===== NFS-e nacional 1.01 oficial do Portal =====
        private static Unimake.Business.DFe.Servicos.Configuracao NFSeConfiguracao(NFSeDocumento d, Servico servico)
        {
            // Loads the company certificate through its own connection, which the finally block
            // closes whether loading succeeds or throws.
            var bancoCert = new Conexao();
            X509Certificate2 p12;
            try
            {
                var repo = new CertificadoEmpresa(bancoCert);
                // A load failure is turned into an exception that carries the repository's error
                // text.
                if (!repo.Carregar(d.CodEmp, out p12, out var erroCert))
                    throw new InvalidOperationException(erroCert);
            }
            finally { bancoCert.desconectar(); }

            // Signing needs the private key, and the certificate's validity dates are checked
            // against the local clock before any web service call.
            if (p12 == null || !p12.HasPrivateKey)
                throw new InvalidOperationException("Certificado sem chave privada.");
            if (DateTime.Now < p12.NotBefore || DateTime.Now > p12.NotAfter)
                throw new InvalidOperationException("O certificado está fora do período de validade.");

            // Ambiente 1 selects production and any other value selects homologation. Schema
            // version, municipality code and the national standard are fixed for every NFS-e
            // service.
            return new Unimake.Business.DFe.Servicos.Configuracao
            {
                TipoDFe = TipoDFe.NFSe,
                TipoAmbiente = d.Ambiente == 1 ? TipoAmbiente.Producao : TipoAmbiente.Homologacao,
                CertificadoDigital = p12,
                Servico = servico,
                SchemaVersao = "1.01",
                CodigoMunicipio = 1001058,
                PadraoNFSe = PadraoNFSe.PADRAO_NACIONAL
            };
        }
        /// <summary>
        /// Parses XML text into a document that keeps whitespace as given. DTD processing is
        /// prohibited and no resolver is set, so no external content is fetched while loading.
        /// </summary>
        private static XmlDocument NFSeXmlDocument(string xml)
        {
            var d = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            using (var leitor = new StringReader(xml))
                using (var xmlLeitor = XmlReader.Create(leitor, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                    d.Load(xmlLeitor);
            return d;
        }

        /// <summary>
        /// Builds a minimal query document in the NFS-e namespace. For example, ("DPS", "infDPS",
        /// id) gives a DPS element with versao="1.01" wrapping an infDPS element whose only content
        /// is the Id attribute.
        /// </summary>
        private static string NFSeConsulta(string raiz, string grupo, string id)
        {
            XNamespace ns = "http://www.sped.fazenda.gov.br/nfse";
            return new XElement(ns + raiz,
                new XAttribute("versao", "1.01"),
                new XElement(ns + grupo, new XAttribute("Id", id))).ToString();
        }

        /// <summary>
        /// Turns a service reply into readable error text. Empty replies get a fixed warning, and
        /// replies that fail to parse or have no matching fields are returned unchanged.
        /// </summary>
        private static string NFSeErroTexto(string retorno)
        {
            if (string.IsNullOrWhiteSpace(retorno))
                return "O serviço não devolveu conteúdo. Consulte antes de reenviar.";
            try
            {
                var x = NFSeUtil.LerXml(retorno);
                // Collects leaf elements whose local name matches one of these names in any letter
                // case, drops empty and repeated values, and joins the rest. For example, codigo
                // E1 and descricao X give "E1 | X".
                var nomes = new[] { "codigo", "descricao", "complemento", "mensagem", "xmotivo" };
                var erros = x.Descendants()
                    .Where(e => !e.HasElements && nomes.Contains(e.Name.LocalName.ToLowerInvariant()))
                    .Select(e => e.Value)
                    .Where(s => s.Length > 0)
                    .Distinct()
                    .ToArray();
                return erros.Length == 0 ? retorno : string.Join(" | ", erros);
            }
            catch { return retorno; }
        }

        /// <summary>
        /// Reports an error only when some element named erro or erros, in any case, has non-blank
        /// text. A reply that does not parse counts as having no error.
        /// </summary>
        private static bool NFSeTemErro(string retorno)
        {
            try
            {
                return NFSeUtil.LerXml(retorno).Descendants()
                    .Any(e => (e.Name.LocalName.Equals("erro", StringComparison.OrdinalIgnoreCase)
                            || e.Name.LocalName.Equals("erros", StringComparison.OrdinalIgnoreCase))
                        && !string.IsNullOrWhiteSpace(e.Value));
            }
            catch { return false; }
        }

        /// <summary>
        /// Detects duplicate-issue replies by lower-case substring match, with and without accents.
        /// A null reply is treated as empty and never matches.
        /// </summary>
        private static bool NFSeErroDuplicidade(string retorno)
        {
            var t = (retorno ?? "").ToLowerInvariant();
            return t.Contains("duplic") || t.Contains("já existe") || t.Contains("ja existe")
                || t.Contains("já foi emitida") || t.Contains("ja foi emitida");
        }

        /// <summary>
        /// Prepares the document through the repository without sending anything.
        /// </summary>
        public NFSeDocumento gerarXmlNFSe(int codigoEmpresa, int codigoNFSe)
        {
            return new NFSeRepositorio().Preparar(codigoEmpresa, codigoNFSe);
        }

        /// <summary>
        /// Sends the DPS to the national NFS-e service and saves the result. With reenviarMesmaDPS,
        /// only a document still PROCESSANDO with a stored DPS may be sent again, unchanged.
        /// </summary>
        public NFSeDocumento emitirNFSe(int codigoEmpresa, int codigoNFSe, bool reenviarMesmaDPS = false)
        {
            var repo = new NFSeRepositorio();
            var d = repo.Carregar(codigoEmpresa, codigoNFSe);
            if (reenviarMesmaDPS && (d.Status != "PROCESSANDO" || string.IsNullOrWhiteSpace(d.XmlDPS)))
                throw new InvalidOperationException("O reenvio exige uma DPS original com resultado incerto.");
            // A missing DPS is prepared first. When resending, this branch cannot run, because the
            // check above requires a stored DPS.
            if (string.IsNullOrWhiteSpace(d.XmlDPS)) d = repo.Preparar(codigoEmpresa, codigoNFSe);

            var config = NFSeConfiguracao(d, Servico.NFSeRecepcionarLoteRps);
            // Opens a logged operation before the call. The finally block closes it whatever
            // happens.
            var operacao = repo.IniciarOperacao(codigoEmpresa, codigoNFSe, reenviarMesmaDPS ? "REENVIAR" : "EMITIR",
                d.XmlDPS, d.Versao);
            string retorno = "";
            // The status starts as PROCESSANDO and stays that way unless an authorized NFS-e is
            // confirmed or a clear rejection is seen. An uncertain outcome is therefore saved as
            // still processing.
            string status = "PROCESSANDO";
            string xmlAut = null;
            string chaveAut = null;
            string numeroAut = null;
            try
            {
                using (var gerar = new GerarNfse(NFSeXmlDocument(d.XmlDPS), config))
                {
                    gerar.Executar();
                    retorno = gerar.RetornoWSString;
                    // The raw reply is recorded before it is interpreted, so it is kept even if
                    // the checks below throw.
                    repo.RegistrarRetorno(d.Codigo, operacao, retorno);
                    var xmlNfse = NFSeExtrairAutorizada(retorno);
                    if (xmlNfse != null)
                    {
                        // Confirms that the returned NFS-e belongs to this DPS, company and
                        // environment. If this check throws, status is still PROCESSANDO when the
                        // operation is closed.
                        NFSeConferirAutorizada(d, xmlNfse, out var chave, out var numero);
                        xmlAut = xmlNfse;
                        chaveAut = chave;
                        numeroAut = numero;
                        status = "ENVIADA";
                    }
                    else if (!reenviarMesmaDPS && NFSeTemErro(retorno) && !NFSeErroDuplicidade(retorno))
                        status = "REJEITADA";
                }
            }
            catch (ValidarXMLException vex)
            {
                // A local validation failure rejects a first send. During a resend the document
                // stays PROCESSANDO, because the earlier send is still unresolved.
                status = reenviarMesmaDPS ? "PROCESSANDO" : "REJEITADA";
                retorno += "\nFalha local de validação do XML: " + vex.Message;
                repo.RegistrarRetorno(d.Codigo, operacao, retorno);
                throw new InvalidOperationException("O XML não passou na validação local. Confira os campos e os schemas da Unimake. " + vex.Message, vex);
            }
            catch (Exception ex)
            {
                // Other failures leave status as it was, usually PROCESSANDO, and the error text
                // tells the caller to query before resending.
                retorno += "\n" + ex.Message;
                repo.RegistrarRetorno(d.Codigo, operacao, retorno);
                throw new InvalidOperationException("Não foi possível confirmar a emissão. Use Consultar antes de reenviar. " + ex.Message, ex);
            }
            finally
            {
                // Always saves the final status, reply and any authorized data, including when the
                // catch blocks rethrow.
                repo.Concluir(codigoEmpresa, codigoNFSe, operacao, status, retorno, xmlAut, chaveAut, numeroAut);
            }
            // Reloads the document so the caller sees what the repository stored.
            return repo.Carregar(codigoEmpresa, codigoNFSe);
        }

        /// <summary>
        /// Returns the reply unchanged only when its root is an NFSe element in the national
        /// namespace. Empty or unparsable replies, and any other root, give null.
        /// </summary>
        private static string NFSeExtrairAutorizada(string retorno)
        {
            if (string.IsNullOrWhiteSpace(retorno))
                return null;
            try
            {
                var x = NFSeUtil.LerXml(retorno);
                XNamespace ns = "http://www.sped.fazenda.gov.br/nfse";
                var raiz = x.Root;
                return raiz != null && raiz.Name == ns + "NFSe" ? retorno : null;
            }
            catch (XmlException) { return null; }
        }

        /// <summary>
        /// Looks up the event query service by reflection, so the code still runs with a library
        /// build that lacks it. It returns false and leaves the explanatory message in retorno when
        /// the type, service value, constructor, Executar or RetornoWSString is missing.
        /// </summary>
        private static bool NFSeConsultarEventoCompativel(NFSeDocumento d, string pedido, out string retorno)
        {
            retorno = "A DLL Unimake instalada não disponibiliza a consulta de eventos usada por este módulo. "
                    + "O cancelamento não foi reconciliado por esta consulta; confira o evento no portal nacional "
                    + "ou utilize uma versão compatível da DLL.";

            var tipo = typeof(ConsultarNfse).Assembly.GetType("Unimake.Business.DFe.Servicos.NFSe.ConsultarEvento", false);
            if (tipo == null || !Enum.TryParse("NFSeConsultarEventosDiversos", out Servico servico))
                return false;

            var ctor = tipo.GetConstructor(new[] { typeof(XmlDocument), typeof(Unimake.Business.DFe.Servicos.Configuracao) });
            var executar = tipo.GetMethod("Executar", Type.EmptyTypes);
            var propRetorno = tipo.GetProperty("RetornoWSString");
            if (ctor == null || executar == null || propRetorno == null)
                return false;

            // Configuration is built only after the probe succeeds, so a missing service does not
            // trigger a certificate load.
            var config = NFSeConfiguracao(d, servico);
            object servicoConsulta = null;
            try
            {
                servicoConsulta = ctor.Invoke(new object[] { NFSeXmlDocument(pedido), config });
                executar.Invoke(servicoConsulta, null);
                retorno = Convert.ToString(propRetorno.GetValue(servicoConsulta, null));
                return true;
            }
            catch (TargetInvocationException ex)
            {
                var inner = ex.InnerException ?? ex;
                throw new InvalidOperationException("Falha ao consultar o evento de cancelamento: " + inner.Message, inner);
            }
            finally
            {
                // The service object is disposed when it supports it, even when the call failed.
                if (servicoConsulta is IDisposable disponivel)
                    disponivel.Dispose();
            }
        }

        /// <summary>
        /// Checks a returned NFS-e against the local document and extracts its key and number. Any
        /// mismatch throws instead of returning partial values.
        /// </summary>
        private static void NFSeConferirAutorizada(NFSeDocumento d, string xml, out string chave, out string numero)
        {
            XNamespace ns = "http://www.sped.fazenda.gov.br/nfse";
            var x = NFSeUtil.LerXml(xml);
            var infNfse = x.Root == null ? null : x.Root.Element(ns + "infNFSe");
            if (x.Root == null || x.Root.Name != ns + "NFSe" || infNfse == null)
                throw new InvalidOperationException("O retorno não contém uma NFS-e completa.");
            var dps = infNfse.Descendants(ns + "infDPS").FirstOrDefault();
            // The DPS Id, the environment code and the provider CNPJ must all match this emission.
            // The CNPJ values are compared after both pass through NFSeUtil.Documento.
            if (dps == null || (string)dps.Attribute("Id") != d.IdDPS
                || (string)dps.Element(ns + "tpAmb") != d.Ambiente.ToString()
                || dps.Element(ns + "prest") == null
                || NFSeUtil.Documento((string)dps.Element(ns + "prest").Element(ns + "CNPJ")) != NFSeUtil.Documento(d.Prestador.Documento))
                throw new InvalidOperationException("A NFS-e retornada não corresponde à DPS/empresa/ambiente desta emissão.");
            var id = (string)infNfse.Attribute("Id") ?? "";
            // Strips a leading "NFS" or "ID" from the infNFSe Id. What remains must be exactly 50
            // uppercase letters or digits. For example, "NFS" followed by 50 such characters gives
            // a valid key, and an id of 52 characters with no prefix fails.
            chave = id.StartsWith("NFS", StringComparison.Ordinal) ? id.Substring(3) : id.StartsWith("ID", StringComparison.Ordinal) ? id.Substring(2) : id;
            if (!Regex.IsMatch(chave, "^[A-Z0-9]{50}$"))
                throw new InvalidOperationException("Chave da NFS-e retornada inválida.");
            numero = (string)infNfse.Element(ns + "nNFSe");
            if (string.IsNullOrWhiteSpace(numero))
                throw new InvalidOperationException("Número da NFS-e ausente no retorno.");
        }

        /// <summary>
        /// Reconciles a document with the national service without resending. It finds the key by
        /// DPS when none is stored, fetches the NFS-e, then checks for a cancellation event.
        /// </summary>
        public NFSeDocumento consultarNFSe(int codigoEmpresa, int codigoNFSe)
        {
            var repo = new NFSeRepositorio();
            var d = repo.Carregar(codigoEmpresa, codigoNFSe);
            if (string.IsNullOrWhiteSpace(d.IdDPS)) throw new InvalidOperationException("A nota ainda não tem DPS reservada.");
            // Cancelled documents are returned as loaded, with no service call and no operation
            // logged.
            if (d.Status == "CANCELADA") return d;
            var config = NFSeConfiguracao(d, Servico.NFSeConsultarNFSeporRps);
            var operacao = repo.IniciarOperacao(codigoEmpresa, codigoNFSe, "CONSULTAR", d.IdDPS, d.Versao);
            string retorno = "";
            // Starts from the stored values, so anything this query does not confirm keeps its
            // previous state when Concluir saves it.
            string status = d.Status, xmlAut = null, chave = d.Chave, numero = d.NumeroNFSe, xmlCanc = null;
            try
            {
                if (string.IsNullOrWhiteSpace(chave))
                    using (var cs = new Unimake.Business.DFe.Servicos.NFSe.ConsultarNfsePorRps(NFSeXmlDocument(NFSeConsulta("DPS", "infDPS", d.IdDPS)),
                        config))
                    {
                        cs.Executar();
                        retorno = cs.RetornoWSString;
                        repo.RegistrarRetorno(d.Codigo, operacao, retorno);
                        // Takes the first chaveAcesso element anywhere in the reply. Parse errors
                        // are ignored so that the missing-key message below is used.
                        try { var ca = NFSeUtil.LerXml(retorno).Descendants().FirstOrDefault(e => e.Name.LocalName == "chaveAcesso"); if (ca != null) chave = ca.Value; } catch { }
                    }
                if (string.IsNullOrWhiteSpace(chave))
                    retorno += "\nA consulta ainda não confirmou uma chave. O status permanece pendente; não há reenvio automático.";
                else
                {
                    // The query Id is the key with the "NFS" prefix that NFSeConferirAutorizada
                    // removes from returned ids.
                    using (var cs = new Unimake.Business.DFe.Servicos.NFSe.ConsultarNfse(NFSeXmlDocument(NFSeConsulta("NFSe", "infNFSe", "NFS" + chave)),
                        NFSeConfiguracao(d, Servico.NFSeConsultarNFSe)))
                    {
                        cs.Executar();
                        retorno += "\n" + cs.RetornoWSString;
                        var autorizada = NFSeExtrairAutorizada(cs.RetornoWSString);
                        if (autorizada != null)
                        {
                            NFSeConferirAutorizada(d, autorizada, out var chaveAut, out var numeroAut);
                            xmlAut = autorizada; chave = chaveAut; numero = numeroAut;
                            // A document that is CANCELANDO keeps that status, so a pending
                            // cancellation is not overwritten by the authorization found here.
                            if (status != "CANCELANDO") status = "ENVIADA";
                        }
                    }
                    XNamespace nsEv = "http://www.sped.fazenda.gov.br/nfse";
                    // Asks for the event with this key, the event type literal and sequence 1.
                    // NFSeCancelamentoConfirmado looks for a matching event in the reply.
                    var pedido = new XElement(nsEv + "consPedRegEvento", new XAttribute("versao", "1.01"),
                        new XElement(nsEv + "infConsPedRegEvento",
                            new XElement(nsEv + "chNFSe", chave),
                            new XElement(nsEv + "tipoEvento", "101101"),
                            new XElement(nsEv + "numSeqEvento", "1"))).ToString();
                    var eventoConsultado = NFSeConsultarEventoCompativel(d, pedido, out var retornoEvento);
                    retorno += "\n" + retornoEvento;
                    // CANCELADA is set only when the reflective query actually ran and the reply
                    // contains a matching event. The event reply is then kept as the cancellation
                    // XML.
                    if (eventoConsultado && NFSeCancelamentoConfirmado(retornoEvento, chave)) { status = "CANCELADA"; xmlCanc = retornoEvento; }
                }
            }
            catch (Exception ex) { retorno += "\nConsulta: " + ex.Message; }
            finally { repo.Concluir(codigoEmpresa, codigoNFSe, operacao, status, retorno, xmlAut, string.IsNullOrWhiteSpace(chave) ? null : chave, numero, xmlCanc); }
            // Exceptions are added to the reply text instead of being thrown, so the reloaded
            // document is always returned with the query log saved.
            return repo.Carregar(codigoEmpresa, codigoNFSe);
        }

        /// <summary>
        /// Returns true when some evento element has this key, the expected type code in tpcodigo
        /// and nSeqEvento "1". Replies that do not parse give false.
        /// </summary>
        private static bool NFSeCancelamentoConfirmado(string retorno, string chave)
        {
            try
            {
                XNamespace ns = "http://www.sped.fazenda.gov.br/nfse";
                var x = NFSeUtil.LerXml(retorno);
                return x.Descendants(ns + "evento").Any(ev => (string)ev.Attribute("chNFSe") == chave
                    && ev.Element(ns + "pedRegEvento")?.Element(ns + "infPedReg")?.Element(ns + "tpcodigo")?.Value == "101"
                    && (string)ev.Element(ns + "pedRegEvento")?.Element(ns + "infPedReg")?.Element(ns + "nSeqEvento") == "1");
            }
            catch { return false; }
        }
        // ===== Final do módulo Unimake =====
    }
}
