using System;

namespace Principal.Aplicacoes
{
    /// <summary>E110: apuração do ICMS (débitos menos créditos).</summary>
    public class RE110 : SpedBuilder.Registro
    {
        public decimal VLDebitos { get; set; }
        public decimal VLCreditos { get; set; }

        public override string Reg => "E110";
        public override object[] Campos()
        {
            decimal saldo = Math.Max(0M, VLDebitos - VLCreditos);
            decimal credorTransportar = Math.Max(0M, VLCreditos - VLDebitos);
            return new object[]
            {
                Valor(VLDebitos), Valor(0), Valor(0), Valor(0), Valor(VLCreditos), Valor(0), Valor(0), Valor(0), Valor(0),
                Valor(saldo), Valor(0), Valor(saldo), Valor(credorTransportar), Valor(0)
            };
        }
    }
}
