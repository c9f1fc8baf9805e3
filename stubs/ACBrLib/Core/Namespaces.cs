// Stand-in for the ACBrLib namespaces that the program's files import but take no type from
// (boleto, CEP, CT-e, PIX, events...). A namespace exists only where a type lives, so each one
// holds an internal anchor; none of them does anything.
namespace ACBrLib.Boleto { internal static class Ancora { } }
namespace ACBrLib.Eventos { internal static class Ancora { } }
namespace ACBrLib.Mail.ConfigMail { internal static class Ancora { } }
namespace ACBrLib.PIXCD { internal static class Ancora { } }
namespace ACBrLib.PosPrinter.BobinaCost { internal static class Ancora { } }
namespace ACBrLib.PosPrinter.Cheque { internal static class Ancora { } }
namespace ACBrLib.PosPrinter.Printers { internal static class Ancora { } }
namespace ACBrLib.Core.Boleto { internal static class Ancora { } }
namespace ACBrLib.Core.CEP { internal static class Ancora { } }
namespace ACBrLib.Core.Cep { internal static class Ancora { } }
namespace ACBrLib.Core.CTe { internal static class Ancora { } }
namespace ACBrLib.Core.Config { internal static class Ancora { } }
namespace ACBrLib.Core.Cooperativa { internal static class Ancora { } }
namespace ACBrLib.Core.DFe.Types { internal static class Ancora { } }
namespace ACBrLib.Core.DFeRTC { internal static class Ancora { } }
namespace ACBrLib.Core.Danfe { internal static class Ancora { } }
namespace ACBrLib.Core.Eventos { internal static class Ancora { } }
namespace ACBrLib.Core.Extensions { internal static class Ancora { } }
namespace ACBrLib.Core.Geral { internal static class Ancora { } }
namespace ACBrLib.Core.Integrador { internal static class Ancora { } }
namespace ACBrLib.Core.NFCe { internal static class Ancora { } }
namespace ACBrLib.Core.NFe.Eventos.Interno { internal static class Ancora { } }
namespace ACBrLib.Core.PIXCD { internal static class Ancora { } }
namespace ACBrLib.Core.Sedex { internal static class Ancora { } }
