/*
 * Loads a customer's receivable titles into dgvCliente, adding late interest and fine, and prints
 * or previews invoices for the rows in that grid. buscaReceber fills the grid from ContaReceber
 * according to the filter chosen on screen. impressaofatura later reads fixed columns of that grid
 * (2 code, 4 and 5 dates, 6 original value, 7 amount to pay), so the column order written by
 * Rows.Add must match what printing reads. Printing picks a mode from parametros.impressaovenda
 * after a chooser dialog, and the preview route can query each title's sold items through
 * BuscarProdutosDaFatura. The iTextSharp helpers add styled cells to a PdfPTable, and the querying
 * methods call conn.desconectar around their work on the shared connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Policy;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Forms;
using ACBrLib.Core.Boleto;
using ACBrLib.Core.PosPrinter;
using static ACBrLib.Core.PosPrinter.PosConst;
using Principal.Classes;
using System.Speech.Synthesis;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using System.Xml.Serialization;
using System.Timers;
using RestSharp;
using static System.Net.Mime.MediaTypeNames;

using Image = System.Drawing.Image;

using System.Diagnostics.Eventing.Reader;

using System.IO;
using ACBrLib.Core.PIXCD;
namespace Principal
{
    public partial class BaixaReceber : Form
    {
        /// <summary>
        /// Row of an invoice's product listing, filled from one VendaD line. PrecoTotal is read
        /// from the database as stored, not computed from Quantidade times PrecoVenda.
        /// </summary>
        public class ProdutoFaturaPDF
        {
            public string Codigo { get; set; }
            public string NomeProduto { get; set; }
            public decimal Quantidade { get; set; }
            public decimal PrecoVenda { get; set; }
            public decimal PrecoTotal { get; set; }
        }
        /// <summary>
        /// Returns the items of the sale linked to a receivable title. The query goes from
        /// ContaReceber to its VendaC sale through CodVendaC, then to every VendaD line of that
        /// sale. A title with no linked sale, or a sale with no lines, gives an empty list rather
        /// than null. Numeric columns go through ConverterDecimalSeguro, so a null or unparsable
        /// value becomes 0 instead of throwing. Database errors are not caught here; they reach the
        /// caller after the finally block has disconnected.
        /// </summary>
        private List<ProdutoFaturaPDF> BuscarProdutosDaFatura(string codigoTitulo)
        {
            var lista = new List<ProdutoFaturaPDF>();

            try
            {
                // Drops any connection left open by an earlier caller, so conectar below starts
                // from a known state.
                conn.desconectar();

                string sql = @"
            SELECT 
                vd.Codigo,
                vd.NomeProduto,
                vd.Quantidade,
                vd.PrecoVenda,
                vd.PrecoTotal
            FROM VendaC vc
            JOIN VendaD vd ON vd.CodigoVendaC = vc.Codigo
            JOIN ContaReceber rec ON rec.CodVendaC = vc.Codigo
            WHERE rec.Codigo = @CodigoTitulo";

                using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
                {
                    // The title code is bound as a parameter, so its text is never spliced into
                    // the SQL.
                    cmd.Parameters.AddWithValue("@CodigoTitulo", codigoTitulo);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            lista.Add(new ProdutoFaturaPDF
                            {
                                Codigo = dr["Codigo"].ToString(),
                                NomeProduto = dr["NomeProduto"].ToString(),
                                Quantidade = ConverterDecimalSeguro(dr["Quantidade"]),
                                PrecoVenda = ConverterDecimalSeguro(dr["PrecoVenda"]),
                                PrecoTotal = ConverterDecimalSeguro(dr["PrecoTotal"])
                            });
                        }
                    }
                }
            }
            finally
            {
                // Runs on success and on exception, so the shared connection is not left open when
                // the command or reader throws.
                conn.desconectar();
            }

            return lista;
        }
        /// <summary>
        /// Adds a heading cell that spans colspan columns, with the given background, a light grey
        /// border (225,225,225) and 8pt padding. For example, colspan 4 on a four-column table
        /// fills a whole row.
        /// </summary>
        private void AdicionarCelulaTitulo(
      iTextSharp.text.pdf.PdfPTable tabela,
      string texto,
      iTextSharp.text.Font fonte,
      iTextSharp.text.BaseColor fundo,
      int colspan)
        {
            iTextSharp.text.pdf.PdfPCell cell =
                new iTextSharp.text.pdf.PdfPCell(
                    new iTextSharp.text.Phrase(texto, fonte));

            cell.Colspan = colspan;
            cell.BackgroundColor = fundo;
            cell.BorderColor = new iTextSharp.text.BaseColor(225, 225, 225);
            cell.Padding = 8f;

            tabela.AddCell(cell);
        }private void AdicionarCelula(
    iTextSharp.text.pdf.PdfPTable tabela,
    string texto,
    iTextSharp.text.Font fonte,
    iTextSharp.text.BaseColor fundo)
        {
            // A null text becomes an empty phrase, so a missing value still yields exactly one
            // cell and the cells after it stay in their columns. Body cells use 7pt padding and
            // the same grey border as the heading cell.
            var cell = new iTextSharp.text.pdf.PdfPCell(
                new iTextSharp.text.Phrase(texto ?? "", fonte));

            cell.BackgroundColor = fundo;
            cell.BorderColor = new iTextSharp.text.BaseColor(225, 225, 225);
            cell.Padding = 7f;

            tabela.AddCell(cell);
        }
        /// <summary>
        /// Adds a centred column-header cell whose border has the same colour as its background, so
        /// adjacent header cells read as one continuous band. Padding is 6pt.
        /// </summary>
        private void AdicionarCabecalho(iTextSharp.text.pdf.PdfPTable tabela, string texto, iTextSharp.text.Font fonte, iTextSharp.text.BaseColor fundo)
        {
            var cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(texto, fonte));
            cell.BackgroundColor = fundo;
            cell.BorderColor = fundo;
            cell.Padding = 6f;
            cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
            tabela.AddCell(cell);
        }

        /// <summary>
        /// Adds a body cell with a caller-chosen horizontal alignment, left by default; passing
        /// Element.ALIGN_RIGHT lines up monetary columns, for example. A null text becomes an empty
        /// cell, as in AdicionarCelula.
        /// </summary>
        private void AdicionarCelulaTabela(
    iTextSharp.text.pdf.PdfPTable tabela,
    string texto,
    iTextSharp.text.Font fonte,
    iTextSharp.text.BaseColor fundo,
    int alinhamento = iTextSharp.text.Element.ALIGN_LEFT)
        {
            var cell = new iTextSharp.text.pdf.PdfPCell(
                new iTextSharp.text.Phrase(texto ?? "", fonte));

            cell.BackgroundColor = fundo;
            cell.BorderColor = new iTextSharp.text.BaseColor(225, 225, 225);
            cell.Padding = 6f;
            cell.HorizontalAlignment = alinhamento;

            tabela.AddCell(cell);
        }
        /// <summary>
        /// Converts a database or grid value to decimal without throwing. Null gives 0; otherwise
        /// an "R$" marker and surrounding spaces are removed, the text is tried with pt-BR rules,
        /// then with invariant rules, and 0 is returned when both fail. Because pt-BR is tried
        /// first, text it accepts is never reinterpreted with invariant rules. Example: "R$
        /// 1.234,56" becomes "1.234,56", which pt-BR parses as 1234.56.
        /// </summary>
        private decimal ConverterDecimalSeguro(object valor)
        {
            if (valor == null) return 0;

            string texto = valor.ToString()
                                .Replace("R$", "")
                                .Trim();

            // NumberStyles.Any also allows thousands separators, signs and parentheses for
            // negatives, so "(12,50)" parses as -12.50 under pt-BR.
            if (decimal.TryParse(texto,
                System.Globalization.NumberStyles.Any,
                new System.Globalization.CultureInfo("pt-BR"),
                out decimal resultado))
            {
                return resultado;
            }

            if (decimal.TryParse(texto,
                System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture,
                out resultado))
            {
                return resultado;
            }

            // Reached for text that neither culture accepts. This includes the empty string that
            // DBNull.Value.ToString() returns, so a NULL column reads as 0.
            return 0;
        }
        /// <summary>
        /// Makes a customer name usable as a file name. Each character listed by
        /// Path.GetInvalidFileNameChars is replaced by '_' and the result is trimmed; a null, empty
        /// or blank name becomes "Cliente". Example on Windows: "Loja/Centro: Ltda" gives
        /// "Loja_Centro_ Ltda".
        /// </summary>
        private string LimparNomeArquivo(string nome)
        {
            if (string.IsNullOrWhiteSpace(nome))
                return "Cliente";

            foreach (char c in Path.GetInvalidFileNameChars())
                nome = nome.Replace(c, '_');

            return nome.Trim();
        }
        /// <summary>
        /// Shows the on-screen invoice preview. Each TituloFatura is copied field by field into a
        /// TituloFaturaPreview. When imprimirProdutos is true, each title's sale items are loaded
        /// with BuscarProdutosDaFatura; otherwise Produtos is not assigned here. The form is opened
        /// with ShowDialog, so this call returns only after the user closes the preview.
        /// </summary>
        private void AbrirPreviewFatura(
    string caixa,
    string usuario,
    string cliente,
    List<Principal.Classes.ImpressaoACBR.TituloFatura> titulos,
    bool imprimirProdutos)
        {
            var previewTitulos = new List<TituloFaturaPreview>();

            foreach (var t in titulos)
            {
                var item = new TituloFaturaPreview
                {
                    CodigoTitulo = t.codigoTitulo,
                    ValorOriginal = t.ValorOriginal,
                    DataMovimento = t.DataMovimento,
                    DataVencimento = t.DataVencimento,
                    ValorPagar = t.ValorPagar
                };

                if (imprimirProdutos)
                {
                    // Runs one query per title, and each query opens and closes the shared
                    // connection, so the cost grows with the number of selected titles.
                    item.Produtos = BuscarProdutosDaFatura(t.codigoTitulo);
                }

                previewTitulos.Add(item);
            }

            // The company data comes from the global parametros.empresa, next to the terminal,
            // user and customer texts passed in.
            var frm = new Relatorios.FrmPreviewFatura(
                parametros.empresa,
                caixa,
                usuario,
                cliente,
                previewTitulos);

            frm.ShowDialog();
        }
        /// <summary>
        /// Prints the customer's invoice from the rows now in dgvCliente. The ImpressaoVendas
        /// chooser is shown modally first, and the mode is then read from
        /// parametros.impressaovenda, so the mode used is whatever that value holds once the dialog
        /// closes. "GRÁFICA_PDF" hands the titles to GerarPdfFaturaGrafica, "GRÁFICA" opens the
        /// preview, and "CUPOM" prints a receipt. The mode tests are separate ifs on exact strings,
        /// so any other value prints nothing. Rows are read by fixed column index, so a layout
        /// change in buscaReceber must be matched here.
        /// </summary>
        private void impressaofatura()
        {
            ImpressaoVendas imp = new ImpressaoVendas();
            // imp is kept after the dialog closes because the CUPOM route reads its whats and pdf
            // flags.
            imp.ShowDialog();
            impressao = parametros.impressaovenda.ToString();

                if (impressao == "GRÁFICA_PDF")
                {
                    var titulos = new List<Principal.Classes.ImpressaoACBR.TituloFatura>();

                    bool imprimirProdutos = false;

                    // The answer is compared by name: DialogResult.Yes.ToString() is "Yes", which
                    // upper-cases to "YES". Any other answer leaves products out.
                    if (MessageBox.Show(
                        "Deseja imprimir os produtos na fatura?",
                        "Impressão",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question).ToString().ToUpper() == "YES")
                    {
                        imprimirProdutos = true;
                    }

                    // line is a manual index kept in step with the foreach, so Rows[line] and row
                    // always point to the same grid row.
                    int line = 0;

                    foreach (DataGridViewRow row in dgvCliente.Rows)
                    {
                        // Column 7 holds the amount due with interest and fine, and column 6 the
                        // original amount, as buscaReceber writes them. Both are passed on as
                        // formatted text, not as numbers.
                        precovenda = Convert.ToString(dgvCliente.Rows[line].Cells[7].Value);
                        string j = Convert.ToString(dgvCliente.Rows[line].Cells[6].Value);

                        bool lerFatura = false;

                        // When impsel is set, only rows whose column-0 checkbox holds true are
                        // included; an unchecked cell, a null value or a non-bool value excludes
                        // the row. When impsel is false, every row is included.
                        if (impsel)
                        {
                            DataGridViewCheckBoxCell cellValue = (DataGridViewCheckBoxCell)row.Cells[0];
                            object valor = cellValue.Value;

                            if ((valor != null) && (valor is bool) && ((bool)valor == true))
                                lerFatura = true;
                            else
                                lerFatura = false;
                        }
                        else
                            lerFatura = true;

                        if (lerFatura)
                        {
                            var fatura = new Principal.Classes.ImpressaoACBR.TituloFatura();

                            // Cells 4, 5 and 2 are read with Value.ToString(), so a row whose date
                            // or code cell is empty throws NullReferenceException here.
                            titulos.Add(new Principal.Classes.ImpressaoACBR.TituloFatura
                            {
                                ValorOriginal = j,
                                DataMovimento = dgvCliente.Rows[line].Cells[4].Value.ToString(),
                                DataVencimento = dgvCliente.Rows[line].Cells[5].Value.ToString(),
                                ValorPagar = precovenda,
                                codigoTitulo = dgvCliente.Rows[line].Cells[2].Value.ToString()
                            });
                        }

                        line++;
                    }

                    // The customer label is built as code, hyphen, name, for example "15-Loja
                    // Centro".
                    GerarPdfFaturaGrafica(
                        txbTerminal.Text,
                        parametros.usuario,
                        txbCodCliente.Text + "-" + txbNomeCliente.Text,
                        titulos,
                        imprimirProdutos);
                }
                          // Collects titles the same way as the PDF route, but passes them to
                          // AbrirPreviewFatura for an on-screen preview.
                          if (impressao == "GRÁFICA") {


                    var titulos = new List<Principal.Classes.ImpressaoACBR.TituloFatura>();

                              bool imprimirProdutos = false;

                              if (MessageBox.Show(
                                  "Deseja imprimir os produtos na fatura?",
                                  "Impressão",
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question).ToString().ToUpper() == "YES")
                              {
                                  imprimirProdutos = true;
                              }
                              int line = 0;

                              foreach (DataGridViewRow row in dgvCliente.Rows) {

                                  precovenda = Convert.ToString(dgvCliente.Rows[line].Cells[7].Value);

                                  string j = Convert.ToString(dgvCliente.Rows[line].Cells[6].Value);

                                  bool lerFatura = false;

                                  if (impsel)
                                  {
                                      DataGridViewCheckBoxCell cellValue = (DataGridViewCheckBoxCell)row.Cells[0];
                                      object valor = cellValue.Value;

                                      if ((valor != null) && (valor is bool) && ((bool)valor == true))
                                          lerFatura = true;
                                      else
                                          lerFatura = false;
                                  }
                                  else
                                      lerFatura = true;



                                  if (lerFatura)
                                  {
                                      var fatura = new Principal.Classes.ImpressaoACBR.TituloFatura();

                                      titulos.Add(new Principal.Classes.ImpressaoACBR.TituloFatura
                                      {
                                          ValorOriginal = j,
                                          DataMovimento = dgvCliente.Rows[line].Cells[4].Value.ToString(),
                                          DataVencimento = dgvCliente.Rows[line].Cells[5].Value.ToString(),
                                          ValorPagar = precovenda,
                                          codigoTitulo = dgvCliente.Rows[line].Cells[2].Value.ToString()
                                      });
                                  }

                                  line++;
                              }

                              AbrirPreviewFatura(
                                  txbTerminal.Text,
                                  parametros.usuario,
                                  txbCodCliente.Text + "-" + txbNomeCliente.Text,
                                  titulos,
                                  imprimirProdutos);

                          }
                          // Receipt printing has two routes. With impressaocentralizador set to
                          // "S", the titles go to the ACBr POS printer. Otherwise a Windows
                          // PrintDocument is sized to the grid and drawn by
                          // ImpressaoFatura_PrintPage.
                          if (impressao == "CUPOM") {

                              if (impressaocentralizador == "S") {
                                  var titulos = new List<Principal.Classes.ImpressaoACBR.TituloFatura>();

                                  // When imprimirselecionados is "S", impsel is switched on if at
                                  // least one row is checked, so the loop below keeps only checked
                                  // rows. With no checked row, impsel keeps the value it already
                                  // had.
                                  if (imprimirselecionados == "S") {
                                      foreach (DataGridViewRow row in dgvCliente.Rows) {
                                          DataGridViewCheckBoxCell cellValue = (DataGridViewCheckBoxCell)row.Cells[0];
                                          object valor = cellValue.Value;

                                          if ((valor != null) && (valor is bool) && ((bool)valor == true)) {
                                              impsel = true;
                                          }
                                      }
                                  }



                                  int line = 0;

                                  foreach (DataGridViewRow row in dgvCliente.Rows) {
                                      precovenda = Convert.ToString(dgvCliente.Rows[line].Cells[7].Value);

                                      string j = Convert.ToString(dgvCliente.Rows[line].Cells[6].Value);

                                      bool lerFatura = false;

                                      if (impsel) {
                                          DataGridViewCheckBoxCell cellValue = (DataGridViewCheckBoxCell)row.Cells[0];
                                          object valor = cellValue.Value;

                                          if ((valor != null) && (valor is bool) && ((bool)valor == true))
                                              lerFatura = true;
                                          else
                                              lerFatura = false;
                                      }
                                      else
                                          lerFatura = true;



                                      if (lerFatura) {
                                          var fatura = new Principal.Classes.ImpressaoACBR.TituloFatura();

                                          titulos.Add(new Principal.Classes.ImpressaoACBR.TituloFatura {
                                              ValorOriginal = j,
                                              DataMovimento = dgvCliente.Rows[line].Cells[4].Value.ToString(),
                                              DataVencimento = dgvCliente.Rows[line].Cells[5].Value.ToString(),
                                              ValorPagar = precovenda,
                                              codigoTitulo = dgvCliente.Rows[line].Cells[2].Value.ToString()
                                          });
                                      }

                                      line++;
                                  }

                              // With no collected titles, nothing is sent to the printer and the
                              // products question is not asked.
                              if (titulos.Count > 0) {
                                  bool incluirProdutos = false;

                                  if (MessageBox.Show(
                                      "Deseja imprimir os produtos na fatura?",
                                      "Impressão",
                                      MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Question).ToString().ToUpper() == "YES") {
                                      incluirProdutos = true;
                                  }

                                  // posPrinter is the form's ACBr POS printer instance. The whats
                                  // and pdf flags chosen in ImpressaoVendas are passed through
                                  // unchanged.
                                  ImpressaoACBR pnimpressao = new ImpressaoACBR();
                                  pnimpressao.impressaoFaturaACBR(
                                      txbTerminal.Text,
                                      parametros.usuario,
                                      txbCodCliente.Text + "-" + txbNomeCliente.Text,
                                      titulos,
                                      posPrinter,
                                      imp.whats,
                                      imp.pdf,
                                      incluirProdutos);
                              }
                          }
                          else {
                                  
                                  // impsel is reset first and turned on only if some row is
                                  // checked. On this route it therefore matches the current
                                  // checkboxes when imprimirselecionados is "S", and is false
                                  // otherwise.
                                  impsel = false;

                                  if (imprimirselecionados == "S") {
                                      foreach (DataGridViewRow row in dgvCliente.Rows) {
                                          DataGridViewCheckBoxCell cellValue = (DataGridViewCheckBoxCell)row.Cells[0];
                                          object valor = cellValue.Value;

                                          if ((valor != null) && (valor is bool) && ((bool)valor == true)) {
                                              impsel = true;
                                          }
                                      }
                                  }




                                  PrintDocument printDocument1 = new PrintDocument();

                                  // The printer name and the preview choice come from the
                                  // [IMPRESSORA] section of the INI file. VISUALIZA must be
                                  // exactly "Sim" to open the preview.
                                  string impress = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                                  string visualiza = ini.IniReadValue("IMPRESSORA", "VISUALIZA");

                                  printDocument1.PrinterSettings.PrinterName = impress;
                                  printDocument1.DocumentName = "Cupom";

                                  // PaperSize takes hundredths of an inch, so the receipt is 2.85
                                  // inches wide over a 3.90-inch base plus 0.30 inch per grid row.
                                  // For example, 10 rows give 285 by 690, which is 6.9 inches
                                  // tall. The height counts every grid row, not only checked ones,
                                  // and zero rows or more than 1000 leave the printer's default
                                  // page size.
                                  int totalRows = dgvCliente.Rows.Count;
                                  if (totalRows > 0 && totalRows <= 1000) // Restringindo ao limite do papel
                                  {
                                      printDocument1.DefaultPageSettings.PaperSize = new PaperSize("Cupom", 285, 390 + (totalRows * 30));
                                  }
                                  

                                  // The handler is attached before Print or the preview, because
                                  // both raise PrintPage to draw the pages.
                                  printDocument1.PrintPage += new PrintPageEventHandler(ImpressaoFatura_PrintPage);

                                  if (visualiza == "Sim")
                                  {

                                      // The preview dialog drives the same PrintDocument, so
                                      // printing from it raises PrintPage again.
                                      previaImpressao.Document = printDocument1;
                                      previaImpressao.WindowState = FormWindowState.Maximized;
                                      previaImpressao.ShowDialog();
                                  }
                                  else
                                  {
                                      printDocument1.Print();
                                  }

                              }
                         }
        }

                          /// <summary>
                          /// Menu entry that starts the invoice printing flow.
                          /// </summary>
                          private void imprimirFaturaToolStripMenuItem_Click(object sender, EventArgs e)
        {

            impressaofatura();
        }

        /// <summary>
        /// Backspace or Enter in the customer-name box discards the loaded titles: the grid rows
        /// are removed, limpatela resets the screen and atualizaTotais runs. e.Handled is not set,
        /// so the text box still processes the key.
        /// </summary>
        private void txbNomeCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back) {
                dgvCliente.Rows.Clear();
                limpatela();
                atualizaTotais();
            }

            if (e.KeyCode == Keys.Return) {
                dgvCliente.Rows.Clear();
                limpatela();
                atualizaTotais();
            }
        }
        /// <summary>
        /// Reloads dgvCliente with CRD or CRE receivable titles according to the screen filters.
        /// With chkTitulo it loads one title by code; otherwise it loads the customer's titles in
        /// the date range: all of them, only paid ones, or only open ones by default. For late
        /// titles it adds simple daily interest from jurosreceber and a fine from percentualmulta,
        /// writing the amount due to column 7 and interest plus fine to column 12. Amounts arrive
        /// from SQL as comma-decimal text and are parsed with the current culture.
        /// </summary>
        public void buscaReceber()
        {
            valortotalvenda = 0;
            codigoselecionado = "";
            valorselecionado = 0;
            btnAbaterCredito.Visible = false;
            valorjuros = 0;
            valorselecionadocomjuros = 0;
            lblValorSelecinado.Text = "0,00";
            lblTotal.Text = "0,00";
            lblTotalJuros.Text = "0,00";

            // Only column 0, the selection checkbox that impressaofatura reads, stays editable;
            // columns 1 to 10 are locked. Columns from 11 on keep whatever ReadOnly setting they
            // already have.
            dgvCliente.ReadOnly = false;
            dgvCliente.Columns[1].ReadOnly = true;
            dgvCliente.Columns[2].ReadOnly = true;
            dgvCliente.Columns[3].ReadOnly = true;
            dgvCliente.Columns[4].ReadOnly = true;
            dgvCliente.Columns[5].ReadOnly = true;
            dgvCliente.Columns[6].ReadOnly = true;
            dgvCliente.Columns[7].ReadOnly = true;
            dgvCliente.Columns[8].ReadOnly = true;
            dgvCliente.Columns[9].ReadOnly = true;
            dgvCliente.Columns[10].ReadOnly = true;
            // The DataSource is cleared before Rows.Clear because WinForms does not allow clearing
            // the rows of a data-bound grid. Rows are then added one by one below.
            dgvCliente.DataSource = null;
            dgvCliente.Rows.Clear();
            dgvCliente.Refresh();


            var prn = "";

            // Only the open-titles query uses prn. "V" orders by due date, "M" by movement date,
            // and any other value leaves that query without ORDER BY. prn only ever holds one of
            // these two fixed texts or is empty.
            if (pdOrdemBuscaReceber == "V")
                prn = " order by ContaReceber.DataVencimento ";
            else if (pdOrdemBuscaReceber == "M")
                prn = " order by ContaReceber.DataMovimento ";

                if (chkTitulo.Checked) {

                    // Looks up a single title by parametros.tituloparabaixar. The customer and
                    // date filters are not applied, so the title is found whatever customer is on
                    // screen.
                    conn.desconectar();
                    // SQL Server computes Situ: unpaid and due after now gives 'DIA', unpaid and
                    // due before now gives 'ATZ', and paid titles are labelled by comparing
                    // payment and due dates. Valor and ValorPago return as text with '.' replaced
                    // by ','; for example 150.75 becomes "150,75", which decimal.Parse reads as
                    // 150.75 under a comma-decimal culture such as pt-BR. Dates return as
                    // dd/mm/yyyy text (style 103).
                    string sqlb = "SELECT case when DataPagamento is null and DataVencimento > Getdate() then 'DIA' when DataPagamento is null and DataVencimento < GETDATE() then 'ATZ' when DataPagamento < DataVencimento then 'ATZ' when DataPagamento is not null and DataPagamento > DataVencimento then 'ATZ' when DataPagamento = DataVencimento then 'DIA'  end as Situ, Codigo, convert(varchar, " +
                     "DataMovimento, 103) as DataMovimento, convert(varchar, DataVencimento, 103 ) as DataVencimento, REPLACE(Valor, '.', ',') as Valor, Parcela, TotalParcela, convert(varchar, DataPagamento, 103) as DataPagamento, REPLACE(ValorPago, '.', ',') as ValorPago, isnull(CodVendaC,0) as Venda, DebitoCredito, TipoPagamento, isnull(CodOrdemServicoC, 0) CodOrdemServicoC FROM ContaReceber where Codigo = @Codigo and TipoPagamento in ('CRD', 'CRE') order by ContaReceber.DataVencimento desc";

                SqlCommand cmdc = new SqlCommand(sqlb, conn.conectar());
                cmdc.Parameters.AddWithValue("@Codigo", parametros.tituloparabaixar.ToString());

                conn.conectar();
                SqlDataReader read = cmdc.ExecuteReader();

                // An empty result shows a message, disconnects and returns. The grid stays empty,
                // the labels stay at 0,00 and atualizaTotais is not called.
                if (!read.HasRows) {
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    conn.desconectar();
                    txbNomeCliente.Focus();
                    return;
                }

                if (read.HasRows) {
                    while (read.Read()) {

                        decimal valor = decimal.Parse(read["Valor"].ToString());

                        // valortotalvenda adds up the original value of every loaded title as a
                        // float, paid or not.
                        valortotalvenda = (float)valor + valortotalvenda;
                        float valorpago;
                        // A NULL ValorPago arrives as an empty string, because DBNull.ToString()
                        // returns "", and counts as 0.
                        if (read["ValorPago"].ToString() == "") {
                            valorpago = 0;
                        }
                        else {
                            valorpago = float.Parse(read["ValorPago"].ToString());
                        }

                        // Days late are counted between whole dates. Today is formatted as
                        // dd/MM/yyyy, and both strings are parsed back with the current culture,
                        // which must read that day-first layout. Example: due 01/03 and today
                        // 11/03 gives 10.
                        string dataV = read["DataVencimento"].ToString();
                        string dataA = DateTime.Now.ToString("dd/MM/yyyy");

                        TimeSpan tsdias = Convert.ToDateTime(dataA) - Convert.ToDateTime(dataV);
                        int DiasAtrazados = tsdias.Days;

                        decimal jurosRecalculados = 0;
                        decimal jurosParaTela = 0;

                        if (DiasAtrazados > 0) {
                            decimal valorDocumento = decimal.Parse(valor.ToString());
                            decimal taxaJurosMensal = jurosreceber; // Taxa mensal
                            DateTime dVencimento = DateTime.Parse(read["DataVencimento"].ToString());
                            DateTime dAtual = DateTime.Now;
                            // diasAtraso uses the current time of day against the due date at
                            // midnight. TimeSpan.Days truncates, so 10 days 14 hours still gives
                            // 10, the same as DiasAtrazados.
                            int diasAtraso = (dAtual - dVencimento).Days;

                            // Worked example: valor 100,00, jurosreceber 3 (percent per month) and
                            // 10 days late give taxaDiaria 0.001, jurosRecalculados 101,00 and
                            // jurosParaTela 1,00.
                            if (diasAtraso > 0) {
                            
                                // 2. Calcula a taxa de juros diária (ao dia)
                                // Mensal / 30 dias / 100 para converter porcentagem em decimal
                                decimal taxaDiaria = (taxaJurosMensal / 30m) / 100m;

                                // 3. Aplica a fórmula original: Valor * (1 + taxaDiaria * dias)
                                jurosRecalculados = valorDocumento * (1m + (taxaDiaria * diasAtraso));

                                // 4. Calcula o valor de juros isolado (Recalculado - Original)
                                jurosParaTela = jurosRecalculados - valorDocumento;
                            }
                            // The fine applies only when percentualmulta is positive and the delay
                            // exceeds diascobrancamulta days. Continuing the example with
                            // percentualmulta 2 and diascobrancamulta 5: the fine is 2,00, column
                            // 7 becomes 103,00 and column 12 shows 3,00.
                            if (percentualmulta > 0) {
                                if (DiasAtrazados > diascobrancamulta) {
                                    // Multa calculada a partir do valor base original
                                    decimal valorMultaRecalculado = decimal.Parse(valor.ToString()) * percentualmulta / 100;

                                    // Valor recalculado passa a ser o Principal (Multa) + Juros
                                    jurosRecalculados = jurosRecalculados + valorMultaRecalculado;

                                    // Exibe apenas o que é juro e multa na coluna
                                    jurosParaTela = jurosRecalculados - decimal.Parse(valor.ToString());
                                }
                            }
                        }
                        else {
                            // A title that is not yet late shows its original value as the amount
                            // due and 0,00 interest.
                            jurosRecalculados = decimal.Parse(valor.ToString());
                        }
                        // Column order: checkbox (null), Situ, code, sale, movement date, due
                        // date, original value, amount due, installment, installment count,
                        // payment date, amount paid, interest plus fine, DebitoCredito, service
                        // order. "N2" formats with the current culture, giving "1.234,56" under
                        // pt-BR. impressaofatura reads columns 2, 4, 5, 6 and 7 by index.
                        dgvCliente.Rows.Add(null,
                            read["Situ"].ToString(),
                            Convert.ToInt32(read["Codigo"]),
                            Convert.ToInt32(read["Venda"]),
                            read["DataMovimento"].ToString(),
                            read["DataVencimento"].ToString(),
                            valor.ToString("N2"),
                            jurosRecalculados.ToString("N2"),
                            read["Parcela"].ToString(),
                            read["TotalParcela"].ToString(),
                            read["DataPagamento"].ToString(),
                            valorpago.ToString("N2"),
                            jurosParaTela.ToString("N2"), // Juros separado, exibido na tela
                            read["DebitoCredito"].ToString(),
                            read["CodOrdemServicoC"].ToString());
                        // ClearSelection after each added row keeps any row from showing as
                        // selected once loading ends.
                        dgvCliente.ClearSelection();
                    }

                }

                conn.desconectar();
                // Reached only on the success path; the empty-result path returned earlier.
                atualizaTotais();
            }
              else {
                  // All of the customer's titles due inside the range, paid or not.
                  if (radioTodos.Checked == true) {
                      btnAbaterCredito.Visible = false;
                      // The date pickers' text is parsed with the current culture and sent as
                      // yyyy-MM-dd text. BETWEEN includes both ends, so a range from 01/03 to
                      // 31/03 also covers titles due on either of those days.
                      string dInicio = DateTime.Parse(dateInicio.Text.ToString()).ToString("yyyy-MM-dd");
                      string dFim = DateTime.Parse(dateFim.Text.ToString()).ToString("yyyy-MM-dd");

                      conn.desconectar();
                      string sqlb = "SELECT case when DataPagamento is null and DataVencimento > Getdate() then 'DIA' when DataPagamento is null and DataVencimento < GETDATE() then 'ATZ' when DataPagamento < DataVencimento then 'ATZ' when DataPagamento is not null and DataPagamento > DataVencimento then 'ATZ' when DataPagamento = DataVencimento then 'DIA'  end as Situ, Codigo, convert(varchar, " +
                       "DataMovimento, 103) as DataMovimento, convert(varchar, DataVencimento, 103 ) as DataVencimento, REPLACE(Valor, '.', ',') as Valor, Parcela, TotalParcela, convert(varchar, DataPagamento, 103) as DataPagamento, REPLACE(ValorPago, '.', ',') as ValorPago, isnull(CodVendaC,0) as Venda, DebitoCredito, isnull(CodOrdemServicoC, 0) CodOrdemServicoC FROM ContaReceber where CodCliente = @CodCliente and DataVencimento Between @DataInicio and @DataFim and TipoPagamento in ('CRD', 'CRE') order by ContaReceber.DataVencimento desc";

                      SqlCommand cmdc = new SqlCommand(sqlb, conn.conectar());
                      cmdc.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                      cmdc.Parameters.AddWithValue("@DataInicio", dInicio);
                      cmdc.Parameters.AddWithValue("@DataFim", dFim);

                      conn.conectar();
                      SqlDataReader read = cmdc.ExecuteReader();

                      if (!read.HasRows) {
                          MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                          conn.desconectar();
                          txbNomeCliente.Focus();
                          return;
                      }

                      if (read.HasRows) {
                          while (read.Read()) {

                              decimal valor = decimal.Parse(read["Valor"].ToString());

                              valortotalvenda = (float)valor + valortotalvenda;
                              float valorpago;
                              if (read["ValorPago"].ToString() == "") {
                                  valorpago = 0;
                              }
                              else {
                                  valorpago = float.Parse(read["ValorPago"].ToString());
                              }

                              decimal jurosRecalculados = 0;
                              decimal jurosParaTela = 0;

                              // Interest is computed only for titles with nothing paid. A title
                              // with any ValorPago, even a partial one, shows its original value
                              // as the amount due and 0,00 interest.
                              if (valorpago == 0) {
                                  string dataV = read["DataVencimento"].ToString();
                                  string dataA = DateTime.Now.ToString("dd/MM/yyyy");

                                  TimeSpan tsdias = Convert.ToDateTime(dataA) - Convert.ToDateTime(dataV);
                                  int DiasAtrazados = tsdias.Days;

                                  // Uses the same interest and fine rules as the single-title
                                  // lookup, starting from the first day after the due date.
                                  if (DiasAtrazados > 0) {
                                      decimal valorDocumento = decimal.Parse(valor.ToString());
                                      decimal taxaJurosMensal = jurosreceber; // Taxa mensal
                                      DateTime dVencimento = DateTime.Parse(read["DataVencimento"].ToString());
                                      DateTime dAtual = DateTime.Now;
                                      int diasAtraso = (dAtual - dVencimento).Days;

                                      if (diasAtraso > 0) {

                                          // 2. Calcula a taxa de juros diária (ao dia)
                                          // Mensal / 30 dias / 100 para converter porcentagem em decimal
                                          decimal taxaDiaria = (taxaJurosMensal / 30m) / 100m;

                                          // 3. Aplica a fórmula original: Valor * (1 + taxaDiaria * dias)
                                          jurosRecalculados = valorDocumento * (1m + (taxaDiaria * diasAtraso));

                                          // 4. Calcula o valor de juros isolado (Recalculado - Original)
                                          jurosParaTela = jurosRecalculados - valorDocumento;
                                      } 
                                      if (percentualmulta > 0) {
                                          if (DiasAtrazados > diascobrancamulta) {
                                              // Multa calculada a partir do valor base original
                                              decimal valorMultaRecalculado = decimal.Parse(valor.ToString()) * percentualmulta / 100;

                                              // Valor recalculado passa a ser o Principal (Multa) + Juros
                                              jurosRecalculados = jurosRecalculados + valorMultaRecalculado;

                                              // Exibe apenas o que é juro e multa na coluna
                                              jurosParaTela = jurosRecalculados - decimal.Parse(valor.ToString());
                                          }
                                      }
                                  }
                                  else {
                                      jurosRecalculados = decimal.Parse(valor.ToString());
                                  }
                              }
                              else {
                                  jurosRecalculados = decimal.Parse(valor.ToString());
                              }
                              dgvCliente.Rows.Add(null,
                                  read["Situ"].ToString(),
                                  Convert.ToInt32(read["Codigo"]),
                                  Convert.ToInt32(read["Venda"]),
                                  read["DataMovimento"].ToString(),
                                  read["DataVencimento"].ToString(),
                                  valor.ToString("N2"),
                                  jurosRecalculados.ToString("N2"),
                                  read["Parcela"].ToString(),
                                  read["TotalParcela"].ToString(),
                                  read["DataPagamento"].ToString(),
                                  valorpago.ToString("N2"),
                                  jurosParaTela.ToString("N2"),
                                  read["DebitoCredito"].ToString(),
                                  read["CodOrdemServicoC"].ToString());
                              dgvCliente.ClearSelection();
                          }

                      }
                      conn.desconectar();
                  }
                  else if (radioPagos.Checked == true) {
                      // Paid titles only, filtered and ordered by payment date rather than due
                      // date.
                      btnAbaterCredito.Visible = false;
                      string dInicio = DateTime.Parse(dateInicio.Text.ToString()).ToString("yyyy-MM-dd");
                      string dFim = DateTime.Parse(dateFim.Text.ToString()).ToString("yyyy-MM-dd");

                      conn.desconectar();
                      // Situ here is 'DIA' only when payment came before the due date; payment on
                      // or after the due date gives 'ATZ'.
                      string sqlb = "select case when DataPagamento < DataVencimento then 'DIA' else 'ATZ' end as Situ, Codigo, convert(varchar, " +
                       "DataMovimento, 103) as DataMovimento, convert(varchar, DataVencimento, 103 ) as DataVencimento, REPLACE(Valor, '.', ',') as Valor, Parcela, TotalParcela, convert(varchar, DataPagamento, 103) as DataPagamento, REPLACE(ValorPago, '.', ',') as ValorPago, isnull(CodVendaC,0) as Venda, DebitoCredito, isnull(CodOrdemServicoC, 0) CodOrdemServicoC FROM ContaReceber where CodCliente = @CodCliente and DataPagamento is not null and DataPagamento Between @DataInicio and @DataFim and TipoPagamento in ('CRD', 'CRE') order by ContaReceber.DataPagamento desc";

                      SqlCommand cmdc = new SqlCommand(sqlb, conn.conectar());
                      cmdc.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                      cmdc.Parameters.AddWithValue("@DataInicio", dInicio);
                      cmdc.Parameters.AddWithValue("@DataFim", dFim);

                      conn.conectar();
                      SqlDataReader read = cmdc.ExecuteReader();

                      if (!read.HasRows) {
                          MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                          conn.desconectar();
                          txbNomeCliente.Focus();
                          return;
                      }

                      if (read.HasRows) {
                          while (read.Read()) {

                              decimal valor = decimal.Parse(read["Valor"].ToString());

                              valortotalvenda = (float)valor + valortotalvenda;
                              float valorpago;
                              if (read["ValorPago"].ToString() == "") {
                                  valorpago = 0;
                              }
                              else {
                                  valorpago = float.Parse(read["ValorPago"].ToString());
                              }

                              // Paid titles get no interest: the amount-due column repeats the
                              // original value and the interest column shows 0,00.
                              decimal valorapagar = valor;
                              float pagoAmais = 0;

                              dgvCliente.Rows.Add(null,
                                  read["Situ"].ToString(),
                                  Convert.ToInt32(read["Codigo"]),
                                  Convert.ToInt32(read["Venda"]),
                                  read["DataMovimento"].ToString(),
                                  read["DataVencimento"].ToString(),
                                  valor.ToString("N2"),
                                  valorapagar.ToString("N2"),
                                  read["Parcela"].ToString(),
                                  read["TotalParcela"].ToString(),
                                  read["DataPagamento"].ToString(),
                                  valorpago.ToString("N2"),
                                  pagoAmais.ToString("N2"),
                                  read["DebitoCredito"].ToString(),
                                  read["CodOrdemServicoC"].ToString());
                              dgvCliente.ClearSelection();
                          }

                      }
                      conn.desconectar();
                  }
                  else {

                      // Default filter: only open titles (DataPagamento NULL) due within the
                      // range, ordered by prn. The situation column is aliased Sit in this query,
                      // so the row below reads read["Sit"].
                      string dInicio = DateTime.Parse(dateInicio.Text.ToString()).ToString("yyyy-MM-dd");
                      string dFim = DateTime.Parse(dateFim.Text.ToString()).ToString("yyyy-MM-dd");
                      
                      string sql = "select CAST ( " +
                          "CASE " +
                          "WHEN DataVencimento >= GETDATE() THEN 'DIA' " +
                          "Else 'ATZ' " +
                          "END" +
                          " AS VARCHAR)" +
                          " AS Sit, Codigo, convert(varchar, DataMovimento, 103) as DataMovimento, convert(varchar, DataVencimento, 103 ) as DataVencimento, REPLACE(Valor, '.', ',') as Valor, Parcela, TotalParcela, convert(varchar, DataPagamento, 103) as DataPagamento, REPLACE(ValorPago, '.', ',') as ValorPago, isnull(CodVendaC,0) as Venda, DebitoCredito, TipoPagamento, isnull(CodOrdemServicoC, 0) CodOrdemServicoC FROM ContaReceber where CodCliente = @CodCliente and DataPagamento is null and DataVencimento Between @DataInicio and @DataFim and TipoPagamento in ('CRD', 'CRE') " + prn + " ";

                      SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                      cmd.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                      cmd.Parameters.AddWithValue("@DataInicio", dInicio);
                      cmd.Parameters.AddWithValue("@DataFim", dFim);

                      conn.desconectar();
                      conn.conectar();
                      SqlDataReader read = cmd.ExecuteReader();

                      if (!read.HasRows) {
                          MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                          conn.desconectar();
                          txbNomeCliente.Focus();
                          return;
                      }

                      if (read.HasRows) {
                          while (read.Read()) {

                              decimal valor = decimal.Parse(read["Valor"].ToString());

                              valortotalvenda = (float)valor + valortotalvenda;
                              // The credit-abatement button appears as soon as any open CRE title
                              // is loaded; it was hidden at the start of the method.
                              if (read["TipoPagamento"].ToString() == "CRE")
                                  btnAbaterCredito.Visible = true;
                              float valorpago;
                              if (read["ValorPago"].ToString() == "") {
                                  valorpago = 0;
                              }
                              else {
                                  valorpago = float.Parse(read["ValorPago"].ToString());
                              }

                              string dataV = read["DataVencimento"].ToString();
                              string dataA = DateTime.Now.ToString("dd/MM/yyyy");

                              TimeSpan tsdias = Convert.ToDateTime(dataA) - Convert.ToDateTime(dataV);
                              int DiasAtrazados = tsdias.Days;

                              decimal jurosRecalculados = 0;
                              decimal jurosParaTela = 0;

                              // Open titles accrue interest only after diasiniciocobrancajutos
                              // days late, while the other branches start after 0 days. With a
                              // threshold of 3, a title 3 days late shows no interest, and one 4
                              // days late is charged for all 4 days. The fine check sits inside
                              // this test, so the fine also waits for the threshold.
                              if (DiasAtrazados > diasiniciocobrancajutos) {
                                  decimal valorDocumento = decimal.Parse(valor.ToString());
                                  decimal taxaJurosMensal = jurosreceber; // Taxa mensal
                                  DateTime dVencimento = DateTime.Parse(read["DataVencimento"].ToString());
                                  DateTime dAtual = DateTime.Now;
                                  int diasAtraso = (dAtual - dVencimento).Days;

                                  if (diasAtraso > 0) {

                                      // 2. Calcula a taxa de juros diária (ao dia)
                                      // Mensal / 30 dias / 100 para converter porcentagem em decimal
                                      decimal taxaDiaria = (taxaJurosMensal / 30m) / 100m;

                                      // 3. Aplica a fórmula original: Valor * (1 + taxaDiaria * dias)
                                      jurosRecalculados = valorDocumento * (1m + (taxaDiaria * diasAtraso));

                                      // 4. Calcula o valor de juros isolado (Recalculado - Original)
                                      jurosParaTela = jurosRecalculados - valorDocumento;
                                  } 
                                  if (percentualmulta > 0) {
                                      if (DiasAtrazados > diascobrancamulta) {
                                          // Multa calculada a partir do valor base original
                                          decimal valorMultaRecalculado = decimal.Parse(valor.ToString()) * percentualmulta / 100;

                                          // Valor recalculado passa a ser o Principal (Multa) + Juros
                                          jurosRecalculados = jurosRecalculados + valorMultaRecalculado;

                                          // Exibe apenas o que é juro e multa na coluna
                                          jurosParaTela = jurosRecalculados - decimal.Parse(valor.ToString());
                                      }
                                  }
                              }
                              else {
                                  jurosRecalculados = decimal.Parse(valor.ToString());
                              }

                              // The sale code is added as a string here and as an int in the other
                              // branches; the grid cell shows the same digits either way.
                              dgvCliente.Rows.Add(null,
                                  read["Sit"].ToString(),
                                  Convert.ToInt32(read["Codigo"]),
                                  Convert.ToInt32(read["Venda"]).ToString(),
                                  read["DataMovimento"].ToString(),
                                  read["DataVencimento"].ToString(),
                                  valor.ToString("N2"),
                                  jurosRecalculados.ToString("N2"),
                                  read["Parcela"].ToString(),
                                  read["TotalParcela"].ToString(),
                                  read["DataPagamento"].ToString(),
                                  valorpago.ToString("N2"),
                                  jurosParaTela.ToString("N2"),
                                  read["DebitoCredito"].ToString(),
                                  read["CodOrdemServicoC"].ToString());
                              dgvCliente.ClearSelection();
                          }

                      }
                      conn.desconectar();
                  }
                  // Runs for the three date-range branches after their reader loops; their
                  // empty-result paths returned before reaching it.
                  atualizaTotais();
                  conn.desconectar();
              }
        }
    }
}
