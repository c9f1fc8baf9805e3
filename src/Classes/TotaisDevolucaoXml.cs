/*
 * Builds the totals of a return invoice from the items computed by a ContextoDevolucaoXml. The
 * constructor first checks each item against tax situations this flow cannot total. It then sums
 * product, freight, tax and discount amounts across the items, derives the invoice total, and
 * rewrites each item's vItem with the same formula. GerarTotal turns those sums into the total
 * element and adds an IBSCBSTot block only when some item carries IBSCBS. GerarTotal combines the
 * sums stored by the constructor with fields it sums again from Itens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using static System.Xml.Linq.Extensions;

namespace Principal.Classes
{
    public sealed class TotaisDevolucaoXml
    {
        /// <summary>
        /// Items as returned by contexto.Calcular(); every sum in this class reads these elements.
        /// </summary>
        public List<XElement> Itens { get; private set; }
        public decimal Produtos { get; private set; }
        public decimal BaseICMS { get; private set; }
        public decimal ICMS { get; private set; }
        public decimal BaseST { get; private set; }
        public decimal ST { get; private set; }
        public decimal Frete { get; private set; }
        public decimal Seguro { get; private set; }
        public decimal Desconto { get; private set; }
        public decimal Outros { get; private set; }
        public decimal IPI { get; private set; }
        public decimal IPIDevolvido { get; private set; }
        public decimal Total { get; private set; }

        /// <summary>
        /// Adds the value at a path relative to each item, such as prod/vProd, read through
        /// DevolucaoXml.Numero.
        /// </summary>
        private decimal Somar(string caminho)
        {
            return Itens.Sum(i => DevolucaoXml.Numero(i, caminho));
        }

        /// <summary>
        /// ICMS fields are summed through DevolucaoXml.SomaICMS because they sit inside the item's
        /// ICMS group, whose element name varies by tax situation.
        /// </summary>
        private decimal SomarICMS(string campo)
        {
            return DevolucaoXml.SomaICMS(Itens, campo);
        }

        /// <summary>
        /// Each total field is written with two decimal places through DevolucaoXml.Formatar.
        /// </summary>
        private XElement Campo(string nome, decimal valor)
        {
            return new XElement(DevolucaoXml.Ns + nome, DevolucaoXml.Formatar(valor, 2));
        }

        public TotaisDevolucaoXml(ContextoDevolucaoXml contexto)
        {
            Itens = contexto.Calcular();
            // An item is rejected if any of these elements appears at any depth, or if an ICMS
            // element's name contains Mono, because the sums below do not account for them.
            string[] gruposNaoSuportados = new string[]
            {"ISSQN","II","ICMSUFDest","gIBSCBSMono","gCredPresOper","gTransfCred","gAjusteCompet",
             "gEstornoCred","IS","comb","veicProd","arma","med","rastro"};
            foreach (XElement det in Itens)
            {
                DevolucaoXml.Exigir(!det.Descendants().Any(e => gruposNaoSuportados.Contains(e.Name.LocalName)),
                    "Item exige tratamento fiscal especifico ainda nao implementado neste fluxo.");
                XElement icms = DevolucaoXml.GrupoICMS(det);
                DevolucaoXml.Exigir(icms != null, "Item sem grupo de ICMS.");
                DevolucaoXml.Exigir(!icms.Descendants().Any(e => e.Name.LocalName.IndexOf("Mono", StringComparison.Ordinal) >= 0),
                    "ICMS monofasico exige tratamento especifico.");
                // Desonerated ICMS and highlighted IPI must be zero. This lets GerarTotal write
                // vICMSDeson as a constant 0 and lets the per-item value leave vIPI out.
                DevolucaoXml.Exigir(DevolucaoXml.Numero(icms, "vICMSDeson") == 0,
                    "ICMS desonerado exige regra especifica de deducao.");
                DevolucaoXml.Exigir(DevolucaoXml.Numero(det, "imposto/IPI/IPITrib/vIPI") == 0,
                    "IPI destacado sem tratamento de devolucao definido. Reabra a selecao para carregar a regra de IPI devolvido deste fluxo.");
            }
            Produtos = Somar("prod/vProd");
            BaseICMS = SomarICMS("vBC");
            ICMS = SomarICMS("vICMS");
            BaseST = SomarICMS("vBCST");
            ST = SomarICMS("vICMSST");
            Frete = Somar("prod/vFrete");
            Seguro = Somar("prod/vSeg");
            Desconto = Somar("prod/vDesc");
            Outros = Somar("prod/vOutro");
            IPI = Somar("imposto/IPI/IPITrib/vIPI");
            IPIDevolvido = Somar("impostoDevol/IPI/vIPIDevol");
            // Example: vProd 100, vICMSST 10, vFCPST 2, vFrete 5 and vDesc 3, with nothing else,
            // gives 100 + 10 + 2 + 5 - 3 = 114, which is then passed through Moeda. Own ICMS is
            // not added.
            Total = DevolucaoXml.Moeda(Produtos + ST + SomarICMS("vFCPST") + Frete + Seguro + Outros + IPI + IPIDevolvido - Desconto);
            foreach (XElement det in Itens)
            {
                // Items without vItem are skipped. The others get Total's formula applied to one
                // item, without vIPI and without the Moeda call.
                XElement vItem = det.Element(DevolucaoXml.Ns + "vItem");
                if (vItem == null) continue;
                XElement icms = DevolucaoXml.GrupoICMS(det);
                decimal item = DevolucaoXml.Numero(det, "prod/vProd")
                    + DevolucaoXml.Numero(icms, "vICMSST")
                    + DevolucaoXml.Numero(icms, "vFCPST")
                    + DevolucaoXml.Numero(det, "prod/vFrete")
                    + DevolucaoXml.Numero(det, "prod/vSeg")
                    + DevolucaoXml.Numero(det, "prod/vOutro")
                    + DevolucaoXml.Numero(det, "impostoDevol/IPI/vIPIDevol")
                    - DevolucaoXml.Numero(det, "prod/vDesc");
                vItem.Value = DevolucaoXml.Formatar(item, 2);
            }
        }

        public XElement GerarTotal()
        {
            XNamespace ns = DevolucaoXml.Ns;
            // Children are written in this fixed order, and vICMSDeson and vII are always 0. vFCP,
            // vFCPST and vFCPSTRet are summed here from Itens rather than taken from the
            // constructor.
            XElement icmsTotal = new XElement(ns + "ICMSTot",
                Campo("vBC", BaseICMS), Campo("vICMS", ICMS), Campo("vICMSDeson", 0m),
                Campo("vFCP", SomarICMS("vFCP")), Campo("vBCST", BaseST), Campo("vST", ST),
                Campo("vFCPST", SomarICMS("vFCPST")), Campo("vFCPSTRet", SomarICMS("vFCPSTRet")),
                Campo("vProd", Produtos), Campo("vFrete", Frete), Campo("vSeg", Seguro),
                Campo("vDesc", Desconto), Campo("vII", 0m), Campo("vIPI", IPI),
                Campo("vIPIDevol", IPIDevolvido), Campo("vPIS", SomarContribuicao("PIS", "vPIS")),
                Campo("vCOFINS", SomarContribuicao("COFINS", "vCOFINS")), Campo("vOutro", Outros),
                Campo("vNF", Total)
            );
            // vTotTrib is appended after vNF, and only when the summed value is positive.
            decimal totTrib = Somar("imposto/vTotTrib");
            if (totTrib > 0m) icmsTotal.Add(Campo("vTotTrib", totTrib));
            XElement total = new XElement(ns + "total", icmsTotal);
            // This reads imposto on every item, so each item is expected to have that element. The
            // IBS/CBS block is added when at least one item has IBSCBS.
            if (Itens.Any(i => i.Element(ns + "imposto").Element(ns + "IBSCBS") != null))
            {
                // State and municipal IBS are kept in variables because vIBS is their sum; for
                // example, 3.00 and 1.50 give 4.50. Presumed-credit fields are always written as
                // 0.
                decimal ibsUF = Somar("imposto/IBSCBS/gIBSCBS/gIBSUF/vIBSUF");
                decimal ibsMun = Somar("imposto/IBSCBS/gIBSCBS/gIBSMun/vIBSMun");
                total.Add(new XElement(ns + "IBSCBSTot",
                    Campo("vBCIBSCBS", Somar("imposto/IBSCBS/gIBSCBS/vBC")),
                    new XElement(ns + "gIBS", new XElement(ns + "gIBSUF",
                        Campo("vDif", Somar("imposto/IBSCBS/gIBSCBS/gIBSUF/gDif/vDif")),
                        Campo("vDevTrib", Somar("imposto/IBSCBS/gIBSCBS/gIBSUF/gDevTrib/vDevTrib")),
                        Campo("vIBSUF", ibsUF)),
                        new XElement(ns + "gIBSMun",
                        Campo("vDif", Somar("imposto/IBSCBS/gIBSCBS/gIBSMun/gDif/vDif")),
                        Campo("vDevTrib", Somar("imposto/IBSCBS/gIBSCBS/gIBSMun/gDevTrib/vDevTrib")),
                        Campo("vIBSMun", ibsMun)), Campo("vIBS", ibsUF + ibsMun),
                        Campo("vCredPres", 0m), Campo("vCredPresCondSus", 0m)),
                    new XElement(ns + "gCBS",
                        Campo("vDif", Somar("imposto/IBSCBS/gIBSCBS/gCBS/gDif/vDif")),
                        Campo("vDevTrib", Somar("imposto/IBSCBS/gIBSCBS/gCBS/gDevTrib/vDevTrib")),
                        Campo("vCBS", Somar("imposto/IBSCBS/gIBSCBS/gCBS/vCBS")), Campo("vCredPres", 0m),
                        Campo("vCredPresCondSus", 0m))));
            }
            // vNFTot repeats Total, so IBS and CBS amounts are not added to it.
            total.Add(Campo("vNFTot", Total));
            return total;
        }

        /// <summary>
        /// Sums campo over every child of the item's PIS or COFINS group, whatever that child's
        /// variant. An item without the group adds 0.
        /// </summary>
        private decimal SomarContribuicao(string grupo, string campo)
        {
            return Itens.Sum(i =>
            {
                var imposto = i.Element(DevolucaoXml.Ns + "imposto");
                var g = imposto.Element(DevolucaoXml.Ns + grupo);
                return g == null ? 0m : g.Elements().Sum(e => DevolucaoXml.Numero(e, campo));
            });
        }
    }
}
