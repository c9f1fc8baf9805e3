/*
 * A borderless, topmost tutorial window that shows one step's message, can read it aloud through a
 * speech synthesizer, and reports navigation to its owner through events. The owner supplies the
 * text with SetMensagem and the position with SetPasso, while the buttons move passoAtual and
 * raise ProximoPasso, PassoAnterior, TutorialConcluido or TutorialPulado. The events carry no
 * data, so the owner must track which step to show. FalaTerminada is raised when speech ends, on
 * the UI thread. The "Não Mostrar Mais" button writes a flag to Parametros_tb through comando,
 * whose connection is set on Load.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Speech.Synthesis;

namespace Principal.AssistenteIA
{
    public partial class FrmAssistenteIA : Form
    {
        /// <summary>
        /// Zero-based step index; with the default totalPassos of 5, the last step is 4.
        /// </summary>
        private int passoAtual = 0;
        private int totalPassos = 5;
        /// <summary>
        /// Stays null if the SpeechSynthesizer constructor throws; SetMensagem and PararFala check
        /// for null before using it.
        /// </summary>
        private SpeechSynthesizer synthesizer;
        Conexao conn = new Conexao();
        /// <summary>
        /// Gets its Connection only in FrmAssistenteIA_Load, so it cannot run before the form has
        /// loaded.
        /// </summary>
        SqlCommand comando = new SqlCommand();

        public FrmAssistenteIA()
        {
            InitializeComponent();
            ConfigurarSombra();
            InicializarSintetizadorVoz();
            // passoAtual starts at 0, so there is no previous step yet; SetPasso enables the
            // button again for any step above 0.
            btnAnterior.Enabled = false;
        }

        private void InicializarSintetizadorVoz()
        {
            try
            {
                synthesizer = new SpeechSynthesizer();

                synthesizer.SetOutputToDefaultAudioDevice();

                // Selecionar voz feminina adulta
                synthesizer.SelectVoiceByHints(VoiceGender.Female, VoiceAge.Adult);

                synthesizer.Rate = 2;    // Velocidade (-10 a 10)
                synthesizer.Volume = 80; // Volume (0 a 100)

                // Eventos para controle
                synthesizer.SpeakCompleted += Synthesizer_SpeakCompleted;
            }
            catch (Exception ex)
            {
                // Only warns the user; the form keeps working without sound.
                MessageBox.Show($"Erro ao inicializar sintetizador de voz:\n{ex.Message}",
                    "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The synthesizer may raise this off the UI thread, so subscribers to FalaTerminada are
        /// called through Invoke when needed, and never after the form is disposed.
        /// </summary>
        private void Synthesizer_SpeakCompleted(object sender, SpeakCompletedEventArgs e)
        {
            // Verificar se o formulário ainda está aberto e pode invocar
            if (!this.IsDisposed && this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    FalaTerminada?.Invoke(this, EventArgs.Empty);
                }));
            }
            else if (!this.IsDisposed)
            {
                FalaTerminada?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ConfigurarSombra()
        {
            // Adicionar sombra ao formulário
            this.Paint += (s, e) =>
            {
                // Inset 6 px on each side: a 427x296 form gives (6, 6, 415, 284). The 8 px pen is
                // centred on the path, so the translucent ring spans 2 to 10 px from the edge and
                // shows around pnlSombra, which starts at 8.
                Rectangle rect = new Rectangle(6, 6, this.Width - 12, this.Height - 12);
                using (GraphicsPath path = GetRoundedRectangle(rect, 10))
                {
                    using (Pen pen = new Pen(Color.FromArgb(50, 0, 0, 0), 8))
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        e.Graphics.DrawPath(pen, path);
                    }
                }
            };
        }

        /// <summary>
        /// radius is used as the size of each arc's bounding box, so radius 10 draws corners of
        /// about 5 px. The arcs go clockwise from the top-left corner, and AddArc joins them with
        /// straight edges.
        /// </summary>
        private GraphicsPath GetRoundedRectangle(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// The label shows the highlighted text, but the speech uses the original mensagem, so the
        /// brackets are not read aloud.
        /// </summary>
        public void SetMensagem(string mensagem, bool falar = true, List<string> palavrasDestaque = null)
        {
            string mensagemFormatada = mensagem;

            // Destacar palavras-chave
            if (palavrasDestaque != null && palavrasDestaque.Count > 0)
            {
                foreach (var palavra in palavrasDestaque)
                {
                    // Regex.Escape makes each keyword match literally, ignoring case; "salvar"
                    // turns "Clique em Salvar" into "Clique em [ SALVAR ]".
                    mensagemFormatada = Regex.Replace(mensagemFormatada, Regex.Escape(palavra),
                        $"[ {palavra.ToUpper()} ]", RegexOptions.IgnoreCase);
                }
            }

            lblMensagem.Text = mensagemFormatada;

            if (falar && synthesizer != null)
            {
                try
                {
                    // Parar fala anterior
                    synthesizer.SpeakAsyncCancelAll();

                    // Pequena pausa para garantir parada
                    Thread.Sleep(150);
                    // The sleep blocks the UI thread, and DoEvents then handles pending messages,
                    // which can run other handlers, including Close. That is why IsDisposed is
                    // checked again before speaking.
                    Application.DoEvents();

                    // Iniciar nova fala
                    if (synthesizer != null && !this.IsDisposed)
                    {
                        synthesizer.SpeakAsync(mensagem);
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("Erro ao falar: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Does not check its ranges. The next button reads "Concluir" only on the last index, for
        /// example passo 4 of total 5.
        /// </summary>
        public void SetPasso(int passo, int total)
        {
            passoAtual = passo;
            totalPassos = total;

            btnAnterior.Enabled = passoAtual > 0;
            btnProximo.Text = passoAtual == (totalPassos - 1) ? "Concluir" : "Próximo ►";
        }

        public void PararFala()
        {
            if (synthesizer != null)
            {
                synthesizer.SpeakAsyncCancelAll();
            }
        }
        private void btnProximo_Click(object sender, EventArgs e)
        {
            PararFala();

            // Below the last index it moves forward and notifies the owner; on the last step it
            // raises TutorialConcluido and closes instead.
            if (passoAtual < totalPassos - 1)
            {
                passoAtual++;
                SetPasso(passoAtual, totalPassos);
                ProximoPasso?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                TutorialConcluido?.Invoke(this, EventArgs.Empty);
                this.Close();
            }
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            PararFala();

            // Does nothing at step 0, so passoAtual never goes negative.
            if (passoAtual > 0)
            {
                passoAtual--;
                SetPasso(passoAtual, totalPassos);
                PassoAnterior?.Invoke(this, EventArgs.Empty);
            }
        }

        private void btnPular_Click(object sender, EventArgs e)
        {
            PararFala();

            var resultado = MessageBox.Show(
                "Tem certeza que deseja pular o tutorial?\n\nVocê pode acessá-lo novamente nas configurações.",
                "Pular Tutorial",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (resultado == DialogResult.Yes)
            {
                TutorialPulado?.Invoke(this, EventArgs.Empty);
                this.Close();
            }
        }
        /// <summary>
        /// The ✕ button asks the same question as skipping; answering No leaves the window open.
        /// </summary>
        private void btnFechar_Click(object sender, EventArgs e)
        {
            btnPular_Click(sender, e);
        }
        /// <summary>
        /// Cancels speech and unhooks SpeakCompleted before disposing, so no FalaTerminada can
        /// follow the disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PararFala();
                if (synthesizer != null)
                {
                    synthesizer.SpeakCompleted -= Synthesizer_SpeakCompleted;
                    synthesizer.Dispose();
                    synthesizer = null;
                }
            }
            base.Dispose(disposing);
        }
        public event EventHandler ProximoPasso;
        public event EventHandler PassoAnterior;
        public event EventHandler TutorialConcluido;
        public event EventHandler TutorialPulado;
        public event EventHandler FalaTerminada;

        private void btnNaoMostrarMais_Click(object sender, EventArgs e)
        {
            PararFala();
            var resultado = MessageBox.Show(
                "Tem certeza que deseja não mostrar mais o tutorial?.",
                "Não Mostrar Mais",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (resultado == DialogResult.Yes)
            {
                conn.desconectar();
                conn.conectar();
                // The UPDATE has no WHERE clause, so every row of Parametros_tb gets 'S'.
                comando.CommandText = "update Parametros_tb set BoasVindasTrial = 'S'";
                comando.ExecuteNonQuery();
                conn.desconectar();

                // Raised as a normal skip, so the owner handles "don't show again" the same way as
                // "skip".
                TutorialPulado?.Invoke(this, EventArgs.Empty);
                this.Close();
            }
        }

        private void FrmAssistenteIA_Load(object sender, EventArgs e)
        {
            // The value returned by conectar becomes the command's connection for the update in
            // btnNaoMostrarMais_Click.
            comando.Connection = conn.conectar();
        }
    }
}
