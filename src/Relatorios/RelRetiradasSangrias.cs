/*
 * Lists cash withdrawal entries for a date range, and optionally one terminal, in the grid with a
 * running total, and exports the grid to a PDF. buscarRetiradas queries the database and fills the
 * grid and total label. gerarRelatorioPDF reads back the grid's text, not the database, so the PDF
 * holds the last search's rows, while its header shows the filter fields' current values.
 * CriarCelulaTexto builds every PDF cell, and all PDF text shares the static fonteBase.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Font = iTextSharp.text.Font;

namespace Principal.Relatorios
{
    public partial class RelRetiradasSangrias : Form
    {
        /// <summary>
        /// Built once for the class: Helvetica with the CP1252 encoding so Portuguese accented
        /// characters print, not embedded in the PDF.
        /// </summary>
        private static BaseFont fonteBase = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);

        /// <summary>
        /// conectar supplies the connection for each query; desconectar is called before and after
        /// every search.
        /// </summary>
        private Conexao conn = new Conexao();

        public RelRetiradasSangrias()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both dates default to today, so a search straight after opening covers only the current
        /// day.
        /// </summary>
        private void RelRetiradasSangrias_Load(object sender, EventArgs e)
        {
            dateInicio.Text = DateTime.Now.ToShortDateString();
            dateFim.Text = DateTime.Now.ToShortDateString();
            dgvRetiradas.Rows.Clear();
            dgvRetiradas.ClearSelection();
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys arrive before the focused control: Esc (key
        /// value 27) closes, and Enter is resent as Tab, or Shift+Tab when Shift is held ("+" is
        /// Shift in SendKeys syntax).
        /// </summary>
        private void RelRetiradasSangrias_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
                Close();

            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            buscarRetiradas();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is off, so an empty grid means no search has produced rows.
            if (dgvRetiradas.Rows.Count <= 0)
            {
                MessageBox.Show("Sem dados para impressão!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            gerarRelatorioPDF();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txbTerminal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) can be typed, so the terminal text normally
            // converts to an int at the @Terminal parameter.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
                e.Handled = true;
        }

        private void buscarRetiradas()
        {
            // A start date after the end date stops the search before the grid is cleared, so
            // earlier results stay on screen.
            DateTime DataInicial = Convert.ToDateTime(dateInicio.Text);
            DateTime DataFecha = Convert.ToDateTime(dateFim.Text);

            if (DateTime.Compare(DataInicial, DataFecha) > 0)
            {
                MessageBox.Show("Data1 maior que a data2!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Cleared before querying so that an empty or failed search leaves no stale rows and a
            // zero total.
            dgvRetiradas.Rows.Clear();
            lblTotal.Text = "Total: R$ 0,00";

            // The dates are passed as yyyy-MM-dd strings into Date-typed parameters; only the day
            // matters, matching the CAST to date in the filter.
            string dataInicial = DateTime.Parse(dateInicio.Text).ToString("yyyy-MM-dd");
            string dataFinal = DateTime.Parse(dateFim.Text).ToString("yyyy-MM-dd");
            decimal total = 0;

            try
            {
                conn.desconectar();

                // CROSS APPLY turns the DIN, CHV and CHP columns of each withdrawal into separate
                // (Tipo, Valor) rows, with NULL as 0, and rows with value 0 are dropped; e.g. DIN
                // 50, CHV NULL, CHP 20 give two rows, DIN 50 and CHP 20. The date range filters
                // the header's CaixaC.Data, not the entry's DataHora.
                string sql = @"SELECT
    v.Valor,
    v.Tipo,
    d.NomeCli,
    d.Terminal,
    ISNULL(d.Usuario, '') AS Usuario,
    ISNULL(d.UsuarioAutorizacao, '') AS UsuarioAutorizacao,
    d.DataHora
FROM CaixaD d
INNER JOIN CaixaC c ON c.Codigo = d.CodCaixaC
CROSS APPLY
(
    VALUES
        ('DIN', ISNULL(d.DIN, 0)),
        ('CHV', ISNULL(d.CHV, 0)),
        ('CHP', ISNULL(d.CHP, 0))
) v(Tipo, Valor)
WHERE d.Tipo = 'RETIRADA'
  AND CAST(c.Data AS date) BETWEEN @DataInicial AND @DataFinal
  AND v.Valor <> 0";

                // The same blank check guards the parameter below, so @Terminal is added exactly
                // when the clause refers to it.
                if (txbTerminal.Text.Trim() != "")
                    sql += " AND d.Terminal = @Terminal";

                // Appended last because ORDER BY must follow the optional terminal condition.
                sql += " ORDER BY d.DataHora, d.Terminal, d.NomeCli, v.Tipo";

                using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
                {
                    cmd.Parameters.Add("@DataInicial", System.Data.SqlDbType.Date).Value = dataInicial;
                    cmd.Parameters.Add("@DataFinal", System.Data.SqlDbType.Date).Value = dataFinal;

                    if (txbTerminal.Text.Trim() != "")
                    {
                        // A digit string too long for Int32 throws here and is reported by the
                        // catch below.
                        cmd.Parameters.Add("@Terminal", System.Data.SqlDbType.Int).Value = Convert.ToInt32(txbTerminal.Text.Trim());
                    }

                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        // Returning here still runs finally; the grid stays empty and the label
                        // reads zero.
                        if (!rd.HasRows)
                        {
                            MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        while (rd.Read())
                        {
                            // Values are formatted with N2 in the current culture; under pt-BR,
                            // 1234.5 appears as "1.234,50". The argument order matches the grid's
                            // seven columns.
                            decimal valor = Convert.ToDecimal(rd["Valor"]);
                            total += valor;

                            dgvRetiradas.Rows.Add(
                                valor.ToString("N2"),
                                rd["Tipo"].ToString(),
                                rd["NomeCli"].ToString(),
                                rd["Terminal"].ToString(),
                                rd["Usuario"].ToString(),
                                rd["UsuarioAutorizacao"].ToString(),
                                Convert.ToDateTime(rd["DataHora"]).ToString("dd/MM/yyyy HH:mm:ss")
                            );
                        }
                    }
                }

                dgvRetiradas.ClearSelection();
                lblTotal.Text = "Total: R$ " + total.ToString("N2");
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao buscar retiradas: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void gerarRelatorioPDF()
        {
            try
            {
                // A fixed folder, created when missing. FileMode.Create overwrites the previous
                // report, and it fails if another program holds the file open, which the error
                // message below hints at.
                string pastaDestino = @"C:\ObvaNo";
                if (!Directory.Exists(pastaDestino))
                    Directory.CreateDirectory(pastaDestino);

                string nomeArquivo = "RelRetiradasSangrias.pdf";
                string caminhoCompleto = Path.Combine(pastaDestino, nomeArquivo);
                // 1/0.35 ≈ 2.857 points per unit, so each margin is 8 × 2.857 ≈ 22.9 points, about
                // 8 mm at roughly 0.35 mm per point.
                float fatorCm = 1f / 0.35f;

                Font fonteTitulo = new Font(fonteBase, 16f, iTextSharp.text.Font.NORMAL, BaseColor.Black);

                Document doc = new Document(PageSize.A4, 8f * fatorCm, 8f * fatorCm, 8f * fatorCm, 8f * fatorCm);

                using (FileStream stream = new FileStream(caminhoCompleto, FileMode.Create))
                {
                    // The writer must be attached before Open, and Close runs inside the using
                    // block so the PDF is complete before the stream is disposed.
                    PdfWriter.GetInstance(doc, stream);
                    doc.Open();

                    Paragraph titulo = new Paragraph("Relatório de Retiradas (Sangrias)", fonteTitulo);
                    titulo.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    titulo.SpacingAfter = 5f;
                    doc.Add(titulo);

                    Font fonteInfo = new Font(fonteBase, 9f, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                    string terminalInfo = txbTerminal.Text.Trim() == "" ? "Todos" : txbTerminal.Text.Trim();
                    Paragraph cabecalho = new Paragraph(
                        "Empresa: " + parametros.empresa +
                        "\nPeríodo de " + dateInicio.Text + " até " + dateFim.Text +
                        "\nTerminal: " + terminalInfo,
                        fonteInfo
                    );
                    cabecalho.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    cabecalho.SpacingAfter = 8f;
                    doc.Add(cabecalho);

                    PdfPTable tabela = new PdfPTable(7);
                    tabela.WidthPercentage = 100;
                    // Relative widths summing to 9.8; Histórico gets 2.6/9.8, about 26.5% of the
                    // page width.
                    tabela.SetWidths(new float[] { 1.1f, 1.0f, 2.6f, 0.9f, 1.3f, 1.8f, 1.1f });

                    // Alignment ints follow iText's Element constants: 0 left, 1 center, 2 right.
                    CriarCelulaTexto(tabela, "Valor", 2, true, 8);
                    CriarCelulaTexto(tabela, "Tipo", 0, true, 8);
                    CriarCelulaTexto(tabela, "Histórico", 0, true, 8);
                    CriarCelulaTexto(tabela, "Terminal", 1, true, 8);
                    CriarCelulaTexto(tabela, "Usuario", 0, true, 8);
                    CriarCelulaTexto(tabela, "UsuarioAutorizacao", 0, true, 8);
                    CriarCelulaTexto(tabela, "Data", 1, true, 8);

                    decimal total = 0;

                    for (int i = 0; i < dgvRetiradas.Rows.Count; i++)
                    {
                        DataGridViewRow row = dgvRetiradas.Rows[i];

                        // With row adding disabled this never matches; it keeps the loop to real
                        // data rows.
                        if (row.IsNewRow)
                            continue;

                        decimal valor = 0;

                        // The N2 text is parsed back with pt-BR, so "1.234,50" yields 1234.50;
                        // text that fails to parse adds 0 because TryParse leaves valor at zero.
                        decimal.TryParse(
                            ValorCelula(row, 0),
                            NumberStyles.Any,
                            new CultureInfo("pt-BR"),
                            out valor
                        );

                        total += valor;

                        CriarCelulaTexto(tabela, ValorCelula(row, 0), 2, false, 8);
                        CriarCelulaTexto(tabela, ValorCelula(row, 1), 2, false, 8);
                        CriarCelulaTexto(tabela, ValorCelula(row, 2), 0, false, 8);
                        CriarCelulaTexto(tabela, ValorCelula(row, 3), 1, false, 8);
                        CriarCelulaTexto(tabela, ValorCelula(row, 4), 0, false, 8);
                        CriarCelulaTexto(tabela, ValorCelula(row, 5), 0, false, 8);
                        CriarCelulaTexto(tabela, ValorCelula(row, 6), 1, false, 8);
                    }

                    // Seven cells fill exactly one table row, keeping the column count aligned.
                    CriarCelulaTexto(tabela, total.ToString("N2"), 2, true, 8);
                    CriarCelulaTexto(tabela, "Total", 0, true, 8);
                    CriarCelulaTexto(tabela, "", 1, true, 8);
                    CriarCelulaTexto(tabela, "", 0, true, 8);
                    CriarCelulaTexto(tabela, "", 0, true, 8);
                    CriarCelulaTexto(tabela, "", 1, true, 8);
                    CriarCelulaTexto(tabela, "", 0, true, 8);

                    doc.Add(tabela);
                    doc.Close();
                }

                // Runs after the using block has closed the file, so the shell's default PDF
                // viewer opens a finished document.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = caminhoCompleto,
                    UseShellExecute = true
                });
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao gerar PDF. Verifique se o arquivo já está aberto.\n\n" + erro.Message,
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string ValorCelula(DataGridViewRow row, int indice)
        {
            // Null and DBNull become "", so both Phrase and TryParse always receive a string.
            object valor = row.Cells[indice].Value;

            if (valor == null || valor == DBNull.Value)
                return "";

            return valor.ToString();
        }

        private static void CriarCelulaTexto(PdfPTable tabela, string texto, int alinhamentoHorz = 0, bool negrito = false, int tamanhoFonte = 8)
        {
            int estiloFonte = negrito ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL;
            Font fonteCelula = new Font(fonteBase, tamanhoFonte, estiloFonte, BaseColor.Black);

            BaseColor corFundo = BaseColor.White;
            // Rows.Count counts only completed rows, so every cell of one row sees the same count:
            // header row 0 is white, the first data row is gray, and so on alternately. With 3
            // data rows the total row is row 4 and stays white.
            if (tabela.Rows.Count % 2 == 1)
                corFundo = new BaseColor(0.95f, 0.95f, 0.95f);

            PdfPCell celula = new PdfPCell(new Phrase(texto, fonteCelula));
            celula.HorizontalAlignment = alinhamentoHorz;
            celula.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
            celula.Border = PdfPCell.NO_BORDER;
            celula.BorderWidthBottom = 1f;
            celula.FixedHeight = 18f;
            celula.PaddingBottom = 5f;
            celula.BackgroundColor = corFundo;

            tabela.AddCell(celula);
        }
    }
}
