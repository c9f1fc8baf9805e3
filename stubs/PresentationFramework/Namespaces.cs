// Stand-in for PresentationFramework.dll (WPF): System.Windows.Controls,
// System.Windows.Controls.Primitives and System.Windows.Documents appear only in `using`
// lines of the program (EmissaoNFE.10.cs, PDV.8.cs, Classes/DocumentosEletronicos.6.cs);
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
