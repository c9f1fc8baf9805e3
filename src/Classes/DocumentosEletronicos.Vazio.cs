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
    }
}
