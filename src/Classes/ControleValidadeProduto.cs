// The program's class Principal.Classes.ControleValidadeProduto. The goods
// entry keeps one in a field but calls nothing on it: the lot and expiry rows are written by the
// entry itself (ValidadeProduto table, EntradaMercadoria.Gravacao.cs) and listed by
// Aplicacoes.ValidadeProduto.
namespace Principal.Classes
{
    public class ControleValidadeProduto
    {
    }
}
