// The program's form Principal.Aplic_Busca.PesquisaPontoImpressao: lists the
// print points (PontoImpressao) whose description contains the typed text and returns the chosen
// one.
namespace Principal.Aplic_Busca
{
    public class PesquisaPontoImpressao : PesquisaTabela
    {
        public PesquisaPontoImpressao()
            : base("Pesquisa de Ponto de Impressão",
                   "select Codigo, Descricao from PontoImpressao where Descricao like @pesquisa order by Descricao")
        {
            adicionaColuna("Codigo", "Código", 70);
            adicionaColuna("Descricao", "Descrição", 0);
        }
    }
}
