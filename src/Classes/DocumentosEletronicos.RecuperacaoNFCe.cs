/*
 * Implements NFS-e cancellation, NFS-e PDF retrieval and recovery of an NFC-e that was authorized
 * but never recorded as sent. The NFS-e methods follow the same flow: load the note from
 * NFSeRepositorio, open an operation with IniciarOperacao, call the Unimake service, and close the
 * operation with Concluir in a finally block so every attempt leaves a record. For NFC-e recovery,
 * GuardarTentativa must first store each signed XML that was attempted. TentarRecuperar then
 * queries the authorization protocol and picks the stored XML whose signature digest matches the
 * protocol. It builds the distribution XML with Unimake, checks that XML against the original, and
 * updates the note and sale rows in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Unimake.Business.DFe;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Servicos.NFSe;
using Unimake.Business.DFe.Utility;
using Unimake.Business.DFe.Xml.NFSe;
using Unimake.Security.Platform;
using Unimake.Unidanfe;
using Unimake.Unidanfe.Configurations;
using Unimake.Unidanfe.Pdf;
using ValidationFlags = System.Security.Cryptography.X509Certificates.X509VerificationFlags;
using Unimake.Exceptions;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Globalization;
using Unimake.DFe.Validar.NFSe;

namespace Principal.Classes
{
    public partial class DocumentosEletronicos
    {
        /// <summary>
        /// Rejects reason codes other than "1", "2" or "9" and justifications outside 15–255
        /// characters before any database or network call. It then builds and sends the
        /// cancellation event and returns the note reloaded from the repository, so the caller sees
        /// the status Concluir stored rather than a local guess.
        /// </summary>
        public NFSeDocumento cancelarNFSe(int codigoEmpresa, int codigoNFSe, string motivoCodigo, string justificativa)
        {
            if (motivoCodigo != "1" && motivoCodigo != "2" && motivoCodigo != "9") throw new InvalidOperationException("Código do motivo inválido.");
            // The length is measured after Trim, and the trimmed text is also what goes into
            // xMotivo. For example, 14 letters padded with spaces are still rejected.
            if (string.IsNullOrWhiteSpace(justificativa) || justificativa.Trim().Length < 15 || justificativa.Trim().Length > 255) throw new InvalidOperationException("A justificativa deve ter entre 15 e 255 caracteres.");
            var repositorio = new NFSeRepositorio();
            var nota = repositorio.Carregar(codigoEmpresa, codigoNFSe);
            // A note without a key cannot be cancelled, because the key goes into the event Id,
            // chNFe and the cancellation check of the response.
            if (string.IsNullOrWhiteSpace(nota.Chave)) throw new InvalidOperationException("A nota não tem chave autorizada.");
            XNamespace ns = "http://www.sped.fazenda.gov.br/nfse";
            // The Id joins "PRE", the note key and the same event code that names the e101101
            // element. dhEvento uses the "zzz" format, so the timestamp carries its UTC offset.
            var xml = new XElement(ns + "pedRegEvento", new XAttribute("versao", "1.01"), new XElement(ns + "infPedReg",
                new XAttribute("Id", "PRE" + nota.Chave + "101101"), new XElement(ns + "tpAmb", nota.Ambiente), new XElement(ns + "verAplic", "PrincipalNFSe1.0"),
                new XElement(ns + "dhEvento", NFSeUtil.AgoraBrasil().ToString("yyyy-MM-ddTHH:mm:sszzz")), new XElement(ns + "CNPJAutor", nota.Prestador.Documento), new XElement(ns + "chNFSe", nota.Chave),
                new XElement(ns + "e101101", new XElement(ns + "xDesc", "Cancelamento de NFS-e"), new XElement(ns + "cMotivo", motivoCodigo), new XElement(ns + "xMotivo", justificativa.Trim()))));
            var config = NFSeConfiguracao(nota, Servico.NFSePedRegEvento);
            // The Guid returned here ties RegistrarRetorno and Concluir to this one attempt, and
            // the request XML is stored before anything is sent.
            Guid operacao = repositorio.IniciarOperacao(codigoEmpresa, codigoNFSe, "CANCELAR", xml.ToString(), nota.Versao);
            // Status starts as "CANCELANDO" and keeps that value when the response is neither a
            // confirmed cancellation nor a recognized error, or when an unexpected exception
            // occurs.
            string resposta = "", status = "CANCELANDO", protocolo = null;
            try
            {
                using (var servico = new Unimake.Business.DFe.Servicos.NFSe.CancelarNfse(NFSeXmlDocument(xml.ToString()), config))
                {
                    servico.Executar(); resposta = servico.RetornoWSString;
                    // The raw response is recorded as soon as the service returns, before it is
                    // interpreted, so it is kept even if the checks below throw.
                    repositorio.RegistrarRetorno(nota.Codigo, operacao, resposta);
                    // A confirmed cancellation sets "CANCELADA" and stores the whole response as
                    // the protocol. An error response returns the note to "ENVIADA", and any other
                    // response leaves "CANCELANDO". A local validation failure also returns to
                    // "ENVIADA". Other exceptions are swallowed with their message appended, and
                    // Concluir runs in every case.
                    if (NFSeCancelamentoConfirmado(resposta, nota.Chave)) { status = "CANCELADA"; protocolo = resposta; }
                    else if (NFSeTemErro(resposta)) status = "ENVIADA";
                }
            }
            catch (ValidarXMLException ex) { status = "ENVIADA"; resposta += "\nFalha local de validação do cancelamento: " + ex.Message; }
            catch (Exception ex) { resposta += "\n" + ex.Message; }
            finally { repositorio.Concluir(codigoEmpresa, codigoNFSe, operacao, status, resposta, null, null, null, protocolo, null); }
            // The note is reloaded so the returned object reflects what Concluir wrote.
            return repositorio.Carregar(codigoEmpresa, codigoNFSe);
        }

        /// <summary>
        /// Serves the DANFSe only for a note in status "ENVIADA". A non-empty PDF already in the
        /// repository is returned without a network call. Otherwise the PDF is queried, checked and
        /// passed to Concluir, which receives null when the query fails.
        /// </summary>
        public byte[] obterPdfNFSe(int codigoEmpresa, int codigoNFSe)
        {
            var repositorio = new NFSeRepositorio();
            var nota = repositorio.Carregar(codigoEmpresa, codigoNFSe);
            if (nota.Status != "ENVIADA") throw new InvalidOperationException("O DANFSe só está disponível aqui para uma nota autorizada e sem cancelamento pendente.");
            var pdfExistente = repositorio.Pdf(codigoEmpresa, codigoNFSe);
            if (pdfExistente != null && pdfExistente.Length > 0) return pdfExistente;
            var config = NFSeConfiguracao(nota, Servico.NFSeConsultarNfsePDF);
            // The query targets the infNFe element whose Id is "NFS" followed by the note key.
            string xml = NFSeConsulta("NFSe", "infNFSe", "NFS" + nota.Chave);
            Guid operacao = repositorio.IniciarOperacao(codigoEmpresa, codigoNFSe, "PDF", xml, nota.Versao);
            string resposta = ""; byte[] pdf = null;
            try
            {
                using (var servico = new Unimake.Business.DFe.Servicos.NFSe.ConsultarNfsePDF(NFSeXmlDocument(xml), config))
                {
                    servico.Executar(); resposta = servico.RetornoWSString;
                    // The search matches any descendant by local name only, so Base64Pdf is found
                    // whatever namespace the response uses.
                    var nodo = NFSeUtil.LerXml(resposta).Descendants().FirstOrDefault(e => e.Name.LocalName == "Base64Pdf");
                    if (nodo == null) throw new InvalidOperationException("O serviço não retornou Base64Pdf. " + NFSeErroTexto(resposta));
                    byte[] candidato = Convert.FromBase64String(nodo.Value);
                    // Checks the "%PDF-" signature in the first five bytes. A decoded payload of
                    // three bytes fails the length test before GetString could read past its end.
                    if (candidato.Length < 5 || Encoding.ASCII.GetString(candidato, 0, 5) != "%PDF-") throw new InvalidOperationException("O arquivo retornado não é um PDF.");
                    pdf = candidato;
                }
            }
            catch (Exception ex) { resposta += "\n" + ex.Message; throw; }
            finally { repositorio.Concluir(codigoEmpresa, codigoNFSe, operacao, nota.Status, resposta, null, null, null, null, pdf); }
            return pdf;
        }

        /// <summary>
        /// Per-instance state for building documents. Because these are instance fields, their
        /// values persist between calls made on the same DocumentosEletronicos object.
        /// </summary>
        Conexao conn = new Conexao();

        SqlCommand comando = new SqlCommand();
        private double totalBaseICMSNFCE = 0;
        private double totalValorICMSNFCE = 0;
        private double vIbsUfTotal = 0;
        private double vIbsMunTotal = 0;
        private double vCbsTotal = 0;
        List<InconsistenciaNFE> inconsistenciaNFE = new List<InconsistenciaNFE>();
        BuscaParametroDinamico pd = new BuscaParametroDinamico();
        BuscaParametros parametro = new BuscaParametros();
        private string razaoemitente = "", fantasiaemitente = "", cnpjemitentenfce = "", ieemitentenfce = "", regimeemitente = "";
        private string enderecoemitente = "", telefoneemitente = "", ambienteMDFe = "";
        private string numeroenderecoemitente = "", ibgeemitente = "", cepemitente = "", bairroemitente = "", cnaemitente = "", ambienteemitente = "";
        private string versaoxmlsat = "";
        private string cnpjsoftwarehouse = "";
        private string assinaturasoftwarehouse = "";
        private string cnpjemitentesat = "";
        private string ieemitentesat = "";
        private string serieNF = "";
        private string ufemitente = "";
        private string dataHoraVenda = "";
        private string trocoVenda = "";
        private string serieNFCe = "", terminal = "";
        private decimal totaltributacaonacional = 0, totaltributacaoestadual = 0, tributacaototalnota = 0;
        private string statusfiscal = "";
        private decimal totalQuatidadeProdutoNotaMono = 0;
        private decimal totalTributacaEstadualNF = 0;
        private decimal totalTributacaoNacionalNF = 0;
        double valorBaseCalculoIBSCBSTotal = 0;
        CultureInfo CI = CultureInfo.InvariantCulture;
        ConsultaTributacaoProduto tributacao = new ConsultaTributacaoProduto();
        /// <summary>
        /// Both INI paths are resolved against Environment.CurrentDirectory when the object is
        /// constructed, so they follow the process's working directory at that moment and not the
        /// executable's folder.
        /// </summary>
        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + "\\Parametros.ini");
        IniFile iniACBRLib = new IniFile(Environment.CurrentDirectory.ToString() + "\\ACBRLib.ini");
        List<Produtos> listaProdutos = new List<Produtos>();
        List<Pagamento> listaPagamento = new List<Pagamento>();
        List<pagamentoNF> listaPagamentoNF = new List<pagamentoNF>();
        List<chaveReferencia> listaChaveReferenciaNF = new List<chaveReferencia>();
        List<produtosNF> listaProdutosNF = new List<produtosNF>();
        int codigocliente = 0;
        string nomecliente = "", valorvenda = "", subtotal = "", desconto = "", acrescimo = "";
        bool japossuinota = false;
        decimal totalPIS = 0;
        decimal totalCOFINS = 0;
        #region Email
        private string emailDANFE = "";
        private string SMTPDanfe = "";
        private string portaEmail = "";
        private string SSLEmail = "";
        private string TSLEmail = "";
        private string usuarioEmail = "";
        private string senhaEmail = "";
        private string assuntoEmail = "";
        private string mensagemEmail = "";
        private string nomeEmail = "";
        #endregion
        BuscaParametrosEmpresa parametroempresa = new BuscaParametrosEmpresa();
        decimal totalBaseICMS = 0, totalValorICMS = 0, totalBaseICMSST = 0, totalValorICMSST = 0, totalProdutos = 0;
        string naturezaOperacao = "";

        /// <summary>
        /// A single static HttpClient built once by CriarClienteConexao during type initialization
        /// and shared by every instance.
        /// </summary>
        private static readonly HttpClient clienteConexao = CriarClienteConexao();

        /// <summary>
        /// Rounds to two decimals with ties going away from zero. For example, 0.125 becomes 0.13
        /// (banker's rounding would give 0.12), and -0.125 becomes -0.13.
        /// </summary>
        internal static double ArredondarMoeda(double v) => Math.Round(v, 2, MidpointRounding.AwayFromZero);

        #region Classes
        /// <summary>
        /// An invoice line item with tax amounts, rates and codes held as decimals and strings,
        /// unlike Produtos, which keeps every amount as text.
        /// </summary>
        public class produtosNF
        {
            public int codigoNotaFiscalD { get; set; }
            public string codigoProduto { get; set; }
            public string nomeProduto { get; set; }
            public decimal quantidade { get; set; }
            public decimal precoUnitario { get; set; }
            public decimal precoTotal { get; set; }
            public string csosn { get; set; }
            public decimal ICMS { get; set; }
            public decimal ICMSST { get; set; }
            public string CSTPisCofins { get; set; }
            public decimal IPI { get; set; }
            public string NCM { get; set; }
            public string CFOP { get; set; }
            public string descricaoCFOP { get; set; }
            public string unidade { get; set; }
            public decimal redICMS { get; set; }
            public decimal redICMSST { get; set; }
            public decimal IVA { get; set; }
            public string CSTIPI { get; set; }
            public decimal baseICMS { get; set; }
            public decimal valorICMS { get; set; }
            public decimal baseICMSST { get; set; }
            public decimal valorICMSST { get; set; }
            public decimal baseIPI { get; set; }
            public string CEST { get; set; }
            public string EAN { get; set; }
            public decimal percIPIDevolvido { get; set; }
            public decimal valorIPIDevolvido { get; set; }
            public string codigoProdutoANP { get; set; }
            public string descricaoProdutoANP { get; set; }
            public decimal valorIPI { get; set; }
            public string origemCST { get; set; }
            public string codCSTIBSCBS { get; set; }
            public string codClassificacaoTributaria { get; set; }
            public decimal aliquotaDiferido { get; set; }
        }
        /// <summary>
        /// Pairs an IBGE municipality code with a city name.
        /// </summary>
        class notasFiscaisMDFE
        {
            public string ibge { get; set; }
            public string cidade { get; set; }
        }
        /// <summary>
        /// Wraps one referenced access key.
        /// </summary>
        public class chaveReferencia
        {
            public string chave { get; set; }
        }

        /// <summary>
        /// One invoice payment entry; the amount and due date are kept as strings.
        /// </summary>
        public class pagamentoNF
        {
            public string meioPagamento { get; set; }
            public string indicadorPagamento { get; set; }
            public string valorPagamento { get; set; }
            public string dataVencimento { get; set; }
        }

        /// <summary>
        /// A payment with decimal amount and change, plus card and NSU details, before conversion
        /// to text.
        /// </summary>
        public class PagTemp
        {
            public string TipoPagamento { get; set; }
            public decimal Valor { get; set; }
            public decimal Troco { get; set; }
            public string DebitoCredito { get; set; }
            public string CodCliente { get; set; }
            public string NSUHost { get; set; }
            public string NSUPos { get; set; }
            public string Bandeira { get; set; }
        }
        /// <summary>
        /// A payment with every value as text, including the card NSUs and the code in the SAT
        /// payment field.
        /// </summary>
        public class Pagamento
        {
            public string formaPagamento { get; set; }
            public string valorPagamento { get; set; }
            public string codigoPagamentoSAT { get; set; }
            public string creditoDebito { get; set; }
            public string codigoCliente { get; set; }
            public string troco { get; set; }
            public string nsuHost { get; set; }
            public string nsuTef { get; set; }
            public string bandeira { get; set; }
        }

        /// <summary>
        /// A sale item whose price, quantity, discount and surcharge are kept as strings.
        /// </summary>
        public class Produtos
        {
            public int codigoNotaFiscalD { get; set; }
            public string codigoProduto { get; set; }
            public string descricaoProduto { get; set; }
            public string unidadeProduto { get; set; }
            public string precoUnitarioProduto { get; set; }
            public string precoTotalProduto { get; set; }
            public string quantidadeProduto { get; set; }
            public string descontoProduto { get; set; }
            public string acrescimoProduto { get; set; }
        }

        /// <summary>
        /// Holds a note number as text.
        /// </summary>
        public class listagemNota
        {
            public string numeroNota { get; set; }
        }
        /// <summary>
        /// One nomenclature entry with its validity dates and legal act, all as unparsed strings.
        /// </summary>
        public class Nomenclatura
        {
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            public string Data_Inicio { get; set; }
            public string Data_Fim { get; set; }
            public string Tipo_Ato { get; set; }
            public string Numero_Ato { get; set; }
            public string Ano_Ato { get; set; }
        }

        /// <summary>
        /// A nomenclature list with its last-update date, act and entries.
        /// </summary>
        public class Root
        {
            public string Data_Ultima_Atualizacao_NCM { get; set; }
            public string Ato { get; set; }
            public List<Nomenclatura> Nomenclaturas { get; set; }
        }
        /// <summary>
        /// A sale line item with every value as text.
        /// </summary>
        public class produtosVendaD
        {
            public string codigoProduto { get; set; }
            public string nomeProduto { get; set; }
            public string quantidade { get; set; }
            public string precoVenda { get; set; }
            public string unidade { get; set; }
            public string iten { get; set; }
            public string precoTotal { get; set; }
            public string descontoTotal { get; set; }
        }
        /// <summary>
        /// A sale payment entry with method, value, due date and card type as text.
        /// </summary>
        public class formaPagamentoVenda
        {
            public string pgto { get; set; }
            public string valor { get; set; }
            public string vencimento { get; set; }
            public string tipoCartao { get; set; }
        }
        #endregion

        #region RECUPERACAO NFCE UNIMAKE
        /// <summary>
        /// Every method expects the caller to pass an SqlConnection that is already open.
        /// </summary>
        public static class RecuperacaoNfceUnimake
        {
            /// <summary>
            /// Ignores empty XML. Nota and Chave throw to the caller when the XML is neither NFe
            /// nor nfeProc or has no valid Id. UPDLOCK with HOLDLOCK keeps the existence check and
            /// insert atomic, so concurrent calls with identical XML store one row, while a
            /// differently signed XML for the same key adds a new row.
            /// </summary>
            public static void GuardarTentativa(SqlConnection db, int empresa, string venda, string xml)
            {
                if (string.IsNullOrWhiteSpace(xml)) return;
                var nota = IdentidadeNfceRecuperacao.Nota(xml);
                var chave = IdentidadeNfceRecuperacao.Chave(nota);
                using (var cmd = new SqlCommand(
                    @"
IF NOT EXISTS (SELECT 1 FROM dbo.NotaFiscalCTentativaNfce WITH (UPDLOCK, HOLDLOCK)
 WHERE CodEmp=@Empresa AND CodVendaC=@Venda AND Chave=@Chave AND XMLAssinado=@Xml)
 INSERT INTO dbo.NotaFiscalCTentativaNfce(CodEmp,CodVendaC,Chave,XMLAssinado)
 VALUES(@Empresa,@Venda,@Chave,@Xml);", db))
                {
                    Parametros(cmd, empresa, venda, chave);
                    // Size -1 maps to nvarchar(max), so a large signed XML is stored whole.
                    cmd.Parameters.Add("@Xml", SqlDbType.NVarChar, -1).Value = xml;
                    cmd.ExecuteNonQuery();
                }
            }

            /// <summary>
            /// Never throws: any failure returns false, with the message prefixed by the stage that
            /// was running. True means the note holds the processed XML and protocol, and the sale
            /// is marked sent.
            /// </summary>
            public static bool TentarRecuperar(SqlConnection db, int empresa, string venda, int numero, string chave,
                TipoAmbiente ambiente, X509Certificate2 certificado, string csc, int idToken, out string mensagem)
            {
                mensagem = "";
                string etapa = "validar chave";
                try
                {
                    // The 44-digit check runs first, so Substring and int.Parse cannot fail.
                    // Digits 20–21 must be the NFC-e model and digits 25–33 the note number; for
                    // example, number 123 requires "000000123".
                    if (string.IsNullOrWhiteSpace(chave) || chave.Length != 44 || !System.Text.RegularExpressions.Regex.IsMatch(chave, @"^\d{44}$") || chave.Substring(20, 2) != "65" || int.Parse(chave.Substring(25, 9)) != numero)
                        throw new InvalidOperationException("Chave de recuperacao nao corresponde ao numero/modelo da nota.");

                    etapa = "guardar controle de recuperacao";
                    // Exactly one unsent NFC-e row must match. Zero rows means it was already sent
                    // or does not exist, and more than one is ambiguous. This update is not in the
                    // later transaction, so it stays in place if a later stage fails.
                    using (var cmd = new SqlCommand(
                        @"
UPDATE dbo.NotaFiscalC SET ChaveRecuperacaoNfce=@Chave, Status='PENDENTE'
WHERE CodEmp=@Empresa AND CodVendaC=@Venda AND ModeloNota='NFCE'
AND NumeroNota=@Numero AND (Status IS NULL OR Status <> 'ENVIADA');", db))
                    {
                        Parametros(cmd, empresa, venda, chave);
                        cmd.Parameters.AddWithValue("@Numero", numero);
                        if (cmd.ExecuteNonQuery() != 1) throw new InvalidOperationException("Esperada uma unica NFC-e pendente para recuperar.");
                    }

                    etapa = "consultar protocolo na SEFAZ";
                    // The same configuration is used for the query and for building the
                    // distribution XML.
                    var configuracao = new Configuracao
                    {
                        TipoDFe = TipoDFe.NFCe,
                        TipoEmissao = TipoEmissao.Normal,
                        CertificadoDigital = certificado,
                        CSC = csc,
                        CSCIDToken = idToken
                    };
                    var consulta = new Unimake.Business.DFe.Servicos.NFCe.ConsultaProtocolo(
                        new Unimake.Business.DFe.Xml.NFe.ConsSitNFe { Versao = "4.00", ChNFe = chave, TpAmb = ambiente }, configuracao);
                    consulta.Executar();

                    XNamespace ns = IdentidadeNfceRecuperacao.Ns;
                    // Throws unless the response confirms an authorization for this key and
                    // environment with nProt and digVal present.
                    var protocolo = IdentidadeNfceRecuperacao.Protocolo(consulta.RetornoWSString, chave, (int)ambiente);

                    etapa = "localizar XML original no historico";
                    // Loads every stored attempt for this key, newest first.
                    var originais = new List<string>();
                    using (var cmd = new SqlCommand(
                        @"
SELECT XMLAssinado FROM dbo.NotaFiscalCTentativaNfce
WHERE CodEmp=@Empresa AND CodVendaC=@Venda AND Chave=@Chave ORDER BY Id DESC;", db))
                    {
                        Parametros(cmd, empresa, venda, chave);
                        using (var leitor = cmd.ExecuteReader())
                            while (leitor.Read()) originais.Add(leitor.GetString(0));
                    }
                    XElement original = null;
                    // The first candidate whose own digest equals the protocol's digVal is the XML
                    // SEFAZ authorized. Candidates rejected by Nota, Conferir or Digest with
                    // InvalidOperationException are skipped.
                    foreach (var candidato in originais)
                    {
                        try
                        {
                            var no = IdentidadeNfceRecuperacao.Nota(candidato);
                            IdentidadeNfceRecuperacao.Conferir(no, chave, (int)ambiente, numero);
                            if (IdentidadeNfceRecuperacao.Digest(no) == (string)protocolo.Element(ns + "digVal")) { original = no; break; }
                        }
                        catch (InvalidOperationException) { continue; }
                    }
                    // Authorization is confirmed here, but without the matching signed original no
                    // distribution XML can be built, so the error names the protocol and asks for
                    // the original to be imported.
                    if (original == null) throw new InvalidOperationException(
                        "Nota autorizada, protocolo " + (string)protocolo.Element(ns + "nProt") + ", mas falta o XML original da chave " + chave + " com a mesma assinatura. Importe o original no historico; consulta nao baixa itens.");

                    etapa = "montar XML de distribuicao com a Unimake";
                    // The XElement is converted to an XmlDocument for Unimake's deserializer.
                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(original.ToString());
                    // Executar is never called here. The envelope only lets Autorizacao pair the
                    // original NFe with the query result when writing the distribution XML, and
                    // IdLote and IndSinc are fixed.
                    var envio = new Unimake.Business.DFe.Xml.NFe.EnviNFe
                    {
                        IdLote = "000000000000001", Versao = "4.00", IndSinc = SimNao.Sim,
                        NFe = new List<Unimake.Business.DFe.Xml.NFe.NFe> { Unimake.Business.DFe.Utility.XMLUtility.Deserializar<Unimake.Business.DFe.Xml.NFe.NFe>(xmlDoc) }
                    };
                    // RetConsReciNFe is cleared and the query result is added, making the
                    // consultation the protocol source.
                    var autorizacao = new Unimake.Business.DFe.Servicos.NFCe.Autorizacao(envio, configuracao) { RetConsReciNFe = null };
                    autorizacao.RetConsSitNFes.Add(consulta.Result);
                    string xmlProcessado;
                    using (var ms = new MemoryStream())
                    {
                        // The stream is rewound before loading, otherwise Load would start at its
                        // end.
                        autorizacao.GravarXmlDistribuicao(ms);
                        ms.Position = 0;
                        var saida = new XmlDocument();
                        saida.Load(ms);
                        xmlProcessado = saida.OuterXml;
                    }
                    // Confirms that the library kept the note content, signature and protocol
                    // before anything is written to the database.
                    IdentidadeNfceRecuperacao.ConferirProcessado(xmlProcessado, original, protocolo);

                    etapa = "atualizar nota e venda em transacao";
                    // dhEmi is parsed with its offset, and .DateTime keeps the clock time while
                    // dropping the offset; for example, 10:30:00-03:00 is stored as 10:30.
                    var data = XmlConvert.ToDateTimeOffset((string)original.Element(ns + "infNFe").Element(ns + "ide").Element(ns + "dhEmi")).DateTime;
                    // Both updates commit together. A throw disposes the transaction without
                    // Commit, which rolls both back.
                    using (var tran = db.BeginTransaction())
                    {
                        // Requiring ChaveRecuperacaoNfce to still equal this key and the status to
                        // still be unsent detects a change made since the row was marked.
                        using (var cmd = new SqlCommand(
                            @"
UPDATE dbo.NotaFiscalC SET XMLNFE=@Xml, Chave=@Chave, NomeArquivoXML=@Chave,
 Protocolo=@Protocolo, DataEmissao=@Data, DataHoraEmissao=@Data,
 Status='ENVIADA', ChaveRecuperacaoNfce=NULL
WHERE CodEmp=@Empresa AND CodVendaC=@Venda AND NumeroNota=@Numero AND ModeloNota='NFCE'
 AND ChaveRecuperacaoNfce=@Chave AND (Status IS NULL OR Status <> 'ENVIADA');", db, tran))
                        {
                            Parametros(cmd, empresa, venda, chave);
                            cmd.Parameters.AddWithValue("@Numero", numero);
                            cmd.Parameters.Add("@Xml", SqlDbType.NVarChar, -1).Value = xmlProcessado;
                            cmd.Parameters.AddWithValue("@Protocolo", (string)protocolo.Element(ns + "nProt"));
                            cmd.Parameters.AddWithValue("@Data", data);
                            if (cmd.ExecuteNonQuery() != 1) throw new InvalidOperationException("NFC-e alterada durante recuperacao.");
                        }
                        // The sale is matched by code alone and must update exactly one row,
                        // otherwise the note update is rolled back too.
                        using (var cmd = new SqlCommand(
                            @"
UPDATE VendaC SET StatusSAT='ENVIADA', TipoFiscal='NFCE' WHERE Codigo=@Venda;", db, tran))
                        {
                            cmd.Parameters.AddWithValue("@Venda", venda);
                            if (cmd.ExecuteNonQuery() != 1) throw new InvalidOperationException("Venda nao encontrada ou codigo nao unico.");
                        }
                        tran.Commit();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // The stage name shows how far the recovery got; for example, a failure during
                    // the query reads "Etapa: consultar protocolo na SEFAZ. …".
                    mensagem = "Etapa: " + etapa + ". " + ex.Message;
                    return false;
                }
            }

            /// <summary>
            /// Adds the three parameters shared by every query with explicit types: int company,
            /// nvarchar(100) sale and varchar(44) key.
            /// </summary>
            private static void Parametros(SqlCommand cmd, int empresa, string venda, string chave)
            {
                cmd.Parameters.Add("@Empresa", SqlDbType.Int).Value = empresa;
                cmd.Parameters.Add("@Venda", SqlDbType.NVarChar, 100).Value = venda;
                cmd.Parameters.Add("@Chave", SqlDbType.VarChar, 44).Value = chave;
            }
        }

        public static partial class IdentidadeNfceRecuperacao
        {
            /// <summary>
            /// Ns is the NF-e namespace and Ds the XML digital signature namespace used by the
            /// enveloped Signature element.
            /// </summary>
            public static readonly XNamespace Ns = "http://www.portalfiscal.inf.br/nfe";
            private static readonly XNamespace Ds = "http://www.w3.org/2000/09/xmldsig#";
            /// <summary>
            /// Accepts a bare NFe root or an nfeProc wrapper and returns the NFe element. Malformed
            /// text fails in XDocument.Parse before this check.
            /// </summary>
            public static XElement Nota(string xml)
            {
                var root = XDocument.Parse(xml).Root;
                var nota = root != null && root.Name == Ns + "NFe" ? root : root != null && root.Name == Ns + "nfeProc" ? root.Element(Ns + "NFe") : null;
                if (nota == null) throw new InvalidOperationException("XML deve conter NFe ou nfeProc.");
                return nota;
            }

            /// <summary>
            /// The Id must be "NFe" followed by 44 digits, 47 characters in all, and the 44 digits
            /// are returned.
            /// </summary>
            public static string Chave(XElement nota)
            {
                var id = (string)nota.Element(Ns + "infNFe")?.Attribute("Id");
                if (id == null || id.Length != 47 || !id.StartsWith("NFe") || !id.Substring(3).All(char.IsDigit))
                    throw new InvalidOperationException("XML sem chave de acesso valida.");
                return id.Substring(3);
            }

            /// <summary>
            /// Checks model, environment, number and series against the key and arguments. Series
            /// digits 22–24 are parsed to drop leading zeros, so "001" must appear as "1". nNF is
            /// compared with numero.ToString(), so it must have no leading zeros either.
            /// </summary>
            public static void Conferir(XElement nota, string chave, int ambiente, int numero)
            {
                var ide = nota.Element(Ns + "infNFe")?.Element(Ns + "ide");
                if (Chave(nota) != chave || (string)ide?.Element(Ns + "mod") != "65" || (string)ide?.Element(Ns + "tpAmb") != ambiente.ToString() ||
                    (string)ide?.Element(Ns + "nNF") != numero.ToString() || (string)ide?.Element(Ns + "serie") != int.Parse(chave.Substring(22, 3)).ToString())
                    throw new InvalidOperationException("XML nao corresponde a chave, modelo, numero, serie ou ambiente esperado.");
            }

            /// <summary>
            /// Reads the DigestValue of the Reference whose URI is "#NFe" plus the key.
            /// SingleOrDefault throws InvalidOperationException when several references match, and
            /// a missing or blank digest throws too.
            /// </summary>
            public static string Digest(XElement nota)
            {
                var signature = nota.Element(Ds + "Signature");
                var reference = signature?.Element(Ds + "SignedInfo")?.Elements(Ds + "Reference")
                    .SingleOrDefault(x => (string)x.Attribute("URI") == "#NFe" + Chave(nota));
                var digest = (string)reference?.Element(Ds + "DigestValue");
                if (string.IsNullOrWhiteSpace(digest)) throw new InvalidOperationException("XML original sem assinatura/digest correspondente a nota.");
                return digest.Trim();
            }

            /// <summary>
            /// Both the response cStat and the protocol cStat must be authorized, and tpAmb must
            /// match on each. Returns the infProt element, which supplies nProt and digVal to later
            /// stages.
            /// </summary>
            public static XElement Protocolo(string consulta, string chave, int ambiente)
            {
                var raiz = XDocument.Parse(consulta).Root;
                var prot = raiz?.Element(Ns + "protNFe")?.Element(Ns + "infProt");
                if (raiz == null || raiz.Name != Ns + "retConsSitNFe" || !Autorizado((string)raiz.Element(Ns + "cStat")) ||
                    (string)raiz.Element(Ns + "tpAmb") != ambiente.ToString() || prot == null || !Autorizado((string)prot.Element(Ns + "cStat")) ||
                    (string)prot.Element(Ns + "chNFe") != chave || (string)prot.Element(Ns + "tpAmb") != ambiente.ToString() ||
                    string.IsNullOrWhiteSpace((string)prot.Element(Ns + "nProt")) || string.IsNullOrWhiteSpace((string)prot.Element(Ns + "digVal")))
                    throw new InvalidOperationException("Consulta nao confirmou autorizacao valida: " + (string)raiz?.Element(Ns + "cStat") + " " + (string)raiz?.Element(Ns + "xMotivo"));
                return prot;
            }

            /// <summary>
            /// Rejects the distribution XML unless it is an nfeProc whose protocol matches the
            /// query in key, environment, number and digest, and whose infNFe and Signature are
            /// deeply equal to the original.
            /// </summary>
            public static void ConferirProcessado(string xml, XElement original, XElement protocolo)
            {
                var raiz = XDocument.Parse(xml).Root;
                var nota = Nota(xml);
                var prot = raiz?.Element(Ns + "protNFe")?.Element(Ns + "infProt");
                if (raiz == null || raiz.Name != Ns + "nfeProc" || prot == null || !Autorizado((string)prot.Element(Ns + "cStat")) ||
                    (string)prot.Element(Ns + "chNFe") != Chave(original) || (string)prot.Element(Ns + "tpAmb") != (string)protocolo.Element(Ns + "tpAmb") ||
                    (string)prot.Element(Ns + "nProt") != (string)protocolo.Element(Ns + "nProt") || (string)prot.Element(Ns + "digVal") != Digest(original) ||
                    Digest(nota) != Digest(original) || !XNode.DeepEquals(nota.Element(Ns + "infNFe"), original.Element(Ns + "infNFe")) ||
                    !XNode.DeepEquals(nota.Element(Ds + "Signature"), original.Element(Ds + "Signature")))
                    throw new InvalidOperationException("XML de distribuicao alterou a nota/assinatura ou nao corresponde ao protocolo.");
            }

            /// <summary>
            /// Only "100" and "150" count as authorized; any other cStat, including null, fails.
            /// </summary>
            private static bool Autorizado(string status) { return status == "100" || status == "150"; }
        }
        #endregion
    }
}
