// Written from its callers (EmissaoEtiqueta.2/.4/.5.cs): the print settings chosen in
// ConfiguracaoEtiqueta, read while the labels are drawn.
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
