namespace Principal.Aplicacoes
{
    /// <summary>H010: item do inventário.</summary>
    public class RH010 : SpedBuilder.Registro
    {
        public string CodItem { get; set; }
        public string Unid { get; set; }
        public decimal Qtd { get; set; }
        public decimal VLUnitItem { get; set; }
        public decimal VLItem { get; set; }
        public string IndProp { get; set; }
        public string CodPart { get; set; }
        public string TxtCompl { get; set; }
        public string CodCta { get; set; }
        /// <summary>Descrição e centro de custo ficam no 0200 e na contabilidade; o H010 não os escreve.</summary>
        public string DescrItem { get; set; }
        public string CodCcus { get; set; }

        public override string Reg => "H010";
        public override object[] Campos() => new object[]
        {
            CodItem, (Unid ?? "").Trim().ToUpper(), Quantidade(Qtd), Valor(VLUnitItem), Valor(VLItem), IndProp, CodPart, TxtCompl, CodCta, ""
        };
    }
}
