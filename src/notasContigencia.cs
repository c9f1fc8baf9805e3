/// <summary>
/// Plain record pairing a note code and number with its XML text and a sale code.
/// </summary>
public class notasContigencia
{
    public int CodNotaFiscalC { get; set; }
    public int numeroNota{ get; set; }
    public string xmlNFCE { get; set; }
    public int CodVendaC { get; set; }
   
}
