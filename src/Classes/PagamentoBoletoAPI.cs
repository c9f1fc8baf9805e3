namespace Principal.Classes
{
    /// <summary>
    /// Value and dates are plain strings, so no format is checked when this is read.
    /// </summary>
    public class PagamentoBoletoAPI
    {
        public string codigoTitulo { get; set; }
        public string formaPagamento { get; set; }
        public string valorPagamento { get; set; }
        public string dataMovimento { get; set; }
        public string dataVencimento { get; set; }
        public string nossoNumero { get; set; }
    }
}
