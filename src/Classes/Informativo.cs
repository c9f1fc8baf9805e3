// Written from its callers (Classes/TITULORETORNO50/6/7/8/9.cs): a text group of the bank's
// billing-slip record, missing from the first commit. No code reads its members; they carry the
// record's lines as received.
namespace Principal.Classes
{
    /// <summary>Linhas informativas impressas no boleto, como vêm no retorno do banco.</summary>
    public class Informativo
    {
        public string Linha1 { get; set; }
        public string Linha2 { get; set; }
        public string Linha3 { get; set; }
        public string Linha4 { get; set; }
        public string Linha5 { get; set; }
    }
}
