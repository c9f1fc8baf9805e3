using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Principal.Tests
{
    /// <summary>
    /// Runs an action that may open modal windows (MessageBox, ShowDialog) and answers them: each modal
    /// window opened meanwhile is handed to <c>responder</c> (which may fill it and close it itself),
    /// else closed; the texts it showed are kept in <see cref="Textos"/>.
    /// </summary>
    public sealed class Dialogos
    {
        public List<string> Textos { get; } = new List<string>();

        public static Dialogos Executar(Action acao, Func<Form, bool> responder = null)
        {
            var dialogos = new Dialogos();
            var vistos = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (var timer = new Timer { Interval = 150 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Modal || vistos.Contains(f) || !f.Visible)
                            continue;
                        vistos.Add(f);
                        dialogos.Textos.Add(f.Text + ": " + TextoMensagem(f) + string.Join(" | ", TextosDe(f)));
                        if (responder == null || !responder(f))
                            f.Close();
                    }
                };
                timer.Start();
                acao();
                timer.Stop();
            }
            return dialogos;
        }

        // Mono's MessageBox draws its text instead of placing it in a control.
        private static string TextoMensagem(Form f)
        {
            var campo = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return campo == null ? "" : campo.GetValue(f) + " | ";
        }

        private static IEnumerable<string> TextosDe(Control c)
        {
            foreach (Control filho in c.Controls)
            {
                if (!string.IsNullOrWhiteSpace(filho.Text) && !(filho is TextBoxBase))
                    yield return filho.Text;
                foreach (string t in TextosDe(filho))
                    yield return t;
            }
        }

        public bool Contem(string trecho) => Textos.Any(t => t.IndexOf(trecho, StringComparison.OrdinalIgnoreCase) >= 0);
    }
}
