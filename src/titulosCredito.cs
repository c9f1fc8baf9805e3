// Written from its caller (BaixaReceber.Titulos.cs, abatimento de crédito): an open credit title of the
// customer, missing from the first commit.
namespace Principal
{
    /// <summary>Título de crédito em aberto (ContaReceber com DebitoCredito 'C').</summary>
    public class titulosCredito
    {
        public string codigoReceber { get; set; }
        public float valor { get; set; }
    }
}
