// The program's static class Volume: silences the sound card while a
// message box is shown (Off) and restores the previous volume afterwards (On). It uses the
// Windows multimedia API; where that API is absent (Mono on Linux) both calls do nothing.
using System;
using System.Runtime.InteropServices;

namespace Principal
{
    public static class Volume
    {
        [DllImport("winmm.dll")]
        private static extern int waveOutGetVolume(IntPtr hwo, out uint dwVolume);

        [DllImport("winmm.dll")]
        private static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);

        private static uint volumeAnterior = 0xFFFFFFFF;
        private static bool desligado = false;

        public static void Off()
        {
            if (desligado) return;
            try
            {
                uint atual;
                if (waveOutGetVolume(IntPtr.Zero, out atual) == 0)
                    volumeAnterior = atual;
                waveOutSetVolume(IntPtr.Zero, 0);
                desligado = true;
            }
            catch (Exception)
            {
                // Sem a API de som do Windows não há o que silenciar.
            }
        }

        public static void On()
        {
            if (!desligado) return;
            try
            {
                waveOutSetVolume(IntPtr.Zero, volumeAnterior);
            }
            catch (Exception)
            {
            }
            desligado = false;
        }
    }
}
