using ACBrLib.NFe;
using System.Data.SqlClient;
using ACBrLib.Eventos;
using System.Xml.Serialization;
using ACBrLib.Core.Boleto;
using Unimake.Unidanfe;
using System.Xml.Linq;

namespace Principal.Classes
{
    public partial class DocumentosEletronicos
    {
        public static partial class IdentidadeNfceRecuperacao
        {
            /// <summary>
            /// Default namespace of the fiscal document XML; elements read from those documents
            /// must be qualified with it or lookups return nothing.
            /// </summary>
            public static readonly XNamespace Ns = "http://www.portalfiscal.inf.br/nfe";
            /// <summary>
            /// Namespace of the XML digital signature block, kept apart from the document namespace
            /// because signature elements are qualified separately.
            /// </summary>
            private static readonly XNamespace Ds = "http://www.w3.org/2000/09/xmldsig#";
        }
    }
}
