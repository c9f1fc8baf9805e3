// The program's form Principal.PesquisaFamilia: lists the product families
// whose description contains the typed text and returns the chosen one.
namespace Principal
{
    public class PesquisaFamilia : Aplic_Busca.PesquisaTabela
    {
        public PesquisaFamilia()
            : base("Pesquisa de Família",
                   "select Codigo, Descricao from Familia where Descricao like @pesquisa order by Descricao")
        {
            adicionaColuna("Codigo", "Código", 70);
            adicionaColuna("Descricao", "Descrição", 0);
        }
    }
}
