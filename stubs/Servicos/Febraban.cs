// Stands in for the banks' boleto registration: the FEBRABAN barcode (44 digits, modulo-11 check digit,
// due-date factor) and its typed line (47 digits, modulo-10 field digits), as every bank computes them.
namespace ServicosStandIn;

public static class Febraban
{
    /// <summary>Barcode of bank (3 digits), currency 9, check digit, due-date factor, amount in cents (10) and the bank's free field (25).</summary>
    public static string CodigoBarras(string banco, DateTime vencimento, decimal valor, string campoLivre)
    {
        string semDigito = banco + "9" + FatorVencimento(vencimento) + ((long)Math.Round(valor * 100)).ToString("D10") + campoLivre;
        int resto = Modulo11(semDigito);
        int digito = 11 - resto;
        if (digito is 0 or 10 or 11) digito = 1;
        return semDigito[..4] + digito + semDigito[4..];
    }

    public static string LinhaDigitavel(string codigo)
    {
        string livre = codigo[19..];
        string c1 = codigo[..4] + livre[..5], c2 = livre[5..15], c3 = livre[15..25];
        return c1 + Modulo10(c1) + c2 + Modulo10(c2) + c3 + Modulo10(c3) + codigo[4] + codigo[5..19];
    }

    /// <summary>Days since 07/10/1997; past 9999 the factor starts again at 1000 (22/02/2025).</summary>
    public static string FatorVencimento(DateTime vencimento)
    {
        int dias = (int)(vencimento.Date - new DateTime(1997, 10, 7)).TotalDays;
        return (dias > 9999 ? (dias - 10000) % 9000 + 1000 : dias).ToString("D4");
    }

    /// <summary>Remainder of the sum of the digits weighted 2..9 from the right, modulo 11.</summary>
    public static int Modulo11(string numero)
    {
        int soma = 0, peso = 2;
        for (int i = numero.Length - 1; i >= 0; i--, peso = peso == 9 ? 2 : peso + 1)
            soma += (numero[i] - '0') * peso;
        return soma % 11;
    }

    /// <summary>Check digit of the digits weighted 2,1 from the right, the products' digits summed.</summary>
    public static int Modulo10(string numero)
    {
        int soma = 0, peso = 2;
        for (int i = numero.Length - 1; i >= 0; i--, peso = 3 - peso)
        {
            int p = (numero[i] - '0') * peso;
            soma += p / 10 + p % 10;
        }
        return (10 - soma % 10) % 10;
    }
}
