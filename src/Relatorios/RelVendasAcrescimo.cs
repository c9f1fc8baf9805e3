/*
 * Lists sale items with a surcharge above zero for one company and date range, optionally narrowed
 * to one client and one product, and exports the list to a PDF. Leaving the client or product name
 * box turns the typed text into a code, either by a direct lookup or through a search dialog, and
 * puts the code in a read-only box. The search then adds that code as a filter. A search fills the
 * item grid from SQL Server and then sums that grid's formatted cells into a one-row totals grid.
 * Printing reads both grids rather than the database, so it depends on a prior search, and the
 * print button stays disabled until that search returns rows.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using Principal.Classes;
using Principal.Aplicacoes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Principal.Relatorios
{
    /// <summary>
    /// Form with two grids whose columns match in order and width: dgvVendas holds the item rows
    /// and dgvTotais, which has no header, holds the single total row beneath it.
    /// </summary>
    public class RelVendasAcrescimo : Form
    {
        /// <summary>
        /// Every cell holds a string. The column Names (Cod, Quantidade, TotalVenda, Acrescimo,
        /// TotalComAcrescimo and the others) are the keys that btnBuscar_Click and
        /// GerarRelatorioPDF use to read cells back, so renaming a column breaks both.
        /// </summary>
        private DataGridView dgvVendas;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuToolStripMenuItem;
        private ToolStripMenuItem buscarToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private Panel panel1;
        private Label label5;
        /// <summary>
        /// Accepts either a code (text starting with a digit) or part of a description.
        /// txbNomeProduto_Leave resolves it and writes the code into txbCodProduto.
        /// </summary>
        private TextBox txbNomeProduto;
        private Label label3;
        private TextBox txbCodProduto;
        private Label label20;
        /// <summary>
        /// Disabled and filled only by txbNomeCliente_Leave. When it is non-blank, the search adds
        /// a client filter.
        /// </summary>
        private TextBox txbCodCliente;
        private TextBox txbNomeCliente;
        private Button btnImprimir;
        private Button btnBuscar;
        private GroupBox groupBox2;
        /// <summary>
        /// Both date boxes are read through Text and parsed with DateTime.TryParse in
        /// btnBuscar_Click. Their raw Text is also printed in the PDF subtitle.
        /// </summary>
        private txtData dateFim;
        private txtData dateInicio;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Holds at most one row, added by btnBuscar_Click. GerarRelatorioPDF reads Rows[0] only
        /// when the row count is above zero.
        /// </summary>
        private DataGridView dgvTotais;
        private DataGridViewTextBoxColumn Cod;
        private DataGridViewTextBoxColumn Cliente;
        private DataGridViewTextBoxColumn Produto;
        private DataGridViewTextBoxColumn Movimento;
        private DataGridViewTextBoxColumn Quantidade;
        private DataGridViewTextBoxColumn TotalVenda;
        private DataGridViewTextBoxColumn Acrescimo;
        private DataGridViewTextBoxColumn TotalComAcrescimo;
        private DataGridViewTextBoxColumn Telefone;
        private DataGridViewTextBoxColumn Celular;
        private DataGridViewTextBoxColumn Vendedor;
        private DataGridViewTextBoxColumn TotalVendaCodigo;
        private DataGridViewTextBoxColumn TotalCliente;
        private DataGridViewTextBoxColumn TotalProduto;
        private DataGridViewTextBoxColumn TotalMovimento;
        private DataGridViewTextBoxColumn TotalQuantidade;
        private DataGridViewTextBoxColumn TotalGeralVenda;
        private DataGridViewTextBoxColumn TotalGeralAcrescimo;
        private DataGridViewTextBoxColumn TotalGeralComAcrescimo;
        private DataGridViewTextBoxColumn TotalTelefone;
        private DataGridViewTextBoxColumn TotalCelular;
        private DataGridViewTextBoxColumn TotalVendedor;

        /// <summary>
        /// Each query calls conn.Abrir() and wraps the result in using, so the connection is
        /// disposed when that query finishes.
        /// </summary>
        private readonly ConexaoNova conn = new ConexaoNova();
        /// <summary>
        /// Fixed culture for ValorDecimal. For example, "1.234,50" parses to 1234.50 with it.
        /// </summary>
        private readonly System.Globalization.CultureInfo cultura =
            new System.Globalization.CultureInfo("pt-BR");

        private System.ComponentModel.IContainer components = null;

        public RelVendasAcrescimo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Print stays disabled until a search finds rows, and both dates start as today, so the
        /// first search covers only the current day.
        /// </summary>
        private void RelVendasAcrescimo_Load(object sender, EventArgs e)
        {
            btnImprimir.Enabled = false;
            dateInicio.Text = DateTime.Now.ToShortDateString();
            dateFim.Text = DateTime.Now.ToShortDateString();
        }

        /// <summary>
        /// Works for keys typed in any control because the designer sets KeyPreview. Escape (27)
        /// closes the form. Enter becomes Tab, and Shift+Enter becomes Shift+Tab, which moves focus
        /// between fields.
        /// </summary>
        private void RelVendasAcrescimo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27)) Close();
            if (e.KeyCode == Keys.Return) SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
        }

        private void RelVendasAcrescimo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks the Enter character as handled so that, after KeyDown has already turned it
            // into a Tab, it is not also processed as a typed character.
            if (e.KeyChar == (char)13) e.Handled = true;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // Both boxes must parse. A blank or malformed date stops the search before the grids
            // are touched.
            if (!DateTime.TryParse(dateInicio.Text, out DateTime dataInicio) ||
                !DateTime.TryParse(dateFim.Text, out DateTime dataFim))
            {
                MessageBox.Show("Informe um período válido!", "Aviso",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // A start date later than the end date is rejected. The same day for both is allowed
            // and searches that single day.
            if (DateTime.Compare(dataInicio, dataFim) > 0)
            {
                MessageBox.Show("Data inicial maior que a data final!", "Aviso",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Cleared before the search so that a search with no results leaves no stale total
            // row, which GerarRelatorioPDF would otherwise print.
            dgvTotais.Rows.Clear();
            // Only the date part is passed, so any time of day from the text is dropped before the
            // range is built.
            BuscaVendasComAcrescimo(dataInicio.Date, dataFim.Date);

            // When no rows are found, BuscaVendasComAcrescimo has already shown its message, and
            // the totals grid stays empty.
            if (dgvVendas.Rows.Count == 0)
                return;

            // The grid holds N2 strings, so each sum parses them back through ValorDecimal. For
            // example, cells "2,00" and "3,50" give 5.50.
            decimal totalQtd = dgvVendas.Rows.Cast<DataGridViewRow>().Sum(i => ValorDecimal(i.Cells["Quantidade"].Value));
            decimal totalVenda = dgvVendas.Rows.Cast<DataGridViewRow>().Sum(i => ValorDecimal(i.Cells["TotalVenda"].Value));
            decimal totalAcrescimo = dgvVendas.Rows.Cast<DataGridViewRow>().Sum(i => ValorDecimal(i.Cells["Acrescimo"].Value));
            decimal totalComAcrescimo = dgvVendas.Rows.Cast<DataGridViewRow>().Sum(i => ValorDecimal(i.Cells["TotalComAcrescimo"].Value));

            // The eleven values line up with dgvTotais's columns. "TOTAL" falls in the Movimento
            // column and the four sums fall under Quantidade, Total Venda, Acréscimo and Total
            // final.
            dgvTotais.Rows.Add("", "", "", "TOTAL", totalQtd.ToString("N2"),
                totalVenda.ToString("N2"), totalAcrescimo.ToString("N2"), totalComAcrescimo.ToString("N2"), "", "", "");

            dgvTotais.ClearSelection();
        }

        /// <summary>
        /// Rebuilds dgvVendas from the database for the inclusive date range and the current
        /// filters. Print is enabled only when at least one row is loaded.
        /// </summary>
        private void BuscaVendasComAcrescimo(DateTime dataInicial, DateTime dataFinal)
        {
            // The grid is filled by Rows.Add, which requires it to be unbound, so DataSource is
            // cleared before the rows are.
            dgvVendas.DataSource = null;
            dgvVendas.Rows.Clear();
            dgvVendas.Refresh();
            btnImprimir.Enabled = false;

            using (SqlConnection sqlCon = conn.Abrir())
            {
                // Joins each item (VendaD) to its sale header (VendaC) and to the client. Only
                // items with a surcharge above zero are kept. ISNULL turns missing quantity, price
                // and surcharge into 0, so the total column is always price plus surcharge. Style
                // 103 formats the date as dd/mm/yyyy text.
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
    ISNULL(b.AcrescimoTotal, 0) AS AcrescimoTotal,
    ISNULL(b.PrecoTotal, 0) + ISNULL(b.AcrescimoTotal, 0) AS TotalComAcrescimo,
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
    AND ISNULL(b.AcrescimoTotal, 0) > 0";

                // Each optional filter is added to the SQL here and its parameter is added further
                // down under the same condition. The two checks must stay identical, or the
                // command will have an unbound parameter.
                if (!string.IsNullOrWhiteSpace(txbCodCliente.Text))
                    sql += " AND a.CodCliente = @CodCliente";

                if (!string.IsNullOrWhiteSpace(txbCodProduto.Text))
                    sql += " AND b.CodProduto = @CodProduto";

                // Appended after the optional filters so that it stays at the end of the WHERE
                // clause.
                sql += " ORDER BY a.DataMovimento, a.Codigo, b.NomeProduto";

                using (SqlCommand cmd = new SqlCommand(sql, sqlCon))
                {
                    cmd.Parameters.AddWithValue("@DataInicial", dataInicial);
                    // The end bound is exclusive and one day later, so every time on the last day
                    // is included. For example, 01/03 to 05/03 gives DataMovimento >= 01/03 00:00
                    // and < 06/03 00:00.
                    cmd.Parameters.AddWithValue("@DataFinalMaisUm", dataFinal.AddDays(1));
                    // Rows are restricted to the company in parametros.CodEmpresa.
                    cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);

                    if (!string.IsNullOrWhiteSpace(txbCodCliente.Text))
                        cmd.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);

                    if (!string.IsNullOrWhiteSpace(txbCodProduto.Text))
                        cmd.Parameters.AddWithValue("@CodProduto", txbCodProduto.Text);

                    using (SqlDataReader dtr = cmd.ExecuteReader())
                    {
                        while (dtr.Read())
                        {
                            // These four columns are never NULL because of ISNULL in the query, so
                            // Convert.ToDecimal does not meet DBNull.
                            decimal quantidade = Convert.ToDecimal(dtr["Quantidade"]);
                            decimal totalVenda = Convert.ToDecimal(dtr["PrecoTotal"]);
                            decimal acrescimo = Convert.ToDecimal(dtr["AcrescimoTotal"]);
                            decimal totalFinal = Convert.ToDecimal(dtr["TotalComAcrescimo"]);

                            // Cell order follows the dgvVendas columns. A NULL column comes back
                            // as DBNull, whose text is empty, so a missing name shows as "12-"
                            // rather than failing.
                            dgvVendas.Rows.Add(
                                dtr["Codigo"].ToString(),
                                dtr["CodCliente"]?.ToString() + "-" + dtr["NomeCliente"]?.ToString(),
                                dtr["CodProduto"]?.ToString() + "-" + dtr["NomeProduto"]?.ToString(),
                                dtr["DataMovimento"].ToString(),
                                quantidade.ToString("N2"),
                                totalVenda.ToString("N2"),
                                acrescimo.ToString("N2"),
                                totalFinal.ToString("N2"),
                                dtr["Telefone"].ToString(),
                                dtr["Celular"].ToString(),
                                dtr["CodVendedor"]?.ToString() + "-" + dtr["NomeVendedor"]?.ToString()
                            );
                        }
                    }
                }
            }

            dgvVendas.ClearSelection();

            // The message covers both no matches and filters that exclude everything. In either
            // case print stays disabled from the start of this method.
            if (dgvVendas.Rows.Count == 0)
            {
                MessageBox.Show("Nenhuma venda com acrescimo foi encontrada!", "Aviso",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                btnImprimir.Enabled = true;
        }

        private void txbNomeCliente_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txbNomeProduto_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Clearing the name also clears the code, which removes the client filter. Text starting
        /// with a digit is treated as a client code. Any other text is searched by name or nickname
        /// among active clients of type NORMAL.
        /// </summary>
        private void txbNomeCliente_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txbNomeCliente.Text == "")
                {
                    txbCodCliente.Text = "";
                    return;
                }

                // The code lookup is parameterized as text. A code that is not found is rejected
                // with a message.
                if (char.IsDigit(txbNomeCliente.Text[0]))
                {
                    try
                    {
                        string consulta = "SELECT Codigo, Nome FROM Cliente WHERE Inativo = 'N' AND Codigo = @Codigo AND TipoCliente = 'NORMAL'";
                        using (var sqlCon = conn.Abrir())
                        using (var cmd = new SqlCommand(consulta, sqlCon))
                        {
                            cmd.Parameters.AddWithValue("@Codigo", txbNomeCliente.Text);
                            using (var dtr = cmd.ExecuteReader())
                            {
                                // A missing row is thrown into the inner catch, which empties both
                                // boxes, shows the not-found message and returns focus to the name
                                // box.
                                if (!dtr.Read()) throw new Exception();
                                txbCodCliente.Text = dtr[0].ToString();
                                txbNomeCliente.Text = dtr[1].ToString();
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
                    // Matches against either Nome or Apelido, so one typed word can hit either
                    // field.
                    string consulta = @"SELECT Codigo, Nome
FROM Cliente
WHERE Inativo = 'N'
AND TipoCliente = 'NORMAL'
AND (Nome LIKE @Pesquisa OR Apelido LIKE @Pesquisa)";

                    using (var sqlCon = conn.Abrir())
                    using (var cmd = new SqlCommand(consulta, sqlCon))
                    {
                        // The text is wrapped in wildcards. For example, "SILVA" becomes
                        // "%SILVA%", which matches it anywhere in the name.
                        cmd.Parameters.AddWithValue("@Pesquisa", "%" + txbNomeCliente.Text + "%");
                        using (var dtr = cmd.ExecuteReader())
                        {
                            if (!dtr.HasRows)
                            {
                                MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txbCodCliente.Text = "";
                                txbNomeCliente.Text = "";
                                txbNomeCliente.Focus();
                                return;
                            }

                            int qtd = 0;
                            int cod = 0;
                            string nome = "";

                            // Counts the matches and keeps the last one read. The kept values are
                            // used only when exactly one row matched.
                            while (dtr.Read())
                            {
                                cod = Convert.ToInt32(dtr[0].ToString());
                                nome = dtr[1].ToString();
                                qtd++;
                            }

                            // HasRows already excluded zero, so this branch means two or more
                            // matches, and the user picks one in the search dialog.
                            if (qtd != 1)
                            {
                                // The dialog exchange goes through the shared parametros members.
                                // codigo is reset to 0 first so that a 0 afterwards means nothing
                                // was picked, and the name box then keeps focus.
                                parametros.codigo = 0;
                                parametros.pesquisa = txbNomeCliente.Text;
                                PesquisaCliente pesquisa = new PesquisaCliente(false, true);
                                pesquisa.ShowDialog();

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
                                // A single match fills the boxes directly without showing the
                                // dialog.
                                txbNomeCliente.Text = nome;
                                txbCodCliente.Text = cod.ToString();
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
        /// Same flow as txbNomeCliente_Leave, but against Produto.Descricao. The code lookup here
        /// checks only Codigo, with no active-status condition.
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
                        string consulta = "SELECT Codigo, Descricao FROM Produto WHERE Codigo = @Codigo";
                        using (var sqlCon = conn.Abrir())
                        using (var cmd = new SqlCommand(consulta, sqlCon))
                        {
                            cmd.Parameters.AddWithValue("@Codigo", txbNomeProduto.Text);
                            using (var dtr = cmd.ExecuteReader())
                            {
                                if (!dtr.Read()) throw new Exception();
                                txbCodProduto.Text = dtr[0].ToString();
                                txbNomeProduto.Text = dtr[1].ToString();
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
                    // Searches only the description, wrapped in wildcards, for example "%ARROZ%".
                    string consulta = "SELECT Codigo, Descricao FROM Produto WHERE Descricao LIKE @Pesquisa";
                    using (var sqlCon = conn.Abrir())
                    using (var cmd = new SqlCommand(consulta, sqlCon))
                    {
                        cmd.Parameters.AddWithValue("@Pesquisa", "%" + txbNomeProduto.Text + "%");
                        using (var dtr = cmd.ExecuteReader())
                        {
                            if (!dtr.HasRows)
                            {
                                MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txbNomeProduto.Text = "";
                                txbCodProduto.Text = "";
                                txbNomeProduto.Focus();
                                return;
                            }

                            int qtd = 0;
                            int cod = 0;
                            string nome = "";

                            while (dtr.Read())
                            {
                                cod = Convert.ToInt32(dtr[0].ToString());
                                nome = dtr[1].ToString();
                                qtd++;
                            }

                            if (qtd != 1)
                            {
                                parametros.codigo = 0;
                                parametros.pesquisa = txbNomeProduto.Text;
                                // When two or more products match, this search dialog is opened
                                // with the current company code, and the result is read back
                                // through parametros as in the client lookup.
                                PesquisaProduto pesquisa = new PesquisaProduto(parametros.CodEmpresa, false);
                                pesquisa.ShowDialog();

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

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            GerarRelatorioPDF();
        }

        /// <summary>
        /// Writes the current contents of both grids into a landscape PDF and opens it. No database
        /// access happens here, so the PDF reflects the last search even if the filters have
        /// changed since.
        /// </summary>
        private void GerarRelatorioPDF()
        {
            try
            {
                // The output folder is created when missing.
                string path = @"C:\ObvaNo";
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                // The file name is fixed, and FileMode.Create truncates any existing file, so
                // every print overwrites the previous PDF.
                string nomeArquivo = "RelatorioVendasAcrescimo.pdf";
                string caminhoCompleto = Path.Combine(path, nomeArquivo);

                float pxCm = 2.8571427f;
                // A4 turned to landscape, with all four margins set to 8 times pxCm.
                Document document = new Document(PageSize.A4.Rotate(), 8 * pxCm, 8 * pxCm, 8 * pxCm, 8 * pxCm);

                // document.Close runs inside this using block so the PDF is finished before the
                // stream is disposed.
                using (FileStream stream = new FileStream(caminhoCompleto, FileMode.Create))
                {
                    PdfWriter writer = PdfWriter.GetInstance(document, stream);
                    document.Open();

                    Font cabecalho = new Font(fonteBase, 17, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                    Paragraph titulo = new Paragraph("Relatorio de Vendas com Acrescimo", cabecalho)
                    {
                        Alignment = Element.ALIGN_LEFT,
                        SpacingAfter = 1f
                    };
                    document.Add(titulo);

                    Font font = new Font(fonteBase, 9, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                    string cliente = string.IsNullOrWhiteSpace(txbCodCliente.Text) ? "Todos" : txbCodCliente.Text + "-" + txbNomeCliente.Text;
                    string produto = string.IsNullOrWhiteSpace(txbCodProduto.Text) ? "Todos" : txbCodProduto.Text + "-" + txbNomeProduto.Text;

                    Paragraph sub = new Paragraph(
                        "Empresa: " + parametros.empresa + "\n" +
                        "Periodo de " + dateInicio.Text + " ate " + dateFim.Text + "\n" +
                        "Cliente: " + cliente + "\n" +
                        "Produto: " + produto, font)
                    {
                        Alignment = Element.ALIGN_LEFT,
                        SpacingAfter = 4f
                    };
                    document.Add(sub);

                    // Ten columns: the grid's Celular column is left out of the PDF. The widths
                    // are relative, and the ten entries must match the column count.
                    PdfPTable tabela = new PdfPTable(10);
                    float[] widths = new float[] { 1.1f, 2.5f, 3.0f, 1.2f, 1.0f, 1.1f, 1.1f, 1.1f, 1.3f, 1.8f };
                    tabela.SetWidths(widths);
                    tabela.DefaultCell.BorderWidth = 0;
                    tabela.WidthPercentage = 100;

                    // Header cells are bold. Alignment 0 is Element.ALIGN_LEFT (used for Cliente
                    // and Produto), and 1 is Element.ALIGN_CENTER (used for the rest).
                    CriarCelulaTexto(tabela, "Venda", 1, true, false, 8, 15);
                    CriarCelulaTexto(tabela, "Cliente", 0, true, false, 8, 15);
                    CriarCelulaTexto(tabela, "Produto", 0, true, false, 8, 15);
                    CriarCelulaTexto(tabela, "Movimento", 1, true, false, 8, 15);
                    CriarCelulaTexto(tabela, "Qtd.", 1, true, false, 8, 15);
                    CriarCelulaTexto(tabela, "Total", 1, true, false, 8, 15);
                    CriarCelulaTexto(tabela, "Acrescimo", 1, true, false, 8, 15);
                    CriarCelulaTexto(tabela, "Total final", 1, true, false, 8, 15);
                    CriarCelulaTexto(tabela, "Telefone", 1, true, false, 8, 15);
                    CriarCelulaTexto(tabela, "Vendedor", 1, true, false, 8, 15);

                    // Every cell of every row was filled with a string by BuscaVendasComAcrescimo,
                    // so Value.ToString() always has a value to read here.
                    foreach (DataGridViewRow row in dgvVendas.Rows)
                    {
                        InserirLinha(
                            tabela,
                            row.Cells["Cod"].Value.ToString(),
                            row.Cells["Cliente"].Value.ToString(),
                            row.Cells["Produto"].Value.ToString(),
                            row.Cells["Movimento"].Value.ToString(),
                            row.Cells["Quantidade"].Value.ToString(),
                            row.Cells["TotalVenda"].Value.ToString(),
                            row.Cells["Acrescimo"].Value.ToString(),
                            row.Cells["TotalComAcrescimo"].Value.ToString(),
                            row.Cells["Telefone"].Value.ToString(),
                            row.Cells["Vendedor"].Value.ToString(),
                            false);
                    }

                    // The total row exists only after a search that found rows. It is printed
                    // bold, with "TOTAL" under Movimento.
                    if (dgvTotais.Rows.Count > 0)
                    {
                        InserirLinha(
                            tabela,
                            "",
                            "",
                            "",
                            "TOTAL",
                            dgvTotais.Rows[0].Cells["TotalQuantidade"].Value.ToString(),
                            dgvTotais.Rows[0].Cells["TotalGeralVenda"].Value.ToString(),
                            dgvTotais.Rows[0].Cells["TotalGeralAcrescimo"].Value.ToString(),
                            dgvTotais.Rows[0].Cells["TotalGeralComAcrescimo"].Value.ToString(),
                            "",
                            "",
                            true);
                    }

                    document.Add(tabela);
                    document.Close();
                }

                // Opens the finished file with the program Windows associates with PDF files.
                Process.Start(new ProcessStartInfo(caminhoCompleto) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                // Any failure lands here, including when the file is locked because an earlier
                // copy is still open in a viewer.
                MessageBox.Show("Verifique se o PDF ja esta aberto. Se estiver, feche e gere novamente!\n\n" + ex.Message,
                    "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Adds one full table row. Ten cells in a ten-column table make sure each call completes
        /// exactly one row. Cliente and Produto are left-aligned and the other cells are centered.
        /// </summary>
        private void InserirLinha(
            PdfPTable tabela,
            string venda,
            string cliente,
            string produto,
            string movimento,
            string quantidade,
            string totalVenda,
            string acrescimo,
            string totalComAcrescimo,
            string telefone,
            string vendedor,
            bool negrito)
        {
            CriarCelulaTexto(tabela, venda, 1, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, cliente, 0, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, produto, 0, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, movimento, 1, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, quantidade, 1, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, totalVenda, 1, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, acrescimo, 1, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, totalComAcrescimo, 1, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, telefone, 1, negrito, false, 8, 15);
            CriarCelulaTexto(tabela, vendedor, 1, negrito, false, 8, 15);
        }

        /// <summary>
        /// The style is chosen from the two flags, with both set giving BOLDITALIC. Each cell has
        /// no border except a 1-point bottom line, and a fixed height.
        /// </summary>
        private static void CriarCelulaTexto(PdfPTable tabela, string texto, int alinhamentoHorz = Element.ALIGN_LEFT,
                                             bool negrito = false, bool italico = false, int tamanhoFonte = 8, int alturaCelula = 15)
        {
            int fonteNegrito = iTextSharp.text.Font.NORMAL;
            if (negrito && italico)
                fonteNegrito = iTextSharp.text.Font.BOLDITALIC;
            else if (negrito)
                fonteNegrito = iTextSharp.text.Font.BOLD;
            else if (italico)
                fonteNegrito = iTextSharp.text.Font.ITALIC;

            Font fonte = new Font(fonteBase, tamanhoFonte, fonteNegrito, BaseColor.Black);
            BaseColor corFundo = BaseColor.White;
            // The color follows the number of rows already completed, so every cell of one row
            // gets the same color. Traced: the header row has 0 completed rows and is white, the
            // first data row sees 1 and is light gray, the next sees 2 and is white, and so on.
            if (tabela.Rows.Count % 2 == 1) corFundo = new BaseColor(0.95f, 0.95f, 0.95f);

            PdfPCell celula = new PdfPCell(new Phrase(texto, fonte))
            {
                HorizontalAlignment = alinhamentoHorz,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                Border = 0,
                BorderWidthBottom = 1,
                FixedHeight = alturaCelula,
                PaddingBottom = 5,
                BackgroundColor = corFundo
            };
            tabela.AddCell(celula);
        }

        /// <summary>
        /// Returns 0 for null. Unparseable text also gives 0, because TryParse leaves the result at
        /// 0 when it fails. NumberStyles.Any accepts thousands separators and signs, so "1.234,50"
        /// gives 1234.50.
        /// </summary>
        private decimal ValorDecimal(object valor)
        {
            if (valor == null) return 0;
            decimal.TryParse(valor.ToString(), System.Globalization.NumberStyles.Any, cultura, out decimal resultado);
            return resultado;
        }

        /// <summary>
        /// Built once for the class. Helvetica with the CP1252 encoding covers the Portuguese
        /// accented letters, and the font is not embedded in the PDF.
        /// </summary>
        private static readonly BaseFont fonteBase = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);

        /// <summary>
        /// Keeps the totals grid scrolled horizontally in step with the item grid, so each total
        /// stays under its column.
        /// </summary>
        private void dgvVendas_Scroll(object sender, ScrollEventArgs e)
        {
            if (dgvVendas.Rows.Count > 0)
                dgvTotais.HorizontalScrollingOffset = dgvVendas.HorizontalScrollingOffset;
        }

        /// <summary>
        /// Disposes the designer components container when present, then lets the base form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The column Names here are the keys the code uses to read cells,
        /// dgvTotais reuses the same widths so its totals line up, and the code boxes are disabled
        /// so that only the Leave handlers fill them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelVendasAcrescimo));
            this.dgvVendas = new DataGridView();
            this.Cod = new DataGridViewTextBoxColumn();
            this.Cliente = new DataGridViewTextBoxColumn();
            this.Produto = new DataGridViewTextBoxColumn();
            this.Movimento = new DataGridViewTextBoxColumn();
            this.Quantidade = new DataGridViewTextBoxColumn();
            this.TotalVenda = new DataGridViewTextBoxColumn();
            this.Acrescimo = new DataGridViewTextBoxColumn();
            this.TotalComAcrescimo = new DataGridViewTextBoxColumn();
            this.Telefone = new DataGridViewTextBoxColumn();
            this.Celular = new DataGridViewTextBoxColumn();
            this.Vendedor = new DataGridViewTextBoxColumn();
            this.menuStrip1 = new MenuStrip();
            this.menuToolStripMenuItem = new ToolStripMenuItem();
            this.buscarToolStripMenuItem = new ToolStripMenuItem();
            this.saveFileDialog1 = new SaveFileDialog();
            this.panel1 = new Panel();
            this.label5 = new Label();
            this.txbNomeProduto = new TextBox();
            this.label3 = new Label();
            this.txbCodProduto = new TextBox();
            this.label20 = new Label();
            this.txbCodCliente = new TextBox();
            this.txbNomeCliente = new TextBox();
            this.btnImprimir = new Button();
            this.btnBuscar = new Button();
            this.groupBox2 = new GroupBox();
            this.dateFim = new txtData();
            this.dateInicio = new txtData();
            this.label2 = new Label();
            this.label1 = new Label();
            this.dgvTotais = new DataGridView();
            this.TotalVendaCodigo = new DataGridViewTextBoxColumn();
            this.TotalCliente = new DataGridViewTextBoxColumn();
            this.TotalProduto = new DataGridViewTextBoxColumn();
            this.TotalMovimento = new DataGridViewTextBoxColumn();
            this.TotalQuantidade = new DataGridViewTextBoxColumn();
            this.TotalGeralVenda = new DataGridViewTextBoxColumn();
            this.TotalGeralAcrescimo = new DataGridViewTextBoxColumn();
            this.TotalGeralComAcrescimo = new DataGridViewTextBoxColumn();
            this.TotalTelefone = new DataGridViewTextBoxColumn();
            this.TotalCelular = new DataGridViewTextBoxColumn();
            this.TotalVendedor = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendas)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotais)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvVendas
            // 
            this.dgvVendas.AllowUserToAddRows = false;
            this.dgvVendas.AllowUserToDeleteRows = false;
            this.dgvVendas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvVendas.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvVendas.BorderStyle = BorderStyle.Fixed3D;
            this.dgvVendas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVendas.Columns.AddRange(new DataGridViewColumn[] {
                this.Cod,
                this.Cliente,
                this.Produto,
                this.Movimento,
                this.Quantidade,
                this.TotalVenda,
                this.Acrescimo,
                this.TotalComAcrescimo,
                this.Telefone,
                this.Celular,
                this.Vendedor});
            this.dgvVendas.Location = new System.Drawing.Point(12, 123);
            this.dgvVendas.MultiSelect = false;
            this.dgvVendas.Name = "dgvVendas";
            this.dgvVendas.ReadOnly = true;
            this.dgvVendas.RowHeadersVisible = false;
            this.dgvVendas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvVendas.Size = new System.Drawing.Size(898, 371);
            this.dgvVendas.TabIndex = 168;
            this.dgvVendas.Scroll += new ScrollEventHandler(this.dgvVendas_Scroll);
            // 
            // Cod
            // 
            this.Cod.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Cod.HeaderText = "Venda";
            this.Cod.Name = "Cod";
            this.Cod.ReadOnly = true;
            this.Cod.Width = 63;
            // 
            // Cliente
            // 
            this.Cliente.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Cliente.HeaderText = "Cliente";
            this.Cliente.Name = "Cliente";
            this.Cliente.ReadOnly = true;
            this.Cliente.Width = 150;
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
            this.Movimento.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Movimento.HeaderText = "Movimento";
            this.Movimento.Name = "Movimento";
            this.Movimento.ReadOnly = true;
            this.Movimento.Width = 90;
            // 
            // Quantidade
            // 
            this.Quantidade.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Quantidade.HeaderText = "Quantidade";
            this.Quantidade.Name = "Quantidade";
            this.Quantidade.ReadOnly = true;
            this.Quantidade.Width = 80;
            // 
            // TotalVenda
            // 
            this.TotalVenda.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.TotalVenda.HeaderText = "Total Venda";
            this.TotalVenda.Name = "TotalVenda";
            this.TotalVenda.ReadOnly = true;
            this.TotalVenda.Width = 90;
            // 
            // Acrescimo
            // 
            this.Acrescimo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Acrescimo.HeaderText = "Acréscimo";
            this.Acrescimo.Name = "Acrescimo";
            this.Acrescimo.ReadOnly = true;
            this.Acrescimo.Width = 90;
            // 
            // TotalComAcrescimo
            // 
            this.TotalComAcrescimo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.TotalComAcrescimo.HeaderText = "Total final";
            this.TotalComAcrescimo.Name = "TotalComAcrescimo";
            this.TotalComAcrescimo.ReadOnly = true;
            this.TotalComAcrescimo.Width = 90;
            // 
            // Telefone
            // 
            this.Telefone.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Telefone.HeaderText = "Telefone";
            this.Telefone.Name = "Telefone";
            this.Telefone.ReadOnly = true;
            // 
            // Celular
            // 
            this.Celular.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Celular.HeaderText = "Celular";
            this.Celular.Name = "Celular";
            this.Celular.ReadOnly = true;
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
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.menuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(925, 24);
            this.menuStrip1.TabIndex = 170;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.buscarToolStripMenuItem});
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.menuToolStripMenuItem.Text = "Acesso";
            // 
            // buscarToolStripMenuItem
            // 
            this.buscarToolStripMenuItem.Name = "buscarToolStripMenuItem";
            this.buscarToolStripMenuItem.ShortcutKeys = Keys.F2;
            this.buscarToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.buscarToolStripMenuItem.Text = "Buscar";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txbNomeProduto);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txbCodProduto);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.txbCodCliente);
            this.panel1.Controls.Add(this.txbNomeCliente);
            this.panel1.Controls.Add(this.btnImprimir);
            this.panel1.Controls.Add(this.btnBuscar);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Location = new System.Drawing.Point(12, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(898, 89);
            this.panel1.TabIndex = 167;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(13, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(551, 13);
            this.label5.TabIndex = 138;
            this.label5.Text = "Cliente e Produto são filtros opcionais. O relatório mostra somente itens com AcrescimoTotal maior que zero.";
            // 
            // txbNomeProduto
            // 
            this.txbNomeProduto.BackColor = System.Drawing.SystemColors.Window;
            this.txbNomeProduto.CharacterCasing = CharacterCasing.Upper;
            this.txbNomeProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txbNomeProduto.Location = new System.Drawing.Point(111, 40);
            this.txbNomeProduto.Name = "txbNomeProduto";
            this.txbNomeProduto.Size = new System.Drawing.Size(259, 20);
            this.txbNomeProduto.TabIndex = 1;
            this.txbNomeProduto.KeyDown += new KeyEventHandler(this.txbNomeProduto_KeyDown);
            this.txbNomeProduto.Leave += new EventHandler(this.txbNomeProduto_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.Control;
            this.label3.Location = new System.Drawing.Point(13, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 137;
            this.label3.Text = "Produto";
            // 
            // txbCodProduto
            // 
            this.txbCodProduto.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txbCodProduto.CharacterCasing = CharacterCasing.Upper;
            this.txbCodProduto.Enabled = false;
            this.txbCodProduto.Location = new System.Drawing.Point(58, 40);
            this.txbCodProduto.Name = "txbCodProduto";
            this.txbCodProduto.Size = new System.Drawing.Size(53, 20);
            this.txbCodProduto.TabIndex = 136;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label20.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label20.Location = new System.Drawing.Point(18, 18);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(39, 13);
            this.label20.TabIndex = 134;
            this.label20.Text = "Cliente";
            // 
            // txbCodCliente
            // 
            this.txbCodCliente.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txbCodCliente.CharacterCasing = CharacterCasing.Upper;
            this.txbCodCliente.Enabled = false;
            this.txbCodCliente.Location = new System.Drawing.Point(58, 14);
            this.txbCodCliente.Name = "txbCodCliente";
            this.txbCodCliente.Size = new System.Drawing.Size(53, 20);
            this.txbCodCliente.TabIndex = 133;
            // 
            // txbNomeCliente
            // 
            this.txbNomeCliente.BackColor = System.Drawing.SystemColors.Window;
            this.txbNomeCliente.CharacterCasing = CharacterCasing.Upper;
            this.txbNomeCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txbNomeCliente.Location = new System.Drawing.Point(111, 14);
            this.txbNomeCliente.Name = "txbNomeCliente";
            this.txbNomeCliente.Size = new System.Drawing.Size(259, 20);
            this.txbNomeCliente.TabIndex = 0;
            this.txbNomeCliente.KeyDown += new KeyEventHandler(this.txbNomeCliente_KeyDown);
            this.txbNomeCliente.Leave += new EventHandler(this.txbNomeCliente_Leave);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(781, 44);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(75, 23);
            this.btnImprimir.TabIndex = 6;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(781, 14);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(75, 23);
            this.btnBuscar.TabIndex = 5;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dateFim);
            this.groupBox2.Controls.Add(this.dateInicio);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox2.Location = new System.Drawing.Point(382, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(260, 36);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Período de Movimento";
            // 
            // dateFim
            // 
            this.dateFim.Location = new System.Drawing.Point(155, 12);
            this.dateFim.Name = "dateFim";
            this.dateFim.Size = new System.Drawing.Size(84, 20);
            this.dateFim.TabIndex = 3;
            // 
            // dateInicio
            // 
            this.dateInicio.Location = new System.Drawing.Point(33, 12);
            this.dateInicio.Name = "dateInicio";
            this.dateInicio.Size = new System.Drawing.Size(84, 20);
            this.dateInicio.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(126, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 89;
            this.label2.Text = "Até";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 89;
            this.label1.Text = "De";
            // 
            // dgvTotais
            // 
            this.dgvTotais.AllowUserToAddRows = false;
            this.dgvTotais.AllowUserToDeleteRows = false;
            this.dgvTotais.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvTotais.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvTotais.BorderStyle = BorderStyle.Fixed3D;
            this.dgvTotais.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTotais.ColumnHeadersVisible = false;
            this.dgvTotais.Columns.AddRange(new DataGridViewColumn[] {
                this.TotalVendaCodigo,
                this.TotalCliente,
                this.TotalProduto,
                this.TotalMovimento,
                this.TotalQuantidade,
                this.TotalGeralVenda,
                this.TotalGeralAcrescimo,
                this.TotalGeralComAcrescimo,
                this.TotalTelefone,
                this.TotalCelular,
                this.TotalVendedor});
            this.dgvTotais.Location = new System.Drawing.Point(12, 500);
            this.dgvTotais.MultiSelect = false;
            this.dgvTotais.Name = "dgvTotais";
            this.dgvTotais.ReadOnly = true;
            this.dgvTotais.RowHeadersVisible = false;
            this.dgvTotais.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvTotais.Size = new System.Drawing.Size(898, 37);
            this.dgvTotais.TabIndex = 171;
            // 
            // TotalVendaCodigo
            // 
            this.TotalVendaCodigo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.TotalVendaCodigo.HeaderText = "Venda";
            this.TotalVendaCodigo.Name = "TotalVendaCodigo";
            this.TotalVendaCodigo.ReadOnly = true;
            this.TotalVendaCodigo.Width = 63;
            // 
            // TotalCliente
            // 
            this.TotalCliente.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.TotalCliente.HeaderText = "Cliente";
            this.TotalCliente.Name = "TotalCliente";
            this.TotalCliente.ReadOnly = true;
            this.TotalCliente.Width = 150;
            // 
            // TotalProduto
            // 
            this.TotalProduto.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.TotalProduto.HeaderText = "Produto";
            this.TotalProduto.Name = "TotalProduto";
            this.TotalProduto.ReadOnly = true;
            this.TotalProduto.Width = 200;
            // 
            // TotalMovimento
            // 
            this.TotalMovimento.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.TotalMovimento.HeaderText = "Movimento";
            this.TotalMovimento.Name = "TotalMovimento";
            this.TotalMovimento.ReadOnly = true;
            this.TotalMovimento.Width = 90;
            // 
            // TotalQuantidade
            // 
            this.TotalQuantidade.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.TotalQuantidade.HeaderText = "Quantidade";
            this.TotalQuantidade.Name = "TotalQuantidade";
            this.TotalQuantidade.ReadOnly = true;
            this.TotalQuantidade.Width = 80;
            // 
            // TotalGeralVenda
            // 
            this.TotalGeralVenda.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.TotalGeralVenda.HeaderText = "Total Venda";
            this.TotalGeralVenda.Name = "TotalGeralVenda";
            this.TotalGeralVenda.ReadOnly = true;
            this.TotalGeralVenda.Width = 90;
            // 
            // TotalGeralAcrescimo
            // 
            this.TotalGeralAcrescimo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.TotalGeralAcrescimo.HeaderText = "Acréscimo";
            this.TotalGeralAcrescimo.Name = "TotalGeralAcrescimo";
            this.TotalGeralAcrescimo.ReadOnly = true;
            this.TotalGeralAcrescimo.Width = 90;
            // 
            // TotalGeralComAcrescimo
            // 
            this.TotalGeralComAcrescimo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.TotalGeralComAcrescimo.HeaderText = "Total final";
            this.TotalGeralComAcrescimo.Name = "TotalGeralComAcrescimo";
            this.TotalGeralComAcrescimo.ReadOnly = true;
            this.TotalGeralComAcrescimo.Width = 90;
            // 
            // TotalTelefone
            // 
            this.TotalTelefone.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.TotalTelefone.HeaderText = "Telefone";
            this.TotalTelefone.Name = "TotalTelefone";
            this.TotalTelefone.ReadOnly = true;
            // 
            // TotalCelular
            // 
            this.TotalCelular.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.TotalCelular.HeaderText = "Celular";
            this.TotalCelular.Name = "TotalCelular";
            this.TotalCelular.ReadOnly = true;
            // 
            // TotalVendedor
            // 
            this.TotalVendedor.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.TotalVendedor.HeaderText = "Vendedor";
            this.TotalVendedor.Name = "TotalVendedor";
            this.TotalVendedor.ReadOnly = true;
            this.TotalVendedor.Width = 130;
            // 
            // RelVendasAcrescimo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(925, 544);
            this.Controls.Add(this.dgvTotais);
            this.Controls.Add(this.dgvVendas);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "RelVendasAcrescimo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Relatório de Vendas com Acrescimo";
            this.Load += new EventHandler(this.RelVendasAcrescimo_Load);
            this.KeyDown += new KeyEventHandler(this.RelVendasAcrescimo_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.RelVendasAcrescimo_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendas)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotais)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
