// Written from its callers (EmissaoEtiqueta.SelecaoProdutos.cs): one product code and quantity of a goods
// entry or product list that becomes label rows.
namespace Principal
{
    public class Entrada
    {
        public string codigproduto { get; set; }
        public decimal quantidade { get; set; }
    }
}
