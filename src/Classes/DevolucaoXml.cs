/*
 * Reads an authorized NF-e that a supplier issued to the company and builds the prorated det
 * elements of a purchase-return invoice from it. NotaOrigemDevolucao.Carregar validates the source
 * XML and creates one ItemDevolucaoXml per item, with its balance set to the full quantity. The
 * caller then fills in the quantity, CFOP, ICMS code and product code, and
 * ItemDevolucaoXml.Calcular rebuilds the item's det with scaled values. ContextoDevolucaoXml
 * groups the items, calculates them together with sequential numbering, and round-trips through
 * its own versioned XML. Amounts from earlier returns, kept in XmlValoresAnteriores, let the final
 * partial return absorb rounding.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace Principal.Classes
{
    /// <summary>
    /// Shared helpers that read elements in the NF-e namespace, parse and round money, and check
    /// access keys. A missing element is read as an empty string or zero rather than causing an
    /// exception.
    /// </summary>
    public static class DevolucaoXml
    {
        public static readonly XNamespace Ns = "http://www.portalfiscal.inf.br/nfe";
        public const string Marcador = "[DEVOLUCAO_XML_V1]";

        /// <summary>
        /// Keeps only ASCII digits, so a CNPJ or CFOP with dots, slashes or dashes compares as bare
        /// digits. Null gives an empty string.
        /// </summary>
        public static string Digitos(string texto) => Regex.Replace(texto ?? "", "[^0-9]", "");
        /// <summary>
        /// Walks a slash-separated path of child names in the NF-e namespace, one level per
        /// segment. A null start element or any missing step returns an empty string, so
        /// Texto(null, ...) is empty as well.
        /// </summary>
        public static string Texto(XElement e, string caminho)
        {
            foreach (var c in caminho.Split('/'))
            {
                if (e == null) return "";
                e = e.Element(Ns + c);
            }
            return e == null ? "" : e.Value;
        }
        /// <summary>
        /// A missing element reads as 0. Parsing is invariant and allows only a sign and a decimal
        /// point, so text like "1,234.50" or "1E3" fails to parse instead of being misread.
        /// </summary>
        public static decimal Numero(XElement e, string caminho)
        {
            var texto = Texto(e, caminho);
            return texto == "" ? 0m : decimal.Parse(texto, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Rounds to cents with halves going away from zero: 2.345 becomes 2.35 and -2.345 becomes
        /// -2.35.
        /// </summary>
        public static decimal Moeda(decimal valor) => Math.Round(valor, 2, MidpointRounding.AwayFromZero);
        /// <summary>
        /// Produces fixed-point text with a dot separator in any culture; for example,
        /// Formatar(1.5m, 2) gives "1.50".
        /// </summary>
        public static string Formatar(decimal valor, int casas) => valor.ToString("F" + casas, CultureInfo.InvariantCulture);
        /// <summary>
        /// Parses one element from text after removing surrounding whitespace, a byte-order mark
        /// and the banner a browser prints above raw XML. A DTD raises an error instead of being
        /// processed, nothing external is resolved, and documents over 16,000,000 characters are
        /// rejected.
        /// </summary>
        public static XElement Ler(string conteudo)
        {
            if (string.IsNullOrWhiteSpace(conteudo)) throw new InvalidOperationException("XML da entrada vazio.");
            conteudo = conteudo.Trim().TrimStart('\uFEFF');
            const string cabecalho = "This XML file does not appear to have any style information associated with it. The document tree is shown below.";
            if (conteudo.StartsWith(cabecalho, StringComparison.Ordinal)) conteudo = conteudo.Substring(cabecalho.Length).TrimStart();
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, MaxCharactersInDocument = 16000000 };
            using (var reader = XmlReader.Create(new StringReader(conteudo), settings)) return XElement.Load(reader);
        }
        /// <summary>
        /// Rule checks in this file fail through this method with InvalidOperationException, the
        /// exception type the item properties below catch.
        /// </summary>
        public static void Exigir(bool condicao, string mensagem) { if (!condicao) throw new InvalidOperationException(mensagem); }
        /// <summary>
        /// Validates a 44-digit access key against its modulo-11 check digit. Digits 0 to 42 are
        /// weighted 2, 3, up to 9 starting from the right, and the weights restart at 2 after 9. A
        /// result of 10 or 11 becomes 0. Example: a weighted sum of 25 leaves remainder 3, so the
        /// last digit must be 8.
        /// </summary>
        public static bool ChaveValida(string chave)
        {
            if (!Regex.IsMatch(chave ?? "", "^[0-9]{44}$")) return false;
            int soma = 0, peso = 2;
            for (int i = 42; i >= 0; i--)
            {
                soma += (chave[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int dv = 11 - soma % 11; if (dv >= 10) dv = 0;
            return dv == chave[43] - '0';
        }
        /// <summary>
        /// Returns the single child of imposto/ICMS, which is the ICMS group whatever its element
        /// name. It returns null when imposto or ICMS is absent, and SingleOrDefault throws if ICMS
        /// has more than one child.
        /// </summary>
        public static XElement GrupoICMS(XElement det)
        {
            var grupo = det.Element(Ns + "imposto")?.Element(Ns + "ICMS");
            return grupo == null ? null : grupo.Elements().SingleOrDefault();
        }
        /// <summary>
        /// Items with no ICMS group or no such field add 0, because Texto on a null element yields
        /// an empty string.
        /// </summary>
        public static decimal SomaICMS(IEnumerable<XElement> itens, string campo) =>
            itens.Sum(i => Numero(GrupoICMS(i), campo));
    }

    /// <summary>
    /// Holds the original supplier invoice being returned. Carregar fills it from the authorized
    /// XML but leaves CodigoEntrada and CodigoFornecedor for the caller.
    /// </summary>
    public sealed class NotaOrigemDevolucao
    {
        public int CodigoEntrada { get; set; }
        public int CodigoFornecedor { get; set; }
        public string Chave { get; set; }
        public string Numero { get; set; }
        public string CnpjFornecedor { get; set; }
        public string CnpjDestinatario { get; set; }
        public string NomeFornecedor { get; set; }
        public string UFFornecedor { get; set; }
        public string Xml { get; set; }
        public List<ItemDevolucaoXml> Itens { get; private set; }
        public NotaOrigemDevolucao() { Itens = new List<ItemDevolucaoXml>(); }

        /// <summary>
        /// Checks run in this order, each with its own message: a complete NF-e, a valid key, model
        /// 55, an outgoing note, a normal purpose, a recipient CNPJ equal to the company's digits,
        /// and a protocol with status 100 for the same key.
        /// </summary>
        public static NotaOrigemDevolucao Carregar(string xml, string cnpjEmpresa)
        {
            var raiz = DevolucaoXml.Ler(xml);
            // Accepts either a bare NFe root or a wrapper whose direct child is NFe.
            var nfe = raiz.Name == DevolucaoXml.Ns + "NFe" ? raiz : raiz.Element(DevolucaoXml.Ns + "NFe");
            var inf = nfe?.Element(DevolucaoXml.Ns + "infNFe");
            DevolucaoXml.Exigir(inf != null, "XML nao contem NF-e completa no namespace oficial.");
            var chave = (string)inf.Attribute("Id") ?? "";
            // The Id attribute carries the key with an "NFe" prefix, which is dropped so the 44
            // digits can be validated and compared with the protocol's chNFe.
            chave = chave.StartsWith("NFe", StringComparison.Ordinal) ? chave.Substring(3) : chave;
            DevolucaoXml.Exigir(DevolucaoXml.ChaveValida(chave), "Chave da NF-e invalida.");
            DevolucaoXml.Exigir(DevolucaoXml.Texto(inf, "ide/mod") == "55", "Somente NF-e modelo 55 neste fluxo.");
            DevolucaoXml.Exigir(DevolucaoXml.Texto(inf, "ide/tpNF") == "1", "A origem deve ser uma nota de saida do fornecedor.");
            DevolucaoXml.Exigir(DevolucaoXml.Texto(inf, "ide/finNFe") == "1", "A origem deve ter finalidade normal.");
            // Only the company CNPJ is reduced to digits; the value in the XML is compared exactly
            // as written.
            DevolucaoXml.Exigir(DevolucaoXml.Texto(inf, "dest/CNPJ") == DevolucaoXml.Digitos(cnpjEmpresa), "O destinatario do XML difere da empresa selecionada.");
            // protNFe is looked up directly under the root, so a bare NFe root without it fails
            // the next check.
            var protocolo = raiz.Element(DevolucaoXml.Ns + "protNFe");
            DevolucaoXml.Exigir(protocolo != null && DevolucaoXml.Texto(protocolo, "infProt/cStat") == "100" && DevolucaoXml.Texto(protocolo, "infProt/chNFe") == chave,
                "E necessario o XML processado com protocolo de autorizacao correspondente.");
            var nota = new NotaOrigemDevolucao { Chave = chave, Numero = DevolucaoXml.Texto(inf, "ide/nNF"), Xml = raiz.ToString(SaveOptions.DisableFormatting),
                CnpjFornecedor = DevolucaoXml.Texto(inf, "emit/CNPJ"), CnpjDestinatario = DevolucaoXml.Texto(inf, "dest/CNPJ"),
                NomeFornecedor = DevolucaoXml.Texto(inf, "emit/xNome"), UFFornecedor = DevolucaoXml.Texto(inf, "emit/enderEmit/UF") };
            // Tracks item numbers so that a zero, negative or repeated nItem is rejected. A
            // missing nItem makes the int cast throw.
            var numeros = new HashSet<int>();
            foreach (var det in inf.Elements(DevolucaoXml.Ns + "det"))
            {
                int item = (int)det.Attribute("nItem");
                DevolucaoXml.Exigir(item > 0 && numeros.Add(item), "Numero de item invalido ou repetido no XML.");
                decimal qtd = DevolucaoXml.Numero(det, "prod/qCom");
                DevolucaoXml.Exigir(qtd > 0, "Quantidade original deve ser positiva.");
                // Only items that count toward the invoice total (indTot 1) are accepted.
                DevolucaoXml.Exigir(DevolucaoXml.Texto(det, "prod/indTot") == "1", "Item fora do total exige tratamento especifico.");
                // Saldo starts at the full original quantity; earlier returns are not subtracted
                // here.
                nota.Itens.Add(new ItemDevolucaoXml {
                    Chave = chave,
                    NumeroNota = nota.Numero,
                    ItemOriginal = item,
                    XmlOriginal = det.ToString(SaveOptions.DisableFormatting),
                    CodigoFornecedorProduto = DevolucaoXml.Texto(det, "prod/cProd"),
                    Descricao = DevolucaoXml.Texto(det, "prod/xProd"),
                    Unidade = DevolucaoXml.Texto(det, "prod/uCom"),
                    QuantidadeOriginal = qtd,
                    ValorUnitario = DevolucaoXml.Numero(det, "prod/vUnCom"),
                    Saldo = qtd
                });
            }
            DevolucaoXml.Exigir(nota.Itens.Count > 0, "Nota sem itens.");
            return nota;
        }
    }

    /// <summary>
    /// Represents one returnable line: the original item data plus the quantity, CFOP, ICMS code
    /// and internal product chosen for this return. Calcular turns it into the return's det
    /// element.
    /// </summary>
    public sealed class ItemDevolucaoXml
    {
        private string cfop;
        public bool Selecionado { get; set; }
        public string Chave { get; set; }
        public string NumeroNota { get; set; }
        public int ItemOriginal { get; set; }
        public int CodigoEntrada { get; set; }
        public int CodigoEntradaItem { get; set; }
        public int CodigoProduto { get; set; }
        public string CodigoFornecedorProduto { get; set; }
        public string Descricao { get; set; }
        public string Unidade { get; set; }
        public decimal QuantidadeOriginal { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Saldo { get; set; }
        public decimal FatorEstoque { get; set; }
        public bool PermiteDecimalEstoque { get; set; }
        public decimal ValorUnitario { get; set; }
        /// <summary>
        /// The CFOP is stored as digits only, so "5.202" is kept as "5202".
        /// </summary>
        public string Cfop { get { return cfop; } set { cfop = DevolucaoXml.Digitos(value); } }
        public string CodigoTributacaoICMS { get; set; }
        public bool IpiComoDevolvido { get; set; }
        /// <summary>
        /// Both IPI properties parse XmlOriginal again on every read and return 0 when the IPITrib
        /// path is absent.
        /// </summary>
        public decimal AliquotaIPIOrigem => string.IsNullOrWhiteSpace(XmlOriginal) ? 0m : DevolucaoXml.Numero(DevolucaoXml.Ler(XmlOriginal), "imposto/IPI/IPITrib/pIPI");
        public decimal ValorIPIOrigem => string.IsNullOrWhiteSpace(XmlOriginal) ? 0m : DevolucaoXml.Numero(DevolucaoXml.Ler(XmlOriginal), "imposto/IPI/IPITrib/vIPI");
        /// <summary>
        /// Gives the share of the original quantity being returned, as a percentage with two
        /// decimals; returning 1 of 3 units gives 33.33.
        /// </summary>
        public decimal PercentualMercadoriaDevolvida => QuantidadeOriginal <= 0 ? 0m : DevolucaoXml.Moeda(Quantidade / QuantidadeOriginal * 100m);
        /// <summary>
        /// Runs the whole of Calcular and reads the prorated vIPIDevol. A rule failure gives 0
        /// instead of an exception. It is also 0 when IPI is not moved to impostoDevol, because the
        /// path is then absent.
        /// </summary>
        public decimal ValorIPIDevolvido
        {
            get
            {
                try { return Quantidade <= 0 ? 0m : DevolucaoXml.Numero(Calcular(), "impostoDevol/IPI/vIPIDevol"); }
                catch (InvalidOperationException) { return 0m; }
            }
        }
        public string DescricaoCfop { get; set; }
        public string XmlOriginal { get; set; }
        public string XmlValoresAnteriores { get; set; }
        public string Bloqueio { get; set; }
        /// <summary>
        /// Gives the prorated product value from a full Calcular run. It is 0 on any rule failure
        /// or when no quantity is set.
        /// </summary>
        public decimal TotalProdutos
        {
            get
            {
                try { return Quantidade <= 0 ? 0m : DevolucaoXml.Numero(Calcular(), "prod/vProd"); }
                catch (InvalidOperationException) { return 0m; }
            }
        }
        /// <summary>
        /// Converts the quantity to stock units; for example, 2.5 with FatorEstoque 12 gives 30.
        /// Six decimals are kept so that Calcular can test for a fraction.
        /// </summary>
        public decimal QuantidadeEstoque => Math.Round(Quantidade * FatorEstoque, 6, MidpointRounding.AwayFromZero);
        /// <summary>
        /// Combines the key and the item number to identify the source line; ContextoDevolucaoXml
        /// rejects two items with the same value.
        /// </summary>
        public string Identidade => Chave + ":" + ItemOriginal;
        public ItemDevolucaoXml() { PermiteDecimalEstoque = true; }
        /// <summary>
        /// Every field is a string or a value type, so the shallow copy shares nothing mutable with
        /// the source.
        /// </summary>
        public ItemDevolucaoXml Copiar() => (ItemDevolucaoXml)MemberwiseClone();

        /// <summary>
        /// Builds the det from a fresh parse of XmlOriginal, so each call starts from the original
        /// values. The steps run in order: validation, ICMS rewrite, the optional IPI move,
        /// proration, and finally the product, CFOP and reference fields.
        /// </summary>
        public XElement Calcular()
        {
            // A non-empty Bloqueio blocks the item and is itself the error message.
            DevolucaoXml.Exigir(string.IsNullOrEmpty(Bloqueio), Bloqueio);
            // The quantity must be positive and no larger than either the remaining balance or the
            // original quantity.
            DevolucaoXml.Exigir(Quantidade > 0 && Quantidade <= Saldo && Quantidade <= QuantidadeOriginal, "Quantidade fora do saldo do item " + ItemOriginal + ".");
            DevolucaoXml.Exigir(decimal.Round(Quantidade, 4) == Quantidade, "Quantidade do XML aceita ate quatro casas decimais.");
            // When the product forbids fractional stock, the converted quantity must be whole; 0.5
            // with a factor of 3 gives 1.5 and is refused.
            DevolucaoXml.Exigir(PermiteDecimalEstoque || QuantidadeEstoque % 1 == 0, "A quantidade convertida fraciona um produto que nao permite decimais no estoque.");
            DevolucaoXml.Exigir(DevolucaoXmlTributacao.CfopValido(Cfop), "Informe um CFOP de devolucao de compra valido no item " + ItemOriginal + ".");
            var det = DevolucaoXml.Ler(XmlOriginal);
            // ICMS is rewritten before proration, so the values left in that group are scaled
            // below like any others.
            DevolucaoXmlTributacao.AplicarICMS(det, CodigoTributacaoICMS);
            // IPI is moved to impostoDevol only when this is requested and the original item
            // actually shows an IPI value.
            bool devolverIpiDestacado = IpiComoDevolvido && DevolucaoXml.Numero(det, "imposto/IPI/IPITrib/vIPI") > 0m;
            if (devolverIpiDestacado)
            {
                // An original det that already carries impostoDevol is refused rather than merged.
                DevolucaoXml.Exigir(det.Element(DevolucaoXml.Ns + "impostoDevol") == null,
                    "Origem ja possui imposto devolvido. A combinacao com IPI destacado exige conferencia especifica.");
                var imposto = det.Element(DevolucaoXml.Ns + "imposto");
                var ipi = imposto.Element(DevolucaoXml.Ns + "IPI");
                decimal ipiOriginal = DevolucaoXml.Numero(det, "imposto/IPI/IPITrib/vIPI");
                // vIPIDevol gets the full original IPI so that the loop below prorates it like any
                // other v-field. pDevol starts at 100.00 and is replaced after the loop, which
                // leaves p-fields untouched. The IPI group is then removed from imposto.
                imposto.AddAfterSelf(new XElement(DevolucaoXml.Ns + "impostoDevol", new XElement(DevolucaoXml.Ns + "pDevol", "100.00"),
                    new XElement(DevolucaoXml.Ns + "IPI", new XElement(DevolucaoXml.Ns + "vIPIDevol", DevolucaoXml.Formatar(ipiOriginal, 2)))));
                ipi.Remove();
            }
            // QuantidadeOriginal is positive at this point, because it was required to be at least
            // Quantidade, which is greater than zero.
            decimal fator = Quantidade / QuantidadeOriginal;
            // Holds the amounts already returned earlier, keyed by the paths Caminho builds, read
            // from Valor elements with caminho and soma attributes.
            var acumulado = string.IsNullOrEmpty(XmlValoresAnteriores) ? new Dictionary<string, decimal>()
                : DevolucaoXml.Ler(XmlValoresAnteriores).Elements("Valor").ToDictionary(e => (string)e.Attribute("caminho"), e => (decimal)e.Attribute("soma"));
            // Only leaf elements are visited, and the list is built before any value changes.
            // Besides the v-amounts, qBCProd and qUnid are scaled by fator and written with four
            // decimals.
            foreach (var campo in det.Descendants().Where(e => !e.HasElements).ToList())
            {
                var nome = campo.Name.LocalName;
                // Names starting with v are amounts and get prorated, except the unit and per-unit
                // values, which stay the same for any quantity.
                if (nome.StartsWith("v", StringComparison.Ordinal) && nome != "vUnCom" && nome != "vUnTrib" && nome != "vAliqProd" && nome != "vUnid")
                {
                    var original = decimal.Parse(campo.Value, CultureInfo.InvariantCulture);
                    var caminho = Caminho(campo);
                    decimal jaDevolvido; acumulado.TryGetValue(caminho, out jaDevolvido);
                    // When this return takes the whole remaining balance of a partly returned
                    // item, the amount is what earlier returns left, so rounding closes out
                    // exactly. Example: vProd 100.00 over 3 units returned one at a time gives
                    // 33.33, then 33.33, then 100.00 - 66.66 = 33.34. Otherwise the amount is
                    // original times fator, rounded to cents.
                    decimal novo = Quantidade == Saldo && Saldo < QuantidadeOriginal
                        ? original - jaDevolvido
                        : DevolucaoXml.Moeda(original * fator);
                    // Allows one cent over the original to absorb rounding in the accumulated
                    // sums.
                    DevolucaoXml.Exigir(novo >= 0 && novo + jaDevolvido <= original + 0.01m, "Valores anteriores excedem o valor original: " + nome);
                    campo.Value = DevolucaoXml.Formatar(novo, 2);
                }
                else if (nome == "qBCProd" || nome == "qUnid") campo.Value = DevolucaoXml.Formatar(decimal.Parse(campo.Value, CultureInfo.InvariantCulture) * fator, 4);
            }
            if (devolverIpiDestacado)
            {
                // Returning 1 of 300 units gives 0.33, but 1 of 30000 gives 0.00 and is refused,
                // because pDevol must be positive.
                decimal percentual = PercentualMercadoriaDevolvida;
                DevolucaoXml.Exigir(percentual > 0m && percentual <= 100m, "Percentual da mercadoria devolvida nao representavel com duas casas decimais para o IPI.");
                det.Element(DevolucaoXml.Ns + "impostoDevol").Element(DevolucaoXml.Ns + "pDevol").Value = DevolucaoXml.Formatar(percentual, 2);
            }
            var prod = det.Element(DevolucaoXml.Ns + "prod");
            // qCom becomes the returned quantity, and qTrib is scaled by fator and rounded to four
            // decimals, away from zero.
            prod.Element(DevolucaoXml.Ns + "qCom").Value = DevolucaoXml.Formatar(Quantidade, 4);
            var qtrib = prod.Element(DevolucaoXml.Ns + "qTrib");
            if (qtrib != null) qtrib.Value = DevolucaoXml.Formatar(Math.Round(decimal.Parse(qtrib.Value, CultureInfo.InvariantCulture) * fator, 4, MidpointRounding.AwayFromZero), 4);
            // cProd now carries the company's product code instead of the supplier's code.
            prod.Element(DevolucaoXml.Ns + "cProd").Value = CodigoProduto.ToString(CultureInfo.InvariantCulture);
            prod.Element(DevolucaoXml.Ns + "CFOP").Value = Cfop;
            // Removes the order, FCI, import and export details of the original from prod.
            prod.Elements().Where(e => new[] { "xPed", "nItemPed", "nFCI", "DI", "detExport" }.Contains(e.Name.LocalName)).Remove();
            // Any existing reference is replaced by one pointing to the original invoice key and
            // item number.
            det.Elements(DevolucaoXml.Ns + "DFeReferenciado").Remove();
            det.Add(new XElement(DevolucaoXml.Ns + "DFeReferenciado", new XElement(DevolucaoXml.Ns + "chaveAcesso", Chave), new XElement(DevolucaoXml.Ns + "nItem", ItemOriginal)));
            return det;
        }

        public static string Caminho(XElement campo)
        {
            string caminho = string.Join("/", campo.AncestorsAndSelf().Reverse().Skip(1).Select(e => e.Name.LocalName));
            return Regex.Replace(caminho, "^imposto/ICMS/[^/]+/", "imposto/ICMS/*/");
        }
    }

    /// <summary>
    /// Represents a whole return: the company, the invoice, the supplier and the chosen items, with
    /// a versioned XML form that can be stored and reloaded.
    /// </summary>
    public sealed class ContextoDevolucaoXml
    {
        public int CodigoEmpresa { get; set; }
        public int CodigoNota { get; set; }
        public int CodigoFornecedor { get; set; }
        public string CnpjFornecedor { get; set; }
        public string CnpjEmpresa { get; set; }
        public List<ItemDevolucaoXml> Itens { get; private set; }
        public ContextoDevolucaoXml() { Itens = new List<ItemDevolucaoXml>(); }

        /// <summary>
        /// Fails when there are no items or the same source item appears twice. Otherwise it
        /// calculates each item, and any single failure aborts the whole list. The resulting dets
        /// are renumbered 1 to n in list order, replacing the original nItem.
        /// </summary>
        public List<XElement> Calcular()
        {
            DevolucaoXml.Exigir(Itens.Count > 0, "Selecione pelo menos um item.");
            DevolucaoXml.Exigir(Itens.Select(i => i.Identidade).Distinct().Count() == Itens.Count, "Item de origem repetido.");
            var dets = Itens.Select(i => i.Calcular()).ToList();
            for (int i = 0; i < dets.Count; i++) dets[i].SetAttributeValue("nItem", i + 1);
            return dets;
        }

        /// <summary>
        /// Stores each item's settings as attributes, embeds its original det, and adds its
        /// accumulated values when present. XAttribute rejects null values, so the CNPJs, Chave,
        /// NumeroNota and Cfop must be set, while the ICMS code and the CFOP description fall back
        /// to empty text.
        /// </summary>
        public string Serializar()
        {
            return new XElement("DevolucaoXml", new XAttribute("versao", 1), new XAttribute("empresa", CodigoEmpresa), new XAttribute("nota", CodigoNota),
                new XAttribute("fornecedor", CodigoFornecedor), new XAttribute("cnpjFornecedor", CnpjFornecedor), new XAttribute("cnpjEmpresa", CnpjEmpresa),
                Itens.Select(i => new XElement("Item", new XAttribute("chave", i.Chave), new XAttribute("nItem", i.ItemOriginal), new XAttribute("numero", i.NumeroNota),
                    new XAttribute("entrada", i.CodigoEntrada), new XAttribute("entradaItem", i.CodigoEntradaItem), new XAttribute("produto", i.CodigoProduto),
                    new XAttribute("quantidade", i.Quantidade), new XAttribute("original", i.QuantidadeOriginal), new XAttribute("saldo", i.Saldo),
                    new XAttribute("fator", i.FatorEstoque), new XAttribute("permiteDecimalEstoque", i.PermiteDecimalEstoque),
                    new XAttribute("cfop", i.Cfop), new XAttribute("tributacaoICMS", i.CodigoTributacaoICMS ?? ""),
                    new XAttribute("ipiComoDevolvido", i.IpiComoDevolvido), new XAttribute("descricaoCfop", i.DescricaoCfop ?? ""),
                    DevolucaoXml.Ler(i.XmlOriginal),
                    string.IsNullOrEmpty(i.XmlValoresAnteriores) ? null : DevolucaoXml.Ler(i.XmlValoresAnteriores))))
                .ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Reverses Serializar, for version 1 only. Accumulated values are read back only from an
        /// element named Acumulado. A missing permiteDecimalEstoque means true, and a missing
        /// ipiComoDevolvido means false. Descriptive fields are read again from the det.
        /// </summary>
        public static ContextoDevolucaoXml Desserializar(string xml)
        {
            var raiz = DevolucaoXml.Ler(xml);
            DevolucaoXml.Exigir(raiz.Name == "DevolucaoXml" && (int)raiz.Attribute("versao") == 1, "Versao de devolucao nao suportada.");
            var contexto = new ContextoDevolucaoXml { CodigoEmpresa = (int)raiz.Attribute("empresa"), CodigoNota = (int)raiz.Attribute("nota"),
                CodigoFornecedor = (int)raiz.Attribute("fornecedor"), CnpjFornecedor = (string)raiz.Attribute("cnpjFornecedor"), CnpjEmpresa = (string)raiz.Attribute("cnpjEmpresa") };
            foreach (var registro in raiz.Elements("Item"))
            {
                var det = registro.Element(DevolucaoXml.Ns + "det");
                contexto.Itens.Add(new ItemDevolucaoXml { Selecionado = true,
                    Chave = (string)registro.Attribute("chave"), ItemOriginal = (int)registro.Attribute("nItem"), NumeroNota = (string)registro.Attribute("numero"),
                    CodigoEntrada = (int)registro.Attribute("entrada"), CodigoEntradaItem = (int)registro.Attribute("entradaItem"),
                    CodigoProduto = (int)registro.Attribute("produto"), Quantidade = (decimal)registro.Attribute("quantidade"),
                    QuantidadeOriginal = (decimal)registro.Attribute("original"), Saldo = (decimal)registro.Attribute("saldo"),
                    FatorEstoque = (decimal)registro.Attribute("fator"), PermiteDecimalEstoque = registro.Attribute("permiteDecimalEstoque") == null || (bool)registro.Attribute("permiteDecimalEstoque"),
                    Cfop = (string)registro.Attribute("cfop"), CodigoTributacaoICMS = (string)registro.Attribute("tributacaoICMS"),
                    IpiComoDevolvido = registro.Attribute("ipiComoDevolvido") != null && (bool)registro.Attribute("ipiComoDevolvido"),
                    DescricaoCfop = (string)registro.Attribute("descricaoCfop"),
                    XmlOriginal = det.ToString(SaveOptions.DisableFormatting), XmlValoresAnteriores = registro.Element("Acumulado")?.ToString(SaveOptions.DisableFormatting),
                    Descricao = DevolucaoXml.Texto(det, "prod/xProd"), Unidade = DevolucaoXml.Texto(det, "prod/uCom"), CodigoFornecedorProduto = DevolucaoXml.Texto(det, "prod/cProd"), ValorUnitario = DevolucaoXml.Numero(det, "prod/vUnCom") });
            }
            // Recalculating on load means a stored return that no longer passes the item rules
            // fails here rather than later.
            contexto.Calcular();
            return contexto;
        }
    }
}
