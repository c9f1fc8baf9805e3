// Stand-in for the NF-e/NFC-e document classes of Unimake.Business.DFe.Xml.NFe (Unimake.DFe), written from
// the published NF-e 4.00 layout (enviNFe, NFe, infNFe, ide, emit, dest, autXML, det, prod, total, transp,
// pag, infAdic, infRespTec) with the reform groups (IBSCBSTot, vItem, DFeReferenciado). Each property is
// typed as the program assigns it; the "…Field" twins carry the text the layout writes.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Unimake.Business.DFe.Servicos;

namespace Unimake.Business.DFe.Xml.NFe
{
    [XmlRoot("enviNFe", Namespace = NS.NFe)]
    public class EnviNFe : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("idLote")] public string IdLote { get; set; }
        [XmlIgnore] public SimNao IndSinc { get; set; }
        [XmlElement("indSinc")] public int IndSincField { get => (int)IndSinc; set => IndSinc = (SimNao)value; }
        [XmlElement("NFe")] public List<NFe> NFe { get; set; } = new List<NFe>();
    }

    [XmlRoot("NFe", Namespace = NS.NFe)]
    public class NFe : XMLBase
    {
        [XmlElement("infNFe")] public List<InfNFe> InfNFe { get; set; } = new List<InfNFe>();
        [XmlAnyElement("Signature", Namespace = NS.DS)] public XmlElement Signature { get; set; }
    }

    public class InfNFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        /// <summary>"NFe" followed by the access key (computed from the parts, see Chave).</summary>
        [XmlAttribute("Id")] public string Id { get => "NFe" + Chave; set { } }
        [XmlElement("ide")] public Ide Ide { get; set; }
        [XmlElement("emit")] public Emit Emit { get; set; }
        /// <summary>Left out of the XML when it names nobody (an NFC-e to an unidentified consumer).</summary>
        [XmlIgnore] public Dest Dest { get; set; }
        [XmlElement("dest")] public Dest DestField { get => Dest == null || string.IsNullOrEmpty(Dest.CNPJ) && string.IsNullOrEmpty(Dest.CPF) && string.IsNullOrEmpty(Dest.XNome) ? null : Dest; set => Dest = value; }
        [XmlElement("autXML")] public List<AutXML> AutXML { get; set; }
        [XmlElement("det")] public List<Det> Det { get; set; } = new List<Det>();
        [XmlElement("total")] public Total Total { get; set; }
        [XmlElement("transp")] public Transp Transp { get; set; }
        [XmlElement("pag")] public Pag Pag { get; set; }
        [XmlElement("infAdic")] public InfAdic InfAdic { get; set; }
        [XmlElement("infRespTec")] public InfRespTec InfRespTec { get; set; }

        /// <summary>
        /// The 44-digit access key: cUF(2) AAMM(4) CNPJ/CPF(14) mod(2) serie(3) nNF(9) tpEmis(1) cNF(8) cDV(1).
        /// A missing cNF is drawn at random (never equal to nNF) and kept in ide; cDV is the mod-11 digit.
        /// </summary>
        [XmlIgnore]
        public string Chave
        {
            get
            {
                var ide = Ide ?? new Ide();
                if (string.IsNullOrEmpty(ide.CNF)) ide.CNF = ChaveAcesso.NovoCodigoNumerico(ide.NNF);
                var doc = Emit == null ? "" : !string.IsNullOrEmpty(Emit.CNPJ) ? Emit.CNPJ : Emit.CPF;
                var semDV = ChaveAcesso.Montar((int)ide.CUF, F.DT(ide.dhEmi), doc, (int)ide.Mod, ide.Serie, ide.NNF, (int)ide.TpEmis, ide.CNF);
                ide.CDV = ChaveAcesso.DigitoVerificador(semDV);
                return semDV + ide.CDV;
            }
        }
    }

    /// <summary>Access key arithmetic (NF-e, NFC-e): the parts and the mod-11 check digit.</summary>
    internal static class ChaveAcesso
    {
        static readonly Random sorteio = new Random();

        internal static string Montar(int cUF, DateTime emissao, string cnpjCpf, int modelo, int serie, int numero, int tpEmis, string codigo)
        {
            string so(string s) => new string(Array.FindAll((s ?? "").ToUpperInvariant().ToCharArray(), c => c >= '0' && c <= '9' || c >= 'A' && c <= 'Z'));
            return cUF.ToString("00") + emissao.ToString("yyMM") + so(cnpjCpf).PadLeft(14, '0') + modelo.ToString("00") +
                serie.ToString("000") + numero.ToString("000000000") + tpEmis.ToString("0") + so(codigo).PadLeft(8, '0');
        }

        /// <summary>Mod 11 over the 43 characters (a letter of an alphanumeric CNPJ counts as its code minus 48), weights 2..9 from the right; remainder 0 or 1 gives 0.</summary>
        internal static int DigitoVerificador(string digitos)
        {
            int soma = 0, peso = 2;
            for (int i = digitos.Length - 1; i >= 0; i--)
            {
                soma += (digitos[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        /// <summary>True for a 44-character key (digits; the CNPJ part may be alphanumeric) whose last digit is the check digit of the others.</summary>
        internal static bool Valida(string chave) =>
            chave != null && System.Text.RegularExpressions.Regex.IsMatch(chave, "^[0-9]{6}[A-Z0-9]{12}[0-9]{26}$") &&
            DigitoVerificador(chave.Substring(0, 43)) == chave[43] - '0';

        internal static string NovoCodigoNumerico(int nNF)
        {
            lock (sorteio)
            {
                string c;
                do c = sorteio.Next(0, 100000000).ToString("00000000"); while (c == nNF.ToString("00000000"));
                return c;
            }
        }
    }

    /// <summary>
    /// This stub has no indIntermed element, which the NF-e 4.00 layout places in ide after indPres
    /// and which the public class models, so documents built here never write it.
    /// </summary>
    public class Ide
    {
        [XmlIgnore] public UFBrasil CUF { get; set; }
        [XmlElement("cUF")] public int CUFField { get => (int)CUF; set => CUF = (UFBrasil)value; }
        [XmlElement("cNF")] public string CNF { get; set; }
        [XmlElement("natOp")] public string NatOp { get; set; }
        [XmlIgnore] public ModeloDFe Mod { get; set; }
        [XmlElement("mod")] public int ModField { get => (int)Mod; set => Mod = (ModeloDFe)value; }
        [XmlElement("serie")] public int Serie { get; set; }
        [XmlElement("nNF")] public int NNF { get; set; }
        internal DateTimeOffset? dhEmi, dhSaiEnt, dhCont;
        [XmlIgnore] public DateTime DhEmi { get => F.DT(dhEmi); set => dhEmi = F.DH(value); }
        [XmlElement("dhEmi")] public string DhEmiField { get => F.DH(dhEmi); set => dhEmi = F.DH(value); }
        [XmlIgnore] public DateTime DhSaiEnt { get => F.DT(dhSaiEnt); set => dhSaiEnt = F.DH(value); }
        [XmlElement("dhSaiEnt")] public string DhSaiEntField { get => F.DH(dhSaiEnt); set => dhSaiEnt = F.DH(value); }
        [XmlIgnore] public TipoOperacao TpNF { get; set; }
        [XmlElement("tpNF")] public int TpNFField { get => (int)TpNF; set => TpNF = (TipoOperacao)value; }
        [XmlIgnore] public DestinoOperacao IdDest { get; set; }
        [XmlElement("idDest")] public int IdDestField { get => (int)IdDest; set => IdDest = (DestinoOperacao)value; }
        [XmlElement("cMunFG")] public int CMunFG { get; set; }
        [XmlIgnore] public FormatoImpressaoDANFE TpImp { get; set; }
        [XmlElement("tpImp")] public int TpImpField { get => (int)TpImp; set => TpImp = (FormatoImpressaoDANFE)value; }
        [XmlIgnore] public TipoEmissao TpEmis { get; set; } = TipoEmissao.Normal;
        [XmlElement("tpEmis")] public int TpEmisField { get => (int)TpEmis; set => TpEmis = (TipoEmissao)value; }
        [XmlElement("cDV")] public int CDV { get; set; }
        [XmlIgnore] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpAmb")] public int TpAmbField { get => (int)TpAmb; set => TpAmb = (TipoAmbiente)value; }
        [XmlIgnore] public FinalidadeNFe FinNFe { get; set; }
        [XmlElement("finNFe")] public int FinNFeField { get => (int)FinNFe; set => FinNFe = (FinalidadeNFe)value; }
        [XmlIgnore] public SimNao IndFinal { get; set; }
        [XmlElement("indFinal")] public int IndFinalField { get => (int)IndFinal; set => IndFinal = (SimNao)value; }
        [XmlIgnore] public IndicadorPresenca IndPres { get; set; }
        [XmlElement("indPres")] public int IndPresField { get => (int)IndPres; set => IndPres = (IndicadorPresenca)value; }
        [XmlIgnore] public ProcessoEmissao ProcEmi { get; set; }
        [XmlElement("procEmi")] public int ProcEmiField { get => (int)ProcEmi; set => ProcEmi = (ProcessoEmissao)value; }
        [XmlElement("verProc")] public string VerProc { get; set; }
        [XmlIgnore] public DateTime DhCont { get => F.DT(dhCont); set => dhCont = F.DH(value); }
        [XmlElement("dhCont")] public string DhContField { get => F.DH(dhCont); set => dhCont = F.DH(value); }
        [XmlElement("xJust")] public string XJust { get; set; }
        [XmlElement("NFref")] public List<NFref> NFref { get; set; }
    }

    public class NFref
    {
        [XmlElement("refNFe")] public string RefNFe { get; set; }
    }

    /// <summary>
    /// Emit here lacks IEST, which the layout allows between IE and IM and the public class
    /// carries.
    /// </summary>
    public class Emit
    {
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("CPF")] public string CPF { get; set; }
        [XmlElement("xNome")] public string XNome { get; set; }
        [XmlElement("xFant")] public string XFant { get; set; }
        [XmlElement("enderEmit")] public EnderEmit EnderEmit { get; set; }
        [XmlElement("IE")] public string IE { get; set; }
        [XmlElement("IM")] public string IM { get; set; }
        [XmlElement("CNAE")] public string CNAE { get; set; }
        [XmlIgnore] public CRT CRT { get; set; }
        [XmlElement("CRT")] public int CRTField { get => (int)CRT; set => CRT = (CRT)value; }
    }

    /// <summary>
    /// The emitter address here has no xCpl, cPais or xPais, which the layout defines and the
    /// public class models, so those values can be neither set nor read back.
    /// </summary>
    public class EnderEmit
    {
        [XmlElement("xLgr")] public string XLgr { get; set; }
        [XmlElement("nro")] public string Nro { get; set; }
        [XmlElement("xBairro")] public string XBairro { get; set; }
        [XmlElement("cMun")] public int CMun { get; set; }
        [XmlElement("xMun")] public string XMun { get; set; }
        [XmlIgnore] public UFBrasil UF { get; set; }
        [XmlElement("UF")] public string UFField { get => UF.ToString(); set => UF = (UFBrasil)Enum.Parse(typeof(UFBrasil), value); }
        [XmlElement("CEP")] public string CEP { get; set; }
        [XmlElement("fone")] public string Fone { get; set; }
    }

    public class Dest
    {
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("CPF")] public string CPF { get; set; }
        [XmlElement("xNome")] public string XNome { get; set; }
        [XmlElement("enderDest")] public EnderDest EnderDest { get; set; }
        [XmlIgnore] public IndicadorIEDestinatario IndIEDest { get; set; } = IndicadorIEDestinatario.NaoContribuinte;
        [XmlElement("indIEDest")] public int IndIEDestField { get => (int)IndIEDest; set => IndIEDest = (IndicadorIEDestinatario)value; }
        [XmlElement("IE")] public string IE { get; set; }
        [XmlElement("email")] public string Email { get; set; }
    }

    /// <summary>
    /// As with the emitter, this destination address omits xCpl, cPais, xPais and fone, all present
    /// in the layout and in the public class.
    /// </summary>
    public class EnderDest
    {
        [XmlElement("xLgr")] public string XLgr { get; set; }
        [XmlElement("nro")] public string Nro { get; set; }
        [XmlElement("xBairro")] public string XBairro { get; set; }
        [XmlElement("cMun")] public int CMun { get; set; }
        [XmlElement("xMun")] public string XMun { get; set; }
        [XmlIgnore] public UFBrasil UF { get; set; }
        [XmlElement("UF")] public string UFField { get => UF.ToString(); set => UF = (UFBrasil)Enum.Parse(typeof(UFBrasil), value); }
        [XmlElement("CEP")] public string CEP { get; set; }
    }

    public class AutXML
    {
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("CPF")] public string CPF { get; set; }
    }

    public class Det
    {
        [XmlAttribute("nItem")] public int NItem { get; set; }
        [XmlElement("prod")] public Prod Prod { get; set; }
        [XmlElement("imposto")] public Imposto Imposto { get; set; }
        [XmlElement("impostoDevol")] public ImpostoDevol ImpostoDevol { get; set; }
        [XmlElement("infAdProd")] public string InfAdProd { get; set; }
        [XmlElement("vItem")] public string VItem { get; set; }
        [XmlElement("DFeReferenciado")] public DFeReferenciado DFeReferenciado { get; set; }
        /// <summary>Elements of the layout this stand-in does not model, kept as read.</summary>
        [XmlAnyElement] public XmlElement[] Outros { get; set; }
    }

    /// <summary>Document item this item refers to (reform layout: chaveAcesso and nItem).</summary>
    public class DFeReferenciado
    {
        [XmlElement("chaveAcesso")] public string ChaveAcesso { get; set; }
        [XmlElement("nItem")] public string NItem { get; set; }
    }

    public class Prod
    {
        [XmlElement("cProd")] public string CProd { get; set; }
        [XmlElement("cEAN")] public string CEAN { get; set; }
        [XmlElement("cBarra")] public string CBarra { get; set; }
        [XmlElement("xProd")] public string XProd { get; set; }
        [XmlElement("NCM")] public string NCM { get; set; }
        [XmlElement("NVE")] public List<string> NVE { get; set; }
        [XmlElement("CEST")] public string CEST { get; set; }
        public bool ShouldSerializeCEST() => !string.IsNullOrEmpty(CEST);
        [XmlElement("indEscala")] public string IndEscala { get; set; }
        [XmlElement("CNPJFab")] public string CNPJFab { get; set; }
        [XmlElement("cBenef")] public string CBenef { get; set; }
        [XmlElement("EXTIPI")] public string EXTIPI { get; set; }
        [XmlElement("CFOP")] public string CFOP { get; set; }
        [XmlElement("uCom")] public string UCom { get; set; }
        [XmlIgnore] public decimal QCom { get; set; }
        [XmlElement("qCom")] public string QComField { get => F.Q(QCom); set => QCom = F.M(value); }
        [XmlIgnore] public decimal VUnCom { get; set; }
        [XmlElement("vUnCom")] public string VUnComField { get => F.U(VUnCom); set => VUnCom = F.M(value); }
        [XmlIgnore] public double VProd { get; set; }
        [XmlElement("vProd")] public string VProdField { get => F.V(VProd); set => VProd = F.D(value); }
        [XmlElement("cEANTrib")] public string CEANTrib { get; set; }
        [XmlElement("cBarraTrib")] public string CBarraTrib { get; set; }
        [XmlElement("uTrib")] public string UTrib { get; set; }
        [XmlIgnore] public decimal QTrib { get; set; }
        [XmlElement("qTrib")] public string QTribField { get => F.Q(QTrib); set => QTrib = F.M(value); }
        [XmlIgnore] public decimal VUnTrib { get; set; }
        [XmlElement("vUnTrib")] public string VUnTribField { get => F.U(VUnTrib); set => VUnTrib = F.M(value); }
        [XmlIgnore] public double VFrete { get; set; }
        [XmlElement("vFrete")] public string VFreteField { get => F.Vo(VFrete); set => VFrete = F.D(value); }
        [XmlIgnore] public double VSeg { get; set; }
        [XmlElement("vSeg")] public string VSegField { get => F.Vo(VSeg); set => VSeg = F.D(value); }
        [XmlIgnore] public double VDesc { get; set; }
        [XmlElement("vDesc")] public string VDescField { get => F.Vo(VDesc); set => VDesc = F.D(value); }
        [XmlIgnore] public double VOutro { get; set; }
        [XmlElement("vOutro")] public string VOutroField { get => F.Vo(VOutro); set => VOutro = F.D(value); }
        [XmlIgnore] public SimNao IndTot { get; set; } = SimNao.Sim;
        [XmlElement("indTot")] public int IndTotField { get => (int)IndTot; set => IndTot = (SimNao)value; }
        [XmlElement("xPed")] public string XPed { get; set; }
        [XmlElement("nItemPed")] public string NItemPed { get; set; }
        [XmlElement("nFCI")] public string NFCI { get; set; }
        [XmlElement("comb")] public List<Comb> Comb { get; set; }
        /// <summary>Elements of the layout this stand-in does not model, kept as read.</summary>
        [XmlAnyElement] public XmlElement[] Outros { get; set; }
    }

    public class Comb
    {
        [XmlElement("cProdANP")] public string CProdANP { get; set; }
        [XmlElement("descANP")] public string DescANP { get; set; }
        [XmlIgnore] public double PGLP { get; set; }
        [XmlElement("pGLP")] public string PGLPField { get => F.Po(PGLP); set => PGLP = F.D(value); }
        [XmlIgnore] public double PGNn { get; set; }
        [XmlElement("pGNn")] public string PGNnField { get => PGLP == 0 && PGNn == 0 && PGNi == 0 ? null : F.P(PGNn); set => PGNn = F.D(value); }
        [XmlIgnore] public double PGNi { get; set; }
        [XmlElement("pGNi")] public string PGNiField { get => PGLP == 0 && PGNn == 0 && PGNi == 0 ? null : F.P(PGNi); set => PGNi = F.D(value); }
        [XmlIgnore] public double VPart { get; set; }
        [XmlElement("vPart")] public string VPartField { get => F.Vo(VPart); set => VPart = F.D(value); }
        [XmlIgnore] public UFBrasil UFCons { get; set; }
        [XmlElement("UFCons")] public string UFConsField { get => UFCons.ToString(); set => UFCons = (UFBrasil)Enum.Parse(typeof(UFBrasil), value); }
    }

    /// <summary>
    /// Total here holds no ISSQNtot or retTrib groups; the layout has both, and the public class
    /// models them.
    /// </summary>
    public class Total
    {
        [XmlElement("ICMSTot")] public ICMSTot ICMSTot { get; set; }
        [XmlElement("IBSCBSTot")] public IBSCBSTot IBSCBSTot { get; set; }
        [XmlElement("vNFTot")] public string VNFTot { get; set; }
    }

    /// <summary>
    /// Besides the fields shown, the layout's ICMSTot has the interstate totals (vFCPUFDest,
    /// vICMSUFDest, vICMSUFRemet) and the withheld single-phase quantities and values, which the
    /// public class models and this stub cannot write.
    /// </summary>
    public class ICMSTot
    {
        [XmlIgnore] public double VBC { get; set; }
        [XmlElement("vBC")] public string VBCField { get => F.V(VBC); set => VBC = F.D(value); }
        [XmlIgnore] public double VICMS { get; set; }
        [XmlElement("vICMS")] public string VICMSField { get => F.V(VICMS); set => VICMS = F.D(value); }
        [XmlIgnore] public double VICMSDeson { get; set; }
        [XmlElement("vICMSDeson")] public string VICMSDesonField { get => F.V(VICMSDeson); set => VICMSDeson = F.D(value); }
        [XmlIgnore] public double VFCP { get; set; }
        [XmlElement("vFCP")] public string VFCPField { get => F.V(VFCP); set => VFCP = F.D(value); }
        [XmlIgnore] public double VBCST { get; set; }
        [XmlElement("vBCST")] public string VBCSTField { get => F.V(VBCST); set => VBCST = F.D(value); }
        [XmlIgnore] public double VST { get; set; }
        [XmlElement("vST")] public string VSTField { get => F.V(VST); set => VST = F.D(value); }
        [XmlIgnore] public double VFCPST { get; set; }
        [XmlElement("vFCPST")] public string VFCPSTField { get => F.V(VFCPST); set => VFCPST = F.D(value); }
        [XmlIgnore] public double VFCPSTRet { get; set; }
        [XmlElement("vFCPSTRet")] public string VFCPSTRetField { get => F.V(VFCPSTRet); set => VFCPSTRet = F.D(value); }
        [XmlIgnore] public double QBCMono { get; set; }
        [XmlElement("qBCMono")] public string QBCMonoField { get => VICMSMono == 0 ? null : F.Q(QBCMono); set => QBCMono = F.D(value); }
        [XmlIgnore] public double VICMSMono { get; set; }
        [XmlElement("vICMSMono")] public string VICMSMonoField { get => F.Vo(VICMSMono); set => VICMSMono = F.D(value); }
        [XmlIgnore] public double VProd { get; set; }
        [XmlElement("vProd")] public string VProdField { get => F.V(VProd); set => VProd = F.D(value); }
        [XmlIgnore] public double VFrete { get; set; }
        [XmlElement("vFrete")] public string VFreteField { get => F.V(VFrete); set => VFrete = F.D(value); }
        [XmlIgnore] public double VSeg { get; set; }
        [XmlElement("vSeg")] public string VSegField { get => F.V(VSeg); set => VSeg = F.D(value); }
        [XmlIgnore] public double VDesc { get; set; }
        [XmlElement("vDesc")] public string VDescField { get => F.V(VDesc); set => VDesc = F.D(value); }
        [XmlIgnore] public double VII { get; set; }
        [XmlElement("vII")] public string VIIField { get => F.V(VII); set => VII = F.D(value); }
        [XmlIgnore] public double VIPI { get; set; }
        [XmlElement("vIPI")] public string VIPIField { get => F.V(VIPI); set => VIPI = F.D(value); }
        [XmlIgnore] public double VIPIDevol { get; set; }
        [XmlElement("vIPIDevol")] public string VIPIDevolField { get => F.V(VIPIDevol); set => VIPIDevol = F.D(value); }
        [XmlIgnore] public double VPIS { get; set; }
        [XmlElement("vPIS")] public string VPISField { get => F.V(VPIS); set => VPIS = F.D(value); }
        [XmlIgnore] public double VCOFINS { get; set; }
        [XmlElement("vCOFINS")] public string VCOFINSField { get => F.V(VCOFINS); set => VCOFINS = F.D(value); }
        [XmlIgnore] public double VOutro { get; set; }
        [XmlElement("vOutro")] public string VOutroField { get => F.V(VOutro); set => VOutro = F.D(value); }
        [XmlIgnore] public double VNF { get; set; }
        [XmlElement("vNF")] public string VNFField { get => F.V(VNF); set => VNF = F.D(value); }
        [XmlIgnore] public double VTotTrib { get; set; }
        [XmlElement("vTotTrib")] public string VTotTribField { get => F.Vo(VTotTrib); set => VTotTrib = F.D(value); }
    }

    public class IBSCBSTot
    {
        [XmlIgnore] public double VBCIBSCBS { get; set; }
        [XmlElement("vBCIBSCBS")] public string VBCIBSCBSField { get => F.V(VBCIBSCBS); set => VBCIBSCBS = F.D(value); }
        [XmlElement("gIBS")] public GIBSTot GIBS { get; set; }
        [XmlElement("gCBS")] public GCBSTot GCBS { get; set; }
        /// <summary>Written only when it carries a value (the group is for single-phase fuel taxation).</summary>
        [XmlIgnore] public GMono GMono { get; set; }
        [XmlElement("gMono")] public GMono GMonoField { get => GMono != null && GMono.Vazio ? null : GMono; set => GMono = value; }
    }

    public class GIBSTot
    {
        [XmlElement("gIBSUF")] public GIBSUFTot GIBSUF { get; set; }
        [XmlElement("gIBSMun")] public GIBSMunTot GIBSMun { get; set; }
        [XmlIgnore] public double VIBS { get; set; }
        [XmlElement("vIBS")] public string VIBSField { get => F.V(VIBS); set => VIBS = F.D(value); }
        [XmlIgnore] public double VCredPres { get; set; }
        [XmlElement("vCredPres")] public string VCredPresField { get => F.V(VCredPres); set => VCredPres = F.D(value); }
        [XmlIgnore] public double VCredPresCondSus { get; set; }
        [XmlElement("vCredPresCondSus")] public string VCredPresCondSusField { get => F.V(VCredPresCondSus); set => VCredPresCondSus = F.D(value); }
    }

    public class GIBSUFTot
    {
        [XmlIgnore] public double VDif { get; set; }
        [XmlElement("vDif")] public string VDifField { get => F.V(VDif); set => VDif = F.D(value); }
        [XmlIgnore] public double VDevTrib { get; set; }
        [XmlElement("vDevTrib")] public string VDevTribField { get => F.V(VDevTrib); set => VDevTrib = F.D(value); }
        [XmlIgnore] public double VIBSUF { get; set; }
        [XmlElement("vIBSUF")] public string VIBSUFField { get => F.V(VIBSUF); set => VIBSUF = F.D(value); }
    }

    public class GIBSMunTot
    {
        [XmlIgnore] public double VDif { get; set; }
        [XmlElement("vDif")] public string VDifField { get => F.V(VDif); set => VDif = F.D(value); }
        [XmlIgnore] public double VDevTrib { get; set; }
        [XmlElement("vDevTrib")] public string VDevTribField { get => F.V(VDevTrib); set => VDevTrib = F.D(value); }
        [XmlIgnore] public double VIBSMun { get; set; }
        [XmlElement("vIBSMun")] public string VIBSMunField { get => F.V(VIBSMun); set => VIBSMun = F.D(value); }
    }

    public class GCBSTot
    {
        [XmlIgnore] public double VDif { get; set; }
        [XmlElement("vDif")] public string VDifField { get => F.V(VDif); set => VDif = F.D(value); }
        [XmlIgnore] public double VDevTrib { get; set; }
        [XmlElement("vDevTrib")] public string VDevTribField { get => F.V(VDevTrib); set => VDevTrib = F.D(value); }
        [XmlIgnore] public double VCBS { get; set; }
        [XmlElement("vCBS")] public string VCBSField { get => F.V(VCBS); set => VCBS = F.D(value); }
        [XmlIgnore] public double VCredPres { get; set; }
        [XmlElement("vCredPres")] public string VCredPresField { get => F.V(VCredPres); set => VCredPres = F.D(value); }
        [XmlIgnore] public double VCredPresCondSus { get; set; }
        [XmlElement("vCredPresCondSus")] public string VCredPresCondSusField { get => F.V(VCredPresCondSus); set => VCredPresCondSus = F.D(value); }
    }

    public class GMono
    {
        [XmlIgnore] public double VIBSMono { get; set; }
        [XmlElement("vIBSMono")] public string VIBSMonoField { get => F.V(VIBSMono); set => VIBSMono = F.D(value); }
        [XmlIgnore] public double VCBSMono { get; set; }
        [XmlElement("vCBSMono")] public string VCBSMonoField { get => F.V(VCBSMono); set => VCBSMono = F.D(value); }
        [XmlIgnore] public double VIBSMonoReten { get; set; }
        [XmlElement("vIBSMonoReten")] public string VIBSMonoRetenField { get => F.V(VIBSMonoReten); set => VIBSMonoReten = F.D(value); }
        [XmlIgnore] public double VCBSMonoReten { get; set; }
        [XmlElement("vCBSMonoReten")] public string VCBSMonoRetenField { get => F.V(VCBSMonoReten); set => VCBSMonoReten = F.D(value); }
        [XmlIgnore] public double VIBSMonoRet { get; set; }
        [XmlElement("vIBSMonoRet")] public string VIBSMonoRetField { get => F.V(VIBSMonoRet); set => VIBSMonoRet = F.D(value); }
        [XmlIgnore] public double VCBSMonoRet { get; set; }
        [XmlElement("vCBSMonoRet")] public string VCBSMonoRetField { get => F.V(VCBSMonoRet); set => VCBSMonoRet = F.D(value); }
        internal bool Vazio => VIBSMono == 0 && VCBSMono == 0 && VIBSMonoReten == 0 && VCBSMonoReten == 0 && VIBSMonoRet == 0 && VCBSMonoRet == 0;
    }

    /// <summary>
    /// Only modFrete is written here; the layout's transp group also carries carrier, vehicle and
    /// volume data (transporta, veicTransp, vol), which the public class models.
    /// </summary>
    public class Transp
    {
        [XmlIgnore] public ModalidadeFrete ModFrete { get; set; }
        [XmlElement("modFrete")] public int ModFreteField { get => (int)ModFrete; set => ModFrete = (ModalidadeFrete)value; }
    }

    public class Pag
    {
        [XmlElement("detPag")] public List<DetPag> DetPag { get; set; } = new List<DetPag>();
        [XmlIgnore] public double VTroco { get; set; }
        [XmlElement("vTroco")] public string VTrocoField { get => F.Vo(VTroco); set => VTroco = F.D(value); }
    }

    public class DetPag
    {
        [XmlIgnore] public IndicadorPagamento IndPag { get; set; }
        [XmlElement("indPag")] public int IndPagField { get => (int)IndPag; set => IndPag = (IndicadorPagamento)value; }
        [XmlIgnore] public MeioPagamento TPag { get; set; }
        [XmlElement("tPag")] public string TPagField { get => F.D2((int)TPag); set => TPag = (MeioPagamento)F.I(value); }
        [XmlIgnore] public double VPag { get; set; }
        [XmlElement("vPag")] public string VPagField { get => F.V(VPag); set => VPag = F.D(value); }
        [XmlElement("card")] public Card Card { get; set; }
    }

    /// <summary>
    /// The card group here has no tBand, the card brand code that the layout defines and the public
    /// class exposes.
    /// </summary>
    public class Card
    {
        [XmlIgnore] public TipoIntegracaoPagamento TpIntegra { get; set; }
        [XmlElement("tpIntegra")] public int TpIntegraField { get => (int)TpIntegra; set => TpIntegra = (TipoIntegracaoPagamento)value; }
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("cAut")] public string CAut { get; set; }
        [XmlElement("idTermPag")] public string IdTermPag { get; set; }
    }

    /// <summary>
    /// Only infCpl is modelled here; the public class also models the other children that the
    /// layout gives infAdic, such as infAdFisco and the obsCont and obsFisco groups.
    /// </summary>
    public class InfAdic
    {
        [XmlElement("infCpl")] public string InfCpl { get; set; }
    }

    /// <summary>
    /// The layout's infRespTec also has the CSRT identifier and hash (idCSRT, hashCSRT), which the
    /// public class models and this stub leaves out.
    /// </summary>
    public class InfRespTec
    {
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("xContato")] public string XContato { get; set; }
        [XmlElement("email")] public string Email { get; set; }
        [XmlElement("fone")] public string Fone { get; set; }
    }
}
