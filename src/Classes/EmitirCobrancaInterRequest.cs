using System;

namespace Principal.Classes
{
    /// <summary>
    /// Property names are the Inter wire names and are sent as written. Dates travel as text, not
    /// DateTime.
    /// </summary>
    public class EmitirCobrancaInterRequest
    {
        public string seuNumero { get; set; }
        public decimal valorNominal { get; set; }
        // String "YYYY-MM-DD"
        public string dataVencimento { get; set; }
        // Dias para agenda
        public int numDiasAgenda { get; set; }

        public PagadorInter pagador { get; set; }
        public MensagemInter mensagem { get; set; }
        public MultaInter multa { get; set; }
        public MoraInter mora { get; set; }
    }

    public class PagadorInter
    {
        public string cpfCnpj { get; set; }
        /// <summary>
        /// Person type paired with the cpfCnpj field above.
        /// </summary>
        public string tipoPessoa { get; set; }
        public string nome { get; set; }
        public string email { get; set; }
        public string telefone { get; set; }
        public string cep { get; set; }
        public string numero { get; set; }
        public string complemento { get; set; }
        public string bairro { get; set; }
        public string cidade { get; set; }
        public string uf { get; set; }
        public string endereco { get; set; }
    }

    public class MensagemInter
    {
        public string linha1 { get; set; }
        public string linha2 { get; set; }
        public string linha3 { get; set; }
        public string linha4 { get; set; }
        public string linha5 { get; set; }
    }

    public class MultaInter
    {
        public string codigo { get; set; }
        /// <summary>
        /// The rate applied under the codigo above.
        /// </summary>
        public decimal taxa { get; set; }
    }

    public class MoraInter
    {
        // codigo: "ISENTO" ou "TAXAMENSAL"
        public string codigo { get; set; }
        // taxa: só se TAXAMENSAL
        public decimal taxa { get; set; }
    }
}
