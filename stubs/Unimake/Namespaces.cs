// Stand-in for namespaces of Unimake.DFe and Unimake.Unidanfe that the program imports without using a type
// from them; each needs one type to exist.
namespace Unimake.Business.DFe.Servicos.NFeConsulta { internal static class Namespace { } }
namespace Unimake.Business.DFe.Servicos.MDFe { internal static class Namespace { } }
namespace Unimake.Business.DFe.Xml.CTe { internal static class Namespace { } }
namespace Unimake.Business.DFe.Xml.NF3e { internal static class Namespace { } }
namespace Unimake.Business.DFe.Xml.NFCe { internal static class Namespace { } }
namespace Unimake.Business.DFe.Xml.NFCom { internal static class Namespace { } }
namespace Unimake.Business.DFe.Xml.NFSe { internal static class Namespace { } }
namespace Unimake.DFe.Utility { internal static class Namespace { } }
namespace Unimake.DFe.Validar.NFSe { internal static class Namespace { } }
namespace Unimake.Unidanfe.Danfe { internal static class Namespace { } }
namespace Unimake.Unidanfe.Enums { internal static class Namespace { } }
