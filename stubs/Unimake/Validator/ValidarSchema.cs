// Stand-in for Unimake.Business.DFe.ValidarSchema (Unimake.DFe) and the layout rules it applies. The XSD files of the layouts are
// not shipped here, so the check is written from the published layouts: the elements each group requires and
// the patterns of the fields most often wrong (documents, codes, lengths). Faults throw ValidarXMLException.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Unimake.Business.DFe.Servicos;
using Unimake.Exceptions;

namespace Unimake.Business.DFe
{
    public class ValidarSchema
    {
        /// <summary>Checks the document against the layout named by arquivoSchema ("NFe.enviNFe_v4.00.xsd") in targetNS.</summary>
        public void Validar(XmlDocument conteudoXML, string arquivoSchema, string targetNS) => Validar(conteudoXML, arquivoSchema, targetNS, PadraoNFSe.None);

        /// <summary>
        /// This overload ignores targetNS and padraoNFSe, and arquivoSchema only names the layout
        /// in the error message; the library's class validates the document against the XSD schema
        /// that arquivoSchema names.
        /// </summary>
        public void Validar(XmlDocument conteudoXML, string arquivoSchema, string targetNS, PadraoNFSe padraoNFSe)
        {
            var erros = Validator.Leiaute.Verificar(conteudoXML);
            if (erros.Count > 0)
                throw new ValidarXMLException("O XML não está de acordo com o leiaute (" + arquivoSchema + "):\r\n" + string.Join("\r\n", erros));
        }
    }
}

namespace Unimake.Business.DFe.Validator
{
    internal static class Leiaute
    {
        // Required children of each group ("A|B": one of them). A group absent from the document is not checked.
        static readonly Dictionary<string, string[]> Obrigatorios = new Dictionary<string, string[]>
        {
            ["infNFe"] = new[] { "ide", "emit", "det", "total", "transp", "pag" },
            ["ide"] = new[] { "cUF", "cNF", "natOp", "mod", "serie", "nNF", "dhEmi", "tpNF", "idDest", "cMunFG", "tpImp", "tpEmis", "cDV", "tpAmb", "finNFe", "indFinal", "indPres", "procEmi", "verProc" },
            ["emit"] = new[] { "CNPJ|CPF", "xNome", "enderEmit", "IE", "CRT" },
            ["enderEmit"] = new[] { "xLgr", "nro", "xBairro", "cMun", "xMun", "UF", "CEP" },
            ["dest"] = new[] { "CNPJ|CPF|idEstrangeiro", "indIEDest" },
            ["enderDest"] = new[] { "xLgr", "nro", "xBairro", "cMun", "xMun", "UF" },
            ["det"] = new[] { "prod", "imposto" },
            ["prod"] = new[] { "cProd", "cEAN", "xProd", "NCM", "CFOP", "uCom", "qCom", "vUnCom", "vProd", "cEANTrib", "uTrib", "qTrib", "vUnTrib", "indTot" },
            ["ICMSTot"] = new[] { "vBC", "vICMS", "vICMSDeson", "vFCP", "vBCST", "vST", "vFCPST", "vFCPSTRet", "vProd", "vFrete", "vSeg", "vDesc", "vII", "vIPI", "vIPIDevol", "vPIS", "vCOFINS", "vOutro", "vNF" },
            ["transp"] = new[] { "modFrete" },
            ["detPag"] = new[] { "tPag", "vPag" },
            ["infEvento"] = new[] { "cOrgao", "tpAmb", "CNPJ|CPF", "chNFe", "dhEvento", "tpEvento", "nSeqEvento", "verEvento", "detEvento" },
            ["infInut"] = new[] { "tpAmb", "xServ", "cUF", "ano", "CNPJ", "mod", "serie", "nNFIni", "nNFFin", "xJust" },
            ["infDPS"] = new[] { "tpAmb", "dhEmi", "verAplic", "serie", "nDPS", "dCompet", "tpEmit", "cLocEmi", "prest", "serv", "valores" },
        };

        // Patterns of NF-e fields, wherever they appear.
        static readonly Dictionary<string, Regex> Padroes = new Dictionary<string, Regex>
        {
            ["CNPJ"] = new Regex("^[A-Z0-9]{12}[0-9]{2}$"),
            ["CPF"] = new Regex("^[0-9]{11}$"),
            ["CEP"] = new Regex("^[0-9]{8}$"),
            ["cMun"] = new Regex("^[0-9]{7}$"),
            ["cMunFG"] = new Regex("^[0-9]{7}$"),
            ["NCM"] = new Regex("^([0-9]{2}|[0-9]{8})$"),
            ["CFOP"] = new Regex("^[1-7][0-9]{3}$"),
            ["CEST"] = new Regex("^[0-9]{7}$"),
            ["cEAN"] = new Regex("^(SEM GTIN|[0-9]{8}|[0-9]{12,14})$"),
            ["cEANTrib"] = new Regex("^(SEM GTIN|[0-9]{8}|[0-9]{12,14})$"),
            ["chNFe"] = new Regex("^[0-9]{6}[A-Z0-9]{12}[0-9]{26}$"),
            ["nProt"] = new Regex("^[0-9]{15}$"),
            ["cNF"] = new Regex("^[0-9]{8}$"),
            ["IE"] = new Regex("^(ISENTO|[0-9]{2,14})$"),
            ["xJust"] = new Regex("^[\\s\\S]{15,256}$"),
            ["xCorrecao"] = new Regex("^[\\s\\S]{15,1000}$"),
            ["xProd"] = new Regex("^[\\s\\S]{1,120}$"),
            ["natOp"] = new Regex("^[\\s\\S]{1,60}$"),
            ["xNome"] = new Regex("^[\\s\\S]{2,60}$"),
            ["verProc"] = new Regex("^[\\s\\S]{1,20}$"),
        };

        internal static List<string> Verificar(XmlDocument doc)
        {
            var erros = new List<string>();
            foreach (var e in doc.GetElementsByTagName("*").OfType<XmlElement>())
            {
                if (Obrigatorios.TryGetValue(e.LocalName, out var filhos))
                {
                    var presentes = new HashSet<string>(e.ChildNodes.OfType<XmlElement>().Select(f => f.LocalName));
                    foreach (var f in filhos.Where(f => !f.Split('|').Any(presentes.Contains)))
                        erros.Add("Elemento obrigatório '" + f.Replace("|", "' ou '") + "' ausente em '" + e.LocalName + "'.");
                }
                if (e.NamespaceURI == "http://www.portalfiscal.inf.br/nfe" && Padroes.TryGetValue(e.LocalName, out var padrao)
                    && !e.ChildNodes.OfType<XmlElement>().Any() && !padrao.IsMatch(e.InnerText))
                    erros.Add("Valor '" + e.InnerText + "' do elemento '" + e.LocalName + "' (em '" + (e.ParentNode?.LocalName ?? "") + "') fora do padrão do leiaute.");
            }
            return erros;
        }
    }
}
