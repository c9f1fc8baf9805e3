using Newtonsoft.Json;

namespace Principal.Classes
{
    /// <summary>
    /// Only codigoSolicitacao is mapped. JsonIgnore keeps the raw body out of mapping, so it has to
    /// be set separately.
    /// </summary>
    public class EmitirCobrancaInterResponse
    {
        public string codigoSolicitacao { get; set; }

        // Guarda o conteúdo COMPLETO do retorno original da API
        [JsonIgnore]
        public string JsonRetornoOriginal { get; set; }
    }
}
