// Stand-in for the document drawing of Unimake.Unidanfe (which drives the UniDANFe program): a simple, readable
// PDF of a fiscal XML drawn with iTextSharp (DANFE of NF-e/NFC-e, event of NF-e, CF-e-SAT extract, DANFSe;
// any other XML as a list of its fields): key with its barcode, protocol, parties, items, totals, payments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Unimake.Unidanfe.Pdf
{
    /// <summary>
    /// Draws a fiscal XML into PDF bytes with iTextSharp. Gerar chooses the page from formato,
    /// using an 80 mm roll for NFC-e (mod 65) and CF-e. It adds the logo if it loads, silently
    /// skipping one that fails, and stamps a diagonal "CANCELADA" on every page through Marca when
    /// cancelada is set. It then dispatches on the root's local name to the NF-e, event, CF-e or
    /// NFS-e writer, or to Campos, which lists every leaf element by its path. The writers share E
    /// and T, which match children by local name whatever their namespace and give null or "" for
    /// missing paths, so Linha leaves empty fields out. Chave strips the NFe/CFe/NFS prefix from
    /// the first such Id, or falls back to chNFe. The key is printed in groups of four and gets a
    /// Code 128 barcode only when it is all digits and of even length.
    /// </summary>
    internal static class DanfePdf
    {
        static readonly CultureInfo BR = new CultureInfo("pt-BR");
        static readonly Font Titulo = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 11);
        static readonly Font Negrito = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 7);
        static readonly Font Normal = FontFactory.GetFont(FontFactory.HELVETICA, 7);
        static readonly Font Aviso = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 10, BaseColor.Red);

        /// <summary>The child of e along the local names of the path ("ide/dhEmi"), whatever its namespace.</summary>
        internal static XElement E(XElement e, string caminho)
        {
            foreach (var p in caminho.Split('/'))
                e = e?.Elements().FirstOrDefault(x => x.Name.LocalName == p);
            return e;
        }

        internal static string T(XElement e, string caminho) => E(e, caminho)?.Value ?? "";

        static IEnumerable<XElement> Todos(XElement e, string nome) => e?.Elements().Where(x => x.Name.LocalName == nome) ?? Enumerable.Empty<XElement>();

        static string Valor(string v) => decimal.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d.ToString("N2", BR) : v;
        static string Quantidade(string v) => decimal.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d.ToString("0.####", BR) : v;
        static string DataHora(string v) => DateTimeOffset.TryParse(v, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d.ToString("dd/MM/yyyy HH:mm:ss") : v;
        static string Documento(XElement e) => T(e, "CNPJ") != "" ? "CNPJ " + T(e, "CNPJ") : T(e, "CPF") != "" ? "CPF " + T(e, "CPF") : "";
        static string Agrupar(string chave) => string.Join(" ", Enumerable.Range(0, (chave.Length + 3) / 4).Select(i => chave.Substring(i * 4, Math.Min(4, chave.Length - i * 4))));

        /// <summary>The access key of the document (44 digits of NF-e/NFC-e/CF-e, 50 of NFS-e), or null.</summary>
        internal static string Chave(XElement raiz)
        {
            var id = raiz.DescendantsAndSelf().Select(x => (string)x.Attribute("Id")).FirstOrDefault(i => i != null && (i.StartsWith("NFe") || i.StartsWith("CFe") || i.StartsWith("NFS")));
            if (id != null) return id.Substring(3);
            return raiz.Descendants().FirstOrDefault(x => x.Name.LocalName == "chNFe")?.Value;
        }

        /// <summary>Draws the document. formato: "PAISAGEM" (A4 landscape), "DANFE_ETIQ" (100x150 mm label), other: A4 portrait (80 mm roll for NFC-e and CF-e).</summary>
        internal static byte[] Gerar(XElement raiz, bool cancelada, string formato, string logotipo)
        {
            var tipo = raiz.Name.LocalName;
            bool bobina = (tipo == "NFe" || tipo == "nfeProc") && T(E(raiz, tipo == "nfeProc" ? "NFe/infNFe" : "infNFe"), "ide/mod") == "65" || tipo.StartsWith("CFe");
            Rectangle pagina = formato == "PAISAGEM" ? PageSize.A4.Rotate() : formato == "DANFE_ETIQ" ? new Rectangle(283, 425) : bobina ? new Rectangle(227, 842) : PageSize.A4;
            using (var saida = new MemoryStream())
            {
                var doc = new Document(pagina, 14, 14, 14, 14);
                var escritor = PdfWriter.GetInstance(doc, saida);
                if (cancelada) escritor.PageEvent = new Marca();
                doc.Open();
                if (!string.IsNullOrEmpty(logotipo) && File.Exists(logotipo))
                {
                    try { var logo = Image.GetInstance(File.ReadAllBytes(logotipo)); logo.ScaleToFit(120, 50); doc.Add(logo); }
                    catch (Exception) { }
                }
                if (cancelada) doc.Add(new Paragraph("DOCUMENTO CANCELADO", Aviso));
                switch (tipo)
                {
                    case "nfeProc": case "NFe": NotaFiscal(doc, escritor, raiz, bobina); break;
                    case "procEventoNFe": case "evento": case "envEvento": EventoNFe(doc, escritor, raiz); break;
                    case "CFe": case "CFeCanc": CupomSat(doc, escritor, raiz); break;
                    case "NFSe": NotaServico(doc, escritor, raiz); break;
                    default: Campos(doc, raiz); break;
                }
                doc.Close();
                return saida.ToArray();
            }
        }

        class Marca : PdfPageEventHelper
        {
            public override void OnEndPage(PdfWriter writer, Document document)
            {
                var fonte = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 48, new BaseColor(220, 0, 0));
                ColumnText.ShowTextAligned(writer.DirectContentUnder, Element.ALIGN_CENTER, new Phrase("CANCELADA", fonte),
                    document.PageSize.Width / 2, document.PageSize.Height / 2, 45);
            }
        }

        static void Linha(Document doc, string rotulo, string texto)
        {
            if (string.IsNullOrWhiteSpace(texto)) return;
            var p = new Paragraph { new Chunk(rotulo + ": ", Negrito), new Chunk(texto, Normal) };
            doc.Add(p);
        }

        static void Secao(Document doc, string titulo)
        {
            var p = new Paragraph(titulo, Negrito) { SpacingBefore = 6 };
            doc.Add(p);
        }

        static void ChaveComBarras(Document doc, PdfWriter escritor, string chave)
        {
            if (string.IsNullOrEmpty(chave)) return;
            Linha(doc, "Chave de acesso", Agrupar(chave));
            if (!chave.All(char.IsDigit) || chave.Length % 2 != 0) return;
            var barras = new Barcode128 { Code = chave, CodeType = Barcode.CODE128, BarHeight = 28, Font = null };
            var imagem = barras.CreateImageWithBarcode(escritor.DirectContent, null, null);
            imagem.ScaleToFit(doc.PageSize.Width - 28, 34);
            doc.Add(imagem);
        }

        static void Tabela(Document doc, string[] colunas, float[] larguras, IEnumerable<string[]> linhas, int alinharDireitaAPartirDe)
        {
            var tabela = new PdfPTable(colunas.Length) { WidthPercentage = 100, HeaderRows = 1, SpacingBefore = 3 };
            tabela.SetWidths(larguras);
            foreach (var c in colunas) tabela.AddCell(new PdfPCell(new Phrase(c, Negrito)) { BackgroundColor = new BaseColor(230, 230, 230) });
            foreach (var linha in linhas)
                for (int i = 0; i < linha.Length; i++)
                    tabela.AddCell(new PdfPCell(new Phrase(linha[i], Normal)) { HorizontalAlignment = i >= alinharDireitaAPartirDe ? Element.ALIGN_RIGHT : Element.ALIGN_LEFT });
            doc.Add(tabela);
        }

        static readonly Dictionary<string, string> MeiosPagamento = new Dictionary<string, string>
        {
            ["01"] = "Dinheiro", ["02"] = "Cheque", ["03"] = "Cartão de Crédito", ["04"] = "Cartão de Débito", ["05"] = "Crédito Loja",
            ["10"] = "Vale Alimentação", ["11"] = "Vale Refeição", ["12"] = "Vale Presente", ["13"] = "Vale Combustível",
            ["15"] = "Boleto Bancário", ["16"] = "Depósito Bancário", ["17"] = "PIX", ["18"] = "Transferência bancária",
            ["19"] = "Programa de fidelidade", ["90"] = "Sem pagamento", ["99"] = "Outros"
        };

        static void NotaFiscal(Document doc, PdfWriter escritor, XElement raiz, bool bobina)
        {
            var nfe = raiz.Name.LocalName == "nfeProc" ? E(raiz, "NFe") : raiz;
            var inf = E(nfe, "infNFe");
            var ide = E(inf, "ide");
            var emit = E(inf, "emit");
            var prot = E(raiz, "protNFe/infProt");
            bool nfce = T(ide, "mod") == "65";
            doc.Add(new Paragraph(nfce ? "DANFE NFC-e - Documento Auxiliar da Nota Fiscal de Consumidor Eletrônica" : "DANFE - Documento Auxiliar da Nota Fiscal Eletrônica", Titulo));
            if (T(ide, "tpAmb") == "2") doc.Add(new Paragraph("EMITIDA EM AMBIENTE DE HOMOLOGAÇÃO - SEM VALOR FISCAL", Aviso));

            Secao(doc, "EMITENTE");
            Linha(doc, "Razão social", T(emit, "xNome"));
            Linha(doc, "Documento", Documento(emit) + (T(emit, "IE") != "" ? "   IE " + T(emit, "IE") : ""));
            var ender = E(emit, "enderEmit");
            Linha(doc, "Endereço", string.Join(", ", new[] { T(ender, "xLgr"), T(ender, "nro"), T(ender, "xBairro"), T(ender, "xMun") + "/" + T(ender, "UF"), "CEP " + T(ender, "CEP") }.Where(s => s.Trim('/', ' ') != "" && s != "CEP ")));

            Secao(doc, nfce ? "NFC-e" : "NF-e");
            Linha(doc, "Número / Série", T(ide, "nNF") + " / " + T(ide, "serie"));
            Linha(doc, "Emissão", DataHora(T(ide, "dhEmi")));
            if (!nfce) Linha(doc, "Natureza da operação", T(ide, "natOp"));
            if (!nfce) Linha(doc, "Tipo", T(ide, "tpNF") == "0" ? "0 - Entrada" : "1 - Saída");
            ChaveComBarras(doc, escritor, Chave(raiz));
            if (prot != null) Linha(doc, "Protocolo de autorização", T(prot, "nProt") + "   " + DataHora(T(prot, "dhRecbto")));
            else if (T(ide, "tpEmis") == "9") doc.Add(new Paragraph("EMITIDA EM CONTINGÊNCIA - pendente de autorização", Aviso));
            else doc.Add(new Paragraph("SEM PROTOCOLO DE AUTORIZAÇÃO", Aviso));

            var dest = E(inf, "dest");
            Secao(doc, nfce ? "CONSUMIDOR" : "DESTINATÁRIO");
            if (dest == null) Linha(doc, "Consumidor", "CONSUMIDOR NÃO IDENTIFICADO");
            else
            {
                Linha(doc, "Nome", T(dest, "xNome"));
                Linha(doc, "Documento", Documento(dest) + (T(dest, "IE") != "" ? "   IE " + T(dest, "IE") : ""));
                var ed = E(dest, "enderDest");
                if (ed != null) Linha(doc, "Endereço", T(ed, "xLgr") + ", " + T(ed, "nro") + ", " + T(ed, "xBairro") + ", " + T(ed, "xMun") + "/" + T(ed, "UF"));
            }

            Secao(doc, "PRODUTOS");
            var itens = Todos(inf, "det").Select(d => E(d, "prod"));
            if (bobina)
                Tabela(doc, new[] { "Código", "Descrição", "Qtd", "Un", "Vl. unit", "Vl. total" }, new[] { 2f, 5f, 1.5f, 1f, 2f, 2f },
                    itens.Select(p => new[] { T(p, "cProd"), T(p, "xProd"), Quantidade(T(p, "qCom")), T(p, "uCom"), Valor(T(p, "vUnCom")), Valor(T(p, "vProd")) }), 2);
            else
                Tabela(doc, new[] { "Código", "Descrição", "NCM", "CFOP", "Un", "Qtd", "Vl. unit", "Vl. total" }, new[] { 2f, 7f, 1.6f, 1.2f, 1f, 1.5f, 1.8f, 1.8f },
                    itens.Select(p => new[] { T(p, "cProd"), T(p, "xProd"), T(p, "NCM"), T(p, "CFOP"), T(p, "uCom"), Quantidade(T(p, "qCom")), Valor(T(p, "vUnCom")), Valor(T(p, "vProd")) }), 5);

            var tot = E(inf, "total/ICMSTot");
            Secao(doc, "TOTAIS");
            foreach (var (rotulo, campo) in new[] { ("Base de cálculo do ICMS", "vBC"), ("Valor do ICMS", "vICMS"), ("Base de cálculo do ICMS ST", "vBCST"), ("Valor do ICMS ST", "vST"),
                ("Valor dos produtos", "vProd"), ("Frete", "vFrete"), ("Seguro", "vSeg"), ("Desconto", "vDesc"), ("Outras despesas", "vOutro"), ("Valor do IPI", "vIPI") })
                if (nfce ? campo == "vProd" || campo == "vDesc" || campo == "vOutro" : true) Linha(doc, rotulo, Valor(T(tot, campo)));
            doc.Add(new Paragraph("VALOR TOTAL: R$ " + Valor(T(tot, "vNF")), Titulo));
            if (T(tot, "vTotTrib") != "") Linha(doc, "Valor aproximado dos tributos", "R$ " + Valor(T(tot, "vTotTrib")));

            var pag = E(inf, "pag");
            if (pag != null)
            {
                Secao(doc, "PAGAMENTO");
                foreach (var d in Todos(pag, "detPag"))
                    Linha(doc, MeiosPagamento.TryGetValue(T(d, "tPag"), out var meio) ? meio : "Forma " + T(d, "tPag"), "R$ " + Valor(T(d, "vPag")));
                if (T(pag, "vTroco") != "") Linha(doc, "Troco", "R$ " + Valor(T(pag, "vTroco")));
            }
            var infAdic = E(inf, "infAdic");
            if (infAdic != null)
            {
                Secao(doc, "INFORMAÇÕES COMPLEMENTARES");
                Linha(doc, "Fisco", T(infAdic, "infAdFisco"));
                Linha(doc, "Contribuinte", T(infAdic, "infCpl"));
            }
        }

        static void EventoNFe(Document doc, PdfWriter escritor, XElement raiz)
        {
            var evento = raiz.Name.LocalName == "evento" ? raiz : raiz.Descendants().First(x => x.Name.LocalName == "evento");
            var inf = E(evento, "infEvento");
            var ret = E(raiz, "retEvento/infEvento");
            var tp = T(inf, "tpEvento");
            doc.Add(new Paragraph(tp == "110110" ? "CARTA DE CORREÇÃO ELETRÔNICA" : tp == "110111" ? "EVENTO DE CANCELAMENTO DE NF-e" : T(inf, "detEvento/descEvento").ToUpperInvariant(), Titulo));
            if (T(inf, "tpAmb") == "2") doc.Add(new Paragraph("EMITIDO EM AMBIENTE DE HOMOLOGAÇÃO - SEM VALOR FISCAL", Aviso));
            ChaveComBarras(doc, escritor, T(inf, "chNFe"));
            Linha(doc, "Autor", Documento(inf));
            Linha(doc, "Data do evento", DataHora(T(inf, "dhEvento")));
            Linha(doc, "Sequência", T(inf, "nSeqEvento"));
            if (ret != null)
            {
                Linha(doc, "Situação", T(ret, "cStat") + " - " + T(ret, "xMotivo"));
                Linha(doc, "Protocolo", T(ret, "nProt") + "   " + DataHora(T(ret, "dhRegEvento")));
            }
            Linha(doc, "Protocolo da NF-e", T(inf, "detEvento/nProt"));
            Secao(doc, tp == "110110" ? "CORREÇÃO" : "JUSTIFICATIVA");
            doc.Add(new Paragraph(tp == "110110" ? T(inf, "detEvento/xCorrecao") : T(inf, "detEvento/xJust"), Normal));
            if (T(inf, "detEvento/xCondUso") != "")
            {
                Secao(doc, "CONDIÇÕES DE USO");
                doc.Add(new Paragraph(T(inf, "detEvento/xCondUso"), Normal));
            }
        }

        static void CupomSat(Document doc, PdfWriter escritor, XElement raiz)
        {
            var inf = E(raiz, "infCFe");
            var ide = E(inf, "ide");
            var emit = E(inf, "emit");
            doc.Add(new Paragraph(raiz.Name.LocalName == "CFeCanc" ? "Extrato do CF-e-SAT de cancelamento" : "Extrato CF-e-SAT", Titulo));
            Linha(doc, "Emitente", T(emit, "xNome"));
            Linha(doc, "Documento", Documento(emit) + (T(emit, "IE") != "" ? "   IE " + T(emit, "IE") : ""));
            Linha(doc, "CF-e nº", T(ide, "nCFe") + "   SAT nº " + T(ide, "nserieSAT"));
            Linha(doc, "Emissão", T(ide, "dEmi") + " " + T(ide, "hEmi"));
            ChaveComBarras(doc, escritor, Chave(raiz));
            var dest = E(inf, "dest");
            Linha(doc, "Consumidor", dest != null && Documento(dest) != "" ? Documento(dest) + " " + T(dest, "xNome") : "CONSUMIDOR NÃO IDENTIFICADO");
            var itens = Todos(inf, "det").Select(d => E(d, "prod")).ToList();
            if (itens.Count > 0)
                Tabela(doc, new[] { "Código", "Descrição", "Qtd", "Un", "Vl. unit", "Vl. total" }, new[] { 2f, 5f, 1.5f, 1f, 2f, 2f },
                    itens.Select(p => new[] { T(p, "cProd"), T(p, "xProd"), Quantidade(T(p, "qCom")), T(p, "uCom"), Valor(T(p, "vUnCom")), Valor(T(p, "vProd")) }), 2);
            doc.Add(new Paragraph("TOTAL: R$ " + Valor(T(inf, "total/vCFe")), Titulo));
        }

        static void NotaServico(Document doc, PdfWriter escritor, XElement raiz)
        {
            var inf = E(raiz, "infNFSe");
            var dps = E(inf, "DPS/infDPS");
            doc.Add(new Paragraph("DANFSe - Documento Auxiliar da NFS-e", Titulo));
            if (T(dps, "tpAmb") == "2") doc.Add(new Paragraph("EMITIDA EM AMBIENTE DE HOMOLOGAÇÃO - SEM VALOR FISCAL", Aviso));
            Linha(doc, "Chave de acesso", Agrupar(Chave(raiz) ?? ""));
            Linha(doc, "Número da NFS-e", T(inf, "nNFSe"));
            Linha(doc, "Processada em", DataHora(T(inf, "dhProc")));
            Linha(doc, "DPS", T(dps, "serie") + " / " + T(dps, "nDPS") + "   competência " + T(dps, "dCompet"));
            Secao(doc, "PRESTADOR");
            Linha(doc, "Nome", T(inf, "emit/xNome"));
            Linha(doc, "Documento", Documento(E(inf, "emit")) + (T(inf, "emit/IM") != "" ? "   IM " + T(inf, "emit/IM") : ""));
            Secao(doc, "TOMADOR");
            Linha(doc, "Nome", T(dps, "toma/xNome"));
            Linha(doc, "Documento", Documento(E(dps, "toma")));
            Secao(doc, "SERVIÇO");
            Linha(doc, "Código de tributação nacional", T(dps, "serv/cServ/cTribNac"));
            doc.Add(new Paragraph(T(dps, "serv/cServ/xDescServ"), Normal));
            Secao(doc, "VALORES");
            Linha(doc, "Valor do serviço", "R$ " + Valor(T(dps, "valores/vServPrest/vServ")));
            doc.Add(new Paragraph("VALOR LÍQUIDO: R$ " + Valor(T(inf, "valores/vLiq")), Titulo));
        }

        static void Campos(Document doc, XElement raiz)
        {
            doc.Add(new Paragraph(raiz.Name.LocalName, Titulo));
            Tabela(doc, new[] { "Campo", "Valor" }, new[] { 3f, 5f },
                raiz.Descendants().Where(x => !x.HasElements).Select(x => new[] { string.Join("/", x.AncestorsAndSelf().Reverse().Skip(1).Select(a => a.Name.LocalName)), x.Value }), 2);
        }
    }
}
