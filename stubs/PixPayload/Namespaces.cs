// Stand-in for the pix payload generator library: PDV.Promocoes.cs and PDV.Tipos.cs name these
// namespaces in `using` lines only; nothing in them is used. An internal type in each is
// enough for those lines to compile.
namespace Pix_Payload_Generator.Net
{
    internal static class NsAnchor { }
}

namespace Pix_Payload_Generator.Net.Source
{
    internal static class NsAnchor { }
}

namespace pix_payload_generator.net.MerchantAccount
{
    internal static class NsAnchor { }
}

namespace pix_payload_generator.net.MerchantAccountInfo
{
    internal static class NsAnchor { }
}

namespace pix_payload_generator.net.PaymentPayload
{
    internal static class NsAnchor { }
}
