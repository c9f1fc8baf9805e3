// Stand-in for the NFC-e services of Unimake.Business.DFe.Servicos.NFCe (Unimake.DFe): Autorizacao (which also
// serves an NF-e lot), ConsultaProtocolo and the NFC-e forms of StatusServico, Inutilizacao and RecepcaoEvento.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Unimake.Business.DFe.Transport;
using Unimake.Business.DFe.Xml.NFe;

namespace Unimake.Business.DFe.Servicos.NFCe
{
    public class Autorizacao : ServicoBase
    {
        /// <summary>
        /// Completes each note (cNF, cDV, Id: see InfNFe.Chave), serialises the lot and signs every NFe with the
        /// certificate of the configuration; the NFe objects keep their Signature.
        /// </summary>
        public Autorizacao(EnviNFe enviNFe, Configuracao configuracao) : base(configuracao)
        {
            EnviNFe = enviNFe;
            foreach (var inf in enviNFe.NFe.SelectMany(n => n.InfNFe)) _ = inf.Chave;
            Preparar(enviNFe.GerarXML(), "enviNFe_v4.00.xsd", "http://www.portalfiscal.inf.br/nfe", "NFe", "infNFe");
            var assinadas = ConteudoXMLAssinado.GetElementsByTagName("NFe", "http://www.portalfiscal.inf.br/nfe").Cast<XmlElement>().ToList();
            for (int i = 0; i < assinadas.Count && i < enviNFe.NFe.Count; i++)
                enviNFe.NFe[i].Signature = assinadas[i].ChildNodes.OfType<XmlElement>().LastOrDefault(e => e.LocalName == "Signature") ?? enviNFe.NFe[i].Signature;
        }

        public EnviNFe EnviNFe { get; }

        public RetEnviNFe Result { get; private set; }

        /// <summary>Protocols of the lot (filled by Executar).</summary>
        public RetConsReciNFe RetConsReciNFe { get; set; }

        /// <summary>Situation queries whose protocols also count for GravarXmlDistribuicao and NfeProcResults.</summary>
        public List<RetConsSitNFe> RetConsSitNFes { get; } = new List<RetConsSitNFe>();

        /// <summary>Each authorised note of the lot with its protocol, by access key.</summary>
        public Dictionary<string, NfeProc> NfeProcResults
        {
            get
            {
                var protocolos = new List<ProtNFe>();
                if (RetConsReciNFe != null) protocolos.AddRange(RetConsReciNFe.ProtNFe);
                if (Result?.ProtNFe != null) protocolos.Add(Result.ProtNFe);
                protocolos.AddRange(RetConsSitNFes.Where(r => r?.ProtNFe != null).Select(r => r.ProtNFe));
                var resultado = new Dictionary<string, NfeProc>();
                foreach (var nfe in EnviNFe.NFe)
                {
                    var chave = nfe.InfNFe[0].Chave;
                    var prot = protocolos.FirstOrDefault(p => p.InfProt != null && p.InfProt.ChNFe == chave && (p.InfProt.CStat == 100 || p.InfProt.CStat == 150));
                    if (prot != null && !resultado.ContainsKey(chave)) resultado.Add(chave, new NfeProc { Versao = "4.00", NFe = nfe, ProtNFe = prot });
                }
                return resultado;
            }
        }

        public override void Executar()
        {
            var notas = ConteudoXMLAssinado.GetElementsByTagName("NFe", "http://www.portalfiscal.inf.br/nfe").Cast<XmlElement>().ToList();
            var primeira = EnviNFe.NFe.FirstOrDefault()?.InfNFe.FirstOrDefault()?.Ide;
            Result = new RetEnviNFe
            {
                Versao = "4.00", TpAmb = primeira?.TpAmb ?? Configuracoes.TipoAmbiente, VerAplic = Sefaz.VerAplic,
                CUF = (int)(primeira?.CUF ?? 0), dhRecbto = Sefaz.Agora
            };
            RetConsReciNFe = new RetConsReciNFe { Versao = "4.00" };
            // Every lot that passes the two checks above is judged at once and answered 104 with
            // its protocols, even when IndSinc is Nao. The authority answers such an asynchronous
            // lot (indSinc 0) with 103 and a receipt number, and its protocols come from a later
            // query.
            if (notas.Count == 0 || notas.Count > 50)
            {
                Result.CStat = 225;
                Result.XMotivo = "Rejeição: Falha no Schema XML do lote de NFe";
            }
            else if (EnviNFe.IndSinc == SimNao.Sim && notas.Count > 1)
            {
                Result.CStat = 452;
                Result.XMotivo = "Rejeição: Solicitada resposta síncrona para Lote com mais de uma NF-e (indSinc=1)";
            }
            else
            {
                foreach (var nota in notas) RetConsReciNFe.ProtNFe.Add(Sefaz.Autorizar(nota.OuterXml));
                Result.CStat = 104;
                Result.XMotivo = "Lote processado";
                Result.ProtNFe = RetConsReciNFe.ProtNFe[0];
            }
            RetornoWSString = Result.GerarXML().OuterXml;
        }

        /// <summary>Writes the nfeProc (note + protocol) of the authorised note to the stream, which stays open.</summary>
        public void GravarXmlDistribuicao(Stream stream)
        {
            var proc = NfeProcResults.Values.FirstOrDefault() ?? throw new InvalidOperationException("Nenhuma NF-e autorizada para gravar o XML de distribuição.");
            proc.GerarXML().Save(stream);
        }
    }

    public class ConsultaProtocolo : ServicoBase
    {
        readonly ConsSitNFe consSitNFe;

        public ConsultaProtocolo(ConsSitNFe consSitNFe, Configuracao configuracao) : base(configuracao)
        {
            this.consSitNFe = consSitNFe;
            Preparar(consSitNFe.GerarXML(), "consSitNFe_v4.00.xsd", "http://www.portalfiscal.inf.br/nfe");
        }

        /// <summary>Query of the access key in the given environment.</summary>
        public ConsultaProtocolo(string chave, TipoAmbiente tipoAmbiente, Configuracao configuracao)
            : this(new ConsSitNFe { Versao = "4.00", ChNFe = chave, TpAmb = tipoAmbiente }, configuracao) { }

        public RetConsSitNFe Result { get; private set; }

        public override void Executar()
        {
            Result = Sefaz.Consultar(consSitNFe.ChNFe, consSitNFe.TpAmb);
            RetornoWSString = Result.GerarXML().OuterXml;
        }
    }

    public class StatusServico : NFe.StatusServico
    {
        public StatusServico(ConsStatServ consStatServ, Configuracao configuracao) : base(consStatServ, configuracao) { }
    }

    public class Inutilizacao : NFe.Inutilizacao
    {
        public Inutilizacao(InutNFe inutNFe, Configuracao configuracao) : base(inutNFe, configuracao) { }
    }

    public class RecepcaoEvento : NFe.RecepcaoEvento
    {
        public RecepcaoEvento(EnvEvento envEvento, Configuracao configuracao) : base(envEvento, configuracao) { }
    }
}
