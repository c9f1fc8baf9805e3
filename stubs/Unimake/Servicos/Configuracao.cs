// Stand-in for Unimake.Business.DFe.Servicos.Configuracao (Unimake.DFe): what a service needs to build,
// sign and send its XML. The service fills SchemaArquivo and TargetNS when it is built.
using System.Security.Cryptography.X509Certificates;

namespace Unimake.Business.DFe.Servicos
{
    public class Configuracao
    {
        public TipoDFe TipoDFe { get; set; }
        public TipoEmissao TipoEmissao { get; set; } = TipoEmissao.Normal;
        public TipoAmbiente TipoAmbiente { get; set; } = TipoAmbiente.Homologacao;
        public X509Certificate2 CertificadoDigital { get; set; }
        public string CSC { get; set; }
        public int CSCIDToken { get; set; }
        public Servico Servico { get; set; }
        public string SchemaVersao { get; set; }
        public int CodigoMunicipio { get; set; }
        public PadraoNFSe PadraoNFSe { get; set; }

        /// <summary>Schema file of the request last prepared with this configuration (e.g. "enviNFe_v4.00.xsd").</summary>
        public string SchemaArquivo { get; internal set; }

        /// <summary>Target namespace of that schema.</summary>
        public string TargetNS { get; internal set; }
    }
}
