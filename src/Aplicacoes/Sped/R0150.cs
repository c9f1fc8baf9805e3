namespace Principal.Aplicacoes
{
    /// <summary>0150: participante (cliente, fornecedor ou o consumidor genérico).</summary>
    public class R0150 : SpedBuilder.Registro
    {
        public string CodPart { get; set; }
        public string Nome { get; set; }
        public string CodPais { get; set; }
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string IE { get; set; }
        /// <summary>Guardada para conferência; o 0150 não tem campo UF (o município já a indica).</summary>
        public string UF { get; set; }
        public string CodMun { get; set; }
        public string End { get; set; }
        public string Num { get; set; }
        public string Bairro { get; set; }

        public override string Reg => "0150";
        public override object[] Campos() => new object[]
        {
            CodPart, Nome, string.IsNullOrWhiteSpace(CodPais) ? "1058" : CodPais, CNPJ, CPF, IE, CodMun, "", End, Num, "", Bairro
        };
    }
}
