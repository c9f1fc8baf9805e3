/*
 * Appends timestamped TEF transaction lines to a text file, but only while the dynamic parameter
 * CRIA_LOG_TEF_ARQUIVO is "S". The parameter is read again on every call.
 */
using System;
using System.IO;

namespace Principal.Classes
{
    public class LogTEF
    {
        private readonly string _logFilePath;
        BuscaParametroDinamico pd = new BuscaParametroDinamico();
        public LogTEF(string logFilePath = "log_transacoes.txt")
        {
            _logFilePath = logFilePath;

            // The file is created empty whenever it is missing, even if logging is off. A relative
            // path resolves against the working directory.
            if (!File.Exists(_logFilePath))
            {
                File.Create(_logFilePath).Close();
            }
        }

        public void RegistrarTransacao(string descricao, string valor)
        {
            // Reading the parameter on every call lets a change take effect without creating a new
            // instance. If the parameter is unset, the default "N" disables logging.
            string crialog = pd.buscaParametroDinamico("CRIA_LOG_TEF_ARQUIVO", 0, "TEF", "PERMITE CRIAR ARQUIVO DE LOG DO TEF. S=SIM, N=NÃO, PADRÃO:N", "N");
            if(crialog=="S"){
                // Each entry is one line, for example "2024-01-31 14:05:09 | Descrição: venda |
                // Valor: 10,00".
                string logMessage = string.Format("{0:yyyy-MM-dd HH:mm:ss} | Descrição: {1} | Valor: {2}",
                    DateTime.Now, descricao, valor);

                File.AppendAllText(_logFilePath, logMessage + Environment.NewLine);

            }

        }
    }
}
