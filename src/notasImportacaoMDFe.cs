/// <summary>
/// Pairs a note number with a flag recording whether it was imported.
/// </summary>
public class notasImportacaoMDFe
{
    public string numeroNota { get; set; }
    public bool importado { get; set; }
}
