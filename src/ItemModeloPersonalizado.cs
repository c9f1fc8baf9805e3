// Written from its callers (EmissaoEtiqueta.ModeloPersonalizado.cs): one item of a custom label model
// (table EtiquetaModeloItem), drawn on every label of the model.
namespace Principal
{
    public class ItemModeloPersonalizado
    {
        /// <summary>Texto, Linha, Retangulo, CodigoBarras ou um campo do produto.</summary>
        public string TipoItem { get; set; }
        /// <summary>Campo do produto (Descricao, Preco, CodigoProduto...) quando não é Texto.</summary>
        public string CampoOrigem { get; set; }
        public string TextoFixo { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string NomeFonte { get; set; }
        public float TamanhoFonte { get; set; }
        public bool Negrito { get; set; }
        public bool Italico { get; set; }
        public bool Borda { get; set; }
        public bool Visivel { get; set; }
        /// <summary>Near, Center ou Far.</summary>
        public string Alinhamento { get; set; }
        public int Ordem { get; set; }
    }
}
