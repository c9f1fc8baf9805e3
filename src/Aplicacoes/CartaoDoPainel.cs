namespace Principal.Aplicacoes
{
    /// <summary>
    /// Um cartão (cliente do tipo CARTAO) como o seletor de cartões da tela de pagamento do PDV o
    /// lista. As propriedades são lidas pela grade por nome (DataPropertyName).
    /// </summary>
    public class CartaoDoPainel
    {
        public string Codigo { get; set; }
        public string Nome { get; set; }
        public string Tipo { get; set; }
        public int Dias { get; set; }
    }
}
