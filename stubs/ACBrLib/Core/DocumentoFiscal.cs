// Part of the ACBrLib stand-in: reads the NF-e / NFC-e / MDF-e XML and event XML that
// ACBrNFe and ACBrMDFe are given (a file path or the XML text), draws the DANFE / DAMDFE /
// event as a plain readable PDF (iTextSharp: key, protocol, parties, items or documents,
// totals), and writes e-mails as .eml files (System.Net.Mail pickup directory) into
// ACBrLib/Email under the current directory, in place of SMTP.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Xml.Linq;
using ACBrLib.Core.Mail;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ACBrLib.Core
{
    internal sealed class DocumentoFiscal
    {
        private static readonly CultureInfo ptBR = new CultureInfo("pt-BR");
        private static readonly Font fonte = FontFactory.GetFont(FontFactory.HELVETICA, BaseFont.CP1252, 8f);
        private static readonly Font negrito = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, BaseFont.CP1252, 8f);
        private static readonly Font titulo = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, BaseFont.CP1252, 11f);

        private readonly XElement inf;

        private DocumentoFiscal(XElement raiz, XElement inf)
        {
            Raiz = raiz;
            this.inf = inf;
            string id = (string)inf.Attribute("Id") ?? "";
            Chave = new string(id.Where(char.IsDigit).ToArray());
        }

        internal XElement Raiz { get; }
        internal string Chave { get; }
        internal string Modelo => Valor(inf, "ide/mod");

        /// <summary>Loads a document whose information group is infNFe or infMDFe.</summary>
        internal static DocumentoFiscal Carregar(string arquivoOuXml, string grupo)
        {
            XElement raiz = LerXml(arquivoOuXml);
            XElement inf = Achar(raiz, grupo) ?? throw new Exception("XML inválido: grupo " + grupo + " não encontrado.");
            return new DocumentoFiscal(raiz, inf);
        }

        internal static XElement LerXml(string arquivoOuXml)
        {
            if (string.IsNullOrWhiteSpace(arquivoOuXml))
                throw new ArgumentException("XML não informado.");
            string texto = arquivoOuXml.Trim().TrimStart('\uFEFF');
            if (!texto.StartsWith("<"))
            {
                if (!File.Exists(arquivoOuXml))
                    throw new FileNotFoundException("Arquivo XML não encontrado: " + arquivoOuXml, arquivoOuXml);
                texto = File.ReadAllText(arquivoOuXml).Trim().TrimStart('\uFEFF');
            }
            return XElement.Parse(texto);
        }

        internal static XElement Achar(XElement escopo, string nome)
        {
            return escopo.DescendantsAndSelf().FirstOrDefault(e => e.Name.LocalName == nome);
        }

        /// <summary>Value at a path of local names ("ide/nNF") under escopo; the first step may be at any depth.</summary>
        internal static string Valor(XElement escopo, string caminho)
        {
            string[] passos = caminho.Split('/');
            XElement atual = escopo?.Descendants().FirstOrDefault(e => e.Name.LocalName == passos[0]);
            foreach (string passo in passos.Skip(1))
                atual = atual?.Elements().FirstOrDefault(e => e.Name.LocalName == passo);
            return atual?.Value ?? "";
        }

        // ---------------------------------------------------------------- PDF

        /// <summary>Writes the documents into the stream (left open), one after the other.</summary>
        internal static void EscreverPdf(Stream destino, IList<DocumentoFiscal> documentos, bool paisagem, float margemEsquerda, float margemDireita, bool mostraStatus)
        {
            if (documentos.Count == 0)
                throw new Exception("Nenhum documento carregado. Chame CarregarXML antes de imprimir.");
            bool bobina = documentos[0].Modelo == "65";
            Rectangle pagina = bobina ? new Rectangle(226f, 842f) : paisagem ? PageSize.A4.Rotate() : PageSize.A4;
            EscreverPdf(destino, pagina, margemEsquerda, margemDireita, pdf =>
            {
                for (int i = 0; i < documentos.Count; i++)
                {
                    if (i > 0) pdf.NewPage();
                    documentos[i].Escrever(pdf, mostraStatus);
                }
            });
        }

        internal static void EscreverPdfEvento(Stream destino, XElement evento, DocumentoFiscal documento)
        {
            EscreverPdf(destino, PageSize.A4, 20f, 20f, pdf =>
            {
                string tipo = Valor(evento, "descEvento");
                pdf.Add(new Paragraph("EVENTO: " + (tipo == "" ? Valor(evento, "tpEvento") : tipo).ToUpperInvariant(), titulo));
                Linha(pdf, "Chave do documento", ChaveFormatada(Valor(evento, "chNFe") + Valor(evento, "chMDFe")));
                Linha(pdf, "Tipo do evento", Valor(evento, "tpEvento") + "   Sequência: " + Valor(evento, "nSeqEvento"));
                Linha(pdf, "Data do evento", Valor(evento, "dhEvento"));
                string correcao = Valor(evento, "xCorrecao");
                if (correcao != "") Linha(pdf, "Correção", correcao);
                string justificativa = Valor(evento, "xJust");
                if (justificativa != "") Linha(pdf, "Justificativa", justificativa);
                XElement retorno = Achar(evento, "retEvento");
                Linha(pdf, "Protocolo do evento", retorno == null
                    ? "Sem registro do evento"
                    : Valor(retorno, "nProt") + "  " + Valor(retorno, "dhRegEvento") + "  " + Valor(retorno, "cStat") + " - " + Valor(retorno, "xMotivo"));
                if (documento != null)
                {
                    pdf.Add(new Paragraph(" ", fonte));
                    pdf.Add(new Paragraph("DOCUMENTO", negrito));
                    documento.Cabecalho(pdf, false);
                }
            });
        }

        private static void EscreverPdf(Stream destino, Rectangle pagina, float margemEsquerda, float margemDireita, Action<Document> conteudo)
        {
            var pdf = new Document(pagina, Math.Max(margemEsquerda, 5f), Math.Max(margemDireita, 5f), 20f, 20f);
            PdfWriter escritor = PdfWriter.GetInstance(pdf, destino);
            escritor.CloseStream = false;
            pdf.Open();
            conteudo(pdf);
            pdf.Close();
        }

        private void Escrever(Document pdf, bool mostraStatus)
        {
            string mod = Modelo;
            pdf.Add(new Paragraph(mod == "58" ? "DAMDFE - Documento Auxiliar do Manifesto Eletrônico de Documentos Fiscais"
                : mod == "65" ? "DANFE NFC-e - Documento Auxiliar da Nota Fiscal de Consumidor Eletrônica"
                : "DANFE - Documento Auxiliar da Nota Fiscal Eletrônica", titulo));
            if (mostraStatus && Valor(inf, "ide/tpAmb") == "2")
                pdf.Add(new Paragraph("EMITIDO EM AMBIENTE DE HOMOLOGAÇÃO - SEM VALOR FISCAL", negrito));
            Cabecalho(pdf, true);
            pdf.Add(new Paragraph(" ", fonte));
            if (mod == "58") Manifesto(pdf); else Nota(pdf);
            string complementar = Valor(inf, "infAdic/infCpl");
            if (complementar != "") Linha(pdf, "Informações complementares", complementar);
            string qrCode = Valor(Raiz, "infNFeSupl/qrCode");
            if (qrCode != "") Linha(pdf, "Consulta pelo QR Code", qrCode);
        }

        private void Cabecalho(Document pdf, bool comProtocolo)
        {
            bool manifesto = Modelo == "58";
            Linha(pdf, "Número", Valor(inf, manifesto ? "ide/nMDF" : "ide/nNF") + "   Série: " + Valor(inf, "ide/serie") + "   Emissão: " + Valor(inf, "ide/dhEmi"));
            Linha(pdf, "Chave de acesso", ChaveFormatada(Chave));
            if (comProtocolo)
            {
                XElement prot = Achar(Raiz, "infProt");
                Linha(pdf, "Protocolo de autorização", prot == null
                    ? "Sem protocolo de autorização"
                    : Valor(prot, "nProt") + "  " + Valor(prot, "dhRecbto"));
            }
            if (!manifesto) Linha(pdf, "Natureza da operação", Valor(inf, "ide/natOp"));
            Linha(pdf, "Emitente", Valor(inf, "emit/xNome") + "   CNPJ/CPF: " + Valor(inf, "emit/CNPJ") + Valor(inf, "emit/CPF") + "   IE: " + Valor(inf, "emit/IE"));
            Linha(pdf, "Endereço", Valor(inf, "enderEmit/xLgr") + ", " + Valor(inf, "enderEmit/nro") + " - " + Valor(inf, "enderEmit/xBairro")
                + " - " + Valor(inf, "enderEmit/xMun") + "/" + Valor(inf, "enderEmit/UF"));
            if (manifesto) return;
            string destinatario = Valor(inf, "dest/xNome");
            string documento = Valor(inf, "dest/CNPJ") + Valor(inf, "dest/CPF") + Valor(inf, "dest/idEstrangeiro");
            Linha(pdf, "Destinatário", destinatario == "" && documento == "" ? "CONSUMIDOR NÃO IDENTIFICADO" : destinatario + "   CNPJ/CPF: " + documento);
        }

        private void Nota(Document pdf)
        {
            var itens = new PdfPTable(new[] { 12f, 40f, 12f, 6f, 14f, 16f }) { WidthPercentage = 100, HeaderRows = 1 };
            foreach (string cabecalho in new[] { "Código", "Descrição", "Qtde", "Un", "Vl. Unit.", "Vl. Total" })
                itens.AddCell(new Phrase(cabecalho, negrito));
            foreach (XElement prod in inf.Elements().Where(e => e.Name.LocalName == "det").Select(d => Achar(d, "prod")).Where(p => p != null))
            {
                itens.AddCell(new Phrase(Valor(prod, "cProd"), fonte));
                itens.AddCell(new Phrase(Valor(prod, "xProd"), fonte));
                itens.AddCell(new Phrase(Numero(Valor(prod, "qCom"), "#,##0.####"), fonte));
                itens.AddCell(new Phrase(Valor(prod, "uCom"), fonte));
                itens.AddCell(new Phrase(Numero(Valor(prod, "vUnCom"), "N2"), fonte));
                itens.AddCell(new Phrase(Numero(Valor(prod, "vProd"), "N2"), fonte));
            }
            pdf.Add(itens);
            pdf.Add(new Paragraph(" ", fonte));
            Linha(pdf, "Valor dos produtos", Numero(Valor(inf, "ICMSTot/vProd"), "N2"));
            Linha(pdf, "Desconto", Numero(Valor(inf, "ICMSTot/vDesc"), "N2"));
            Linha(pdf, "Frete", Numero(Valor(inf, "ICMSTot/vFrete"), "N2"));
            Linha(pdf, "Valor total da nota", Numero(Valor(inf, "ICMSTot/vNF"), "N2"));
            foreach (XElement pagamento in inf.Descendants().Where(e => e.Name.LocalName == "detPag"))
                Linha(pdf, "Pagamento " + Valor(pagamento, "tPag"), Numero(Valor(pagamento, "vPag"), "N2"));
            string troco = Valor(inf, "pag/vTroco");
            if (troco != "") Linha(pdf, "Troco", Numero(troco, "N2"));
        }

        private void Manifesto(Document pdf)
        {
            Linha(pdf, "Percurso", Valor(inf, "ide/UFIni") + " até " + Valor(inf, "ide/UFFim"));
            Linha(pdf, "Veículo", Valor(inf, "veicTracao/placa"));
            var documentos = new PdfPTable(new[] { 35f, 65f }) { WidthPercentage = 100, HeaderRows = 1 };
            documentos.AddCell(new Phrase("Município de descarga", negrito));
            documentos.AddCell(new Phrase("Chave do documento", negrito));
            foreach (XElement descarga in inf.Descendants().Where(e => e.Name.LocalName == "infMunDescarga"))
                foreach (XElement chave in descarga.Descendants().Where(e => e.Name.LocalName == "chNFe" || e.Name.LocalName == "chCTe"))
                {
                    documentos.AddCell(new Phrase(Valor(descarga, "xMunDescarga"), fonte));
                    documentos.AddCell(new Phrase(ChaveFormatada(chave.Value), fonte));
                }
            pdf.Add(documentos);
            pdf.Add(new Paragraph(" ", fonte));
            Linha(pdf, "Quantidade de NF-e", Valor(inf, "tot/qNFe"));
            Linha(pdf, "Quantidade de CT-e", Valor(inf, "tot/qCTe"));
            Linha(pdf, "Valor total da carga", Numero(Valor(inf, "tot/vCarga"), "N2"));
            Linha(pdf, "Peso bruto da carga", Numero(Valor(inf, "tot/qCarga"), "#,##0.####"));
        }

        private static void Linha(Document pdf, string rotulo, string valor)
        {
            var paragrafo = new Paragraph { new Chunk(rotulo + ": ", negrito), new Chunk(valor ?? "", fonte) };
            pdf.Add(paragrafo);
        }

        private static string Numero(string valor, string formato)
        {
            return decimal.TryParse(valor, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal numero)
                ? numero.ToString(formato, ptBR) : valor;
        }

        private static string ChaveFormatada(string chave)
        {
            var texto = new StringBuilder();
            for (int i = 0; i < chave.Length; i += 4)
                texto.Append(chave.Substring(i, Math.Min(4, chave.Length - i))).Append(' ');
            return texto.ToString().Trim();
        }

        // ---------------------------------------------------------------- e-mail

        /// <summary>
        /// Sends a DF-e by e-mail: its XML (and PDF when asked) attached. With an event, the event
        /// XML (and its PDF) goes too. The message is written as an .eml file.
        /// </summary>
        internal static void EnviarEmail(ACBrEmailConfig config, string grupo, string sufixo, string ePara, string eXmlDocumento, string eXmlEvento,
            bool aEnviaPDF, string eAssunto, string eMensagem, string[] eCC, string[] eAnexos, bool paisagem)
        {
            DocumentoFiscal documento = Carregar(eXmlDocumento, grupo);
            XElement evento = eXmlEvento == null ? null : LerXml(eXmlEvento);
            using (var mensagem = new MailMessage())
            {
                foreach (string endereco in Enderecos(ePara)) mensagem.To.Add(endereco);
                foreach (string endereco in (eCC ?? new string[0]).SelectMany(Enderecos)) mensagem.CC.Add(endereco);
                mensagem.Subject = eAssunto ?? "";
                mensagem.Body = eMensagem ?? "";
                mensagem.Attachments.Add(Anexo(Encoding.UTF8.GetBytes(documento.Raiz.ToString(SaveOptions.DisableFormatting)), documento.Chave + "-" + sufixo + ".xml", "application/xml"));
                if (evento != null)
                    mensagem.Attachments.Add(Anexo(Encoding.UTF8.GetBytes(evento.ToString(SaveOptions.DisableFormatting)), documento.Chave + "-evento.xml", "application/xml"));
                if (aEnviaPDF)
                {
                    var pdf = new MemoryStream();
                    if (evento != null)
                        EscreverPdfEvento(pdf, evento, documento);
                    else
                        EscreverPdf(pdf, new[] { documento }, paisagem, 20f, 20f, true);
                    mensagem.Attachments.Add(Anexo(pdf.ToArray(), documento.Chave + (evento != null ? "-evento" : "-" + sufixo) + ".pdf", "application/pdf"));
                }
                foreach (string arquivo in eAnexos ?? new string[0])
                    mensagem.Attachments.Add(new Attachment(arquivo));
                GravarEml(config, mensagem);
            }
        }

        internal static IEnumerable<string> Enderecos(string lista)
        {
            return (lista ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(e => e.Trim()).Where(e => e != "");
        }

        private static Attachment Anexo(byte[] conteudo, string nome, string tipo)
        {
            return new Attachment(new MemoryStream(conteudo), nome, tipo);
        }

        /// <summary>Checks the account as an SMTP send would, then writes the message into ACBrLib/Email.</summary>
        internal static void GravarEml(ACBrEmailConfig config, MailMessage mensagem)
        {
            if (string.IsNullOrWhiteSpace(config.Servidor))
                throw new Exception("Servidor SMTP não informado.");
            if (string.IsNullOrWhiteSpace(config.Conta))
                throw new Exception("Conta de e-mail do remetente não informada.");
            if (mensagem.To.Count == 0)
                throw new Exception("Nenhum destinatário informado.");
            mensagem.From = new MailAddress(config.Conta, config.Nome ?? "");
            mensagem.SubjectEncoding = Encoding.UTF8;
            mensagem.BodyEncoding = Encoding.UTF8;
            mensagem.Headers["X-Servidor-SMTP"] = config.Servidor + ":" + config.Porta;
            // Usuario, Senha, SSL and TLS of the account are never used, and Servidor and Porta
            // only go into a header, so no SMTP connection is made, unlike ACBrLib, which sends
            // the message through that server.
            using (var smtp = new SmtpClient())
            {
                smtp.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                smtp.PickupDirectoryLocation = Saida.Pasta("Email");
                smtp.Send(mensagem);
            }
        }
    }
}
