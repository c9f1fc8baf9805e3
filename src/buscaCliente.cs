// Written from its callers (BaixaReceber.PagamentoCartao.cs, EmissaoNFE.EditorItem.cs): the customer search those
// screens open when the customer code is blank, missing from the first commit. It is the
// program's customer picker (Aplicacoes/PesquisaCliente) opened with the whole list, inactive
// customers included, so it has no designer part of its own.
namespace Principal
{
    /// <summary>
    /// Pesquisa de clientes (tipo NORMAL, ativos e inativos) que começa com a lista completa. A
    /// escolha volta em parametros.codigo (e nos demais campos que PesquisaCliente preenche); os
    /// chamadores zeram parametros.codigo antes de abrir, e 0 significa nada escolhido.
    /// </summary>
    public class buscaCliente : Aplicacoes.PesquisaCliente
    {
        public buscaCliente()
            : base(false, true)
        {
            // O texto da última pesquisa de outra tela não deve filtrar esta.
            parametros.pesquisa = "";
        }
    }
}
