using Newtonsoft.Json;

namespace Principal.Classes
{
    /// <summary>
    /// C6 boleto payload; property names are sent as written. The comments name the matching Inter
    /// fields.
    /// </summary>
    public class EmitirBoletoC6Request
    {
        public string external_reference { get; set; }     // seuNumero
        public decimal amount { get; set; }               // valorNominal
        /// <summary>
        /// Plain text in YYYY-MM-DD form, not a DateTime.
        /// </summary>
        public string due_date { get; set; }              // YYYY-MM-DD

        public PagadorC6 payer { get; set; }
        public InstrucoesC6 instructions { get; set; }
    }

    public class PagadorC6
    {
        public string name { get; set; }       // nome
        public string tax_id { get; set; }     // cpfCnpj
        public string email { get; set; }      // email
        public string street { get; set; }     // endereco
        public string number { get; set; }     // numero
        public string complement { get; set; } // complemento
        public string district { get; set; }   // bairro
        public string city { get; set; }       // cidade
        public string state { get; set; }      // uf
        /// <summary>
        /// Digits only, with no hyphen.
        /// </summary>
        public string zip_code { get; set; }   // cep (somente numérico)
    }

    public class InstrucoesC6
    {
        /// <summary>
        /// The message lines are joined into this one field.
        /// </summary>
        public string description { get; set; }          // linha1..5 concatenadas
        public decimal fine_percentage { get; set; }     // valor multa
        /// <summary>
        /// A monthly rate, like the Inter TAXAMENSAL mora.
        /// </summary>
        public decimal interest_percentage { get; set; }  // valor juros (taxa mensal)
    }
}
