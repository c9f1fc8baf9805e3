using System;

namespace Principal.Aplicacoes
{
    /// <summary>C100: documento (NF-e, NFC-e ou entrada). Base, ICMS e mercadorias são somados dos C170 pelo SpedBuilder.</summary>
    public class RC100 : SpedBuilder.Registro
    {
        public string IndOper { get; set; }
        public string IndEmit { get; set; }
        public string CodPart { get; set; }
        public string CodMod { get; set; }
        public string CodSit { get; set; }
        public string Ser { get; set; }
        public string NumDoc { get; set; }
        public DateTime DtDoc { get; set; }
        public DateTime DtES { get; set; }
        public decimal VLDoc { get; set; }
        public string IndPgto { get; set; }
        public string ChvNFe { get; set; }
        public decimal VLMerc { get; set; }
        public decimal VLBCICMS { get; set; }
        public decimal VICMS { get; set; }

        public override string Reg => "C100";
        public override object[] Campos() => new object[]
        {
            IndOper, IndEmit, CodPart, CodMod, CodSit, Ser, NumDoc, ChvNFe, Data(DtDoc), Data(DtES), Valor(VLDoc), IndPgto,
            Valor(0), Valor(0), Valor(VLMerc), "9", Valor(0), Valor(0), Valor(0), Valor(VLBCICMS), Valor(VICMS),
            Valor(0), Valor(0), Valor(0), Valor(0), Valor(0), Valor(0), Valor(0)
        };
    }
}
