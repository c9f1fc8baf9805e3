namespace Principal.Aplicacoes
{
    /// <summary>H001: abertura do bloco H (inventário).</summary>
    public class RH001 : SpedBuilder.Registro
    {
        public string IndMov { get; set; }
        public override string Reg => "H001";
        public override object[] Campos() => new object[] { IndMov };
    }
}
