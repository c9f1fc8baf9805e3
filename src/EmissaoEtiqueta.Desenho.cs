/*
 * Draws the pieces of a product label for the label-emission form: a barcode string is drawn
 * centred in a rectangle with a Code 39 font, or as plain bold Arial text after a warning box if
 * that raises ArgumentException, which constructing a FontFamily for an absent font does. Helpers
 * map a field name to its display text and an alignment name to a StringAlignment, and convert
 * millimetres to hundredths of an inch.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Principal
{
    public partial class EmissaoEtiqueta : Form
    {
        // Método para desenhar código de barras em código 39
        private void DesenharCodigoBarras(Graphics g, Rectangle rect, string codigoBarras)
        {
            try
            {
                // The font size is half the rectangle height with a floor of 10 points, e.g. a
                // height of 40 gives 20 and a height of 12 gives 10.
                using (FontFamily fontFamily = new FontFamily("3 of 9 Barcode"))
                using (Font fonte = new Font(fontFamily, Math.Max(10, rect.Height * 0.5f), FontStyle.Regular, GraphicsUnit.Point))
                using (SolidBrush brush = new SolidBrush(Color.Black))
                {
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;

                    // Desenhar código de barras real em código 39
                    g.DrawString(codigoBarras, fonte, brush, rect, sf);
                }
            }
            catch (ArgumentException)
            {
                // Se a fonte 3 of 9 não estiver disponível, avisa e desenha apenas o texto
                MessageBox.Show("A fonte '3 of 9 Barcode' não está instalada no sistema.\n\nInstale a fonte para que o código de barras seja impresso corretamente.\n\nO código será exibido apenas como texto por enquanto.", 
                    "Fonte de Código de Barras Não Encontrada", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);

                // Fallback: desenha o texto sem os asteriscos
                using (Font fonte = new Font("Arial", 12, FontStyle.Bold))
                using (SolidBrush brush = new SolidBrush(Color.Black))
                {
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    
                    // Asterisks are removed so the plain-text fallback shows only the code
                    // characters.
                    string textoSemAsteriscos = codigoBarras.Replace("*", "");
                    g.DrawString(textoSemAsteriscos, fonte, brush, rect, sf);
                }
            }


        }

        // Auxiliares para desenho
        private string ObterValorCampo(string campo, string descricao, string preco, string promocao, string codigo, string unidade, string descricaoResumida, string precoPrazo)
        {
            // Matching is case-sensitive, and unknown names give an empty string; price cases add
            // the prefix even to an empty value, giving "R$ ".
            switch (campo)
            {
                case "Descricao":
                    return descricao;
                case "DescricaoResumida":
                    return descricaoResumida;
                case "Preco":
                    return "R$ " + preco;
                case "PrecoPromocao":
                    return "R$ " + promocao;
                case "PrecoPrazo":
                    return "R$ " + precoPrazo;
                case "CodigoProduto":
                    return codigo;
                case "CodigoBarras":
                    // The barcode field is built from the product code, formatted and then
                    // stripped of asterisks to give readable text.
                    return FormatarCodigoBarras(codigo).Replace("*", ""); //Remove asteriscos
                case "Unidade":
                    return unidade;
                default:
                    return "";
            }
        }

        private StringAlignment ObterAlinhamento(string alinhamento)
        {
            // Any value other than "Center" or "Far", including null, falls back to Near.
            switch (alinhamento)
            {
                case "Center":
                    return StringAlignment.Center;
                case "Far":
                    return StringAlignment.Far;
                default:
                    return StringAlignment.Near;
            }
        }

        /// <summary>
        /// Example: 10 mm is 10 / 25.4 * 100 = 39.37, rounded to 39; Math.Round on a double rounds
        /// exact halves to even.
        /// </summary>
        private int MmToCentesimoPolegada(decimal mm)
        {
            // 1 polegada = 25.4mm
            // Obs: PageSettings usa 1/100 polegada como unidade
            return (int)Math.Round((double)((mm / 25.4m) * 100));
        }

        /// <summary>
        /// Uses the same formula as MmToCentesimoPolegada, so both return identical values.
        /// </summary>
        private int MmToPrinterUnit(decimal mm)
        {
            return (int)Math.Round((double)((mm / 25.4m) * 100));
        }
    }
}
