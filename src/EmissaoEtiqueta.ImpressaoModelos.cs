/*
 * Handles the print button for product labels. It saves the chosen model to the INI file, checks
 * that the grid has products and that a model is chosen, then opens a configuration dialog that
 * fills the static Etiquetas.Configuracoes fields; if that dialog is not saved, nothing prints. A
 * saved custom model is printed by its own routine. Otherwise the combo text is compared against a
 * fixed list of model names, and the matching branch does one of four things: passes a DataTable
 * from gerarDados to a report form, drives a PrintDocument whose PrintPage handlers read the
 * shared indexImpressao field, writes an iTextSharp PDF and opens it, or sends labels through the
 * ACBr driver acbrEtq using SaveConfig, Ativar, drawing calls, Imprimir and Desativar. Grid values
 * are read by column index, and Configuracoes.tipodepreco picks column 5, 6 or 7 as the price.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

using ACBrLib.Core.ETQ;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Principal

{
    public partial class EmissaoEtiqueta : Form
    {
        /// <summary>
        /// Single entry point for every label model. Each model has its own block, and the blocks
        /// are independent ifs rather than an else-if chain. Only one of them runs, because each
        /// compares the whole combo text exactly and case-sensitively with a distinct literal. A
        /// model name that matches none of them falls through without printing and without any
        /// message.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // The chosen model is written to the INI before any validation. A selection is
            // therefore remembered even when the checks below stop the print, and an empty combo
            // writes an empty default.
            ini.IniWriteValue("ETIQUETA", "MODELOPADRAO", cmbModeloEtiqueta.Text);

            // Guards every branch below. They all index dgvProduto.Rows and read cells without
            // checking for null, so an empty grid must be caught here before any work begins.
            if (dgvProduto.Rows.Count <= 0)
            {
                MessageBox.Show("É necessário inserir pelo menos um produto para continuar!");
                // Focus goes back to the product name box so the user can add an item straight
                // away.
                txbNomeProduto.Focus();
                return;
            }

            // The model text must be non-empty. Every later dispatch is a string equality test, so
            // an empty name would match nothing and silently print nothing.
            if (cmbModeloEtiqueta.Text == "")
            {
                MessageBox.Show("Deve ser escolhido um modelo de etiqueta para continuar!");
                cmbModeloEtiqueta.Focus();
                return;
            }

            // Clears the shared static configuration before the dialog opens, so values from an
            // earlier print cannot leak into this one if the dialog leaves a field untouched.
            Etiquetas.Configuracoes.peso = "";
            Etiquetas.Configuracoes.tipodepreco = "";
            Etiquetas.Configuracoes.datafabricacao = "";
            Etiquetas.Configuracoes.datavalidade = "";
            // The saved flag starts false. Only the dialog setting it true lets printing continue,
            // so closing the dialog any other way cancels the whole operation.
            Etiquetas.Configuracoes.gravouconfiguracao = false;

            // The dialog gets the model name so it can tailor its options. It reports back only
            // through the static Etiquetas.Configuracoes fields, not through a return value.
            Etiquetas.ConfiguracaoEtiqueta frmConfiguracao = new Etiquetas.ConfiguracaoEtiqueta(cmbModeloEtiqueta.Text);
            // ShowDialog is modal. The handler waits here until the user closes the configuration
            // window, so every field read below reflects what was chosen in it.
            frmConfiguracao.ShowDialog();

            // Stops when the dialog was cancelled. Nothing has been printed or saved to the
            // database yet, apart from the INI model entry.
            if (!Etiquetas.Configuracoes.gravouconfiguracao)
            {
                return;
            }

            // A custom model with the same name takes precedence over every built-in branch. The
            // early return ensures the built-in code never runs for it, even if a custom model
            // were given a built-in name.
            if (ExisteModeloPersonalizado(cmbModeloEtiqueta.Text))
            {
                // The custom path returns before gravaImpressoraBanco below, so printer grid
                // changes are not stored when a custom model is printed.
                ImprimirModeloPersonalizado(cmbModeloEtiqueta.Text, false);
                return;
            }

            // The printer configuration grid is saved only when it is visible. This happens before
            // any branch prints, so branches that read printer data find the current values.
            if (dgvConfiguracaoImpressora.Visible)
            {
                gravaImpressoraBanco();
            }

            // This model hands a DataTable built by gerarDados to a report form, which handles
            // layout and printing itself. The using block disposes the form once its modal window
            // closes.
            if (cmbModeloEtiqueta.Text == "PIMACO-6180")
            {
                DataTable dt = gerarDados();

                // The report form is modal, so control returns here only after the user closes the
                // preview.
                using (Relatorios.frmPimaco6180 frm2 = new Relatorios.frmPimaco6180(dt))
                {
                    frm2.ShowDialog();
                }
            }

            // This model prints through System.Drawing rather than the label driver. The printer
            // name comes from the INI, and the PrintPage handler draws the row that indexImpressao
            // points to.
            if (cmbModeloEtiqueta.Text == "GONDOLA_BOBINA_TERMICA")
            {
                // No printer validation is done here. If the INI name does not match an installed
                // printer, Print throws InvalidPrinterException, and nothing in this block catches
                // it.
                PrintDocument pd = new PrintDocument();
                string nomeimpressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                string visualizacao = ini.IniReadValue("IMPRESSORA", "VISUALIZA");
                // The printer name is set before the paper size. The paper size below is applied
                // to the page settings of that printer.
                pd.PrinterSettings.PrinterName = nomeimpressora;
                pd.DocumentName = "Cupom";
                int alturaDocumento;
                alturaDocumento = dgvProduto.Rows.Count;
                // Uses a non-short-circuit &, so both sides are always evaluated. Both are plain
                // comparisons, so the result is the same as with &&. Above 1000 rows the printer's
                // default paper size is kept.
                if (alturaDocumento > 0 & alturaDocumento <= 1000)
                {
                    // PaperSize is measured in hundredths of an inch, so the width is 2.85 in. The
                    // height grows by 0.2 in per grid row on top of a 3.9 in base. For example, 5
                    // rows give 390 + 100 = 490, a 4.9 in page.
                    pd.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Cupom", 285, 390 + (alturaDocumento * 20));
                }
                // One print job is sent per grid row. The loop variable is copied into
                // indexImpressao because the PrintPage handler has no other way to know which row
                // it is drawing.
                for (int i = 0; i < dgvProduto.Rows.Count; i++)
                {
                    // The index must be set before Print. Print raises PrintPage synchronously on
                    // this thread, and the handler reads the field at that moment.
                    indexImpressao = i;
                    pd.PrintPage += new PrintPageEventHandler(ImpressaoCrediario_PrintPage);
                    pd.Print();
                }
            }

            // This model opens a custom preview window instead of printing at once. Printing
            // starts only from the window's toolbar, and the same PrintDocument serves both
            // preview and print.
            if (cmbModeloEtiqueta.Text == "GONDOLA_BOBINA_TERMICA_2")
            {
                // The preview renders pages through the PrintPage handler, so the shared row index
                // starts at 0 before the preview control first asks for pages.
                indexImpressao = 0;


                PrintDocument pd = new PrintDocument();
                // The handler is attached before ConfigurarEtiqueta90x30, so it is in place before
                // any rendering can happen. Assigning pd to the preview control below triggers
                // that rendering.
                pd.PrintPage += new PrintPageEventHandler(ImpressaoCrediario_PrintPage_2);
                // Applies the fixed label page setup. It is called again after the user picks
                // another printer, so the setup also holds for the new printer.
                ConfigurarEtiqueta90x30(pd);

                // The preview window is built in code. It is shown modally below, and the
                // toolbar's Fechar button is its normal way out.
                Form frm = new Form
                {
                    Text = "Visualização da Etiqueta",
                    Width = 900,
                    Height = 500,
                    StartPosition = FormStartPosition.CenterScreen,
                };

                // A fixed zoom of 2.5 (250 percent) makes the small label readable. AutoZoom is
                // off so the control does not replace that zoom with one that fits the window.
                PrintPreviewControl preview = new PrintPreviewControl
                {
                    Document = pd,
                    Dock = DockStyle.Fill,
                    Zoom = 2.5,
                    AutoZoom = false
                };

                // The toolbar holds print, printer choice, zoom and close commands. Every lambda
                // captures pd, preview and frm from this block.
                ToolStrip toolbar = new ToolStrip();

                // The print button sends the same document that the preview shows. Errors are
                // reported in a message box, so a failed print leaves the preview open for another
                // attempt.
                var btnImprimir = new ToolStripButton("Imprimir");
                btnImprimir.Click += (s, evt) =>
                {
                    try
                    {
                        // The shared row index goes back to 0 before printing, whatever value it
                        // held after the preview rendered, so the printed job starts from the
                        // first grid row.
                        indexImpressao = 0;
                        pd.Print();
                    }
                    catch (InvalidPrinterException ex)
                    {
                        // InvalidPrinterException is raised when the printer settings do not name
                        // a usable printer. It is caught first so it gets its own caption; any
                        // other failure falls to the general catch below.
                        MessageBox.Show(ex.Message, "Erro ao imprimir", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                };

                // Lets the user switch printers from inside the preview. The dialog edits the
                // settings of pd directly because its Document property is set to pd.
                var btnEscolherImpressora = new ToolStripButton("Escolher impressora");
                btnEscolherImpressora.Click += (s, evt) =>
                {
                    using (PrintDialog dlg = new PrintDialog())
                    {
                        // UseEXDialog selects the extended print dialog style instead of the older
                        // one.
                        dlg.UseEXDialog = true;
                        dlg.Document = pd;
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            // The chosen settings are copied back only on OK. Cancelling leaves
                            // the earlier printer and page setup unchanged.
                            pd.PrinterSettings = dlg.PrinterSettings;

                            // The label page setup is reapplied after the printer change, so the
                            // new printer also uses the fixed label size instead of its own
                            // default paper.
                            ConfigurarEtiqueta90x30(pd);

                            indexImpressao = 0;
                            // InvalidatePreview discards the rendered pages and renders again with
                            // the new printer. The index is reset just before so the rendering
                            // starts at the first row.
                            preview.InvalidatePreview();
                        }
                    }
                };

                var btnZoomIn = new ToolStripButton("Zoom +");
                btnZoomIn.Click += (s, evt) =>
                {
                    // Each click adds 0.2 to the zoom, capped at 10. For example, from 9.9 the
                    // result is 10, not 10.1.
                    preview.Zoom = Math.Min(preview.Zoom + 0.2, 10);
                    preview.InvalidatePreview();
                };

                var btnZoomOut = new ToolStripButton("Zoom -");
                btnZoomOut.Click += (s, evt) =>
                {
                    // Each click subtracts 0.2, with a floor of 0.1 so the zoom stays positive.
                    // For example, from 0.2 the result is 0.1, and another click keeps it at 0.1.
                    preview.Zoom = Math.Max(preview.Zoom - 0.2, 0.1);
                    preview.InvalidatePreview();
                };

                // Right alignment pushes the close button to the far end of the toolbar, away from
                // the print commands.
                var btnFechar = new ToolStripButton("Fechar") { Alignment = ToolStripItemAlignment.Right };
                btnFechar.Click += (s, evt) => frm.Close();

                toolbar.Items.Add(btnImprimir);
                toolbar.Items.Add(btnEscolherImpressora);
                toolbar.Items.Add(new ToolStripSeparator());
                toolbar.Items.Add(btnZoomIn);
                toolbar.Items.Add(btnZoomOut);
                toolbar.Items.Add(new ToolStripSeparator());
                toolbar.Items.Add(btnFechar);
                // Docked to the top, the toolbar takes a strip above the preview, which fills the
                // rest of the window.
                toolbar.Dock = DockStyle.Top;

                // Order matters. WinForms docks controls from the back of the z-order, and
                // Controls.Add places each new control at the back. Adding the fill-docked preview
                // first and the toolbar second lets the toolbar claim its strip first. Swapping
                // the two calls would let the preview cover the whole form.
                frm.Controls.Add(preview);
                frm.Controls.Add(toolbar);

                // The window is modal, so the click handler does not continue to the later model
                // checks until the preview is closed.
                frm.ShowDialog();
            }

            // This model mirrors the first thermal roll block: same INI printer, same paper rule,
            // one job per row. It draws with ImpressaoBobinaVistaPrazo instead.
            if (cmbModeloEtiqueta.Text == "GONDOLA_BOBINA_TERMICA_VISTA_PRAZO")
            {
                // As in the other roll block, the page height follows the row count. For 3 rows it
                // is 390 + 60 = 450 hundredths, a 4.5 in page.
                PrintDocument pd = new PrintDocument();
                string nomeimpressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                string visualizacao = ini.IniReadValue("IMPRESSORA", "VISUALIZA");
                pd.PrinterSettings.PrinterName = nomeimpressora;
                pd.DocumentName = "Cupom";
                int alturaDocumento;
                alturaDocumento = dgvProduto.Rows.Count;
                if (alturaDocumento > 0 & alturaDocumento <= 1000)
                {
                    pd.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Cupom", 285, 390 + (alturaDocumento * 20));
                }
                for (int i = 0; i < dgvProduto.Rows.Count; i++)
                {
                    // The row index is set before each Print, because ImpressaoBobinaVistaPrazo
                    // reads indexImpressao to pick the product it draws.
                    indexImpressao = i;
                    pd.PrintPage += new PrintPageEventHandler(ImpressaoBobinaVistaPrazo);
                    pd.Print();
                }
            }

            // This model delegates each label to ImprimirEtiquetaGondolaTermica3. It passes plain
            // values instead of relying on the PrintPage handlers to read the grid.
            if (cmbModeloEtiqueta.Text == "GONDOLA_BOBINA_TERMICA_3")
            {
                for (int i = 0; i < dgvProduto.Rows.Count; i++)
                {
                    // The printer name is read from the INI again on every row. An edit to the INI
                    // while the loop runs would therefore affect the remaining rows.
                    string nomeimpressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");

                    // Column 1 holds the product code. ToString is called on the cell value
                    // directly, so an empty cell whose Value is null throws here.
                    string codigoproduto = dgvProduto.Rows[i].Cells[1].Value.ToString();

                    // Left-pads the code to four characters: "7" becomes "0007", "42" becomes
                    // "0042", "305" becomes "0305". Codes of four or more characters pass
                    // unchanged, and so does an empty string, whose length 0 matches none of the
                    // cases.
                    if (codigoproduto.Length == 1)
                        codigoproduto = "000" + codigoproduto;
                    else if (codigoproduto.Length == 2)
                        codigoproduto = "00" + codigoproduto;
                    else if (codigoproduto.Length == 3)
                        codigoproduto = "0" + codigoproduto;
                    else
                        codigoproduto = codigoproduto;

                    indexImpressao = i;
                    // Column 2 supplies the description and column 5 the price. decimal.Parse uses
                    // the current culture, so the cell text must use that culture's decimal
                    // separator or a FormatException escapes the handler, since this block has no
                    // catch.
                    ImprimirEtiquetaGondolaTermica3(dgvProduto.Rows[i].Cells[2].Value.ToString(), decimal.Parse(dgvProduto.Rows[i].Cells[5].Value.ToString()), codigoproduto, nomeimpressora);
                }
            }

            // CÓDIGO 4 COLUNAS
            if (cmbModeloEtiqueta.Text == "PIMACO-6089")
            {
                // The whole PDF build is wrapped in one try. Any failure (file in use, bad cell
                // value) ends with a message box, and no later model block runs differently
                // because of it.
                try
                {
                    // The same file name is reused on every run. With FileMode.Create below, each
                    // print overwrites the previous PDF in the fixed folder.
                    string FilePath = "estiqueta.pdf";

                    // 612 by 792 points at 72 points per inch gives an 8.5 by 11 inch page.
                    iTextSharp.text.Document doc = new iTextSharp.text.Document(new iTextSharp.text.Rectangle(612, 792));

                    // FileMode.Create truncates an existing file. If a viewer still holds the
                    // previous PDF open, this throws IOException, which the catch reports.
                    FileStream fs = new FileStream(@"C:\ObvaNo\" + FilePath, FileMode.Create);

                    // GetInstance ties the writer to the stream. From here the document must be
                    // opened before content is added and closed before the stream is used
                    // elsewhere.
                    PdfWriter writer = PdfWriter.GetInstance(doc, fs);

                    // Abrir o documento para gravar o conteúdo
                    doc.Open();

                    // Criar uma tabela com 4 colunas
                    PdfPTable tabela = new PdfPTable(4);

                    // Fixar layout
                    tabela.WidthPercentage = 100;
                    // Four equal relative widths split the full page width evenly, so each label
                    // column is a quarter of the usable width.
                    tabela.SetWidths(new float[] { 1.0f, 1.0f, 1.0f, 1.0f });



                    // ALTURA

                    float altura = iTextSharp.text.Utilities.MillimetersToPoints(16.93f);
                    float largura = iTextSharp.text.Utilities.MillimetersToPoints(44.45f);

                    // A 7-point Helvetica keeps the description and price within one fixed-height
                    // cell.
                    Font fontEtiqueta = FontFactory.GetFont("Helvetica", 7, iTextSharp.text.Font.NORMAL);

                    // Criar células
                    for (int i = 0; i < dgvProduto.Rows.Count; i++)
                    {
                        // Each grid row becomes one cell. The table flows the cells left to right,
                        // four per row, so grid order decides label order on the sheet.
                        PdfPCell celula = new PdfPCell();
                        // A fixed height makes every row of labels the same size, whatever the
                        // text length. 16.93 mm converts to about 47.99 points.
                        celula.FixedHeight = altura;
                        celula.HorizontalAlignment = Element.ALIGN_LEFT;
                        celula.VerticalAlignment = Element.ALIGN_TOP;

                        // The phrase stacks three lines: a blank line as top spacing, the indented
                        // description, then price and code.
                        Phrase frase = new Phrase();
                        frase.Add(new Chunk("\n", fontEtiqueta));
                        frase.Add(new Chunk("   " + dgvProduto.Rows[i].Cells[2].Value.ToString() + "\n", fontEtiqueta));
                        // This chunk is built without fontEtiqueta, so iTextSharp gives it the
                        // Chunk default font rather than the 7-point font used by the lines above.
                        // The price is printed exactly as the grid shows it, with no reformatting.
                        frase.Add(new Chunk("  R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString() + "\n" + "  Cód: " + dgvProduto.Rows[i].Cells[1].Value.ToString()));

                        celula.Phrase = frase;
                        // Cells are added in order. A 5th cell starts the second table row, a 9th
                        // the third, and so on.
                        tabela.AddCell(celula);
                    }

                    // CELULAS EM BRANCO

                    int produtosResto = dgvProduto.Rows.Count % 4;

                    // PdfPTable drops a trailing row that has fewer cells than the column count,
                    // so the last labels would vanish without filler. For example, 10 products
                    // leave 10 % 4 = 2, so two blank cells are added and 12 cells fill three rows.
                    // With 8 products the remainder is 0 and nothing is added.
                    if (produtosResto > 0)
                    {
                        for (int a = produtosResto; a < 4; a++)
                        {
                            // Filler cells take the same fixed height so the last row lines up
                            // with the rows above.
                            PdfPCell celula2 = new PdfPCell(new Phrase(""));
                            celula2.FixedHeight = altura;
                            tabela.AddCell(celula2);
                        }
                    }

                    // Adicionar a tabela no documento
                    doc.Add(tabela);

                    // Fechar o documento
                    doc.Close();

                    // FECHAR O FileStream
                    fs.Close();

                    // PROCURAR ARQUIVO CRIADO
                    String path = System.IO.Path.Combine(@"C:\ObvaNo\" + FilePath, FilePath);

                    // The file is opened only if it really exists after writing. Failures before
                    // this point have already jumped to the catch.
                    if (File.Exists(@"C:\ObvaNo\" + FilePath))
                    {

                        // With FileName set to the PDF path, the shell opens the file in the
                        // program associated with PDFs; it does not run it as an executable.
                        ProcessStartInfo info = new ProcessStartInfo();
                        info.Arguments = "/c start " + @"C:\ObvaNo\" + FilePath;
                        info.FileName = @"C:\ObvaNo\" + FilePath;
                        info.CreateNoWindow = true;
                        Process.Start(info);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in building or opening the PDF is reported only by its
                    // message. The partly written file may remain on disk.
                    MessageBox.Show(ex.Message);
                }
            }

            // 4 COLUNAS PREÇO A PRAZO
            if (cmbModeloEtiqueta.Text == "A4_4COLUNAS_PRECO_PRAZO")
            {
                // Same four-column PDF layout as the block above. The price here comes from the
                // database's PrecoVendaPrazo for the current company rather than from a grid
                // column, and no code line is printed.
                try
                {
                    // This shares the same output file as the other PDF model, so printing either
                    // model overwrites the last PDF of both.
                    string FilePath = "estiqueta.pdf";

                    // Page size is again 612 by 792 points, that is 8.5 by 11 inches.
                    iTextSharp.text.Document doc = new iTextSharp.text.Document(new iTextSharp.text.Rectangle(612, 792));

                    FileStream fs = new FileStream(@"C:\ObvaNo\" + FilePath, FileMode.Create);

                    PdfWriter writer = PdfWriter.GetInstance(doc, fs);

                    // Abrir o documento para gravar o conteúdo
                    doc.Open();

                    // Criar uma tabela com 4 colunas
                    PdfPTable tabela = new PdfPTable(4);

                    // Fixar layout
                    tabela.WidthPercentage = 100;
                    tabela.SetWidths(new float[] { 1.0f, 1.0f, 1.0f, 1.0f });



                    // ALTURA

                    float altura = iTextSharp.text.Utilities.MillimetersToPoints(16.93f);
                    float largura = iTextSharp.text.Utilities.MillimetersToPoints(44.45f);

                    Font fontEtiqueta = FontFactory.GetFont("Helvetica", 7, iTextSharp.text.Font.NORMAL);

                    // Criar células
                    for (int i = 0; i < dgvProduto.Rows.Count; i++)
                    {
                        // Each cell gets the fixed 16.93 mm height, so labels align row by row as
                        // in the other PDF model.
                        PdfPCell celula = new PdfPCell();
                        celula.FixedHeight = altura;
                        celula.HorizontalAlignment = Element.ALIGN_LEFT;
                        celula.VerticalAlignment = Element.ALIGN_TOP;

                        // The price defaults to 0. If the product has no ProdutoPreco row for this
                        // company, the label shows 0 formatted with N2 instead of failing.
                        decimal valor = 0;

                        // Disconnecting first puts the shared connection in a known state before
                        // conectar opens it for this row's query.
                        conn.desconectar();
                        // isnull turns a NULL PrecoVendaPrazo into 0, so the reader never returns
                        // DBNull for an existing row. Only a missing row leaves the default in
                        // place.
                        string insert = "select isnull(PrecoVendaPrazo,0) PrecoVendaPrazo from ProdutoPreco where CodEmp = @CodEmp and CodProduto = @CodProduto";

                        SqlCommand comando = new SqlCommand(insert, conn.conectar());
                        // The company code and product code go in as string parameters, so SQL
                        // Server converts them to the column types on its side.
                        comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                        comando.Parameters.AddWithValue("@CodProduto", dgvProduto.Rows[i].Cells[1].Value.ToString());

                        conn.conectar();

                        // One query runs per grid row. A grid of 40 products makes 40 round trips
                        // before the PDF is written.
                        SqlDataReader reader = comando.ExecuteReader();

                        // Only the first matching row is read. If several price rows existed for
                        // the same company and product, the first one the server returns wins.
                        if (reader.HasRows)
                        {
                            reader.Read();
                            // The value travels through ToString and decimal.Parse in the same
                            // current culture, so the separator round-trips. For example, 19.9
                            // comes back as 19.9.
                            valor = decimal.Parse(reader["PrecoVendaPrazo"].ToString());
                        }

                        // The connection is released after every row so the next iteration can
                        // open it fresh.
                        conn.desconectar();


                        Phrase frase = new Phrase();
                        frase.Add(new Chunk("\n", fontEtiqueta));
                        frase.Add(new Chunk("   " + dgvProduto.Rows[i].Cells[2].Value.ToString() + "\n", fontEtiqueta));
                        // N2 gives two decimals with group separators in the current culture. For
                        // example, 1234.5 prints as 1,234.50 under an English culture.
                        frase.Add(new Chunk("  R$ " + valor.ToString("N2")));

                        celula.Phrase = frase;
                        tabela.AddCell(celula);
                    }

                    // CELULAS EM BRANCO

                    int produtosResto = dgvProduto.Rows.Count % 4;

                    // Pads the final row to four cells so PdfPTable does not drop it. For example,
                    // 7 products give 7 % 4 = 3, so one blank cell is added for 8 cells in two
                    // rows.
                    if (produtosResto > 0)
                    {
                        for (int a = produtosResto; a < 4; a++)
                        {
                            PdfPCell celula2 = new PdfPCell(new Phrase(""));
                            celula2.FixedHeight = altura;
                            tabela.AddCell(celula2);
                        }
                    }

                    // Adicionar a tabela no documento
                    doc.Add(tabela);

                    // Fechar o documento
                    doc.Close();

                    // FECHAR O FileStream
                    fs.Close();

                    // PROCURAR ARQUIVO CRIADO
                    String path = System.IO.Path.Combine(@"C:\ObvaNo\" + FilePath, FilePath);

                    // As in the other PDF model, the shell opens the file in the default PDF
                    // viewer once it exists.
                    if (File.Exists(@"C:\ObvaNo\" + FilePath))
                    {

                        ProcessStartInfo info = new ProcessStartInfo();
                        info.Arguments = "/c start " + @"C:\ObvaNo\" + FilePath;
                        info.FileName = @"C:\ObvaNo\" + FilePath;
                        info.CreateNoWindow = true;
                        Process.Start(info);
                    }
                }
                catch (Exception ex)
                {
                    // A database error on any row also ends here, and no PDF is opened in that
                    // case.
                    MessageBox.Show(ex.Message);
                }
            }

            // This model builds the data with gerarDados and leaves layout and printing to the
            // GONDOLA_A4 form.
            if (cmbModeloEtiqueta.Text == "GONDOLA-A4")
            {
                DataTable dt = gerarDados();

                using (Etiquetas.GONDOLA_A4 frm2 = new Etiquetas.GONDOLA_A4(dt))
                {
                    frm2.ShowDialog();
                }
            }

            // Another sheet model that passes the gerarDados table to its own report form,
            // disposed when the modal window closes.
            if (cmbModeloEtiqueta.Text == "PIMACO-A4351")
            {
                DataTable dt = gerarDados();

                using (Etiquetas.PIMACO_A4351 frm2 = new Etiquetas.PIMACO_A4351(dt))
                {
                    frm2.ShowDialog();
                }
            }

            // Single-column thermal label with company header, production date, expiry date, price
            // and barcode. Every ACBr model follows the same order: SaveConfig, Ativar, drawing,
            // Imprimir per label, Desativar.
            if (cmbModeloEtiqueta.Text == "TERMICA_1COLUNA")
            {
                // SaveConfig runs before Ativar in every ACBr branch. Keep that order when adding
                // a model that uses acbrEtq.
                SaveConfig();

                acbrEtq.Ativar();

                // The company header fields are read once, before the row loop, because they are
                // the same on every label.
                conn.desconectar();
                string insert = "";

                string nomeFantasia = "";
                string cnpj = "";
                string telefone = "";

                // Cnpj is fetched along with the name and phone. Only Fantasia and Telefone appear
                // on these labels.
                insert = @"select Fantasia, Cnpj, Telefone from Empresa where Codigo = @Codigo";

                SqlCommand comando = new SqlCommand(insert, conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa.ToString());

                conn.conectar();

                // If the company code has no Empresa row, the three strings stay empty and the
                // header lines print blank.
                SqlDataReader reader = comando.ExecuteReader();

                if (reader.HasRows)
                {
                    // The loop keeps the values of the last row read. With a single matching row
                    // it simply copies that row.
                    while (reader.Read())
                    {
                        nomeFantasia = reader["Fantasia"].ToString();
                        cnpj = reader["Cnpj"].ToString();
                        telefone = reader["Telefone"].ToString();
                    }
                }

                conn.desconectar();

                // SelectedIndex 1 or 2 picks the detailed layout below. Every other index,
                // including 0 and -1 when nothing is selected, takes the short layout in the else
                // branch.
                if (new int[] { 1, 2 }.Contains(comboBoxModelo.SelectedIndex))
                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            // The code from column 1 is padded to four characters for the barcode,
                            // so "12" is encoded as "0012". Longer codes are encoded as they are.
                            string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                            if (codigo.Length == 1)
                                codigo = "000" + codigo;
                            else if (codigo.Length == 2)
                                codigo = "00" + codigo;
                            else if (codigo.Length == 3)
                                codigo = "0" + codigo;
                            else
                                codigo = codigo;

                            // The price stays empty when tipodepreco is none of the three known
                            // values, and the label then prints without a price.
                            string preco = "";

                            // "VENDA" reads column 5, "PROMOCAO" column 6 and "GELADO" column 7.
                            // Each is prefixed with "R$ " and keeps the grid's own number format.
                            if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                            DateTime data = DateTime.Now;

                            string dataFabricacao;
                            // The production date is today's date as dd/MM/yyyy, taken when this
                            // row is printed.
                            dataFabricacao = data.ToString("dd/MM/yyyy");

                            string dataValidade;

                            // Column 9 holds the shelf life in days. int.Parse throws on an empty
                            // or non-numeric cell, which the catch turns into a message and stops
                            // the loop at that row.
                            int qtdDias = int.Parse(dgvProduto.Rows[i].Cells[9].Value.ToString());

                            data = DateTime.Now;
                            // The expiry date is today plus the shelf-life days. For example, 30
                            // days from the 10th of a 31-day month lands on the 9th of the next
                            // month.
                            DateTime validade = data.AddDays(qtdDias);
                            dataValidade = validade.ToString("dd/MM/yyyy");

                            // Each text line has its own value in the fifth argument (400, 340,
                            // 280, 240, 170, 110, 30), so no two lines overlap. Lines that share a
                            // value in the fifth argument are set side by side using the sixth.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 400, 70, nomeFantasia, 0, false);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 340, 70, "Telefone: " + telefone, 0, false);
                            // The dashed line is a printed text separator between the company
                            // header and the product data.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 280, 5, "-------------------------------------------------", 0, false);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 240, 70, dgvProduto.Rows[i].Cells[2].Value.ToString(), 0, false);

                            // The two date captions share a position in the fifth argument and
                            // differ only in the sixth (70 and 350), which places them side by
                            // side.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 170, 70, "Fabricação: ", 0, false);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 110, 70, dataFabricacao, 0, false);

                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 170, 350, "Validade: ", 0, false);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 110, 350, dataValidade, 0, false);

                            // The price is the only text drawn with larger size values, making it
                            // stand out.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 2, 2, 30, 420, preco, 0, false);
                            // Encodes the padded code as CODE128, with the human-readable digits
                            // printed under the bars because of becSIM.
                            acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 10, 3, 20, 50, codigo, 40, ETQBarraExibeCodigo.becSIM);

                            // Imprimir is called once per grid row, so each product becomes its
                            // own label job. Copies and feed come from the numeric controls, cast
                            // from decimal to int, which truncates any fraction.
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        // On error the loop stops at the failing row. Labels already sent are not
                        // recalled, and the message shows the exception text.
                        MessageBox.Show(ex.Message);
                        acbrEtq.Desativar();
                    }
                }
                else
                {
                    // Short layout for the other printer selections: short name from column 3,
                    // price and barcode, with no company header or dates.
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            // Same four-digit padding as the detailed layout, applied before the
                            // code is used in the barcode.
                            string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                            if (codigo.Length == 1)
                                codigo = "000" + codigo;
                            else if (codigo.Length == 2)
                                codigo = "00" + codigo;
                            else if (codigo.Length == 3)
                                codigo = "0" + codigo;
                            else
                                codigo = codigo;

                            string preco = "";

                            if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                            // Column 3 is printed here rather than column 2. The detailed layout
                            // prints column 2.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "5", 5, 24, 3, 30, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "5", 10, 24, 40, 30, preco, 0, false);
                            // The barcode uses the padded code, while no text line shows the raw
                            // code, so the digits under the bars are the only visible code.
                            acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 30, codigo, 30, ETQBarraExibeCodigo.becSIM);

                            // One Imprimir call per product, using the same copy and feed values
                            // for every row.
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        acbrEtq.Desativar();
                    }
                }
                // Desativar runs after either layout finishes or fails, releasing the driver
                // before the click handler moves on.
                acbrEtq.Desativar();
            }

            // Same flow as the single-column model above with the header and dates moved to
            // different positions. The detailed layout here has no barcode.
            if (cmbModeloEtiqueta.Text == "TERMICA_1COLUNA_VALIDADE")
            {
                // Settings are saved before the driver is activated, matching the other ACBr
                // branches.
                SaveConfig();

                acbrEtq.Ativar();

                conn.desconectar();
                string insert = "";

                string nomeFantasia = "";
                string cnpj = "";
                string telefone = "";

                insert = @"select Fantasia, Cnpj, Telefone from Empresa where Codigo = @Codigo";

                SqlCommand comando = new SqlCommand(insert, conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa.ToString());

                conn.conectar();

                SqlDataReader reader = comando.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        nomeFantasia = reader["Fantasia"].ToString();
                        cnpj = reader["Cnpj"].ToString();
                        telefone = reader["Telefone"].ToString();
                    }
                }

                conn.desconectar();

                // The same SelectedIndex rule picks between the detailed layout and the short
                // layout.
                if (new int[] { 1, 2 }.Contains(comboBoxModelo.SelectedIndex))
                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                            if (codigo.Length == 1)
                                codigo = "000" + codigo;
                            else if (codigo.Length == 2)
                                codigo = "00" + codigo;
                            else if (codigo.Length == 3)
                                codigo = "0" + codigo;
                            else
                                codigo = codigo;

                            string preco = "";

                            if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                            DateTime data = DateTime.Now;

                            string dataFabricacao;
                            dataFabricacao = data.ToString("dd/MM/yyyy");

                            string dataValidade;

                            int qtdDias = int.Parse(dgvProduto.Rows[i].Cells[9].Value.ToString());

                            data = DateTime.Now;
                            DateTime validade = data.AddDays(qtdDias);
                            dataValidade = validade.ToString("dd/MM/yyyy");

                            // Positions differ from the previous model (340 down to 30 in the
                            // fifth argument), fitting the header, product and dates onto a
                            // shorter label.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 340, 70, nomeFantasia, 0, false);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 280, 70, "Telefone: " + telefone, 0, false);
                            // The separator here uses font "1" instead of "2", unlike the previous
                            // model.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 260, 5, "-------------------------------------------------", 0, false);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 210, 70, dgvProduto.Rows[i].Cells[2].Value.ToString(), 0, false);

                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 150, 70, "Fabricação: ", 0, false);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 90, 70, dataFabricacao, 0, false);

                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 150, 350, "Validade: ", 0, false);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 1, 2, 90, 350, dataValidade, 0, false);

                            // The price sits at the same sixth-argument offset as the name lines
                            // (70), not at the right-hand offset used by the validity date.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "2", 2, 2, 30, 70, preco, 0, false);

                            // One label is sent per product, with copies and feed from the form
                            // controls.
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        acbrEtq.Desativar();
                    }
                }
                else
                {
                    // The short layout is identical to the one in the previous model.
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                            if (codigo.Length == 1)
                                codigo = "000" + codigo;
                            else if (codigo.Length == 2)
                                codigo = "00" + codigo;
                            else if (codigo.Length == 3)
                                codigo = "0" + codigo;
                            else
                                codigo = codigo;

                            string preco = "";

                            if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "5", 5, 24, 3, 30, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "5", 10, 24, 40, 30, preco, 0, false);
                            acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 30, codigo, 30, ETQBarraExibeCodigo.becSIM);

                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        acbrEtq.Desativar();
                    }
                }
                acbrEtq.Desativar();
            }


            // Two labels across: each pass of the loop fills a left and a right position and then
            // sends them together as one Imprimir job.
            if (cmbModeloEtiqueta.Text == "TERMICA_2COLUNAS")
            {
                SaveConfig();

                acbrEtq.Ativar();

                // The same SelectedIndex rule picks the layout. Both layouts share the
                // two-per-pass structure.
                if (new int[] { 1, 2 }.Contains(comboBoxModelo.SelectedIndex))
                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            // The loop advances i by two per pass: once inside the body and once
                            // in the for header. For 5 rows, the passes handle rows 0 and 1, then
                            // 2 and 3, then row 4 alone.
                            if (i < dgvProduto.RowCount)
                            {
                                // Left label: padded code, price by tipodepreco, then text and
                                // barcode at sixth-argument offset 30.
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                // An unknown tipodepreco leaves the left price empty, just as in
                                // the single-column models.
                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // Text offsets 180 and 100 and the barcode at 30 stack name, price
                                // and code on the left label.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 2, 5, 180, 30, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 5, 5, 100, 30, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 30, 30, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            // Moves to the partner row for the right-hand label. After the loop
                            // header adds one more, the next pass starts two rows further on.
                            i++;

                            // With an odd row count the last pass finds no partner row, so the
                            // right-hand slot is left blank on the final label job.
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo2 = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo2.Length == 1)
                                    codigo2 = "000" + codigo2;
                                else if (codigo2.Length == 2)
                                    codigo2 = "00" + codigo2;
                                else if (codigo2.Length == 3)
                                    codigo2 = "0" + codigo2;
                                else
                                    codigo2 = codigo2;

                                string preco2 = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();


                                // The right-hand label repeats the left layout at sixth-argument
                                // offset 460.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 2, 5, 180, 460, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 5, 5, 100, 460, preco2, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 30, 460, codigo2, 30, ETQBarraExibeCodigo.becSIM);
                            }

                            // The left and right labels go to the printer together in one Imprimir
                            // call per pass.
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        // A failure stops at the current pair. Pairs already sent stay printed.
                        MessageBox.Show(ex.Message);
                        acbrEtq.Desativar();
                    }
                }
                else
                {
                    // The short two-column layout. The left label uses sizes 5 and 24 with font
                    // "5"; the right label below uses font "0" with sizes 20/30 and 40/60 at
                    // offset 380.
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            // Left label of the pair, at offset 30.
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // Column 3 text, price and barcode are drawn at offsets 3, 40 and
                                // 130 in the fifth argument.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "5", 5, 24, 3, 30, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "5", 10, 24, 40, 30, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 30, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            // Advances to the right-hand row. Together with the loop header this
                            // steps two rows per pass.
                            i++;

                            // The right-hand label is skipped when the row count is odd and the
                            // last row has no partner.
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // The right-hand label sits at sixth-argument offset 380 and uses
                                // its own font values, as described above.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 380, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 380, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 380, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }

                            // One Imprimir job carries both labels of the pair.
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        acbrEtq.Desativar();
                    }
                }
                acbrEtq.Desativar();
            }

            // Three labels across, each showing column 3, column 8, the chosen price and an
            // installment line computed from column 5.
            if (cmbModeloEtiqueta.Text == "TERMICA_3COLUNAS_PARCELAS")
            {
                SaveConfig();

                // There is no SelectedIndex choice here. The bare block below always runs the same
                // layout.
                acbrEtq.Ativar();

                {
                    // The whole three-per-pass loop shares one try. On error the message is shown,
                    // and Desativar after the block still releases the driver.
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            // Each pass handles up to three rows: i, i+1 and i+2. For 7 rows the
                            // passes cover 0 to 2, 3 to 5, then row 6 alone in the first slot.
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // The installment figure always comes from column 5, whatever
                                // tipodepreco selects for the price line. double.Parse uses the
                                // current culture.
                                double valor = double.Parse(dgvProduto.Rows[i].Cells[5].Value.ToString());
                                // One installment is the default, so prices of 60 or less print as
                                // a single full payment. For example, 45 gives "1 X R$ 45.00".
                                double parcela = 1;

                                // Between 60 and 700 exclusive, the count is how many whole 60s
                                // fit in the price. For example, 150 / 60 = 2.5, floored to 2,
                                // giving 2 X 75.00. At 699 it gives 11 X 63.55.
                                if (valor > 60 && valor < 700)
                                {
                                    parcela = valor / 60;
                                    parcela = Math.Floor(parcela);
                                    // The per-installment value divides the original price by the
                                    // floored count, so each installment stays at 60 or more in
                                    // this range.
                                    valor = valor / parcela;
                                }
                                else if (valor >= 700)
                                {
                                    // From 700 upwards the count is fixed at 10. For example, 1000
                                    // gives 10 X 100.00.
                                    parcela = 10;
                                    parcela = Math.Floor(parcela);
                                    valor = valor / parcela;
                                }

                                // Fifth-argument offsets 3, 35, 65, 100 and 130 stack column 3,
                                // column 8, the price, the installment line and the barcode, all
                                // at sixth-argument offset 20.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 3, 20, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                // Column 8 is printed as text under the first line.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 35, 20, dgvProduto.Rows[i].Cells[8].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 65, 20, preco, 0, false);
                                // This overload receives the font as the integer 2 instead of a
                                // string. The count prints through double.ToString, so 2 appears
                                // as "2", and the value is formatted with N2.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 2, 1, 1, 100, 20, parcela.ToString() + " X R$ " + valor.ToString("N2") + " S/Juros", 0, false);
                                // CODE128 barcode of the padded code, printed with its digits
                                // under the bars.
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 15, codigo, 30, ETQBarraExibeCodigo.becSIM);
                                // The raw code from column 1, unpadded, is printed beside the
                                // barcode at sixth-argument offset 200.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 130, 200, dgvProduto.Rows[i].Cells[1].Value.ToString(), 0, false);

                            }
                            // Moves to the second slot of the pass.
                            i++;

                            // Middle label, present only when a row remains. It repeats the first
                            // label's layout at offset 380, with the raw code at 565.
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo2 = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo2.Length == 1)
                                    codigo2 = "000" + codigo2;
                                else if (codigo2.Length == 2)
                                    codigo2 = "00" + codigo2;
                                else if (codigo2.Length == 3)
                                    codigo2 = "0" + codigo2;
                                else
                                    codigo2 = codigo2;

                                string preco2 = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // Installments are recomputed independently for this row from its
                                // own column 5 value.
                                double valor2 = double.Parse(dgvProduto.Rows[i].Cells[5].Value.ToString());
                                double parcela2 = 1;

                                if (valor2 > 60 && valor2 < 700)
                                {
                                    parcela2 = valor2 / 60;
                                    parcela2 = Math.Floor(parcela2);
                                    valor2 = valor2 / parcela2;
                                }
                                else if (valor2 >= 700)
                                {
                                    parcela2 = 10;
                                    parcela2 = Math.Floor(parcela2);
                                    valor2 = valor2 / parcela2;
                                }


                                // Same stack of texts as the first slot, shifted to sixth-argument
                                // offset 380.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 3, 380, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 35, 380, dgvProduto.Rows[i].Cells[8].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 65, 380, preco2, 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 2, 1, 1, 100, 380, parcela2.ToString() + " X R$ " + valor2.ToString("N2") + " S/Juros", 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 380, codigo2, 30, ETQBarraExibeCodigo.becSIM);
                                // The unpadded code sits at offset 565, beside this slot's
                                // barcode.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 130, 565, dgvProduto.Rows[i].Cells[1].Value.ToString(), 0, false);
                            }
                            // Moves to the third slot of the pass. After the header's own
                            // increment, the next pass starts three rows further on.
                            i++;

                            // Right-hand label, printed only if a third row remains in this pass.
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo3 = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo3.Length == 1)
                                    codigo3 = "000" + codigo3;
                                else if (codigo3.Length == 2)
                                    codigo3 = "00" + codigo3;
                                else if (codigo3.Length == 3)
                                    codigo3 = "0" + codigo3;
                                else
                                    codigo3 = codigo3;

                                string preco3 = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                double valor3 = double.Parse(dgvProduto.Rows[i].Cells[5].Value.ToString());
                                double parcela3 = 1;

                                if (valor3 > 60 && valor3 < 700)
                                {
                                    parcela3 = valor3 / 60;
                                    parcela3 = Math.Floor(parcela3);
                                    valor3 = valor3 / parcela3;
                                }
                                else if (valor3 >= 700)
                                {
                                    parcela3 = 10;
                                    parcela3 = Math.Floor(parcela3);
                                    valor3 = valor3 / parcela3;
                                }

                                // Third slot at sixth-argument offset 740, with its raw code at
                                // 920.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 3, 740, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 35, 740, dgvProduto.Rows[i].Cells[8].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 65, 740, preco3, 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 2, 1, 1, 100, 740, parcela3.ToString() + " X R$ " + valor3.ToString("N2") + " S/Juros", 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 740, codigo3, 30, ETQBarraExibeCodigo.becSIM);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 130, 920, dgvProduto.Rows[i].Cells[1].Value.ToString(), 0, false);
                            }

                            // The up to three labels of the pass go out together in one Imprimir
                            // call.
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        // This catch does not deactivate the driver; the Desativar after the block
                        // does it.
                        MessageBox.Show(ex.Message);
                    }
                }
                // Releases the driver after the loop ends or fails.
                acbrEtq.Desativar();
            }

            // Single-column version of the installment label, with the product name wrapped at 30
            // characters.
            if (cmbModeloEtiqueta.Text == "TERMICA_1COLUNA_PARCELAS")
            {
                SaveConfig();

                acbrEtq.Ativar();

                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            // One row per pass. Unlike the column models, there is no extra
                            // increment inside the body.
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // Same installment rule as the three-column model: price from
                                // column 5, count floored from price / 60 between 60 and 700, and
                                // 10 from 700 upwards.
                                double valor = double.Parse(dgvProduto.Rows[i].Cells[5].Value.ToString());
                                double parcela = 1;

                                if (valor > 60 && valor < 700)
                                {
                                    parcela = valor / 60;
                                    parcela = Math.Floor(parcela);
                                    valor = valor / parcela;
                                }
                                else if (valor >= 700)
                                {
                                    parcela = 10;
                                    parcela = Math.Floor(parcela);
                                    valor = valor / parcela;
                                }



                                // The name comes from column 2 here, unlike the column-3 text in
                                // the three-column model.
                                string nome1 = dgvProduto.Rows[i].Cells[2].Value.ToString();
                                // Names of up to 30 characters print on one line.
                                if (nome1.Length <= 30)
                                {
                                    acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 3, 20, nome1, 0, false);
                                }
                                else
                                {
                                    // Longer names split after 30 characters. For example, a
                                    // 45-character name prints 30 characters, then 15 on a second
                                    // line. Anything past 60 stays on that second line.
                                    string parte1 = nome1.Substring(0, 30);
                                    string parte2 = nome1.Substring(30);

                                    acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 3, 20, parte1, 0, false);
                                    // The second line sits at fifth-argument offset 25, below the
                                    // first at 3.
                                    acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 25, 20, parte2, 0, false);
                                }

                                // Column 8 follows at offset 45, leaving room for a wrapped name
                                // above it.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 45, 20, dgvProduto.Rows[i].Cells[8].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 1, 75, 20, preco, 0, false);
                                // The installment line uses integer font 3 and sits at
                                // sixth-argument offset 130, the same fifth-argument offset as the
                                // barcode at 15, so the two share a line.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 3, 1, 1, 130, 130, parcela.ToString() + " X R$ " + valor.ToString("N2") + " S/Juros", 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 15, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }

                            // One label per product, sent right after its texts are drawn.
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                acbrEtq.Desativar();
            }

            // Three across showing only column 3 and a barcode. No price text is drawn on these
            // labels.
            if (cmbModeloEtiqueta.Text == "TERMICA_3COLUNAS_SEM_PREÇO")
            {
                SaveConfig();

                acbrEtq.Ativar();

                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            // Each pass fills up to three slots, at sixth-argument offsets 30, 380
                            // and 710.
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // Column 3 text at offset 30, with large size values 20 and 30.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 30, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                // Barcode for the first slot, showing its digits, in the same
                                // column as the text.
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 30, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            // Moves to the second slot of the pass.
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // Second slot at sixth-argument offset 380.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 380, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 380, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // Third slot at sixth-argument offset 710.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 710, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 710, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }

                            // The slots filled in this pass print as one label job.
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                acbrEtq.Desativar();
            }

            // Three-across model with two layouts picked by SelectedIndex.
            if (cmbModeloEtiqueta.Text == "TERMICA_3COLUNAS_ARGOX")
            {
                SaveConfig();

                acbrEtq.Ativar();

                // Indexes 1 and 2 get the layout with "code-column 3" text, price and barcode.
                // Other indexes get the large-font layout.
                if (new int[] { 1, 2 }.Contains(comboBoxModelo.SelectedIndex))
                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // The first text joins the raw code from column 1 and column 3
                                // with a hyphen, for example "42-RICE 5KG".
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 3, 100, 30, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 60, 30, preco, 0, false);
                                // The barcode is placed at fifth-argument offset 5, the opposite
                                // end from the text at 100, with the price between them at 60.
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 5, 30, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            // Moves to the second slot, placed at sixth-argument offset 330.
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo2 = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo2.Length == 1)
                                    codigo2 = "000" + codigo2;
                                else if (codigo2.Length == 2)
                                    codigo2 = "00" + codigo2;
                                else if (codigo2.Length == 3)
                                    codigo2 = "0" + codigo2;
                                else
                                    codigo2 = codigo2;

                                string preco2 = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();


                                // Second slot repeats the layout at offset 330.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 3, 100, 330, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 60, 330, preco2, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 5, 330, codigo2, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo3 = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo3.Length == 1)
                                    codigo3 = "000" + codigo3;
                                else if (codigo3.Length == 2)
                                    codigo3 = "00" + codigo3;
                                else if (codigo3.Length == 3)
                                    codigo3 = "0" + codigo3;
                                else
                                    codigo3 = codigo3;

                                string preco3 = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();


                                // Third slot at offset 630, completing the three-across row.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 1, 3, 100, 630, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 60, 630, preco3, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 5, 630, codigo3, 30, ETQBarraExibeCodigo.becSIM);
                            }

                            // One job per pass carries up to three labels.
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // Large-font fallback layout, identical to the one in the column-only model,
                    // at offsets 30, 380 and 710.
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // Column 3 and the price use size values 20/30 and 40/60, the
                                // largest in this handler's thermal layouts.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 30, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 30, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 30, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 380, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 380, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 380, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 710, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 710, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 710, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }

                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                // The driver is released whichever layout ran.
                acbrEtq.Desativar();
            }

            // Same three-across layouts as the previous model, with the company name added as the
            // top line of each label.
            if (cmbModeloEtiqueta.Text == "TERMICA_3COLUNAS_ARGOX_FANTASIA")
            {
                SaveConfig();

                acbrEtq.Ativar();

                conn.desconectar();
                string insert = "";

                string nomeFantasia = "";
                string cnpj = "";
                string telefone = "";

                // The company trade name is read once before the loop and repeated on every label.
                insert = @"select Fantasia, Cnpj, Telefone from Empresa where Codigo = @Codigo";

                SqlCommand comando = new SqlCommand(insert, conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa.ToString());

                conn.conectar();

                SqlDataReader reader = comando.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        nomeFantasia = reader["Fantasia"].ToString();
                        cnpj = reader["Cnpj"].ToString();
                        telefone = reader["Telefone"].ToString();
                    }
                }

                conn.desconectar();

                // The SelectedIndex rule again picks the detailed layout or the large-font
                // fallback.
                if (new int[] { 1, 2 }.Contains(comboBoxModelo.SelectedIndex))
                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // The company name line sits at fifth-argument offset 103, the
                                // highest on the label, above the code and description line at 70.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 103, 20, nomeFantasia, 0, false);
                                // Raw code and column 3 are joined with a hyphen, so the code is
                                // readable even though the barcode hides its digits.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 70, 20, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 36, 20, preco, 0, false);
                                // becNAO prints the barcode without digits below it, leaving room
                                // for the three text lines above.
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 2, 20, codigo, 30, ETQBarraExibeCodigo.becNAO);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo2 = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo2.Length == 1)
                                    codigo2 = "000" + codigo2;
                                else if (codigo2.Length == 2)
                                    codigo2 = "00" + codigo2;
                                else if (codigo2.Length == 3)
                                    codigo2 = "0" + codigo2;
                                else
                                    codigo2 = codigo2;

                                string preco2 = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();



                                // Middle slot at sixth-argument offset 320.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 103, 320, nomeFantasia, 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 70, 320, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 36, 320, preco2, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 2, 320, codigo2, 30, ETQBarraExibeCodigo.becNAO);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo3 = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo3.Length == 1)
                                    codigo3 = "000" + codigo3;
                                else if (codigo3.Length == 2)
                                    codigo3 = "00" + codigo3;
                                else if (codigo3.Length == 3)
                                    codigo3 = "0" + codigo3;
                                else
                                    codigo3 = codigo3;

                                string preco3 = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();


                                // Right slot at offset 620.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 103, 620, nomeFantasia, 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 70, 620, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 36, 620, preco3, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 2, 620, codigo3, 30, ETQBarraExibeCodigo.becNAO);
                            }

                            // Sends the pass's labels as one job.
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // Fallback layout with no company name, the same as in the models above.
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // The large-font text, price and barcode sit at offsets 30, 380
                                // and 710 across the three slots.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 30, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 30, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 30, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 380, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 380, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 380, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 710, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 710, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 710, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }

                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                acbrEtq.Desativar();
            }

            // Variant of the company-name model with positions shifted for a taller label.
            if (cmbModeloEtiqueta.Text == "TERMICA_3COLUNAS_ARGOX_FANTASIA_2")
            {
                SaveConfig();

                acbrEtq.Ativar();

                conn.desconectar();
                string insert = "";

                string nomeFantasia = "";
                string cnpj = "";
                string telefone = "";

                insert = @"select Fantasia, Cnpj, Telefone from Empresa where Codigo = @Codigo";

                SqlCommand comando = new SqlCommand(insert, conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa.ToString());

                conn.conectar();

                SqlDataReader reader = comando.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        nomeFantasia = reader["Fantasia"].ToString();
                        cnpj = reader["Cnpj"].ToString();
                        telefone = reader["Telefone"].ToString();
                    }
                }

                conn.desconectar();

                // The detailed layout for indexes 1 and 2 uses fifth-argument offsets 150, 117, 83
                // and 49.
                if (new int[] { 1, 2 }.Contains(comboBoxModelo.SelectedIndex))
                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // Company name at 150, then code-description at 117, price at 83
                                // and barcode at 49, each about 33 or 34 apart.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 150, 30, nomeFantasia, 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 117, 30, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 83, 30, preco, 0, false);
                                // Barcode without printed digits. The hyphenated code line above
                                // supplies the readable code.
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 49, 30, codigo, 30, ETQBarraExibeCodigo.becNAO);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo2 = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo2.Length == 1)
                                    codigo2 = "000" + codigo2;
                                else if (codigo2.Length == 2)
                                    codigo2 = "00" + codigo2;
                                else if (codigo2.Length == 3)
                                    codigo2 = "0" + codigo2;
                                else
                                    codigo2 = codigo2;

                                string preco2 = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();



                                // Middle slot at sixth-argument offset 380.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 150, 380, nomeFantasia, 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 117, 380, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 83, 380, preco2, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 49, 380, codigo2, 30, ETQBarraExibeCodigo.becNAO);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo3 = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo3.Length == 1)
                                    codigo3 = "000" + codigo3;
                                else if (codigo3.Length == 2)
                                    codigo3 = "00" + codigo3;
                                else if (codigo3.Length == 3)
                                    codigo3 = "0" + codigo3;
                                else
                                    codigo3 = codigo3;

                                string preco3 = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();


                                // Right slot at offset 750.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 150, 750, nomeFantasia, 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 117, 750, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 83, 750, preco3, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 49, 750, codigo3, 30, ETQBarraExibeCodigo.becNAO);
                            }

                            // One job per group of up to three products.
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // Fallback layout shared with the other three-across models.
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 30, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 30, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 30, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 380, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 380, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 380, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 710, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 710, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 710, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }

                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                acbrEtq.Desativar();
            }

            // Same positions as the previous company-name model, but the price comes straight from
            // column 10 and ignores tipodepreco.
            if (cmbModeloEtiqueta.Text == "TERMICA_3COLUNAS_ARGOX_FANTASIA_2_PRECO_PRAZO")
            {
                SaveConfig();

                acbrEtq.Ativar();

                conn.desconectar();
                string insert = "";

                string nomeFantasia = "";
                string cnpj = "";
                string telefone = "";

                insert = @"select Fantasia, Cnpj, Telefone from Empresa where Codigo = @Codigo";

                SqlCommand comando = new SqlCommand(insert, conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa.ToString());

                conn.conectar();

                SqlDataReader reader = comando.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        nomeFantasia = reader["Fantasia"].ToString();
                        cnpj = reader["Cnpj"].ToString();
                        telefone = reader["Telefone"].ToString();
                    }
                }

                conn.desconectar();

                // The SelectedIndex rule selects the company-name layout or the large-font
                // fallback.
                if (new int[] { 1, 2 }.Contains(comboBoxModelo.SelectedIndex))
                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                // Column 10 is printed as it is, with no "R$ " prefix added, so
                                // any currency mark must already be in the grid text.
                                string preco = dgvProduto.Rows[i].Cells[10].Value.ToString();

                                // Company name and hyphenated code line sit at the same positions
                                // as in the previous model.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 150, 30, nomeFantasia, 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 117, 30, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 83, 30, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 49, 30, codigo, 30, ETQBarraExibeCodigo.becNAO);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo2 = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo2.Length == 1)
                                    codigo2 = "000" + codigo2;
                                else if (codigo2.Length == 2)
                                    codigo2 = "00" + codigo2;
                                else if (codigo2.Length == 3)
                                    codigo2 = "0" + codigo2;
                                else
                                    codigo2 = codigo2;

                                // The middle slot also reads its price from column 10.
                                string preco2 = dgvProduto.Rows[i].Cells[10].Value.ToString();



                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 150, 380, nomeFantasia, 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 117, 380, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 83, 380, preco2, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 49, 380, codigo2, 30, ETQBarraExibeCodigo.becNAO);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo3 = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo3.Length == 1)
                                    codigo3 = "000" + codigo3;
                                else if (codigo3.Length == 2)
                                    codigo3 = "00" + codigo3;
                                else if (codigo3.Length == 3)
                                    codigo3 = "0" + codigo3;
                                else
                                    codigo3 = codigo3;

                                // The right slot likewise uses column 10 for its price.
                                string preco3 = dgvProduto.Rows[i].Cells[10].Value.ToString();


                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 150, 750, nomeFantasia, 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 117, 750, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 83, 750, preco3, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 49, 750, codigo3, 30, ETQBarraExibeCodigo.becNAO);
                            }

                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // The fallback layout here also prints column 10 as the price, unlike the
                    // fallbacks of the other models.
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                // Price text comes from column 10 with no formatting applied.
                                string preco = dgvProduto.Rows[i].Cells[10].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 30, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 30, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 30, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = dgvProduto.Rows[i].Cells[10].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 380, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 380, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 380, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = dgvProduto.Rows[i].Cells[10].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 710, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 710, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 710, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }

                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                acbrEtq.Desativar();
            }

            // Three across with the company name, laid out at sixth-argument offsets 5, 350 and
            // 710 and with taller barcodes.
            if (cmbModeloEtiqueta.Text == "TERMICA_3_COLUNAS_21X32")
            {
                SaveConfig();

                acbrEtq.Ativar();

                conn.desconectar();
                string insert = "";

                string nomeFantasia = "";
                string cnpj = "";
                string telefone = "";

                insert = @"select Fantasia, Cnpj, Telefone from Empresa where Codigo = @Codigo";

                SqlCommand comando = new SqlCommand(insert, conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa.ToString());

                conn.conectar();

                SqlDataReader reader = comando.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        nomeFantasia = reader["Fantasia"].ToString();
                        cnpj = reader["Cnpj"].ToString();
                        telefone = reader["Telefone"].ToString();
                    }
                }

                conn.desconectar();

                // Indexes 1 and 2 choose the company-name layout; other indexes choose the
                // large-font fallback.
                if (new int[] { 1, 2 }.Contains(comboBoxModelo.SelectedIndex))
                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // Fifth-argument offsets 150, 115, 80 and 2 place the name, code
                                // line, price and barcode on each label.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 150, 5, nomeFantasia, 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 115, 5, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 80, 5, preco, 0, false);
                                // Barcode height 60 is double the 30 used in the other
                                // three-across models, again without printed digits.
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 2, 5, codigo, 60, ETQBarraExibeCodigo.becNAO);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo2 = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo2.Length == 1)
                                    codigo2 = "000" + codigo2;
                                else if (codigo2.Length == 2)
                                    codigo2 = "00" + codigo2;
                                else if (codigo2.Length == 3)
                                    codigo2 = "0" + codigo2;
                                else
                                    codigo2 = codigo2;

                                string preco2 = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco2 = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();



                                // Middle slot at sixth-argument offset 350.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 150, 350, nomeFantasia, 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 115, 350, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 80, 350, preco2, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 2, 350, codigo2, 60, ETQBarraExibeCodigo.becNAO);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo3 = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo3.Length == 1)
                                    codigo3 = "000" + codigo3;
                                else if (codigo3.Length == 2)
                                    codigo3 = "00" + codigo3;
                                else if (codigo3.Length == 3)
                                    codigo3 = "0" + codigo3;
                                else
                                    codigo3 = codigo3;

                                string preco3 = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco3 = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();


                                // Right slot at offset 710.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 150, 710, nomeFantasia, 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "1", 1, 2, 115, 710, dgvProduto.Rows[i].Cells[1].Value.ToString() + "-" + dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 3, 3, 80, 710, preco3, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 2, 710, codigo3, 60, ETQBarraExibeCodigo.becNAO);
                            }

                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // Fallback layout identical to the other three-across models.
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 30, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 30, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 30, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 380, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 380, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 380, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 710, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 710, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 710, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }

                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                acbrEtq.Desativar();
            }

            // Three across with the large-font layout only; there is no SelectedIndex choice.
            if (cmbModeloEtiqueta.Text == "TERMICA_3COLUNAS")
            {
                SaveConfig();

                acbrEtq.Ativar();

                {
                    // The whole loop shares one try. A failing row stops the loop, and Desativar
                    // below still runs.
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                // First slot: column 3 at 3, price at 40 and barcode at 130 in the
                                // fifth argument, all at sixth-argument offset 30.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 30, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 30, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 30, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 380, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 380, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 380, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }
                            i++;

                            if (i < dgvProduto.RowCount)
                            {
                                string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                                if (codigo.Length == 1)
                                    codigo = "000" + codigo;
                                else if (codigo.Length == 2)
                                    codigo = "00" + codigo;
                                else if (codigo.Length == 3)
                                    codigo = "0" + codigo;
                                else
                                    codigo = codigo;

                                string preco = "";

                                if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                                else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                    preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 20, 30, 3, 710, dgvProduto.Rows[i].Cells[3].Value.ToString(), 0, false);
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, "0", 40, 60, 40, 710, preco, 0, false);
                                acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 130, 710, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            }

                            // Up to three labels per Imprimir call.
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                acbrEtq.Desativar();
            }

            // One label per product. In the detailed layout, an expiry line is printed only when
            // the product has a scale shelf life.
            if (cmbModeloEtiqueta.Text == "GONDOLA-9X3-2-VALIDADE")
            {
                SaveConfig();

                acbrEtq.Ativar();

                // Indexes 1 and 2 use the layout that queries the shelf life. Other indexes skip
                // the database.
                if (new int[] { 1, 2 }.Contains(comboBoxModelo.SelectedIndex))
                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            // Defaults to 0, which means no expiry line when the product row is
                            // missing.
                            int validade = 0;

                            conn.desconectar();

                            // isnull turns a NULL ValidadeBalanca into 0, so a product without a
                            // shelf life is treated the same as a missing product.
                            string select = "select isnull(ValidadeBalanca,0) ValidadeBalanca from Produto where Codigo = @Codigo";

                            SqlCommand comando = new SqlCommand(select, conn.conectar());
                            comando.Parameters.AddWithValue("@Codigo", dgvProduto.Rows[i].Cells[1].Value.ToString());

                            conn.conectar();

                            // One query per row. The connection is reset before and after it.
                            SqlDataReader reader = comando.ExecuteReader();

                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    // The last row read wins; with one product per code there is
                                    // only one.
                                    validade = Convert.ToInt32(reader["ValidadeBalanca"].ToString());
                                }
                            }

                            conn.desconectar();

                            string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                            if (codigo.Length == 1)
                                codigo = "000" + codigo;
                            else if (codigo.Length == 2)
                                codigo = "00" + codigo;
                            else if (codigo.Length == 3)
                                codigo = "0" + codigo;
                            else
                                codigo = codigo;

                            string preco = "";

                            if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                            // IniciarEtiqueta begins a label, and FinalizarEtiqueta closes it
                            // before Imprimir sends it.
                            acbrEtq.IniciarEtiqueta();
                            // The name from column 2 is drawn with integer font 3 at
                            // fifth-argument offset 230.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 3, 1, 0, 230, 50, dgvProduto.Rows[i].Cells[2].Value.ToString(), 0, false);
                            // Padded code as CODE128 with digits, at offset 140.
                            acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 3, 2, 13, 140, codigo, 50, ETQBarraExibeCodigo.becSIM);

                            // The expiry line appears only for a positive shelf life. Zero or a
                            // missing value leaves the label without it.
                            if (validade > 0)
                            {
                                // Expiry is today plus the shelf-life days. For example, 7 days
                                // from the 28th of a 30-day month falls on the 5th of the next
                                // month.
                                DateTime data2 = DateTime.Now;
                                data2 = data2.AddDays(validade);

                                string validade2 = data2.ToString("dd/MM/yyyy");

                                // Printed at sixth-argument offset 400, beside the barcode at 140
                                // that shares its fifth-argument offset of 13.
                                acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 1, 2, 1, 13, 400, "VALIDADE: " + validade2, 0, false);
                            }

                            // The price uses size values 4 and 4, the largest on this label.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 3, 4, 4, 70, 50, preco, 0, false);

                            // FinalizarEtiqueta receives the copy and feed values, and the same
                            // values are passed again to Imprimir.
                            acbrEtq.FinalizarEtiqueta((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // The other layout draws the name, barcode, column 4 and price, with no expiry
                    // date.
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                            if (codigo.Length == 1)
                                codigo = "000" + codigo;
                            else if (codigo.Length == 2)
                                codigo = "00" + codigo;
                            else if (codigo.Length == 3)
                                codigo = "0" + codigo;
                            else
                                codigo = codigo;

                            string preco = "";

                            if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                            // Column 2 is drawn with the eighth argument set to 2, where the other
                            // layouts pass 0.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 1, 3, 5, 5, 13, dgvProduto.Rows[i].Cells[2].Value.ToString(), 2, false);
                            acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 200, 50, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            // Column 4 is printed beside the barcode at fifth-argument offset 200.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 1, 2, 2, 200, 30, dgvProduto.Rows[i].Cells[4].Value.ToString(), 0, false);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 2, 3, 4, 90, 10, preco, 0, false);

                            // Each label is finished and sent before the next row is drawn.
                            acbrEtq.FinalizarEtiqueta((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                // The driver is deactivated after the loop.
                acbrEtq.Desativar();
            }

            // Same two layouts as the validity model, without the shelf-life query.
            if (cmbModeloEtiqueta.Text == "GONDOLA-9X3")
            {
                SaveConfig();

                acbrEtq.Ativar();
                // Indexes 1 and 2 draw the name, barcode and price inside an IniciarEtiqueta and
                // FinalizarEtiqueta pair.
                if (new int[] { 1, 2 }.Contains(comboBoxModelo.SelectedIndex))
                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                            if (codigo.Length == 1)
                                codigo = "000" + codigo;
                            else if (codigo.Length == 2)
                                codigo = "00" + codigo;
                            else if (codigo.Length == 3)
                                codigo = "0" + codigo;
                            else
                                codigo = codigo;

                            string preco = "";

                            if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                            // Opens a new label for each product.
                            acbrEtq.IniciarEtiqueta();
                            // Name at fifth-argument offset 230 and sixth-argument offset 30,
                            // slightly left of the validity model's 50.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 3, 1, 0, 230, 30, dgvProduto.Rows[i].Cells[2].Value.ToString(), 0, false);
                            acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 3, 2, 13, 140, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            // The large price at offset 70 matches the validity model.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 3, 4, 4, 70, 50, preco, 0, false);

                            // Finishes and sends one label per product.
                            acbrEtq.FinalizarEtiqueta((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                            if (codigo.Length == 1)
                                codigo = "000" + codigo;
                            else if (codigo.Length == 2)
                                codigo = "00" + codigo;
                            else if (codigo.Length == 3)
                                codigo = "0" + codigo;
                            else
                                codigo = codigo;

                            string preco = "";

                            if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                            // The other layout matches the validity model's second layout.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 1, 3, 5, 5, 13, dgvProduto.Rows[i].Cells[2].Value.ToString(), 2, false);
                            acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 200, 50, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 1, 2, 2, 200, 30, dgvProduto.Rows[i].Cells[4].Value.ToString(), 0, false);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 2, 3, 4, 90, 10, preco, 0, false);

                            acbrEtq.FinalizarEtiqueta((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                acbrEtq.Desativar();
            }

            // Full-page offer poster: the grid rows are copied into a list that the poster form
            // lays out.
            if (cmbModeloEtiqueta.Text == "CARTAZ_OFERTA_A4_FOLHA_INTEIRA")
            {
                // Each poster entry carries only the description, price text and unit.
                List<baixaReceber.produtosCartaz> produtos = new List<baixaReceber.produtosCartaz>();

                for (int i = 0; i < dgvProduto.Rows.Count; i++)
                {
                    baixaReceber.produtosCartaz produto = new baixaReceber.produtosCartaz();
                    // Column 2 gives the description, column 5 the price as grid text, and column
                    // 4 the unit.
                    produto.Descricao = dgvProduto.Rows[i].Cells[2].Value.ToString();
                    produto.Preco = dgvProduto.Rows[i].Cells[5].Value.ToString();
                    produto.Unidade = dgvProduto.Rows[i].Cells[4].Value.ToString();

                    produtos.Add(produto);
                }

                // The form opens only for a non-empty list. Since the grid was checked earlier,
                // the list normally has one entry per row.
                if (produtos.Count > 0)
                {
                    // The poster form is modal and is not wrapped in using.
                    Aplicacoes.CartazFolhaInteira frm = new Aplicacoes.CartazFolhaInteira(produtos);
                    frm.ShowDialog();
                }

            }

            // Half-page poster: same list building as the full-page poster, shown with the
            // half-page form.
            if (cmbModeloEtiqueta.Text == "CARTAZ_OFERTA_A4_MEIA_FOLHA")
            {
                List<baixaReceber.produtosCartaz> produtos = new List<baixaReceber.produtosCartaz>();

                for (int i = 0; i < dgvProduto.Rows.Count; i++)
                {
                    baixaReceber.produtosCartaz produto = new baixaReceber.produtosCartaz();
                    produto.Descricao = dgvProduto.Rows[i].Cells[2].Value.ToString();
                    produto.Preco = dgvProduto.Rows[i].Cells[5].Value.ToString();
                    produto.Unidade = dgvProduto.Rows[i].Cells[4].Value.ToString();

                    produtos.Add(produto);
                }

                // Opens the half-page form only when at least one product was collected.
                if (produtos.Count > 0)
                {
                    Aplicacoes.CartazMeiaFolha frm = new Aplicacoes.CartazMeiaFolha(produtos);
                    frm.ShowDialog();
                }
            }

            // Weighed-product labels: for each row the user enters a quantity, and the label shows
            // the price for that amount plus the scale code.
            if (cmbModeloEtiqueta.Text == "GONDOLA-9X3_GRAMAS")
            {
                SaveConfig();

                acbrEtq.Ativar();
                if (new int[] { 1, 2 }.Contains(comboBoxModelo.SelectedIndex))
                {
                    try
                    {

                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {

                            // A modal quantity dialog opens once per product, so printing 10
                            // products asks 10 times.
                            Aplicacoes.EtiquetaQuantidadeGramas frm = new Aplicacoes.EtiquetaQuantidadeGramas(dgvProduto.Rows[i].Cells[2].Value.ToString());
                            frm.ShowDialog();

                            // The quantity is used in thousands of grams. The label multiplies it
                            // by 1000 for display and multiplies the kilogram price by it
                            // directly. For example, 0.2 means 200 grams.
                            decimal gramas = frm.gramas;

                            // The padded code is built here but is not drawn in this layout.
                            string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                            if (codigo.Length == 1)
                                codigo = "000" + codigo;
                            else if (codigo.Length == 2)
                                codigo = "00" + codigo;
                            else if (codigo.Length == 3)
                                codigo = "0" + codigo;
                            else
                                codigo = codigo;

                            // Column 5 is read as the price per kilogram, parsed in the current
                            // culture.
                            decimal valorKg = decimal.Parse(dgvProduto.Rows[i].Cells[5].Value.ToString());

                            // Price for the entered amount. For example, 29.90 per kg times 0.2
                            // gives 5.98.
                            decimal valorCalculo = valorKg * gramas;

                            conn.desconectar();

                            // Stays empty if the product has no row, so the label then shows "Cod
                            // Bal: " with nothing after it.
                            string codigoBalanca = "";

                            // Fetches the scale code for this product; no isnull is applied, so a
                            // NULL becomes an empty string through ToString.
                            string select = "select CodigoBalanca from Produto where Codigo = @Codigo";

                            SqlCommand comando = new SqlCommand(select, conn.conectar());
                            comando.Parameters.AddWithValue("@Codigo", dgvProduto.Rows[i].Cells[1].Value.ToString());

                            conn.conectar();

                            SqlDataReader reader = comando.ExecuteReader();

                            // Only the last row read is kept.
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    codigoBalanca = reader["CodigoBalanca"].ToString();
                                }
                            }

                            conn.desconectar();

                            string preco = "";

                            if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                            // Converts the entered amount to grams for the caption. For example,
                            // 0.2 becomes 200.
                            decimal grama1000 = gramas * 1000;


                            acbrEtq.IniciarEtiqueta();
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 3, 1, 0, 230, 30, dgvProduto.Rows[i].Cells[2].Value.ToString(), 0, false);
                            // The scale code is drawn as text rather than as a barcode.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 3, 1, 0, 13, 140, "Cod Bal: " + codigoBalanca, 0, false);
                            // N0 drops decimals, so 200.000 shows as "Cada 200 Gramas".
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 3, 1, 0, 15, 580, "Cada " + grama1000.ToString("N0") + " Gramas", 0, false);
                            // The computed amount price replaces the price column and is formatted
                            // with N2.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 3, 4, 4, 70, 50, "R$ " + valorCalculo.ToString("N2"), 0, false);

                            acbrEtq.FinalizarEtiqueta((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                            // One label per product, sent after its dialog closes.
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            // The other layout ignores weight entirely and prints the normal name,
                            // barcode, unit and price.
                            string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                            if (codigo.Length == 1)
                                codigo = "000" + codigo;
                            else if (codigo.Length == 2)
                                codigo = "00" + codigo;
                            else if (codigo.Length == 3)
                                codigo = "0" + codigo;
                            else
                                codigo = codigo;

                            string preco = "";

                            if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                            // Name at sixth-argument offset 15, where the other gondola models use
                            // 13.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 1, 3, 5, 5, 15, dgvProduto.Rows[i].Cells[2].Value.ToString(), 2, false);
                            acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 200, 50, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 1, 2, 2, 200, 30, dgvProduto.Rows[i].Cells[4].Value.ToString(), 0, false);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 2, 3, 4, 90, 0, preco, 0, false);

                            acbrEtq.FinalizarEtiqueta((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                // The driver is released after either layout.
                acbrEtq.Desativar();
            }

            // Prints one 80 mm label per product through System.Drawing, with no preview and no
            // ACBr driver.
            if (cmbModeloEtiqueta.Text == "GONDOLA_BOBINA_TERMICA_4")
            {
                // The printer must be named in the INI file. Without it the block shows a message
                // and ends the click handler.
                string nomeImpressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");

                // IsNullOrWhiteSpace also rejects a name made only of spaces.
                if (string.IsNullOrWhiteSpace(nomeImpressora))
                {
                    MessageBox.Show("Impressora não configurada no arquivo INI.");
                    return;
                }

                if (dgvProduto.Rows.Count == 0)
                {
                    MessageBox.Show("Nenhum produto para imprimir.");
                    return;
                }

                // One PrintDocument per row, so each product is a separate print job.
                for (int i = 0; i < dgvProduto.Rows.Count; i++)
                {
                    if (dgvProduto.Rows[i].IsNewRow) continue; // pula linha vazia do DataGridView

                    // Set before printing so ImpressaoCrediario_PrintPage4 draws this row.
                    indexImpressao = i;

                    // The using block disposes each document as soon as its job has been sent.
                    using (PrintDocument etiqueta = new PrintDocument())
                    {
                        // Every job goes to the INI printer; an unknown name makes Print throw.
                        etiqueta.PrinterSettings.PrinterName = nomeImpressora;
                        etiqueta.DocumentName = "Etiqueta Gôndola";

                        // Papel fixo + margens zeradas
                        etiqueta.DefaultPageSettings.PaperSize = new PaperSize("Etiqueta_80mm", 315, 110);
                        // Zero margins let the drawing use the whole label area.
                        etiqueta.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                        // With OriginAtMargins false, graphics coordinates start at the page
                        // corner rather than at the margin.
                        etiqueta.OriginAtMargins = false; // desenha a partir do topo-esquerdo da página

                        // Associa o evento que desenha a etiqueta
                        etiqueta.PrintPage += new PrintPageEventHandler(ImpressaoCrediario_PrintPage4);

                        // Print runs the PrintPage handler synchronously for this row before the
                        // loop moves on.
                        etiqueta.Print();


                    }
                }
            }

            // Another gondola layout with the name at the top, a wide barcode and the price
            // further across.
            if (cmbModeloEtiqueta.Text == "GONDOLA-9X3-2")
            {
                SaveConfig();

                acbrEtq.Ativar();
                if (new int[] { 1, 2 }.Contains(comboBoxModelo.SelectedIndex))
                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                            if (codigo.Length == 1)
                                codigo = "000" + codigo;
                            else if (codigo.Length == 2)
                                codigo = "00" + codigo;
                            else if (codigo.Length == 3)
                                codigo = "0" + codigo;
                            else
                                codigo = codigo;

                            string preco = "";

                            if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                            // Each product's label is opened, drawn, finished and sent in turn.
                            acbrEtq.IniciarEtiqueta();
                            // Name in integer font 4 at fifth-argument offset 200.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 4, 1, 1, 200, 30, dgvProduto.Rows[i].Cells[2].Value.ToString(), 0, false);
                            acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 5, 2, 13, 80, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            // The price sits at sixth-argument offset 300, beside the barcode
                            // rather than below the name.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 3, 4, 4, 10, 300, preco, 0, false);

                            acbrEtq.FinalizarEtiqueta((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        // QUANTIDADE DE LINHAS GRID
                        for (int i = 0; i < dgvProduto.Rows.Count; i++)
                        {
                            string codigo = dgvProduto.Rows[i].Cells[1].Value.ToString();

                            if (codigo.Length == 1)
                                codigo = "000" + codigo;
                            else if (codigo.Length == 2)
                                codigo = "00" + codigo;
                            else if (codigo.Length == 3)
                                codigo = "0" + codigo;
                            else
                                codigo = codigo;

                            string preco = "";

                            if (Etiquetas.Configuracoes.tipodepreco == "VENDA")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[5].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "PROMOCAO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[6].Value.ToString();
                            else if (Etiquetas.Configuracoes.tipodepreco == "GELADO")
                                preco = "R$ " + dgvProduto.Rows[i].Cells[7].Value.ToString();

                            // The other layout is the shared name, barcode, unit and price layout.
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 1, 3, 5, 5, 15, dgvProduto.Rows[i].Cells[2].Value.ToString(), 2, false);
                            acbrEtq.ImprimirBarras(ETQOrientacao.orNormal, TipoCodBarra.barCODE128, 2, 2, 200, 50, codigo, 30, ETQBarraExibeCodigo.becSIM);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 1, 2, 2, 200, 30, dgvProduto.Rows[i].Cells[4].Value.ToString(), 0, false);
                            acbrEtq.ImprimirTexto(ETQOrientacao.orNormal, 2, 3, 4, 90, 0, preco, 0, false);

                            acbrEtq.FinalizarEtiqueta((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                            acbrEtq.Imprimir((int)numericUpDownCopias.Value, (int)numericUpDownAvancoEtq.Value);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                // Deactivates the driver after either layout.
                acbrEtq.Desativar();
            }

            // Weight-label model handled by a report form that also needs the company code.
            if (cmbModeloEtiqueta.Text == "PESO_FANTASIA_VALIDADE")
            {
                // The table from gerarDados is passed on unchanged; the second variable refers to
                // the same object.
                DataTable dt = gerarDados();
                DataTable tabela = dt;

                // The company code is passed to the form as a string.
                int empresa = parametros.CodEmpresa;

                // Modal report form, disposed when the user closes it.
                using (Etiquetas.PESO_FANTASIA_VALIDADE frm2 = new Etiquetas.PESO_FANTASIA_VALIDADE(tabela, empresa.ToString()))
                {
                    frm2.ShowDialog();
                }
            }

            // Three-column description, code and price labels produced by their own report form.
            if (cmbModeloEtiqueta.Text == "DESCRICAO_CODIGO_PRECO_3COLUNAS")
            {
                DataTable dt = gerarDados();

                // The form receives the gerarDados table and handles the layout. Nothing runs
                // after it in this handler.
                using (Etiquetas.DESCRICAO_CODIGO_PRECO_3COLUNAS frm2 = new Etiquetas.DESCRICAO_CODIGO_PRECO_3COLUNAS(dt))
                {
                    frm2.ShowDialog();
                }
            }
        }
    }
}
