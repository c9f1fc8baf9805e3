// EnviandoSAT: status window shown while a SAT/NFC-e is sent; AtualizarStatus(message, percent)
// is the progress callback the fiscal emission receives as Action<string, int>.
using System;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class EnviandoSAT : Form
    {
        public EnviandoSAT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mostra a mensagem e o percentual (0 a 100). Pode ser chamado de outra thread.
        /// </summary>
        public void AtualizarStatus(string mensagem, int percentual)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string, int>(AtualizarStatus), mensagem, percentual);
                return;
            }
            if (!string.IsNullOrEmpty(mensagem))
                lblStatus.Text = mensagem;
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, percentual));
            Refresh();
            Application.DoEvents();
        }
    }
}
