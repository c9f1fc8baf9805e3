// Stand-in for System.Speech.dll: PDV.Promocoes.cs names System.Speech.Recognition in a `using` line
// only; nothing in it is used. An internal type is enough for that line to compile.
namespace System.Speech.Recognition
{
    internal static class NsAnchor { }
}
