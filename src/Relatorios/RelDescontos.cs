/*
 * A Windows Forms screen that lists sale items with a discount above zero for one company and date
 * range. The list can be narrowed to one client and one product, and it can be exported to a
 * landscape A4 PDF. When focus leaves the client or product box, the typed text is resolved to a
 * code, either by a direct code lookup or by a name search that falls back to a picker dialog and
 * reads the choice from the shared parametros fields. Buscar checks the dates, fills dgvVendas
 * through BuscaVendasComDesconto, then sums the formatted grid cells into a single-row dgvTotais.
 * Imprimir is enabled only after a search returns rows, and GerarRelatorioPDF reads both grids, so
 * a search has to come before printing.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Principal.Aplicacoes;
using Font = iTextSharp.text.Font;
using Rectangle = iTextSharp.text.Rectangle;

namespace Principal.Relatorios
{
    public class RelDescontos : Form
    {
        /// <summary>
        /// Detail grid. Its column Name values (Cod, Cliente, Quantidade, TotalVenda and so on) are
        /// used as string keys by btnBuscar_Click and GerarRelatorioPDF, so renaming a column
        /// breaks those lookups.
        /// </summary>
        private DataGridView dgvVendas;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuToolStripMenuItem;
        private ToolStripMenuItem buscarToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private Panel panel1;
        private Label label5;
        private TextBox txbNomeProduto;
        private Label label3;
        private TextBox txbCodProduto;
        private Label label20;
        private TextBox txbCodCliente;
        private TextBox txbNomeCliente;
        private Button btnImprimir;
        private Button btnBuscar;
        private GroupBox groupBox2;
        /// <summary>
        /// Date inputs are read through their Text, parsed with DateTime.TryParse in
        /// btnBuscar_Click, and printed unchanged in the PDF header.
        /// </summary>
        private txtData dateFim;
        private txtData dateInicio;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Single-row totals grid shown under dgvVendas with its headers hidden. Its column widths
        /// copy those of dgvVendas so the values line up, and dgvVendas_Scroll keeps the horizontal
        /// offsets in step.
        /// </summary>
        private DataGridView dgvTotais;
        private DataGridViewTextBoxColumn Cod;
        private DataGridViewTextBoxColumn Cliente;
        private DataGridViewTextBoxColumn Produto;
        private DataGridViewTextBoxColumn Movimento;
        private DataGridViewTextBoxColumn Quantidade;
        private DataGridViewTextBoxColumn TotalVenda;
        private DataGridViewTextBoxColumn Desconto;
        private DataGridViewTextBoxColumn TotalLiquido;
        private DataGridViewTextBoxColumn Telefone;
        private DataGridViewTextBoxColumn Celular;
        private DataGridViewTextBoxColumn Vendedor;
        private DataGridViewTextBoxColumn TotalVendaCodigo;
        private DataGridViewTextBoxColumn TotalCliente;
        private DataGridViewTextBoxColumn TotalProduto;
        private DataGridViewTextBoxColumn TotalMovimento;
        private DataGridViewTextBoxColumn TotalQuantidade;
        private DataGridViewTextBoxColumn TotalGeralVenda;
        private DataGridViewTextBoxColumn TotalGeralDesconto;
        private DataGridViewTextBoxColumn TotalGeralLiquido;
        private DataGridViewTextBoxColumn TotalTelefone;
        private DataGridViewTextBoxColumn TotalCelular;
        private DataGridViewTextBoxColumn TotalVendedor;
        private IContainer components = null;

        /// <summary>
        /// Each query calls Abrir inside a using block, so every lookup or search opens and
        /// disposes its own connection.
        /// </summary>
        private readonly Classes.ConexaoNova conn = new Classes.ConexaoNova();
        /// <summary>
        /// Used only by ValorDecimal to read back the N2 strings stored in the grids, where pt-BR
        /// uses a dot for thousands and a comma for decimals.
        /// </summary>
        private readonly CultureInfo cultura = new CultureInfo("pt-BR");
        /// <summary>
        /// Shared by every PDF font. The Cp1252 encoding covers Portuguese accented characters, and
        /// false means the font is not embedded in the file.
        /// </summary>
        private static readonly BaseFont fonteBase = BaseFont.CreateFont("Helvetica", "Cp1252", false);

        public RelDescontos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Printing starts disabled because GerarRelatorioPDF reads the grids, which stay empty
        /// until a search runs. Both dates default to today, so a single click searches the current
        /// day.
        /// </summary>
        private void RelDescontos_Load(object sender, EventArgs e)
        {
            btnImprimir.Enabled = false;
            dateInicio.Text = DateTime.Now.ToShortDateString();
            dateFim.Text = DateTime.Now.ToShortDateString();
        }

        private void RelDescontos_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 27 is Escape, which closes the form. This works from any control because
            // KeyPreview is set in InitializeComponent.
            if (e.KeyValue.Equals(27))
                Close();

            // Enter moves focus like Tab, and Shift+Enter like Shift+Tab; the '+' prefix is the
            // SendKeys code for Shift.
            if (e.KeyCode == Keys.Return)
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
        }

        private void RelDescontos_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks the Enter character as handled, so the focused control does not process it
            // after RelDescontos_KeyDown has already turned it into a Tab.
            if (e.KeyChar == '\r')
                e.Handled = true;
        }

        /// <summary>
        /// Both dates must parse, and the start must not be after the end; equal dates are allowed
        /// and select a single day.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (!DateTime.TryParse(dateInicio.Text, out DateTime dataInicial) ||
                !DateTime.TryParse(dateFim.Text, out DateTime dataFinal))
            {
                MessageBox.Show("Informe um período válido!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (DateTime.Compare(dataInicial, dataFinal) > 0)
            {
                MessageBox.Show("Data inicial maior que a data final!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Cleared before searching so a total from an earlier search does not remain when the
            // new search finds no rows and returns early below.
            dgvTotais.Rows.Clear();
            BuscaVendasComDesconto(dataInicial.Date, dataFinal.Date);

            if (dgvVendas.Rows.Count == 0)
                return;

            // Totals come from the N2 strings already in the grid, so each cell goes back through
            // ValorDecimal. For example, Desconto cells "10,00" and "2,50" parse to 10 and 2.5 and
            // sum to 12.50.
            decimal quantidade = dgvVendas.Rows.Cast<DataGridViewRow>().Sum(i => ValorDecimal(i.Cells["Quantidade"].Value));
            decimal totalVenda = dgvVendas.Rows.Cast<DataGridViewRow>().Sum(i => ValorDecimal(i.Cells["TotalVenda"].Value));
            decimal desconto = dgvVendas.Rows.Cast<DataGridViewRow>().Sum(i => ValorDecimal(i.Cells["Desconto"].Value));
            decimal totalLiquido = dgvVendas.Rows.Cast<DataGridViewRow>().Sum(i => ValorDecimal(i.Cells["TotalLiquido"].Value));

            // Values follow the eleven columns of dgvTotais, with TOTAL in the Movimento slot and
            // the four sums under Quantidade, Total Venda, Desconto and Total Liquido.
            // GerarRelatorioPDF reads these cells by name from row 0.
            dgvTotais.Rows.Add("", "", "", "TOTAL",
                quantidade.ToString("N2"),
                totalVenda.ToString("N2"),
                desconto.ToString("N2"),
                totalLiquido.ToString("N2"),
                "", "", "");

            dgvTotais.ClearSelection();
        }

        /// <summary>
        /// Replaces the contents of dgvVendas with items from the chosen company and period whose
        /// discount is above zero. The client and product filters apply only when their code boxes
        /// hold a value, and Imprimir is enabled only if at least one row came back.
        /// </summary>
        private void BuscaVendasComDesconto(DateTime dataInicial, DateTime dataFinal)
        {
            // DataSource is reset first because Rows.Add and Rows.Clear work only on an unbound
            // grid. Printing stays disabled until rows are known to exist.
            dgvVendas.DataSource = null;
            dgvVendas.Rows.Clear();
            dgvVendas.Refresh();
            btnImprimir.Enabled = false;

            using (SqlConnection con = conn.Abrir())
            {
                // Items come from VendaD joined to their VendaC header and the client. CONVERT
                // style 103 returns the date as dd/mm/yyyy text, and ISNULL turns missing amounts
                // into 0. TotalLiquido is PrecoTotal minus DescontoTotal, so 100 and 15 give 85,
                // and the result is 0 if either is null. The last condition drops rows whose
                // DescontoTotal is null or zero.
                string sql = @"
SELECT
    a.Codigo,
    a.CodCliente,
    a.NomeCliente,
    b.CodProduto,
    b.NomeProduto,
    CONVERT(VARCHAR, a.DataMovimento, 103) AS DataMovimento,
    ISNULL(b.Quantidade, 0) AS Quantidade,
    ISNULL(b.PrecoTotal, 0) AS PrecoTotal,
    ISNULL(b.DescontoTotal, 0) AS DescontoTotal,
    ISNULL(b.PrecoTotal - b.DescontoTotal, 0) AS TotalLiquido,
    cli.Telefone,
    cli.Celular,
    a.CodVendedor,
    a.NomeVendedor
FROM VendaD b
INNER JOIN VendaC a ON a.Codigo = b.CodigoVendaC
INNER JOIN Cliente cli ON cli.Codigo = a.CodCliente
WHERE
    a.DataMovimento >= @DataInicial
    AND a.DataMovimento < @DataFinalMaisUm
    AND a.CodEmp = @CodEmp
    AND ISNULL(b.DescontoTotal, 0) > 0";

                // Optional filters are added to the SQL text only when the code box has a value.
                // The matching parameter is added below under the same test, so the two checks
                // must stay identical or the command will reference a parameter that was never
                // supplied.
                if (!string.IsNullOrWhiteSpace(txbCodCliente.Text))
                    sql += " AND a.CodCliente = @CodCliente";

                if (!string.IsNullOrWhiteSpace(txbCodProduto.Text))
                    sql += " AND b.CodProduto = @CodProduto";

                // Sorting by date, then sale code, then product name keeps each sale's items
                // together in date order.
                sql += " ORDER BY a.DataMovimento, a.Codigo, b.NomeProduto";

                using (SqlCommand command = new SqlCommand(sql, con))
                {
                    command.Parameters.AddWithValue("@DataInicial", dataInicial);
                    // The end bound is exclusive and one day past dataFinal, so every time on the
                    // final day matches. A period from day D to day E selects from D at midnight
                    // up to, but not including, midnight of E+1, which still covers E at 23:59.
                    command.Parameters.AddWithValue("@DataFinalMaisUm", dataFinal.AddDays(1));
                    // The company comes from the shared parametros.CodEmpresa, so results are
                    // always limited to one company.
                    command.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);

                    if (!string.IsNullOrWhiteSpace(txbCodCliente.Text))
                        command.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);

                    if (!string.IsNullOrWhiteSpace(txbCodProduto.Text))
                        command.Parameters.AddWithValue("@CodProduto", txbCodProduto.Text);

                    using (SqlDataReader rd = command.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            decimal quantidade = Convert.ToDecimal(rd["Quantidade"]);
                            decimal totalVenda = Convert.ToDecimal(rd["PrecoTotal"]);
                            decimal desconto = Convert.ToDecimal(rd["DescontoTotal"]);
                            decimal totalLiquido = Convert.ToDecimal(rd["TotalLiquido"]);

                            // Values must follow the column order of dgvVendas: Cod, Cliente,
                            // Produto, Movimento, Quantidade, TotalVenda, Desconto, TotalLiquido,
                            // Telefone, Celular, Vendedor. Client, product and seller appear as
                            // code-name, so product 7 named PARAFUSO becomes "7-PARAFUSO". Amounts
                            // are stored as N2 strings that ValorDecimal parses later.
                            dgvVendas.Rows.Add(
                                rd["Codigo"].ToString(),
                                rd["CodCliente"]?.ToString() + "-" + rd["NomeCliente"]?.ToString(),
                                rd["CodProduto"]?.ToString() + "-" + rd["NomeProduto"]?.ToString(),
                                rd["DataMovimento"].ToString(),
                                quantidade.ToString("N2"),
                                totalVenda.ToString("N2"),
                                desconto.ToString("N2"),
                                totalLiquido.ToString("N2"),
                                rd["Telefone"].ToString(),
                                rd["Celular"].ToString(),
                                rd["CodVendedor"]?.ToString() + "-" + rd["NomeVendedor"]?.ToString());
                        }
                    }
                }
            }

            // Clears the default first-row selection so no row appears highlighted after loading.
            dgvVendas.ClearSelection();

            // An empty result shows a notice and leaves Imprimir disabled. btnBuscar_Click then
            // sees the same empty grid and skips the totals row.
            if (dgvVendas.Rows.Count == 0)
            {
                MessageBox.Show("Nenhuma venda com desconto foi encontrada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            btnImprimir.Enabled = true;
        }

        private void txbNomeCliente_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txbNomeProduto_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Resolves the client box into txbCodCliente when focus leaves it. Text starting with a
        /// digit is treated as a client code, and anything else as a partial search on Nome or
        /// Apelido. Both paths match only clients with Inativo 'N' and TipoCliente 'NORMAL'.
        /// </summary>
        private void txbNomeCliente_Leave(object sender, EventArgs e)
        {
            try
            {
                // Emptying the name removes the client filter, because BuscaVendasComDesconto
                // filters only when txbCodCliente has text.
                if (txbNomeCliente.Text == "")
                {
                    txbCodCliente.Text = "";
                    return;
                }

                // Only the first character decides the path, so any text beginning with a digit is
                // sent whole as the code value.
                if (char.IsDigit(txbNomeCliente.Text[0]))
                {
                    try
                    {
                        string sql = "SELECT Codigo, Nome FROM Cliente WHERE Inativo = 'N' AND Codigo = @Codigo AND TipoCliente = 'NORMAL'";

                        using (SqlConnection con = conn.Abrir())
                        using (SqlCommand command = new SqlCommand(sql, con))
                        {
                            command.Parameters.AddWithValue("@Codigo", txbNomeCliente.Text);

                            using (var rd = command.ExecuteReader())
                            {
                                // A missing code is turned into an exception, so this block's
                                // catch handles it like any query error: both boxes are cleared
                                // and a not-found notice is shown.
                                if (!rd.Read())
                                    throw new Exception();

                                txbCodCliente.Text = rd[0].ToString();
                                txbNomeCliente.Text = rd[1].ToString();
                            }
                        }
                    }
                    catch
                    {
                        txbNomeCliente.Focus();
                        txbCodCliente.Text = "";
                        txbNomeCliente.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txbNomeCliente.Focus();
                    }
                }
                else
                {
                    string sql = @"SELECT Codigo, Nome
FROM Cliente
WHERE Inativo = 'N'
AND TipoCliente = 'NORMAL'
AND (Nome LIKE @Pesquisa OR Apelido LIKE @Pesquisa)";

                    using (SqlConnection con = conn.Abrir())
                    using (SqlCommand command = new SqlCommand(sql, con))
                    {
                        // Wrapping the text in % matches it anywhere in Nome or Apelido, so SILVA
                        // matches every name containing SILVA.
                        command.Parameters.AddWithValue("@Pesquisa", "%" + txbNomeCliente.Text + "%");

                        using (SqlDataReader rd = command.ExecuteReader())
                        {
                            // When nothing matches, both boxes are cleared and focus returns to
                            // the name box so the user can type again.
                            if (!rd.HasRows)
                            {
                                MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txbCodCliente.Text = "";
                                txbNomeCliente.Text = "";
                                txbNomeCliente.Focus();
                                return;
                            }

                            int contador = 0;
                            int cod = 0;
                            string nome = "";

                            // Reads every row to count the matches and keeps the last one; those
                            // values are used only when the count is exactly one.
                            while (rd.Read())
                            {
                                cod = Convert.ToInt32(rd[0].ToString());
                                nome = rd[1].ToString();
                                contador++;
                            }

                            // Several matches open PesquisaCliente, and the choice is read back
                            // from parametros. codigo is reset to 0 first, so a non-zero codigo
                            // after the modal dialog closes means a client was chosen, and
                            // pesquisa then holds its name.
                            if (contador != 1)
                            {
                                parametros.codigo = 0;
                                parametros.pesquisa = txbNomeCliente.Text;

                                PesquisaCliente pc = new PesquisaCliente(false, true);
                                pc.ShowDialog();

                                if (parametros.codigo != 0)
                                {
                                    txbNomeCliente.Text = parametros.pesquisa;
                                    txbCodCliente.Text = parametros.codigo.ToString();
                                }
                                else
                                {
                                    txbNomeCliente.Focus();
                                }
                            }
                            else
                            {
                                txbNomeCliente.Text = nome;
                                txbCodCliente.Text = cod.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection failures and conversion errors in the name-search path end here with
                // the exception message; the code-lookup path has its own catch above.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does the same resolution as txbNomeCliente_Leave but for products, filling
        /// txbCodProduto. These lookups search only Descricao and apply no active or type
        /// conditions.
        /// </summary>
        private void txbNomeProduto_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txbNomeProduto.Text == "")
                {
                    txbNomeProduto.Text = "";
                    txbCodProduto.Text = "";
                    return;
                }

                if (char.IsDigit(txbNomeProduto.Text[0]))
                {
                    try
                    {
                        string sql = "SELECT Codigo, Descricao FROM Produto WHERE Codigo = @Codigo";

                        using (SqlConnection con = conn.Abrir())
                        using (SqlCommand command = new SqlCommand(sql, con))
                        {
                            command.Parameters.AddWithValue("@Codigo", txbNomeProduto.Text);

                            using (var rd = command.ExecuteReader())
                            {
                                // A missing product code reaches the catch below, which clears
                                // both boxes and shows the not-found notice.
                                if (!rd.Read())
                                    throw new Exception();

                                txbCodProduto.Text = rd[0].ToString();
                                txbNomeProduto.Text = rd[1].ToString();
                            }
                        }
                    }
                    catch
                    {
                        txbNomeProduto.Focus();
                        txbCodProduto.Text = "";
                        txbNomeProduto.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txbNomeProduto.Focus();
                    }
                }
                else
                {
                    string sql = "SELECT Codigo, Descricao FROM Produto WHERE Descricao LIKE @Pesquisa";

                    using (SqlConnection con = conn.Abrir())
                    using (SqlCommand command = new SqlCommand(sql, con))
                    {
                        command.Parameters.AddWithValue("@Pesquisa", "%" + txbNomeProduto.Text + "%");

                        using (SqlDataReader rd = command.ExecuteReader())
                        {
                            if (!rd.HasRows)
                            {
                                MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txbNomeProduto.Text = "";
                                txbCodProduto.Text = "";
                                txbNomeProduto.Focus();
                                return;
                            }

                            int contador = 0;
                            int cod = 0;
                            string nome = "";

                            while (rd.Read())
                            {
                                cod = Convert.ToInt32(rd[0].ToString());
                                nome = rd[1].ToString();
                                contador++;
                            }

                            // Several matches open PesquisaProduto for the company in
                            // parametros.CodEmpresa, using the same codigo/pesquisa exchange as
                            // the client search.
                            if (contador != 1)
                            {
                                parametros.codigo = 0;
                                parametros.pesquisa = txbNomeProduto.Text;

                                PesquisaProduto pp = new PesquisaProduto(parametros.CodEmpresa, false);
                                pp.ShowDialog();

                                if (parametros.codigo != 0)
                                {
                                    txbNomeProduto.Text = parametros.pesquisa;
                                    txbCodProduto.Text = parametros.codigo.ToString();
                                }
                                else
                                {
                                    txbNomeProduto.Focus();
                                }
                            }
                            else
                            {
                                txbNomeProduto.Text = nome;
                                txbCodProduto.Text = cod.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reachable only after a search returned rows, since BuscaVendasComDesconto enables the
        /// button only then.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            GerarRelatorioPDF();
        }

        /// <summary>
        /// Writes the rows of dgvVendas and the total row of dgvTotais into a fixed-name PDF in a
        /// fixed folder, replacing any earlier copy. It then opens the file with the system's
        /// default handler for .pdf.
        /// </summary>
        private void GerarRelatorioPDF()
        {
            try
            {
                string caminhoPastaPublica = @"C:\ObvaNo";

                // The folder is created on first use so the FileStream below does not fail on a
                // missing directory.
                if (!Directory.Exists(caminhoPastaPublica))
                    Directory.CreateDirectory(caminhoPastaPublica);

                string nomeArquivo = "RelatorioDescontos.pdf";
                string caminhoArquivo = Path.Combine(caminhoPastaPublica, nomeArquivo);

                float escalaPx = 2.8571427f;
                // Landscape A4 with the same margin on all four sides: 8 × escalaPx, about 22.86
                // points.
                Document doc = new Document(PageSize.A4.Rotate(), 8 * escalaPx, 8 * escalaPx, 8 * escalaPx, 8 * escalaPx);

                // FileMode.Create truncates an existing file. If the file cannot be opened for
                // writing, the constructor throws and the catch below shows the hint about closing
                // an open copy.
                using (FileStream fs = new FileStream(caminhoArquivo, FileMode.Create))
                {
                    // The writer attaches to doc and must exist before doc.Open; closing doc later
                    // finishes writing through it.
                    PdfWriter.GetInstance(doc, fs);
                    doc.Open();

                    Font fonteCabecalho = new Font(fonteBase, 17f, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                    Paragraph tituloDestaque = new Paragraph("Relatorio de Vendas com Desconto", fonteCabecalho);
                    tituloDestaque.Alignment = Element.ALIGN_LEFT;
                    tituloDestaque.SpacingAfter = 1;
                    doc.Add(tituloDestaque);

                    Font normal = new Font(fonteBase, 9f, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                    string clienteTexto = string.IsNullOrWhiteSpace(txbCodCliente.Text) ? "Todos" : txbCodCliente.Text + "-" + txbNomeCliente.Text;
                    string produtoTexto = string.IsNullOrWhiteSpace(txbCodProduto.Text) ? "Todos" : txbCodProduto.Text + "-" + txbNomeProduto.Text;

                    Paragraph cabecalho = new Paragraph(
                        "Empresa: " + parametros.empresa + "\n" +
                        "Periodo de " + dateInicio.Text + " ate " + dateFim.Text + "\n" +
                        "Cliente: " + clienteTexto + "\n" +
                        "Produto: " + produtoTexto,
                        normal);

                    cabecalho.Alignment = Element.ALIGN_LEFT;
                    cabecalho.SpacingAfter = 4;
                    doc.Add(cabecalho);

                    // The PDF has ten columns; the Celular column of the grid has no counterpart
                    // here. Widths are relative, so Produto gets 3 of 15.2 units, about 20% of the
                    // table width.
                    PdfPTable table = new PdfPTable(10);
                    float[] columnWidths = { 1.1f, 2.5f, 3f, 1.2f, 1f, 1.1f, 1.1f, 1.1f, 1.3f, 1.8f };
                    table.SetWidths(columnWidths);

                    table.DefaultCell.BorderWidth = 0;
                    table.WidthPercentage = 100;

                    // The header row uses the same cell builder in bold. The integers 1 and 0 are
                    // Element.ALIGN_CENTER and Element.ALIGN_LEFT, so only Cliente and Produto are
                    // left-aligned.
                    CriarCelulaTexto(table, "Venda", 1, true, false, 8, 15);
                    CriarCelulaTexto(table, "Cliente", 0, true, false, 8, 15);
                    CriarCelulaTexto(table, "Produto", 0, true, false, 8, 15);
                    CriarCelulaTexto(table, "Movimento", 1, true, false, 8, 15);
                    CriarCelulaTexto(table, "Qtd.", 1, true, false, 8, 15);
                    CriarCelulaTexto(table, "Total", 1, true, false, 8, 15);
                    CriarCelulaTexto(table, "Desconto", 1, true, false, 8, 15);
                    CriarCelulaTexto(table, "Liquido", 1, true, false, 8, 15);
                    CriarCelulaTexto(table, "Telefone", 1, true, false, 8, 15);
                    CriarCelulaTexto(table, "Vendedor", 1, true, false, 8, 15);

                    // Cells are read by column Name and converted with ToString, so every cell
                    // used here must hold a value; BuscaVendasComDesconto fills all eleven on each
                    // row.
                    foreach (DataGridViewRow row in dgvVendas.Rows)
                    {
                        InserirLinha(table,
                            row.Cells["Cod"].Value.ToString(),
                            row.Cells["Cliente"].Value.ToString(),
                            row.Cells["Produto"].Value.ToString(),
                            row.Cells["Movimento"].Value.ToString(),
                            row.Cells["Quantidade"].Value.ToString(),
                            row.Cells["TotalVenda"].Value.ToString(),
                            row.Cells["Desconto"].Value.ToString(),
                            row.Cells["TotalLiquido"].Value.ToString(),
                            row.Cells["Telefone"].Value.ToString(),
                            row.Cells["Vendedor"].Value.ToString(),
                            false);
                    }

                    // dgvTotais has a row only after a search returned data. That row prints in
                    // bold with TOTAL under Movimento, matching the grid layout.
                    if (dgvTotais.Rows.Count > 0)
                    {
                        InserirLinha(table,
                            "",
                            "",
                            "",
                            "TOTAL",
                            dgvTotais.Rows[0].Cells["TotalQuantidade"].Value.ToString(),
                            dgvTotais.Rows[0].Cells["TotalGeralVenda"].Value.ToString(),
                            dgvTotais.Rows[0].Cells["TotalGeralDesconto"].Value.ToString(),
                            dgvTotais.Rows[0].Cells["TotalGeralLiquido"].Value.ToString(),
                            "",
                            "",
                            true);
                    }

                    doc.Add(table);
                    // Closing the document before the FileStream is disposed writes the rest of
                    // the PDF; reversing the order would leave the file incomplete.
                    doc.Close();
                }

                // UseShellExecute makes Windows open the file path with the program associated
                // with .pdf.
                Process.Start(new ProcessStartInfo(caminhoArquivo) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Verifique se o PDF ja esta aberto. Se estiver, feche e gere novamente!\n\n" + ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Adds one ten-cell row in header column order. Callers must pass values in this order,
        /// because PdfPTable fills cells left to right and starts a new row after the tenth.
        /// </summary>
        private void InserirLinha(PdfPTable tabela, string venda, string cliente, string produto, string movimento, string quantidade, string totalVenda, string desconto, string totalLiquido, string telefone, string vendedor, bool negrito)
        {
            CriarCelulaTexto(tabela, venda, 1, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, cliente, 0, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, produto, 0, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, movimento, 1, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, quantidade, 1, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, totalVenda, 1, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, desconto, 1, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, totalLiquido, 1, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, telefone, 1, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, vendedor, 1, negrito, false, 8, 15);
        }

        /// <summary>
        /// Builds one cell with no outer border, a bottom rule, fixed height and vertically
        /// centered text, then adds it to the table. The style combines the flags: negrito alone
        /// gives BOLD, and negrito with italico gives BOLD | ITALIC.
        /// </summary>
        private static void CriarCelulaTexto(PdfPTable tabela, string texto, int alinhamentoHorz = Element.ALIGN_LEFT, bool negrito = false, bool italico = false, int tamanhoFonte = 8, int alturaCelula = 15)
        {
            int estiloFonte = iTextSharp.text.Font.NORMAL;

            if (negrito && italico)
                estiloFonte = iTextSharp.text.Font.BOLD | iTextSharp.text.Font.ITALIC;
            else if (negrito)
                estiloFonte = iTextSharp.text.Font.BOLD;
            else if (italico)
                estiloFonte = iTextSharp.text.Font.ITALIC;

            Font fonte = new Font(fonteBase, tamanhoFonte, estiloFonte, BaseColor.Black);

            BaseColor corFundo = BaseColor.White;

            // PdfPTable.Rows counts only completed rows, so every cell of a row sees the same
            // count. The header (count 0) is white, the first data row (count 1) is light gray,
            // the second is white, and so on.
            if (tabela.Rows.Count % 2 == 1)
                corFundo = new BaseColor(0.95f, 0.95f, 0.95f);

            PdfPCell cell = new PdfPCell(new Phrase(texto, fonte))
            {
                HorizontalAlignment = alinhamentoHorz,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                Border = Rectangle.NO_BORDER,
                BorderWidthBottom = 1,
                FixedHeight = alturaCelula,
                PaddingBottom = 5,
                BackgroundColor = corFundo
            };

            tabela.AddCell(cell);
        }

        /// <summary>
        /// Parses a grid cell back to decimal with pt-BR rules, so "1.234,50" becomes 1234.50. Null
        /// and unparsable text give 0, because TryParse leaves its out value at 0 on failure.
        /// </summary>
        private decimal ValorDecimal(object valor)
        {
            if (valor == null)
                return 0;

            decimal.TryParse(valor.ToString(), NumberStyles.Any, cultura, out decimal resultado);
            return resultado;
        }

        /// <summary>
        /// Keeps the totals grid aligned under the columns of dgvVendas when the user scrolls
        /// sideways; nothing is synced while the grid is empty.
        /// </summary>
        private void dgvVendas_Scroll(object sender, ScrollEventArgs e)
        {
            if (dgvVendas.Rows.Count > 0)
                dgvTotais.HorizontalScrollingOffset = dgvVendas.HorizontalScrollingOffset;
        }

        /// <summary>
        /// Disposes the designer's components container, if one was created, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Both grids get eleven columns with matching widths, and their Names are used elsewhere
        /// as cell keys. KeyPreview lets the form-level key handlers see keys before the focused
        /// control does.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RelDescontos));
            dgvVendas = new DataGridView();
            Cod = new DataGridViewTextBoxColumn();
            Cliente = new DataGridViewTextBoxColumn();
            this.Produto = new DataGridViewTextBoxColumn();
            Movimento = new DataGridViewTextBoxColumn();
            Quantidade = new DataGridViewTextBoxColumn();
            TotalVenda = new DataGridViewTextBoxColumn();
            Desconto = new DataGridViewTextBoxColumn();
            TotalLiquido = new DataGridViewTextBoxColumn();
            Telefone = new DataGridViewTextBoxColumn();
            Celular = new DataGridViewTextBoxColumn();
            this.Vendedor = new DataGridViewTextBoxColumn();
            menuStrip1 = new MenuStrip();
            menuToolStripMenuItem = new ToolStripMenuItem();
            buscarToolStripMenuItem = new ToolStripMenuItem();
            saveFileDialog1 = new SaveFileDialog();
            panel1 = new Panel();
            label5 = new Label();
            txbNomeProduto = new TextBox();
            label3 = new Label();
            txbCodProduto = new TextBox();
            label20 = new Label();
            txbCodCliente = new TextBox();
            txbNomeCliente = new TextBox();
            btnImprimir = new Button();
            btnBuscar = new Button();
            groupBox2 = new GroupBox();
            dateFim = new txtData();
            dateInicio = new txtData();
            label2 = new Label();
            label1 = new Label();
            dgvTotais = new DataGridView();
            TotalVendaCodigo = new DataGridViewTextBoxColumn();
            TotalCliente = new DataGridViewTextBoxColumn();
            TotalProduto = new DataGridViewTextBoxColumn();
            TotalMovimento = new DataGridViewTextBoxColumn();
            TotalQuantidade = new DataGridViewTextBoxColumn();
            TotalGeralVenda = new DataGridViewTextBoxColumn();
            TotalGeralDesconto = new DataGridViewTextBoxColumn();
            TotalGeralLiquido = new DataGridViewTextBoxColumn();
            TotalTelefone = new DataGridViewTextBoxColumn();
            TotalCelular = new DataGridViewTextBoxColumn();
            TotalVendedor = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)dgvVendas).BeginInit();
            menuStrip1.SuspendLayout();
            panel1.SuspendLayout();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)dgvTotais).BeginInit();
            SuspendLayout();
            // 
            // dgvVendas
            // 
            dgvVendas.AllowUserToAddRows = false;
            dgvVendas.AllowUserToDeleteRows = false;
            dgvVendas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvVendas.BackgroundColor = SystemColors.ButtonHighlight;
            dgvVendas.BorderStyle = BorderStyle.Fixed3D;
            dgvVendas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvVendas.Columns.AddRange(new DataGridViewColumn[] { Cod, Cliente, this.Produto, Movimento, Quantidade, TotalVenda, Desconto, TotalLiquido, Telefone, Celular, this.Vendedor });
            dgvVendas.Location = new Point(12, 123);
            dgvVendas.MultiSelect = false;
            dgvVendas.Name = "dgvVendas";
            dgvVendas.ReadOnly = true;
            dgvVendas.RowHeadersVisible = false;
            dgvVendas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvVendas.Size = new Size(898, 371);
            dgvVendas.TabIndex = 168;
            dgvVendas.Scroll += new ScrollEventHandler(dgvVendas_Scroll);
            // 
            // Cod
            // 
            Cod.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Cod.HeaderText = "Venda";
            Cod.Name = "Cod";
            Cod.ReadOnly = true;
            Cod.Width = 63;
            // 
            // Cliente
            // 
            Cliente.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Cliente.HeaderText = "Cliente";
            Cliente.Name = "Cliente";
            Cliente.ReadOnly = true;
            Cliente.Width = 150;
            // 
            // Produto
            // 
            this.Produto.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Produto.HeaderText = "Produto";
            this.Produto.Name = "Produto";
            this.Produto.ReadOnly = true;
            this.Produto.Width = 200;
            // 
            // Movimento
            // 
            Movimento.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Movimento.HeaderText = "Movimento";
            Movimento.Name = "Movimento";
            Movimento.ReadOnly = true;
            Movimento.Width = 90;
            // 
            // Quantidade
            // 
            Quantidade.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Quantidade.HeaderText = "Quantidade";
            Quantidade.Name = "Quantidade";
            Quantidade.ReadOnly = true;
            Quantidade.Width = 80;
            // 
            // TotalVenda
            // 
            TotalVenda.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            TotalVenda.HeaderText = "Total Venda";
            TotalVenda.Name = "TotalVenda";
            TotalVenda.ReadOnly = true;
            TotalVenda.Width = 90;
            // 
            // Desconto
            // 
            Desconto.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Desconto.HeaderText = "Desconto";
            Desconto.Name = "Desconto";
            Desconto.ReadOnly = true;
            Desconto.Width = 90;
            // 
            // TotalLiquido
            // 
            TotalLiquido.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            TotalLiquido.HeaderText = "Total Liquido";
            TotalLiquido.Name = "TotalLiquido";
            TotalLiquido.ReadOnly = true;
            TotalLiquido.Width = 90;
            // 
            // Telefone
            // 
            Telefone.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Telefone.HeaderText = "Telefone";
            Telefone.Name = "Telefone";
            Telefone.ReadOnly = true;
            // 
            // Celular
            // 
            Celular.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Celular.HeaderText = "Celular";
            Celular.Name = "Celular";
            Celular.ReadOnly = true;
            // 
            // Vendedor
            // 
            this.Vendedor.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Vendedor.HeaderText = "Vendedor";
            this.Vendedor.Name = "Vendedor";
            this.Vendedor.ReadOnly = true;
            this.Vendedor.Width = 130;
            // 
            // menuStrip1
            // 
            menuStrip1.BackColor = Color.Transparent;
            menuStrip1.Items.AddRange(new ToolStripItem[] { menuToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(925, 24);
            menuStrip1.TabIndex = 170;
            menuStrip1.Text = "menuStrip1";
            // 
            // menuToolStripMenuItem
            // 
            menuToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { buscarToolStripMenuItem });
            menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            menuToolStripMenuItem.Size = new Size(56, 20);
            menuToolStripMenuItem.Text = "Acesso";
            // 
            // buscarToolStripMenuItem
            // 
            buscarToolStripMenuItem.Name = "buscarToolStripMenuItem";
            buscarToolStripMenuItem.ShortcutKeys = Keys.F2;
            buscarToolStripMenuItem.Size = new Size(128, 22);
            buscarToolStripMenuItem.Text = "Buscar";
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(1, 150, 170);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(txbNomeProduto);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(txbCodProduto);
            panel1.Controls.Add(label20);
            panel1.Controls.Add(txbCodCliente);
            panel1.Controls.Add(txbNomeCliente);
            panel1.Controls.Add(btnImprimir);
            panel1.Controls.Add(btnBuscar);
            panel1.Controls.Add(groupBox2);
            panel1.Location = new Point(12, 27);
            panel1.Name = "panel1";
            panel1.Size = new Size(898, 89);
            panel1.TabIndex = 167;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = Color.White;
            label5.Location = new Point(13, 64);
            label5.Name = "label5";
            label5.Size = new Size(510, 13);
            label5.TabIndex = 138;
            label5.Text = "Cliente e Produto são filtros opcionais. O relatório mostra somente itens com DescontoTotal maior que zero.";
            // 
            // txbNomeProduto
            // 
            txbNomeProduto.BackColor = SystemColors.Window;
            txbNomeProduto.CharacterCasing = CharacterCasing.Upper;
            txbNomeProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txbNomeProduto.Location = new Point(111, 40);
            txbNomeProduto.Name = "txbNomeProduto";
            txbNomeProduto.Size = new Size(259, 20);
            txbNomeProduto.TabIndex = 1;
            txbNomeProduto.KeyDown += new KeyEventHandler(txbNomeProduto_KeyDown);
            txbNomeProduto.Leave += new EventHandler(txbNomeProduto_Leave);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = SystemColors.Control;
            label3.Location = new Point(13, 44);
            label3.Name = "label3";
            label3.Size = new Size(44, 13);
            label3.TabIndex = 137;
            label3.Text = "Produto";
            // 
            // txbCodProduto
            // 
            txbCodProduto.BackColor = SystemColors.GradientActiveCaption;
            txbCodProduto.CharacterCasing = CharacterCasing.Upper;
            txbCodProduto.Enabled = false;
            txbCodProduto.Location = new Point(58, 40);
            txbCodProduto.Name = "txbCodProduto";
            txbCodProduto.Size = new Size(53, 20);
            txbCodProduto.TabIndex = 136;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            label20.ForeColor = SystemColors.ButtonFace;
            label20.Location = new Point(18, 18);
            label20.Name = "label20";
            label20.Size = new Size(39, 13);
            label20.TabIndex = 134;
            label20.Text = "Cliente";
            // 
            // txbCodCliente
            // 
            txbCodCliente.BackColor = SystemColors.GradientActiveCaption;
            txbCodCliente.CharacterCasing = CharacterCasing.Upper;
            txbCodCliente.Enabled = false;
            txbCodCliente.Location = new Point(58, 14);
            txbCodCliente.Name = "txbCodCliente";
            txbCodCliente.Size = new Size(53, 20);
            txbCodCliente.TabIndex = 133;
            // 
            // txbNomeCliente
            // 
            txbNomeCliente.BackColor = SystemColors.Window;
            txbNomeCliente.CharacterCasing = CharacterCasing.Upper;
            txbNomeCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txbNomeCliente.Location = new Point(111, 14);
            txbNomeCliente.Name = "txbNomeCliente";
            txbNomeCliente.Size = new Size(259, 20);
            txbNomeCliente.TabIndex = 0;
            txbNomeCliente.KeyDown += new KeyEventHandler(txbNomeCliente_KeyDown);
            txbNomeCliente.Leave += new EventHandler(txbNomeCliente_Leave);
            // 
            // btnImprimir
            // 
            btnImprimir.Location = new Point(781, 44);
            btnImprimir.Name = "btnImprimir";
            btnImprimir.Size = new Size(75, 23);
            btnImprimir.TabIndex = 6;
            btnImprimir.Text = "Imprimir";
            btnImprimir.UseVisualStyleBackColor = true;
            btnImprimir.Click += new EventHandler(btnImprimir_Click);
            // 
            // btnBuscar
            // 
            btnBuscar.Location = new Point(781, 14);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(75, 23);
            btnBuscar.TabIndex = 5;
            btnBuscar.Text = "Buscar";
            btnBuscar.UseVisualStyleBackColor = true;
            btnBuscar.Click += new EventHandler(btnBuscar_Click);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(dateFim);
            groupBox2.Controls.Add(dateInicio);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(label1);
            groupBox2.ForeColor = SystemColors.ButtonFace;
            groupBox2.Location = new Point(382, 6);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(260, 36);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "Período de Movimento";
            // 
            // dateFim
            // 
            dateFim.Location = new Point(155, 12);
            dateFim.Name = "dateFim";
            dateFim.Size = new Size(84, 20);
            dateFim.TabIndex = 3;
            // 
            // dateInicio
            // 
            dateInicio.Location = new Point(33, 12);
            dateInicio.Name = "dateInicio";
            dateInicio.Size = new Size(84, 20);
            dateInicio.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(126, 13);
            label2.Name = "label2";
            label2.Size = new Size(23, 13);
            label2.TabIndex = 89;
            label2.Text = "Até";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(6, 13);
            label1.Name = "label1";
            label1.Size = new Size(21, 13);
            label1.TabIndex = 89;
            label1.Text = "De";
            // 
            // dgvTotais
            // 
            dgvTotais.AllowUserToAddRows = false;
            dgvTotais.AllowUserToDeleteRows = false;
            dgvTotais.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvTotais.BackgroundColor = SystemColors.ButtonHighlight;
            dgvTotais.BorderStyle = BorderStyle.Fixed3D;
            dgvTotais.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTotais.ColumnHeadersVisible = false;
            dgvTotais.Columns.AddRange(new DataGridViewColumn[] { TotalVendaCodigo, TotalCliente, TotalProduto, TotalMovimento, TotalQuantidade, TotalGeralVenda, TotalGeralDesconto, TotalGeralLiquido, TotalTelefone, TotalCelular, TotalVendedor });
            dgvTotais.Location = new Point(12, 500);
            dgvTotais.MultiSelect = false;
            dgvTotais.Name = "dgvTotais";
            dgvTotais.ReadOnly = true;
            dgvTotais.RowHeadersVisible = false;
            dgvTotais.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTotais.Size = new Size(898, 37);
            dgvTotais.TabIndex = 171;
            // 
            // TotalVendaCodigo
            // 
            TotalVendaCodigo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            TotalVendaCodigo.HeaderText = "Venda";
            TotalVendaCodigo.Name = "TotalVendaCodigo";
            TotalVendaCodigo.ReadOnly = true;
            TotalVendaCodigo.Width = 63;
            // 
            // TotalCliente
            // 
            TotalCliente.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            TotalCliente.HeaderText = "Cliente";
            TotalCliente.Name = "TotalCliente";
            TotalCliente.ReadOnly = true;
            TotalCliente.Width = 150;
            // 
            // TotalProduto
            // 
            TotalProduto.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            TotalProduto.HeaderText = "Produto";
            TotalProduto.Name = "TotalProduto";
            TotalProduto.ReadOnly = true;
            TotalProduto.Width = 200;
            // 
            // TotalMovimento
            // 
            TotalMovimento.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            TotalMovimento.HeaderText = "Movimento";
            TotalMovimento.Name = "TotalMovimento";
            TotalMovimento.ReadOnly = true;
            TotalMovimento.Width = 90;
            // 
            // TotalQuantidade
            // 
            TotalQuantidade.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            TotalQuantidade.HeaderText = "Quantidade";
            TotalQuantidade.Name = "TotalQuantidade";
            TotalQuantidade.ReadOnly = true;
            TotalQuantidade.Width = 80;
            // 
            // TotalGeralVenda
            // 
            TotalGeralVenda.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            TotalGeralVenda.HeaderText = "Total Venda";
            TotalGeralVenda.Name = "TotalGeralVenda";
            TotalGeralVenda.ReadOnly = true;
            TotalGeralVenda.Width = 90;
            // 
            // TotalGeralDesconto
            // 
            TotalGeralDesconto.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            TotalGeralDesconto.HeaderText = "Desconto";
            TotalGeralDesconto.Name = "TotalGeralDesconto";
            TotalGeralDesconto.ReadOnly = true;
            TotalGeralDesconto.Width = 90;
            // 
            // TotalGeralLiquido
            // 
            TotalGeralLiquido.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            TotalGeralLiquido.HeaderText = "Total Liquido";
            TotalGeralLiquido.Name = "TotalGeralLiquido";
            TotalGeralLiquido.ReadOnly = true;
            TotalGeralLiquido.Width = 90;
            // 
            // TotalTelefone
            // 
            TotalTelefone.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            TotalTelefone.HeaderText = "Telefone";
            TotalTelefone.Name = "TotalTelefone";
            TotalTelefone.ReadOnly = true;
            // 
            // TotalCelular
            // 
            TotalCelular.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            TotalCelular.HeaderText = "Celular";
            TotalCelular.Name = "TotalCelular";
            TotalCelular.ReadOnly = true;
            // 
            // TotalVendedor
            // 
            TotalVendedor.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            TotalVendedor.HeaderText = "Vendedor";
            TotalVendedor.Name = "TotalVendedor";
            TotalVendedor.ReadOnly = true;
            TotalVendedor.Width = 130;
            // 
            // RelDescontos
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(240, 254, 253);
            ClientSize = new Size(925, 544);
            Controls.Add(dgvTotais);
            Controls.Add(dgvVendas);
            Controls.Add(panel1);
            Controls.Add(menuStrip1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MainMenuStrip = menuStrip1;
            Name = "RelDescontos";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Relatório de Vendas com Desconto";
            Load += new EventHandler(RelDescontos_Load);
            KeyDown += new KeyEventHandler(RelDescontos_KeyDown);
            KeyPress += new KeyPressEventHandler(RelDescontos_KeyPress);
            ((ISupportInitialize)dgvVendas).EndInit();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize)dgvTotais).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
