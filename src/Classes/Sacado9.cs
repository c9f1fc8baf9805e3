// Written from its caller (Classes/TITULORETORNO9.cs): the payer of the bank's billing-slip
// record, missing from the first commit. No code reads its members; they carry the record as
// received.
namespace Principal.Classes
{
    /// <summary>Pagador do boleto no retorno do banco.</summary>
    public class Sacado9
    {
        public string Nome { get; set; }
        public string CPFCNPJ { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string UF { get; set; }
        public string CEP { get; set; }
        public string Email { get; set; }
        public string Telefone { get; set; }
    }
}
