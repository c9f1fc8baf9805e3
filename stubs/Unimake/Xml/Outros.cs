// Stand-in for Unimake.Business.DFe.Xml.MDFe (infMunDescarga of the published MDF-e layout) and
// Unimake.Business.DFe.Xml.CCG (consGTIN/retConsGTIN of the published Cadastro Centralizado de GTIN layout).
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Unimake.Business.DFe.Xml.MDFe
{
    [XmlType(Namespace = NS.MDFe)]
    public class InfMunDescarga
    {
        [XmlElement("cMunDescarga")] public long CMunDescarga { get; set; }
        [XmlElement("xMunDescarga")] public string XMunDescarga { get; set; }
        [XmlElement("infNFe")] public List<InfMunDescargaInfNFe> InfNFe { get; set; } = new List<InfMunDescargaInfNFe>();
    }

    [XmlType(Namespace = NS.MDFe)]
    public class InfMunDescargaInfNFe
    {
        [XmlElement("chNFe")] public string ChNFe { get; set; }
    }
}

namespace Unimake.Business.DFe.Xml.CCG
{
    [XmlRoot("consGTIN", Namespace = NS.NFe)]
    public class ConsGTIN : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("GTIN")] public string GTIN { get; set; }
    }

    [XmlRoot("retConsGTIN", Namespace = NS.NFe)]
    public class RetConsGTIN : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("verAplic")] public string VerAplic { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        internal DateTimeOffset? dhResp;
        [XmlElement("dhResp")] public string DhRespField { get => F.DH(dhResp); set => dhResp = F.DH(value); }
        [XmlElement("GTIN")] public string GTIN { get; set; }
        [XmlElement("tpGTIN")] public string TpGTIN { get; set; }
        [XmlElement("xProd")] public string XProd { get; set; }
        [XmlElement("NCM")] public string NCM { get; set; }
        [XmlElement("CEST")] public List<string> CEST { get; set; } = new List<string>();
    }
}
