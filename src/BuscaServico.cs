// The program's form Principal.BuscaServico: lists the services whose
// description contains the typed text and returns the chosen one.
namespace Principal
{
    public class BuscaServico : Aplic_Busca.PesquisaTabela
    {
        public BuscaServico()
            : base("Busca de Serviço",
                   "select codigo, Descricao, Inativo from Servico where Descricao like @pesquisa order by Descricao")
        {
            adicionaColuna("Codigo", "Código", 70);
            adicionaColuna("Descricao", "Descrição", 0);
            adicionaColuna("Inativo", "Inativo", 60);
        }

        /// <summary>Opens with an empty search (lists every row).</summary>
        protected override string textoInicial()
        {
            return "";
        }
    }
}
