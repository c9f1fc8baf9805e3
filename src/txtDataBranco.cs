// Written from its callers: the program's date text box that may stay blank, missing from the first commit.
namespace Principal
{
    /// <summary>
    /// Igual a txtData (dd/MM/yyyy, conferida ao sair do campo), mas o campo pode ficar em branco;
    /// uma data inválida é recusada e o campo fica vazio.
    /// </summary>
    public class txtDataBranco : txtData
    {
        protected override bool PermiteBranco
        {
            get { return true; }
        }
    }
}
