/*
 * Builds a PDF report of receivables paid by bank slip, grouped by client, from the filters on
 * this form. Leaving the client box resolves the typed code or name to a client code, using
 * PesquisaCliente when a name matches zero or several clients. The print button checks the date
 * range, then gerarRelatorioPDF lists matching clients and queries each client's slips. Each
 * client's rows go into a seven-column table with a subtotal row, and the last client also gets
 * the grand total. The file is written to a fixed folder and then opened. All queries share one
 * Conexao field.
 */
using iTextSharp.text.pdf;
using iTextSharp.text;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Principal.Aplicacoes;

namespace Principal.Relatorios
{
    public class RelReceberClienteBoleto : Form
    {
        /// <summary>
        /// Every query in this form goes through this one Conexao, always calling desconectar and
        /// then conectar before it runs.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        public RelReceberClienteBoleto()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Defaults make a first print cover today's due dates for all situations, ordered by
        /// client name.
        /// </summary>
        private void RelReceberClienteBoleto_Load(object sender, EventArgs e)
        {
            dateInicio.Text = DateTime.Now.ToShortDateString();
            dateFim.Text = DateTime.Now.ToShortDateString();
            cmbSituacao.Text = "Todos";
            cmbData.Text = "Vencimento";
            cmbOrdenar.Text = "Cliente";
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form before the
        /// focused control. Key value 27 (Escape) closes the form. Enter is turned into Tab, or
        /// Shift+Tab when Shift is held, so the user can move between fields with Enter.
        /// </summary>
        private void RelReceberClienteBoleto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        /// <summary>
        /// Marks the Enter character as handled so it is not also typed into the focused control
        /// after KeyDown has already moved focus.
        /// </summary>
        private void RelReceberClienteBoleto_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Turns the text in txbFornecedor into a client code in txbCodFornecedor. Only active
        /// clients of type NORMAL are searched. An empty box clears the code, and the report then
        /// covers all clients.
        /// </summary>
        private void txbFornecedor_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txbFornecedor.Text == "")
                {
                    txbCodFornecedor.Text = "";
                    return;
                }

                // Any text whose first character is a digit is searched as a code, so a name that
                // starts with a digit is also searched as a code.
                if (char.IsDigit(txbFornecedor.Text[0]))
                {
                    try
                    {
                        conn.desconectar();
                        string ssql = "SELECT Codigo, Nome FROM Cliente WHERE Inativo = 'N' and codigo = @codigo and TipoCliente = 'NORMAL'";


                        SqlCommand consulta = new SqlCommand(ssql, conn.conectar());
                        consulta.Parameters.AddWithValue("@codigo", txbFornecedor.Text);

                        conn.conectar();
                        using (IDataReader reader = consulta.ExecuteReader())
                        {

                            // When no client has that code, Read returns false and reading
                            // reader[0] throws. The inner catch then clears both boxes and shows
                            // the not-found message.
                            reader.Read();

                            txbCodFornecedor.Text = reader[0].ToString();
                            txbFornecedor.Text = reader[1].ToString();
                        }
                    }
                    catch (Exception)
                    {
                        txbFornecedor.Focus();
                        txbCodFornecedor.Text = "";
                        txbFornecedor.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbFornecedor.Focus();
                        return;
                    }

                }
                else
                {
                    conn.desconectar();
                    string ssql = "SELECT Codigo, Nome FROM Cliente WHERE Inativo = 'N' and nome like @nome and TipoCliente = 'NORMAL'";

                    SqlCommand consulta = new SqlCommand(ssql, conn.conectar());
                    // The name search wraps the text in % wildcards, so "SIL" matches any name
                    // that contains SIL.
                    consulta.Parameters.AddWithValue("@nome", "%" + txbFornecedor.Text + "%");

                    conn.conectar();
                    SqlDataReader registros = consulta.ExecuteReader();

                    if (!registros.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbFornecedor.Text = "";
                        txbCodFornecedor.Text = "";
                        conn.desconectar();
                        txbFornecedor.Focus();
                        return;
                    }

                    int qtd = 0;
                    int cod = 0;
                    string nom = "";

                    // Rows are counted and the last one is kept. Only a count of exactly 1 fills
                    // the boxes directly.
                    while (registros.Read())
                    {
                        cod = Convert.ToInt32(registros[0].ToString());
                        nom = registros[1].ToString();
                        qtd++;
                    }
                    if (qtd != 1)
                    {
                        conn.desconectar();
                        // codigo is reset to 0 before the dialog opens, so a value above 0
                        // afterwards means the user picked a client. parametros.pesquisa carries
                        // the typed text into the dialog and the chosen name back out.
                        parametros.codigo = 0;
                        parametros.pesquisa = txbFornecedor.Text;
                        PesquisaCliente consulta1 = new PesquisaCliente(false, true);
                        consulta1.ShowDialog();

                        if (parametros.codigo > 0)
                        {
                            txbFornecedor.Text = parametros.pesquisa;
                            txbCodFornecedor.Text = parametros.codigo.ToString();
                        }
                        else
                            txbFornecedor.Focus();
                    }
                    else
                    {
                        txbFornecedor.Text = nom;
                        txbCodFornecedor.Text = cod.ToString();
                    }
                }
                conn.desconectar();
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Both dates must parse, and the start date may equal the end date but not be later. For
        /// example, 10/05 to 09/05 shows the warning and no PDF is made.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            DateTime dataniver, datafim;
            if (!DateTime.TryParse(dateInicio.Text, out dataniver) || !DateTime.TryParse(dateFim.Text, out datafim))
            {
                MessageBox.Show("Data inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (DateTime.Compare(Convert.ToDateTime(dataniver), datafim) > 0)
            {
                MessageBox.Show("Data1 maior que a data2!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                gerarRelatorioPDF();
        }

        /// <summary>
        /// Any exception in this method, including a failed query, ends in the single message in
        /// the catch block at the bottom.
        /// </summary>
        private void gerarRelatorioPDF()
        {
            try
            {
                int quantidadePaginasFaltantes = 1;
                int qtdReceber = 1;
                // qtdReceber is fixed at 1, so this branch is skipped and EventosDePagina receives
                // 1. With 78 rows it would give 1 + ceil(29/29) = 2, and with 79 rows 1 +
                // ceil(30/29) = 3.
                if (qtdReceber > 49)
                    quantidadePaginasFaltantes += (int)Math.Ceiling((double)((qtdReceber - 49) / 29f));

                float milimetro = 2.8571427f;
                Document document = new Document(PageSize.A4, 8 * milimetro, 8 * milimetro, 8 * milimetro, 8 * milimetro);
                string nomedoc = "ReceberClienteBoleto.pdf";
                // FileMode.Create overwrites an existing report. If a viewer still holds the file
                // open, this throws, which is the case the catch message describes.
                FileStream memoryStream = new FileStream(@"C:\ObvaNo\" + nomedoc, FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, memoryStream);
                writer.PageEvent = new EventosDePagina(quantidadePaginasFaltantes);
                document.Open();

                Font fonteTitulo = new Font(fonteBase, 17, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                Paragraph txtTitulo = new Paragraph("Receber por Clientes", fonteTitulo);
                txtTitulo.Alignment = Element.ALIGN_LEFT;
                txtTitulo.SpacingAfter = 1;
                document.Add(txtTitulo);
                Font fonteLabel = new Font(fonteBase, 9, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                Paragraph txtLabel;
                txtLabel = new Paragraph("Empresa: " + parametros.empresa + "\nSituação: " + cmbSituacao.Text + " \nPeríodo de " + cmbData.Text + " " +
                    dateInicio.Text + " até " + dateFim.Text, fonteLabel);
                txtLabel.Alignment = Element.ALIGN_LEFT;
                txtLabel.SpacingAfter = 4;
                document.Add(txtLabel);

                // Two passes are used. The first pass collects the distinct clients that match the
                // filters. The second pass runs one detail query per client, in that list's order.
                List<ClientesReceber> clientes = new List<ClientesReceber>();

                string dtini = DateTime.Parse(dateInicio.Text).ToString("yyy-MM-dd");
                string dtfim = DateTime.Parse(dateFim.Text).ToString("yyy-MM-dd");
                string cliente = "";
                // When a client is selected, its code goes in as a parameter. With no client
                // selected, every client of the company is listed.
                if (txbCodFornecedor.Text != "")
                    cliente = " and rec.CodCliente = @codCliente";
                string situacao = "";
                if (cmbSituacao.Text == "Pagos")
                    situacao = " and rec.DataPagamento is not null and rec.ValorPago is not null ";
                else if (cmbSituacao.Text == "Não Pagos")
                    situacao = " and rec.DataPagamento is null and rec.ValorPago is null ";
                string data = "";
                if (cmbData.Text == "Vencimento")
                    data = " and rec.DataVencimento between '" + dtini + "' and '" + dtfim + "' ";
                else if (cmbData.Text == "Movimento")
                    data = " and rec.DataMovimento between '" + dtini + "' and '" + dtfim + "' ";
                else if (cmbData.Text == "Pagamento")
                {
                    // Filtering on a payment date range already requires a payment date. The
                    // situation condition is dropped, so "Não Pagos" cannot combine with it and
                    // leave no rows.
                    data = " and rec.DataPagamento between '" + dtini + "' and '" + dtfim + "' ";
                    situacao = "";
                }
                string crescente = "";
                if (chkDecrescente.Checked)
                    crescente = " desc ";
                string orderby = "";
                // The same orderby text is used by both the client query and the per-client detail
                // query. The Decrescente box adds desc to whichever column is chosen.
                if (cmbOrdenar.Text == "Cliente")
                    orderby = " order by cli.Nome " + crescente;
                else if (cmbOrdenar.Text == "Valor")
                    orderby = " order by rec.Valor " + crescente;
                else if (cmbOrdenar.Text == "Movimento")
                    orderby = " order by rec.DataMovimento " + crescente;
                else if (cmbOrdenar.Text == "Vencimento")
                    orderby = " order by rec.DataVencimento " + crescente;
                else if (cmbOrdenar.Text == "Pagamento")
                    orderby = " order by rec.DataPagamento " + crescente;
                else if (cmbOrdenar.Text == "Valor Pago")
                    orderby = " order by rec.ValorPago " + crescente;

                conn.desconectar();
                // The group by turns several receivables of one client into one row. This query
                // does not need a bank slip, so a client may appear here and still have no rows in
                // the detail query below.
                string ssql = "select cli.Codigo, cli.Nome from ContaReceber rec " +
                    "inner join Cliente cli on cli.Codigo = rec.CodCliente " +
                    "where rec.CodEmp = '" + parametros.CodEmpresa.ToString() + "' " + cliente + " " +
                    " " + data + " " +
                    " " + situacao + " " +
                    "group by cli.Codigo, cli.Nome " + orderby;

                SqlCommand cmd1 = new SqlCommand(ssql, conn.conectar());
                if (txbCodFornecedor.Text != "")
                    cmd1.Parameters.AddWithValue("@codCliente", txbCodFornecedor.Text);
                SqlDataReader dt1;
                conn.conectar();
                dt1 = cmd1.ExecuteReader();
                while (dt1.Read())
                {
                    ClientesReceber cli = new ClientesReceber();
                    cli.codigoCliente = dt1["Codigo"].ToString();
                    cli.nomeCliente = dt1["Nome"].ToString();
                    clientes.Add(cli);
                }
                conn.desconectar();

                // These grand totals add up every detail row across all clients. The subtotals
                // below restart at zero for each client.
                decimal totalValor = 0;
                decimal totalValorPago = 0;

                if (clientes.Count > 0) // se tiver resultado na pesquisa ele entre
                {
                    // This one-column table is only a placeholder. It is replaced by a new
                    // seven-column table for each client that has rows, or for the final totals.
                    PdfPTable tableRom = new PdfPTable(1);
                    for (int p = 0; p < clientes.Count; p++)
                    {
                        decimal subTotal = 0;
                        decimal subTotalPag = 0;

                        conn.desconectar();
                        // isnull turns missing amounts into 0, so decimal.Parse below always gets
                        // a number. Style 103 formats dates as dd/mm/yyyy. A null payment date
                        // comes back as DBNull, which prints as an empty cell.
                        string ssql1 = "select rec.Codigo, rec.CodCliente, " +
                            "rec.NomeCliente, isnull(rec.Valor,0) Valor, convert(varchar, DataMovimento, 103) as DataMovimento, " +
                            "convert(varchar, DataVencimento, 103) as DataVencimento, " +
                            "convert(varchar, DataPagamento, 103) as DataPagamento, isnull(rec.ValorPago,0) as ValorPago, ba.Descricao as Boleto " +
                            "from ContaReceber rec inner join Cliente cli on cli.Codigo = rec.CodCliente " +
                            "join BoletoBancario ba on rec.CodBoletoBancario = ba.Codigo " +
                            "where rec.CodEmp = '" + parametros.CodEmpresa.ToString() + "' " + data + " " + situacao + " " +
                            "and rec.CodCliente = @codCliente and rec.CodBoletoBancario > 0 " + orderby;

                        SqlCommand cmd = new SqlCommand(ssql1, conn.conectar());
                        cmd.Parameters.AddWithValue("@codCliente", clientes[p].codigoCliente);
                        SqlDataReader dt;
                        conn.conectar();
                        dt = cmd.ExecuteReader();
                        bool tableSetada = false;
                        // The header row and the client heading are written only when this client
                        // has slip rows. A client without slip rows adds nothing to the PDF.
                        if (dt.HasRows)
                        {
                            tableRom = new PdfPTable(7);
                            float[] widRom = new float[] { 0.6f, 1, 1, 1, 1, 1, 2 };
                            tableRom.SetWidths(widRom);

                            tableRom.DefaultCell.BorderWidth = 0;
                            tableRom.WidthPercentage = 100;

                            CriarCelulaTexto(tableRom, "Título", PdfPCell.ALIGN_CENTER, true, false, 8, 15);
                            CriarCelulaTexto(tableRom, "Valor", PdfPCell.ALIGN_CENTER, true, false, 8, 15);
                            CriarCelulaTexto(tableRom, "Movimento", PdfPCell.ALIGN_CENTER, true, false, 8, 15);
                            CriarCelulaTexto(tableRom, "Vencimento", PdfPCell.ALIGN_CENTER, true, false, 8, 15);
                            CriarCelulaTexto(tableRom, "Pagamento", PdfPCell.ALIGN_CENTER, true, false, 8, 15);
                            CriarCelulaTexto(tableRom, "Valor Pago", PdfPCell.ALIGN_CENTER, true, false, 8, 15);
                            CriarCelulaTexto(tableRom, "Boleto", PdfPCell.ALIGN_CENTER, true, false, 8, 15);
                            tableSetada = true;

                            // Style 1 is iTextSharp's bold, so the client heading stands out from
                            // the regular filter labels above.
                            fonteLabel = new Font(fonteBase, 9, 1, BaseColor.Black);
                            txtLabel = new Paragraph("\nCliente: " + clientes[p].nomeCliente + "-" + clientes[p].codigoCliente, fonteLabel);
                            txtLabel.Alignment = Element.ALIGN_LEFT;
                            txtLabel.SpacingAfter = 4;
                            document.Add(txtLabel);
                        }

                        while (dt.Read())
                        {
                            decimal valor = decimal.Parse(dt["Valor"].ToString());
                            decimal valorPago = decimal.Parse(dt["ValorPago"].ToString());

                            subTotal = subTotal + valor;
                            subTotalPag = subTotalPag + valorPago;

                            totalValor = totalValor + valor;
                            totalValorPago = totalValorPago + valorPago;

                            string valorPagoStr = "";
                            // An unpaid title shows a blank paid cell instead of 0.00. The
                            // subtotals still include the 0.
                            if (valorPago > 0)
                                valorPagoStr = valorPago.ToString("N2");
                            insereLinha(tableRom, dt["Codigo"].ToString(), valor.ToString("N2"), dt["DataMovimento"].ToString(), dt["DataVencimento"].ToString(),
                                dt["DataPagamento"].ToString(), valorPagoStr, dt["Boleto"].ToString());
                        }
                        conn.desconectar();
                        // Subtotal row: a client with titles of 100 and 50, where only the first
                        // is paid, gets 150.00 under Valor and 100.00 under Valor Pago, formatted
                        // with N2.
                        if (tableSetada)
                            insereLinha(tableRom, "", subTotal.ToString("N2"), "", "", "", subTotalPag.ToString("N2"), "");

                        // The grand total row goes after the last client's subtotal, in the same
                        // table. If the last client had no slip rows, a new headerless table with
                        // the same column widths holds the total alone.
                        if (p == clientes.Count - 1)
                        {
                            if (!tableSetada) { tableRom = new PdfPTable(new float[] { 0.6f, 1, 1, 1, 1, 1, 2 }) { WidthPercentage = 100 }; tableSetada = true; }
                            insereLinha(tableRom, "", totalValor.ToString("N2"), "", "", "", totalValorPago.ToString("N2"), "");
                        }

                        if (tableSetada)
                            document.Add(tableRom);
                    }
                }
                // The document must be closed before the stream, so iText finishes writing the PDF
                // before the file handle is released.
                document.Close();
                memoryStream.Close();
                if (File.Exists(@"C:\ObvaNo\" + nomedoc))
                {
                    // Process.Start is given the PDF path itself as the file to start, and the
                    // arguments also hold a start command for it.
                    ProcessStartInfo procInfo = new ProcessStartInfo();
                    procInfo.Arguments = @"/c start C:\ObvaNo\" + nomedoc;
                    procInfo.FileName = @"C:\ObvaNo\" + nomedoc;
                    procInfo.CreateNoWindow = true;
                    Process.Start(procInfo);
                }
            }
            catch
            {
                MessageBox.Show("Verifique se o PDF já está aberto, se estiver, feche e gere novamente!");
            }
        }

        /// <summary>
        /// One shared Helvetica base font with CP1252 encoding and no embedding is used. Every Font
        /// in this form is built from it, with its own size and style.
        /// </summary>
        static BaseFont fonteBase = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);

        /// <summary>
        /// Adds one full row of seven plain cells, in the same column order as the header. An empty
        /// string gives an empty but still shaded cell.
        /// </summary>
        private void insereLinha(PdfPTable tabela, string titulo, string valor, string movimento, string vencimento, string pagamento, string valorpago, string boleto)
        {
            CriarCelulaTexto(tabela, titulo, PdfPCell.ALIGN_CENTER, false, false, 8, 15);
            CriarCelulaTexto(tabela, valor, PdfPCell.ALIGN_CENTER, false, false, 8, 15);
            CriarCelulaTexto(tabela, movimento, PdfPCell.ALIGN_CENTER, false, false, 8, 15);
            CriarCelulaTexto(tabela, vencimento, PdfPCell.ALIGN_CENTER, false, false, 8, 15);
            CriarCelulaTexto(tabela, pagamento, PdfPCell.ALIGN_CENTER, false, false, 8, 15);
            CriarCelulaTexto(tabela, valorpago, PdfPCell.ALIGN_CENTER, false, false, 8, 15);
            CriarCelulaTexto(tabela, boleto, PdfPCell.ALIGN_CENTER, false, false, 8, 15);
        }


        /// <summary>
        /// Builds one cell and appends it. Bold and italic together give BOLDITALIC, and either one
        /// alone gives its own style.
        /// </summary>
        private static void CriarCelulaTexto(PdfPTable tabela, string texto, int alinhamentoHorz = PdfPCell.ALIGN_LEFT,
            bool negrito = false, bool italico = false, int tamanhoFonte = 8, int alturaCelula = 15)
        {
            int estilo = iTextSharp.text.Font.NORMAL;
            if (negrito && italico)
            {
                estilo = iTextSharp.text.Font.BOLDITALIC;
            }
            else if (negrito)
            {
                estilo = iTextSharp.text.Font.BOLD;
            }
            else if (italico)
            {
                estilo = iTextSharp.text.Font.ITALIC;
            }

            var fonte = new iTextSharp.text.Font(fonteBase, tamanhoFonte, estilo, iTextSharp.text.BaseColor.Black);
            var corFundo = iTextSharp.text.BaseColor.White;
            // Rows.Count counts only completed rows, so all seven cells of a row share one colour.
            // The header row (count 0) is white, the first data row (count 1) is light grey, and
            // the colours alternate from there.
            if (tabela.Rows.Count % 2 == 1) corFundo = new iTextSharp.text.BaseColor(242, 242, 242);
            var celula = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(texto, fonte));
            celula.HorizontalAlignment = alinhamentoHorz;
            celula.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            celula.Border = 0;
            celula.BorderWidthBottom = 1;
            // FixedHeight keeps every row at the given height, 15 in all calls here, however long
            // the text is.
            celula.FixedHeight = alturaCelula;
            celula.PaddingBottom = 5;
            celula.BackgroundColor = corFundo;
            tabela.AddCell(celula);
        }

        /// <summary>
        /// Disposes the designer's component container, then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The code box txbCodFornecedor is disabled, so it is set only by txbFornecedor_Leave. It
        /// is the value the report reads to decide on a client filter.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txbFornecedor;
        private System.Windows.Forms.TextBox txbCodFornecedor;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnImprimir;
        private MetroFramework.Controls.MetroComboBox cmbData;
        private txtData dateFim;
        private System.Windows.Forms.GroupBox groupBox2;
        private txtData dateInicio;
        private System.Windows.Forms.CheckBox chkDecrescente;
        private MetroFramework.Controls.MetroComboBox cmbOrdenar;
        private System.Windows.Forms.Label label2;
        private MetroFramework.Controls.MetroComboBox cmbSituacao;
        private System.Windows.Forms.PrintPreviewDialog previaImpressao;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Designer layout. The combo items here must match the exact strings compared in
        /// gerarRelatorioPDF. KeyPreview and the Load, KeyDown and KeyPress handlers are wired at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelReceberClienteBoleto));
            this.txbFornecedor = new System.Windows.Forms.TextBox();
            this.txbCodFornecedor = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.cmbData = new MetroFramework.Controls.MetroComboBox();
            this.dateFim = new txtData();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dateInicio = new txtData();
            this.chkDecrescente = new System.Windows.Forms.CheckBox();
            this.cmbOrdenar = new MetroFramework.Controls.MetroComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSituacao = new MetroFramework.Controls.MetroComboBox();
            this.previaImpressao = new System.Windows.Forms.PrintPreviewDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txbFornecedor
            // 
            this.txbFornecedor.BackColor = System.Drawing.SystemColors.Window;
            this.txbFornecedor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbFornecedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txbFornecedor.Location = new System.Drawing.Point(125, 80);
            this.txbFornecedor.Name = "txbFornecedor";
            this.txbFornecedor.Size = new System.Drawing.Size(318, 20);
            this.txbFornecedor.TabIndex = 235;
            this.txbFornecedor.Leave += new System.EventHandler(this.txbFornecedor_Leave);
            // 
            // txbCodFornecedor
            // 
            this.txbCodFornecedor.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txbCodFornecedor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbCodFornecedor.Enabled = false;
            this.txbCodFornecedor.Location = new System.Drawing.Point(72, 80);
            this.txbCodFornecedor.Name = "txbCodFornecedor";
            this.txbCodFornecedor.Size = new System.Drawing.Size(53, 20);
            this.txbCodFornecedor.TabIndex = 243;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(30, 82);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(39, 13);
            this.label17.TabIndex = 244;
            this.label17.Text = "Cliente";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(247, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 89;
            this.label3.Text = "Até";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(130, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 13);
            this.label4.TabIndex = 89;
            this.label4.Text = "De";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(304, 174);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(139, 23);
            this.btnImprimir.TabIndex = 238;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // cmbData
            // 
            this.cmbData.FormattingEnabled = true;
            this.cmbData.ItemHeight = 23;
            this.cmbData.Items.AddRange(new object[] {
            "Movimento",
            "Vencimento",
            "Pagamento"});
            this.cmbData.Location = new System.Drawing.Point(6, 17);
            this.cmbData.Name = "cmbData";
            this.cmbData.Size = new System.Drawing.Size(121, 29);
            this.cmbData.TabIndex = 2;
            this.cmbData.UseSelectable = true;
            // 
            // dateFim
            // 
            this.dateFim.Location = new System.Drawing.Point(273, 21);
            this.dateFim.Name = "dateFim";
            this.dateFim.Size = new System.Drawing.Size(84, 20);
            this.dateFim.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbData);
            this.groupBox2.Controls.Add(this.dateFim);
            this.groupBox2.Controls.Add(this.dateInicio);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(72, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(372, 58);
            this.groupBox2.TabIndex = 236;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Período";
            // 
            // dateInicio
            // 
            this.dateInicio.Location = new System.Drawing.Point(154, 21);
            this.dateInicio.Name = "dateInicio";
            this.dateInicio.Size = new System.Drawing.Size(84, 20);
            this.dateInicio.TabIndex = 3;
            // 
            // chkDecrescente
            // 
            this.chkDecrescente.AutoSize = true;
            this.chkDecrescente.Location = new System.Drawing.Point(324, 26);
            this.chkDecrescente.Name = "chkDecrescente";
            this.chkDecrescente.Size = new System.Drawing.Size(87, 17);
            this.chkDecrescente.TabIndex = 242;
            this.chkDecrescente.Text = "Decrescente";
            this.chkDecrescente.UseVisualStyleBackColor = true;
            // 
            // cmbOrdenar
            // 
            this.cmbOrdenar.FormattingEnabled = true;
            this.cmbOrdenar.ItemHeight = 23;
            this.cmbOrdenar.Items.AddRange(new object[] {
            "Cliente",
            "Valor",
            "Movimento",
            "Vencimento",
            "Pagamento",
            "Valor Pago"});
            this.cmbOrdenar.Location = new System.Drawing.Point(322, 43);
            this.cmbOrdenar.Name = "cmbOrdenar";
            this.cmbOrdenar.Size = new System.Drawing.Size(121, 29);
            this.cmbOrdenar.TabIndex = 240;
            this.cmbOrdenar.UseSelectable = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(273, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 241;
            this.label2.Text = "Ordenar";
            // 
            // cmbSituacao
            // 
            this.cmbSituacao.FormattingEnabled = true;
            this.cmbSituacao.ItemHeight = 23;
            this.cmbSituacao.Items.AddRange(new object[] {
            "Pagos",
            "Não Pagos",
            "Todos"});
            this.cmbSituacao.Location = new System.Drawing.Point(72, 168);
            this.cmbSituacao.Name = "cmbSituacao";
            this.cmbSituacao.Size = new System.Drawing.Size(121, 29);
            this.cmbSituacao.TabIndex = 237;
            this.cmbSituacao.UseSelectable = true;
            // 
            // previaImpressao
            // 
            this.previaImpressao.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.previaImpressao.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.previaImpressao.ClientSize = new System.Drawing.Size(400, 300);
            this.previaImpressao.Enabled = true;
            this.previaImpressao.Icon = ((System.Drawing.Icon)(resources.GetObject("previaImpressao.Icon")));
            this.previaImpressao.Name = "previaImpressao";
            this.previaImpressao.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 175);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 239;
            this.label1.Text = "Situação";
            // 
            // RelReceberClienteBoleto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(483, 254);
            this.Controls.Add(this.txbFornecedor);
            this.Controls.Add(this.txbCodFornecedor);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.chkDecrescente);
            this.Controls.Add(this.cmbOrdenar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbSituacao);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "RelReceberClienteBoleto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Relatório de Receber por Cliente de Boleto";
            this.Load += new System.EventHandler(this.RelReceberClienteBoleto_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RelReceberClienteBoleto_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RelReceberClienteBoleto_KeyPress);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public class ClientesReceber
        {
            public string codigoCliente { get; set; }
            public string nomeCliente { get; set; }
        }
    }
}
