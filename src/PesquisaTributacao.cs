// The program's form Principal.PesquisaTributacao: lists the ICMS tax rules
// (TributacaoC) whose description contains the typed text and returns the chosen one.
namespace Principal
{
    public class PesquisaTributacao : Aplic_Busca.PesquisaTabela
    {
        public PesquisaTributacao()
            : base("Pesquisa de Tributação",
                   "select Codigo, Descricao from TributacaoC where Descricao like @pesquisa order by Descricao")
        {
            adicionaColuna("Codigo", "Código", 70);
            adicionaColuna("Descricao", "Descrição", 0);
        }
    }
}
