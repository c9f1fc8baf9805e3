// Written from its caller (BaixaReceber.Titulos.cs, abatimento de crédito): an open debit title of the
// customer, missing from the first commit.
namespace Principal
{
    /// <summary>Título de débito em aberto (ContaReceber com DebitoCredito 'D' ou nulo).</summary>
    public class titulosDebito
    {
        public string codigoReceber { get; set; }
        public float valor { get; set; }
    }
}
