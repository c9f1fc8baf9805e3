// The program's data class ProdutoIA: the product fields read from an AI
// reply ("Label: value" lines) by Produto.ExtrairCampos.
namespace Principal
{
    public class ProdutoIA
    {
        public string Descricao { get; set; }
        public string UnidadeMedida { get; set; }
        public string NCM { get; set; }
        public string CEST { get; set; }
        public string SubstituicaoTributaria { get; set; }
    }
}
