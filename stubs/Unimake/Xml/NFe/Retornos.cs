// Stand-in for the request and answer classes of Unimake.Business.DFe.Xml.NFe (Unimake.DFe), written from the
// published NF-e 4.00 web-service layouts: nfeProc/protNFe/infProt, retEnviNFe, consSitNFe/retConsSitNFe,
// consStatServ/retConsStatServ, inutNFe/retInutNFe and distDFeInt/retDistDFeInt.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Unimake.Business.DFe.Servicos;

namespace Unimake.Business.DFe.Xml.NFe
{
    /// <summary>The note with its authorisation protocol (the file that is kept and distributed).</summary>
    [XmlRoot("nfeProc", Namespace = NS.NFe)]
    public class NfeProc : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("NFe")] public NFe NFe { get; set; }
        [XmlElement("protNFe")] public ProtNFe ProtNFe { get; set; }
    }

    [XmlRoot("protNFe", Namespace = NS.NFe)]
    public class ProtNFe : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infProt")] public InfProt InfProt { get; set; }
    }

    public class InfProt
    {
        [XmlAttribute("Id")] public string Id { get; set; }
        [XmlIgnore] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpAmb")] public int TpAmbField { get => (int)TpAmb; set => TpAmb = (TipoAmbiente)value; }
        [XmlElement("verAplic")] public string VerAplic { get; set; }
        [XmlElement("chNFe")] public string ChNFe { get; set; }
        internal DateTimeOffset? dhRecbto;
        [XmlIgnore] public DateTime DhRecbto { get => F.DT(dhRecbto); set => dhRecbto = F.DH(value); }
        [XmlElement("dhRecbto")] public string DhRecbtoField { get => F.DH(dhRecbto); set => dhRecbto = F.DH(value); }
        [XmlElement("nProt")] public string NProt { get; set; }
        [XmlElement("digVal")] public string DigVal { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
    }

    /// <summary>Answer to the authorisation of a lot (synchronous: carries the protocol of the note).</summary>
    [XmlRoot("retEnviNFe", Namespace = NS.NFe)]
    public class RetEnviNFe : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlIgnore] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpAmb")] public int TpAmbField { get => (int)TpAmb; set => TpAmb = (TipoAmbiente)value; }
        [XmlElement("verAplic")] public string VerAplic { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("cUF")] public int CUF { get; set; }
        internal DateTimeOffset? dhRecbto;
        [XmlElement("dhRecbto")] public string DhRecbtoField { get => F.DH(dhRecbto); set => dhRecbto = F.DH(value); }
        [XmlElement("protNFe")] public ProtNFe ProtNFe { get; set; }
    }

    /// <summary>Protocols of a processed lot.</summary>
    [XmlRoot("retConsReciNFe", Namespace = NS.NFe)]
    public class RetConsReciNFe : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("protNFe")] public List<ProtNFe> ProtNFe { get; set; } = new List<ProtNFe>();
    }

    [XmlRoot("consSitNFe", Namespace = NS.NFe)]
    public class ConsSitNFe : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlIgnore] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpAmb")] public int TpAmbField { get => (int)TpAmb; set => TpAmb = (TipoAmbiente)value; }
        [XmlElement("xServ")] public string XServ { get => "CONSULTAR"; set { } }
        [XmlElement("chNFe")] public string ChNFe { get; set; }
    }

    [XmlRoot("retConsSitNFe", Namespace = NS.NFe)]
    public class RetConsSitNFe : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlIgnore] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpAmb")] public int TpAmbField { get => (int)TpAmb; set => TpAmb = (TipoAmbiente)value; }
        [XmlElement("verAplic")] public string VerAplic { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("cUF")] public int CUF { get; set; }
        internal DateTimeOffset? dhRecbto;
        [XmlElement("dhRecbto")] public string DhRecbtoField { get => F.DH(dhRecbto); set => dhRecbto = F.DH(value); }
        [XmlElement("chNFe")] public string ChNFe { get; set; }
        [XmlElement("protNFe")] public ProtNFe ProtNFe { get; set; }
        [XmlElement("procEventoNFe")] public List<ProcEventoNFe> ProcEventoNFe { get; set; }
    }

    [XmlRoot("consStatServ", Namespace = NS.NFe)]
    public class ConsStatServ : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlIgnore] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpAmb")] public int TpAmbField { get => (int)TpAmb; set => TpAmb = (TipoAmbiente)value; }
        [XmlIgnore] public UFBrasil CUF { get; set; }
        [XmlElement("cUF")] public int CUFField { get => (int)CUF; set => CUF = (UFBrasil)value; }
        [XmlElement("xServ")] public string XServ { get => "STATUS"; set { } }
    }

    [XmlRoot("retConsStatServ", Namespace = NS.NFe)]
    public class RetConsStatServ : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlIgnore] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpAmb")] public int TpAmbField { get => (int)TpAmb; set => TpAmb = (TipoAmbiente)value; }
        [XmlElement("verAplic")] public string VerAplic { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("cUF")] public int CUF { get; set; }
        internal DateTimeOffset? dhRecbto;
        [XmlElement("dhRecbto")] public string DhRecbtoField { get => F.DH(dhRecbto); set => dhRecbto = F.DH(value); }
        [XmlElement("tMed")] public int TMed { get; set; }
    }

    [XmlRoot("inutNFe", Namespace = NS.NFe)]
    public class InutNFe : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infInut")] public InutNFeInfInut InfInut { get; set; }
        [XmlAnyElement("Signature", Namespace = NS.DS)] public XmlElement Signature { get; set; }
    }

    public class InutNFeInfInut
    {
        /// <summary>"ID" + cUF(2) + ano(2) + CNPJ(14) + mod(2) + serie(3) + nNFIni(9) + nNFFin(9).</summary>
        [XmlAttribute("Id")]
        public string Id
        {
            get => "ID" + ((int)CUF).ToString("00") + Ano + (CNPJ ?? "").PadLeft(14, '0') + ((int)Mod).ToString("00") +
                   Serie.ToString("000") + NNFIni.ToString("000000000") + NNFFin.ToString("000000000");
            set { }
        }
        [XmlIgnore] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpAmb")] public int TpAmbField { get => (int)TpAmb; set => TpAmb = (TipoAmbiente)value; }
        [XmlElement("xServ")] public string XServ { get => "INUTILIZAR"; set { } }
        [XmlIgnore] public UFBrasil CUF { get; set; }
        [XmlElement("cUF")] public int CUFField { get => (int)CUF; set => CUF = (UFBrasil)value; }
        [XmlElement("ano")] public string Ano { get; set; }
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlIgnore] public ModeloDFe Mod { get; set; }
        [XmlElement("mod")] public int ModField { get => (int)Mod; set => Mod = (ModeloDFe)value; }
        [XmlElement("serie")] public int Serie { get; set; }
        [XmlElement("nNFIni")] public int NNFIni { get; set; }
        [XmlElement("nNFFin")] public int NNFFin { get; set; }
        [XmlElement("xJust")] public string XJust { get; set; }
    }

    [XmlRoot("retInutNFe", Namespace = NS.NFe)]
    public class RetInutNFe : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infInut")] public RetInutNFeInfInut InfInut { get; set; }
    }

    public class RetInutNFeInfInut
    {
        [XmlAttribute("Id")] public string Id { get; set; }
        [XmlIgnore] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpAmb")] public int TpAmbField { get => (int)TpAmb; set => TpAmb = (TipoAmbiente)value; }
        [XmlElement("verAplic")] public string VerAplic { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("cUF")] public int CUF { get; set; }
        [XmlElement("ano")] public string Ano { get; set; }
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("mod")] public string Mod { get; set; }
        [XmlElement("serie")] public string Serie { get; set; }
        [XmlElement("nNFIni")] public string NNFIni { get; set; }
        [XmlElement("nNFFin")] public string NNFFin { get; set; }
        internal DateTimeOffset? dhRecbto;
        [XmlElement("dhRecbto")] public string DhRecbtoField { get => F.DH(dhRecbto); set => dhRecbto = F.DH(value); }
        [XmlElement("nProt")] public string NProt { get; set; }
    }

    [XmlRoot("distDFeInt", Namespace = NS.NFe)]
    public class DistDFeInt : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlIgnore] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpAmb")] public int TpAmbField { get => (int)TpAmb; set => TpAmb = (TipoAmbiente)value; }
        [XmlIgnore] public UFBrasil CUFAutor { get; set; }
        [XmlElement("cUFAutor")] public int CUFAutorField { get => (int)CUFAutor; set => CUFAutor = (UFBrasil)value; }
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("consChNFe")] public ConsChNFe ConsChNFe { get; set; }
    }

    public class ConsChNFe
    {
        [XmlElement("chNFe")] public string ChNFe { get; set; }
    }

    [XmlRoot("retDistDFeInt", Namespace = NS.NFe)]
    public class RetDistDFeInt : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlIgnore] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpAmb")] public int TpAmbField { get => (int)TpAmb; set => TpAmb = (TipoAmbiente)value; }
        [XmlElement("verAplic")] public string VerAplic { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        internal DateTimeOffset? dhResp;
        [XmlElement("dhResp")] public string DhRespField { get => F.DH(dhResp); set => dhResp = F.DH(value); }
        [XmlElement("ultNSU")] public string UltNSU { get; set; }
        [XmlElement("maxNSU")] public string MaxNSU { get; set; }
        [XmlElement("loteDistDFeInt")] public LoteDistDFeInt LoteDistDFeInt { get; set; }
    }

    public class LoteDistDFeInt
    {
        [XmlElement("docZip")] public List<DocZip> DocZip { get; set; } = new List<DocZip>();
    }

    /// <summary>One document, gzip-compressed and base64-encoded.</summary>
    public class DocZip
    {
        [XmlAttribute("NSU")] public string NSU { get; set; }
        [XmlAttribute("schema")] public string Schema { get; set; }
        [XmlText] public string Value { get; set; }
    }
}
