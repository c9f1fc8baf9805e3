// PagamentoTEF: a card (TEF) transaction through the SiTef client library (CliSiTef32I.dll, its
// interactive functions): configures the SiTef address/store/terminal, starts the function the
// caller asks (payment, cancellation, administrative menu 110, reprint...), answers the
// library's prompts on screen, and keeps the customer and store receipts. The caller reads
// aprovada, comprovanteCliente and comprovanteEstabelecimento. Without the library the
// transaction is not approved and the reason is shown.
using Microsoft.VisualBasic;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class PagamentoTEF : Form
    {
        /// <summary>
        /// ANSI strings with the default platform calling convention; the DLL loads at the first
        /// call, and a load failure reaches the Shown handler's general catch.
        /// </summary>
        [DllImport("CliSiTef32I.dll", CharSet = CharSet.Ansi)]
        static extern int ConfiguraIntSiTefInterativo(string ipSiTef, string idLoja, string idTerminal, short reservado);
        [DllImport("CliSiTef32I.dll", CharSet = CharSet.Ansi)]
        static extern int IniciaFuncaoSiTefInterativo(int funcao, string valor, string cupomFiscal, string dataFiscal, string horaFiscal, string operador, string paramAdic);
        /// <summary>
        /// One step of the interactive loop. The library writes the command, the field type, the
        /// size limits and a text into buffer, and on the next call it reads the answer left in
        /// buffer together with continua.
        /// </summary>
        [DllImport("CliSiTef32I.dll", CharSet = CharSet.Ansi)]
        static extern int ContinuaFuncaoSiTefInterativo(ref int comando, ref int tipoCampo, ref short tamMinimo, ref short tamMaximo, byte[] buffer, int tamBuffer, int continua);
        [DllImport("CliSiTef32I.dll", CharSet = CharSet.Ansi)]
        static extern void FinalizaFuncaoSiTefInterativo(short confirma, string cupomFiscal, string dataFiscal, string horaFiscal, string paramAdic);

        /// <summary>
        /// Return code meaning another step is pending; the loop in executaTransacao runs only
        /// while it is returned.
        /// </summary>
        const int CONTINUA = 10000;
        double valor;
        string operacao, valorTexto, nsuHost, dataTransacao, horaTransacao, usuario, restricoes, ipSiTef, empresaSiTef, terminalSiTef, paramAdicionais, creditoDebito;
        bool cancelamento;
        int funcao;
        int modo;
        /// <summary>
        /// Set by the Cancel button, by Esc, or by an empty answer to a prompt; it is checked after
        /// each command and again at the end.
        /// </summary>
        bool cancelouOperador = false;
        string cupomFiscal, dataFiscal, horaFiscal;

        public bool aprovada = false;
        public string comprovanteCliente = "";
        public string comprovanteEstabelecimento = "";

        /// <summary>
        /// Only the stored values drive the transaction. Null strings become "" except valorTexto,
        /// which executaTransacao tests with IsNullOrEmpty.
        /// </summary>
        public PagamentoTEF(double valor, object pagamento, bool parcelado, object listaPagamento, string operacao, bool cancelamento, string valorTexto, string nsuHost,
            string dataTransacao, string horaTransacao, string usuario, string restricoes, string ipSiTef, string empresaSiTef, string terminalSiTef,
            string paramAdicionais, string creditoDebito, int funcao, int modo)
        {
            InitializeComponent();
            this.valor = valor;
            this.operacao = operacao ?? "";
            this.cancelamento = cancelamento;
            this.valorTexto = valorTexto;
            this.nsuHost = nsuHost ?? "";
            this.dataTransacao = dataTransacao ?? "";
            this.horaTransacao = horaTransacao ?? "";
            this.usuario = usuario ?? "";
            this.restricoes = restricoes ?? "";
            this.ipSiTef = ipSiTef ?? "";
            this.empresaSiTef = empresaSiTef ?? "";
            this.terminalSiTef = terminalSiTef ?? "";
            this.paramAdicionais = paramAdicionais ?? "";
            this.creditoDebito = creditoDebito ?? "";
            this.funcao = funcao;
            this.modo = modo;
        }

        /// <summary>
        /// Refresh paints the form before the blocking calls. Any exception, including a DLL load
        /// failure, leaves aprovada false with a warning, and the form closes in every path.
        /// </summary>
        private void PagamentoTEF_Shown(object sender, EventArgs e)
        {
            Refresh();
            try
            {
                executaTransacao();
            }
            catch (Exception ex)
            {
                aprovada = false;
                MessageBox.Show("Não foi possível comunicar com o SiTef: " + ex.Message, "TEF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.Close();
        }

        void executaTransacao()
        {
            // Configuration must return 0 before a function is started; any other code is thrown
            // and reported by PagamentoTEF_Shown.
            int retorno = ConfiguraIntSiTefInterativo(ipSiTef, empresaSiTef, terminalSiTef, 0);
            if (retorno != 0)
                throw new Exception("Erro ao configurar o SiTef (" + retorno.ToString() + ")");

            DateTime agora = DateTime.Now;
            cupomFiscal = agora.ToString("HHmmss");
            dataFiscal = agora.ToString("yyyyMMdd");
            horaFiscal = agora.ToString("HHmmss");
            // valorTexto wins when it is given; otherwise valor is formatted in the current
            // culture, so 25.5 becomes "25,50" under pt-BR.
            string valorSiTef = !string.IsNullOrEmpty(valorTexto) ? valorTexto : valor.ToString("N2");
            string parametros = restricoes;
            // For example, with restricoes empty and nsuHost "123" the result is
            // "{NSU=123}{DataTransacao=…}", because Trim drops the leading space.
            if (cancelamento && nsuHost != "")
                parametros = (parametros + " {NSU=" + nsuHost + "}{DataTransacao=" + dataTransacao + "}").Trim();

            lblOperador.Text = operacao != "" ? operacao : "Aguarde...";
            retorno = IniciaFuncaoSiTefInterativo(funcao, valorSiTef, cupomFiscal, dataFiscal, horaFiscal, usuario, parametros);

            // The same variables and buffer carry data in both directions across all the
            // ContinuaFuncaoSiTefInterativo calls.
            int comando = 0, tipoCampo = 0;
            short tamMinimo = 0, tamMaximo = 0;
            byte[] buffer = new byte[20000];
            int continua = 0;
            while (retorno == CONTINUA)
            {
                retorno = ContinuaFuncaoSiTefInterativo(ref comando, ref tipoCampo, ref tamMinimo, ref tamMaximo, buffer, buffer.Length, continua);
                // Any code other than CONTINUA ends the loop; 0 counts as success and anything
                // else as failure.
                if (retorno != CONTINUA)
                    break;
                continua = trataComando(comando, tipoCampo, tamMaximo, buffer);
                // The loop runs on the UI thread, so this is what lets the Cancel button and Esc
                // set cancelouOperador between steps.
                Application.DoEvents();
            }

            // Finaliza with confirma 1 is called only on approval. An operator cancel ends without
            // a message, since the operator already knows.
            aprovada = retorno == 0 && !cancelouOperador;
            if (aprovada)
                FinalizaFuncaoSiTefInterativo(1, cupomFiscal, dataFiscal, horaFiscal, "");
            else if (!cancelouOperador)
                MessageBox.Show("Transação não realizada (" + retorno.ToString() + ")", "TEF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Responde um pedido da biblioteca; devolve 0 para seguir ou -1 para interromper.
        /// </summary>
        int trataComando(int comando, int tipoCampo, short tamMaximo, byte[] buffer)
        {
            // Decoded with the system ANSI code page, with the trailing NULs of the 20000-byte
            // buffer trimmed.
            string texto = Encoding.Default.GetString(buffer).TrimEnd('\0');
            Array.Clear(buffer, 0, buffer.Length);   // depois de ler: a resposta escrita abaixo vai à biblioteca na próxima chamada
            switch (comando)
            {
                // Field type 121 keeps the customer receipt and 122 the store receipt; other types
                // are ignored. It returns 0 directly, so a pending cancel waits for the next
                // command.
                case 0:
                    if (tipoCampo == 121) comprovanteCliente = texto;
                    else if (tipoCampo == 122) comprovanteEstabelecimento = texto;
                    return 0;
                // Commands 1 to 4 show text in the operator line, the customer line, both lines,
                // or the window title; 11 to 14 clear both lines.
                case 1: lblOperador.Text = texto; break;
                case 2: lblCliente.Text = texto; break;
                case 3: lblOperador.Text = texto; lblCliente.Text = texto; break;
                case 4: Text = texto; break;
                case 11: case 12: case 13: case 14: lblOperador.Text = ""; lblCliente.Text = ""; break;
                case 20:
                    // The answer is "0" for Yes and "1" for No.
                    escreveBuffer(buffer, MessageBox.Show(texto, "TEF", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ? "0" : "1");
                    break;
                case 21:
                    {
                        // Options separated by ';' are shown one per line and the typed choice is
                        // sent as typed. InputBox returns "" on Cancel as well, and that cancels
                        // the transaction.
                        string opcao = Interaction.InputBox(texto.Replace(";", Environment.NewLine), "TEF", "");
                        if (opcao == "") return cancela();
                        escreveBuffer(buffer, opcao);
                        break;
                    }
                case 22:
                    MessageBox.Show(texto, "TEF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case 23:
                    // The library is polling for a cancel, so the flag set by the button or Esc is
                    // passed on here.
                    return cancelouOperador ? -1 : 0;
                case 29: case 30: case 31: case 32: case 33: case 34: case 35:
                    {
                        // An empty answer cancels. Input is cut to tamMaximo when that is
                        // positive, so "12345" with tamMaximo 4 is sent as "1234".
                        string resposta = Interaction.InputBox(texto, "TEF", "");
                        if (resposta == "") return cancela();
                        if (tamMaximo > 0 && resposta.Length > tamMaximo) resposta = resposta.Substring(0, tamMaximo);
                        escreveBuffer(buffer, resposta);
                        break;
                    }
            }
            // After a display or an answer, a cancel requested in the meantime is returned as -1.
            return cancelouOperador ? -1 : 0;
        }

        int cancela()
        {
            cancelouOperador = true;
            return -1;
        }

        /// <summary>
        /// At most length - 1 bytes are copied, so a 20000-byte buffer holds 19999 bytes and always
        /// keeps a trailing zero.
        /// </summary>
        static void escreveBuffer(byte[] buffer, string valor)
        {
            Array.Clear(buffer, 0, buffer.Length);
            byte[] bytes = Encoding.Default.GetBytes(valor);
            Array.Copy(bytes, buffer, Math.Min(bytes.Length, buffer.Length - 1));
        }

        /// <summary>
        /// Only the flag is set here; the loop sees it at the next command it handles.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            cancelouOperador = true;
        }

        private void PagamentoTEF_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                cancelouOperador = true;
        }
    }
}
