// frmComprovanteVenda: the A4 ("GRÁFICA") receipt of a sale, previewed on screen and printed on
// the chosen printer: company header with logo, sale and customer data, the items the caller
// passes in a DataTable (item, codigo, produto, unidade, precounitario, quantidade, valortotal),
// discount and total, observation and a receipt signature line, laid out as ImpressaoACBR's
// A4 sale PDF.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Principal.Relatorios
{
    public partial class frmComprovanteVenda : Form
    {
        /// <summary>
        /// Opened on each call to buscaLogo and released with desconectar after the read, whether
        /// the read succeeds or fails.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>
        /// The text fields are printed exactly as the caller formats them, with no number or date
        /// formatting here. A null value in a plain concatenation shows as nothing. Only empresa,
        /// cliente and observacao are guarded with ?? where they are drawn directly.
        /// </summary>
        private readonly string pedido, cliente, formaPagamento, vendedor, terminal, data;
        /// <summary>
        /// Never null after the constructor, so the print loop can read Rows.Count without a check.
        /// </summary>
        private readonly DataTable itens;
        private readonly string valorTotal, empresa, desconto;
        private readonly string enderecoEmpresa, cidadeEmpresa, bairroEmpresa, ufEmpresa, telefoneEmpresa;
        private readonly string dataPedido, enderecoCliente, bairroCliente, cidadeCliente, celularCliente;
        private readonly string dataMovimento, dataImpressao, codigoEmpresa, observacao, cnpjEmpresa, fantasiaCliente;
        /// <summary>
        /// When true, every money value is blanked: the canhoto total, the Vl. Unit and Total
        /// cells, and the discount and total box. Quantities and product names still print.
        /// </summary>
        private readonly bool omitirValores;

        /// <summary>
        /// Stays null when the company has no logo or it cannot be read; the header then starts its
        /// text at the left margin instead of 120 units in.
        /// </summary>
        private Image logo = null;
        // Próxima linha de itens a desenhar; volta a 0 a cada nova impressão/visualização.
        private int linhaAtual = 0;
        /// <summary>
        /// Counts the pages of the current print run. Only the value 1 draws the canhoto, the
        /// company header and the customer and sale boxes; every later page gets a one-line
        /// continuation title.
        /// </summary>
        private int paginaAtual = 0;

        /// <summary>
        /// Only stores the values. The database read, the printer choice and the page setup all
        /// wait for Load.
        /// </summary>
        public frmComprovanteVenda(string pedido, string cliente, string formaPagamento, string vendedor, string terminal, string data,
            DataTable itens, string valorTotal, string empresa, string desconto, string enderecoEmpresa, string cidadeEmpresa,
            string bairroEmpresa, string ufEmpresa, string telefoneEmpresa, string dataPedido, string enderecoCliente,
            string bairroCliente, string cidadeCliente, string celularCliente, string dataMovimento, string dataImpressao,
            string codigoEmpresa, string observacao, string cnpjEmpresa, string fantasiaCliente, bool omitirValores)
        {
            InitializeComponent();

            this.pedido = pedido; this.cliente = cliente; this.formaPagamento = formaPagamento; this.vendedor = vendedor;
            // A null table is replaced by an empty one, so the receipt still prints the header, an
            // empty item grid and the totals on a single page.
            this.terminal = terminal; this.data = data; this.itens = itens ?? new DataTable(); this.valorTotal = valorTotal;
            this.empresa = empresa; this.desconto = desconto; this.enderecoEmpresa = enderecoEmpresa; this.cidadeEmpresa = cidadeEmpresa;
            this.bairroEmpresa = bairroEmpresa; this.ufEmpresa = ufEmpresa; this.telefoneEmpresa = telefoneEmpresa;
            this.dataPedido = dataPedido; this.enderecoCliente = enderecoCliente; this.bairroCliente = bairroCliente;
            this.cidadeCliente = cidadeCliente; this.celularCliente = celularCliente; this.dataMovimento = dataMovimento;
            this.dataImpressao = dataImpressao; this.codigoEmpresa = codigoEmpresa; this.observacao = observacao;
            this.cnpjEmpresa = cnpjEmpresa; this.fantasiaCliente = fantasiaCliente; this.omitirValores = omitirValores;
        }

        /// <summary>
        /// Runs once when the form opens. The logo must be loaded before the preview renders,
        /// because the header reads the logo field during PrintPage. Assigning the document to the
        /// preview control is what starts the first rendering pass.
        /// </summary>
        private void frmComprovanteVenda_Load(object sender, EventArgs e)
        {
            try
            {
                buscaLogo();
                IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + @"\Parametros.ini");
                // Printer name from the IMPRESSORA key of the IMPRESSORA section of Parametros.ini
                // in the current directory.
                string impressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                // Só troca a impressora padrão por uma que esteja instalada.
                foreach (string instalada in PrinterSettings.InstalledPrinters)
                {
                    if (instalada == impressora)
                        printDocument1.PrinterSettings.PrinterName = impressora;
                }
                printDocument1.DocumentName = "Venda " + pedido;
                // Size is in hundredths of an inch, so 827 x 1169 is about 8.27 x 11.69 in. With
                // 40 margins, MarginBounds becomes left 40, right 787, width 747, top 40 and
                // bottom 1129. All the layout numbers below are in these units.
                printDocument1.DefaultPageSettings.PaperSize = new PaperSize("A4", 827, 1169);
                printDocument1.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
                printPreviewControl1.Document = printDocument1;
                printPreviewControl1.Zoom = 1.0;
            }
            catch (Exception ex)
            {
                // Any failure here only shows a message. The form stays open, and the preview may
                // be empty if the document was never assigned.
                MessageBox.Show(ex.Message, "Comprovante de Venda", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Logo da empresa (Empresa.Logo); sem logo o cabeçalho fica só com o texto.
        /// </summary>
        private void buscaLogo()
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("select Logo from Empresa where Codigo = @Codigo", conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", codigoEmpresa ?? "");
                SqlDataReader dr = comando.ExecuteReader();
                // Only the first returned row is used. A DBNull or empty Logo fails the byte[]
                // pattern or the length test, and logo stays null.
                if (dr.Read() && dr["Logo"] is byte[] dados && dados.Length > 0)
                {
                    logo = Image.FromStream(new MemoryStream(dados));
                }
                conn.desconectar();
            }
            catch (Exception)
            {
                // Any failure, including bytes that Image.FromStream cannot decode, leaves the
                // receipt without a logo instead of stopping it.
                conn.desconectar();
                logo = null;
            }
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // The preview and the Print button each run the document from the start. Without this
            // reset, a second run would begin with linhaAtual already past the last row and
            // paginaAtual above 1, so it would print no items and no first-page header.
            linhaAtual = 0;
            paginaAtual = 0;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font fonteTitulo = new Font("Arial", 14, FontStyle.Bold);
            Font fonteNegrito = new Font("Arial", 9, FontStyle.Bold);
            Font fonteNormal = new Font("Arial", 9, FontStyle.Regular);
            Font fonteMenor = new Font("Arial", 7, FontStyle.Regular);
            Brush preto = Brushes.Black;
            Pen caneta = new Pen(Color.Black, 0.5f);

            float esquerda = e.MarginBounds.Left;
            float direita = e.MarginBounds.Right;
            float largura = e.MarginBounds.Width;
            float y = e.MarginBounds.Top;
            // Incremented before the test below, so the first PrintPage of a run sees 1.
            paginaAtual++;

            if (paginaAtual == 1)
            {
                // Canhoto de recebimento, como no PDF A4 da venda.
                RectangleF canhoto = new RectangleF(esquerda, y, largura, 52);
                g.DrawRectangle(caneta, canhoto.X, canhoto.Y, canhoto.Width, canhoto.Height);
                string textoCanhoto = "RECEBEMOS DE " + (empresa ?? "").ToUpper() + " OS PRODUTOS CONSTANTES DO PEDIDO INDICADO ABAIXO\n" +
                    "CLIENTE: " + (cliente ?? "").ToUpper() + "\nEMISSÃO: " + dataPedido + (omitirValores ? "" : " - VALOR TOTAL: R$ " + valorTotal) + " - PEDIDO Nº: " + pedido +
                    "\nDATA DE RECEBIMENTO: ____/____/____  ASSINATURA: _________________________________";
                g.DrawString(textoCanhoto, fonteMenor, preto, new RectangleF(canhoto.X + 4, canhoto.Y + 3, canhoto.Width - 8, canhoto.Height - 6));
                // Skips the 52-unit box plus a 10-unit gap before the dividing line. With top 40,
                // y goes from 40 to 102, then to 112 after the line.
                y += 62;
                g.DrawLine(caneta, esquerda, y, direita, y);
                y += 10;

                // Cabeçalho da empresa
                float xTexto = esquerda;
                if (logo != null)
                {
                    // Fits the logo inside 110 x 70 while keeping its shape. For example, a 220 x
                    // 140 image gives min(0.5, 0.5) = 0.5, so it is drawn at 110 x 70. A 50 x 30
                    // image gives 2.2, which is capped to 1 so it is never enlarged.
                    float escala = Math.Min(110f / logo.Width, 70f / logo.Height);
                    if (escala > 1) escala = 1;
                    g.DrawImage(logo, esquerda, y, logo.Width * escala, logo.Height * escala);
                    xTexto = esquerda + 120;
                }
                g.DrawString(empresa ?? "", fonteTitulo, preto, xTexto, y);
                float yEmp = y + 24;
                if (!string.IsNullOrEmpty(cnpjEmpresa))
                {
                    g.DrawString("CNPJ: " + cnpjEmpresa, fonteNormal, preto, xTexto, yEmp);
                    yEmp += 15;
                }
                g.DrawString(enderecoEmpresa + " - " + bairroEmpresa + " - " + cidadeEmpresa + "/" + ufEmpresa, fonteNormal, preto, xTexto, yEmp);
                yEmp += 15;
                if (!string.IsNullOrEmpty(telefoneEmpresa))
                {
                    g.DrawString("Tel: " + telefoneEmpresa, fonteNormal, preto, xTexto, yEmp);
                    yEmp += 15;
                }
                // The header takes at least 75 units even when few lines print. With CNPJ and
                // phone both present, yEmp = y + 24 + 45 = y + 69, so y becomes y + 75 + 8 = y +
                // 83.
                y = Math.Max(yEmp, y + 75) + 8;

                // Dados do cliente e da venda
                float alturaCaixa = 100;
                // Customer box takes 60% of the width (448.2 of 747), and the sale box takes the
                // remaining 40%.
                float larguraCliente = largura * 0.6f;
                g.DrawRectangle(caneta, esquerda, y, larguraCliente, alturaCaixa);
                g.DrawRectangle(caneta, esquerda + larguraCliente, y, largura - larguraCliente, alturaCaixa);
                float yc = y + 4;
                g.DrawString("DADOS DO CLIENTE", fonteNegrito, preto, esquerda + 4, yc); yc += 16;
                g.DrawString("Nome: " + cliente, fonteNormal, preto, esquerda + 4, yc); yc += 14;
                g.DrawString("Fantasia: " + fantasiaCliente, fonteNormal, preto, esquerda + 4, yc); yc += 14;
                g.DrawString("Endereço: " + enderecoCliente, fonteNormal, preto, esquerda + 4, yc); yc += 14;
                g.DrawString("Bairro: " + bairroCliente + "   Cidade: " + cidadeCliente, fonteNormal, preto, esquerda + 4, yc); yc += 14;
                g.DrawString("Celular: " + celularCliente, fonteNormal, preto, esquerda + 4, yc);
                float xv = esquerda + larguraCliente + 4;
                float yv = y + 4;
                g.DrawString("DADOS DA VENDA", fonteNegrito, preto, xv, yv); yv += 16;
                g.DrawString("Pedido: " + pedido, fonteNormal, preto, xv, yv); yv += 14;
                g.DrawString("Data: " + dataPedido, fonteNormal, preto, xv, yv); yv += 14;
                g.DrawString("Movimento: " + dataMovimento, fonteNormal, preto, xv, yv); yv += 14;
                g.DrawString("Terminal: " + terminal + "   Pagto: " + formaPagamento, fonteNormal, preto, xv, yv); yv += 14;
                // The Vendedor line is skipped when empty, leaving that row of the box blank.
                if (!string.IsNullOrEmpty(vendedor))
                    g.DrawString("Vendedor: " + vendedor, fonteNormal, preto, xv, yv);
                y += alturaCaixa + 12;
            }
            else
            {
                // Pages after the first start with this single line and then the column header. y
                // goes 40 → 62 → 78 before the first item.
                g.DrawString((empresa ?? "") + " - Pedido Nº " + pedido + " (continuação)", fonteNegrito, preto, esquerda, y);
                y += 22;
            }

            // Itens: colunas Item, Cód, Produto, Un, Vl. Unit, Qtd, Total
            float[] larguras = { 0.06f, 0.10f, 0.44f, 0.07f, 0.11f, 0.10f, 0.12f };
            string[] titulos = { "Item", "Cód", "Produto", "Un", "Vl. Unit", "Qtd", "Total" };
            string[] colunas = { "item", "codigo", "produto", "unidade", "precounitario", "quantidade", "valortotal" };
            float alturaLinha = 16;
            float x = esquerda;
            // The grey band and the column titles repeat at the top of every page.
            g.FillRectangle(new SolidBrush(Color.FromArgb(240, 240, 240)), esquerda, y, largura, alturaLinha);
            for (int c = 0; c < titulos.Length; c++)
            {
                g.DrawString(titulos[c], fonteNegrito, preto, x + 2, y + 2);
                x += largura * larguras[c];
            }
            y += alturaLinha;
            g.DrawLine(caneta, esquerda, y, direita, y);

            // A última linha só é desenhada com espaço para o rodapé (totais, observação e
            // assinatura) embaixo dela; sem espaço, ela e o rodapé vão para a próxima página.
            float rodape = 170;
            while (linhaAtual < itens.Rows.Count)
            {
                // Ordinary rows only need to end 20 units above the bottom margin, while the last
                // row needs 170. On page 1, with the full header, the items start at y = 323, so
                // rows fit while y + 16 <= 1109: that is 49 rows. The last row fits only while y +
                // 16 <= 959. Returning with HasMorePages set makes the printing system call
                // PrintPage again, resuming at linhaAtual.
                if (y + alturaLinha > e.MarginBounds.Bottom - (linhaAtual == itens.Rows.Count - 1 ? rodape : 20))
                {
                    e.HasMorePages = true;
                    return;
                }
                DataRow linha = itens.Rows[linhaAtual];
                x = esquerda;
                for (int c = 0; c < colunas.Length; c++)
                {
                    // A column missing from the table prints as an empty cell instead of throwing.
                    string valor = itens.Columns.Contains(colunas[c]) ? linha[colunas[c]].ToString() : "";
                    if (omitirValores && (colunas[c] == "precounitario" || colunas[c] == "valortotal"))
                        valor = "";
                    RectangleF celula = new RectangleF(x + 2, y + 2, largura * larguras[c] - 4, alturaLinha - 2);
                    StringFormat formato = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
                    // Columns 4 to 6 (Vl. Unit, Qtd, Total) are right-aligned. Each cell is a
                    // single line, and overflowing text is cut with an ellipsis.
                    if (c >= 4) formato.Alignment = StringAlignment.Far;
                    g.DrawString(valor, fonteNormal, preto, celula, formato);
                    x += largura * larguras[c];
                }
                y += alturaLinha;
                linhaAtual++;
            }
            // Reached only after every row is drawn, so the totals and signature appear once, on
            // the last page.
            g.DrawLine(caneta, esquerda, y, direita, y);
            y += 10;

            // Observação e totais
            float larguraObs = largura * 0.6f;
            // Observations use the same 60/40 split as the customer box. The text is clipped to a
            // 48-unit-high area.
            g.DrawRectangle(caneta, esquerda, y, larguraObs, 70);
            g.DrawString("Observações:", fonteNegrito, preto, esquerda + 4, y + 4);
            g.DrawString(observacao ?? "", fonteNormal, preto, new RectangleF(esquerda + 4, y + 20, larguraObs - 8, 48));
            g.DrawRectangle(caneta, esquerda + larguraObs, y, largura - larguraObs, 70);
            if (!omitirValores)
            {
                g.DrawString("Desconto: R$ " + desconto, fonteNormal, preto, esquerda + larguraObs + 4, y + 6);
                g.DrawString("TOTAL: R$ " + valorTotal, new Font("Arial", 12, FontStyle.Bold), preto, esquerda + larguraObs + 4, y + 30);
            }
            // The 70-unit box plus a 20-unit gap. The signature line then sits 20 units lower and
            // the customer name below it, so the footer uses about 140 of the 170 reserved.
            y += 90;

            g.DrawLine(caneta, esquerda + largura * 0.25f, y + 20, esquerda + largura * 0.75f, y + 20);
            StringFormat centro = new StringFormat { Alignment = StringAlignment.Center };
            g.DrawString(cliente ?? "", fonteNormal, preto, new RectangleF(esquerda, y + 24, largura, 16), centro);
            // Placed from the bottom margin (1119), not from y, so it lands at the same height on
            // the last page however many items precede it.
            g.DrawString("Impresso em " + dataImpressao + " - " + data, fonteMenor, preto, new RectangleF(esquerda, e.MarginBounds.Bottom - 10, largura, 12), centro);
            // Ends the run; together with the early return above, the page count follows the
            // number of item rows.
            e.HasMorePages = false;
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // The user may pick another printer in the dialog, overriding the one chosen from
                // the ini file, because the dialog edits printDocument1's settings. Print then
                // runs BeginPrint again, so the counters start over.
                PrintDialog dialogo = new PrintDialog();
                dialogo.Document = printDocument1;
                dialogo.UseEXDialog = true;
                if (dialogo.ShowDialog() == DialogResult.OK)
                {
                    printDocument1.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Comprovante de Venda", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches the form even while the preview
        /// control or the toolbar has focus.
        /// </summary>
        private void frmComprovanteVenda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
