// Stand-in for Microsoft.Toolkit.Uwp.Notifications (ToastContentBuilder), whose toasts need
// Windows 10. Classes/DocumentosEletronicos.NFCe.cs builds one with AddArgument/AddText and calls
// Show(). Here Show() writes the texts to Trace and, when the program has a form open, shows
// them in a small window at the bottom right of the screen that closes by itself. It never
// waits and never throws.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Toolkit.Uwp.Notifications
{
    public class ToastContentBuilder
    {
        private const int TempoVisivelMs = 8000;

        private readonly Dictionary<string, string> argumentos = new Dictionary<string, string>();
        private readonly List<string> textos = new List<string>();

        public ToastContentBuilder AddArgument(string chave, string valor)
        {
            argumentos[chave] = valor;
            return this;
        }

        public ToastContentBuilder AddArgument(string chave, int valor)
        {
            argumentos[chave] = valor.ToString();
            return this;
        }

        public ToastContentBuilder AddText(string texto)
        {
            textos.Add(texto ?? "");
            return this;
        }

        public void Show()
        {
            try
            {
                Trace.WriteLine("[Notificação] " + string.Join(" | ", textos));

                // A janela é criada na thread da interface do primeiro formulário aberto, com
                // BeginInvoke, para que quem chamou (às vezes uma thread de fundo) não espere.
                Form dono = null;
                foreach (Form f in Application.OpenForms)
                {
                    if (f.IsHandleCreated && !f.IsDisposed)
                    {
                        dono = f;
                        break;
                    }
                }
                if (dono == null)
                    return;

                string[] linhas = textos.ToArray();
                dono.BeginInvoke(new MethodInvoker(() =>
                {
                    try
                    {
                        MostrarJanela(linhas);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("[Notificação] não exibida: " + ex.Message);
                    }
                }));
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[Notificação] não exibida: " + ex.Message);
            }
        }

        private static void MostrarJanela(string[] linhas)
        {
            var janela = new JanelaNotificacao
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Text = "Notificação",
                ClientSize = new Size(360, 110),
                BackColor = Color.White
            };
            var rotulo = new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(10),
                Font = new Font(FontFamily.GenericSansSerif, 9f)
            };
            // Primeira linha como título, separada do resto por uma linha em branco.
            if (linhas.Length > 0)
                rotulo.Text = linhas[0] + Environment.NewLine + Environment.NewLine
                    + string.Join(Environment.NewLine, linhas, 1, linhas.Length - 1);
            janela.Controls.Add(rotulo);

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            janela.Location = new Point(area.Right - janela.Width - 12, area.Bottom - janela.Height - 12);

            var relogio = new Timer { Interval = TempoVisivelMs };
            relogio.Tick += (s, e) =>
            {
                relogio.Stop();
                relogio.Dispose();
                janela.Close();
            };
            janela.FormClosed += (s, e) => janela.Dispose();
            janela.Show();
            relogio.Start();
        }

        /// <summary>Janela que aparece sem tirar o foco da tela em uso.</summary>
        private class JanelaNotificacao : Form
        {
            protected override bool ShowWithoutActivation => true;
        }
    }
}
