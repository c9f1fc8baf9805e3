namespace Principal.Aplicacoes
{
    /// <summary>0001: abertura do bloco 0.</summary>
    public class R0001 : SpedBuilder.Registro
    {
        public string IndMov { get; set; }
        public override string Reg => "0001";
        public override object[] Campos() => new object[] { IndMov };
    }
}
