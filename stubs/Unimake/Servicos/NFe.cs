// Stand-in for the NF-e services of Unimake.Business.DFe.Servicos.NFe (Unimake.DFe): StatusServico,
// Inutilizacao, RecepcaoEvento and DistribuicaoDFe, answered by Transport.Sefaz.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Unimake.Business.DFe.Transport;
using Unimake.Business.DFe.Utility;
using Unimake.Business.DFe.Xml.NFe;

namespace Unimake.Business.DFe.Servicos.NFe
{
    public class StatusServico : ServicoBase
    {
        readonly ConsStatServ consStatServ;

        public StatusServico(ConsStatServ consStatServ, Configuracao configuracao) : base(configuracao)
        {
            this.consStatServ = consStatServ;
            Preparar(consStatServ.GerarXML(), "consStatServ_v4.00.xsd", "http://www.portalfiscal.inf.br/nfe");
        }

        public RetConsStatServ Result { get; private set; }

        public override void Executar()
        {
            Result = Sefaz.Status(consStatServ);
            RetornoWSString = Result.GerarXML().OuterXml;
        }
    }

    public class Inutilizacao : ServicoBase
    {
        public Inutilizacao(InutNFe inutNFe, Configuracao configuracao) : base(configuracao)
        {
            Preparar(inutNFe.GerarXML(), "inutNFe_v4.00.xsd", "http://www.portalfiscal.inf.br/nfe", "inutNFe", "infInut");
            if (inutNFe.InfInut.NNFIni > inutNFe.InfInut.NNFFin)
                throw new Exceptions.ValidarXMLException("O número inicial (nNFIni) é maior que o final (nNFFin).");
        }

        public RetInutNFe Result { get; private set; }

        public override void Executar()
        {
            ValidarLeiaute();
            Result = Sefaz.Inutilizar(ConteudoXMLAssinado.DocumentElement.OuterXml);
            RetornoWSString = Result.GerarXML().OuterXml;
        }
    }

    public class RecepcaoEvento : ServicoBase
    {
        public RecepcaoEvento(EnvEvento envEvento, Configuracao configuracao) : base(configuracao)
        {
            Preparar(envEvento.GerarXML(), "envEvento_v1.00.xsd", "http://www.portalfiscal.inf.br/nfe", "evento", "infEvento");
        }

        public RetEnvEvento Result { get; private set; }

        /// <summary>The events registered by the last Executar, each with its registration.</summary>
        public List<ProcEventoNFe> ProcEventoNFeResult { get; } = new List<ProcEventoNFe>();

        public override void Executar()
        {
            ValidarLeiaute();
            var eventos = ConteudoXMLAssinado.GetElementsByTagName("evento", "http://www.portalfiscal.inf.br/nfe").Cast<XmlElement>().ToList();
            var ret = new RetEnvEvento
            {
                Versao = "1.00", IdLote = ConteudoXMLAssinado.DocumentElement["idLote"]?.InnerText,
                VerAplic = Sefaz.VerAplic
            };
            ProcEventoNFeResult.Clear();
            if (eventos.Count == 0 || eventos.Count > 20)
            {
                ret.CStat = 491;
                ret.XMotivo = "Rejeição: O lote deve conter de 1 a 20 eventos";
            }
            else
            {
                foreach (var evento in eventos)
                {
                    var retEvento = Sefaz.RegistrarEvento(evento.OuterXml, out var proc);
                    ret.RetEvento.Add(retEvento);
                    if (proc != null) ProcEventoNFeResult.Add(XMLUtility.Deserializar<ProcEventoNFe>(proc));
                }
                ret.TpAmb = ret.RetEvento[0].InfEvento.TpAmb;
                ret.COrgao = ret.RetEvento[0].InfEvento.COrgao;
                ret.CStat = 128;
                ret.XMotivo = "Lote de evento processado";
            }
            Result = ret;
            RetornoWSString = Result.GerarXML().OuterXml;
        }

        /// <summary>Writes each registered event to the folder as "&lt;chNFe&gt;_&lt;tpEvento&gt;_&lt;nSeqEvento&gt;-procEventoNFe.xml".</summary>
        public void GravarXmlDistribuicao(string pasta)
        {
            Directory.CreateDirectory(pasta);
            foreach (var proc in ProcEventoNFeResult)
            {
                var inf = proc.Evento.InfEvento;
                proc.GerarXML().Save(Path.Combine(pasta, inf.ChNFe + "_" + (int)inf.TpEvento + "_" + inf.NSeqEvento.ToString("00") + "-procEventoNFe.xml"));
            }
        }
    }

    public class DistribuicaoDFe : ServicoBase
    {
        readonly DistDFeInt distDFeInt;

        public DistribuicaoDFe(DistDFeInt distDFeInt, Configuracao configuracao) : base(configuracao)
        {
            this.distDFeInt = distDFeInt;
            Preparar(distDFeInt.GerarXML(), "distDFeInt_v1.01.xsd", "http://www.portalfiscal.inf.br/nfe");
        }

        public RetDistDFeInt Result { get; private set; }

        public override void Executar()
        {
            Result = Sefaz.Distribuir(distDFeInt);
            RetornoWSString = Result.GerarXML().OuterXml;
        }

        /// <summary>
        /// Unpacks each document of the answer into the folder: "&lt;chave&gt;-procNFe.xml" for a note,
        /// "&lt;chave&gt;_&lt;tpEvento&gt;_&lt;nSeq&gt;-procEventoNFe.xml" for an event; summaries (res…) only when
        /// gravarResumos, and the NSU in front of the name when nomeComNSU.
        /// </summary>
        public void GravarXMLDocZIP(string pasta, bool gravarResumos, bool nomeComNSU)
        {
            Directory.CreateDirectory(pasta);
            foreach (var doc in Result?.LoteDistDFeInt?.DocZip ?? new List<DocZip>())
            {
                if (doc.Schema.StartsWith("res", StringComparison.Ordinal) && !gravarResumos) continue;
                string xml;
                using (var gz = new GZipStream(new MemoryStream(Convert.FromBase64String(doc.Value)), CompressionMode.Decompress))
                using (var leitor = new StreamReader(gz, Encoding.UTF8))
                    xml = leitor.ReadToEnd();
                var raiz = XElement.Parse(xml);
                XNamespace ns = "http://www.portalfiscal.inf.br/nfe";
                string chave = (string)raiz.Descendants(ns + "chNFe").FirstOrDefault();
                string nome;
                if (raiz.Name.LocalName == "procEventoNFe")
                {
                    var inf = raiz.Element(ns + "evento").Element(ns + "infEvento");
                    nome = chave + "_" + (string)inf.Element(ns + "tpEvento") + "_" + ((int)inf.Element(ns + "nSeqEvento")).ToString("00") + "-procEventoNFe.xml";
                }
                else nome = chave + (raiz.Name.LocalName == "nfeProc" ? "-procNFe.xml" : "-" + raiz.Name.LocalName + ".xml");
                File.WriteAllText(Path.Combine(pasta, nomeComNSU ? doc.NSU + "-" + nome : nome), xml, new UTF8Encoding(false));
            }
        }
    }
}
