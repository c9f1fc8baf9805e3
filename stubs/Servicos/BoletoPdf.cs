// Stands in for the banks' boleto PDFs: a one-page PDF (Helvetica, WinAnsi) listing the boleto's data, written by hand.
using System.Text;

namespace ServicosStandIn;

public static class BoletoPdf
{
    /// <summary>A valid PDF whose page shows each line as a literal string.</summary>
    public static byte[] Gerar(IEnumerable<string> linhas)
    {
        var texto = new StringBuilder("BT /F1 11 Tf 50 790 Td 16 TL\n");
        foreach (string l in linhas)
            texto.Append('(').Append(l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
        texto.Append("ET");
        string[] objetos =
        [
            "<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            $"<< /Length {texto.Length} >>\nstream\n{texto}\nendstream",
        ];
        var pdf = new StringBuilder("%PDF-1.4\n");
        var posicoes = new List<int>();
        for (int i = 0; i < objetos.Length; i++)
        {
            posicoes.Add(pdf.Length);
            pdf.Append($"{i + 1} 0 obj\n{objetos[i]}\nendobj\n");
        }
        int xref = pdf.Length;
        pdf.Append($"xref\n0 {objetos.Length + 1}\n0000000000 65535 f \n");
        foreach (int p in posicoes) pdf.Append($"{p:D10} 00000 n \n");
        pdf.Append($"trailer\n<< /Size {objetos.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.Latin1.GetBytes(pdf.ToString());
    }
}
