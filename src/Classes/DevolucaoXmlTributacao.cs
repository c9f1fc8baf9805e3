/*
 * Checks CFOPs against a fixed set of return codes and rewrites an item's ICMS group to match a
 * tax code registered for the return. AplicarICMS decides whether the code is a CSOSN or a CST and
 * keeps the existing group when its code already matches. Otherwise it rebuilds the group as
 * ICMS90 or ICMSSN900 and carries over a fixed list of value fields. Cases it cannot convert are
 * reported through DevolucaoXml.Exigir.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using static System.Xml.Linq.Extensions;

namespace Principal.Classes
{
    public static class DevolucaoXmlTributacao
    {
        private static readonly string[] Cfops = new string[]
        {"5201","5202","5410","5411","5412","5413","5553","5556","6201","6202","6410","6411","6412","6413","6553","6556"};

        /// <summary>
        /// The comparison uses the Digitos form of the input, so a formatted value matches only if
        /// Digitos reduces it to one of these four-character codes.
        /// </summary>
        public static bool CfopValido(string cfop) { return Cfops.Contains(DevolucaoXml.Digitos(cfop)); }

        public static void AplicarICMS(XElement det, string codigoCadastrado)
        {
            // A blank registered code leaves the item untouched.
            if (string.IsNullOrWhiteSpace(codigoCadastrado)) return;
            string v = DevolucaoXml.Digitos(codigoCadastrado);
            // The membership of this list decides whether the code is treated as a CSOSN or a CST,
            // except that 300, 400 or 500 under a source group with CST is read as origin plus CST 00.
            XElement grupoOrigem = DevolucaoXml.GrupoICMS(det);
            bool sn = new[] { "101","102","103","201","202","203","300","400","500","900" }.Contains(v)
                && !(new[] { "300","400","500" }.Contains(v) && grupoOrigem != null && grupoOrigem.Element(DevolucaoXml.Ns + "CST") != null);
            // A three-digit CST holds origin plus CST, so "190" gives cod "90" with origin "1".
            // Shorter CSTs are left-padded, so "0" becomes "00".
            string cod = sn ? v : (v.Length == 3 ? v.Substring(1) : v.PadLeft(2, '0'));
            XElement icms = DevolucaoXml.GrupoICMS(det);
            DevolucaoXml.Exigir(icms != null, "Item sem ICMS de origem.");
            string campo = sn ? "CSOSN" : "CST";
            string origem = DevolucaoXml.Texto(icms, "orig");
            if (!sn && v.Length == 3)
            {
                origem = v.Substring(0, 1);
                DevolucaoXml.Exigir("012345678".Contains(origem), "Origem invalida no CST cadastrado para devolucao: " + v);
            }
            // When the group already has the target code, only orig is rewritten and all other
            // fields stay.
            if (DevolucaoXml.Texto(icms, campo) == cod)
            {
                var orig = icms.Element(DevolucaoXml.Ns + "orig");
                DevolucaoXml.Exigir(orig != null, "Grupo de ICMS sem origem da mercadoria.");
                orig.Value = origem;
                return;
            }
            DevolucaoXml.Exigir(cod == "90" || (sn && cod == "900"), "A tributacao tipo 2 exige transformar ICMS para " + v + ". Este perfil requer regra especifica; valores nao serao apagados ou renomeados automaticamente.");
            string[] campos = sn
                ? new[]{"modBC","vBC","pRedBC","pICMS","vICMS","modBCST","pMVAST","pRedBCST","vBCST","pICMSST","vICMSST","pCredSN","vCredICMSSN"}
                : new[]{"modBC","vBC","pRedBC","pICMS","vICMS","vBCFCP","pFCP","vFCP","modBCST","pMVAST","pRedBCST","vBCST","pICMSST","vICMSST","vBCFCPST","pFCPST","vFCPST"};
            // Every other child must parse as an invariant-culture number equal to zero. Text or a
            // non-zero amount stops the conversion, so no amount is dropped when the group is
            // replaced.
            foreach (XElement x in icms.Elements())
            {
                if (new[]{"orig","CST","CSOSN"}.Contains(x.Name.LocalName) || campos.Contains(x.Name.LocalName)) continue;
                decimal z;
                DevolucaoXml.Exigir(decimal.TryParse(x.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out z) && z == 0, "O enquadramento " + v + " nao comporta " + x.Name.LocalName + ". Exige regra fiscal especifica.");
            }
            // The new group holds orig, the code, and then the carried fields in campos order,
            // copied from the old group where they exist.
            XElement novo = new XElement(DevolucaoXml.Ns + (sn ? "ICMSSN900" : "ICMS90"),
                new XElement(DevolucaoXml.Ns + "orig", origem), new XElement(DevolucaoXml.Ns + campo, cod));
            foreach (string campoNovo in campos)
            {
                XElement atual = icms.Element(DevolucaoXml.Ns + campoNovo);
                if (atual != null) novo.Add(new XElement(atual));
            }
            icms.ReplaceWith(novo);
        }
    }
}
