// Written from its callers: the program's value text box with 3 decimals, missing from the first commit.
namespace Principal
{
    /// <summary>
    /// Igual a txtValor, mas formata com três casas decimais ("12,345").
    /// </summary>
    public class txtValor3CasasDecimais : txtValor
    {
        protected override int CasasDecimais
        {
            get { return 3; }
        }
    }
}
