namespace Principal
{
    /// <summary>Origem da mercadoria (código do leiaute e texto) listada no combo de origem da emissão de NF-e.</summary>
    public class TipoOrigem
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
