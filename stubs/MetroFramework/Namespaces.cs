// Stand-in for MetroFramework.dll: the namespaces MetroFramework, MetroFramework.Forms and
// MetroFramework.Components appear only in `using` lines of the program; nothing in them is
// used. An internal type in each is enough for those lines to compile.
namespace MetroFramework
{
    internal static class NsAnchor { }
}

namespace MetroFramework.Forms
{
    internal static class NsAnchor { }
}

namespace MetroFramework.Components
{
    internal static class NsAnchor { }
}
