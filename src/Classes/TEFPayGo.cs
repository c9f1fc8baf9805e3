// TEFPayGo: administrative and cancellation operations of the PayGo Web TEF through its client
// library (PGWebLib.dll): starts the library in its folder, opens the operation with the capture
// point, environment address and installation CNPJ, runs it, and keeps the result message and the
// receipts. Without the library the operation fails and mensagem says why. The PWINFO/PWOPER codes
// below are those PagamentoPayGoTEF and the library use.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Principal.Classes
{
    public class TEFPayGo
    {
        /// <summary>
        /// Every entry point lives in PGWebLib.dll. If the library is missing, the first call
        /// throws, and executa's catch turns that into a failure message.
        /// </summary>
        [DllImport("PGWebLib.dll", CharSet = CharSet.Ansi)]
        static extern short PW_iInit(string pszWorkingDir);
        [DllImport("PGWebLib.dll")]
        static extern short PW_iNewTransac(byte bOper);
        [DllImport("PGWebLib.dll", CharSet = CharSet.Ansi)]
        static extern short PW_iAddParam(ushort wParam, string pszValue);
        [DllImport("PGWebLib.dll")]
        static extern short PW_iExecTransac(IntPtr vstParam, ref short piNumParam);
        [DllImport("PGWebLib.dll", CharSet = CharSet.Ansi)]
        static extern short PW_iGetResult(short iInfo, StringBuilder pszData, uint ulDataSize);
        [DllImport("PGWebLib.dll")]
        static extern short PW_iConfirmation(uint ulResult, string pszReqNum, string pszLocRef, string pszExtRef, string pszVirtMerch, string pszAuthSyst);

        const short PWRET_OK = 0;
        const short PWRET_NOTINST = -2481;
        const byte PWOPER_ADMIN = 0x20;
        const byte PWOPER_SALEVOID = 0x22;
        const ushort PWINFO_POSID = 0x11;
        const ushort PWINFO_AUTNAME = 0x15;
        const ushort PWINFO_AUTVER = 0x16;
        const ushort PWINFO_AUTDEV = 0x17;
        const ushort PWINFO_DESTTCPIP = 0x1B;
        const ushort PWINFO_MERCHCNPJCPF = 0x1C;
        const ushort PWINFO_AUTCAP = 0x24;
        const short PWINFO_RESULTMSG = 0x42;
        const short PWINFO_RCPTCHOLDER = 0x54;
        const short PWINFO_RCPTMERCH = 0x53;
        const short PWINFO_REQNUM = 0x32;
        const short PWINFO_AUTLOCREF = 0x44;
        const short PWINFO_AUTEXTREF = 0x45;
        const short PWINFO_VIRTMERCH = 0x36;
        const short PWINFO_AUTHSYST = 0x35;
        const uint PWCNF_CNF_AUTO = 0x00000121;

        /// <summary>
        /// Results of the last executa call, cleared at its start. After a failure, mensagem holds
        /// the reason and the receipts stay empty.
        /// </summary>
        public string mensagem = "";
        public string comprovanteCliente = "";
        public string comprovanteEstabelecimento = "";

        /// <summary>
        /// Menu administrativo da PayGo (instalação, reimpressão, relatórios).
        /// </summary>
        public bool AdministrarPayGo(string pontoCaptura, string ambiente, string cnpj)
        {
            // The operation code is the only difference between this method and CancelaPayGo; both
            // run the same sequence in executa.
            return executa(PWOPER_ADMIN, pontoCaptura, ambiente, cnpj);
        }

        /// <summary>
        /// Cancelamento de uma venda na PayGo; a transação a cancelar é escolhida no fluxo da
        /// própria PayGo.
        /// </summary>
        public bool CancelaPayGo(string pontoCaptura, string ambiente, string cnpj)
        {
            return executa(PWOPER_SALEVOID, pontoCaptura, ambiente, cnpj);
        }

        bool executa(byte operacao, string pontoCaptura, string ambiente, string cnpj)
        {
            mensagem = "";
            comprovanteCliente = "";
            comprovanteEstabelecimento = "";
            try
            {
                // The working folder is PayGo under the current directory. CreateDirectory does
                // nothing when the folder already exists.
                string diretorio = Path.Combine(Environment.CurrentDirectory, "PayGo");
                Directory.CreateDirectory(diretorio);
                short retorno = PW_iInit(diretorio);
                // A PWRET_NOTINST return from initialization is accepted along with PWRET_OK, so
                // the operation is still opened when the library reports that code.
                if (retorno != PWRET_OK && retorno != PWRET_NOTINST)
                    return falha("Erro ao iniciar a PayGo (" + retorno.ToString() + ")");
                retorno = PW_iNewTransac(operacao);
                if (retorno != PWRET_OK)
                    return falha("Erro ao iniciar a operação PayGo (" + retorno.ToString() + ")");

                // Identification parameters are added to the operation opened by PW_iNewTransac,
                // so they must follow that call and come before PW_iExecTransac.
                PW_iAddParam(PWINFO_AUTNAME, "PRINCIPAL");
                PW_iAddParam(PWINFO_AUTVER, Principal.Variaveis.Versao.versao.ToString());
                PW_iAddParam(PWINFO_AUTDEV, "PRINCIPAL");
                PW_iAddParam(PWINFO_AUTCAP, "28");
                // Capture point, address and CNPJ are sent only when they are non-empty; otherwise
                // the library works without them.
                if (!string.IsNullOrEmpty(pontoCaptura)) PW_iAddParam(PWINFO_POSID, pontoCaptura);
                if (!string.IsNullOrEmpty(ambiente)) PW_iAddParam(PWINFO_DESTTCPIP, ambiente);
                if (!string.IsNullOrEmpty(cnpj)) PW_iAddParam(PWINFO_MERCHCNPJCPF, cnpj);

                short numeroParametros = 0;
                // No parameter list is passed in, so the library runs the whole operation with its
                // own screens.
                retorno = PW_iExecTransac(IntPtr.Zero, ref numeroParametros);
                // The result message is read before the return code is checked, so a failure
                // reports the library's own text when there is one, or else the numeric code.
                mensagem = resultado(PWINFO_RESULTMSG);
                if (retorno != PWRET_OK)
                    return falha(mensagem != "" ? mensagem : "Operação PayGo não realizada (" + retorno.ToString() + ")");

                comprovanteCliente = resultado(PWINFO_RCPTCHOLDER);
                comprovanteEstabelecimento = resultado(PWINFO_RCPTMERCH);
                // Confirmation uses PWCNF_CNF_AUTO and passes back the request number and the
                // references read from the same result; it runs only after a successful execution.
                PW_iConfirmation(PWCNF_CNF_AUTO, resultado(PWINFO_REQNUM), resultado(PWINFO_AUTLOCREF), resultado(PWINFO_AUTEXTREF), resultado(PWINFO_VIRTMERCH), resultado(PWINFO_AUTHSYST));
                return true;
            }
            catch (Exception ex)
            {
                // Every exception, including a missing library, ends as a false return with the
                // exception text in mensagem.
                return falha("Não foi possível comunicar com a PayGo: " + ex.Message);
            }
        }

        string resultado(short informacao)
        {
            StringBuilder texto = new StringBuilder(10000);
            // Up to the StringBuilder's capacity of 10000 characters is requested; any return code
            // other than PWRET_OK yields "", so a missing item reads as empty text.
            return PW_iGetResult(informacao, texto, (uint)texto.Capacity) == PWRET_OK ? texto.ToString() : "";
        }

        bool falha(string texto)
        {
            // Returns false so that callers can write return falha(...) while setting mensagem in
            // the same step.
            mensagem = texto;
            return false;
        }
    }
}
