namespace Principal.Aplicacoes
{
    /// <summary>
    /// Um PIX (cliente do tipo PIX com a sua conta bancária) como o seletor de PIX da tela de
    /// pagamento do PDV o lista. As propriedades são lidas pela grade por nome.
    /// </summary>
    public class PixDoPainel
    {
        public string Codigo { get; set; }
        public string Nome { get; set; }
        public string CodConta { get; set; }
        public string NomeConta { get; set; }
    }
}
