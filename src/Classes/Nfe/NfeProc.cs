// The program's class Principal.Classes.Nfe.NfeProc: the program's own
// reading of a supplier's authorised NF-e file (procNFe: <nfeProc><NFe><infNFe>… <protNFe>),
// deserialised with XmlSerializer. Only the groups and fields the goods entry reads are mapped;
// element names follow the official layout, everything else in the file is ignored.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Principal.Classes.Nfe
{
    /// <summary>
    /// XmlSerializer requires the root element to be nfeProc in this namespace. A bare NFe file, or
    /// one in another namespace, fails to deserialize.
    /// </summary>
    [XmlRoot("nfeProc", Namespace = NfeProc.Ns)]
    public class NfeProc
    {
        public const string Ns = "http://www.portalfiscal.inf.br/nfe";

        /// <summary>
        /// versao is read as text from the root's attribute and is not checked against any expected
        /// version.
        /// </summary>
        [XmlAttribute("versao")] public string versao { get; set; }
        [XmlElement("NFe")] public TNFe NFe { get; set; }
        [XmlElement("protNFe")] public TProtNFe ProtNFe { get; set; }

        public class TNFe
        {
            [XmlElement("infNFe")] public TInfNFe InfNFe { get; set; }
        }

        public class TInfNFe
        {
            [XmlAttribute("Id")] public string Id { get; set; }
            [XmlAttribute("versao")] public string versao { get; set; }
            public TIde ide { get; set; }
            public TEmit emit { get; set; }
            /// <summary>
            /// With XmlElement and no wrapper, each repeated det element becomes one list entry.
            /// The initializer means a note with no det elements gives an empty list rather than
            /// null.
            /// </summary>
            [XmlElement("det")] public List<TDet> dets { get; set; } = new List<TDet>();
            public TTotal total { get; set; }
            /// <summary>
            /// cobr is null when the note has no cobr group.
            /// </summary>
            public TCobr cobr { get; set; }
        }

        public class TIde
        {
            public string cUF { get; set; }
            public string natOp { get; set; }
            public string mod { get; set; }
            public string serie { get; set; }
            public string nNF { get; set; }
            /// <summary>
            /// Both date elements are mapped. Whichever one the file carries is filled, and the
            /// other stays null.
            /// </summary>
            public string dhEmi { get; set; }
            public string dEmi { get; set; }
        }

        public class TEmit
        {
            /// <summary>
            /// Only one of CNPJ and CPF is normally present; the other stays null.
            /// </summary>
            public string CNPJ { get; set; }
            public string CPF { get; set; }
            public string xNome { get; set; }
            public string xFant { get; set; }
            public TEndereco enderEmit { get; set; }
            public string IE { get; set; }
        }

        public class TEndereco
        {
            public string xLgr { get; set; }
            public string nro { get; set; }
            public string xBairro { get; set; }
            public string cMun { get; set; }
            public string xMun { get; set; }
            public string UF { get; set; }
            public string CEP { get; set; }
        }

        public class TDet
        {
            [XmlAttribute("nItem")] public string nItem { get; set; }
            public TProd prod { get; set; }
            public TImposto imposto { get; set; }
        }

        public class TProd
        {
            public string cProd { get; set; }
            public string cEAN { get; set; }
            public string xProd { get; set; }
            public string NCM { get; set; }
            public string CEST { get; set; }
            public string CFOP { get; set; }
            public string uCom { get; set; }
            /// <summary>
            /// Quantities and amounts stay as strings exactly as in the file, where NF-e uses a dot
            /// as the decimal separator. Parsing is left to the code that reads them.
            /// </summary>
            public string qCom { get; set; }
            public string vUnCom { get; set; }
            public string vProd { get; set; }
            public string vFrete { get; set; }
            public string vDesc { get; set; }
            public string vOutro { get; set; }
        }

        public class TImposto
        {
            public TICMS ICMS { get; set; }
            public TIPI IPI { get; set; }
        }

        /// <summary>O grupo ICMS traz um só destes subgrupos, conforme o CST/CSOSN do item.</summary>
        public class TICMS
        {
            /// <summary>
            /// Only the subgroup element present in the file is filled, and the rest stay null. A
            /// subgroup whose name is not listed here leaves all of them null.
            /// </summary>
            public TICMSGrupo ICMS00 { get; set; }
            public TICMSGrupo ICMS10 { get; set; }
            public TICMSGrupo ICMS20 { get; set; }
            public TICMSGrupo ICMS30 { get; set; }
            public TICMSGrupo ICMS40 { get; set; }
            public TICMSGrupo ICMS60 { get; set; }
            public TICMSGrupo ICMS70 { get; set; }
            public TICMSGrupo ICMS90 { get; set; }
            public TICMSGrupo ICMSSN102 { get; set; }
            public TICMSGrupo ICMSSN202 { get; set; }
        }

        /// <summary>Campos dos subgrupos de ICMS; os que o subgrupo não tem ficam nulos.</summary>
        public class TICMSGrupo
        {
            public string orig { get; set; }
            /// <summary>
            /// The CST element is stored under cstIcms so that the CST name below can serve as a
            /// computed property.
            /// </summary>
            [XmlElement("CST")] public string cstIcms { get; set; }
            public string CSOSN { get; set; }
            public string vBC { get; set; }
            public string pICMS { get; set; }
            public string vICMS { get; set; }
            public string vBCST { get; set; }
            public string vICMSST { get; set; }
            public string vFCPST { get; set; }
            public string vICMSDeson { get; set; }
            public string motDesICMS { get; set; }
            public string indDeduzDeson { get; set; }

            /// <summary>CST do item; nos grupos do Simples Nacional, o CSOSN.</summary>
            [XmlIgnore]
            public string CST
            {
                // An ICMS00 group with CST "00" returns "00". An ICMSSN102 group has no CST, so
                // its CSOSN "102" is returned. With neither present, the result is null.
                get { return cstIcms ?? CSOSN; }
            }
        }

        public class TIPI
        {
            public string cEnq { get; set; }
            /// <summary>
            /// IPITrib stays null when the item's IPI group has no IPITrib element.
            /// </summary>
            public TIPITrib IPITrib { get; set; }
        }

        public class TIPITrib
        {
            public string CST { get; set; }
            public string vBC { get; set; }
            public string pIPI { get; set; }
            public string vIPI { get; set; }
        }

        public class TTotal
        {
            public TICMSTot ICMSTot { get; set; }
        }

        public class TICMSTot
        {
            public string vBC { get; set; }
            public string vICMS { get; set; }
            public string vST { get; set; }
            public string vProd { get; set; }
            public string vFrete { get; set; }
            public string vDesc { get; set; }
            public string vIPI { get; set; }
            public string vOutro { get; set; }
            public string vNF { get; set; }
        }

        public class TCobr
        {
            /// <summary>
            /// Repeated dup elements fill the list directly. A cobr group with no dup elements
            /// leaves it empty.
            /// </summary>
            [XmlElement("dup")] public List<TDup> dup { get; set; } = new List<TDup>();
        }

        public class TDup
        {
            public string nDup { get; set; }
            public string dVenc { get; set; }
            public string vDup { get; set; }
        }

        public class TProtNFe
        {
            /// <summary>
            /// ProtNFe and InfProt stay null when the file carries no protNFe, so the protocol
            /// fields cannot be read without a null check.
            /// </summary>
            [XmlElement("infProt")] public TInfProt InfProt { get; set; }
        }

        public class TInfProt
        {
            public string tpAmb { get; set; }
            public string dhRecbto { get; set; }
            /// <summary>
            /// chNFe is the note's access key as the authorisation protocol returns it.
            /// </summary>
            public string chNFe { get; set; }
            public string nProt { get; set; }
            public string cStat { get; set; }
            public string xMotivo { get; set; }
        }
    }
}
