// Written from its caller (frmPrincipal): the panel shown in the middle of the main window while
// the start-up steps run. Start(n) shows it for n steps, UpdateProgress advances one step with its
// text, Finish hides it. The calls may come from other threads; they are moved to the UI thread.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public class LoadingPanel : Panel
    {
        private readonly Label lblMensagem;
        private readonly ProgressBar pbProgresso;

        public LoadingPanel()
        {
            Name = "loadingPanel";
            Size = new Size(420, 96);
            BackColor = Color.White;
            BorderStyle = BorderStyle.FixedSingle;
            Padding = new Padding(16);
            Visible = false;

            lblMensagem = new Label
            {
                Dock = DockStyle.Top,
                Height = 36,
                Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "Carregando..."
            };
            pbProgresso = new ProgressBar { Dock = DockStyle.Bottom, Height = 20 };

            Controls.Add(pbProgresso);
            Controls.Add(lblMensagem);
        }

        public void Start(int totalPassos)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => Start(totalPassos)));
                return;
            }

            pbProgresso.Maximum = Math.Max(1, totalPassos);
            pbProgresso.Value = 0;
            lblMensagem.Text = "Carregando...";
            if (Parent != null)
                Location = new Point(Math.Max(0, (Parent.ClientSize.Width - Width) / 2), Math.Max(0, (Parent.ClientSize.Height - Height) / 2));
            Visible = true;
            BringToFront();
            Refresh();
        }

        public void UpdateProgress(string mensagem)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => UpdateProgress(mensagem)));
                return;
            }

            lblMensagem.Text = mensagem;
            if (pbProgresso.Value < pbProgresso.Maximum)
                pbProgresso.Value++;
            Refresh();
        }

        public void Finish()
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)Finish);
                return;
            }

            pbProgresso.Value = pbProgresso.Maximum;
            Visible = false;
        }
    }
}
