using System;

namespace Principal.Aplicacoes
{
    /// <summary>0000: abertura do arquivo e identificação da entidade.</summary>
    public class R0000 : SpedBuilder.Registro
    {
        public DateTime DtIni { get; set; }
        public DateTime DtFin { get; set; }
        public string Nome { get; set; }
        public string CNPJ { get; set; }
        public string IE { get; set; }
        public string UF { get; set; }
        public string CodMun { get; set; }
        public string IndPerfil { get; set; }
        public string IndAtiv { get; set; }

        public override string Reg => "0000";

        /// <summary>Versão do leiaute pelo ano do período (código 014 em 2020, um a mais por ano).</summary>
        public string CodVer => (Math.Max(DtIni.Year, 2020) - 2006).ToString("000");

        public override object[] Campos() => new object[]
        {
            CodVer, "0", Data(DtIni), Data(DtFin), Nome, CNPJ, "", UF, IE, CodMun, "", "", IndPerfil, IndAtiv
        };
    }
}
