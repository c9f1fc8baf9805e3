// The program's form Principal.PesquisaSecao: lists the active sections whose
// description contains the typed text and returns the chosen one.
namespace Principal
{
    public class PesquisaSecao : Aplic_Busca.PesquisaTabela
    {
        public PesquisaSecao()
            : base("Pesquisa de Seção",
                   "select Codigo, Descricao from Secao where Inativo = 'N' and Descricao like @pesquisa order by Descricao")
        {
            adicionaColuna("Codigo", "Código", 70);
            adicionaColuna("Descricao", "Descrição", 0);
        }
    }
}
