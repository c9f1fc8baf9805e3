// Stand-in for the event classes of Unimake.Business.DFe.Xml.NFe (Unimake.DFe), written from the published
// NF-e event layouts: envEvento/evento/infEvento/detEvento (cancelamento 110111, carta de correção 110110,
// manifestação do destinatário 2102xx), retEnvEvento/retEvento and procEventoNFe.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Unimake.Business.DFe.Servicos;

namespace Unimake.Business.DFe.Xml.NFe
{
    [XmlRoot("envEvento", Namespace = NS.NFe)]
    public class EnvEvento : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("idLote")] public string IdLote { get; set; }
        [XmlElement("evento")] public List<Evento> Evento { get; set; } = new List<Evento>();
    }

    [XmlRoot("evento", Namespace = NS.NFe)]
    public class Evento : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infEvento")] public InfEvento InfEvento { get; set; }
        [XmlAnyElement("Signature", Namespace = NS.DS)] public XmlElement Signature { get; set; }
    }

    public class InfEvento
    {
        public InfEvento() { }
        public InfEvento(DetEvento detEvento) { DetEvento = detEvento; }

        /// <summary>"ID" + tpEvento(6) + chNFe(44) + nSeqEvento(2).</summary>
        [XmlAttribute("Id")] public string Id { get => "ID" + ((int)TpEvento).ToString("000000") + ChNFe + NSeqEvento.ToString("00"); set { } }
        [XmlIgnore] public UFBrasil COrgao { get; set; }
        [XmlElement("cOrgao")] public int COrgaoField { get => (int)COrgao; set => COrgao = (UFBrasil)value; }
        [XmlIgnore] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpAmb")] public int TpAmbField { get => (int)TpAmb; set => TpAmb = (TipoAmbiente)value; }
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("CPF")] public string CPF { get; set; }
        [XmlElement("chNFe")] public string ChNFe { get; set; }
        internal DateTimeOffset? dhEvento;
        [XmlIgnore] public DateTime DhEvento { get => F.DT(dhEvento); set => dhEvento = F.DH(value); }
        [XmlElement("dhEvento")] public string DhEventoField { get => F.DH(dhEvento); set => dhEvento = F.DH(value); }
        [XmlIgnore] public TipoEventoNFe TpEvento { get; set; }
        [XmlElement("tpEvento")] public int TpEventoField { get => (int)TpEvento; set => TpEvento = (TipoEventoNFe)value; }
        [XmlElement("nSeqEvento")] public int NSeqEvento { get; set; }
        [XmlElement("verEvento")] public string VerEvento { get; set; }
        [XmlIgnore] public DetEvento DetEvento { get; set; }
        [XmlElement("detEvento")] public DetEvento DetEventoField { get => DetEvento?.ParaXml((int)TpEvento); set => DetEvento = value; }
    }

    /// <summary>detEvento: the fields of every event type this program sends, in the layout's order.</summary>
    public class DetEvento
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("descEvento")] public string DescEvento { get; set; }
        [XmlElement("nProt")] public string NProt { get; set; }
        [XmlElement("xCorrecao")] public string XCorrecao { get; set; }
        [XmlElement("xCondUso")] public string XCondUso { get; set; }
        [XmlElement("xJust")] public string XJust { get; set; }

        /// <summary>The group as the layout of the event type writes it (xJust of a manifestação only for 210240).</summary>
        internal DetEvento ParaXml(int tpEvento) => new DetEvento
        {
            Versao = Versao, DescEvento = DescEvento, NProt = NProt, XCorrecao = XCorrecao, XCondUso = XCondUso,
            XJust = tpEvento / 100 == 2102 && tpEvento != 210240 ? null : XJust
        };
    }

    public class DetEventoCanc : DetEvento
    {
        public DetEventoCanc() { DescEvento = "Cancelamento"; }
    }

    public class DetEventoCCE : DetEvento
    {
        public DetEventoCCE()
        {
            DescEvento = "Carta de Correcao";
            XCondUso = "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 " +
                "e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja " +
                "relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de " +
                "preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados cadastrais que implique mudanca do " +
                "remetente ou do destinatario; III - a data de emissao ou de saida.";
        }
    }

    public class DetEventoManif : DetEvento { }

    [XmlRoot("retEnvEvento", Namespace = NS.NFe)]
    public class RetEnvEvento : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("idLote")] public string IdLote { get; set; }
        [XmlIgnore] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpAmb")] public int TpAmbField { get => (int)TpAmb; set => TpAmb = (TipoAmbiente)value; }
        [XmlElement("verAplic")] public string VerAplic { get; set; }
        [XmlElement("cOrgao")] public int COrgao { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("retEvento")] public List<RetEvento> RetEvento { get; set; } = new List<RetEvento>();
    }

    [XmlRoot("retEvento", Namespace = NS.NFe)]
    public class RetEvento : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infEvento")] public InfEventoRetEvento InfEvento { get; set; }
    }

    public class InfEventoRetEvento
    {
        [XmlAttribute("Id")] public string Id { get; set; }
        [XmlIgnore] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpAmb")] public int TpAmbField { get => (int)TpAmb; set => TpAmb = (TipoAmbiente)value; }
        [XmlElement("verAplic")] public string VerAplic { get; set; }
        [XmlElement("cOrgao")] public int COrgao { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("chNFe")] public string ChNFe { get; set; }
        [XmlElement("tpEvento")] public string TpEvento { get; set; }
        [XmlElement("xEvento")] public string XEvento { get; set; }
        [XmlElement("nSeqEvento")] public string NSeqEvento { get; set; }
        internal DateTimeOffset? dhRegEvento;
        [XmlElement("dhRegEvento")] public string DhRegEventoField { get => F.DH(dhRegEvento); set => dhRegEvento = F.DH(value); }
        [XmlElement("nProt")] public string NProt { get; set; }
    }

    /// <summary>The event with its registration (the file that is kept and distributed).</summary>
    [XmlRoot("procEventoNFe", Namespace = NS.NFe)]
    public class ProcEventoNFe : XMLBase
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("evento")] public Evento Evento { get; set; }
        [XmlElement("retEvento")] public RetEvento RetEvento { get; set; }
    }
}
