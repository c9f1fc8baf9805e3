namespace Principal.Classes
{
    /// <summary>
    /// Bandeira do cartão (tBand do grupo card da NF-e/NFC-e), pelo nome que o TEF grava em
    /// ContaReceber.Bandeira; o valor é o código de dois dígitos do leiaute.
    /// </summary>
    public enum BandeiraOperadoraCartao
    {
        VISA = 1,
        MASTERCARD = 2,
        AMEX = 3,
        SOROCRED = 4,
        DINERS = 5,
        ELO = 6,
        HIPERCARD = 7,
        AURA = 8,
        CABAL = 9,
        ALELO = 10,
        BANESCARD = 11,
        CALCARD = 12,
        CREDZ = 13,
        DISCOVER = 14,
        GOODCARD = 15,
        GREENCARD = 16,
        HIPER = 17,
        JCB = 18,
        MAIS = 19,
        MAXVAN = 20,
        POLICARD = 21,
        REDECOMPRAS = 22,
        SODEXO = 23,
        VALECARD = 24,
        VEROCHEQUE = 25,
        VR = 26,
        TICKET = 27,
        OUTROS = 99
    }
}
