// EstadoBalancaPDV: the scale (ACBrBAL) shared by every PDV window of the process, with its
// started flag and the object its readers lock on (PDV.cs reads them through bal,
// balancaPDVIniciada and _balancaLock).
using ACBrLib.BAL;

namespace Principal
{
    public static class EstadoBalancaPDV
    {
        public static readonly object Sincronizacao = new object();

        public static bool Iniciada { get; set; }

        public static ACBrBAL Instancia { get; set; }
    }
}
