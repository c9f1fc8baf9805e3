// Stand-in for the tax groups of Unimake.Business.DFe.Xml.NFe (Unimake.DFe), written from the published
// NF-e 4.00 layout: imposto with the ICMS groups (CST and CSOSN), IPI, PIS, COFINS, the reform IBSCBS group
// and impostoDevol (desoneration fields are not modelled: the program refuses items that carry them).
// Each property is typed as the program assigns it; the "…Field" twins carry the text
// the layout writes, and optional elements are left out when empty.
using System.Xml;
using System.Xml.Serialization;
using Unimake.Business.DFe.Servicos;

namespace Unimake.Business.DFe.Xml.NFe
{
    public class Imposto
    {
        /// <summary>
        /// II, ISSQN, PISST, COFINSST and ICMSUFDest have no typed property here, unlike Unimake's
        /// Imposto, which models them; when read from XML they land in Outros as raw elements
        /// instead.
        /// </summary>
        [XmlIgnore] public double VTotTrib { get; set; }
        [XmlElement("vTotTrib")] public string VTotTribField { get => F.Vo(VTotTrib); set => VTotTrib = F.D(value); }
        [XmlElement("ICMS")] public ICMS ICMS { get; set; }
        [XmlElement("IPI")] public IPI IPI { get; set; }
        [XmlElement("PIS")] public PIS PIS { get; set; }
        [XmlElement("COFINS")] public COFINS COFINS { get; set; }
        [XmlElement("IBSCBS")] public IBSCBS IBSCBS { get; set; }
        /// <summary>Elements of the layout this stand-in does not model, kept as read.</summary>
        [XmlAnyElement] public XmlElement[] Outros { get; set; }
    }

    /// <summary>One of the ICMS groups (the layout's choice): set exactly one.</summary>
    public class ICMS
    {
        /// <summary>
        /// ICMSPart and ICMSST have no property here, unlike Unimake, which models both groups;
        /// ICMS has no catch-all member, so the serializer drops either element when reading.
        /// </summary>
        [XmlElement("ICMS00")] public ICMS00 ICMS00 { get; set; }
        [XmlElement("ICMS02")] public ICMS02 ICMS02 { get; set; }
        [XmlElement("ICMS10")] public ICMS10 ICMS10 { get; set; }
        [XmlElement("ICMS20")] public ICMS20 ICMS20 { get; set; }
        [XmlElement("ICMS30")] public ICMS30 ICMS30 { get; set; }
        [XmlElement("ICMS40")] public ICMS40 ICMS40 { get; set; }
        [XmlElement("ICMS51")] public ICMS51 ICMS51 { get; set; }
        [XmlElement("ICMS60")] public ICMS60 ICMS60 { get; set; }
        [XmlElement("ICMS61")] public ICMS61 ICMS61 { get; set; }
        [XmlElement("ICMS70")] public ICMS70 ICMS70 { get; set; }
        [XmlElement("ICMS90")] public ICMS90 ICMS90 { get; set; }
        [XmlElement("ICMSSN101")] public ICMSSN101 ICMSSN101 { get; set; }
        [XmlElement("ICMSSN102")] public ICMSSN102 ICMSSN102 { get; set; }
        [XmlElement("ICMSSN201")] public ICMSSN201 ICMSSN201 { get; set; }
        [XmlElement("ICMSSN202")] public ICMSSN202 ICMSSN202 { get; set; }
        [XmlElement("ICMSSN500")] public ICMSSN500 ICMSSN500 { get; set; }
        [XmlElement("ICMSSN900")] public ICMSSN900 ICMSSN900 { get; set; }
    }

    public class ICMS00
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public ModalidadeBaseCalculoICMS ModBC { get; set; }
        [XmlElement("modBC")] public int ModBCField { get => (int)ModBC; set => ModBC = (ModalidadeBaseCalculoICMS)value; }
        [XmlIgnore] public double VBC { get; set; }
        [XmlElement("vBC")] public string VBCField { get => F.V(VBC); set => VBC = F.D(value); }
        [XmlIgnore] public double PICMS { get; set; }
        [XmlElement("pICMS")] public string PICMSField { get => F.P(PICMS); set => PICMS = F.D(value); }
        [XmlIgnore] public double VICMS { get; set; }
        [XmlElement("vICMS")] public string VICMSField { get => F.V(VICMS); set => VICMS = F.D(value); }
        [XmlIgnore] public double PFCP { get; set; }
        [XmlElement("pFCP")] public string PFCPField { get => VFCP != 0 ? F.P(PFCP) : null; set => PFCP = F.D(value); }
        [XmlIgnore] public double VFCP { get; set; }
        [XmlElement("vFCP")] public string VFCPField { get => F.Vo(VFCP); set => VFCP = F.D(value); }
    }

    public class ICMS02
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public decimal QBCMono { get; set; }
        [XmlElement("qBCMono")] public string QBCMonoField { get => F.Qo(QBCMono); set => QBCMono = F.M(value); }
        [XmlIgnore] public double AdRemICMS { get; set; }
        [XmlElement("adRemICMS")] public string AdRemICMSField { get => F.P(AdRemICMS); set => AdRemICMS = F.D(value); }
        [XmlIgnore] public double VICMSMono { get; set; }
        [XmlElement("vICMSMono")] public string VICMSMonoField { get => F.V(VICMSMono); set => VICMSMono = F.D(value); }
    }

    public class ICMS10
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public ModalidadeBaseCalculoICMS ModBC { get; set; }
        [XmlElement("modBC")] public int ModBCField { get => (int)ModBC; set => ModBC = (ModalidadeBaseCalculoICMS)value; }
        [XmlIgnore] public double VBC { get; set; }
        [XmlElement("vBC")] public string VBCField { get => F.V(VBC); set => VBC = F.D(value); }
        [XmlIgnore] public double PICMS { get; set; }
        [XmlElement("pICMS")] public string PICMSField { get => F.P(PICMS); set => PICMS = F.D(value); }
        [XmlIgnore] public double VICMS { get; set; }
        [XmlElement("vICMS")] public string VICMSField { get => F.V(VICMS); set => VICMS = F.D(value); }
        [XmlIgnore] public double VBCFCP { get; set; }
        [XmlElement("vBCFCP")] public string VBCFCPField { get => VFCP != 0 ? F.V(VBCFCP) : null; set => VBCFCP = F.D(value); }
        [XmlIgnore] public double PFCP { get; set; }
        [XmlElement("pFCP")] public string PFCPField { get => VFCP != 0 ? F.P(PFCP) : null; set => PFCP = F.D(value); }
        [XmlIgnore] public double VFCP { get; set; }
        [XmlElement("vFCP")] public string VFCPField { get => F.Vo(VFCP); set => VFCP = F.D(value); }
        [XmlIgnore] public ModalidadeBaseCalculoICMSST ModBCST { get; set; }
        [XmlElement("modBCST")] public int ModBCSTField { get => (int)ModBCST; set => ModBCST = (ModalidadeBaseCalculoICMSST)value; }
        [XmlIgnore] public double PMVAST { get; set; }
        [XmlElement("pMVAST")] public string PMVASTField { get => F.Po(PMVAST); set => PMVAST = F.D(value); }
        [XmlIgnore] public double PRedBCST { get; set; }
        [XmlElement("pRedBCST")] public string PRedBCSTField { get => F.Po(PRedBCST); set => PRedBCST = F.D(value); }
        [XmlIgnore] public double VBCST { get; set; }
        [XmlElement("vBCST")] public string VBCSTField { get => F.V(VBCST); set => VBCST = F.D(value); }
        [XmlIgnore] public double PICMSST { get; set; }
        [XmlElement("pICMSST")] public string PICMSSTField { get => F.P(PICMSST); set => PICMSST = F.D(value); }
        [XmlIgnore] public double VICMSST { get; set; }
        [XmlElement("vICMSST")] public string VICMSSTField { get => F.V(VICMSST); set => VICMSST = F.D(value); }
        [XmlIgnore] public double VBCFCPST { get; set; }
        [XmlElement("vBCFCPST")] public string VBCFCPSTField { get => VFCPST != 0 ? F.V(VBCFCPST) : null; set => VBCFCPST = F.D(value); }
        [XmlIgnore] public double PFCPST { get; set; }
        [XmlElement("pFCPST")] public string PFCPSTField { get => VFCPST != 0 ? F.P(PFCPST) : null; set => PFCPST = F.D(value); }
        [XmlIgnore] public double VFCPST { get; set; }
        [XmlElement("vFCPST")] public string VFCPSTField { get => F.Vo(VFCPST); set => VFCPST = F.D(value); }
    }

    public class ICMS20
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public ModalidadeBaseCalculoICMS ModBC { get; set; }
        [XmlElement("modBC")] public int ModBCField { get => (int)ModBC; set => ModBC = (ModalidadeBaseCalculoICMS)value; }
        [XmlIgnore] public double PRedBC { get; set; }
        [XmlElement("pRedBC")] public string PRedBCField { get => F.P(PRedBC); set => PRedBC = F.D(value); }
        [XmlIgnore] public double VBC { get; set; }
        [XmlElement("vBC")] public string VBCField { get => F.V(VBC); set => VBC = F.D(value); }
        [XmlIgnore] public double PICMS { get; set; }
        [XmlElement("pICMS")] public string PICMSField { get => F.P(PICMS); set => PICMS = F.D(value); }
        [XmlIgnore] public double VICMS { get; set; }
        [XmlElement("vICMS")] public string VICMSField { get => F.V(VICMS); set => VICMS = F.D(value); }
        [XmlIgnore] public double VBCFCP { get; set; }
        [XmlElement("vBCFCP")] public string VBCFCPField { get => VFCP != 0 ? F.V(VBCFCP) : null; set => VBCFCP = F.D(value); }
        [XmlIgnore] public double PFCP { get; set; }
        [XmlElement("pFCP")] public string PFCPField { get => VFCP != 0 ? F.P(PFCP) : null; set => PFCP = F.D(value); }
        [XmlIgnore] public double VFCP { get; set; }
        [XmlElement("vFCP")] public string VFCPField { get => F.Vo(VFCP); set => VFCP = F.D(value); }
    }

    public class ICMS30
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public ModalidadeBaseCalculoICMSST ModBCST { get; set; }
        [XmlElement("modBCST")] public int ModBCSTField { get => (int)ModBCST; set => ModBCST = (ModalidadeBaseCalculoICMSST)value; }
        [XmlIgnore] public double PMVAST { get; set; }
        [XmlElement("pMVAST")] public string PMVASTField { get => F.Po(PMVAST); set => PMVAST = F.D(value); }
        [XmlIgnore] public double PRedBCST { get; set; }
        [XmlElement("pRedBCST")] public string PRedBCSTField { get => F.Po(PRedBCST); set => PRedBCST = F.D(value); }
        [XmlIgnore] public double VBCST { get; set; }
        [XmlElement("vBCST")] public string VBCSTField { get => F.V(VBCST); set => VBCST = F.D(value); }
        [XmlIgnore] public double PICMSST { get; set; }
        [XmlElement("pICMSST")] public string PICMSSTField { get => F.P(PICMSST); set => PICMSST = F.D(value); }
        [XmlIgnore] public double VICMSST { get; set; }
        [XmlElement("vICMSST")] public string VICMSSTField { get => F.V(VICMSST); set => VICMSST = F.D(value); }
        [XmlIgnore] public double VBCFCPST { get; set; }
        [XmlElement("vBCFCPST")] public string VBCFCPSTField { get => VFCPST != 0 ? F.V(VBCFCPST) : null; set => VBCFCPST = F.D(value); }
        [XmlIgnore] public double PFCPST { get; set; }
        [XmlElement("pFCPST")] public string PFCPSTField { get => VFCPST != 0 ? F.P(PFCPST) : null; set => PFCPST = F.D(value); }
        [XmlIgnore] public double VFCPST { get; set; }
        [XmlElement("vFCPST")] public string VFCPSTField { get => F.Vo(VFCPST); set => VFCPST = F.D(value); }
    }

    public class ICMS40
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CST")] public string CST { get; set; }
    }

    public class ICMS51
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public ModalidadeBaseCalculoICMS ModBC { get; set; }
        [XmlElement("modBC")] public string ModBCField { get => Proprio ? ((int)ModBC).ToString() : null; set => ModBC = (ModalidadeBaseCalculoICMS)F.I(value); }
        [XmlIgnore] public double PRedBC { get; set; }
        [XmlElement("pRedBC")] public string PRedBCField { get => F.Po(PRedBC); set => PRedBC = F.D(value); }
        [XmlElement("cBenefRBC")] public string CBenefRBC { get; set; }
        [XmlIgnore] public double VBC { get; set; }
        [XmlElement("vBC")] public string VBCField { get => F.Vo(VBC); set => VBC = F.D(value); }
        [XmlIgnore] public double PICMS { get; set; }
        [XmlElement("pICMS")] public string PICMSField { get => F.Po(PICMS); set => PICMS = F.D(value); }
        [XmlIgnore] public double VICMSOp { get; set; }
        [XmlElement("vICMSOp")] public string VICMSOpField { get => F.Vo(VICMSOp); set => VICMSOp = F.D(value); }
        [XmlIgnore] public double PDif { get; set; }
        [XmlElement("pDif")] public string PDifField { get => F.Po(PDif); set => PDif = F.D(value); }
        [XmlIgnore] public double VICMSDif { get; set; }
        [XmlElement("vICMSDif")] public string VICMSDifField { get => F.Vo(VICMSDif); set => VICMSDif = F.D(value); }
        [XmlIgnore] public double VICMS { get; set; }
        [XmlElement("vICMS")] public string VICMSField { get => F.Vo(VICMS); set => VICMS = F.D(value); }
        [XmlIgnore] public double VBCFCP { get; set; }
        [XmlElement("vBCFCP")] public string VBCFCPField { get => VFCP != 0 ? F.V(VBCFCP) : null; set => VBCFCP = F.D(value); }
        [XmlIgnore] public double PFCP { get; set; }
        [XmlElement("pFCP")] public string PFCPField { get => VFCP != 0 ? F.P(PFCP) : null; set => PFCP = F.D(value); }
        [XmlIgnore] public double VFCP { get; set; }
        [XmlElement("vFCP")] public string VFCPField { get => F.Vo(VFCP); set => VFCP = F.D(value); }
        [XmlIgnore] public double PFCPDif { get; set; }
        [XmlElement("pFCPDif")] public string PFCPDifField { get => F.Po(PFCPDif); set => PFCPDif = F.D(value); }
        [XmlIgnore] public double VFCPDif { get; set; }
        [XmlElement("vFCPDif")] public string VFCPDifField { get => F.Vo(VFCPDif); set => VFCPDif = F.D(value); }
        [XmlIgnore] public double VFCPEfet { get; set; }
        [XmlElement("vFCPEfet")] public string VFCPEfetField { get => F.Vo(VFCPEfet); set => VFCPEfet = F.D(value); }
        internal bool Proprio => VBC != 0 || PICMS != 0 || VICMS != 0;
    }

    public class ICMS60
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public double VBCSTRet { get; set; }
        [XmlElement("vBCSTRet")] public string VBCSTRetField { get => TemRetido ? F.V(VBCSTRet) : null; set => VBCSTRet = F.D(value); }
        [XmlIgnore] public double PST { get; set; }
        [XmlElement("pST")] public string PSTField { get => TemRetido ? F.P(PST) : null; set => PST = F.D(value); }
        [XmlIgnore] public double VICMSSubstituto { get; set; }
        [XmlElement("vICMSSubstituto")] public string VICMSSubstitutoField { get => TemRetido ? F.V(VICMSSubstituto) : null; set => VICMSSubstituto = F.D(value); }
        [XmlIgnore] public double VICMSSTRet { get; set; }
        [XmlElement("vICMSSTRet")] public string VICMSSTRetField { get => TemRetido ? F.V(VICMSSTRet) : null; set => VICMSSTRet = F.D(value); }
        [XmlIgnore] public double VBCFCPSTRet { get; set; }
        [XmlElement("vBCFCPSTRet")] public string VBCFCPSTRetField { get => VFCPSTRet != 0 ? F.V(VBCFCPSTRet) : null; set => VBCFCPSTRet = F.D(value); }
        [XmlIgnore] public double PFCPSTRet { get; set; }
        [XmlElement("pFCPSTRet")] public string PFCPSTRetField { get => VFCPSTRet != 0 ? F.P(PFCPSTRet) : null; set => PFCPSTRet = F.D(value); }
        [XmlIgnore] public double VFCPSTRet { get; set; }
        [XmlElement("vFCPSTRet")] public string VFCPSTRetField { get => F.Vo(VFCPSTRet); set => VFCPSTRet = F.D(value); }
        [XmlIgnore] public double PRedBCEfet { get; set; }
        [XmlElement("pRedBCEfet")] public string PRedBCEfetField { get => VICMSEfet != 0 ? F.P(PRedBCEfet) : null; set => PRedBCEfet = F.D(value); }
        [XmlIgnore] public double VBCEfet { get; set; }
        [XmlElement("vBCEfet")] public string VBCEfetField { get => VICMSEfet != 0 ? F.V(VBCEfet) : null; set => VBCEfet = F.D(value); }
        [XmlIgnore] public double PICMSEfet { get; set; }
        [XmlElement("pICMSEfet")] public string PICMSEfetField { get => VICMSEfet != 0 ? F.P(PICMSEfet) : null; set => PICMSEfet = F.D(value); }
        [XmlIgnore] public double VICMSEfet { get; set; }
        [XmlElement("vICMSEfet")] public string VICMSEfetField { get => F.Vo(VICMSEfet); set => VICMSEfet = F.D(value); }
        internal bool TemRetido => VBCSTRet != 0 || PST != 0 || VICMSSubstituto != 0 || VICMSSTRet != 0;
    }

    public class ICMS61
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public decimal QBCMonoRet { get; set; }
        [XmlElement("qBCMonoRet")] public string QBCMonoRetField { get => F.Qo(QBCMonoRet); set => QBCMonoRet = F.M(value); }
        [XmlIgnore] public double AdRemICMSRet { get; set; }
        [XmlElement("adRemICMSRet")] public string AdRemICMSRetField { get => F.P(AdRemICMSRet); set => AdRemICMSRet = F.D(value); }
        [XmlIgnore] public double VICMSMonoRet { get; set; }
        [XmlElement("vICMSMonoRet")] public string VICMSMonoRetField { get => F.V(VICMSMonoRet); set => VICMSMonoRet = F.D(value); }
    }

    public class ICMS70
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public ModalidadeBaseCalculoICMS ModBC { get; set; }
        [XmlElement("modBC")] public int ModBCField { get => (int)ModBC; set => ModBC = (ModalidadeBaseCalculoICMS)value; }
        [XmlIgnore] public double PRedBC { get; set; }
        [XmlElement("pRedBC")] public string PRedBCField { get => F.P(PRedBC); set => PRedBC = F.D(value); }
        [XmlIgnore] public double VBC { get; set; }
        [XmlElement("vBC")] public string VBCField { get => F.V(VBC); set => VBC = F.D(value); }
        [XmlIgnore] public double PICMS { get; set; }
        [XmlElement("pICMS")] public string PICMSField { get => F.P(PICMS); set => PICMS = F.D(value); }
        [XmlIgnore] public double VICMS { get; set; }
        [XmlElement("vICMS")] public string VICMSField { get => F.V(VICMS); set => VICMS = F.D(value); }
        [XmlIgnore] public double VBCFCP { get; set; }
        [XmlElement("vBCFCP")] public string VBCFCPField { get => VFCP != 0 ? F.V(VBCFCP) : null; set => VBCFCP = F.D(value); }
        [XmlIgnore] public double PFCP { get; set; }
        [XmlElement("pFCP")] public string PFCPField { get => VFCP != 0 ? F.P(PFCP) : null; set => PFCP = F.D(value); }
        [XmlIgnore] public double VFCP { get; set; }
        [XmlElement("vFCP")] public string VFCPField { get => F.Vo(VFCP); set => VFCP = F.D(value); }
        [XmlIgnore] public ModalidadeBaseCalculoICMSST ModBCST { get; set; }
        [XmlElement("modBCST")] public int ModBCSTField { get => (int)ModBCST; set => ModBCST = (ModalidadeBaseCalculoICMSST)value; }
        [XmlIgnore] public double PMVAST { get; set; }
        [XmlElement("pMVAST")] public string PMVASTField { get => F.Po(PMVAST); set => PMVAST = F.D(value); }
        [XmlIgnore] public double PRedBCST { get; set; }
        [XmlElement("pRedBCST")] public string PRedBCSTField { get => F.Po(PRedBCST); set => PRedBCST = F.D(value); }
        [XmlIgnore] public double VBCST { get; set; }
        [XmlElement("vBCST")] public string VBCSTField { get => F.V(VBCST); set => VBCST = F.D(value); }
        [XmlIgnore] public double PICMSST { get; set; }
        [XmlElement("pICMSST")] public string PICMSSTField { get => F.P(PICMSST); set => PICMSST = F.D(value); }
        [XmlIgnore] public double VICMSST { get; set; }
        [XmlElement("vICMSST")] public string VICMSSTField { get => F.V(VICMSST); set => VICMSST = F.D(value); }
        [XmlIgnore] public double VBCFCPST { get; set; }
        [XmlElement("vBCFCPST")] public string VBCFCPSTField { get => VFCPST != 0 ? F.V(VBCFCPST) : null; set => VBCFCPST = F.D(value); }
        [XmlIgnore] public double PFCPST { get; set; }
        [XmlElement("pFCPST")] public string PFCPSTField { get => VFCPST != 0 ? F.P(PFCPST) : null; set => PFCPST = F.D(value); }
        [XmlIgnore] public double VFCPST { get; set; }
        [XmlElement("vFCPST")] public string VFCPSTField { get => F.Vo(VFCPST); set => VFCPST = F.D(value); }
    }

    public class ICMS90
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public ModalidadeBaseCalculoICMS ModBC { get; set; }
        [XmlElement("modBC")] public string ModBCField { get => Proprio ? ((int)ModBC).ToString() : null; set => ModBC = (ModalidadeBaseCalculoICMS)F.I(value); }
        [XmlIgnore] public double VBC { get; set; }
        [XmlElement("vBC")] public string VBCField { get => Proprio ? F.V(VBC) : null; set => VBC = F.D(value); }
        [XmlIgnore] public double PRedBC { get; set; }
        [XmlElement("pRedBC")] public string PRedBCField { get => F.Po(PRedBC); set => PRedBC = F.D(value); }
        [XmlIgnore] public double PICMS { get; set; }
        [XmlElement("pICMS")] public string PICMSField { get => Proprio ? F.P(PICMS) : null; set => PICMS = F.D(value); }
        [XmlIgnore] public double VICMS { get; set; }
        [XmlElement("vICMS")] public string VICMSField { get => Proprio ? F.V(VICMS) : null; set => VICMS = F.D(value); }
        [XmlIgnore] public double VBCFCP { get; set; }
        [XmlElement("vBCFCP")] public string VBCFCPField { get => VFCP != 0 ? F.V(VBCFCP) : null; set => VBCFCP = F.D(value); }
        [XmlIgnore] public double PFCP { get; set; }
        [XmlElement("pFCP")] public string PFCPField { get => VFCP != 0 ? F.P(PFCP) : null; set => PFCP = F.D(value); }
        [XmlIgnore] public double VFCP { get; set; }
        [XmlElement("vFCP")] public string VFCPField { get => F.Vo(VFCP); set => VFCP = F.D(value); }
        [XmlIgnore] public ModalidadeBaseCalculoICMSST ModBCST { get; set; }
        [XmlElement("modBCST")] public string ModBCSTField { get => TemST ? ((int)ModBCST).ToString() : null; set => ModBCST = (ModalidadeBaseCalculoICMSST)F.I(value); }
        [XmlIgnore] public double PMVAST { get; set; }
        [XmlElement("pMVAST")] public string PMVASTField { get => F.Po(PMVAST); set => PMVAST = F.D(value); }
        [XmlIgnore] public double PRedBCST { get; set; }
        [XmlElement("pRedBCST")] public string PRedBCSTField { get => F.Po(PRedBCST); set => PRedBCST = F.D(value); }
        [XmlIgnore] public double VBCST { get; set; }
        [XmlElement("vBCST")] public string VBCSTField { get => TemST ? F.V(VBCST) : null; set => VBCST = F.D(value); }
        [XmlIgnore] public double PICMSST { get; set; }
        [XmlElement("pICMSST")] public string PICMSSTField { get => TemST ? F.P(PICMSST) : null; set => PICMSST = F.D(value); }
        [XmlIgnore] public double VICMSST { get; set; }
        [XmlElement("vICMSST")] public string VICMSSTField { get => TemST ? F.V(VICMSST) : null; set => VICMSST = F.D(value); }
        [XmlIgnore] public double VBCFCPST { get; set; }
        [XmlElement("vBCFCPST")] public string VBCFCPSTField { get => VFCPST != 0 ? F.V(VBCFCPST) : null; set => VBCFCPST = F.D(value); }
        [XmlIgnore] public double PFCPST { get; set; }
        [XmlElement("pFCPST")] public string PFCPSTField { get => VFCPST != 0 ? F.P(PFCPST) : null; set => PFCPST = F.D(value); }
        [XmlIgnore] public double VFCPST { get; set; }
        [XmlElement("vFCPST")] public string VFCPSTField { get => F.Vo(VFCPST); set => VFCPST = F.D(value); }
        internal bool Proprio => VBC != 0 || PICMS != 0 || VICMS != 0;
        internal bool TemST => VBCST != 0 || PICMSST != 0 || VICMSST != 0;
    }

    public class ICMSSN101
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CSOSN")] public string CSOSN { get; set; }
        [XmlIgnore] public double PCredSN { get; set; }
        [XmlElement("pCredSN")] public string PCredSNField { get => F.P(PCredSN); set => PCredSN = F.D(value); }
        [XmlIgnore] public double VCredICMSSN { get; set; }
        [XmlElement("vCredICMSSN")] public string VCredICMSSNField { get => F.V(VCredICMSSN); set => VCredICMSSN = F.D(value); }
    }

    public class ICMSSN102
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CSOSN")] public string CSOSN { get; set; }
    }

    public class ICMSSN201
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CSOSN")] public string CSOSN { get; set; }
        [XmlIgnore] public ModalidadeBaseCalculoICMSST ModBCST { get; set; }
        [XmlElement("modBCST")] public int ModBCSTField { get => (int)ModBCST; set => ModBCST = (ModalidadeBaseCalculoICMSST)value; }
        [XmlIgnore] public double PMVAST { get; set; }
        [XmlElement("pMVAST")] public string PMVASTField { get => F.Po(PMVAST); set => PMVAST = F.D(value); }
        [XmlIgnore] public double PRedBCST { get; set; }
        [XmlElement("pRedBCST")] public string PRedBCSTField { get => F.Po(PRedBCST); set => PRedBCST = F.D(value); }
        [XmlIgnore] public double VBCST { get; set; }
        [XmlElement("vBCST")] public string VBCSTField { get => F.V(VBCST); set => VBCST = F.D(value); }
        [XmlIgnore] public double PICMSST { get; set; }
        [XmlElement("pICMSST")] public string PICMSSTField { get => F.P(PICMSST); set => PICMSST = F.D(value); }
        [XmlIgnore] public double VICMSST { get; set; }
        [XmlElement("vICMSST")] public string VICMSSTField { get => F.V(VICMSST); set => VICMSST = F.D(value); }
        [XmlIgnore] public double VBCFCPST { get; set; }
        [XmlElement("vBCFCPST")] public string VBCFCPSTField { get => VFCPST != 0 ? F.V(VBCFCPST) : null; set => VBCFCPST = F.D(value); }
        [XmlIgnore] public double PFCPST { get; set; }
        [XmlElement("pFCPST")] public string PFCPSTField { get => VFCPST != 0 ? F.P(PFCPST) : null; set => PFCPST = F.D(value); }
        [XmlIgnore] public double VFCPST { get; set; }
        [XmlElement("vFCPST")] public string VFCPSTField { get => F.Vo(VFCPST); set => VFCPST = F.D(value); }
        [XmlIgnore] public double PCredSN { get; set; }
        [XmlElement("pCredSN")] public string PCredSNField { get => F.P(PCredSN); set => PCredSN = F.D(value); }
        [XmlIgnore] public double VCredICMSSN { get; set; }
        [XmlElement("vCredICMSSN")] public string VCredICMSSNField { get => F.V(VCredICMSSN); set => VCredICMSSN = F.D(value); }
    }

    public class ICMSSN202
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CSOSN")] public string CSOSN { get; set; }
        [XmlIgnore] public ModalidadeBaseCalculoICMSST ModBCST { get; set; }
        [XmlElement("modBCST")] public int ModBCSTField { get => (int)ModBCST; set => ModBCST = (ModalidadeBaseCalculoICMSST)value; }
        [XmlIgnore] public double PMVAST { get; set; }
        [XmlElement("pMVAST")] public string PMVASTField { get => F.Po(PMVAST); set => PMVAST = F.D(value); }
        [XmlIgnore] public double PRedBCST { get; set; }
        [XmlElement("pRedBCST")] public string PRedBCSTField { get => F.Po(PRedBCST); set => PRedBCST = F.D(value); }
        [XmlIgnore] public double VBCST { get; set; }
        [XmlElement("vBCST")] public string VBCSTField { get => F.V(VBCST); set => VBCST = F.D(value); }
        [XmlIgnore] public double PICMSST { get; set; }
        [XmlElement("pICMSST")] public string PICMSSTField { get => F.P(PICMSST); set => PICMSST = F.D(value); }
        [XmlIgnore] public double VICMSST { get; set; }
        [XmlElement("vICMSST")] public string VICMSSTField { get => F.V(VICMSST); set => VICMSST = F.D(value); }
        [XmlIgnore] public double VBCFCPST { get; set; }
        [XmlElement("vBCFCPST")] public string VBCFCPSTField { get => VFCPST != 0 ? F.V(VBCFCPST) : null; set => VBCFCPST = F.D(value); }
        [XmlIgnore] public double PFCPST { get; set; }
        [XmlElement("pFCPST")] public string PFCPSTField { get => VFCPST != 0 ? F.P(PFCPST) : null; set => PFCPST = F.D(value); }
        [XmlIgnore] public double VFCPST { get; set; }
        [XmlElement("vFCPST")] public string VFCPSTField { get => F.Vo(VFCPST); set => VFCPST = F.D(value); }
    }

    public class ICMSSN500
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CSOSN")] public string CSOSN { get; set; }
        [XmlIgnore] public double VBCSTRet { get; set; }
        [XmlElement("vBCSTRet")] public string VBCSTRetField { get => TemRetido ? F.V(VBCSTRet) : null; set => VBCSTRet = F.D(value); }
        [XmlIgnore] public double PST { get; set; }
        [XmlElement("pST")] public string PSTField { get => TemRetido ? F.P(PST) : null; set => PST = F.D(value); }
        [XmlIgnore] public double VICMSSubstituto { get; set; }
        [XmlElement("vICMSSubstituto")] public string VICMSSubstitutoField { get => TemRetido ? F.V(VICMSSubstituto) : null; set => VICMSSubstituto = F.D(value); }
        [XmlIgnore] public double VICMSSTRet { get; set; }
        [XmlElement("vICMSSTRet")] public string VICMSSTRetField { get => TemRetido ? F.V(VICMSSTRet) : null; set => VICMSSTRet = F.D(value); }
        [XmlIgnore] public double VBCFCPSTRet { get; set; }
        [XmlElement("vBCFCPSTRet")] public string VBCFCPSTRetField { get => VFCPSTRet != 0 ? F.V(VBCFCPSTRet) : null; set => VBCFCPSTRet = F.D(value); }
        [XmlIgnore] public double PFCPSTRet { get; set; }
        [XmlElement("pFCPSTRet")] public string PFCPSTRetField { get => VFCPSTRet != 0 ? F.P(PFCPSTRet) : null; set => PFCPSTRet = F.D(value); }
        [XmlIgnore] public double VFCPSTRet { get; set; }
        [XmlElement("vFCPSTRet")] public string VFCPSTRetField { get => F.Vo(VFCPSTRet); set => VFCPSTRet = F.D(value); }
        [XmlIgnore] public double PRedBCEfet { get; set; }
        [XmlElement("pRedBCEfet")] public string PRedBCEfetField { get => VICMSEfet != 0 ? F.P(PRedBCEfet) : null; set => PRedBCEfet = F.D(value); }
        [XmlIgnore] public double VBCEfet { get; set; }
        [XmlElement("vBCEfet")] public string VBCEfetField { get => VICMSEfet != 0 ? F.V(VBCEfet) : null; set => VBCEfet = F.D(value); }
        [XmlIgnore] public double PICMSEfet { get; set; }
        [XmlElement("pICMSEfet")] public string PICMSEfetField { get => VICMSEfet != 0 ? F.P(PICMSEfet) : null; set => PICMSEfet = F.D(value); }
        [XmlIgnore] public double VICMSEfet { get; set; }
        [XmlElement("vICMSEfet")] public string VICMSEfetField { get => F.Vo(VICMSEfet); set => VICMSEfet = F.D(value); }
        internal bool TemRetido => VBCSTRet != 0 || PST != 0 || VICMSSubstituto != 0 || VICMSSTRet != 0;
    }

    public class ICMSSN900
    {
        [XmlIgnore] public OrigemMercadoria Orig { get; set; }
        [XmlElement("orig")] public int OrigField { get => (int)Orig; set => Orig = (OrigemMercadoria)value; }
        [XmlElement("CSOSN")] public string CSOSN { get; set; }
        [XmlIgnore] public ModalidadeBaseCalculoICMS ModBC { get; set; }
        [XmlElement("modBC")] public string ModBCField { get => Proprio ? ((int)ModBC).ToString() : null; set => ModBC = (ModalidadeBaseCalculoICMS)F.I(value); }
        [XmlIgnore] public double VBC { get; set; }
        [XmlElement("vBC")] public string VBCField { get => Proprio ? F.V(VBC) : null; set => VBC = F.D(value); }
        [XmlIgnore] public double PRedBC { get; set; }
        [XmlElement("pRedBC")] public string PRedBCField { get => F.Po(PRedBC); set => PRedBC = F.D(value); }
        [XmlIgnore] public double PICMS { get; set; }
        [XmlElement("pICMS")] public string PICMSField { get => Proprio ? F.P(PICMS) : null; set => PICMS = F.D(value); }
        [XmlIgnore] public double VICMS { get; set; }
        [XmlElement("vICMS")] public string VICMSField { get => Proprio ? F.V(VICMS) : null; set => VICMS = F.D(value); }
        [XmlIgnore] public ModalidadeBaseCalculoICMSST ModBCST { get; set; }
        [XmlElement("modBCST")] public string ModBCSTField { get => TemST ? ((int)ModBCST).ToString() : null; set => ModBCST = (ModalidadeBaseCalculoICMSST)F.I(value); }
        [XmlIgnore] public double PMVAST { get; set; }
        [XmlElement("pMVAST")] public string PMVASTField { get => F.Po(PMVAST); set => PMVAST = F.D(value); }
        [XmlIgnore] public double PRedBCST { get; set; }
        [XmlElement("pRedBCST")] public string PRedBCSTField { get => F.Po(PRedBCST); set => PRedBCST = F.D(value); }
        [XmlIgnore] public double VBCST { get; set; }
        [XmlElement("vBCST")] public string VBCSTField { get => TemST ? F.V(VBCST) : null; set => VBCST = F.D(value); }
        [XmlIgnore] public double PICMSST { get; set; }
        [XmlElement("pICMSST")] public string PICMSSTField { get => TemST ? F.P(PICMSST) : null; set => PICMSST = F.D(value); }
        [XmlIgnore] public double VICMSST { get; set; }
        [XmlElement("vICMSST")] public string VICMSSTField { get => TemST ? F.V(VICMSST) : null; set => VICMSST = F.D(value); }
        [XmlIgnore] public double VBCFCPST { get; set; }
        [XmlElement("vBCFCPST")] public string VBCFCPSTField { get => VFCPST != 0 ? F.V(VBCFCPST) : null; set => VBCFCPST = F.D(value); }
        [XmlIgnore] public double PFCPST { get; set; }
        [XmlElement("pFCPST")] public string PFCPSTField { get => VFCPST != 0 ? F.P(PFCPST) : null; set => PFCPST = F.D(value); }
        [XmlIgnore] public double VFCPST { get; set; }
        [XmlElement("vFCPST")] public string VFCPSTField { get => F.Vo(VFCPST); set => VFCPST = F.D(value); }
        [XmlIgnore] public double PCredSN { get; set; }
        [XmlElement("pCredSN")] public string PCredSNField { get => VCredICMSSN != 0 ? F.P(PCredSN) : null; set => PCredSN = F.D(value); }
        [XmlIgnore] public double VCredICMSSN { get; set; }
        [XmlElement("vCredICMSSN")] public string VCredICMSSNField { get => F.Vo(VCredICMSSN); set => VCredICMSSN = F.D(value); }
        internal bool Proprio => VBC != 0 || PICMS != 0 || VICMS != 0;
        internal bool TemST => VBCST != 0 || PICMSST != 0 || VICMSST != 0;
    }
    public class IPI
    {
        [XmlElement("CNPJProd")] public string CNPJProd { get; set; }
        [XmlElement("cSelo")] public string CSelo { get; set; }
        [XmlElement("qSelo")] public string QSelo { get; set; }
        [XmlElement("cEnq")] public string CEnq { get; set; }
        [XmlElement("IPITrib")] public IPITrib IPITrib { get; set; }
        [XmlElement("IPINT")] public IPINT IPINT { get; set; }
    }

    public class IPITrib
    {
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public double VBC { get; set; }
        [XmlElement("vBC")] public string VBCField { get => QUnid == 0 ? F.V(VBC) : null; set => VBC = F.D(value); }
        [XmlIgnore] public double PIPI { get; set; }
        [XmlElement("pIPI")] public string PIPIField { get => QUnid == 0 ? F.P(PIPI) : null; set => PIPI = F.D(value); }
        [XmlIgnore] public decimal QUnid { get; set; }
        [XmlElement("qUnid")] public string QUnidField { get => F.Qo(QUnid); set => QUnid = F.M(value); }
        [XmlIgnore] public double VUnid { get; set; }
        [XmlElement("vUnid")] public string VUnidField { get => QUnid != 0 ? F.P(VUnid) : null; set => VUnid = F.D(value); }
        [XmlIgnore] public double VIPI { get; set; }
        [XmlElement("vIPI")] public string VIPIField { get => F.V(VIPI); set => VIPI = F.D(value); }
    }

    public class IPINT
    {
        [XmlElement("CST")] public string CST { get; set; }
    }

    public class PIS
    {
        [XmlElement("PISAliq")] public PISAliq PISAliq { get; set; }
        [XmlElement("PISQtde")] public PISQtde PISQtde { get; set; }
        [XmlElement("PISNT")] public PISNT PISNT { get; set; }
        [XmlElement("PISOutr")] public PISOutr PISOutr { get; set; }
    }

    public class PISAliq
    {
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public double VBC { get; set; }
        [XmlElement("vBC")] public string VBCField { get => F.V(VBC); set => VBC = F.D(value); }
        [XmlIgnore] public double PPIS { get; set; }
        [XmlElement("pPIS")] public string PPISField { get => F.P(PPIS); set => PPIS = F.D(value); }
        [XmlIgnore] public double VPIS { get; set; }
        [XmlElement("vPIS")] public string VPISField { get => F.V(VPIS); set => VPIS = F.D(value); }
    }

    public class PISQtde
    {
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public decimal QBCProd { get; set; }
        [XmlElement("qBCProd")] public string QBCProdField { get => F.Q(QBCProd); set => QBCProd = F.M(value); }
        [XmlIgnore] public double VAliqProd { get; set; }
        [XmlElement("vAliqProd")] public string VAliqProdField { get => F.P(VAliqProd); set => VAliqProd = F.D(value); }
        [XmlIgnore] public double VPIS { get; set; }
        [XmlElement("vPIS")] public string VPISField { get => F.V(VPIS); set => VPIS = F.D(value); }
    }

    public class PISNT
    {
        [XmlElement("CST")] public string CST { get; set; }
    }

    public class PISOutr
    {
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public double VBC { get; set; }
        [XmlElement("vBC")] public string VBCField { get => QBCProd == 0 ? F.V(VBC) : null; set => VBC = F.D(value); }
        [XmlIgnore] public double PPIS { get; set; }
        [XmlElement("pPIS")] public string PPISField { get => QBCProd == 0 ? F.P(PPIS) : null; set => PPIS = F.D(value); }
        [XmlIgnore] public decimal QBCProd { get; set; }
        [XmlElement("qBCProd")] public string QBCProdField { get => F.Qo(QBCProd); set => QBCProd = F.M(value); }
        [XmlIgnore] public double VAliqProd { get; set; }
        [XmlElement("vAliqProd")] public string VAliqProdField { get => QBCProd != 0 ? F.P(VAliqProd) : null; set => VAliqProd = F.D(value); }
        [XmlIgnore] public double VPIS { get; set; }
        [XmlElement("vPIS")] public string VPISField { get => F.V(VPIS); set => VPIS = F.D(value); }
    }

    public class COFINS
    {
        [XmlElement("COFINSAliq")] public COFINSAliq COFINSAliq { get; set; }
        [XmlElement("COFINSQtde")] public COFINSQtde COFINSQtde { get; set; }
        [XmlElement("COFINSNT")] public COFINSNT COFINSNT { get; set; }
        [XmlElement("COFINSOutr")] public COFINSOutr COFINSOutr { get; set; }
    }

    public class COFINSAliq
    {
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public double VBC { get; set; }
        [XmlElement("vBC")] public string VBCField { get => F.V(VBC); set => VBC = F.D(value); }
        [XmlIgnore] public double PCOFINS { get; set; }
        [XmlElement("pCOFINS")] public string PCOFINSField { get => F.P(PCOFINS); set => PCOFINS = F.D(value); }
        [XmlIgnore] public double VCOFINS { get; set; }
        [XmlElement("vCOFINS")] public string VCOFINSField { get => F.V(VCOFINS); set => VCOFINS = F.D(value); }
    }

    public class COFINSQtde
    {
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public decimal QBCProd { get; set; }
        [XmlElement("qBCProd")] public string QBCProdField { get => F.Q(QBCProd); set => QBCProd = F.M(value); }
        [XmlIgnore] public double VAliqProd { get; set; }
        [XmlElement("vAliqProd")] public string VAliqProdField { get => F.P(VAliqProd); set => VAliqProd = F.D(value); }
        [XmlIgnore] public double VCOFINS { get; set; }
        [XmlElement("vCOFINS")] public string VCOFINSField { get => F.V(VCOFINS); set => VCOFINS = F.D(value); }
    }

    public class COFINSNT
    {
        [XmlElement("CST")] public string CST { get; set; }
    }

    public class COFINSOutr
    {
        [XmlElement("CST")] public string CST { get; set; }
        [XmlIgnore] public double VBC { get; set; }
        [XmlElement("vBC")] public string VBCField { get => QBCProd == 0 ? F.V(VBC) : null; set => VBC = F.D(value); }
        [XmlIgnore] public double PCOFINS { get; set; }
        [XmlElement("pCOFINS")] public string PCOFINSField { get => QBCProd == 0 ? F.P(PCOFINS) : null; set => PCOFINS = F.D(value); }
        [XmlIgnore] public decimal QBCProd { get; set; }
        [XmlElement("qBCProd")] public string QBCProdField { get => F.Qo(QBCProd); set => QBCProd = F.M(value); }
        [XmlIgnore] public double VAliqProd { get; set; }
        [XmlElement("vAliqProd")] public string VAliqProdField { get => QBCProd != 0 ? F.P(VAliqProd) : null; set => VAliqProd = F.D(value); }
        [XmlIgnore] public double VCOFINS { get; set; }
        [XmlElement("vCOFINS")] public string VCOFINSField { get => F.V(VCOFINS); set => VCOFINS = F.D(value); }
    }

    public class IBSCBS
    {
        [XmlElement("CST")] public string CST { get; set; }
        [XmlElement("cClassTrib")] public string CClassTrib { get; set; }
        [XmlElement("gIBSCBS")] public GIBSCBS GIBSCBS { get; set; }
        /// <summary>Elements of the layout this stand-in does not model, kept as read.</summary>
        [XmlAnyElement] public XmlElement[] Outros { get; set; }
    }

    public class GIBSCBS
    {
        [XmlIgnore] public double VBC { get; set; }
        [XmlElement("vBC")] public string VBCField { get => F.V(VBC); set => VBC = F.D(value); }
        [XmlElement("gIBSUF")] public GIBSUF GIBSUF { get; set; }
        [XmlElement("gIBSMun")] public GIBSMun GIBSMun { get; set; }
        [XmlIgnore] public double VIBS { get; set; }
        [XmlElement("vIBS")] public string VIBSField { get => F.V(VIBS); set => VIBS = F.D(value); }
        [XmlElement("gCBS")] public GCBS GCBS { get; set; }
        /// <summary>Elements of the layout this stand-in does not model, kept as read.</summary>
        [XmlAnyElement] public XmlElement[] Outros { get; set; }
    }

    public class GIBSUF
    {
        [XmlIgnore] public double PIBSUF { get; set; }
        [XmlElement("pIBSUF")] public string PIBSUFField { get => F.P(PIBSUF); set => PIBSUF = F.D(value); }
        [XmlElement("gDif")] public GDif GDif { get; set; }
        [XmlElement("gDevTrib")] public GDevTrib GDevTrib { get; set; }
        [XmlElement("gRed")] public GRed GRed { get; set; }
        [XmlIgnore] public double VIBSUF { get; set; }
        [XmlElement("vIBSUF")] public string VIBSUFField { get => F.V(VIBSUF); set => VIBSUF = F.D(value); }
    }

    public class GIBSMun
    {
        [XmlIgnore] public double PIBSMun { get; set; }
        [XmlElement("pIBSMun")] public string PIBSMunField { get => F.P(PIBSMun); set => PIBSMun = F.D(value); }
        [XmlElement("gDif")] public GDif GDif { get; set; }
        [XmlElement("gDevTrib")] public GDevTrib GDevTrib { get; set; }
        [XmlElement("gRed")] public GRed GRed { get; set; }
        [XmlIgnore] public double VIBSMun { get; set; }
        [XmlElement("vIBSMun")] public string VIBSMunField { get => F.V(VIBSMun); set => VIBSMun = F.D(value); }
    }

    public class GCBS
    {
        [XmlIgnore] public double PCBS { get; set; }
        [XmlElement("pCBS")] public string PCBSField { get => F.P(PCBS); set => PCBS = F.D(value); }
        [XmlElement("gDif")] public GDif GDif { get; set; }
        [XmlElement("gDevTrib")] public GDevTrib GDevTrib { get; set; }
        [XmlElement("gRed")] public GRed GRed { get; set; }
        [XmlIgnore] public double VCBS { get; set; }
        [XmlElement("vCBS")] public string VCBSField { get => F.V(VCBS); set => VCBS = F.D(value); }
    }

    public class GDif
    {
        [XmlIgnore] public double PDif { get; set; }
        [XmlElement("pDif")] public string PDifField { get => F.P(PDif); set => PDif = F.D(value); }
        [XmlIgnore] public double VDif { get; set; }
        [XmlElement("vDif")] public string VDifField { get => F.V(VDif); set => VDif = F.D(value); }
    }

    public class GDevTrib
    {
        [XmlIgnore] public double VDevTrib { get; set; }
        [XmlElement("vDevTrib")] public string VDevTribField { get => F.V(VDevTrib); set => VDevTrib = F.D(value); }
    }

    public class GRed
    {
        [XmlIgnore] public double PRedAliq { get; set; }
        [XmlElement("pRedAliq")] public string PRedAliqField { get => F.P(PRedAliq); set => PRedAliq = F.D(value); }
        [XmlIgnore] public double PAliqEfet { get; set; }
        [XmlElement("pAliqEfet")] public string PAliqEfetField { get => F.P(PAliqEfet); set => PAliqEfet = F.D(value); }
    }

    public class ImpostoDevol
    {
        [XmlIgnore] public double PDevol { get; set; }
        [XmlElement("pDevol")] public string PDevolField { get => F.V(PDevol); set => PDevol = F.D(value); }
        [XmlElement("IPI")] public IPIDevol IPI { get; set; }
    }

    public class IPIDevol
    {
        [XmlIgnore] public double VIPIDevol { get; set; }
        [XmlElement("vIPIDevol")] public string VIPIDevolField { get => F.V(VIPIDevol); set => VIPIDevol = F.D(value); }
    }
}
