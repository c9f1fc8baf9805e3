// Stand-in for PresentationFramework.dll (WPF): System.Windows.Controls,
// System.Windows.Controls.Primitives and System.Windows.Documents appear only in `using`
// lines of the program (EmissaoNFE.Arquivos.cs, PDV.TabelaPreco.cs, Classes/DocumentosEletronicos.XmlContador.cs);
// nothing in them is used. An internal type in each is enough for those lines to compile.
namespace System.Windows.Controls
{
    internal static class NsAnchor { }
}

namespace System.Windows.Controls.Primitives
{
    internal static class NsAnchor { }
}

namespace System.Windows.Documents
{
    internal static class NsAnchor { }
}
