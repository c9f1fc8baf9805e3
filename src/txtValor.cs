// Written from its callers: the program's money text box (pt-BR, 2 decimals), missing from the first commit.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Caixa de texto de valor em reais: aceita só números e uma vírgula (o ponto vira vírgula).
    /// Ao sair do campo, o valor digitado pelo usuário é formatado no padrão pt-BR com duas casas
    /// ("1.234,50"); um valor que não é número vira "0,00"; em branco continua em branco.
    /// Valores atribuídos pelo código (Text = ...) ficam como foram atribuídos.
    /// </summary>
    public class txtValor : TextBox
    {
        private static readonly CultureInfo cultura = new CultureInfo("pt-BR");

        /// <summary>Casas decimais usadas na formatação ao sair do campo.</summary>
        protected virtual int CasasDecimais
        {
            get { return 2; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (c == '.') c = e.KeyChar = ',';

            if (char.IsControl(c) || char.IsDigit(c))
            {
                base.OnKeyPress(e);
                return;
            }

            // Só uma vírgula; a que estiver no trecho selecionado será substituída.
            if (c == ',' && !SemSelecao().Contains(","))
            {
                base.OnKeyPress(e);
                return;
            }

            e.Handled = true;
        }

        protected override void OnLeave(EventArgs e)
        {
            // Formata antes dos tratadores de Leave do formulário, que leem o valor já formatado.
            if (Modified)
            {
                string texto = Text.Trim();
                if (texto != "")
                {
                    decimal valor;
                    if (!decimal.TryParse(texto, NumberStyles.Number, cultura, out valor))
                        valor = 0;
                    Text = valor.ToString("N" + CasasDecimais, cultura);
                }
                else
                    Text = "";
                Modified = false;
            }
            base.OnLeave(e);
        }

        private string SemSelecao()
        {
            return Text.Remove(SelectionStart, SelectionLength);
        }
    }
}
