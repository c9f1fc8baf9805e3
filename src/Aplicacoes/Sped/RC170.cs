namespace Principal.Aplicacoes
{
    /// <summary>C170: item do documento.</summary>
    public class RC170 : SpedBuilder.Registro
    {
        public int NumItem { get; set; }
        public string CodItem { get; set; }
        public string DescrCompl { get; set; }
        public decimal Qtd { get; set; }
        public string Unid { get; set; }
        public decimal VLItem { get; set; }
        public decimal VLDesc { get; set; }
        public string CSTICMS { get; set; }
        public string CFOP { get; set; }
        public decimal VLBCICMS { get; set; }
        public decimal VICMS { get; set; }

        public override string Reg => "C170";
        public override object[] Campos()
        {
            // A alíquota do ICMS é a razão entre imposto e base (0 quando não há base).
            decimal aliquota = VLBCICMS > 0 ? VICMS * 100 / VLBCICMS : 0;
            return new object[]
            {
                NumItem, CodItem, DescrCompl, Quantidade(Qtd), (Unid ?? "").Trim().ToUpper(), Valor(VLItem), Valor(VLDesc), "0",
                CSTICMS, CFOP, "", Valor(VLBCICMS), Valor(aliquota), Valor(VICMS), Valor(0), Valor(0), Valor(0),
                "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""
            };
        }
    }
}
