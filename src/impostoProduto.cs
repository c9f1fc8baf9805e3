  /// <summary>
  /// Carries one product's tax data as plain settable properties with no logic. It holds decimal
  /// rates and amounts named for ICMS, ST, IPI and IVA, their bases and values, and state and
  /// national tax figures. It also holds string codes: NCM, CFOP with its description, CSOSN, CEST,
  /// ClassFiscal, CSTIBSCBS and CSTPisCofins.
  /// </summary>
  public class impostoProduto
    {
        public string codigoProduto { get; set; }
        public decimal PerICMS { get; set; }
        public decimal PerRedICMS { get; set; }
        public decimal PerST { get; set; }
        public decimal PerRedST { get; set; }
        public decimal IVA { get; set; }
        public decimal impostoEstadual { get; set; }
        public decimal impostoNacional { get; set; }
        public decimal baseICMS { get; set; }
        public decimal valorICMS { get; set; }
        public decimal baseST { get; set; }
        public decimal valorST { get; set; }
        public decimal baseIPI { get; set; }
        public decimal valorIPI { get; set; }
        public decimal perIPI { get; set; }
        public string descricaoCFOP { get; set; }
        public string NCM { get; set; }
        public string CSOSN { get; set; }
        public string CFOP { get; set; }
        
        public string CEST { get; set; }
        public string CSTIBSCBS { get; set; }

        public string ClassFiscal { get; set; }

        public string CSTPisCofins { get; set; }
    }
