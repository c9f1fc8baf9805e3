// ProdutoReceitaPdv: one raw-material line of a recipe (ReceitaD) as the PDV's recipe production
// (PDV.ProducaoReceita.cs) reads it.
namespace Principal
{
    public class ProdutoReceitaPdv
    {
        public string CodProduto { get; set; }
        public decimal Quantidade { get; set; }
        public decimal CustoMP { get; set; }
        public decimal CustoTotal { get; set; }
        public decimal Percentual { get; set; }
    }
}
