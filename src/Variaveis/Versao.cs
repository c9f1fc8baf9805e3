// Variaveis.Versao: The version of this build, in the
// same six-digit steps (yymmnn) that AtualizacaoVersao applies to the database.
namespace Principal.Variaveis
{
    public static class Versao
    {
        /// <summary>
        /// Versão do programa. É o último passo de AtualizacaoVersao: com Parametros_tb.Versao
        /// igual a este número o banco está atualizado.
        /// </summary>
        public static int versao = 261006;
    }
}
