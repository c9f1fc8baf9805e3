using System;

namespace Principal.Aplicacoes
{
    /// <summary>E100: período da apuração do ICMS.</summary>
    public class RE100 : SpedBuilder.Registro
    {
        public DateTime DtIni { get; set; }
        public DateTime DtFin { get; set; }
        public override string Reg => "E100";
        public override object[] Campos() => new object[] { Data(DtIni), Data(DtFin) };
    }
}
