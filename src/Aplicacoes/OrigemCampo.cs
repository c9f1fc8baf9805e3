// Written from its caller (Aplicacoes/MapCampoPagar.cs): where a mapped payables field takes its
// value from, missing from the first commit.
namespace Principal.Aplicacoes
{
    /// <summary>Origem do valor de um campo da importação de contas a pagar.</summary>
    public enum OrigemCampo
    {
        /// <summary>Valor lido da coluna NomeColuna do arquivo.</summary>
        Coluna,
        /// <summary>Valor fixo (ValorFixo).</summary>
        Fixo
    }
}
