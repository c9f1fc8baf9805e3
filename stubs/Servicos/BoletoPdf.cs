// Stands in for the banks' boleto PDFs: a one-page PDF (Helvetica, WinAnsi) of the boleto's data, its typed line and its
// barcode (interleaved 2 of 5), written by hand.
using System.Globalization;
using System.Text;

namespace ServicosStandIn;

public static class BoletoPdf
{
    /// <summary>A one-page PDF of a boleto: the bank, the lines given, the typed line and the barcode drawn as interleaved 2 of 5.</summary>
    public static byte[] Gerar(string banco, string[] linhas, string linhaDigitavel, string codigoBarras)
    {
        var conteudo = new StringBuilder("BT /F1 14 Tf 40 790 Td (" + Escapar(banco) + ") Tj ET\n");
        for (int i = 0; i < linhas.Length; i++)
            conteudo.Append("BT /F1 10 Tf 40 " + (760 - 16 * i) + " Td (" + Escapar(linhas[i]) + ") Tj ET\n");
        conteudo.Append("BT /F1 11 Tf 40 " + (740 - 16 * linhas.Length) + " Td (Linha digitavel: " + Escapar(linhaDigitavel) + ") Tj ET\n");
        string[] padroes = ["nnwwn", "wnnnw", "nwnnw", "wwnnn", "nnwnw", "wnwnn", "nwwnn", "nnnww", "wnnwn", "nwnwn"];
        var larguras = new List<int> { 1, 1, 1, 1 };
        for (int i = 0; i + 1 < codigoBarras.Length; i += 2)
            for (int k = 0; k < 5; k++)
            {
                larguras.Add(padroes[codigoBarras[i] - '0'][k] == 'w' ? 3 : 1);
                larguras.Add(padroes[codigoBarras[i + 1] - '0'][k] == 'w' ? 3 : 1);
            }
        larguras.AddRange([3, 1, 1]);
        double x = 40, y = 680 - 16 * linhas.Length;
        for (int i = 0; i < larguras.Count; x += larguras[i] * 0.8, i++)
            if (i % 2 == 0)
                conteudo.Append(string.Format(CultureInfo.InvariantCulture, "{0:0.##} {1} {2:0.##} 40 re f\n", x, y, larguras[i] * 0.8));
        byte[] fluxo = Encoding.Latin1.GetBytes(conteudo.ToString());
        string[] objetos =
        [
            "<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            "<< /Length " + fluxo.Length + " >>\nstream\n" + Encoding.Latin1.GetString(fluxo) + "\nendstream",
        ];
        var pdf = new StringBuilder("%PDF-1.4\n");
        var posicoes = new List<int>();
        for (int i = 0; i < objetos.Length; i++)
        {
            posicoes.Add(pdf.Length);
            pdf.Append(i + 1).Append(" 0 obj\n").Append(objetos[i]).Append("\nendobj\n");
        }
        int xref = pdf.Length;
        pdf.Append("xref\n0 ").Append(objetos.Length + 1).Append("\n0000000000 65535 f \n");
        foreach (int p in posicoes)
            pdf.Append(p.ToString("D10")).Append(" 00000 n \n");
        pdf.Append("trailer\n<< /Size ").Append(objetos.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
        return Encoding.Latin1.GetBytes(pdf.ToString());
    }

    private static string Escapar(string s) => s.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
}
