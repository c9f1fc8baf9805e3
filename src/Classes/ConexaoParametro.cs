/*
 * Holds one named server and database choice. It renders itself as the company name, or as
 * "Servidor - Banco" when the name is blank.
 */
namespace Principal.Classes
{
    public class ConexaoParametro
    {
        public int Indice { get; set; }
        public string NomeEmpresa { get; set; }
        public string Servidor { get; set; }
        public string Banco { get; set; }

        public override string ToString()
        {
            if (!string.IsNullOrWhiteSpace(NomeEmpresa))
                return NomeEmpresa;

            return Servidor + " - " + Banco;
        }
    }
}
