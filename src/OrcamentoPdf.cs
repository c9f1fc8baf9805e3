/*
 * Builds a quote PDF with iTextSharp. GerarPdfOrcamento asks the user where to save the file.
 * CriarPdf then lays the document out from top to bottom, and the finished file is opened in the
 * shell's default viewer. Every value arrives as a string or a DataTable, and
 * ConverterDecimalSeguro parses text only where a number is needed, so an unreadable amount prints
 * as zero instead of failing. The only outside data read is the company logo, fetched through the
 * shared conn field. Small helpers build the repeated cells, cards and total rows, so every
 * section shares one look.
 */
using System;
using System.Data;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using System.Globalization;
using System.Data.SqlClient;

public class OrcamentoPdf
{
    /// <summary>
    /// Connection helper used only by BuscarLogoEmpresaPdf, whose conectar() result becomes the
    /// SqlCommand connection for the logo query.
    /// </summary>
    private Principal.Conexao conn = new Principal.Conexao();

    /// <summary>
    /// Entry point for the export. It shows a modal WinForms save dialog, so it has to be called on
    /// the UI thread. Cancelling returns before anything is written. Otherwise every argument
    /// passes unchanged to CriarPdf together with the chosen path, and the finished file is opened.
    /// </summary>
    public void GerarPdfOrcamento(
        string pedido,
        string cliente,
        string formapagto,
        string vendedor,
        string terminal,
        string data,
        DataTable dt,
        string totalvenda,
        string empresa,
        string desconto,
        bool utilizaservico,
        DataTable dts,
        string cidadeempresa,
        string telefoneempresa,
        string ufempresa,
        string bairroempresa,
        string enderecoempresa,
        string endereco_cliente,
        string bairro_cliente,
        string cidade_cliente,
        string celular_cliente,
        string data_movimento,
        string data_impressao,
        string codigo_empresa,
        string totalProduto,
        string totalServico,
        string placa,
        string cnpjEmpresa,
        string observacao,
        string email_empresa,
        string fantasiaCliente,
        string cpfCNPJCliente)
    {
        using (SaveFileDialog sfd = new SaveFileDialog())
        {
            sfd.Filter = "Arquivo PDF|*.pdf";
            sfd.Title = "Salvar orçamento em PDF";
            // Suggests a file name built from the order number. For example, pedido "12/34" gives
            // "Orcamento_12_34.pdf", and a blank pedido gives "Orcamento_Orcamento.pdf".
            sfd.FileName = "Orcamento_" + LimparNomeArquivo(pedido) + ".pdf";

            if (sfd.ShowDialog() != DialogResult.OK)
                return;

            CriarPdf(
                sfd.FileName,
                pedido,
                cliente,
                formapagto,
                vendedor,
                terminal,
                data,
                dt,
                totalvenda,
                empresa,
                desconto,
                utilizaservico,
                dts,
                cidadeempresa,
                telefoneempresa,
                ufempresa,
                bairroempresa,
                enderecoempresa,
                endereco_cliente,
                bairro_cliente,
                cidade_cliente,
                celular_cliente,
                data_movimento,
                data_impressao,
                codigo_empresa,
                totalProduto,
                totalServico,
                placa,
                cnpjEmpresa,
                observacao,
                email_empresa,
                fantasiaCliente,
                cpfCNPJCliente);

            // UseShellExecute makes the shell open the path with whatever program is associated
            // with .pdf, rather than trying to run it as an executable. This only runs after
            // CriarPdf returns, so an exception while building the document skips it.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = sfd.FileName,
                UseShellExecute = true
            });
        }
    }

    /// <summary>
    /// Writes the whole quote to caminhoArquivo in a fixed order: header band, client and quote
    /// cards, optional products and services tables, observation and totals, signature, and
    /// thank-you line. FileMode.Create overwrites an existing file at that path. Every block is
    /// added straight to the same Document, so the order of the doc.Add calls is the order on the
    /// page.
    /// </summary>
    private void CriarPdf(
        string caminhoArquivo,
        string pedido,
        string cliente,
        string formapagto,
        string vendedor,
        string terminal,
        string data,
        DataTable dt,
        string totalvenda,
        string empresa,
        string desconto,
        bool utilizaservico,
        DataTable dts,
        string cidadeempresa,
        string telefoneempresa,
        string ufempresa,
        string bairroempresa,
        string enderecoempresa,
        string endereco_cliente,
        string bairro_cliente,
        string cidade_cliente,
        string celular_cliente,
        string data_movimento,
        string data_impressao,
        string codigo_empresa,
        string totalProduto,
        string totalServico,
        string placa,
        string cnpjEmpresa,
        string observacao,
        string email_empresa,
        string fantasiaCliente,
        string cpfCNPJCliente)
    {
        Document doc = new Document(PageSize.A4, 30, 30, 30, 30);
        // The writer has to be attached to the document before Open. Every Add must then happen
        // between Open and the Close at the end, which finishes the PDF and writes it out.
        PdfWriter.GetInstance(doc, new FileStream(caminhoArquivo, FileMode.Create));
        doc.Open();

        // =========================
        // PALETA VISUAL
        // =========================
        BaseColor corPrincipal = new BaseColor(0, 75, 95);
        BaseColor corDestaque = new BaseColor(1, 150, 170);
        BaseColor corFundoClaro = new BaseColor(232, 248, 250);
        BaseColor corFundoLinhaAlternada = new BaseColor(246, 248, 250);
        BaseColor corBorda = new BaseColor(220, 225, 230);
        BaseColor corTextoSuave = new BaseColor(90, 90, 90);
        BaseColor branco = BaseColor.White;
        BaseColor preto = BaseColor.Black;

        // =========================
        // FONTES
        // =========================
        Font fonteEmpresa = FontFactory.GetFont("Helvetica-Bold", 17f, branco);
        Font fonteOrcamento = FontFactory.GetFont("Helvetica-Bold", 18f, branco);
        Font fonteInfoTopo = FontFactory.GetFont("Helvetica", 8f, branco);
        Font fonteSecao = FontFactory.GetFont("Helvetica-Bold", 10f, corPrincipal);
        Font fonteTexto = FontFactory.GetFont("Helvetica", 8.5f, preto);
        Font fontePequena = FontFactory.GetFont("Helvetica", 8f, corTextoSuave);
        Font fonteDestaque = FontFactory.GetFont("Helvetica-Bold", 8.5f, preto);
        Font fonteCabecalho = FontFactory.GetFont("Helvetica-Bold", 8f, branco);
        Font fonteCelula = FontFactory.GetFont("Helvetica", 8f, preto);
        Font fonteCelulaDestaque = FontFactory.GetFont("Helvetica-Bold", 8f, preto);
        Font fonteTotal = FontFactory.GetFont("Helvetica-Bold", 10f, branco);
        Font fonteTotalGeral = FontFactory.GetFont("Helvetica-Bold", 16f, branco);

        // The TOTAL is subtotal minus discount and nothing else. For example, totalvenda "R$
        // 150,00" and desconto "10" give 150 - 10 = 140. totalProduto and totalServico are printed
        // in the summary but never enter this sum.
        decimal totalVendaDecimal = ConverterDecimalSeguro(totalvenda);
        decimal descontoDecimal = ConverterDecimalSeguro(desconto);
        decimal totalFinal = totalVendaDecimal - descontoDecimal;

        // =========================
        // LOGO DA EMPRESA
        // =========================
        Image logo = BuscarLogoEmpresaPdf(codigo_empresa);

        // =========================
        // BLOCO DE CABEÇALHO COMPLETO
        // Logo + dados da empresa + orçamento integrados em um bloco só
        // =========================
        PdfPTable headerAreaBase = new PdfPTable(3);
        headerAreaBase.WidthPercentage = 100;
        headerAreaBase.SetWidths(new float[] { 16f, 54f, 30f });
        headerAreaBase.SpacingAfter = 16f;

        // Cela esquerda: logo (fundo escuro igual ao header, sem borda)
        PdfPCell cellLogo = new PdfPCell();
        cellLogo.BackgroundColor = corPrincipal;
        cellLogo.Border = 0;
        cellLogo.Padding = 14f;
        cellLogo.HorizontalAlignment = Element.ALIGN_CENTER;
        cellLogo.VerticalAlignment = Element.ALIGN_MIDDLE;

        if (logo != null)
        {
            // ScaleToFit keeps the logo's aspect ratio while fitting it inside a 65 by 65 point
            // box.
            logo.ScaleToFit(65f, 65f);
            cellLogo.AddElement(logo);
        }

        // The logo cell is added even when it is empty, so the header row still gets its three
        // cells.
        headerAreaBase.AddCell(cellLogo);

        // Cela central: dados de contato da empresa
        PdfPCell cellEmpresa = new PdfPCell();
        cellEmpresa.BackgroundColor = corPrincipal;
        cellEmpresa.Border = 0;
        cellEmpresa.Padding = 14f;
        cellEmpresa.AddElement(new Paragraph(empresa, fonteEmpresa));
        cellEmpresa.AddElement(new Paragraph("CNPJ: " + cnpjEmpresa, fonteInfoTopo));
        cellEmpresa.AddElement(new Paragraph(enderecoempresa + " - " + bairroempresa, fonteInfoTopo));
        cellEmpresa.AddElement(new Paragraph(cidadeempresa + " - " + ufempresa + " | Tel: " + telefoneempresa, fonteInfoTopo));
        cellEmpresa.AddElement(new Paragraph("E-mail: " + email_empresa, fonteInfoTopo));

        headerAreaBase.AddCell(cellEmpresa);

        // Cela direita: ORÇAMENTO (número, data, impresso em)
        PdfPCell cellOrc = new PdfPCell();
        cellOrc.BackgroundColor = corPrincipal;
        cellOrc.Border = 0;
        cellOrc.Padding = 14f;

        Paragraph orcamentoTitulo = new Paragraph("ORÇAMENTO", fonteOrcamento);
        orcamentoTitulo.Alignment = Element.ALIGN_RIGHT;

        Paragraph orcamentoNumero = new Paragraph("Nº " + pedido, fonteInfoTopo);
        orcamentoNumero.Alignment = Element.ALIGN_RIGHT;

        Paragraph orcamentoData = new Paragraph("Impresso em: " + data_impressao, fonteInfoTopo);
        orcamentoData.Alignment = Element.ALIGN_RIGHT;

        cellOrc.AddElement(orcamentoTitulo);
        cellOrc.AddElement(orcamentoNumero);
        cellOrc.AddElement(orcamentoData);

        headerAreaBase.AddCell(cellOrc);

        doc.Add(headerAreaBase);

        // =========================
        // BLOCO TOPO - CLIENTE E INFORMAÇÕES DO ORÇAMENTO
        // =========================
        PdfPTable tabelaTopo = new PdfPTable(2);
        tabelaTopo.WidthPercentage = 100;
        tabelaTopo.SetWidths(new float[] { 60f, 40f });
        tabelaTopo.SpacingAfter = 16f;

        PdfPCell cellCliente = CriarCardColorido(corBorda, corFundoClaro);
        cellCliente.AddElement(new Paragraph("DADOS DO CLIENTE", fonteSecao));

        cellCliente.AddElement(new Paragraph("Cliente: " + cliente, fonteDestaque));

        cellCliente.AddElement(new Paragraph("Fantasia: " + fantasiaCliente, fontePequena));

        cellCliente.AddElement(new Paragraph("Endereço: " + endereco_cliente, fontePequena));
        cellCliente.AddElement(new Paragraph("Cidade: " + cidade_cliente + " - " + bairro_cliente, fontePequena));
        cellCliente.AddElement(new Paragraph("Celular: " + celular_cliente, fontePequena));
        cellCliente.AddElement(new Paragraph("CPF/CNPJ: " + cpfCNPJCliente, fontePequena));

        // The plate line appears only when placa has visible text, so quotes without a vehicle
        // leave it out entirely.
        if (!string.IsNullOrWhiteSpace(placa))
        {
            cellCliente.AddElement(new Paragraph("Placa: " + placa, fonteDestaque));
        }

        tabelaTopo.AddCell(cellCliente);

        PdfPCell cellPedido = CriarCardColorido(corBorda, BaseColor.White);
        cellPedido.AddElement(new Paragraph("DADOS DO ORÇAMENTO", fonteSecao));
        cellPedido.AddElement(new Paragraph("Vendedor: " + vendedor, fonteTexto));
        cellPedido.AddElement(new Paragraph("Terminal: " + terminal, fontePequena));
        cellPedido.AddElement(new Paragraph("Data Movimento: " + data_movimento, fontePequena));
        cellPedido.AddElement(new Paragraph("Forma Pagamento: " + formapagto, fontePequena));

        tabelaTopo.AddCell(cellPedido);

        doc.Add(tabelaTopo);

        // =========================
        // PRODUTOS
        // =========================
        if (dt != null && dt.Rows.Count > 0)
        {
            AdicionarTituloSecao(doc, "PRODUTOS", fonteSecao, corDestaque);

            PdfPTable tabelaProdutos = new PdfPTable(7);
            tabelaProdutos.WidthPercentage = 100;
            // The seven relative widths match the seven headers added next, in the same order; the
            // description column takes the widest share.
            tabelaProdutos.SetWidths(new float[] { 7f, 10f, 39f, 10f, 12f, 10f, 12f });
            tabelaProdutos.SpacingAfter = 10f;

            AdicionarCabecalho(tabelaProdutos, "Item", fonteCabecalho, corDestaque);
            AdicionarCabecalho(tabelaProdutos, "Código", fonteCabecalho, corDestaque);
            AdicionarCabecalho(tabelaProdutos, "Produto", fonteCabecalho, corDestaque);
            AdicionarCabecalho(tabelaProdutos, "Unid.", fonteCabecalho, corDestaque);
            AdicionarCabecalho(tabelaProdutos, "Unit.", fonteCabecalho, corDestaque);
            AdicionarCabecalho(tabelaProdutos, "Qtd", fonteCabecalho, corDestaque);
            AdicionarCabecalho(tabelaProdutos, "Total", fonteCabecalho, corDestaque);

            int linhaProduto = 1;
            foreach (DataRow row in dt.Rows)
            {
                // The row counter starts at 1, so odd rows are white and even rows get the
                // alternate fill.
                BaseColor fundoLinha = (linhaProduto % 2 == 0) ? corFundoLinhaAlternada : BaseColor.White;

                // Two string arguments pick the Valor overload that takes a default. It uses the
                // item column when the table has one; otherwise it uses the running counter padded
                // to two digits, so row 3 becomes "03".
                AdicionarCelula(tabelaProdutos, Valor(row, dt, "item", linhaProduto.ToString("00")), fonteCelula, fundoLinha, Element.ALIGN_CENTER);
                // The remaining calls pass candidate column names in priority order to the params
                // overload, which lets tables with different column naming fill the same layout.
                AdicionarCelula(tabelaProdutos, Valor(row, dt, "codigo", "Codigo", "codproduto"), fonteCelula, fundoLinha, Element.ALIGN_CENTER);
                AdicionarCelula(tabelaProdutos, Valor(row, dt, "produto", "Produto", "descricao", "NomeProduto"), fonteCelula, fundoLinha, Element.ALIGN_LEFT);
                AdicionarCelula(tabelaProdutos, Valor(row, dt, "unidade", "Unidade", "un"), fonteCelula, fundoLinha, Element.ALIGN_CENTER);
                // Prices and totals are parsed and then reformatted as currency, so text that
                // cannot be parsed prints as zero rather than as the raw string.
                AdicionarCelula(tabelaProdutos, FormatarMoeda(Valor(row, dt, "precounitario", "PrecoVenda", "valorunitario")), fonteCelula, fundoLinha, Element.ALIGN_RIGHT);
                AdicionarCelula(tabelaProdutos, FormatarNumero(Valor(row, dt, "quantidade", "Quantidade", "qtd")), fonteCelula, fundoLinha, Element.ALIGN_RIGHT);
                AdicionarCelula(tabelaProdutos, FormatarMoeda(Valor(row, dt, "valortotal", "PrecoTotal", "total")), fonteCelulaDestaque, fundoLinha, Element.ALIGN_RIGHT);

                linhaProduto++;
            }

            doc.Add(tabelaProdutos);

            PdfPTable tabelaTotalProdutos = CriarLinhaTotalColorida(
                "Total de Produtos",
                totalProduto,
                fonteDestaque,
                fonteDestaque,
                corFundoClaro,
                corBorda);

            tabelaTotalProdutos.SpacingAfter = 12f;
            doc.Add(tabelaTotalProdutos);
        }

        // =========================
        // SERVIÇOS
        // =========================
        if (utilizaservico && dts != null && dts.Rows.Count > 0)
        {
            AdicionarTituloSecao(doc, "SERVIÇOS", fonteSecao, corPrincipal);

            PdfPTable tabelaServicos = new PdfPTable(5);
            tabelaServicos.WidthPercentage = 100;
            tabelaServicos.SetWidths(new float[] { 8f, 46f, 16f, 14f, 16f });
            tabelaServicos.SpacingAfter = 10f;

            AdicionarCabecalho(tabelaServicos, "Item", fonteCabecalho, corPrincipal);
            AdicionarCabecalho(tabelaServicos, "Serviço", fonteCabecalho, corPrincipal);
            AdicionarCabecalho(tabelaServicos, "Valor", fonteCabecalho, corPrincipal);
            AdicionarCabecalho(tabelaServicos, "Qtd", fonteCabecalho, corPrincipal);
            AdicionarCabecalho(tabelaServicos, "Total", fonteCabecalho, corPrincipal);

            int linhaServico = 1;
            foreach (DataRow row in dts.Rows)
            {
                BaseColor fundoLinha = (linhaServico % 2 == 0) ? corFundoLinhaAlternada : BaseColor.White;

                // Same fallback as the products table: without an item column, the padded row
                // counter is printed.
                AdicionarCelula(tabelaServicos, Valor(row, dts, "item", linhaServico.ToString("00")), fonteCelula, fundoLinha, Element.ALIGN_CENTER);
                AdicionarCelula(tabelaServicos, Valor(row, dts, "servico", "Servico", "descricao", "NomeServico"), fonteCelula, fundoLinha, Element.ALIGN_LEFT);
                AdicionarCelula(tabelaServicos, FormatarMoeda(Valor(row, dts, "valor", "Valor", "valorunitario", "precounitario")), fonteCelula, fundoLinha, Element.ALIGN_RIGHT);
                AdicionarCelula(tabelaServicos, FormatarNumero(Valor(row, dts, "quantidade", "Quantidade", "qtd")), fonteCelula, fundoLinha, Element.ALIGN_RIGHT);
                AdicionarCelula(tabelaServicos, FormatarMoeda(Valor(row, dts, "valortotal", "ValorTotal", "total")), fonteCelulaDestaque, fundoLinha, Element.ALIGN_RIGHT);

                linhaServico++;
            }

            doc.Add(tabelaServicos);

            PdfPTable tabelaTotalServicos = CriarLinhaTotalColorida(
                "Total de Serviços",
                totalServico,
                fonteDestaque,
                fonteDestaque,
                corFundoClaro,
                corBorda);

            tabelaTotalServicos.SpacingAfter = 12f;
            doc.Add(tabelaTotalServicos);
        }

        // =========================
        // BLOCO OBS + TOTAL
        // =========================
        PdfPTable tabelaTotais = new PdfPTable(2);
        tabelaTotais.WidthPercentage = 100;
        tabelaTotais.SetWidths(new float[] { 58f, 42f });
        tabelaTotais.SpacingBefore = 8f;
        tabelaTotais.SpacingAfter = 22f;

        PdfPCell cellObs = CriarCardColorido(corBorda, BaseColor.White);
        // Both cards get the same fixed height of 115 points, so the pair lines up as a single
        // row.
        cellObs.FixedHeight = 115f;
        cellObs.AddElement(new Paragraph("OBSERVAÇÃO", fonteSecao));
        // A null observation becomes an empty paragraph under the heading.
        cellObs.AddElement(new Paragraph(observacao ?? "", fontePequena));
        tabelaTotais.AddCell(cellObs);

        PdfPCell cellTotal = CriarCardColorido(corBorda, corFundoClaro);
        cellTotal.FixedHeight = 115f;
        cellTotal.AddElement(CriarLinhaTexto("Subtotal", totalVendaDecimal.ToString("C2"), fonteTexto, fonteDestaque));
        cellTotal.AddElement(CriarLinhaTexto("Desconto", descontoDecimal.ToString("C2"), fonteTexto, fonteDestaque));
        cellTotal.AddElement(CriarLinhaTexto("Produtos", ConverterDecimalSeguro(totalProduto).ToString("C2"), fonteTexto, fonteDestaque));
        cellTotal.AddElement(CriarLinhaTexto("Serviços", ConverterDecimalSeguro(totalServico).ToString("C2"), fonteTexto, fonteDestaque));

        // A nested two-column table placed inside cellTotal, so the dark TOTAL band sits beneath
        // the four summary lines in the same card.
        PdfPTable tabelaTotalGeral = new PdfPTable(2);
        tabelaTotalGeral.WidthPercentage = 100;
        tabelaTotalGeral.SetWidths(new float[] { 45f, 55f });
        tabelaTotalGeral.SpacingBefore = 8f;

        PdfPCell cellTotalLabel = new PdfPCell(new Phrase("TOTAL", fonteTotal));
        cellTotalLabel.BackgroundColor = corPrincipal;
        cellTotalLabel.Border = 0;
        cellTotalLabel.Padding = 8f;
        tabelaTotalGeral.AddCell(cellTotalLabel);

        // Prints totalFinal, which goes negative when the discount is larger than the subtotal.
        PdfPCell cellTotalValor = new PdfPCell(new Phrase(totalFinal.ToString("C2"), fonteTotalGeral));
        cellTotalValor.BackgroundColor = corPrincipal;
        cellTotalValor.Border = 0;
        cellTotalValor.Padding = 8f;
        cellTotalValor.HorizontalAlignment = Element.ALIGN_RIGHT;
        tabelaTotalGeral.AddCell(cellTotalValor);

        cellTotal.AddElement(tabelaTotalGeral);
        tabelaTotais.AddCell(cellTotal);
        doc.Add(tabelaTotais);

        // =========================
        // BLOCO DE ASSINATURA
        // Uma única assinatura, centralizada na largura total,
        // com o nome do cliente abaixo da linha
        // =========================
        PdfPTable tabelaAssinatura = new PdfPTable(1);
        tabelaAssinatura.WidthPercentage = 100;
        tabelaAssinatura.SpacingBefore = 18f;

        PdfPCell cellAssinatura = new PdfPCell();
        cellAssinatura.Border = 0;
        Paragraph linhaAssinatura = new Paragraph("________________________________________________________", fonteTexto);
        linhaAssinatura.Alignment = Element.ALIGN_CENTER;

        Paragraph nomeAssinatura = new Paragraph(cliente, fonteDestaque);
        nomeAssinatura.Alignment = Element.ALIGN_CENTER;

        cellAssinatura.AddElement(linhaAssinatura);
        cellAssinatura.AddElement(nomeAssinatura);

        tabelaAssinatura.AddCell(cellAssinatura);
        doc.Add(tabelaAssinatura);

        Paragraph rodape = new Paragraph("Obrigado pela preferência!", fonteSecao);
        rodape.Alignment = Element.ALIGN_CENTER;
        rodape.SpacingBefore = 20f;
        doc.Add(rodape);

        doc.Close();
    }

    /// <summary>
    /// Returns an empty card cell with a 1-point border, 10-point padding and the given fill;
    /// callers add their own paragraphs to it.
    /// </summary>
    private PdfPCell CriarCardColorido(BaseColor corBorda, BaseColor fundo)
    {
        PdfPCell cell = new PdfPCell();
        cell.BorderColor = corBorda;
        cell.BorderWidth = 1f;
        cell.Padding = 10f;
        cell.BackgroundColor = fundo;
        return cell;
    }

    /// <summary>
    /// Draws a section title as a one-cell table whose only border is a 4-point bar on the left in
    /// the section's color. It is added directly to the document before the section's table.
    /// </summary>
    private void AdicionarTituloSecao(Document doc, string titulo, Font fonte, BaseColor cor)
    {
        PdfPTable borderA = new PdfPTable(1);
        borderA.WidthPercentage = 100;
        borderA.SpacingBefore = 4f;
        borderA.SpacingAfter = 6f;

        PdfPCell cell = new PdfPCell(new Phrase(titulo, fonte));
        cell.Border = PdfPCell.LEFT_BORDER;
        cell.BorderColor = cor;
        cell.BorderWidthLeft = 4f;
        cell.PaddingLeft = 8f;
        cell.PaddingTop = 4f;
        cell.PaddingBottom = 4f;
        cell.BackgroundColor = BaseColor.White;

        borderA.AddCell(cell);
        doc.Add(borderA);
    }

    private void AdicionarCabecalho(PdfPTable tabela, string texto, Font fonte, BaseColor fundo)
    {
        PdfPCell cell = new PdfPCell(new Phrase(texto, fonte));
        cell.BackgroundColor = fundo;
        // The border color equals the fill, so adjacent header cells show no visible grid line
        // between them.
        cell.BorderColor = fundo;
        cell.Padding = 6f;
        cell.HorizontalAlignment = Element.ALIGN_CENTER;
        tabela.AddCell(cell);
    }

    private void AdicionarCelula(PdfPTable tabela, string texto, Font fonte, BaseColor fundo, int alinhamento)
    {
        // Null text becomes an empty phrase, so the cell is still added and the row keeps its
        // column count.
        PdfPCell cell = new PdfPCell(new Phrase(texto ?? "", fonte));
        cell.BorderColor = new BaseColor(225, 225, 225);
        cell.BorderWidth = 1f;
        cell.Padding = 5f;
        cell.HorizontalAlignment = alinhamento;
        cell.BackgroundColor = fundo;
        tabela.AddCell(cell);
    }

    /// <summary>
    /// Builds a two-cell total row at 75/25 width with both cells right-aligned. The incoming
    /// string is parsed and reformatted: for example, "1.234,50" becomes 1234.50 shown in the
    /// current culture's currency format.
    /// </summary>
    private PdfPTable CriarLinhaTotalColorida(
        string descricao,
        string valor,
        Font fonteDescricao,
        Font fonteValor,
        BaseColor fundo,
        BaseColor borda)
    {
        PdfPTable tabela = new PdfPTable(2);
        tabela.WidthPercentage = 100;
        tabela.SetWidths(new float[] { 75f, 25f });

        PdfPCell cellDescricao = new PdfPCell(new Phrase(descricao, fonteDescricao));
        cellDescricao.BorderColor = borda;
        cellDescricao.BackgroundColor = fundo;
        cellDescricao.Padding = 7f;
        cellDescricao.HorizontalAlignment = Element.ALIGN_RIGHT;
        tabela.AddCell(cellDescricao);

        PdfPCell cellValor = new PdfPCell(new Phrase(ConverterDecimalSeguro(valor).ToString("C2"), fonteValor));
        cellValor.BorderColor = borda;
        cellValor.BackgroundColor = fundo;
        cellValor.Padding = 7f;
        cellValor.HorizontalAlignment = Element.ALIGN_RIGHT;
        tabela.AddCell(cellValor);

        return tabela;
    }

    /// <summary>
    /// Joins the label and value as two chunks on one right-aligned line, e.g. "Desconto: " in the
    /// label font followed by the value in its own font.
    /// </summary>
    private Paragraph CriarLinhaTexto(string descricao, string valor, Font fonteDesc, Font fonteValor)
    {
        Paragraph p = new Paragraph();
        p.Alignment = Element.ALIGN_RIGHT;
        p.Add(new Chunk(descricao + ": ", fonteDesc));
        p.Add(new Chunk(valor, fonteValor));
        return p;
    }

    /// <summary>
    /// Busca o logo da empresa na tabela Empresa
    /// e retorna como imagem pronta para o PDF.
    /// </summary>
    private Image BuscarLogoEmpresaPdf(string codigoEmpresa)
    {
        try
        {
            // desconectar is called before connecting and again in finally, bracketing this single
            // query on both sides.
            conn.desconectar();

            string sql = "SELECT Logo FROM Empresa WHERE Codigo = @CodigoEmpresa";

            using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
            {
                // The company code is sent as a SQL parameter rather than being spliced into the
                // query text.
                cmd.Parameters.AddWithValue("@CodigoEmpresa", codigoEmpresa);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        // No matching row, a DBNull or null Logo, or a zero-length array all fall
                        // through to the final return null.
                        if (dr["Logo"] != DBNull.Value && dr["Logo"] != null)
                        {
                            // If the Logo column is not binary, this cast throws and the catch
                            // below turns it into null as well.
                            byte[] bytes = (byte[])dr["Logo"];

                            if (bytes.Length > 0)
                            {
                                return Image.GetInstance(bytes);
                            }
                        }
                    }
                }
            }
        }
        catch
        {
            // Any failure, from connecting to decoding the image bytes, is swallowed so the PDF is
            // still built without a logo; the finally block still runs afterwards.
            return null;
        }
        finally
        {
            conn.desconectar();
        }

        return null;
    }

    /// <summary>
    /// Returns the named column's text when the table has that column, otherwise valorPadrao. A
    /// DBNull value prints as an empty string.
    /// </summary>
    private string Valor(DataRow row, DataTable tabela, string coluna, string valorPadrao = "")
    {
        if (tabela.Columns.Contains(coluna))
            return row[coluna]?.ToString() ?? "";

        return valorPadrao;
    }

    /// <summary>
    /// Tries each candidate name in order and stops at the first column the table has, even if that
    /// cell is empty. With no match it returns an empty string. For example, with only a descricao
    /// column, ("produto", "Produto", "descricao") yields the descricao value.
    /// </summary>
    private string Valor(DataRow row, DataTable tabela, params string[] colunas)
    {
        foreach (string coluna in colunas)
        {
            if (tabela.Columns.Contains(coluna))
                return row[coluna]?.ToString() ?? "";
        }

        return "";
    }

    private string FormatarMoeda(string valor)
    {
        // Parses and then formats with C2, so "12,5" becomes 12.5 and prints with two decimals and
        // the current culture's currency symbol.
        return ConverterDecimalSeguro(valor).ToString("C2");
    }

    private string FormatarNumero(string valor)
    {
        // Same parsing as FormatarMoeda but with N2, so a quantity of "3" prints as 3 with two
        // decimals and the culture's separators.
        return ConverterDecimalSeguro(valor).ToString("N2");
    }

    /// <summary>
    /// Strips "R$" and tries pt-BR first, then invariant culture, so "1.234,56" becomes 1234.56.
    /// pt-BR is tried only when the text contains a comma, so "1.5" is read by the invariant
    /// culture as 1.5.
    /// </summary>
    private decimal ConverterDecimalSeguro(object valor)
    {
        // Both a null input and text that neither culture can parse yield 0, so callers never see
        // an exception from here.
        if (valor == null)
            return 0;

        string txt = valor.ToString()
            .Replace("R$", "")
            .Trim();

        // NumberStyles.Any also accepts signs, surrounding spaces, group separators and a currency
        // symbol, so leftover formatting does not stop the parse.
        if (txt.Contains(",") && decimal.TryParse(txt, NumberStyles.Any, new CultureInfo("pt-BR"), out decimal resultado))
            return resultado;

        if (decimal.TryParse(txt, NumberStyles.Any, CultureInfo.InvariantCulture, out resultado))
            return resultado;

        return 0;
    }

    private string LimparNomeArquivo(string nome)
    {
        // Null or blank names fall back to "Orcamento".
        if (string.IsNullOrWhiteSpace(nome))
            return "Orcamento";

        // Each character the file system rejects is replaced with an underscore, e.g. "12/34"
        // becomes "12_34"; the result is trimmed only after the replacements.
        foreach (char invalido in Path.GetInvalidFileNameChars())
        {
            nome = nome.Replace(invalido, '_');
        }

        return nome.Trim();
    }
}
