// Written from its callers: the program's integer text box, missing from the first commit.
using System;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Caixa de texto de número inteiro: aceita só algarismos. Ao sair do campo, o que foi colado
    /// fica só com os algarismos.
    /// </summary>
    public class txtInteiro : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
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
                string numeros = "";
                foreach (char c in Text)
                    if (char.IsDigit(c)) numeros += c;
                if (numeros != Text) Text = numeros;
                Modified = false;
            }
            base.OnLeave(e);
        }
    }
}
