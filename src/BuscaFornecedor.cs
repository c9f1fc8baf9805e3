// The program's form Principal.BuscaFornecedor: lists the active suppliers
// whose name, nickname or CNPJ contains the typed text and returns the chosen one.
namespace Principal
{
    public class BuscaFornecedor : Aplic_Busca.PesquisaTabela
    {
        public BuscaFornecedor()
            : base("Busca de Fornecedor",
                   "select codigo, Nome, isnull(Cnpj, CPF) as Documento from Fornecedor where Inativo = 'N' and (Nome like @pesquisa or Apelido like @pesquisa or Cnpj like @pesquisa) order by Nome")
        {
            adicionaColuna("Codigo", "Código", 70);
            adicionaColuna("Nome", "Nome", 0);
            adicionaColuna("Cnpj", "CNPJ/CPF", 130);
        }

        /// <summary>Opens with an empty search (lists every row).</summary>
        protected override string textoInicial()
        {
            return "";
        }
    }
}
