// Stand-in for the NFS-e services of Unimake.Business.DFe.Servicos.NFSe (Unimake.DFe), national standard:
// each takes the request XML and the Configuracao; Executar() leaves the answer in RetornoWSString
// (computed by Transport.SefinNacional). The DPS and the event request are signed when built.
using System;
using System.Xml;
using System.Xml.Linq;
using Unimake.Business.DFe.Transport;
using Unimake.Unidanfe.Pdf;

namespace Unimake.Business.DFe.Servicos.NFSe
{
    public class GerarNfse : ServicoBase
    {
        public GerarNfse(XmlDocument conteudoXML, Configuracao configuracao) : base(configuracao)
        {
            Preparar(conteudoXML, "DPS_v" + (configuracao.SchemaVersao ?? "1.01") + ".xsd", "http://www.sped.fazenda.gov.br/nfse", "DPS", "infDPS");
            ValidarLeiaute();
        }

        public override void Executar() => RetornoWSString = SefinNacional.Gerar(ConteudoXMLAssinado.DocumentElement.OuterXml);
    }

    public class ConsultarNfsePorRps : ServicoBase
    {
        public ConsultarNfsePorRps(XmlDocument conteudoXML, Configuracao configuracao) : base(configuracao) =>
            Preparar(conteudoXML, "DPS_v" + (configuracao.SchemaVersao ?? "1.01") + ".xsd", "http://www.sped.fazenda.gov.br/nfse");

        public override void Executar() => RetornoWSString = SefinNacional.ConsultarPorDps(ConteudoXMLAssinado.OuterXml);
    }

    public class ConsultarNfse : ServicoBase
    {
        public ConsultarNfse(XmlDocument conteudoXML, Configuracao configuracao) : base(configuracao) =>
            Preparar(conteudoXML, "NFSe_v" + (configuracao.SchemaVersao ?? "1.01") + ".xsd", "http://www.sped.fazenda.gov.br/nfse");

        public override void Executar() => RetornoWSString = SefinNacional.Consultar(ConteudoXMLAssinado.OuterXml);
    }

    /// <summary>The DANFSe of an NFS-e, as a PDF in base64 (element Base64Pdf).</summary>
    public class ConsultarNfsePDF : ServicoBase
    {
        public ConsultarNfsePDF(XmlDocument conteudoXML, Configuracao configuracao) : base(configuracao) =>
            Preparar(conteudoXML, "NFSe_v" + (configuracao.SchemaVersao ?? "1.01") + ".xsd", "http://www.sped.fazenda.gov.br/nfse");

        public override void Executar()
        {
            var chave = SefinNacional.Chave(ConteudoXMLAssinado.OuterXml);
            var nota = SefinNacional.Nota(chave);
            if (nota == null) { RetornoWSString = SefinNacional.Consultar(ConteudoXMLAssinado.OuterXml); return; }
            XNamespace s = "http://www.sped.fazenda.gov.br/nfse";
            // Here DanfePdf draws the PDF from the stored note, while the national NFS-e service
            // returns a DANFSe that it renders itself.
            RetornoWSString = new XElement(s + "consultaPDF", new XElement(s + "chaveAcesso", chave),
                new XElement(s + "Base64Pdf", Convert.ToBase64String(DanfePdf.Gerar(XElement.Parse(nota), false, null, null)))).ToString(SaveOptions.DisableFormatting);
        }
    }

    public class CancelarNfse : ServicoBase
    {
        public CancelarNfse(XmlDocument conteudoXML, Configuracao configuracao) : base(configuracao) =>
            Preparar(conteudoXML, "pedRegEvento_v" + (configuracao.SchemaVersao ?? "1.01") + ".xsd", "http://www.sped.fazenda.gov.br/nfse", "pedRegEvento", "infPedReg");

        public override void Executar() => RetornoWSString = SefinNacional.Cancelar(ConteudoXMLAssinado.DocumentElement.OuterXml);
    }

    /// <summary>Query of an event of an NFS-e (consPedRegEvento).</summary>
    public class ConsultarEvento : ServicoBase
    {
        public ConsultarEvento(XmlDocument conteudoXML, Configuracao configuracao) : base(configuracao) =>
            Preparar(conteudoXML, "consPedRegEvento_v" + (configuracao.SchemaVersao ?? "1.01") + ".xsd", "http://www.sped.fazenda.gov.br/nfse");

        public override void Executar() => RetornoWSString = SefinNacional.ConsultarEvento(ConteudoXMLAssinado.OuterXml);
    }
}
