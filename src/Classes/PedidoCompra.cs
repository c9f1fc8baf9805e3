/*
 * Generates a purchase-order PDF with iTextSharp. imprimePedidoCompra writes a title and a header
 * read from PedidoCompraC, then fills a four-column table from the PedidoCompraD lines while
 * keeping running totals. It appends a total row when anything was priced, then closes the file
 * and starts it. CriarCelulaTexto creates every table cell, and insereLinha feeds it the four
 * values of one row, so the order of calls fixes the column order. Rows alternate between white
 * and light gray based on how many rows the table already holds.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using Principal.Relatorios;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Principal.Classes
{
    public class PedidoCompra
    {
        SqlCommand comando = new SqlCommand();
        BuscaCampoTabela campo = new BuscaCampoTabela();
        Conexao conn = new Conexao();
        /// <summary>
        /// One shared Helvetica base font, not embedded, with Cp1252 encoding, which covers the
        /// accented Portuguese labels. Every Font in this class is built on it.
        /// </summary>
        private static BaseFont fonteBase = BaseFont.CreateFont("Helvetica", "Cp1252", false);

        /// <summary>
        /// Writes to a fixed file name under C:\ObvaNo, so each run replaces the previous PDF, and
        /// that folder has to exist. Any exception inside, whether from file access, the queries or
        /// parsing, is caught and shown as the single message about the PDF being open.
        /// </summary>
        public void imprimePedidoCompra(int codigoPedidoCompra)
        {
            try
            {
                // Above 49 items, one page is added for each further 29 items, rounded up; 80
                // items give 1 + ceil(31 / 29) = 3. With itens set to 1, the count stays 1.
                Int32 paginas = 1;
                Int32 itens = 1;
                if (itens > 49)
                    paginas += (Int32)Math.Ceiling((itens - 49) / 29f);

                // fl is 20/7, about 2.857, so each margin is 8 * fl, about 22.9 points.
                float fl = (float)(20.0f / 7.0f);

                Document doc = new Document(PageSize.A4, 8 * fl, 8 * fl, 8 * fl, 8 * fl);
                string docName = "PedidoCompra.pdf";
                FileStream write = new FileStream(@"C:\ObvaNo\" + docName, FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(doc, write);
                // The page count is handed to EventosDePagina before doc.Open() is called.
                writer.PageEvent = new EventosDePagina(paginas);
                doc.Open();

                Font titulo = new Font(fonteBase, 17f, Font.NORMAL, BaseColor.Black);
                Paragraph Titulo = new Paragraph("Pedido de Compra por Fornecedor", titulo);
                Titulo.Alignment = Element.ALIGN_LEFT;
                Titulo.SpacingAfter = 1f;
                doc.Add(Titulo);

                conn.desconectar();
                string Selecao = "select CodFornecedor, convert(varchar, Data, 103) as Data from PedidoCompraC where Codigo = '" + codigoPedidoCompra.ToString() + "'";
                SqlCommand cons = new SqlCommand(Selecao, conn.conectar());
                conn.conectar();
                SqlDataReader leitura = cons.ExecuteReader();

                if (leitura.HasRows)
                {
                    // One header paragraph is added for each returned row. The supplier name is
                    // looked up through campo.buscaCampoTabela by supplier code.
                    while (leitura.Read())
                    {
                        Font sub1 = new Font(fonteBase, 9f, Font.NORMAL, BaseColor.Black);
                        Paragraph empresa = new Paragraph(
                            "Empresa: " + parametros.empresa + "\n" +
                            "Fornecedor: " + leitura["CodFornecedor"].ToString() + " - " + campo.buscaCampoTabela("Nome", "Fornecedor", leitura["CodFornecedor"].ToString()) +
                            "\n" + "Data: " + leitura["Data"].ToString() + "\n\n", sub1);
                        empresa.Alignment = Element.ALIGN_LEFT;
                        empresa.SpacingAfter = 4f;
                        doc.Add(empresa);
                    }
                }

                conn.desconectar();
                decimal totalQuantidade = 0;
                decimal totalPrecoUnitario = 0;
                decimal totalPrecoTotal = 0;

                // _maxRows is the column count. With widths 3:1:1:1, the product column takes half
                // of the table, which spans the full width between margins.
                int _maxRows = 4;
                PdfPTable produtosTable = new PdfPTable(_maxRows);
                float[] widths = new float[] { 3f, 1f, 1f, 1f };
                produtosTable.SetWidths(widths);
                produtosTable.DefaultCell.BorderWidth = 0;
                produtosTable.WidthPercentage = 100;

                // Header cells are bold. As the table's first row, they get a white background.
                CriarCelulaTexto(produtosTable, "Produto", negrito: true, alturaCelula: 15);
                CriarCelulaTexto(produtosTable, "Preço Unitário", negrito: true, alturaCelula: 15);
                CriarCelulaTexto(produtosTable, "Quantidade", negrito: true, alturaCelula: 15);
                CriarCelulaTexto(produtosTable, "Perço Total", negrito: true, alturaCelula: 15);

                conn.desconectar();
                string SelecaoP = "select CodProduto, PrecoUnitario, Quantidade, PrecoTotal from PedidoCompraD where CodPedidoCompraC = '" + codigoPedidoCompra.ToString() + "'";
                SqlCommand consP = new SqlCommand(SelecaoP, conn.conectar());
                conn.conectar();
                SqlDataReader leituraP = consP.ExecuteReader();

                if (leituraP.HasRows)
                {
                    while (leituraP.Read())
                    {
                        // decimal.Parse reads the reader's ToString output in the current culture.
                        // A NULL column yields "", which throws and ends at the catch.
                        decimal qtd = decimal.Parse(leituraP["Quantidade"].ToString());
                        decimal pUnitario = decimal.Parse(leituraP["PrecoUnitario"].ToString());
                        decimal vendidoTotal = decimal.Parse(leituraP["PrecoTotal"].ToString());

                        totalQuantidade += qtd;
                        // Adds up the unit prices themselves; lines at 2,00 and 3,00 give 5,00.
                        totalPrecoUnitario += pUnitario;
                        totalPrecoTotal += vendidoTotal;

                        insereLinha(produtosTable, leituraP["CodProduto"].ToString() + " - " + campo.buscaCampoTabela("Descricao", "Produto", leituraP["CodProduto"].ToString()),
                            pUnitario.ToString("N2"), qtd.ToString("N2"), vendidoTotal.ToString("N2"), false);
                    }
                }
                conn.desconectar();

                #region Total
                // The total block appears only when the line totals sum to more than zero. An
                // order without lines shows just the header row.
                if (totalPrecoTotal > 0)
                {
                    // Adds a borderless 8-point spacer spanning all four columns, then a "Total:"
                    // cell spanning them, then the bold totals row with an empty product cell.
                    // These extra rows also shift the white/gray parity.
                    PdfPCell emptyCell = new PdfPCell(new Phrase(" "));
                    emptyCell.Colspan = _maxRows;
                    emptyCell.Border = 0;
                    emptyCell.FixedHeight = 8f;
                    produtosTable.AddCell(emptyCell);

                    Font Subtotal = new Font(fonteBase, 9f, Font.NORMAL, BaseColor.Black);
                    PdfPCell subTotalCell = new PdfPCell(new Phrase("Total: ", Subtotal));
                    subTotalCell.Colspan = _maxRows;
                    subTotalCell.HorizontalAlignment = 0;
                    subTotalCell.Padding = 4f;
                    subTotalCell.BorderWidth = 1;
                    produtosTable.AddCell(subTotalCell);
                    insereLinha(produtosTable, "", totalPrecoUnitario.ToString("N2"), totalQuantidade.ToString("N2"), totalPrecoTotal.ToString("N2"), true);
                }
                #endregion

                doc.Add(produtosTable);
                doc.Close();
                write.Close();
                String caminho = Path.Combine(@"C:\ObvaNo\" + docName, docName);
                // The path is handed to Process.Start only after both the document and the stream
                // are closed.
                if (File.Exists(@"C:\ObvaNo\" + docName))
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo
                    {
                        Arguments = "/c start C:\\ObvaNo\\" + docName,
                        FileName = @"C:\ObvaNo\" + docName,
                        CreateNoWindow = true
                    });
                }
            }
            catch
            {
                MessageBox.Show("Verifique se o PDF já está aberto, se estiver, feche e gere novamente!");
            }
        }

        /// <summary>
        /// Adds one table row: four cells in column order, all with the same weight and 15 points
        /// high.
        /// </summary>
        private void insereLinha(PdfPTable tabela, string produto, string precoUnitario, string quantidade, string precoTotal, bool negrito)
        {
            CriarCelulaTexto(tabela, produto, negrito: negrito, alturaCelula: 15);
            CriarCelulaTexto(tabela, precoUnitario, negrito: negrito, alturaCelula: 15);
            CriarCelulaTexto(tabela, quantidade, negrito: negrito, alturaCelula: 15);
            CriarCelulaTexto(tabela, precoTotal, negrito: negrito, alturaCelula: 15);
        }

        /// <summary>
        /// Style codes 0 to 3 match iTextSharp's NORMAL, BOLD, ITALIC and BOLDITALIC values, which
        /// combine bitwise (1 | 2 = 3).
        /// </summary>
        private static void CriarCelulaTexto(PdfPTable tabela, string texto, int alinhamentoHorz = 0,
            bool negrito = false, bool italico = false, int tamanhoFonte = 9, int alturaCelula = 15)
        {
            int estilo = 0;                  //Font.NORMAL
            if (negrito && italico) estilo = 3;  //Font.BOLDITALIC
            else if (negrito) estilo = 1;        //Font.BOLD
            else if (italico) estilo = 2;        //Font.ITALIC
            Font fonte = new Font(fonteBase, tamanhoFonte, estilo, BaseColor.Black);

            BaseColor CorLinha;
            BaseColor _CorVerde = new BaseColor(0.95f, 0.95f, 0.95f);
            BaseColor _CorBranco = new BaseColor(255, 255, 255);

            CorLinha = _CorBranco;
            // Rows.Count counts completed rows only, so every cell of the row being built gets the
            // same colour. The header (0 completed rows) is white, the first data row gray, the
            // next white, and so on.
            if (tabela.Rows.Count % 2 == 1)
                CorLinha = _CorVerde;

            PdfPCell cela = new PdfPCell(new Phrase(texto, fonte));
            cela.HorizontalAlignment = alinhamentoHorz;
            // 5 is the value of Element.ALIGN_MIDDLE.
            cela.VerticalAlignment = 5;
            cela.Border = 0;
            cela.BorderWidthBottom = 1;
            cela.FixedHeight = alturaCelula;
            cela.PaddingBottom = 5f;
            cela.BackgroundColor = CorLinha;
            tabela.AddCell(cela);
        }
    }

}
