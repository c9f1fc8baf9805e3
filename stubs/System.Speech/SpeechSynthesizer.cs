// Stand-in for System.Speech.dll (namespace System.Speech.Synthesis), which Mono does not have:
// SpeechSynthesizer as AssistenteIA/FrmAssistenteIA.cs uses it. No sound is made. SpeakAsync
// returns at once and, after about as long as the text would take to say, raises
// SpeakCompleted on the caller's SynchronizationContext (the tutorial moves on with it);
// SpeakAsyncCancelAll drops what is pending without raising it.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace System.Speech.Synthesis
{
    public enum VoiceGender
    {
        Female
    }

    public enum VoiceAge
    {
        Adult
    }

    public class SpeakCompletedEventArgs : EventArgs
    {
        internal SpeakCompletedEventArgs()
        {
        }
    }

    public sealed class SpeechSynthesizer : IDisposable
    {
        private readonly object trava = new object();
        private readonly List<CancellationTokenSource> pendentes = new List<CancellationTokenSource>();
        private bool descartado;

        /// <summary>Velocidade da fala, de -10 a 10.</summary>
        public int Rate { get; set; }

        /// <summary>Volume, de 0 a 100.</summary>
        public int Volume { get; set; } = 100;

        public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

        public void SetOutputToDefaultAudioDevice()
        {
        }

        public void SelectVoiceByHints(VoiceGender gender, VoiceAge age)
        {
        }

        public void SpeakAsync(string textToSpeak)
        {
            if (descartado)
                throw new ObjectDisposedException(nameof(SpeechSynthesizer));

            var cancelamento = new CancellationTokenSource();
            lock (trava)
                pendentes.Add(cancelamento);

            SynchronizationContext contexto = SynchronizationContext.Current;
            Task.Delay(DuracaoFala(textToSpeak), cancelamento.Token).ContinueWith(t =>
            {
                lock (trava)
                    pendentes.Remove(cancelamento);
                if (t.IsCanceled)
                    return;

                var args = new SpeakCompletedEventArgs();
                if (contexto != null)
                    contexto.Post(_ => SpeakCompleted?.Invoke(this, args), null);
                else
                    SpeakCompleted?.Invoke(this, args);
            }, TaskScheduler.Default);
        }

        public void SpeakAsyncCancelAll()
        {
            lock (trava)
            {
                foreach (var c in pendentes)
                    c.Cancel();
                pendentes.Clear();
            }
        }

        public void Dispose()
        {
            SpeakAsyncCancelAll();
            descartado = true;
        }

        /// <summary>Cerca de 60 ms por caractere na velocidade 0; Rate 10 fala 3 vezes mais rápido.</summary>
        private int DuracaoFala(string texto)
        {
            double ms = 60.0 * (texto ?? "").Length * Math.Pow(3, -Math.Max(-10, Math.Min(10, Rate)) / 10.0);
            return (int)Math.Max(500, ms);
        }
    }
}
