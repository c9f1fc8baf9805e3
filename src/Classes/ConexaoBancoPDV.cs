// ConexaoBancoPDV: the connection to the BancoPDV catalog (the checkouts' database) on the server of
// Parametros.ini [CONEXAO] Servidor: ConexaoPDV opened on that server.
using System;
using System.IO;

namespace Principal.Classes
{
    class ConexaoBancoPDV : ConexaoPDV
    {
        public ConexaoBancoPDV()
            : base(new IniFile(Path.Combine(Environment.CurrentDirectory, "Parametros.ini")).IniReadValue("CONEXAO", "Servidor"))
        {
        }
    }
}
