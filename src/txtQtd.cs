// Written from its callers: the program's quantity text box, missing from the first commit.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Caixa de texto de quantidade: aceita números e uma vírgula decimal (o ponto vira vírgula).
    /// Ao sair do campo, uma quantidade digitada que não é número é recusada e o campo fica vazio.
    /// </summary>
    public class txtQtd : TextBox
    {
        private static readonly CultureInfo cultura = new CultureInfo("pt-BR");

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (c == '.') c = e.KeyChar = ',';

            bool aceita = char.IsControl(c) || char.IsDigit(c)
                || (c == ',' && !Text.Remove(SelectionStart, SelectionLength).Contains(","));
            if (!aceita)
            {
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (Modified)
            {
                decimal quantidade;
                if (Text.Trim() != "" && !decimal.TryParse(Text.Trim(), NumberStyles.Number, cultura, out quantidade))
                {
                    MessageBox.Show("Quantidade inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Text = "";
                }
                Modified = false;
            }
            base.OnLeave(e);
        }
    }
}
