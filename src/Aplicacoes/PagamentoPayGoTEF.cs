/*
 * Runs one PayGo Web sale from the form's Shown event. The library is started on a PayGo folder,
 * and when that start fails an install transaction is tried once before starting again; the sale
 * is then built from the constructor's values and executed. Only native load failures (missing
 * DLL, missing entry point, unloadable image) are caught; other exceptions leave the handler.
 * After approval the result fields are read and the transaction is confirmed, otherwise the
 * operator chooses manual posting. The form closes itself in every path, so the caller reads
 * aprovada, manual and the result fields after it returns.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Transação de cartão ou PIX pelo PayGo Web, através da biblioteca PGWebLib: inicia a
    /// biblioteca, instala o ponto de captura quando ainda não está instalado, monta a venda
    /// (valor, cupom, tipo de cartão, parcelas) e executa. Aprovada (aprovada = true), devolve os
    /// comprovantes, os NSU, a bandeira e a autorização e confirma a transação. Negada, ou sem
    /// comunicação, o operador pode optar pelo lançamento manual (manual = true).
    /// </summary>
    public partial class PagamentoPayGoTEF : Form
    {
        /// <summary>
        /// Every DllImport names this library, and it is resolved only at the first call, so a
        /// missing file shows up as DllNotFoundException inside the Shown handler rather than when
        /// the form is built.
        /// </summary>
        private const string BibliotecaPayGo = "PGWebLib";

        // Operações, retornos e identificadores de informação da PGWebLib.
        private const byte PWOPER_INSTALL = 0x01;
        private const byte PWOPER_SALE = 0x21;
        private const short PWRET_OK = 0;
        /// <summary>
        /// Returned by PW_iExecTransac when the library wants more data captured; executaVenda
        /// treats it as a failed sale and does not loop.
        /// </summary>
        private const short PWRET_MOREDATA = -2497;
        private const ushort PWINFO_POSID = 0x11;
        private const ushort PWINFO_AUTNAME = 0x15;
        private const ushort PWINFO_AUTVER = 0x16;
        private const ushort PWINFO_AUTDEV = 0x17;
        private const ushort PWINFO_DESTTCPIP = 0x1B;
        private const ushort PWINFO_MERCHCNPJCPF = 0x1C;
        private const ushort PWINFO_AUTCAP = 0x24;
        private const ushort PWINFO_TOTAMNT = 0x25;
        private const ushort PWINFO_CURRENCY = 0x26;
        private const ushort PWINFO_CURREXP = 0x27;
        private const ushort PWINFO_FISCALREF = 0x28;
        private const ushort PWINFO_CARDTYPE = 0x29;
        private const ushort PWINFO_REQNUM = 0x32;
        private const ushort PWINFO_AUTHSYST = 0x35;
        private const ushort PWINFO_VIRTMERCH = 0x36;
        private const ushort PWINFO_INSTALLMENTS = 0x3C;
        private const ushort PWINFO_RESULTMSG = 0x42;
        private const ushort PWINFO_AUTLOCREF = 0x44;
        private const ushort PWINFO_AUTEXTREF = 0x45;
        private const ushort PWINFO_AUTHCODE = 0x46;
        private const ushort PWINFO_CARDNAME = 0x4B;
        private const ushort PWINFO_RCPTMERCH = 0x53;
        private const ushort PWINFO_RCPTCHOLDER = 0x54;
        /// <summary>
        /// Passed as the confirmation status to PW_iConfirmation once the result fields have been
        /// read; the value is used as given.
        /// </summary>
        private const uint PWCNF_CNF_AUTO = 0x00000121;

        [DllImport(BibliotecaPayGo, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short PW_iInit(string pastaTrabalho);

        [DllImport(BibliotecaPayGo, CallingConvention = CallingConvention.StdCall)]
        private static extern short PW_iNewTransac(byte operacao);

        [DllImport(BibliotecaPayGo, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short PW_iAddParam(ushort parametro, string valor);

        // A lista de dados pedidos (PWRET_MOREDATA) volta em buffer; esta tela não a interpreta.
        [DllImport(BibliotecaPayGo, CallingConvention = CallingConvention.StdCall)]
        private static extern short PW_iExecTransac(byte[] dadosPedidos, ref short quantidadeDados);

        /// <summary>
        /// Writes at most tamanho characters into valor; it is only called through resultado, which
        /// supplies a 20000-character buffer.
        /// </summary>
        [DllImport(BibliotecaPayGo, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short PW_iGetResult(ushort informacao, StringBuilder valor, uint tamanho);

        [DllImport(BibliotecaPayGo, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short PW_iConfirmation(uint resultado, string reqNum, string locRef, string extRef, string virtMerch, string authSyst);

        /// <summary>
        /// Filled by the constructor, with nulls replaced by "" so PW_iAddParam never receives null
        /// from these fields.
        /// </summary>
        string pontoCaptura, terminal, ambiente, cnpjInstalacao, codigoVenda, tipo, nomeOperadora;
        double valor;
        int parcelas;
        /// <summary>
        /// Keeps the sale from starting a second time on the same form instance if the Shown
        /// handler is entered again.
        /// </summary>
        bool executou = false;

        /// <summary>
        /// These are read by the caller after the form closes. The result strings keep "" unless
        /// the sale is approved, and manual can only become true when it is not.
        /// </summary>
        public bool aprovada = false;
        public bool manual = false;
        public string comprovanteCliente = "";
        public string comprovanteEstabelecimento = "";
        public string nsuHost = "";
        public string nsuTEF = "";
        public string bandeira = "";
        public string autorizacao = "";

        /// <summary>
        /// tipo: "PIX", ou o tipo do cartão (D = débito, C = crédito, A/R = voucher).
        /// </summary>
        public PagamentoPayGoTEF(string pontoCaptura, string terminal, string ambiente, string cnpjInstalacao, string codigoVenda,
            double valor, string tipo, string nomeOperadora, int parcelas)
        {
            InitializeComponent();
            this.pontoCaptura = pontoCaptura ?? "";
            this.terminal = terminal ?? "";
            this.ambiente = ambiente ?? "";
            this.cnpjInstalacao = cnpjInstalacao ?? "";
            this.codigoVenda = codigoVenda ?? "";
            this.valor = valor;
            this.tipo = tipo ?? "";
            this.nomeOperadora = nomeOperadora ?? "";
            // Zero or a negative count becomes 1, which means executaVenda sends the installments
            // parameter only for 2 or more.
            this.parcelas = parcelas < 1 ? 1 : parcelas;
            // Formatted in the current culture, so 1234.5 shows as "1.234,50" under pt-BR.
            lblOperacao.Text = this.nomeOperadora + " - R$ " + valor.ToString("N2");
        }

        private void PagamentoPayGoTEF_Shown(object sender, EventArgs e)
        {
            if (executou) return;
            executou = true;
            lblMensagem.Text = "Comunicando com o PayGo...";
            // Paints the message before the native calls block the UI thread for the whole
            // transaction.
            Refresh();

            string motivo;
            try
            {
                aprovada = executaVenda(out motivo);
            }
            catch (Exception erro) when (erro is DllNotFoundException || erro is EntryPointNotFoundException || erro is BadImageFormatException)
            {
                aprovada = false;
                motivo = "Não foi possível comunicar com o PayGo: " + erro.Message;
            }

            if (!aprovada)
            {
                // The question is asked only on failure, and manual is true only when the operator
                // answers Yes.
                manual = MessageBox.Show(motivo + Environment.NewLine + Environment.NewLine + "Deseja lançar o pagamento manualmente?", "PayGo",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            }
            // The designer sets ControlBox to false, so this call is the form's only way to close.
            Close();
        }

        private bool executaVenda(out string motivo)
        {
            // Relative to the process working directory, which may differ from the executable's
            // folder; CreateDirectory does nothing if the folder already exists.
            string pasta = Path.Combine(Environment.CurrentDirectory, "PayGo");
            Directory.CreateDirectory(pasta);
            // Any non-OK start is taken to mean the point of capture is not installed, so the
            // install is tried exactly once.
            short retorno = PW_iInit(pasta);
            if (retorno != PWRET_OK)
            {
                // Ponto de captura ainda não instalado neste terminal: instala e inicia de novo.
                retorno = instala();
                if (retorno == PWRET_OK) retorno = PW_iInit(pasta);
                if (retorno != PWRET_OK)
                {
                    motivo = "Não foi possível iniciar o PayGo (retorno " + retorno + "). " + resultado(PWINFO_RESULTMSG);
                    return false;
                }
            }

            // Parameters added after this call belong to the new sale transaction.
            retorno = PW_iNewTransac(PWOPER_SALE);
            if (retorno != PWRET_OK)
            {
                motivo = "O PayGo não iniciou a venda (retorno " + retorno + ").";
                return false;
            }

            // Each transaction needs the automation identification, which is why instala adds it
            // as well.
            adicionaIdentificacao();
            // Sent in hundredths with no separators. For example, 19.99 * 100 comes out as
            // 1998.999…, Math.Round gives 1999, and "1999" is sent; Math.Round rounds halves to
            // even.
            PW_iAddParam(PWINFO_TOTAMNT, ((long)Math.Round(valor * 100)).ToString(CultureInfo.InvariantCulture));
            PW_iAddParam(PWINFO_CURRENCY, "986");
            // An exponent of 2 matches the amount sent in hundredths.
            PW_iAddParam(PWINFO_CURREXP, "2");
            PW_iAddParam(PWINFO_FISCALREF, codigoVenda);
            // Tipo de cartão: 1 crédito, 2 débito, 4 voucher; PIX vai sem tipo de cartão.
            if (tipo == "C") PW_iAddParam(PWINFO_CARDTYPE, "1");
            else if (tipo == "D") PW_iAddParam(PWINFO_CARDTYPE, "2");
            else if (tipo == "A" || tipo == "R") PW_iAddParam(PWINFO_CARDTYPE, "4");
            if (parcelas > 1) PW_iAddParam(PWINFO_INSTALLMENTS, parcelas.ToString());

            // The library may list requested data in this 64 KB buffer and write its count to
            // quantidade; both are left unread.
            byte[] dadosPedidos = new byte[64 * 1024];
            short quantidade = 0;
            retorno = PW_iExecTransac(dadosPedidos, ref quantidade);
            // Data that must be captured interactively ends the sale here as a failure.
            if (retorno == PWRET_MOREDATA)
            {
                motivo = "O PayGo pediu dados que devem ser informados no PIN pad e a transação foi interrompida. Refaça a transação.";
                return false;
            }
            if (retorno != PWRET_OK)
            {
                motivo = "Transação não aprovada (retorno " + retorno + "). " + resultado(PWINFO_RESULTMSG);
                return false;
            }

            // Each field comes back through resultado, so any field the library does not provide
            // becomes "".
            comprovanteCliente = resultado(PWINFO_RCPTCHOLDER);
            comprovanteEstabelecimento = resultado(PWINFO_RCPTMERCH);
            nsuHost = resultado(PWINFO_AUTEXTREF);
            nsuTEF = resultado(PWINFO_AUTLOCREF);
            bandeira = resultado(PWINFO_CARDNAME);
            autorizacao = resultado(PWINFO_AUTHCODE);

            // aprovada is already decided by the execution result, and the confirmation's return
            // code does not change it.
            PW_iConfirmation(PWCNF_CNF_AUTO, resultado(PWINFO_REQNUM), nsuTEF, nsuHost, resultado(PWINFO_VIRTMERCH), resultado(PWINFO_AUTHSYST));
            motivo = "";
            return true;
        }

        /// <summary>
        /// Sends the point of capture, the installation CNPJ/CPF and ambiente as the destination
        /// address. It returns the PW_iNewTransac code when that fails, otherwise the execution
        /// result; the PW_iAddParam returns are not consulted.
        /// </summary>
        private short instala()
        {
            short retorno = PW_iNewTransac(PWOPER_INSTALL);
            if (retorno != PWRET_OK) return retorno;
            adicionaIdentificacao();
            PW_iAddParam(PWINFO_POSID, pontoCaptura);
            PW_iAddParam(PWINFO_MERCHCNPJCPF, cnpjInstalacao);
            PW_iAddParam(PWINFO_DESTTCPIP, ambiente);
            byte[] dadosPedidos = new byte[64 * 1024];
            short quantidade = 0;
            return PW_iExecTransac(dadosPedidos, ref quantidade);
        }

        private void adicionaIdentificacao()
        {
            // Identifies the automation by a fixed name, the running version and
            // parametros.empresa ("" when null).
            PW_iAddParam(PWINFO_AUTNAME, "PDV");
            PW_iAddParam(PWINFO_AUTVER, parametros.versaoatual.ToString());
            PW_iAddParam(PWINFO_AUTDEV, parametros.empresa ?? "");
            // Capacidades da automação: troco/desconto e impressão de comprovantes.
            PW_iAddParam(PWINFO_AUTCAP, "28");
        }

        private static string resultado(ushort informacao)
        {
            // Any non-OK return gives "", so a missing field and a failed read look the same to
            // callers.
            StringBuilder valor = new StringBuilder(20000);
            return PW_iGetResult(informacao, valor, (uint)valor.Capacity) == PWRET_OK ? valor.ToString() : "";
        }
    }
}
