/*
 * Draws price labels for the product selected in the `dgvProduto` grid through
 * `System.Drawing.Printing` page handlers, and lays out a one-page offer flyer through iTextSharp.
 * It also saves the terminal's label printer settings to the database, builds a `DataTable` of
 * label data from every grid row, and shows the printer settings grid when a label model is
 * chosen. Each page handler reads the row at the shared `indexImpressao` field, and only
 * `ImpressaoCrediario_PrintPage_2` advances it to print a batch. Prices come from grid column 5, 6
 * or 7, chosen by `Configuracoes.tipodepreco`. Codes are wrapped in asterisks and drawn in the "3
 * of 9 Barcode" font to form the barcode.
 */
using ACBrLib.Core;
using ACBrLib.ETQ;
using BarcodeLib;
using iTextSharp.text;
using iTextSharp.text.pdf;
using MetroFramework.Forms;
using Principal.Etiquetas;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Windows.Forms;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;


namespace Principal
{
    public partial class EmissaoEtiqueta : Form
    {
        /// <summary>
        /// Prints one label per print job for the grid row at `indexImpressao`, at fixed
        /// coordinates in the Graphics units, and does not move the index itself.
        /// </summary>
        private void ImpressaoCrediario_PrintPage4(object sender, PrintPageEventArgs ev)
        {
            ev.Graphics.Clear(Color.White); // opcional - limpa o fundo

            using (var fonteProduto = new Font("Arial", 12, FontStyle.Bold))
            using (var fonteValorUnidade = new Font("Arial", 20, FontStyle.Bold))
            using (var fonteFabVal = new Font("Arial", 14, FontStyle.Regular))
            using (var fonteBarra = new Font("3 of 9 Barcode", 30))
            using (var fonteCodigoNumerico = new Font("Arial", 9, FontStyle.Regular))
            using (Brush br = new SolidBrush(Color.Black)) // apenas preto
            {
                // The caller picks the row by setting `indexImpressao` before printing. An index
                // outside the grid's rows throws here, because this handler has no bounds check.
                int i = indexImpressao;

                // The `?.` and `?? ""` make an empty cell print as blank instead of throwing.
                string descricaoFormatada = dgvProduto.Rows[i].Cells[2].Value?.ToString() ?? "";
                string unidade = dgvProduto.Rows[i].Cells[4].Value?.ToString() ?? "";

                // For any `tipodepreco` other than VENDA, PROMOCAO or GELADO the price stays empty
                // and nothing is drawn in the price slot. A null price cell yields just "R$ ".
                string precoSelecionado = "";
                if (Configuracoes.tipodepreco == "VENDA")
                    precoSelecionado = "R$ " + dgvProduto.Rows[i].Cells[5].Value?.ToString();
                else if (Configuracoes.tipodepreco == "PROMOCAO")
                    precoSelecionado = "R$ " + dgvProduto.Rows[i].Cells[6].Value?.ToString();
                else if (Configuracoes.tipodepreco == "GELADO")
                    precoSelecionado = "R$ " + dgvProduto.Rows[i].Cells[7].Value?.ToString();

                string codigoNumerico = dgvProduto.Rows[i].Cells[1].Value?.ToString() ?? "";
                // Pads short codes to four digits. For example "7" becomes "0007" and "42" becomes
                // "0042", while "12345" stays unchanged.
                codigoNumerico = codigoNumerico.PadLeft(4, '0');
                // The asterisks frame the code as start and stop characters so the barcode font
                // draws a scannable bar pattern, for example "*0007*".
                string codigoBarras = "*" + codigoNumerico + "*";

                ev.Graphics.DrawString(descricaoFormatada, fonteProduto, br, new PointF(8, 5));
                ev.Graphics.DrawString(precoSelecionado, fonteValorUnidade, br, new PointF(8, 22));
                // The unit is drawn to the right of the price (x 220) and slightly lower (y 35 vs
                // 22), so long prices in the 20 pt font can run into it.
                ev.Graphics.DrawString(unidade, fonteFabVal, br, new PointF(220, 35));
                ev.Graphics.DrawString(codigoBarras, fonteBarra, br, new PointF(8, 58));

                // The date printed is the moment of printing, not anything stored for the product.
                ev.Graphics.DrawString(DateTime.Now.ToString("dd/MM/yyyy"), fonteCodigoNumerico, br, new PointF(220, 68));
                // The human-readable code is drawn without the asterisks, below the barcode.
                ev.Graphics.DrawString(codigoNumerico, fonteCodigoNumerico, br, new PointF(120, 92));
            }

            // With `HasMorePages` false the job ends after this single label.
            ev.HasMorePages = false;
        }




        /// <summary>
        /// Adds a new PDF page with a red "OFERTA" banner, the product name, a large red price
        /// split into reais and centavos, and the unit aligned to the right. The banner and name
        /// are drawn at absolute positions on the direct content layer, while the price table and
        /// unit flow as document elements below the top margin.
        /// </summary>
        private void DesenharPanfleto(PdfWriter writer, Document doc, string produto, decimal preco, string unidade)
        {
            // Margins set before `NewPage` apply to the page being opened. The 200 pt top margin
            // keeps the flowing price table below the 150 pt banner and the product name line.
            doc.SetMargins(40, 40, 200, 40);
            doc.NewPage();
            PdfContentByte cb = writer.DirectContent;

            // CP1252 encoding lets Portuguese accented letters in product names render with the
            // built-in Helvetica Bold.
            BaseFont bf = BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.CP1252, false);
            BaseColor vermelho = new BaseColor(200, 0, 0);

            cb.SetColorFill(vermelho);
            // PDF coordinates start at the bottom-left, so a rectangle starting at `Height - 150`
            // with height 150 fills the top 150 pt of the page.
            cb.Rectangle(0, doc.PageSize.Height - 150, doc.PageSize.Width, 150);
            cb.Fill();
            cb.BeginText();
            cb.SetColorFill(BaseColor.White);
            cb.SetFontAndSize(bf, 90);
            cb.ShowTextAligned(Element.ALIGN_CENTER, "OFERTA", doc.PageSize.Width / 2, doc.PageSize.Height - 100, 0);
            cb.EndText();

            string textoProduto = produto.Trim().ToUpper();
            // Longer names get smaller type so they fit one line. For example "ARROZ 5KG" (9
            // chars) gets 60, "ARROZ TIPO 1 5KG" (16) gets 55, a 20-char name gets 48 and anything
            // over 26 chars gets 42. Nothing wraps or clips beyond that.
            int tamanhoFonte = textoProduto.Length <= 12 ? 60 : textoProduto.Length <= 18 ? 55 : textoProduto.Length <= 26 ? 48 : 42;

            float startX = 40;
            // The name sits on the baseline 200 pt below the top, the same line where the top
            // margin starts, so the table's `SpacingBefore` keeps the price clear of it.
            float yPos = doc.PageSize.Height - 200;

            cb.BeginText();
            cb.SetColorFill(BaseColor.Black);
            cb.SetFontAndSize(bf, tamanhoFonte);
            cb.ShowTextAligned(Element.ALIGN_LEFT, textoProduto, startX, yPos, 0);
            cb.EndText();

            // The cast truncates toward zero. For 12.99 it gives reais 12 and centavos (0.99 ×
            // 100) = 99, shown as ",99". For 5.5 it gives 50, shown as ",50", and for 1.999 it
            // gives 99 because the fraction is truncated, not rounded.
            int reais = (int)preco;
            int centavos = (int)((preco - reais) * 100);
            string centavosStr = "," + centavos.ToString("00");

            PdfPTable tablePreco = new PdfPTable(2);
            tablePreco.WidthPercentage = 100;
            tablePreco.SpacingBefore = 40;
            // Column widths 1:3 give the "R$" a quarter of the row and the large digits the rest.
            tablePreco.SetWidths(new float[] { 1f, 3f });

            PdfPCell cellR = new PdfPCell(new Phrase("R$", new iTextSharp.text.Font(bf, 60, iTextSharp.text.Font.BOLD, vermelho)))
            {
                Border = iTextSharp.text.Rectangle.NO_BORDER,
                VerticalAlignment = Element.ALIGN_MIDDLE
            };
            tablePreco.AddCell(cellR);

            Phrase valorFinal = new Phrase();
            // Reais at 160 pt and centavos at 75 pt in one phrase, so the centavos read as a
            // smaller suffix on the same baseline.
            valorFinal.Add(new Chunk(reais.ToString(), new iTextSharp.text.Font(bf, 160, iTextSharp.text.Font.BOLD, vermelho)));
            valorFinal.Add(new Chunk(centavosStr, new iTextSharp.text.Font(bf, 75, iTextSharp.text.Font.BOLD, vermelho)));

            PdfPCell cellPreco = new PdfPCell(valorFinal)
            {
                Border = iTextSharp.text.Rectangle.NO_BORDER,
                VerticalAlignment = Element.ALIGN_MIDDLE
            };
            tablePreco.AddCell(cellPreco);


            doc.Add(tablePreco);

            Paragraph p = new Paragraph(unidade.ToUpper(), new iTextSharp.text.Font(bf, 55, iTextSharp.text.Font.BOLD));
            p.Alignment = Element.ALIGN_RIGHT;
            // Negative spacing pulls the unit line up, closer to the price table.
            p.SpacingBefore = -10;
            doc.Add(p);
        }




        /// <summary>
        /// Draws one label for the row at `indexImpressao` by moving a single layout rectangle down
        /// the page with running offsets. It leaves `HasMorePages` at its default, so each job
        /// prints one label and the index is not advanced.
        /// </summary>
        private void ImpressaoCrediario_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float[] dashValues = { 2, 2 };
            Pen dashedLine = new Pen(Color.Black, 1);  // Use Color.Black for dashed lines visibility on any background color
            dashedLine.DashPattern = dashValues;

            Font fonteDescricao = new Font("Arial", 10, FontStyle.Regular, GraphicsUnit.Pixel);
            Font fonteValorVista = new Font("Arial", 15, FontStyle.Regular, GraphicsUnit.Pixel);
            Font fonteValorPrazo = new Font("Arial", 13, FontStyle.Bold, GraphicsUnit.Pixel);
            Font fonteUnidade = new Font("Arial", 33, FontStyle.Bold, GraphicsUnit.Pixel);
            Font fonteCodigoBarras = new Font("3 of 9 Barcode", 50, FontStyle.Regular, GraphicsUnit.Pixel);
            Font fonteCodigoNumerico = new Font("Lucida Sans Unicode", 10, FontStyle.Regular, GraphicsUnit.Pixel);
            SolidBrush brushBlue = new SolidBrush(Color.Black);
            SolidBrush brushRed = new SolidBrush(Color.Red);

            // `largura` sets the starting width, but it is replaced by 527 a few lines below, so
            // every text line is laid out 527 units wide.
            Rectangle LayoutRectangle = new Rectangle(0, 10, largura, 30);
            string text = " . ";
            SizeF textSize = ev.Graphics.MeasureString(text, fonteCodigoNumerico);
            LayoutRectangle.Width = 527;

            StringFormat format = new StringFormat()
            {
                Alignment = StringAlignment.Far,
                LineAlignment = StringAlignment.Far,
            };

            StringFormat format1 = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            StringFormat format2 = new StringFormat()
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Near,
            };

            // Every `.Value.ToString()` here requires non-null cells. An empty description, price,
            // unit or code cell throws instead of printing blank.
            int i = indexImpressao;
            // The Y values accumulate from the initial 10. Description at 25, price at 55, unit at
            // 65, barcode and date at 110, plain code at 140.
            LayoutRectangle.Y += 15;
            LayoutRectangle.X = 5;
            var descricaoFormatada = dgvProduto.Rows[i].Cells[2].Value.ToString();
            ev.Graphics.DrawString($"{descricaoFormatada}", fonteValorPrazo, brushBlue, LayoutRectangle, format2);

            string PrecoSelecionado = "";
            // Any other `tipodepreco` leaves the price empty, so only the label shape without a
            // price is printed in that slot.
            if (Configuracoes.tipodepreco == "VENDA")
            { PrecoSelecionado = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString(); }
            else if (Configuracoes.tipodepreco == "PROMOCAO")
            { PrecoSelecionado = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString(); }
            else if (Configuracoes.tipodepreco == "GELADO")
            { PrecoSelecionado = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString(); }

            LayoutRectangle.Y += 30;
            LayoutRectangle.X = 15;
            ev.Graphics.DrawString($"{PrecoSelecionado}", fonteUnidade, brushBlue, LayoutRectangle, format2);


            // Only 10 units below the price line but at X 200, so the unit sits beside the large
            // 33-pixel price rather than under it.
            LayoutRectangle.Y += 10;
            LayoutRectangle.X = 200;
            ev.Graphics.DrawString($"{dgvProduto.Rows[i].Cells[4].Value.ToString()}", fonteValorVista, brushBlue, LayoutRectangle, format2);

            LayoutRectangle.Y += 45;
            LayoutRectangle.X = 15;
            string codProduto = dgvProduto.Rows[i].Cells[1].Value.ToString();

            // Pads to four digits while adding the barcode asterisks. For example "5" becomes
            // "*0005*" and "123" becomes "*0123*". Codes of four or more characters are only
            // wrapped, and an empty code becomes "**".
            if (codProduto.Length == 1)
            {
                codProduto = "*000" + codProduto + "*";
            }
            else if (codProduto.Length == 2)
            {
                codProduto = "*00" + codProduto + "*";
            }
            else if (codProduto.Length == 3)
            {
                codProduto = "*0" + codProduto + "*";
            }
            else
            {
                codProduto = "*" + codProduto + "*";
            }

            ev.Graphics.DrawString($"{codProduto}", fonteCodigoBarras, brushBlue, LayoutRectangle, format2);


            // Date and barcode share the same Y, with the date placed at X 215 to the right of the
            // bars.
            LayoutRectangle.Y = LayoutRectangle.Y;
            LayoutRectangle.X = 215;
            ev.Graphics.DrawString($"{DateTime.Now.ToShortDateString()}", fonteDescricao, brushBlue, LayoutRectangle, format2);

            LayoutRectangle.Y += 30;
            LayoutRectangle.X = 100;
            // This prints the padded code with its asterisks, for example "*0005*", as the
            // readable line under the barcode.
            ev.Graphics.DrawString($"{codProduto}", fonteDescricao, brushBlue, LayoutRectangle, format2);


            LayoutRectangle.Y += 50;
            LayoutRectangle.X = 100;
            ev.Graphics.DrawString($"{""}", fonteDescricao, brushBlue, LayoutRectangle, format2);
        }

        /// <summary>
        /// Converts millimetres to the hundredths of an inch that `PaperSize` expects, rounding to
        /// the nearest unit. For example 90 mm gives round(354.33) = 354 and 30 mm gives
        /// round(118.11) = 118.
        /// </summary>
        private static int MmToHundredthsInch(double mm) =>
        (int)Math.Round((mm / 25.4) * 100.0);

        /// <summary>Configura o documento para Zebra GC420t com 90 x 30 mm.</summary>
        private void ConfigurarZebraGC420t(PrintDocument doc)
        {
            // The document prints only if a queue with exactly this name is installed. Otherwise
            // `PrinterSettings` reports it as invalid.
            doc.PrinterSettings.PrinterName = "ZDesigner GC420t";                 // nome da fila
            // Custom size 354 × 118 hundredths of an inch, matching a 90 × 30 mm label.
            doc.DefaultPageSettings.PaperSize =
                new PaperSize("90x30mm", MmToHundredthsInch(90), MmToHundredthsInch(30));
            doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            // With `OriginAtMargins` false the page Graphics origin is the printable-area corner.
            // `ImpressaoCrediario_PrintPage_2` then shifts by the hard margins to reach the paper
            // corner.
            doc.OriginAtMargins = false;                                         // origem 0,0 real
        }
        /// <summary>
        /// Prints a batch of labels, one per page, starting at `indexImpressao` and continuing
        /// through the last grid row. Each area is derived from millimetre sizes times a 203-dpi
        /// factor, so the layout scales from those constants.
        /// </summary>
        private void ImpressaoCrediario_PrintPage_2(object sender, PrintPageEventArgs ev)
        {
            int i = indexImpressao;                              // usa a sua variável

            // An index outside the grid ends the job without drawing, so a stale index from an
            // earlier batch yields an empty page instead of an exception.
            if (i < 0 || i >= dgvProduto.Rows.Count) { ev.HasMorePages = false; return; }

            // DPI real da etiqueta (ajuste se sua roldana for 300 dpi)
            const float dpi = 203f / 25.4f;                      // ≈ 7.992126 px/mm

            // Área útil 90 × 30 mm convertida p/ pixels
            float usableW = 90f * dpi;                           // 90 mm
            // With the factor of about 7.992 per mm, the label is about 719.3 × 239.8 units.
            float usableH = 30f * dpi;                           // 30 mm

            // compensa origem diferente de zero (varia de impressora p/ impressora)
            ev.Graphics.TranslateTransform(-ev.PageSettings.HardMarginX,
                                           -ev.PageSettings.HardMarginY);

            // ---- Sua diagramação original, agora baseada no DPI ----
            float padding = 1.5f * dpi;                          // borda/margem interna

            // After the hard-margin shift, (0,0) is the physical label corner, so this rectangle
            // spans the whole 90 × 30 mm area and its border is drawn at the label edge.
            RectangleF LayoutRectangle = new RectangleF(0, 0, usableW, usableH);

            // `Convert.ToString` turns a null or DBNull cell into an empty string instead of
            // throwing, unlike the `.Value.ToString()` calls in the older handlers.
            string descricaoFormatada = Convert.ToString(dgvProduto.Rows[i].Cells[2].Value) ?? "";
            string precoSelecionado;
            // Unlike the other handlers, any `tipodepreco` that is not VENDA or PROMOCAO falls to
            // column 7, so a price is always printed.
            if (Configuracoes.tipodepreco == "VENDA")
                precoSelecionado = "R$ " + (Convert.ToString(dgvProduto.Rows[i].Cells[5].Value) ?? "0,00");
            else if (Configuracoes.tipodepreco == "PROMOCAO")
                precoSelecionado = "R$ " + (Convert.ToString(dgvProduto.Rows[i].Cells[6].Value) ?? "0,00");
            else
                precoSelecionado = "R$ " + (Convert.ToString(dgvProduto.Rows[i].Cells[7].Value) ?? "0,00");

            string unidade = Convert.ToString(dgvProduto.Rows[i].Cells[4].Value) ?? "";
            string codigoNumerico = Convert.ToString(dgvProduto.Rows[i].Cells[1].Value) ?? "";
            // The code is not padded here, so "5" prints as "*5*", a shorter barcode than in the
            // other label handlers.
            string codigoBarras = "*" + codigoNumerico + "*";

            float descriptionHeight = 8f * dpi;   // altura “base” do seu layout
            float footerHeight = 5f * dpi;   // rodapé que você desenha
            // The barcode band gets whatever height is left: about 239.8 − 63.9 (8 mm) − 40.0 (5
            // mm) = 135.9 units.
            float dynamicHeight = usableH - descriptionHeight - footerHeight;

            // With padding 1.5 mm (about 12.0), the description box is at (12.0, 12.0), 695.3 wide
            // and 51.9 high, so it ends at 63.9, the 8 mm line.
            RectangleF descriptionRect =
                new RectangleF(LayoutRectangle.X + padding,
                               LayoutRectangle.Y + padding,
                               LayoutRectangle.Width - padding * 2,
                               descriptionHeight - padding);

            // The price band starts at the description bottom (63.9) and is a full 5 mm (40.0)
            // high, ending at 103.9.
            RectangleF priceFabDataRect =
                new RectangleF(LayoutRectangle.X + padding,
                               descriptionRect.Bottom,
                               LayoutRectangle.Width - padding * 2,
                               footerHeight);

            // The barcode box starts at 103.9 with height 135.9 − 12.0 = 123.9. The next two lines
            // move it to 107.9 and shrink it to 119.9, so its bottom edge stays where it was.
            RectangleF barcodeRect =
                new RectangleF(LayoutRectangle.X + padding,
                               priceFabDataRect.Bottom,
                               LayoutRectangle.Width - padding * 2,
                               dynamicHeight - padding);
            barcodeRect.Y = barcodeRect.Y + 0.5f * dpi;   // desce meio mm
            barcodeRect.Height = barcodeRect.Height - 0.5f * dpi;  // encolhe meio mm
                                                                 

            // ---------- CANETAS ----------
            using (Pen borda = new Pen(Color.Black, 1f))
            ev.Graphics.DrawRectangle(borda, Rectangle.Round(LayoutRectangle));

            // ---------- PINCÉIS ----------
            using (SolidBrush br = new SolidBrush(Color.Black))               // texto
            // opções de fonte – ajuste tamanhos se 8 mm ficarem pequenos
            using (Font fDesc = new Font("Arial", 13, FontStyle.Bold, GraphicsUnit.Point))
            using (Font fPreco = new Font("Arial", 30, FontStyle.Bold, GraphicsUnit.Point))
            using (Font fSmall = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point))
            using (Font fMicro = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point))
            using (Font fBar = new Font("3 of 9 Barcode", 20, FontStyle.Regular, GraphicsUnit.Point))
            {
                // descrição
                using (StringFormat fmtE = new StringFormat
                {
                    Alignment = StringAlignment.Near,   // esquerda/topo
                    LineAlignment = StringAlignment.Near,
                    Trimming = StringTrimming.EllipsisCharacter
                }) ev.Graphics.DrawString(descricaoFormatada, fDesc, br, descriptionRect, fmtE);

                // preço – divide o retângulo
                float priceRightWidth = 35f * dpi;                         // espaço p/ unidade+data
                // The right 35 mm (about 279.7) is kept for unit and code, leaving the price about
                // 695.3 − 279.7 = 415.6 wide.
                RectangleF priceRect =
                    new RectangleF(priceFabDataRect.X,
                                   priceFabDataRect.Y,
                                   priceFabDataRect.Width - priceRightWidth,
                                   priceFabDataRect.Height);
                // Starts at the band's right edge minus 35 mm, about 707.3 − 279.7 = 427.6, so it
                // butts up against the price area.
                RectangleF rightRect =
                    new RectangleF(priceFabDataRect.Right - priceRightWidth,
                                   priceFabDataRect.Y,
                                   priceRightWidth,
                                   priceFabDataRect.Height);
                // Raises the price box by 1.5 mm so the 30 pt figure, which is taller than the 5
                // mm band, sits higher and overlaps less into the barcode area.
                priceRect.Y = priceRect.Y - 1.5f * dpi;
                // Without `Trimming`, a price too wide for its box is clipped at the box edge
                // rather than ending in an ellipsis.
                using (StringFormat fmtE = new StringFormat
                { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center })
                    ev.Graphics.DrawString(precoSelecionado, fPreco, br, priceRect, fmtE);

                // unidade + data empilhados
                float halfHeight = rightRect.Height / 2f;
                // Each half of the 5 mm right area is about 20 units high: the unit on top, the
                // readable code below.
                RectangleF unitRect = new RectangleF(rightRect.X, rightRect.Y, rightRect.Width, halfHeight);
                RectangleF dataRect = new RectangleF(rightRect.X, rightRect.Y + halfHeight, rightRect.Width, halfHeight);

                using (StringFormat fmtFar = new StringFormat
                {
                    Alignment = StringAlignment.Far,
                    LineAlignment = StringAlignment.Center,      // ← CENTRALIZA
                    Trimming = StringTrimming.EllipsisCharacter
                })
                {
                    ev.Graphics.DrawString(unidade, fSmall, br, unitRect, fmtFar);        // UN
                    // The lower slot holds the unformatted product code, not a date.
                    ev.Graphics.DrawString(codigoNumerico, fMicro, br, dataRect, fmtFar);        // 0000
                }

                // código de barras
                using (StringFormat fmtCenter = new StringFormat
                { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    ev.Graphics.DrawString(codigoBarras, fBar, br, barcodeRect, fmtCenter);
            }

            // controla repetição até terminar lote
            indexImpressao++;
            // The handler advances the shared index itself, so the caller must set
            // `indexImpressao` to the first row before printing. After the last row the index
            // equals `Rows.Count`, and a new batch must reset it first.
            ev.HasMorePages = indexImpressao < dgvProduto.Rows.Count;
        }





        /// <summary>
        /// Prints one label showing both the cash price from the grid and the installment price
        /// from the database, each under a caption read from `Parametros_tb`. It runs two SQL
        /// queries on every page, and an empty product code or description cell throws.
        /// </summary>
        private void ImpressaoBobinaVistaPrazo(object sender, PrintPageEventArgs ev)
        {
            float[] dashValues = { 2, 2 };
            Pen dashedLine = new Pen(Color.Black, 1);  // Use Color.Black for dashed lines visibility on any background color
            dashedLine.DashPattern = dashValues;

            Font fonteDescricao = new Font("Arial", 10, FontStyle.Regular, GraphicsUnit.Pixel);
            Font fonteValorVista = new Font("Arial", 15, FontStyle.Bold, GraphicsUnit.Pixel);
            Font fonteValorPrazo = new Font("Arial", 15, FontStyle.Regular, GraphicsUnit.Pixel);
            Font fonteUnidade = new Font("Arial", 13, FontStyle.Bold, GraphicsUnit.Pixel);
            Font fonteNegrito = new Font("Arial", 20, FontStyle.Bold, GraphicsUnit.Pixel);
            Font fonteCodigoBarras = new Font("3 of 9 Barcode", 50, FontStyle.Regular, GraphicsUnit.Pixel);
            Font fonteCodigoNumerico = new Font("Lucida Sans Unicode", 10, FontStyle.Regular, GraphicsUnit.Pixel);
            SolidBrush brushBlue = new SolidBrush(Color.Black);
            SolidBrush brushRed = new SolidBrush(Color.Red);

            Rectangle LayoutRectangle = new Rectangle(0, 10, largura, 30);
            string text = " . ";
            SizeF textSize = ev.Graphics.MeasureString(text, fonteCodigoNumerico);
            LayoutRectangle.Width = 527;

            StringFormat format = new StringFormat()
            {
                Alignment = StringAlignment.Far,
                LineAlignment = StringAlignment.Far,
            };

            StringFormat format1 = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            StringFormat format2 = new StringFormat()
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Near,
            };

            // Y values accumulate from 10. Description at 25, captions at 45, prices at 60,
            // barcode and date at 110, readable code at 140.
            int i = indexImpressao;
            LayoutRectangle.Y += 15;
            LayoutRectangle.X = 5;
            var descricaoFormatada = dgvProduto.Rows[i].Cells[2].Value.ToString();
            ev.Graphics.DrawString($"{descricaoFormatada}", fonteUnidade, brushBlue, LayoutRectangle, format2);

            // The cash price follows `tipodepreco`. With any other value it stays empty and only
            // the installment price shows.
            string PrecoSelecionado = "";
            if (Configuracoes.tipodepreco == "VENDA")
            { PrecoSelecionado = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString(); }
            else if (Configuracoes.tipodepreco == "PROMOCAO")
            { PrecoSelecionado = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString(); }
            else if (Configuracoes.tipodepreco == "GELADO")
            { PrecoSelecionado = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString(); }

            string PrecoVistaNome = "";
            string PrecoPrazoNome = "";
            // `conn.desconectar()` before `conectar()` resets the shared connection, so each query
            // starts from a freshly opened one.
            conn.desconectar();
            string ssq = "select DescricaoPrecoVista, DescricaoPrecoPrazo from Parametros_tb";
            SqlCommand cmd64 = new SqlCommand(ssq, conn.conectar());
            conn.conectar();
            // Only the first row of `Parametros_tb` is read. With no rows both captions stay empty
            // and are drawn as blank text.
            SqlDataReader dr64456 = cmd64.ExecuteReader();
            if (dr64456.HasRows == true)
            {
                dr64456.Read();
                PrecoVistaNome = dr64456["DescricaoPrecoVista"].ToString();
                PrecoPrazoNome = dr64456["DescricaoPrecoPrazo"].ToString();
            }
            conn.desconectar();

            decimal ValorPrazo;
            ValorPrazo = 0;

            conn.desconectar();
            // `isnull(..., 0)` gives 0 when the installment price is NULL, and when no row matches
            // `ValorPrazo` keeps its initial 0. Either way the label shows a zero installment
            // price.
            string ssq1 = "select isnull(PrecoVendaPrazo,0) PrecoVendaPrazo from ProdutoPreco where CodEmp = @CodEmp and CodProduto = @CodProduto";
            SqlCommand cmd645 = new SqlCommand(ssq1, conn.conectar());
            cmd645.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
            // The product is matched by the raw grid code, before the asterisk wrapping below.
            cmd645.Parameters.AddWithValue("@CodProduto", dgvProduto.Rows[i].Cells[1].Value.ToString());
            conn.conectar();
            SqlDataReader dr6445 = cmd645.ExecuteReader();
            if (dr6445.HasRows == true)
            {
                dr6445.Read();
                // Parsing goes through the current culture's string form, so the decimal separator
                // must agree with what the reader's `ToString` produced.
                ValorPrazo = decimal.Parse(dr6445["PrecoVendaPrazo"].ToString());
            }
            conn.desconectar();


            LayoutRectangle.Y += 20;
            LayoutRectangle.X = 5;
            ev.Graphics.DrawString($"{PrecoVistaNome}", fonteValorVista, brushBlue, LayoutRectangle, format2);

            LayoutRectangle.Y = LayoutRectangle.Y;
            LayoutRectangle.X = 150;
            ev.Graphics.DrawString($"{PrecoPrazoNome}", fonteValorVista, brushBlue, LayoutRectangle, format2);

            LayoutRectangle.Y += 15;
            LayoutRectangle.X = 5;
            ev.Graphics.DrawString($"{PrecoSelecionado}", fonteNegrito, brushBlue, LayoutRectangle, format2);

            LayoutRectangle.Y = LayoutRectangle.Y;
            LayoutRectangle.X = 150;
            // "N2" always prints two decimals with the current culture's separators. For example
            // 1234.5 prints as "R$ 1.234,50" under a Brazilian culture.
            ev.Graphics.DrawString($"{"R$ " + ValorPrazo.ToString("N2")}", fonteNegrito, brushBlue, LayoutRectangle, format2);

            // Same four-digit padding with asterisks as the other handlers. For example "42"
            // becomes "*0042*".
            string codProduto = dgvProduto.Rows[i].Cells[1].Value.ToString();

            if (codProduto.Length == 1)
            {
                codProduto = "*000" + codProduto + "*";
            }
            else if (codProduto.Length == 2)
            {
                codProduto = "*00" + codProduto + "*";
            }
            else if (codProduto.Length == 3)
            {
                codProduto = "*0" + codProduto + "*";
            }
            else
            {
                codProduto = "*" + codProduto + "*";
            }


            LayoutRectangle.Y += 50;
            LayoutRectangle.X = 15;
            ev.Graphics.DrawString($"{codProduto}", fonteCodigoBarras, brushBlue, LayoutRectangle, format2);



            LayoutRectangle.Y = LayoutRectangle.Y;
            LayoutRectangle.X = 215;
            ev.Graphics.DrawString($"{DateTime.Now.ToShortDateString()}", fonteDescricao, brushBlue, LayoutRectangle, format2);

            LayoutRectangle.Y += 30;
            LayoutRectangle.X = 100;
            // The readable line repeats the padded code with its asterisks.
            ev.Graphics.DrawString($"{codProduto}", fonteDescricao, brushBlue, LayoutRectangle, format2);


            LayoutRectangle.Y += 50;
            LayoutRectangle.X = 100;
            ev.Graphics.DrawString($"{""}", fonteDescricao, brushBlue, LayoutRectangle, format2);
        }

        /// <summary>
        /// Saves the label printer settings from the form for the current terminal. It inserts a
        /// row when the terminal has no `EtiquetaConfiguracao` row yet and updates the existing one
        /// otherwise.
        /// </summary>
        private void gravaImpressoraBanco()
        {
            // The terminal name from the INI file is the key. A missing value is stored and
            // matched as an empty string via `?? ""`.
            string Terminal = ini.IniReadValue("CAIXA", "Terminal");
            // `LimpaMemoria` is stored as "S" when the box is checked, "N" otherwise.
            string limparMemoria = "N";
            if (checkBoxLimparMemoria.Checked == true)
            {
                limparMemoria = "S";
            }

            int lrRetornoConfigTerminal = 0;
            conn.desconectar();
            // `count()` always returns one row, so the loop reads a single number: 0 means insert,
            // and anything higher means update.
            string imagemSQL = "select count(Codigo) Codigo from EtiquetaConfiguracao where Terminal = @Terminal";
            SqlCommand cmd = new SqlCommand(imagemSQL, conn.conectar());
            cmd.Parameters.AddWithValue("@Terminal", Terminal ?? "");
            conn.conectar();
            SqlDataReader lro = cmd.ExecuteReader();
            if (lro.HasRows)
            {
                while (lro.Read())
                {
                    lrRetornoConfigTerminal = int.Parse(lro["Codigo"].ToString());
                }
            }
            conn.desconectar();

            if (lrRetornoConfigTerminal == 0)
            {
                // Numeric settings are stored as their string form, for example a temperature of
                // 10 stored as "10".
                string TemperaturaValor = numericUpDownTemperatura.Value.ToString();
                string AvancoEtq = numericUpDownAvancoEtq.Value.ToString();
                string Velocidade = numericUpDownVelocidade.Value.ToString();
                string Copias = numericUpDownCopias.Value.ToString();

                try
                {
                    conn.desconectar();
                    conn.conectar();
                    // The form-level `comando` is reused, so its text and parameters are replaced
                    // here. `Parameters.Clear()` keeps values from an earlier statement from being
                    // sent again.
                    comando.CommandText = @"insert into EtiquetaConfiguracao (ModeloEtiqueta, Porta, Modelo, Temperatura, Terminal, DPIImpressora, Velocidade, BackFeed, AvancoEtiqueta, PaginaCodigo, NumeroCopias, LimpaMemoria) values (@ModeloEtiqueta, @Porta, @Modelo, @Temperatura, @Terminal, @DPIImpressora, @Velocidade, @BackFeed, @AvancoEtiqueta, @PaginaCodigo, @NumeroCopias, @LimpaMemoria)";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@ModeloEtiqueta", cmbModeloEtiqueta.Text);
                    comando.Parameters.AddWithValue("@Porta", cbbPortas.Text);
                    comando.Parameters.AddWithValue("@Modelo", comboBoxModelo.Text);
                    comando.Parameters.AddWithValue("@Temperatura", TemperaturaValor);
                    comando.Parameters.AddWithValue("@Terminal", Terminal ?? "");
                    comando.Parameters.AddWithValue("@DPIImpressora", comboBoxDPI.Text);
                    comando.Parameters.AddWithValue("@Velocidade", Velocidade);
                    comando.Parameters.AddWithValue("@BackFeed", comboBoxBackFeed.Text);
                    comando.Parameters.AddWithValue("@AvancoEtiqueta", AvancoEtq);
                    comando.Parameters.AddWithValue("@PaginaCodigo", cmbPageCode.Text);
                    comando.Parameters.AddWithValue("@NumeroCopias", Copias);
                    comando.Parameters.AddWithValue("@LimpaMemoria", limparMemoria);
                    comando.ExecuteNonQuery();
                    conn.desconectar();

                }
                catch (Exception ex)
                {
                    // Insert errors are only shown to the user. The method returns normally, so
                    // callers cannot tell the save failed.
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    // The WHERE clause on `Terminal` updates every row for this terminal if more
                    // than one exists, keeping them identical.
                    comando.CommandText = @"update EtiquetaConfiguracao set ModeloEtiqueta = @ModeloEtiqueta, Porta = @Porta, Modelo = @Modelo, Temperatura = @Temperatura, DPIImpressora = @DPIImpressora, Velocidade = @Velocidade, BackFeed = @BackFeed, AvancoEtiqueta = @AvancoEtiqueta, PaginaCodigo = @PaginaCodigo, NumeroCopias = @NumeroCopias, LimpaMemoria = @LimpaMemoria where Terminal = @Terminal";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@ModeloEtiqueta", cmbModeloEtiqueta.Text);
                    comando.Parameters.AddWithValue("@Porta", cbbPortas.Text);
                    comando.Parameters.AddWithValue("@Modelo", comboBoxModelo.Text);
                    comando.Parameters.AddWithValue("@Temperatura", numericUpDownTemperatura.Value.ToString());
                    comando.Parameters.AddWithValue("@DPIImpressora", comboBoxDPI.Text);
                    comando.Parameters.AddWithValue("@Velocidade", numericUpDownVelocidade.Value.ToString());
                    comando.Parameters.AddWithValue("@BackFeed", comboBoxBackFeed.Text);
                    comando.Parameters.AddWithValue("@AvancoEtiqueta", numericUpDownAvancoEtq.Value.ToString());
                    comando.Parameters.AddWithValue("@PaginaCodigo", cmbPageCode.Text);
                    comando.Parameters.AddWithValue("@NumeroCopias", numericUpDownCopias.Value.ToString());
                    comando.Parameters.AddWithValue("@LimpaMemoria", limparMemoria);
                    // Parameters are named, so adding `@Terminal` last still binds to the WHERE
                    // clause correctly.
                    comando.Parameters.AddWithValue("@Terminal", Terminal ?? "");
                    comando.ExecuteNonQuery();
                    conn.desconectar();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }

        /// <summary>
        /// Builds a table with one row per grid row, for a label layout that takes its fields by
        /// column name. All eight columns hold strings.
        /// </summary>
        private DataTable gerarDados()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("codigoproduto");
            dt.Columns.Add("nomeproduto");
            dt.Columns.Add("preco");
            dt.Columns.Add("nomeempresa");
            dt.Columns.Add("peso");
            dt.Columns.Add("datafabricacao");
            dt.Columns.Add("datavalidade");
            dt.Columns.Add("cnpjempresa");
            // Every row in `dgvProduto.Rows` is included, and a null code, name or selected price
            // cell throws. When the grid keeps a blank row for new entries, that row is included
            // as well.
            foreach (DataGridViewRow dr in dgvProduto.Rows)
            {
                // Same padding as the print handlers: "7" becomes "*0007*", and four or more
                // characters are only wrapped.
                string codProduto = dr.Cells[1].Value.ToString();

                if (codProduto.Length == 1)
                {
                    codProduto = "*000" + codProduto + "*";
                }
                else if (codProduto.Length == 2)
                {
                    codProduto = "*00" + codProduto + "*";
                }
                else if (codProduto.Length == 3)
                {
                    codProduto = "*0" + codProduto + "*";
                }
                else
                {
                    codProduto = "*" + codProduto + "*";
                }

                // Any other `tipodepreco` leaves `preco` empty for every row.
                string PrecoSelecionado = "";
                if (Configuracoes.tipodepreco == "VENDA")
                { PrecoSelecionado = "R$ " + dr.Cells[5].Value.ToString(); }
                else if (Configuracoes.tipodepreco == "PROMOCAO")
                { PrecoSelecionado = "R$ " + dr.Cells[6].Value.ToString(); }
                else if (Configuracoes.tipodepreco == "GELADO")
                { PrecoSelecionado = "R$ " + dr.Cells[7].Value.ToString(); }

                // The name comes from column 3, not column 2 used by the print handlers. Company
                // name, CNPJ, weight and dates are the same for every row, taken from form fields
                // and `Configuracoes`.
                dt.Rows.Add(codProduto, dr.Cells[3].Value.ToString(), PrecoSelecionado, nomeempresa, Configuracoes.peso, Configuracoes.datafabricacao, Configuracoes.datavalidade, cnpjempresa);
            }
            return dt;

        }

        private void cmbModeloEtiqueta_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Hides the printer settings grid, then shows it again and calls `inicializaACBR()` only
        /// when the chosen model is one of the listed names. An unlisted model leaves it hidden.
        /// </summary>
        private void cmbModeloEtiqueta_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvConfiguracaoImpressora.Visible = false;
            // The model names are distinct strings, so at most one branch in these separate `if`s
            // and the `else if` chain matches. `inicializaACBR()` therefore runs at most once per
            // selection.
            if (cmbModeloEtiqueta.Text == "GONDOLA-9X3")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }
            if (cmbModeloEtiqueta.Text == "TERMICA_1COLUNA_VALIDADE")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }
            if (cmbModeloEtiqueta.Text == "GONDOLA-9X3-2-VALIDADE")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }

            if (cmbModeloEtiqueta.Text == "TERMICA_1COLUNA_PARCELAS")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }

            if (cmbModeloEtiqueta.Text == "TERMICA_3COLUNAS_ARGOX_FANTASIA_2_PRECO_PRAZO")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }

            if (cmbModeloEtiqueta.Text == "TERMICA_3COLUNAS_ARGOX_FANTASIA_2")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }

            // The `else if` chain starting here covers the remaining models. The comparisons are
            // exact and case-sensitive, so the combo box text must match the literal, including
            // "Ç" in "SEM_PREÇO".
            if (cmbModeloEtiqueta.Text == "GONDOLA-9X3_GRAMAS")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }
            else if (cmbModeloEtiqueta.Text == "GONDOLA-9X3-2")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }
            else if (cmbModeloEtiqueta.Text == "TERMICA_3COLUNAS_ARGOX_FANTASIA")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }
            else if (cmbModeloEtiqueta.Text == "TERMICA_1COLUNA")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }
            else if (cmbModeloEtiqueta.Text == "TERMICA_2COLUNAS")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }
            else if (cmbModeloEtiqueta.Text == "TERMICA_3COLUNAS_ARGOX")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }
            else if (cmbModeloEtiqueta.Text == "TERMICA_3COLUNAS")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }
            else if (cmbModeloEtiqueta.Text == "TERMICA_3_COLUNAS_21X32")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }
            else if (cmbModeloEtiqueta.Text == "TERMICA_3COLUNAS_PARCELAS")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }
            else if (cmbModeloEtiqueta.Text == "TERMICA_3COLUNAS_SEM_PREÇO")
            {
                dgvConfiguracaoImpressora.Visible = true;
                inicializaACBR();
            }

        }
    }
}
