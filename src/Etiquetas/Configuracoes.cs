// Written from its callers (EmissaoEtiqueta.ModeloPersonalizado.cs, EmissaoEtiqueta.ImpressaoModelos.cs
// and EmissaoEtiqueta.PaginasImpressao.cs): the print settings chosen in ConfiguracaoEtiqueta, read
// while the labels are drawn.
namespace Principal.Etiquetas
{
    /// <summary>
    /// Escolhas da última configuração de impressão de etiquetas. A emissão zera tudo antes de abrir
    /// ConfiguracaoEtiqueta e só imprime quando gravouconfiguracao volta true.
    /// </summary>
    public static class Configuracoes
    {
        /// <summary>VENDA, PROMOCAO ou GELADO: qual preço da grade vai na etiqueta.</summary>
        public static string tipodepreco = "";
        public static string peso = "";
        public static string datafabricacao = "";
        public static string datavalidade = "";
        public static bool gravouconfiguracao = false;
    }
}
