namespace Principal
{
    public partial class BuscaVendas
    {
        public class receberCancelaTEF { public string bandeira { get; set; } public System.DateTime dataHora { get; set; } public string usuario { get; set; } public string codigoVenda { get; set; } public decimal valorReceber { get; set; } public string creditoDebito { get; set; } public string tipoPagamento { get; set; } public string nsuHost { get; set; } public string nsuPOS { get; set; } }
        public class contaReceberVenda { public string Codigo { get; set; } public decimal Valor { get; set; } public string FormaPagamento { get; set; } }
    }
}
