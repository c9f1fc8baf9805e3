using Newtonsoft.Json;

namespace Principal.Classes
{
    /// <summary>
    /// id plays the role of the Inter codigoSolicitacao. JsonIgnore keeps JsonRetornoOriginal out
    /// of JSON mapping, so the raw body must be set separately.
    /// </summary>
    public class EmitirBoletoC6Response
    {
        public string id { get; set; }                 // codigoSolicitacao aqui é o id
        public string status { get; set; }             // situacao
        public string barcode { get; set; }            // barra
        public string digitable_line { get; set; }     // linhaDigitavel
        public string pdf_base64 { get; set; }         // pdfBase64

        // Guarda o conteúdo COMPLETO do retorno original da API
        [JsonIgnore]
        public string JsonRetornoOriginal { get; set; }
    }
}
