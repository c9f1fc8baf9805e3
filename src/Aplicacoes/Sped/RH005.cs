using System;

namespace Principal.Aplicacoes
{
    /// <summary>H005: totais do inventário.</summary>
    public class RH005 : SpedBuilder.Registro
    {
        public DateTime DtInv { get; set; }
        public decimal VLInv { get; set; }
        public string MotInv { get; set; }
        public override string Reg => "H005";
        public override object[] Campos() => new object[] { Data(DtInv), Valor(VLInv), MotInv };
    }
}
