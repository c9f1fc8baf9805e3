/// <summary>
/// Holds a client's code, taxpayer-type code and UF as plain settable strings.
/// </summary>
public class dadosCliente
{
    public string codigoCliente { get; set; }
    public string codigoTipoContribuinte { get; set; }
    public string UF { get; set; }
}
