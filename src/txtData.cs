// Written from its callers: the program's date text box (dd/MM/yyyy), missing from the first commit.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Caixa de texto de data no formato dd/MM/yyyy. Aceita só números, "/" e, para campos de data
    /// e hora (dd/MM/yyyy HH:mm), ":" e espaço; ao digitar, insere as barras. Ao sair do campo, o que
    /// o usuário digitou é conferido: uma data válida é formatada, uma data inválida ou em branco é
    /// recusada e o campo volta ao valor que tinha ao entrar (ou fica vazio quando esse também não
    /// era uma data). Valores atribuídos pelo código (Text = ...) não são conferidos.
    /// </summary>
    public class txtData : TextBox
    {
        private static readonly CultureInfo cultura = new CultureInfo("pt-BR");

        private static readonly string[] formatosData =
        {
            "dd/MM/yyyy", "d/M/yyyy", "dd/MM/yy", "d/M/yy", "ddMMyyyy", "ddMMyy"
        };

        private static readonly string[] formatosDataHora =
        {
            "dd/MM/yyyy HH:mm", "d/M/yyyy H:mm", "dd/MM/yyyy HH:mm:ss", "d/M/yyyy H:mm:ss", "dd/MM/yy HH:mm", "ddMMyyyy HHmm"
        };

        private string valorAnterior = "";

        /// <summary>txtDataBranco deixa o campo ficar em branco.</summary>
        protected virtual bool PermiteBranco
        {
            get { return false; }
        }

        protected override void OnEnter(EventArgs e)
        {
            valorAnterior = Text;
            base.OnEnter(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (char.IsControl(c))
            {
                base.OnKeyPress(e);
                return;
            }

            if (!char.IsDigit(c) && c != '/' && c != ':' && c != ' ')
            {
                e.Handled = true;
                return;
            }

            // Insere a barra depois do dia e do mês quando se digita no fim do texto.
            if (char.IsDigit(c) && SelectionLength == 0 && SelectionStart == TextLength
                && (TextLength == 2 || TextLength == 5) && Text.IndexOf(' ') < 0)
            {
                Text = Text + "/";
                SelectionStart = TextLength;
            }

            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // O texto é conferido antes dos tratadores de Leave do formulário, que já o leem formatado.
            if (Modified)
            {
                string texto = Text.Trim();
                if (texto == "")
                {
                    if (!PermiteBranco)
                    {
                        MessageBox.Show("Data inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Text = ConverteData(valorAnterior) ?? "";
                    }
                    else
                        Text = "";
                }
                else
                {
                    string data = ConverteData(texto);
                    if (data == null)
                    {
                        MessageBox.Show("Data inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Text = PermiteBranco ? "" : (ConverteData(valorAnterior) ?? "");
                    }
                    else
                        Text = data;
                }
                Modified = false;
            }
            base.OnLeave(e);
        }

        /// <summary>
        /// Devolve o texto formatado (dd/MM/yyyy, ou dd/MM/yyyy HH:mm quando tem hora) ou null
        /// quando o texto não é uma data entre 1900 e 2099.
        /// </summary>
        private static string ConverteData(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto)) return null;
            texto = texto.Trim();

            DateTime data;
            if (DateTime.TryParseExact(texto, formatosData, cultura, DateTimeStyles.None, out data))
                return data.Year >= 1900 && data.Year <= 2099 ? data.ToString("dd/MM/yyyy", cultura) : null;

            if (DateTime.TryParseExact(texto, formatosDataHora, cultura, DateTimeStyles.None, out data))
                return data.Year >= 1900 && data.Year <= 2099 ? data.ToString("dd/MM/yyyy HH:mm", cultura) : null;

            return null;
        }
    }
}
