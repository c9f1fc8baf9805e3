/*
 * Produces the output for a receivables settlement: a table of the settled titles, a printed
 * receipt, a printed customer invoice and an A4 invoice PDF. The receipt paths read the
 * comma-separated title list stored on the settlement row for codigobaixareceber.
 * AdicionarParametrosTitulos turns that list into one SQL parameter per code, and the matching
 * ContaReceber rows are then fetched. The printed invoice reads its rows directly from dgvCliente
 * and respects the impsel flag. The PDF method takes ready TituloFatura items and can add a
 * product table under each title. All paths share the form's conn, parametros, baixa and text
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Drawing;
using System.Drawing.Printing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using static Principal.Classes.ImpressaoACBR;
using MetroFramework;
using MetroFramework.Forms;
using MetroFramework.Controls;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;


namespace Principal
{
    public partial class BaixaReceber : Form
    {
        /// <summary>
        /// Returns one row per title in the current settlement, giving its code, movement date, due
        /// date and paid amount. The amount goes into the "Valor" column but comes from ValorPago,
        /// not from the title's original Valor. It needs two queries: the first reads the
        /// settlement's Titulos text, and the second reads the titles that text names.
        /// </summary>
        private DataTable buscaDadosImpressaoRecibo()
        {
            // The columns have no type, so every value is stored as text, and the amount is
            // already formatted.
            DataTable tabela = new DataTable();
            tabela.Columns.Add("Codigo");
            tabela.Columns.Add("DataMovimento");
            tabela.Columns.Add("DataVencimento");
            tabela.Columns.Add("Valor");
            conn.conectar();

            SqlCommand comandoBaixa = new SqlCommand("select Titulos from BaixaReceber where Codigo = @codigo", conn.conectar());
            comandoBaixa.Parameters.AddWithValue("@codigo", codigobaixareceber);


            SqlDataReader dr = comandoBaixa.ExecuteReader();
            // The result of Read is not checked, so when no settlement row matches
            // codigobaixareceber, reading "Titulos" throws InvalidOperationException.
            dr.Read();
            string selecionados = dr["Titulos"].ToString();




            conn.desconectar();
            conn.desconectar();

            // The command starts with empty text because AdicionarParametrosTitulos must add its
            // parameters to this same command object before the IN list text exists.
            SqlCommand comandoTitulos = new SqlCommand(string.Empty, conn.conectar());
            // For example, a Titulos value of "12,'15'" becomes "IN (@titulo0, @titulo1)". If no
            // codes remain, the text becomes "IN ()" and the server rejects the query. Style 103
            // makes the dates dd/mm/yyyy text.
            comandoTitulos.CommandText = "SELECT Codigo, Valor, ValorPago, convert(varchar, DataMovimento, 103) as DataMovimento, convert(varchar, DataVencimento, 103) as DataVencimento from ContaReceber where Codigo in (" + AdicionarParametrosTitulos(comandoTitulos, selecionados) + ")";
            conn.conectar();

            SqlDataReader dr2 = comandoTitulos.ExecuteReader();

            if (dr2.HasRows)
            {
                while (dr2.Read())
                {
                    // float.Parse uses the current culture. A NULL ValorPago arrives as an empty
                    // string, which float.Parse cannot parse.
                    float valorDevendo = float.Parse(dr2["Valor"].ToString());
                    float valorPago = float.Parse(dr2["ValorPago"].ToString());
                    // N2 gives two decimals plus group separators in the current culture, for
                    // example 1234.5 becomes "1.234,50" under pt-BR.
                    tabela.Rows.Add(dr2["Codigo"].ToString(), dr2["DataMovimento"].ToString(), dr2["DataVencimento"].ToString(), valorPago.ToString("N2"));
                }
            }
            conn.desconectar();

            return tabela;
        }



        ///IMPRESSÃO DO CREDIARIO

        private void ImpressaoCrediario_PrintPage(object sender, PrintPageEventArgs ev)

        {
            // Maps the payment code in parametros.formapagamentopdv2 to a label. Both CHV and CHP
            // print as "Cheque", and a code that matches no check leaves the label empty.
            string PagamentoAcrediario = "";

            if (parametros.formapagamentopdv2 == "DIN")
            {
                PagamentoAcrediario = "Dinheiro";
            }
            if (parametros.formapagamentopdv2 == "CRC")
            {
                PagamentoAcrediario = "Cartão";
            }
            if (parametros.formapagamentopdv2 == "CHV" || parametros.formapagamentopdv2 == "CHP")
            {
                PagamentoAcrediario = "Cheque";
            }
            if (parametros.formapagamentopdv2 == "PIX")
            {
                PagamentoAcrediario = "PIX";
            }
            conn.desconectar();
            // restante is the customer's open balance: the sum of Valor over CRD titles that have
            // neither a ValorPago nor a DataPagamento.
            float restante = 0;

            // isnull(sum(...),0) makes the aggregate return 0 instead of NULL when the customer
            // has no open titles, so float.Parse below always gets a number.
            string cmdrestante = "select isnull(sum(Valor),0) Valor from ContaReceber where codCliente = @codCliente and valorPago is null and DataPagamento is null and TipoPagamento = 'CRD'";

            SqlCommand comandoRestante = new SqlCommand(cmdrestante, conn.conectar());
            comandoRestante.Parameters.AddWithValue("@codCliente", txbCodCliente.Text);
            conn.conectar();
            using (IDataReader drRestante = comandoRestante.ExecuteReader())
            {
                // An aggregate query with no GROUP BY always returns exactly one row, so this Read
                // always finds it.
                drRestante.Read();
                restante = float.Parse(drRestante["Valor"].ToString());
            }
            conn.desconectar();




            Font myFont = new Font("Segoe UI", 17, FontStyle.Bold);
            Brush myBrush = Brushes.Black;


            // fonte1 (8pt bold) is used for the section rules and headings, and fonte2 (7pt
            // regular) for the detail values.
            Font fonte1 = new Font("Segoe UI", 8, FontStyle.Bold);
            Font fonte2 = new Font("Segoe UI", 7, FontStyle.Regular);

            // Every position is a fixed Point in the page's default units, which are hundredths of
            // an inch on a printer. Header lines step 15 units down, from y=10 to y=115.
            ev.Graphics.DrawString("-----------------------RECIBO DE BAIXA-----------------------", fonte1, myBrush, new Point(5, 10));
            ev.Graphics.DrawString(parametros.empresa, fonte1, myBrush, new Point(5, 25));
            ev.Graphics.DrawString("CAIXA : " + txbTerminal.Text, fonte2, myBrush, new Point(5, 40));

            ev.Graphics.DrawString("USUÁRIO : " + parametros.usuario, fonte2, myBrush, new Point(5, 55));

            // The "hh:mm:ss t" format uses a 12-hour clock and a one-letter designator, so
            // 14:05:09 prints as "02:05:09 P" under en-US. The date is taken from txbDataAtual,
            // not from the clock.
            ev.Graphics.DrawString("HORA DA BAIXA: " + System.DateTime.Now.ToString("hh:mm:ss t"), fonte2, myBrush, new Point(5, 70));
            ev.Graphics.DrawString("DATA DA BAIXA: " + txbDataAtual.Text, fonte2, myBrush, new Point(5, 85));
            ev.Graphics.DrawString("CLIENTE : " + txbCodCliente.Text + "-" + txbNomeCliente.Text, fonte2, myBrush, new Point(5, 100));
            ev.Graphics.DrawString("PAGAMENTO : " + PagamentoAcrediario, fonte2, myBrush, new Point(5, 115));

            ev.Graphics.DrawString("---------------------------TÍTULOS---------------------------", fonte1, myBrush, new Point(5, 130));
            // Column x positions 5, 60, 130 and 220 must stay the same as the ones used for the
            // title rows drawn below.
            ev.Graphics.DrawString("Título", fonte1, myBrush, new Point(5, 145));
            ev.Graphics.DrawString("Movimento", fonte1, myBrush, new Point(60, 145));
            ev.Graphics.DrawString("Vencimento", fonte1, myBrush, new Point(130, 145));
            ev.Graphics.DrawString("Valor", fonte1, myBrush, new Point(220, 145));





            ev.Graphics.DrawString("--------------------------------------------------------------------", fonte1, myBrush, new Point(5, 160));

            conn.conectar();


            // The title list is read again here because this handler runs on its own while
            // printing, separate from buscaDadosImpressaoRecibo.
            SqlCommand comandoBaixa = new SqlCommand("select Titulos from BaixaReceber where Codigo = @codigo", conn.conectar());
            comandoBaixa.Parameters.AddWithValue("@codigo", codigobaixareceber);


            SqlDataReader dr = comandoBaixa.ExecuteReader();
            dr.Read();
            string selecionados = dr["Titulos"].ToString();




            conn.desconectar();






            // Count1 is the index of the title row being drawn, and it sets each row's vertical
            // offset.
            int Count1 = 0;

            conn.desconectar();

            SqlCommand comandoTitulos = new SqlCommand(string.Empty, conn.conectar());
            // This builds the same query as buscaDadosImpressaoRecibo. Here each title row is
            // drawn straight onto the page instead of being added to a table.
            comandoTitulos.CommandText = "SELECT Codigo, Valor, ValorPago, convert(varchar, DataMovimento, 103) as DataMovimento, convert(varchar, DataVencimento, 103) as DataVencimento from ContaReceber where Codigo in (" + AdicionarParametrosTitulos(comandoTitulos, selecionados) + ")";
            conn.conectar();

            SqlDataReader dr2 = comandoTitulos.ExecuteReader();

            if (dr2.HasRows)
            {
                while (dr2.Read())
                {
                    float valorDevendo = float.Parse(dr2["Valor"].ToString());
                    float valorPago = float.Parse(dr2["ValorPago"].ToString());
                    // Row n is drawn at y = 175 + n*15, so the first title sits at 175 and the
                    // second at 190.
                    ev.Graphics.DrawString(dr2["Codigo"].ToString(), fonte2, myBrush, new Point(5, 175 + Count1 * 15));
                    ev.Graphics.DrawString(dr2["DataMovimento"].ToString(), fonte2, myBrush, new Point(60, 175 + Count1 * 15));
                    ev.Graphics.DrawString(dr2["DataVencimento"].ToString(), fonte2, myBrush, new Point(130, 175 + Count1 * 15));
                    ev.Graphics.DrawString(valorPago.ToString("N2"), fonte2, myBrush, new Point(220, 175 + Count1 * 15));

                    // resultadoprodutos is a form field that holds the y position where the footer
                    // starts. After three titles (Count1 0 to 2) it is 220, so the PAGAMENTO rule
                    // lands at 235. If no rows are read, the field keeps the value it already had.
                    resultadoprodutos = (190 + Count1 * 15);
                    Count1++;
                }
            }



            ev.Graphics.DrawString("---------------------------PAGAMENTO-------------------------", fonte1, myBrush, new Point(5, resultadoprodutos + 15));
            ev.Graphics.DrawString("Total Geral: ", fonte2, myBrush, new Point(5, resultadoprodutos + 30));
            // Only the grand total comes from a label's text. Surcharge, discount and amount paid
            // come from the baixa object, and none of them is recalculated here.
            ev.Graphics.DrawString("R$ " + lblValorSelecinado.Text, fonte2, myBrush, new Point(90, resultadoprodutos + 30));
            ev.Graphics.DrawString("Acréscimo: ", fonte2, myBrush, new Point(5, resultadoprodutos + 45));
            ev.Graphics.DrawString("R$ " + baixa.Acrescimo.ToString("N2"), fonte2, myBrush, new Point(90, resultadoprodutos + 45));
            ev.Graphics.DrawString("Desconto: ", fonte2, myBrush, new Point(5, resultadoprodutos + 60));
            ev.Graphics.DrawString("R$ " + baixa.Desconto.ToString("N2"), fonte2, myBrush, new Point(90, resultadoprodutos + 60));
            ev.Graphics.DrawString("Total Pago: ", fonte1, myBrush, new Point(5, resultadoprodutos + 75));
            ev.Graphics.DrawString("R$ " + baixa.ValorPagoDIN.ToString("N2"), fonte1, myBrush, new Point(90, resultadoprodutos + 75));
            ev.Graphics.DrawString("----------------------------------------------------------------", fonte1, myBrush, new Point(5, resultadoprodutos + 90));
            // The open balance read at the start of the handler is printed here.
            ev.Graphics.DrawString("Restante: R$" + restante.ToString("N2"), fonte1, myBrush, new Point(5, resultadoprodutos + 105));


            ev.Graphics.DrawString("**********Este não é documento fiscal**********", fonte1, myBrush, new Point(20, resultadoprodutos + 130));
            ev.Graphics.DrawString("OBRIGADO PELA PREFERÊNCIA", fonte1, myBrush, new Point(5, resultadoprodutos + 145));

        }

        /// <summary>
        /// Draws the customer invoice by moving one rectangle, myTable, down the page. Each line
        /// first raises Y by 15 to 40 units and resets X, then draws text clipped to that
        /// rectangle. Title rows come from dgvCliente, and the total is the sum of the rows that
        /// were printed.
        /// </summary>
        private void ImpressaoFatura_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float[] dashValues = { 2, 2 };
            Pen blackPen = new Pen(System.Drawing.Color.Black, 1);
            blackPen.DashPattern = dashValues;

            Font tituloGrande = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            Font tituloFatura = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            Font tituloEmpresa = new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Pixel);
            Font textoNormal = new Font("Lucida Sans Unicode", 10, FontStyle.Regular, GraphicsUnit.Pixel);
            Font textoPequeno = new Font("Lucida Sans Unicode", 8, FontStyle.Regular, GraphicsUnit.Pixel);
            Font textoDestaque = new Font("Lucida Sans Unicode", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            Font textoTotalicon = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            Font textoTotalVerde3 = new Font("Lucida Sans Unicode", 10, FontStyle.Bold, GraphicsUnit.Pixel);
            SolidBrush brushPreto = new SolidBrush(System.Drawing.Color.Black);
            SolidBrush brushVermelho = new SolidBrush(System.Drawing.Color.Red);


            // The width first comes from the largura field but is overwritten to 527 just below.
            // The 30-unit height limits how much text each DrawString call can show.
            Rectangle myTable = new Rectangle(0, 10, largura, 30);
            string StrTable = " . ";
            SizeF sizeTraco = ev.Graphics.MeasureString(StrTable, textoNormal);
            myTable.Width = 527;




            StringFormat alignRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Far };


            StringFormat centerAlignment = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            // Near/Near anchors the text at the rectangle's top-left corner, so myTable.Y is the
            // top of each printed line.
            StringFormat leftAlignment = new StringFormat
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Near
            };

            // The first line is drawn at y = 10 + 15 = 25.
            myTable.Y += 15;
            myTable.X = 5;


            ev.Graphics.DrawString("------------------FATURA DO CLIENTE--------------------------", tituloGrande, brushPreto, myTable, leftAlignment);
            myTable.Y += 15;
            myTable.X = 5;
            ev.Graphics.DrawString(parametros.empresa, tituloGrande, brushPreto, myTable, leftAlignment);
            myTable.Y += 20;
            myTable.X = 5;
            ev.Graphics.DrawString("CAIXA: " + txbTerminal.Text, tituloGrande, brushPreto, myTable, leftAlignment);
            myTable.Y += 20;
            myTable.X = 5;

            ev.Graphics.DrawString("USUÁRIO: " + parametros.usuario, tituloGrande, brushPreto, myTable, leftAlignment);

            myTable.Y += 20;
            myTable.X = 5;
            ev.Graphics.DrawString("CLIENTE: " + txbNomeCliente.Text, tituloGrande, brushPreto, myTable, leftAlignment);

            myTable.Y += 15;
            myTable.X = 5;
            string linhaPontilhada = "----------------------------------------------------------------------";

            ev.Graphics.DrawString("----------------------TÍTULOS------------------------------------------", tituloGrande, brushPreto, myTable, leftAlignment);
            myTable.Y += 15;
            myTable.X = 5;
            // Column positions follow this header: V.Origi at x=5, Movimento at 70, Vencimento at
            // 140 and V.Pagar at 220.
            ev.Graphics.DrawString("V.Origi   Movimento     Vencimento     V.Pagar", tituloFatura, brushPreto, myTable, leftAlignment);
            myTable.Y += 15;
            myTable.X = 5;
            ev.Graphics.DrawString(linhaPontilhada, tituloGrande, brushPreto, myTable, leftAlignment);





            // c indexes dgvCliente.Rows in step with the foreach variable, so Rows[c] and row are
            // the same row on each pass.
            int c = 0;
            int Count = 0;
            float valorDevendoTotal = 0;
            // Calcula o preço total de venda
            foreach (DataGridViewRow row in dgvCliente.Rows)
            {

                // Going by the header, cell 6 prints under V.Origi, cell 4 under Movimento, cell 5
                // under Vencimento and cell 7 under V.Pagar. Cell 7's text is also what gets added
                // to the total.
                precovenda = Convert.ToString(dgvCliente.Rows[c].Cells[7].Value);
                string selecionado = Convert.ToString(dgvCliente.Rows[c].Cells[6].Value);

                bool vendas = false;
                // When impsel is true, a row prints only if its column-0 checkbox holds the
                // boolean true. An unchecked or null cell leaves the row out. When impsel is
                // false, every row prints.
                if (impsel == true)
                {
                    // Verifica se a célula está marcada
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[0];
                    object cellValue = cell.Value;

                    if (cellValue is bool && (bool)cellValue)
                    {
                        // A célula está marcada
                        vendas = true;
                    }
                    else
                    {
                        // A célula não está marcada
                        vendas = false;
                    }
                }
                else
                {

                    vendas = true;
                }
                if (vendas == true)
                {
                    // float.Parse uses the current culture. For example, rows of "10,50" and
                    // "5,00" under pt-BR add up to 15.5, shown later as "15,50". An empty cell 7
                    // gives an empty string here, which cannot be parsed.
                    valorDevendoTotal += float.Parse(precovenda);
                    myTable.Y += 15;
                    myTable.X = 5;
                    ev.Graphics.DrawString(selecionado, tituloFatura, brushPreto, myTable, leftAlignment);
                    myTable.X = 70;
                    // Calling Value.ToString() on an empty movement or due-date cell throws a
                    // NullReferenceException.
                    ev.Graphics.DrawString(dgvCliente.Rows[c].Cells[4].Value.ToString(), tituloFatura, brushPreto, myTable, leftAlignment);
                    myTable.X = 140;
                    ev.Graphics.DrawString(dgvCliente.Rows[c].Cells[5].Value.ToString(), tituloFatura, brushPreto, myTable, leftAlignment);
                    myTable.X = 220;
                    ev.Graphics.DrawString(precovenda, tituloFatura, brushPreto, myTable, leftAlignment);
                    Count++;

                }


                // c advances for every row, printed or not, so that it stays aligned with the
                // foreach row.
                c++;

            }


            myTable.Y += 15;
            myTable.X = 5;
            ev.Graphics.DrawString("--------------------VALOT TOTAL-----------------------------", tituloGrande, brushPreto, myTable, leftAlignment);


            myTable.Y += 40;
            myTable.X = 5;




            // The amount due covers only the rows printed above, so with impsel true, unchecked
            // rows are not part of it.
            ev.Graphics.DrawString("TOTAL A PAGAR: R$ " + valorDevendoTotal.ToString("N2"), tituloGrande, brushPreto, myTable, leftAlignment);
            myTable.Y += 15;
            myTable.X = 5;
            ev.Graphics.DrawString(linhaPontilhada, tituloGrande, brushPreto, myTable, leftAlignment);

        }


        /// <summary>
        /// Asks for a file path and stops without writing if the dialog is cancelled. It then
        /// builds an A4 PDF with 35pt margins: a header band, an info grid, one bordered block per
        /// title with an optional product table, and a grand-total band. Finally it opens the
        /// finished file with the shell. The total is the sum of each title's ValorPagar.
        /// </summary>
        private void GerarPdfFaturaGrafica(
    string caixa,
    string usuario,
    string cliente,
    List<TituloFatura> titulos,
    bool imprimirProdutos)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Arquivos PDF|*.pdf";
                sfd.Title = "Salvar fatura em PDF";
                // The suggested file name includes the customer name after it passes through
                // LimparNomeArquivo.
                sfd.FileName = "Fatura_Cliente_" + LimparNomeArquivo(cliente) + ".pdf";

                if (sfd.ShowDialog() != DialogResult.OK)
                    return;

                Document doc = new Document(PageSize.A4, 35, 35, 35, 35);

                // FileMode.Create overwrites any existing file at the chosen path. The writer
                // sends the document's content into this stream.
                PdfWriter.GetInstance(
                    doc,
                    new FileStream(sfd.FileName, FileMode.Create)
                );

                // Elements can only be added after Open, and the file is complete only after the
                // Close call at the end.
                doc.Open();

                // =========================
                // CORES
                // =========================

                BaseColor corPrincipal =
                    new BaseColor(0, 75, 95);

                BaseColor corSecundaria =
                    new BaseColor(1, 150, 170);

                // corPrincipal fills the header band, the product table headings and the total
                // band, and corSecundaria fills each title's heading strip. corFundoClaro is used
                // for the product subtitle and total rows, and corFundoCaixa for info cells and
                // alternating product rows.
                BaseColor corFundoClaro =
                    new BaseColor(230, 247, 250);

                BaseColor corFundoCaixa =
                    new BaseColor(245, 247, 250);

                BaseColor corBorda =
                    new BaseColor(220, 220, 220);

                BaseColor corBranca =
                    BaseColor.White;

                // =========================
                // FONTES
                // =========================

                iTextSharp.text.Font fonteTituloFatura =
                    FontFactory.GetFont(
                        "Helvetica-Bold",
                        18,
                        corBranca
                    );

                // The white fonts (fonteTituloFatura, fontePadrao, fonteCabecalhoTabela,
                // fonteTotal) are only put on corPrincipal or corSecundaria cells. On a white cell
                // their text would not be visible.
                iTextSharp.text.Font fontePadrao = FontFactory.GetFont("Helvetica", 10, corBranca);

                iTextSharp.text.Font fonteSubtitulo =
                    FontFactory.GetFont(
                        "Helvetica-Bold",
                        12,
                        corPrincipal
                    );

                iTextSharp.text.Font fonteTexto = FontFactory.GetFont("Helvetica", 9, BaseColor.Black);

                iTextSharp.text.Font fonteBold =
                    FontFactory.GetFont(
                        "Helvetica-Bold",
                        9,
                        BaseColor.Black
                    );

                iTextSharp.text.Font fonteCabecalhoTabela =
                    FontFactory.GetFont(
                        "Helvetica-Bold",
                        8,
                        corBranca
                    );

                iTextSharp.text.Font fonteTabela =
                    FontFactory.GetFont(
                        "Helvetica",
                        8,
                        BaseColor.Black
                    );

                iTextSharp.text.Font fonteTabelaBold =
                    FontFactory.GetFont(
                        "Helvetica-Bold",
                        8,
                        BaseColor.Black
                    );

                iTextSharp.text.Font fonteSecao =
                    FontFactory.GetFont(
                        "Helvetica-Bold",
                        9,
                        corPrincipal
                    );

                iTextSharp.text.Font fonteTotal =
                    FontFactory.GetFont(
                        "Helvetica-Bold",
                        16,
                        BaseColor.White
                    );

                // totalGeral uses decimal, so adding the parsed currency values involves no binary
                // floating-point rounding.
                decimal totalGeral = 0;

                // =========================
                // CABEÇALHO
                // =========================

                PdfPTable tabelaCabecalho =
                    new PdfPTable(2);

                tabelaCabecalho.WidthPercentage = 100;
                // Widths are relative, so the company cell takes 70% of the page width and the
                // issue-date cell takes 30%.
                tabelaCabecalho.SetWidths(
                    new float[] { 70f, 30f }
                );

                PdfPCell empresa =
                    new PdfPCell();

                empresa.BackgroundColor =
                    corPrincipal;

                // With Border set to 0, the two header cells read as one continuous coloured band.
                empresa.Border = 0;
                empresa.Padding = 15;

                empresa.AddElement(
                    new Paragraph(
                        "FATURA DO CLIENTE",
                        fonteTituloFatura
                    )
                );

                empresa.AddElement(
                    new Paragraph(
                        parametros.empresa,
                        fontePadrao
                    )
                );

                tabelaCabecalho.AddCell(empresa);

                PdfPCell data =
                    new PdfPCell();

                data.BackgroundColor =
                    corPrincipal;

                data.Border = 0;
                data.Padding = 15;
                data.HorizontalAlignment =
                    Element.ALIGN_RIGHT;

                Paragraph linhaEmissao =
                    new Paragraph(
                        "Emitido em",
                        fontePadrao
                    );

                Paragraph dataEmissao =
                    new Paragraph(
                        System.DateTime.Now.ToString("dd/MM/yyyy HH:mm"),
                        fontePadrao
                    );

                data.AddElement(linhaEmissao);
                data.AddElement(dataEmissao);

                tabelaCabecalho.AddCell(data);

                doc.Add(tabelaCabecalho);

                // A paragraph with a single space is used as a blank line between blocks.
                doc.Add(new Paragraph(" "));

                // =========================
                // BLOCO INFORMAÇÕES DA FATURA
                // =========================

                PdfPTable informacoes =
                    new PdfPTable(4);

                informacoes.WidthPercentage = 100;
                // Labels and values alternate. If each call below adds one cell, the four columns
                // fall as Cliente and Caixa on the first row, and Usuário and Qtd. títulos on the
                // second.
                informacoes.SetWidths(
                    new float[] { 15f, 45f, 15f, 25f }
                );

                AdicionarCelulaTitulo(
                    informacoes,
                    "DADOS DA FATURA",
                    fonteSubtitulo,
                    corFundoCaixa,
                    4
                );

                AdicionarCelula(
                    informacoes,
                    "Cliente:",
                    fonteBold,
                    corFundoCaixa
                );

                AdicionarCelula(
                    informacoes,
                    cliente,
                    fonteTexto,
                    corFundoCaixa
                );

                AdicionarCelula(
                    informacoes,
                    "Caixa:",
                    fonteBold,
                    corFundoCaixa
                );

                AdicionarCelula(
                    informacoes,
                    caixa,
                    fonteTexto,
                    corFundoCaixa
                );

                AdicionarCelula(
                    informacoes,
                    "Usuário:",
                    fonteBold,
                    corFundoCaixa
                );

                AdicionarCelula(
                    informacoes,
                    usuario,
                    fonteTexto,
                    corFundoCaixa
                );

                AdicionarCelula(
                    informacoes,
                    "Qtd. títulos:",
                    fonteBold,
                    corFundoCaixa
                );

                // The count covers every item in titulos, the same items that get a block below.
                AdicionarCelula(
                    informacoes,
                    titulos.Count.ToString(),
                    fonteTexto,
                    corFundoCaixa
                );

                doc.Add(informacoes);

                doc.Add(new Paragraph(" "));

                Paragraph tituloTitulos =
                    new Paragraph(
                        "TÍTULOS DA FATURA",
                        fonteSubtitulo
                    );

                tituloTitulos.SpacingAfter = 8;

                doc.Add(tituloTitulos);

                // =========================
                // BLOCOS DOS TÍTULOS
                // =========================

                int numeroTitulo = 1;

                // For each title, both amounts are parsed to decimal, the amount to pay is added
                // to the grand total, and products are fetched by codigoTitulo when requested.
                foreach (TituloFatura t in titulos)
                {
                    decimal valor =
                        ConverterDecimalSeguro(t.ValorPagar);

                    decimal valorOriginal =
                        ConverterDecimalSeguro(t.ValorOriginal);

                    totalGeral += valor;

                    // The list starts empty, so when imprimirProdutos is false no product lookup
                    // happens, and the product section below is skipped as well.
                    List<ProdutoFaturaPDF> produtos =
                        new List<ProdutoFaturaPDF>();

                    if (imprimirProdutos)
                    {
                        produtos =
                            BuscarProdutosDaFatura(
                                t.codigoTitulo
                            );
                    }

                    // A one-cell outer table wraps each title, so the block gets a single border
                    // and its own spacing before and after. The inner tables go into that cell
                    // through AddElement.
                    PdfPTable blocoTitulo =
                        new PdfPTable(1);

                    blocoTitulo.WidthPercentage = 100;
                    blocoTitulo.SpacingBefore = 8;
                    blocoTitulo.SpacingAfter = 12;

                    PdfPCell containerTitulo =
                        new PdfPCell();

                    containerTitulo.BorderColor =
                        corBorda;

                    containerTitulo.BorderWidth = 1;
                    containerTitulo.Padding = 0;
                    containerTitulo.BackgroundColor =
                        BaseColor.White;

                    // =========================
                    // HEADER DO TÍTULO
                    // =========================

                    PdfPTable header =
                        new PdfPTable(2);

                    header.WidthPercentage = 100;

                    header.SetWidths(
                        new float[] { 70f, 30f }
                    );

                    // The "00" format pads the number to two digits: 1 becomes "TÍTULO 01", and 10
                    // and 100 print as they are.
                    PdfPCell headerEsquerdo =
                        new PdfPCell(
                            new Phrase(
                                "TÍTULO " +
                                numeroTitulo.ToString("00"),
                                fonteCabecalhoTabela
                            )
                        );

                    headerEsquerdo.BackgroundColor =
                        corSecundaria;

                    headerEsquerdo.Border = 0;
                    headerEsquerdo.Padding = 8;

                    header.AddCell(
                        headerEsquerdo
                    );

                    // C2 shows currency in the current culture, for example 1234.5 becomes "R$
                    // 1.234,50" under pt-BR.
                    PdfPCell headerDireito =
                        new PdfPCell(
                            new Phrase(
                                "Valor: " +
                                valor.ToString("C2"),
                                fonteCabecalhoTabela
                            )
                        );

                    headerDireito.BackgroundColor =
                        corSecundaria;

                    headerDireito.Border = 0;
                    headerDireito.Padding = 8;
                    headerDireito.HorizontalAlignment =
                        Element.ALIGN_RIGHT;

                    header.AddCell(
                        headerDireito
                    );

                    containerTitulo.AddElement(
                        header
                    );

                    // =========================
                    // INFORMAÇÕES DO TITULO
                    // =========================

                    PdfPTable infoTitulo =
                        new PdfPTable(4);

                    infoTitulo.WidthPercentage = 100;

                    // Four equal columns, one for each AdicionarBlocoInfo call below, fill exactly
                    // one row.
                    infoTitulo.SetWidths(
                        new float[] {
                    25f,
                    25f,
                    25f,
                    25f
                        }
                    );

                    AdicionarBlocoInfo(
                        infoTitulo,
                        "Valor Original",
                        valorOriginal.ToString("C2"),
                        fonteBold,
                        fonteTexto,
                        corFundoCaixa
                    );

                    AdicionarBlocoInfo(
                        infoTitulo,
                        "Movimento",
                        t.DataMovimento,
                        fonteBold,
                        fonteTexto,
                        corFundoCaixa
                    );

                    AdicionarBlocoInfo(
                        infoTitulo,
                        "Vencimento",
                        t.DataVencimento,
                        fonteBold,
                        fonteTexto,
                        corFundoCaixa
                    );

                    // The amount to pay is the only one of the four values drawn in fonteBold
                    // instead of fonteTexto.
                    AdicionarBlocoInfo(
                        infoTitulo,
                        "Valor a Pagar",
                        valor.ToString("C2"),
                        fonteBold,
                        fonteBold,
                        corFundoCaixa
                    );

                    containerTitulo.AddElement(
                        infoTitulo
                    );

                    // =========================
                    // PRODUTOS
                    // =========================

                    if (imprimirProdutos)
                    {
                        PdfPTable subtitulo =
                            new PdfPTable(1);

                        subtitulo.WidthPercentage = 100;

                        PdfPCell celSubtitulo =
                            new PdfPCell(
                                new Phrase(
                                    "PRODUTOS DESTE TÍTULO",
                                    fonteSecao
                                )
                            );

                        celSubtitulo.BackgroundColor =
                            corFundoClaro;

                        celSubtitulo.BorderColor =
                            corBorda;

                        celSubtitulo.Padding = 7;

                        subtitulo.AddCell(
                            celSubtitulo
                        );

                        containerTitulo.AddElement(
                            subtitulo
                        );

                        // Titles with products get a five-column table. Titles with an empty list
                        // get a single message row instead.
                        if (produtos.Count > 0)
                        {
                            PdfPTable tabelaProdutos =
                                new PdfPTable(5);

                            tabelaProdutos.WidthPercentage = 100;

                            tabelaProdutos.SetWidths(
                                new float[] {
                            12f,
                            43f,
                            15f,
                            15f,
                            15f
                                }
                            );

                            // The five heading calls fill the first row of the five-column table,
                            // so product cells start on a new row.
                            AdicionarCabecalho(
                                tabelaProdutos,
                                "Código",
                                fonteCabecalhoTabela,
                                corPrincipal
                            );

                            AdicionarCabecalho(
                                tabelaProdutos,
                                "Produto",
                                fonteCabecalhoTabela,
                                corPrincipal
                            );

                            AdicionarCabecalho(
                                tabelaProdutos,
                                "Qtd.",
                                fonteCabecalhoTabela,
                                corPrincipal
                            );

                            AdicionarCabecalho(
                                tabelaProdutos,
                                "Unitário",
                                fonteCabecalhoTabela,
                                corPrincipal
                            );

                            AdicionarCabecalho(
                                tabelaProdutos,
                                "Total",
                                fonteCabecalhoTabela,
                                corPrincipal
                            );

                            // zebrado flips after each product, so row backgrounds go white,
                            // corFundoCaixa, white, and so on, starting with white.
                            bool zebrado = false;

                            decimal totalProdutos = 0;

                            foreach (ProdutoFaturaPDF p in produtos)
                            {
                                BaseColor fundo =
                                    zebrado
                                        ? corFundoCaixa
                                        : BaseColor.White;

                                AdicionarCelulaTabela(
                                    tabelaProdutos,
                                    p.Codigo,
                                    fonteTabela,
                                    fundo,
                                    Element.ALIGN_LEFT
                                );

                                AdicionarCelulaTabela(
                                    tabelaProdutos,
                                    p.NomeProduto,
                                    fonteTabela,
                                    fundo,
                                    Element.ALIGN_LEFT
                                );

                                AdicionarCelulaTabela(
                                    tabelaProdutos,
                                    p.Quantidade.ToString("N2"),
                                    fonteTabela,
                                    fundo,
                                    Element.ALIGN_RIGHT
                                );

                                AdicionarCelulaTabela(
                                    tabelaProdutos,
                                    p.PrecoVenda.ToString("C2"),
                                    fonteTabela,
                                    fundo,
                                    Element.ALIGN_RIGHT
                                );

                                AdicionarCelulaTabela(
                                    tabelaProdutos,
                                    p.PrecoTotal.ToString("C2"),
                                    fonteTabelaBold,
                                    fundo,
                                    Element.ALIGN_RIGHT
                                );

                                // The products total is the sum of PrecoTotal as returned. It is
                                // not compared with the title's Valor a Pagar, and the two can
                                // differ.
                                totalProdutos += p.PrecoTotal;

                                zebrado = !zebrado;
                            }

                            // Total dos produtos

                            PdfPCell totalLabel =
                                new PdfPCell(
                                    new Phrase(
                                        "Total dos produtos",
                                        fonteTabelaBold
                                    )
                                );

                            // Colspan 4 plus the single value cell fills all five columns, which
                            // completes the final row.
                            totalLabel.Colspan = 4;

                            totalLabel.BackgroundColor =
                                corFundoClaro;

                            totalLabel.BorderColor =
                                corBorda;

                            totalLabel.Padding = 6;
                            totalLabel.HorizontalAlignment =
                                Element.ALIGN_RIGHT;

                            tabelaProdutos.AddCell(totalLabel);

                            PdfPCell totalValor =
                                new PdfPCell(
                                    new Phrase(
                                        totalProdutos.ToString("C2"),
                                        fonteTabelaBold
                                    )
                                );

                            totalValor.BackgroundColor =
                                corFundoClaro;

                            totalValor.BorderColor =
                                corBorda;

                            totalValor.Padding = 6;
                            totalValor.HorizontalAlignment =
                                Element.ALIGN_RIGHT;

                            tabelaProdutos.AddCell(totalValor);

                            containerTitulo.AddElement(
                                tabelaProdutos
                            );
                        }
                        else
                        {
                            PdfPTable semProdutos =
                                new PdfPTable(1);

                            semProdutos.WidthPercentage = 100;

                            PdfPCell celSemProdutos =
                                new PdfPCell(
                                    new Phrase(
                                        "Nenhum produto localizado para este título.",
                                        fonteTabela
                                    )
                                );

                            celSemProdutos.BorderColor =
                                corBorda;

                            celSemProdutos.Padding = 8;

                            celSemProdutos.BackgroundColor =
                                BaseColor.White;

                            semProdutos.AddCell(
                                celSemProdutos
                            );

                            containerTitulo.AddElement(
                                semProdutos
                            );
                        }
                    }

                    blocoTitulo.AddCell(
                        containerTitulo
                    );

                    doc.Add(blocoTitulo);

                    numeroTitulo++;
                }

                // =========================
                // TOTAL GERAL
                // =========================

                PdfPTable tabelaTotal =
                    new PdfPTable(2);

                tabelaTotal.WidthPercentage = 100;

                // The total band splits 60/40 between the label and the right-aligned grand total.
                tabelaTotal.SetWidths(
                    new float[] { 60f, 40f }
                );

                tabelaTotal.SpacingBefore = 10;

                PdfPCell totalLabelGeral =
                    new PdfPCell(
                        new Phrase(
                            "TOTAL GERAL A PAGAR",
                            fonteTotal
                        )
                    );

                totalLabelGeral.BackgroundColor =
                    corPrincipal;

                totalLabelGeral.Border = 0;
                totalLabelGeral.Padding = 14;

                tabelaTotal.AddCell(
                    totalLabelGeral
                );

                PdfPCell totalGeralValor =
                    new PdfPCell(
                        new Phrase(
                            totalGeral.ToString("C2"),
                            fonteTotal
                        )
                    );

                totalGeralValor.BackgroundColor =
                    corPrincipal;

                totalGeralValor.Border = 0;
                totalGeralValor.Padding = 14;

                totalGeralValor.HorizontalAlignment =
                    Element.ALIGN_RIGHT;

                tabelaTotal.AddCell(
                    totalGeralValor
                );

                doc.Add(tabelaTotal);

                // =========================
                // RODAPÉ
                // =========================

                Paragraph rodape =
                    new Paragraph(
                        "Documento gerado pelo sistema ObvaNo",
                        FontFactory.GetFont(
                            "Helvetica",
                            8,
                            BaseColor.Gray
                        )
                    );

                rodape.Alignment =
                    Element.ALIGN_CENTER;

                rodape.SpacingBefore = 25;

                doc.Add(rodape);

                // Close finishes the PDF. It has to run before Process.Start so that the viewer
                // opens a complete file.
                doc.Close();

                // UseShellExecute = true hands the path to the shell, which opens it with the
                // default PDF application. Without it, .NET Core tries to run the file as an
                // executable.
                System.Diagnostics.Process.Start(
                    new System.Diagnostics.ProcessStartInfo
                    {
                        FileName = sfd.FileName,
                        UseShellExecute = true
                    }
                );
            }
        }

        /// <summary>
        /// Adds one cell that stacks a caption paragraph above a value paragraph, with a light grey
        /// border and 7pt padding. Each title block calls it four times to fill the four-column
        /// info row.
        /// </summary>
        private void AdicionarBlocoInfo(
    PdfPTable tabela,
    string titulo,
    string valor,
    iTextSharp.text.Font fonteTitulo,
    iTextSharp.text.Font fonteValor,
    BaseColor fundo)
        {
            PdfPCell cel =
                new PdfPCell();

            cel.BackgroundColor = fundo;

            cel.BorderColor =
                new BaseColor(220, 220, 220);

            cel.Padding = 7;

            Paragraph pTitulo =
                new Paragraph(
                    titulo,
                    fonteTitulo
                );

            pTitulo.SpacingAfter = 3;

            // A null value prints as empty, so a missing movement or due date leaves the cell
            // blank instead of throwing.
            Paragraph pValor =
                new Paragraph(
                    valor ?? "",
                    fonteValor
                );

            cel.AddElement(pTitulo);
            cel.AddElement(pValor);

            tabela.AddCell(cel);
        }

        private static string AdicionarParametrosTitulos(SqlCommand cmdTitulos, string selecionados)
        {
            List<string> nomes = new List<string>();
            foreach (string parte in (selecionados ?? string.Empty).Split(','))
            {
                // The trim order handles quoted values with spaces inside: outer spaces go first,
                // then the quotes, then the inner spaces, so "' 15 '" becomes "15".
                string valor = parte.Trim().Trim('\'').Trim();
                if (valor.Length == 0)
                    continue;
                // Names come from nomes.Count, so they stay consecutive even when pieces are
                // skipped. A second call on the same command would add the same names again, so
                // each command gets exactly one call.
                string nome = "@titulo" + nomes.Count;
                cmdTitulos.Parameters.AddWithValue(nome, valor);
                nomes.Add(nome);
            }
            return string.Join(", ", nomes);
        }
    }
}
