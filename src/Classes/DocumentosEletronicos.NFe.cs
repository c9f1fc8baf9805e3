/*
 * Emits a saved NF-e (model 55) from its NotaFiscalC row and returns a message for the operator.
 * The row, its referenced keys, its items and its payments are turned into an EnviNFe object. The
 * lot is serialized once so the totals can be summed from the items. Then it is signed, and the
 * key and signed XML are stored before one of three ends: saving the XML to a file, previewing the
 * DANFE, or sending it and recording the protocol. The shared connection conn is closed before and
 * after each query. The per-item tax totals live in instance fields, so they are reset on every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Security.Cryptography.X509Certificates;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Xml.NFe;
using Unimake.Unidanfe;
using Unimake.Unidanfe.Configurations;

namespace Principal.Classes
{
    public partial class DocumentosEletronicos
    {
        /// <summary>
        /// Emite a NF-e (modelo 55) gravada pela tela de emissão: lê NotaFiscalC/NotaFiscalD, a
        /// chave referenciada e os pagamentos da nota, monta o XML como a NFC-e é montada,
        /// assina e envia pelo serviço de autorização. Retorna "OK" quando autorizada, "PRÉVIA"
        /// quando só mostrou o DANFE, o caminho do arquivo quando só gerou o XML, ou a mensagem
        /// para o operador.
        /// </summary>
        public string emitirNFE(int codigoempresa, string numeroNota, bool previa, ACBrLib.NFe.ACBrNFe acbrNFe, bool gerarXML)
        {
            // Default result; the only path that keeps it is one that ends without setting any
            // other message.
            string retorno = "Falha não identificada";
            // Forces TLS 1.2 for the whole process before any web service call is made.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // Stops at once when the company cannot be loaded. The later steps read emitter fields
            // such as ufemitente and ibgeemitente.
            if (!buscaDadosEmpresa(codigoempresa))
                return "Não foi possível encontrar os dados da empresa";
            // A NF-e usa o ambiente da NF-e da empresa.
            ambienteemitente = ambienteNFeEmitente;

            DataTable tabela = new DataTable();
            // Closing first means conectar() always hands out a fresh open connection for this
            // command; the same close/open pattern repeats around every query below.
            conn.desconectar();
            SqlCommand cmdNota = new SqlCommand("select * from NotaFiscalC where NumeroNota = @NumeroNota and CodEmp = @CodEmp and ModeloNota = 'NFE'", conn.conectar());
            // A null number becomes an empty string, which matches no row and so falls into the
            // not-found message.
            cmdNota.Parameters.AddWithValue("@NumeroNota", numeroNota ?? "");
            cmdNota.Parameters.AddWithValue("@CodEmp", codigoempresa);
            new SqlDataAdapter(cmdNota).Fill(tabela);
            conn.desconectar();
            // Only the first matching row is used; a number is expected to be unique per company
            // and model.
            if (tabela.Rows.Count == 0)
                return "Nota fiscal " + numeroNota + " não encontrada!";

            DataRow nota = tabela.Rows[0];
            string status = TextoNota(nota, "Status");
            // Only these three statuses block emission; any other status, such as PENDENTE, can be
            // sent again.
            if (status == "ENVIADA") return "Nota fiscal já enviada!";
            if (status == "CANCELADA") return "Não pode enviar nota cancelada!";
            if (status == "INUTILIZADA") return "Não pode enviar nota inutilizada!";

            string codigoNotaFiscalC = TextoNota(nota, "Codigo");
            // The UF is trimmed and upper-cased once here and reused for the items and the
            // recipient.
            string ufDestinatario = TextoNota(nota, "Estado").Trim().ToUpper();
            string finalidade = TextoNota(nota, "Finalidade");

            try
            {
                // Chaves referenciadas (devolução, complementar).
                listaChaveReferenciaNF.Clear();
                // The list is a field shared across calls, so it is cleared above before this
                // note's keys are read; each key is reduced to its digits by Digitos.
                SqlCommand cmdRef = new SqlCommand("select ChaveReferenciada from NotaFiscalChaveReferenciada where NumeroNota = @NumeroNota and CodEmp = @CodEmp", conn.conectar());
                cmdRef.Parameters.AddWithValue("@NumeroNota", numeroNota ?? "");
                cmdRef.Parameters.AddWithValue("@CodEmp", codigoempresa);
                SqlDataReader drRef = cmdRef.ExecuteReader();
                while (drRef.Read())
                    listaChaveReferenciaNF.Add(new chaveReferencia { chave = Digitos(drRef["ChaveReferenciada"].ToString()) });
                drRef.Close();
                conn.desconectar();

                // Runs before the items are built, because the item count check below depends on
                // devolucaoXmlEmissao.
                PrepararDevolucaoXmlEmissao(codigoempresa, codigoNotaFiscalC, TextoNota(nota, "DadosAdicionais"), status, ufDestinatario);

                X509Certificate2 certificado;
                string mensagemCertificado;
                CertificadoEmpresa certificadoEmpresa = new CertificadoEmpresa(conn);
                // The certificate is loaded before any XML is built; when it fails, its own
                // message is returned and nothing is written.
                if (!certificadoEmpresa.Carregar(codigoempresa, out certificado, out mensagemCertificado))
                    return mensagemCertificado;

                // Totais acumulados pelos métodos de itens: zerados para esta nota.
                vIbsUfTotal = 0; vIbsMunTotal = 0; vCbsTotal = 0; valorBaseCalculoIBSCBSTotal = 0; totalQuatidadeProdutoNotaMono = 0;

                // The IBS municipal rate comes from a dynamic parameter with default "0"; text
                // that does not parse leaves the rate at 0.
                double aliqIBSMun = 0;
                double.TryParse(pd.buscaParametroDinamico("ALIQUOTA_IBS_MUNICIPAL", codigoempresa, "NOTA_FISCAL", "ALIQUOTA DO IBS MUNICIPAL USADA NA NFE", "0"), out aliqIBSMun);

                // The header totals go to CriarDet as decimal strings, while freight goes as a
                // double.
                List<Det> itens = CriarDet(DecimalNota(nota, "TotalProdutos").ToString(), DecimalNota(nota, "Desconto").ToString(), DecimalNota(nota, "OutrasDespesas").ToString(),
                    codigoNotaFiscalC, finalidade, TextoNota(nota, "NumeroPedidoCliente"), ufemitente, codigoempresa, aliqIBSMun, (double)DecimalNota(nota, "ValorFrete"), ufDestinatario);
                // An empty item list is allowed only when a devolution XML was prepared.
                if (devolucaoXmlEmissao == null && itens.Count == 0)
                    return "A nota não possui itens!";

                List<NFref> referencias = CriarRef();
                // A missing departure date becomes now, and a past one is pulled forward to now.
                // For example, a saved departure of yesterday 08:00 is sent as the current time.
                DateTime saida = nota["DataHoraSaida"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(nota["DataHoraSaida"]);
                if (saida < DateTime.Now) saida = DateTime.Now;

                // IndFinal is No only for the exact text "CONTRIBUINTE"; any other value marks a
                // final consumer. Any EntradaSaida other than "E" is treated as an exit, and a
                // null Serie falls back to serieNF.
                var infNFe = new InfNFe
                {
                    Versao = "4.00",
                    Ide = new Ide
                    {
                        CUF = UFEmitente(ufemitente),
                        NatOp = string.IsNullOrWhiteSpace(TextoNota(nota, "NaturezaOperacao")) ? "VENDA DE MERCADORIA" : TextoNota(nota, "NaturezaOperacao"),
                        Mod = ModeloDFe.NFe,
                        Serie = nota["Serie"] != DBNull.Value ? Convert.ToInt32(nota["Serie"]) : int.Parse(serieNF),
                        NNF = Convert.ToInt32(nota["NumeroNota"]),
                        DhEmi = DateTime.Now,
                        DhSaiEnt = saida,
                        TpNF = buscaTipo(TextoNota(nota, "EntradaSaida") == "E" ? "E" : "S"),
                        IdDest = buscaDestinoOperacao(TextoNota(nota, "NomeDestinoOperacao")),
                        CMunFG = int.Parse(ibgeemitente),
                        TpImp = (FormatoImpressaoDANFE)1,
                        TpEmis = TipoEmissao.Normal,
                        TpAmb = buscaAmbiente(),
                        FinNFe = buscaFinalidadeEmissao(finalidade),
                        IndFinal = TextoNota(nota, "ContribuinteICMS") == "CONTRIBUINTE" ? SimNao.Nao : SimNao.Sim,
                        IndPres = IndicadorPresenca.OperacaoPresencial,
                        ProcEmi = ProcessoEmissao.AplicativoContribuinte,
                        VerProc = "1.00",
                        NFref = referencias.Count > 0 ? referencias : null
                    },
                    Emit = new Emit
                    {
                        CNPJ = cnpjemitentenfce,
                        XNome = razaoemitente,
                        XFant = fantasiaemitente,
                        EnderEmit = new EnderEmit
                        {
                            XLgr = enderecoemitente,
                            Nro = numeroenderecoemitente,
                            XBairro = bairroemitente,
                            CMun = int.Parse(ibgeemitente),
                            XMun = CidadeEmitente(codigoempresa),
                            UF = UFEmitente(ufemitente),
                            CEP = cepemitente,
                            Fone = telefoneemitente
                        },
                        IE = ieemitentenfce,
                        CNAE = cnaemitente,
                        CRT = buscaRegimeTributario()
                    },
                    Dest = CriarDestinatario(TextoNota(nota, "CPF"), TextoNota(nota, "RG"), TextoNota(nota, "CEP"), TextoNota(nota, "NomeCliente"), TextoNota(nota, "FisicaJuridica"), TextoNota(nota, "Endereco"),
                        TextoNota(nota, "NumeroEndereco"), TextoNota(nota, "Bairro"), TextoNota(nota, "IBGE"), TextoNota(nota, "Cidade"), ufDestinatario, TextoNota(nota, "Email"), TextoNota(nota, "ContribuinteICMS")),
                    AutXML = buscaXmlAutorizacao(codigoempresa),
                    Det = itens,
                    Transp = new Transp { ModFrete = ModalidadeFreteNota(TextoNota(nota, "TipoTransportadora")) },
                    Pag = new Pag { DetPag = CriarPagNFE(codigoNotaFiscalC, finalidade) },
                    InfAdic = new InfAdic { InfCpl = InformacaoComplementarNFE(TextoNota(nota, "DadosAdicionais")) },
                    InfRespTec = new InfRespTec
                    {
                        CNPJ = "00000000000000",
                        XContato = "Responsavel Tecnico",
                        Email = "contato@responsaveltecnico.example",
                        Fone = "11900000000"
                    }
                };

                // IdLote is the NotaFiscalC code left-padded to 15 digits, e.g. "123" becomes
                // "000000000000123". IndSinc asks for the answer in the same call.
                var enviNFe = new EnviNFe
                {
                    Versao = "4.00",
                    IdLote = codigoNotaFiscalC.PadLeft(15, '0'),
                    IndSinc = SimNao.Sim,
                    NFe = new List<NFe> { new NFe { InfNFe = new List<InfNFe> { infNFe } } }
                };
                // O total é a soma dos itens já serializados, de modo que o XML sempre fecha.
                infNFe.Total = new Total();
                // An empty Total is set first so that GerarXML can serialize the lot. Its values
                // are then replaced with sums taken from that XML.
                infNFe.Total = TotalDosItens(enviNFe.GerarXML());
                // Applied after the totals so that the devolution changes act on the lot with its
                // totals already in place.
                AplicarDevolucaoXmlEmissao(enviNFe);

                var configuracao = new Configuracao
                {
                    TipoDFe = TipoDFe.NFe,
                    TipoEmissao = TipoEmissao.Normal,
                    CertificadoDigital = certificado
                };
                // Building the service already produces the signed XML and the access key, so both
                // are available here without sending anything.
                var autorizacao = new Unimake.Business.DFe.Servicos.NFCe.Autorizacao(enviNFe, configuracao);
                string xmlAssinado = autorizacao.ConteudoXMLAssinado.GetElementsByTagName("NFe")[0].OuterXml;
                string chave = enviNFe.NFe[0].InfNFe[0].Chave;

                // The key and signed XML are saved before the branches below, so the file, preview
                // and send paths all leave them stored.
                conn.desconectar();
                SqlCommand cmdXml = new SqlCommand("update NotaFiscalC set Chave = @Chave, NomeArquivoXML = @Chave, XMLNFE = @Xml where Codigo = @Codigo", conn.conectar());
                cmdXml.Parameters.AddWithValue("@Chave", chave);
                cmdXml.Parameters.AddWithValue("@Xml", xmlAssinado);
                cmdXml.Parameters.AddWithValue("@Codigo", codigoNotaFiscalC);
                cmdXml.ExecuteNonQuery();
                conn.desconectar();

                if (gerarXML)
                {
                    using (SaveFileDialog salvar = new SaveFileDialog { Filter = "Arquivo XML (*.xml)|*.xml", Title = "Salvar XML da NF-e", FileName = chave + "-nfe.xml" })
                    {
                        // Cancelling the dialog returns an empty string; the key and XML stay
                        // saved, and the status is not changed.
                        if (salvar.ShowDialog() != DialogResult.OK) return "";
                        File.WriteAllText(salvar.FileName, xmlAssinado);
                        return salvar.FileName;
                    }
                }

                // The preview returns before Executar, so nothing reaches SEFAZ and the status
                // stays as it was.
                if (previa)
                {
                    // The print engine parameter is read for company 0 with default "A". ACBr is
                    // used only for "A" with an instance at hand, and any other case goes to
                    // Unidanfe.
                    string tipoImpressao = pd.buscaParametroDinamico("TIPO_IMPRESSAO_NFE", 0, "NOTA_FISCAL", "TIPO DE IMPRESSÃO DO DANFE DA NFE. U = UNIMAKE, A = ACBR. PADRÃO = A", "A");
                    if (tipoImpressao == "A" && acbrNFe != null)
                    {
                        acbrNFe.LimparLista();
                        acbrNFe.CarregarXML(xmlAssinado);
                        acbrNFe.Imprimir(bMostrarPreview: true);
                    }
                    else
                    {
                        UnidanfeServices.Execute(new UnidanfeConfiguration { Arquivo = xmlAssinado, Visualizar = true, Imprimir = false, EnviaEmail = false });
                    }
                    return "PRÉVIA";
                }

                autorizacao.Executar();
                if (autorizacao.Result == null)
                    return "A SEFAZ não respondeu ao envio da NF-e.";
                // cStat 104 means the synchronous lot was processed. Any other lot status, or a
                // missing protocol, returns that code and reason without touching the status.
                if (autorizacao.Result.CStat != 104 || autorizacao.Result.ProtNFe == null)
                    return autorizacao.Result.CStat + " " + autorizacao.Result.XMotivo;

                var protocolo = autorizacao.Result.ProtNFe.InfProt;
                // 100 and 150 are the authorized codes; only they mark the note ENVIADA, and the
                // signed XML is replaced by the processed one that carries the protocol.
                if (protocolo.CStat == 100 || protocolo.CStat == 150)
                {
                    // NfeProcResults is indexed by the access key read earlier.
                    string xmlAutorizado = autorizacao.NfeProcResults[chave].GerarXML().OuterXml;
                    conn.desconectar();
                    SqlCommand cmdEnviada = new SqlCommand("update NotaFiscalC set Status = 'ENVIADA', Protocolo = @Protocolo, XMLNFE = @Xml, DataEmissao = getdate(), DataHoraEmissao = getdate() where Codigo = @Codigo", conn.conectar());
                    cmdEnviada.Parameters.AddWithValue("@Protocolo", protocolo.NProt ?? "");
                    cmdEnviada.Parameters.AddWithValue("@Xml", xmlAutorizado);
                    cmdEnviada.Parameters.AddWithValue("@Codigo", codigoNotaFiscalC);
                    cmdEnviada.ExecuteNonQuery();
                    conn.desconectar();
                    retorno = "OK";
                }
                else
                {
                    conn.desconectar();
                    // Any other protocol code marks the note PENDENTE, which the status check at
                    // the top still allows to resend.
                    SqlCommand cmdPendente = new SqlCommand("update NotaFiscalC set Status = 'PENDENTE' where Codigo = @Codigo", conn.conectar());
                    cmdPendente.Parameters.AddWithValue("@Codigo", codigoNotaFiscalC);
                    cmdPendente.ExecuteNonQuery();
                    conn.desconectar();
                    retorno = string.Format("NFe rejeitada - Motivo: {0} {1}", protocolo.CStat, protocolo.XMotivo);
                }
            }
            catch (Unimake.Exceptions.ValidarXMLException ex)
            {
                // Schema validation messages are returned as they come so the operator sees which
                // field failed.
                retorno = ex.Message;
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                // Certificate and signature failures get their own message ahead of the generic
                // catch.
                retorno = "Ocorreu uma falha ao tentar utilizar o certificado digital para assinatura. Certificado digital não foi localizado.\r\n\r\nErro: " + ex.Message;
            }
            catch (Exception ex)
            {
                retorno = "Ocorreu uma falha na tentativa de envio da NFe.\r\n\r\nErro: " + ex.Message;
            }
            finally
            {
                // This runs also after the early returns inside the try, so the connection is
                // closed on every exit.
                conn.desconectar();
            }
            return retorno;
        }

        /// <summary>
        /// Returns "" when the column is missing or holds DBNull, so callers can compare text
        /// without null checks.
        /// </summary>
        private static string TextoNota(DataRow linha, string coluna)
        {
            return linha.Table.Columns.Contains(coluna) && linha[coluna] != DBNull.Value ? linha[coluna].ToString() : "";
        }

        private static decimal DecimalNota(DataRow linha, string coluna)
        {
            // A missing column or DBNull gives 0, so absent discounts, expenses or freight simply
            // add nothing.
            return linha.Table.Columns.Contains(coluna) && linha[coluna] != DBNull.Value ? Convert.ToDecimal(linha[coluna]) : 0m;
        }

        private string CidadeEmitente(int codigoempresa)
        {
            conn.desconectar();
            // isnull turns a null city into ''. If no company row exists, ExecuteScalar returns
            // null and Convert.ToString gives "".
            SqlCommand cmd = new SqlCommand("select isnull(Cidade,'') from Empresa where Codigo = @Codigo", conn.conectar());
            cmd.Parameters.AddWithValue("@Codigo", codigoempresa);
            string cidade = Convert.ToString(cmd.ExecuteScalar());
            conn.desconectar();
            return cidade;
        }

        /// <summary>CIF 0, FOB 1, terceiros 2, próprio remetente 3, próprio destinatário 4, sem frete 9.</summary>
        private static ModalidadeFrete ModalidadeFreteNota(string tipo)
        {
            // Matching is trimmed and case-insensitive, e.g. " fob " gives 1; empty or unknown
            // text falls to the no-transport default.
            switch ((tipo ?? "").Trim().ToUpper())
            {
                case "CIF": return (ModalidadeFrete)0;
                case "FOB": return (ModalidadeFrete)1;
                case "TER": return (ModalidadeFrete)2;
                case "REM": return (ModalidadeFrete)3;
                case "DES": return (ModalidadeFrete)4;
                default: return ModalidadeFrete.SemOcorrenciaTransporte;
            }
        }

        /// <summary>
        /// Pagamentos gravados na nota (NotaFiscalPagamento). Devolução, ajuste e "Sem
        /// Pagamento" vão como tPag 90 com valor zero.
        /// </summary>
        private List<DetPag> CriarPagNFE(string codigoNotaFiscalC, string finalidade)
        {
            List<DetPag> pagamentos = new List<DetPag>();
            // Devolution and adjustment notes skip the query entirely and reach the fallback with
            // an empty list.
            if (finalidade != "DEVOLUÇÃO" && finalidade != "AJUSTE")
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select MeioPagamento, IndicadorPagamento, isnull(Valor,0) Valor from NotaFiscalPagamento where CodNotaFiscalC = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigoNotaFiscalC);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    int meio = MeioPagamentoNFE(dr["MeioPagamento"].ToString());
                    // Rows that map to 90 are dropped here, so a single fallback entry replaces
                    // them below.
                    if (meio == 90) continue;
                    pagamentos.Add(new DetPag
                    {
                        IndPag = (IndicadorPagamento)(dr["IndicadorPagamento"].ToString() == "Prazo" ? 1 : 0),
                        TPag = (MeioPagamento)meio,
                        VPag = Math.Round(Convert.ToDouble(dr["Valor"]), 2)
                    });
                }
                dr.Close();
                conn.desconectar();
            }
            // This also covers a regular sale with no payment rows. A note whose only row is "Sem
            // Pagamento" ends with one tPag 90 entry of value 0.
            if (pagamentos.Count == 0)
                pagamentos.Add(new DetPag { IndPag = (IndicadorPagamento)0, TPag = (MeioPagamento)90, VPag = 0 });
            return pagamentos;
        }

        /// <summary>Código tPag do meio de pagamento escrito na tela de emissão.</summary>
        private static int MeioPagamentoNFE(string meio)
        {
            // Only surrounding spaces are removed and the match is exact and case-sensitive, so
            // "pix" or any unlisted text gives 99.
            switch ((meio ?? "").Trim())
            {
                case "Dinheiro": return 1;
                case "Cheque": return 2;
                case "Cartão de Crédito": return 3;
                case "Cartão de Débito": return 4;
                case "Crédito Loja": return 5;
                case "Vale Alimentação": return 10;
                case "Vale Refeição": return 11;
                case "Vale Presente": return 12;
                case "Vale Combustível": return 13;
                case "Boleto Bancário": return 15;
                case "Depósito Bancário": return 16;
                case "PIX": return 17;
                case "Transferência Bancária": return 18;
                case "Sem Pagamento": return 90;
                default: return 99;
            }
        }

        /// <summary>Dados adicionais da nota mais o valor aproximado dos tributos (Lei 12.741).</summary>
        private string InformacaoComplementarNFE(string dadosAdicionais)
        {
            string texto = (dadosAdicionais ?? "").Trim();
            // The tax figures come from instance fields that must already be filled when this
            // runs; with a total of 0 the text stays as typed.
            if (tributacaototalnota > 0)
                texto = (texto == "" ? "" : texto + "; ") + "Voce pagou aproximadamente: R$ " + totalTributacaoNacionalNF.ToString("N2") + " de tributos federais e R$ " + totalTributacaEstadualNF.ToString("N2") + " de tributos estaduais";
            // Empty text yields null so no empty complement is set.
            return texto == "" ? null : texto;
        }

        /// <summary>
        /// Soma os valores de cada det do lote já serializado (produto, ICMS, ST, IPI, PIS, COFINS,
        /// IPI devolvido, tributos aproximados) e monta o total da nota com eles.
        /// </summary>
        private Total TotalDosItens(XmlDocument lote)
        {
            XNamespace ns = "http://www.portalfiscal.inf.br/nfe";
            // The lot is re-parsed as XElement so elements can be summed through the NF-e
            // namespace.
            XElement raiz = XElement.Parse(lote.OuterXml);
            List<XElement> dets = raiz.Descendants(ns + "det").ToList();
            // Missing groups are skipped and a missing field adds 0. Each value is parsed with the
            // invariant culture because the XML uses a dot as the decimal separator.
            Func<IEnumerable<XElement>, string, double> soma = (grupos, campo) =>
                grupos.Where(g => g != null).Sum(g => g.Elements(ns + campo).Sum(e => double.Parse(e.Value, CultureInfo.InvariantCulture)));
            var prod = dets.Select(d => d.Element(ns + "prod")).ToList();
            var imposto = dets.Select(d => d.Element(ns + "imposto")).ToList();
            // The first child of ICMS is whichever CST-specific group the item uses, so one lookup
            // serves every CST.
            var icms = imposto.Select(i => i?.Element(ns + "ICMS")?.Elements().FirstOrDefault()).ToList();
            var ipi = imposto.Select(i => i?.Element(ns + "IPI")?.Element(ns + "IPITrib")).ToList();
            var pis = imposto.Select(i => i?.Element(ns + "PIS")?.Elements().FirstOrDefault()).ToList();
            var cofins = imposto.Select(i => i?.Element(ns + "COFINS")?.Elements().FirstOrDefault()).ToList();
            var devol = dets.Select(d => d.Element(ns + "impostoDevol")?.Element(ns + "IPI")).ToList();

            double vProd = soma(prod, "vProd"), vFrete = soma(prod, "vFrete"), vSeg = soma(prod, "vSeg"), vDesc = soma(prod, "vDesc"), vOutro = soma(prod, "vOutro");
            double vICMSDeson = soma(icms, "vICMSDeson"), vST = soma(icms, "vICMSST"), vFCPST = soma(icms, "vFCPST"), vIPI = soma(ipi, "vIPI"), vIPIDevol = soma(devol, "vIPIDevol");
            // For example, vProd 100, vDesc 10, vICMSST 5 and vFrete 20 give 100 - 10 + 5 + 20 =
            // 115.
            double vNF = vProd - vDesc - vICMSDeson + vST + vFCPST + vFrete + vSeg + vOutro + vIPI + vIPIDevol;

            return new Total
            {
                ICMSTot = new ICMSTot
                {
                    VBC = ArredondarValor(soma(icms, "vBC")),
                    VICMS = ArredondarValor(soma(icms, "vICMS")),
                    VICMSDeson = ArredondarValor(vICMSDeson),
                    VFCP = ArredondarValor(soma(icms, "vFCP")),
                    VBCST = ArredondarValor(soma(icms, "vBCST")),
                    VST = ArredondarValor(vST),
                    VFCPST = ArredondarValor(vFCPST),
                    VFCPSTRet = ArredondarValor(soma(icms, "vFCPSTRet")),
                    VProd = ArredondarValor(vProd),
                    VFrete = ArredondarValor(vFrete),
                    VSeg = ArredondarValor(vSeg),
                    VDesc = ArredondarValor(vDesc),
                    VII = 0,
                    VIPI = ArredondarValor(vIPI),
                    VIPIDevol = ArredondarValor(vIPIDevol),
                    VPIS = ArredondarValor(soma(pis, "vPIS")),
                    VCOFINS = ArredondarValor(soma(cofins, "vCOFINS")),
                    VOutro = ArredondarValor(vOutro),
                    VNF = ArredondarValor(vNF),
                    VTotTrib = ArredondarValor(soma(imposto, "vTotTrib"))
                },
                IBSCBSTot = new IBSCBSTot
                {
                    VBCIBSCBS = valorBaseCalculoIBSCBSTotal,
                    GIBS = new GIBSTot
                    {
                        GIBSUF = new GIBSUFTot { VDevTrib = 0, VDif = 0, VIBSUF = vIbsUfTotal },
                        GIBSMun = new GIBSMunTot { VDevTrib = 0, VDif = 0, VIBSMun = vIbsMunTotal },
                        VIBS = vIbsMunTotal + vIbsUfTotal
                    },
                    GCBS = new GCBSTot { VCBS = vCbsTotal, VCredPres = 0, VCredPresCondSus = 0, VDevTrib = 0, VDif = 0 }
                }
            };
        }
    }
}
