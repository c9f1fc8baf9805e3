namespace Principal.Aplicacoes;

public class PreEntradaMercadoriaD
{
    /// <summary>
    /// Codigo of the pending row, taken as text from hidden column 7.
    /// </summary>
    public string CodigoEntradaMercadoriaD { get; set; }
    public string CodProduto { get; set; }       // Código do produto
    public decimal Quantidade { get; set; }      // Quantidade do produto
    public decimal PrecoCusto { get; set; }      // Preço de custo do produto
    public string Usuario { get; set; }          // Usuário que está realizando a pré-entrada
}
