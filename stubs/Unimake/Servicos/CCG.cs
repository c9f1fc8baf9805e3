// Stand-in for Unimake.Business.DFe.Servicos.CCG.CcgConsGTIN (Unimake.DFe): the query of the Cadastro
// Centralizado de GTIN, answered by Transport.Sefaz.
using Unimake.Business.DFe.Transport;
using Unimake.Business.DFe.Xml.CCG;

namespace Unimake.Business.DFe.Servicos.CCG
{
    public class CcgConsGTIN : ServicoBase
    {
        readonly ConsGTIN consGTIN;

        public CcgConsGTIN(ConsGTIN consGTIN, Configuracao configuracao) : base(configuracao)
        {
            this.consGTIN = consGTIN;
            Preparar(consGTIN.GerarXML(), "consGTIN_v1.00.xsd", "http://www.portalfiscal.inf.br/nfe");
        }

        public RetConsGTIN Result { get; private set; }

        public override void Executar()
        {
            Result = Sefaz.ConsultarGTIN(consGTIN.GTIN);
            RetornoWSString = Result.GerarXML().OuterXml;
        }
    }
}
