/*
 * Runs one SiTef transaction from start to end: geraTEF configures the library, starts the
 * function, and then calls ContinuaFuncaoSiTefInterativo in a loop until it stops returning
 * Continua. Each pending command goes to respondeComando, which shows text, asks the operator or
 * stores returned data through guardaCampo, and writes any answer into the same buffer the library
 * reads on the next call. A small status window is opened by abreTela before the loop, updated by
 * mostra, and closed by fechaTela in the finally block. Every not-approved path goes through
 * naoAprovada, which is the only place that sets manual.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Principal.Classes
{
    /// <summary>
    /// Transação de cartão ou PIX pelo SiTef, através da biblioteca cliente CliSiTef (modo
    /// interativo: configura, inicia a função e responde aos comandos até o fim). Aprovada,
    /// devolve os comprovantes, os NSU, a bandeira e a autorização e confirma a transação.
    /// Negada, ou sem comunicação com o TEF, o operador pode optar pelo lançamento manual
    /// (manual = true), e a venda segue sem os dados do TEF.
    /// </summary>
    public class TEF
    {
        /// <summary>
        /// The library is loaded on the first call to any of the imports below, so a missing or
        /// wrong-bitness DLL surfaces as an exception inside geraTEF's try block, where it is
        /// caught.
        /// </summary>
        private const string BibliotecaSiTef = "CliSiTef32I";
        /// <summary>
        /// IniciaFuncaoSiTefInterativo must return this value for the command loop to start at all,
        /// and the loop keeps running only while ContinuaFuncaoSiTefInterativo keeps returning it.
        /// </summary>
        private const int Continua = 10000;

        [DllImport(BibliotecaSiTef, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfiguraIntSiTefInterativo(string enderecoIP, string codigoLoja, string numeroTerminal, short reservado);

        [DllImport(BibliotecaSiTef, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int IniciaFuncaoSiTefInterativo(int funcao, string valor, string cupomFiscal, string dataFiscal, string horaFiscal, string operador, string restricoes);

        /// <summary>
        /// The buffer works both ways: on return it holds the text or field value for the current
        /// command, and before the next call escreveBuffer puts the operator's answer in it.
        /// continuaNavegacao passes respondeComando's 0 or -1 into the following call.
        /// </summary>
        [DllImport(BibliotecaSiTef, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int ContinuaFuncaoSiTefInterativo(ref int comando, ref int tipoCampo, ref short tamanhoMinimo, ref short tamanhoMaximo, byte[] buffer, int tamanhoBuffer, int continuaNavegacao);

        [DllImport(BibliotecaSiTef, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void FinalizaFuncaoSiTefInterativo(short confirma, string cupomFiscal, string dataFiscal, string horaFiscal, string parametrosAdicionais);

        /// <summary>
        /// True only after naoAprovada, when the operator answered Yes to entering the payment
        /// manually; geraTEF resets it to false at the start.
        /// </summary>
        public bool manual = false;
        /// <summary>
        /// These result fields are filled by guardaCampo while the command loop runs, and the
        /// caller reads them after geraTEF returns true.
        /// </summary>
        public string comprovanteCliente = "";
        public string comprovanteEstabelecimento = "";
        public string nsuHost = "";
        public string nsuTEF = "";
        public string bandeira = "";
        public string autorizacao = "";

        LogTEF log = new LogTEF();
        /// <summary>
        /// Status window and its label, shared by abreTela, mostra and fechaTela; both are null
        /// whenever no window is open.
        /// </summary>
        Form tela;
        Label mensagem;

        /// <summary>
        /// empresa, terminal (8 dígitos) e ip: os do SiTef. funcao "122" é PIX; nas demais o tipo
        /// do cartão escolhe a função (D = débito, C = crédito, outro = menu do SiTef). cupom: código
        /// da venda. tipoOperacao 1 = venda. Devolve true quando a transação foi aprovada.
        /// </summary>
        public bool geraTEF(string empresa, string terminal, string ip, string funcao, string cupom, double valor, string tipoCartao, string nomeOperadora, int tipoOperacao)
        {
            manual = false;
            // Example: funcao "122" gives 122 whatever tipoCartao is; otherwise "D" gives 2, "C"
            // gives 3, and anything else, including null, gives 0.
            int codigoFuncao = funcao == "122" ? 122 : tipoCartao == "D" ? 2 : tipoCartao == "C" ? 3 : 0;
            // The value is always written with two decimals and a comma, so 12.5 becomes "12.50"
            // and then "12,50", regardless of the machine's culture.
            string valorTexto = valor.ToString("0.00", CultureInfo.InvariantCulture).Replace('.', ',');
            string data = DateTime.Now.ToString("yyyyMMdd");
            string hora = DateTime.Now.ToString("HHmmss");
            // A blank or null cupom falls back to the current time, for example "143005", so the
            // library always receives some fiscal document number.
            string cupomFiscal = string.IsNullOrWhiteSpace(cupom) ? DateTime.Now.ToString("HHmmss") : cupom;

            log.RegistrarTransacao("TEF INICIO " + nomeOperadora + " FUNCAO " + codigoFuncao + " CUPOM " + cupomFiscal, valorTexto);
            abreTela(nomeOperadora + " - R$ " + valorTexto);
            try
            {
                // Configuration must succeed before the function is started; any non-zero return
                // ends here without starting a transaction.
                int retorno = ConfiguraIntSiTefInterativo(ip, empresa, terminal, 0);
                if (retorno != 0)
                    return naoAprovada("Não foi possível configurar o TEF (retorno " + retorno + ").");

                retorno = IniciaFuncaoSiTefInterativo(codigoFuncao, valorTexto, cupomFiscal, data, hora, parametros.usuario, "");
                if (retorno != Continua)
                    return naoAprovada("O TEF não iniciou a transação (retorno " + retorno + ").");

                // One 20000-byte buffer is reused for every command. lerBuffer reads it up to the
                // first zero byte, and escreveBuffer always leaves at least one trailing zero.
                byte[] buffer = new byte[20000];
                int comando = 0, tipoCampo = 0, continuaNavegacao = 0;
                short minimo = 0, maximo = 0;
                do
                {
                    retorno = ContinuaFuncaoSiTefInterativo(ref comando, ref tipoCampo, ref minimo, ref maximo, buffer, buffer.Length, continuaNavegacao);
                    if (retorno != Continua) break;
                    // The value returned here is sent on the next pass, so a -1 from a cancelled
                    // input box tells the library to stop navigating.
                    continuaNavegacao = respondeComando(comando, tipoCampo, buffer);
                }
                while (true);

                // The loop ends on the first return other than Continua; only 0 counts as
                // approved.
                if (retorno != 0)
                    return naoAprovada("Transação não aprovada (retorno " + retorno + ").");

                // Only the approved path calls FinalizaFuncaoSiTefInterativo, and it passes
                // confirma 1 with the same cupom, date and time used to start the function.
                FinalizaFuncaoSiTefInterativo(1, cupomFiscal, data, hora, "");
                log.RegistrarTransacao("TEF APROVADA NSU " + nsuTEF + " HOST " + nsuHost, valorTexto);
                return true;
            }
            catch (Exception erro) when (erro is DllNotFoundException || erro is EntryPointNotFoundException || erro is BadImageFormatException)
            {
                // Only errors loading the library or finding its entry points are turned into the
                // manual-entry question; any other exception propagates after the finally block
                // has closed the window.
                return naoAprovada("Não foi possível comunicar com o TEF: " + erro.Message);
            }
            finally
            {
                // Runs on every exit path. After naoAprovada has already closed the window, tela
                // is null and this call does nothing.
                fechaTela();
            }
        }

        /// <summary>
        /// Responde a um comando do SiTef e devolve 0 para seguir ou -1 para interromper.
        /// </summary>
        private int respondeComando(int comando, int tipoCampo, byte[] buffer)
        {
            string texto = lerBuffer(buffer);
            switch (comando)
            {
                // Command 0 carries a returned data field, which is stored according to tipoCampo
                // and produces no screen output.
                case 0:
                    guardaCampo(tipoCampo, texto);
                    return 0;
                case 1:
                case 2:
                case 3:
                case 4:
                case 15:
                    mostra(texto);
                    return 0;
                case 11:
                case 12:
                case 13:
                case 14:
                    // These commands clear the status label by showing empty text.
                    mostra("");
                    return 0;
                case 20:
                    // The answer goes back in the buffer as "0" for Yes and "1" for No.
                    escreveBuffer(buffer, MessageBox.Show(texto, "TEF", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ? "0" : "1");
                    return 0;
                case 21:
                    {
                        // The options arrive separated by semicolons and are shown one per line,
                        // with "1" suggested. An empty result, which is what a cancelled InputBox
                        // returns, stops the transaction.
                        string opcao = Microsoft.VisualBasic.Interaction.InputBox(texto.Replace(";", Environment.NewLine), "TEF - Escolha a opção", "1");
                        if (opcao == "") return -1;
                        escreveBuffer(buffer, opcao);
                        return 0;
                    }
                case 22:
                    MessageBox.Show(texto, "TEF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return 0;
                case 23:
                    // Pumps the message loop so the window stays responsive while the library is
                    // waiting.
                    Application.DoEvents();
                    return 0;
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 38:
                case 41:
                    {
                        // A field the operator must type; as with the menu, an empty or cancelled
                        // entry returns -1 to stop.
                        string valorCampo = Microsoft.VisualBasic.Interaction.InputBox(texto, "TEF", "");
                        if (valorCampo == "") return -1;
                        escreveBuffer(buffer, valorCampo);
                        return 0;
                    }
                // Any command not listed continues without an answer.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Guarda os dados devolvidos pelo SiTef: 121/122 comprovantes do cliente e do
        /// estabelecimento, 133 NSU SiTef, 134 NSU do host, 135 autorização, 156/132 bandeira.
        /// </summary>
        private void guardaCampo(int tipoCampo, string texto)
        {
            switch (tipoCampo)
            {
                case 121: comprovanteCliente = texto; break;
                case 122: comprovanteEstabelecimento = texto; break;
                case 133: nsuTEF = texto; break;
                case 134: nsuHost = texto; break;
                case 135: autorizacao = texto; break;
                case 156: bandeira = texto; break;
                // Example: 132 "A" followed by 156 "B" ends with "B", while 156 "B" followed by
                // 132 "A" keeps "B", because code 156 always overwrites and code 132 fills only an
                // empty value.
                case 132: if (bandeira == "") bandeira = texto; break;
            }
        }

        private bool naoAprovada(string motivo)
        {
            // The topmost status window is closed before the question is shown so that it cannot
            // cover the dialog.
            fechaTela();
            log.RegistrarTransacao("TEF NAO APROVADA: " + motivo, "");
            manual = MessageBox.Show(motivo + Environment.NewLine + Environment.NewLine + "Deseja lançar o pagamento manualmente?", "TEF",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            return false;
        }

        private static string lerBuffer(byte[] buffer)
        {
            // Text ends at the first zero byte; when there is none, the whole buffer is read.
            int fim = Array.IndexOf(buffer, (byte)0);
            if (fim < 0) fim = buffer.Length;
            // Code page 28591 maps each byte to a single character, so one byte read becomes one
            // character and the reverse holds in escreveBuffer.
            return Encoding.GetEncoding(28591).GetString(buffer, 0, fim);
        }

        private static void escreveBuffer(byte[] buffer, string texto)
        {
            // Clearing first removes the tail of any earlier, longer text. Copying at most Length
            // - 1 bytes keeps the final zero terminator; with this buffer, that is at most 19999
            // bytes.
            Array.Clear(buffer, 0, buffer.Length);
            byte[] dados = Encoding.GetEncoding(28591).GetBytes(texto);
            Array.Copy(dados, buffer, Math.Min(dados.Length, buffer.Length - 1));
        }

        private void abreTela(string titulo)
        {
            tela = new Form
            {
                Text = "TEF - " + titulo,
                Size = new Size(460, 160),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                ControlBox = false,
                TopMost = true
            };
            mensagem = new Label { Dock = DockStyle.Fill, Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter, Text = "Aguardando o TEF..." };
            tela.Controls.Add(mensagem);
            tela.Show();
            // Show does not block, so DoEvents paints the window before the blocking library calls
            // begin.
            Application.DoEvents();
        }

        private void mostra(string texto)
        {
            // mostra is ignored when no window is open, for example after fechaTela has run.
            if (mensagem == null || mensagem.IsDisposed) return;
            mensagem.Text = texto;
            Application.DoEvents();
        }

        private void fechaTela()
        {
            // Nulling both fields lets later calls to fechaTela or mostra see that no window
            // exists.
            if (tela != null && !tela.IsDisposed) tela.Close();
            tela = null;
            mensagem = null;
        }
    }
}
