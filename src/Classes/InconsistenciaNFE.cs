/*
 * Data holder for an NFe inconsistency: code, reason and suggestion strings.
 */
namespace Principal.Classes
{
    public class InconsistenciaNFE
    {
        public string codigo { get; set; }
        public string motivo { get; set; }
        public string sugestao { get; set; }
    }
}
