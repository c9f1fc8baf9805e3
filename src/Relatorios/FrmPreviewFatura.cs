/*
 * Builds a maximized window that previews, and on request prints, an A4 invoice for one customer,
 * listing each title with its product table. The constructor stores the header strings and the
 * title list, builds the toolbar and a PrintPreviewControl, then attaches a PrintDocument whose
 * BeginPrint and PrintPage handlers do all the drawing. CalcularAlturaCard predicts each card's
 * height so PrintPage can decide whether the card fits before DesenharCardTitulo draws it, so the
 * two must stay in step. The pagination state in paginaAtual and indiceTituloAtual is kept in
 * fields across PrintPage calls. BeginPrint resets it each time the preview or the printer renders
 * the document. The toolbar buttons only move the preview's start page and zoom.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;

namespace Principal.Relatorios
{

    /// <summary>
    /// Holds the invoice data for the form's whole lifetime, so every rendering pass of the
    /// document redraws from the same fields.
    /// </summary>
    public class FrmPreviewFatura : Form
    {
        private readonly string _empresa;
        private readonly string _caixa;
        private readonly string _usuario;
        private readonly string _cliente;
        /// <summary>
        /// Never null after construction, because a null list passed in becomes an empty one. An
        /// empty list still yields a single page with the header, the data block and a zero total.
        /// </summary>
        private readonly List<TituloFaturaPreview> _titulos;

        /// <summary>
        /// Created by ConfigurarImpressao and shared by the preview control and the print dialog,
        /// so both run the same BeginPrint and PrintPage handlers.
        /// </summary>
        private PrintDocument printDocument;
        private PrintPreviewControl preview;
        private ToolStrip toolStrip;

        private ToolStripButton btnImprimir;
        private ToolStripButton btnPaginaAnterior;
        private ToolStripButton btnProximaPagina;
        private ToolStripButton btnZoomMais;
        private ToolStripButton btnZoomMenos;
        private ToolStripLabel lblPagina;
        private ToolStripLabel lblZoom;

        /// <summary>
        /// Index of the page being rendered in the current pass. Zero selects the full first-page
        /// header and any other value the short continuation header. It is advanced only inside
        /// PrintPage, whenever HasMorePages is set.
        /// </summary>
        private int paginaAtual = 0;
        /// <summary>
        /// Page shown at the top of the preview. It follows the toolbar buttons and is kept
        /// separate from paginaAtual, which belongs to rendering.
        /// </summary>
        private int paginaPreviewAtual = 0;
        /// <summary>
        /// Next title to draw. It persists across PrintPage calls so each page resumes where the
        /// previous one stopped.
        /// </summary>
        private int indiceTituloAtual = 0;

        /// <summary>
        /// Preview zoom factor, where 1.0 means 100%. The zoom buttons keep it between 0.4 and 2.0.
        /// </summary>
        private float zoomAtual = 1.0f;

        private IContainer components = null;

        public FrmPreviewFatura( string empresa,
                                 string caixa,
                                 string usuario,
                                 string cliente,
                                 List<TituloFaturaPreview> titulos )
        {
            _empresa = empresa;
            _caixa = caixa;
            _usuario = usuario;
            _cliente = cliente;
            _titulos = titulos ?? new List<TituloFaturaPreview>();

            // Order matters here. ConfigurarImpressao assigns the document to the preview control
            // that MontarTela creates, so it must run second. MontarTela also replaces the Text
            // and BackColor that InitializeComponent sets.
            InitializeComponent();
            MontarTela();
            ConfigurarImpressao();
        }

        /// <summary>
        /// Builds the toolbar and the preview control in code and applies the window settings. The
        /// labels start at "Página: 1" and "Zoom: 100%" to match paginaPreviewAtual 0 and zoomAtual
        /// 1.0.
        /// </summary>
        private void MontarTela()
        {
            Text = "Preview da Fatura";
            WindowState = FormWindowState.Maximized;
            BackColor = Color.FromArgb( 240, 242, 245 );

            toolStrip = new ToolStrip();
            toolStrip.Height = 45;
            toolStrip.BackColor = Color.White;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Dock = DockStyle.Top;

            btnImprimir = new ToolStripButton( "Imprimir" );
            btnImprimir.Font = new Font( "Segoe UI", 10, FontStyle.Bold );
            btnImprimir.Click += BtnImprimir_Click;

            btnPaginaAnterior = new ToolStripButton( "Página anterior" );
            btnPaginaAnterior.Font = new Font( "Segoe UI", 10 );
            btnPaginaAnterior.Click += BtnPaginaAnterior_Click;

            btnProximaPagina = new ToolStripButton( "Próxima página" );
            btnProximaPagina.Font = new Font( "Segoe UI", 10 );
            btnProximaPagina.Click += BtnProximaPagina_Click;

            lblPagina = new ToolStripLabel( "Página: 1" );
            lblPagina.Font = new Font( "Segoe UI", 10 );

            btnZoomMais = new ToolStripButton( "Zoom +" );
            btnZoomMais.Font = new Font( "Segoe UI", 10 );
            btnZoomMais.Click += BtnZoomMais_Click;

            btnZoomMenos = new ToolStripButton( "Zoom -" );
            btnZoomMenos.Font = new Font( "Segoe UI", 10 );
            btnZoomMenos.Click += BtnZoomMenos_Click;

            lblZoom = new ToolStripLabel( "Zoom: 100%" );
            lblZoom.Font = new Font( "Segoe UI", 10 );

            toolStrip.Items.Add( btnImprimir );
            toolStrip.Items.Add( new ToolStripSeparator() );
            toolStrip.Items.Add( btnPaginaAnterior );
            toolStrip.Items.Add( btnProximaPagina );
            toolStrip.Items.Add( lblPagina );
            toolStrip.Items.Add( new ToolStripSeparator() );
            toolStrip.Items.Add( btnZoomMais );
            toolStrip.Items.Add( btnZoomMenos );
            toolStrip.Items.Add( lblZoom );

            preview = new PrintPreviewControl();
            preview.Dock = DockStyle.Fill;
            preview.BackColor = Color.FromArgb( 220, 224, 230 );
            // AutoZoom is turned off so the Zoom value set here and by the zoom buttons is used as
            // given instead of being recalculated to fit the window.
            preview.AutoZoom = false;
            preview.Zoom = zoomAtual;

            // The Fill-docked preview is added before the Top-docked toolbar. WinForms then docks
            // the toolbar to the top edge first, and the preview fills only the remaining area
            // instead of lying under the toolbar.
            Controls.Add( preview );
            Controls.Add( toolStrip );
        }

        /// <summary>
        /// Sets up the single page format that all the layout numbers in PrintPage assume.
        /// </summary>
        private void ConfigurarImpressao()
        {
            printDocument = new PrintDocument();

            // PaperSize and Margins are in hundredths of an inch, so 827 x 1169 is about A4. With
            // 35 on each side, the margin bounds for this size run from 35,35 to 792,1134, which
            // is 757 wide and 1099 high.
            printDocument.DefaultPageSettings.PaperSize =
                new PaperSize( "A4", 827, 1169 );

            printDocument.DefaultPageSettings.Margins =
                new Margins( 35, 35, 35, 35 );

            printDocument.BeginPrint += PrintDocument_BeginPrint;
            printDocument.PrintPage += PrintDocument_PrintPage;

            preview.Document = printDocument;
        }

        /// <summary>
        /// Runs at the start of every rendering pass, both when the preview control generates its
        /// pages and when Print is called, so pagination restarts at the first title. Without this
        /// reset, a second pass would continue from the end index of the previous pass and draw no
        /// titles.
        /// </summary>
        private void PrintDocument_BeginPrint( object sender,
                                               PrintEventArgs e )
        {
            paginaAtual = 0;
            indiceTituloAtual = 0;
        }

        /// <summary>
        /// Draws one page and reports through HasMorePages whether another page follows. The first
        /// page gets the full header and invoice block, and later pages a one-line continuation
        /// header. Titles are then drawn from indiceTituloAtual until one no longer fits. The grand
        /// total and the footer close the last page.
        /// </summary>
        private void PrintDocument_PrintPage( object sender,
                                              PrintPageEventArgs e )
        {
            // Antialiasing smooths the rules and text edges in both the preview and the printed
            // output.
            Graphics g = e.Graphics;

            g.SmoothingMode =
                System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // All positions come from MarginBounds. With the A4 settings, x and y start at 35,
            // largura is 757 and limiteInferior is 1134.
            int x = e.MarginBounds.Left;
            int y = e.MarginBounds.Top;
            int largura = e.MarginBounds.Width;
            int limiteInferior = e.MarginBounds.Bottom;

            // The palette is rebuilt for each page and passed to the helpers, which draw their
            // bands from these values.
            Color azulEscuro = Color.FromArgb( 0, 75, 95 );
            Color azulPadrao = Color.FromArgb( 1, 150, 170 );
            Color azulClaro = Color.FromArgb( 230, 247, 250 );
            Color cinzaClaro = Color.FromArgb( 245, 247, 250 );
            Color cinzaLinha = Color.FromArgb( 220, 220, 220 );

            // Fonts are created per page, passed to the drawing helpers, which do not dispose
            // them, and released when the page is finished.
            using (
                Font fonteTitulo = new Font(
                    "Segoe UI",
                    18,
                    FontStyle.Bold
                ) )
            using (
                Font fonteSub = new Font(
                    "Segoe UI",
                    9,
                    FontStyle.Regular
                ) )
            using (
                Font fonteSecao = new Font(
                    "Segoe UI",
                    12,
                    FontStyle.Bold
                ) )
            using (
                Font fonteTexto = new Font(
                    "Segoe UI",
                    9,
                    FontStyle.Regular
                ) )
            using (
                Font fonteTextoBold = new Font(
                    "Segoe UI",
                    9,
                    FontStyle.Bold
                ) )
            using (
                Font fonteTabela = new Font(
                    "Segoe UI",
                    8,
                    FontStyle.Regular
                ) )
            using (
                Font fonteTabelaBold = new Font(
                    "Segoe UI",
                    8,
                    FontStyle.Bold
                ) )
            using (
                Font fonteTotal = new Font(
                    "Segoe UI",
                    16,
                    FontStyle.Bold
                ) )
            {
                if (paginaAtual == 0)
                {
                    DesenharCabecalho(
                        g,
                        x,
                        y,
                        largura,
                        azulEscuro,
                        fonteTitulo,
                        fonteSub
                    );

                    // The header banner is 80 high, so moving down 100 leaves a gap of 20 before
                    // the invoice data block.
                    y += 100;

                    DesenharDadosFatura(
                        g,
                        x,
                        y,
                        largura,
                        cinzaClaro,
                        cinzaLinha,
                        fonteSecao,
                        fonteTexto,
                        fonteTextoBold
                    );

                    // The data block is 85 high, so 105 leaves a gap of 20. With the 35 after the
                    // section caption, the first card on page one starts at y = 35 + 100 + 105 +
                    // 35 = 275.
                    y += 105;

                    using (Brush brushSecao =
                                  new SolidBrush(azulEscuro))
                    {
                        g.DrawString(
                            "TÍTULOS DA FATURA",
                            fonteSecao,
                            brushSecao,
                            x,
                            y
                        );
                    }

                    y += 35;
                }
                else
                {
                    DesenharCabecalhoPagina(
                        g,
                        x,
                        y,
                        largura,
                        azulEscuro,
                        fonteTextoBold
                    );

                    // The continuation header's rule sits 25 below y, so on later pages the first
                    // card starts 45 below the top margin, at y = 80.
                    y += 45;
                }

                // Records which title opened this page so the fit check can tell whether any card
                // has already been drawn on it.
                int primeiroTituloPagina = indiceTituloAtual;

                // Each iteration either draws one title and advances or ends the page. With no
                // titles left, the loop is skipped and the page goes straight to the total.
                while (indiceTituloAtual < _titulos.Count)
                {
                    TituloFaturaPreview titulo =
                        _titulos[indiceTituloAtual];

                    // This height must come from the same function DesenharCardTitulo uses,
                    // otherwise the fit check and the card actually drawn would disagree.
                    int alturaCard =
                        CalcularAlturaCard(titulo);

                    // The 90 units kept free at the bottom leave room for the grand total (60
                    // high) and the footer. When a card does not fit, the same title is retried on
                    // the next page because indiceTituloAtual is not advanced. A card that is first on
                    // a continuation page is drawn even if it does not fit, since no page would hold it.
                    if (y + alturaCard >
                        limiteInferior - 90 &&
                        (paginaAtual == 0 ||
                         indiceTituloAtual > primeiroTituloPagina))
                    {
                        // Returning here leaves the rest of the page blank, and the next PrintPage
                        // call begins with the continuation header. For example, on page one a
                        // card with 3 products is 241 high, so it is drawn only if y + 241 <= 1134
                        // - 90 = 1044, which means y <= 803.
                        e.HasMorePages = true;
                        paginaAtual++;
                        return;
                    }

                    DesenharCardTitulo(
                        g,
                        titulo,
                        indiceTituloAtual + 1,
                        x,
                        y,
                        largura,
                        azulPadrao,
                        azulEscuro,
                        azulClaro,
                        cinzaClaro,
                        cinzaLinha,
                        fonteTexto,
                        fonteTextoBold,
                        fonteTabela,
                        fonteTabelaBold
                    );

                    // A gap of 15 separates consecutive cards.
                    y += alturaCard + 15;
                    indiceTituloAtual++;
                }

                // Computed before the space check but used only when the total is drawn on this
                // page.
                decimal total = CalcularTotalGeral();

                // The total band is 60 high, and the check allows 70. When it fails, the next page
                // has no titles left, so that page shows only the continuation header, the total
                // and the footer.
                if (y + 70 > limiteInferior)
                {
                    e.HasMorePages = true;
                    paginaAtual++;
                    return;
                }

                DesenharTotal(
                    g,
                    x,
                    y,
                    largura,
                    azulEscuro,
                    fonteTotal,
                    total
                );

                using (Brush rodapeBrush =
                              new SolidBrush(Color.Gray))
                {
                    // The footer appears only on the page that carries the total. It is centred
                    // from its measured width and placed 25 above the bottom margin.
                    string rodape =
                        "Documento gerado pelo sistema ObvaNo";

                    SizeF tamanho = g.MeasureString(
                        rodape,
                        fonteTabela
                    );

                    g.DrawString(
                        rodape,
                        fonteTabela,
                        rodapeBrush,
                        x + ((largura - tamanho.Width) / 2),
                        limiteInferior - 25
                    );
                }

                // Ends the pass. The next pass starts again from BeginPrint.
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Draws the 80-high dark banner with the report title, the _empresa text on the left and
        /// the issue time near the right edge.
        /// </summary>
        private void DesenharCabecalho( Graphics g,
                                        int x,
                                        int y,
                                        int largura,
                                        Color azulEscuro,
                                        Font fonteTitulo,
                                        Font fonteSub )
        {
            using (Brush headerBrush =
                          new SolidBrush(azulEscuro))
            {
                g.FillRectangle(
                    headerBrush,
                    x,
                    y,
                    largura,
                    80
                );
            }

            using (Brush brushTexto =
                          new SolidBrush(Color.White))
            {
                g.DrawString(
                    "FATURA DO CLIENTE",
                    fonteTitulo,
                    brushTexto,
                    x + 18,
                    y + 14
                );

                g.DrawString(
                        _empresa,
                    fonteSub,
                    brushTexto,
                    x + 20,
                    y + 48
                );

                // The time is read each time page one is rendered, so the preview and a later
                // print can show different times. The text starts 220 from the right edge.
                g.DrawString(
                    "Emitido em: " +
                    DateTime.Now.ToString("dd/MM/yyyy HH:mm"),
                    fonteSub,
                    brushTexto,
                    x + largura - 220,
                    y + 48
                );
            }
        }

        /// <summary>
        /// Draws the continuation title and, 25 below it, a rule 2 wide across the full width, in
        /// the same dark blue as the first-page banner.
        /// </summary>
        private void DesenharCabecalhoPagina( Graphics g,
                                              int x,
                                              int y,
                                              int largura,
                                              Color azulEscuro,
                                              Font fonte )
        {
            using (Brush headerBrush =
                          new SolidBrush(azulEscuro))
            using (Pen linhaPen =
                          new Pen(azulEscuro, 2))
            {
                g.DrawString(
                    "FATURA DO CLIENTE - Continuação",
                    fonte,
                    headerBrush,
                    x,
                    y
                );

                g.DrawLine(
                    linhaPen,
                    x,
                    y + 25,
                    x + largura,
                    y + 25
                );
            }
        }

        /// <summary>
        /// Draws the 85-high grey box with the _cliente value on the first row and the _caixa
        /// value, the _usuario value and the title count on the second. Labels sit at fixed offsets
        /// from x with their values further right. The count pair is anchored to the right edge, so
        /// it moves with the page width.
        /// </summary>
        private void DesenharDadosFatura( Graphics g,
                                          int x,
                                          int y,
                                          int largura,
                                          Color cinzaClaro,
                                          Color cinzaLinha,
                                          Font fonteSecao,
                                          Font fonteTexto,
                                          Font fonteTextoBold )
        {
            using (Brush bgBrush =
                          new SolidBrush(cinzaClaro))
            {
                g.FillRectangle(
                    bgBrush,
                    x,
                    y,
                    largura,
                    85
                );
            }

            using (Pen borderPen =
                          new Pen(cinzaLinha))
            {
                g.DrawRectangle(
                    borderPen,
                    x,
                    y,
                    largura,
                    85
                );
            }

            // Here the dark blue is built from its RGB values again instead of being received as a
            // parameter like the other colors.
            using (Brush tituloBrush =
                          new SolidBrush(
                                Color.FromArgb(0, 75, 95)))
            using (Brush textoBrush =
                          new SolidBrush(Color.Black))
            {
                g.DrawString(
                    "DADOS DA FATURA",
                    fonteSecao,
                    tituloBrush,
                    x + 15,
                    y + 10
                );

                g.DrawString(
                    "Cliente:",
                    fonteTextoBold,
                    textoBrush,
                    x + 15,
                    y + 38
                );

                g.DrawString(
                    _cliente,
                    fonteTexto,
                    textoBrush,
                    x + 80,
                    y + 38
                );

                g.DrawString(
                    "Caixa:",
                    fonteTextoBold,
                    textoBrush,
                    x + 15,
                    y + 60
                );

                g.DrawString(
                    _caixa,
                    fonteTexto,
                    textoBrush,
                    x + 80,
                    y + 60
                );

                g.DrawString(
                    "Usuário:",
                    fonteTextoBold,
                    textoBrush,
                    x + 250,
                    y + 60
                );

                g.DrawString(
                    _usuario,
                    fonteTexto,
                    textoBrush,
                    x + 315,
                    y + 60
                );

                g.DrawString(
                    "Qtd. títulos:",
                    fonteTextoBold,
                    textoBrush,
                    x + largura - 170,
                    y + 60
                );

                // The count covers the whole list, not just the titles that land on the first
                // page.
                g.DrawString(
                    _titulos.Count.ToString(),
                    fonteTexto,
                    textoBrush,
                    x + largura - 80,
                    y + 60
                );
            }
        }

        /// <summary>
        /// Predicts a card's height from its product count, using the same bands DesenharCardTitulo
        /// draws: a 32 header, a 55 info strip and a 30 products caption. These are followed either
        /// by a 24 column header, 24 per product and a 28 totals band, or by 38 for the no-products
        /// message. A null list counts as empty. For example, 3 products give 117 + 24 + 72 + 28 =
        /// 241 and none gives 155.
        /// </summary>
        private int CalcularAlturaCard(
                TituloFaturaPreview titulo )
        {
            int altura = 32;
            altura += 55;
            altura += 30;

            if (titulo.Produtos != null &&
                titulo.Produtos.Count > 0)
            {
                altura += 24;
                altura += titulo.Produtos.Count * 24;
                altura += 28;
            }
            else
            {
                altura += 38;
            }

            return altura;
        }

        /// <summary>
        /// Draws one title card at y with the height from CalcularAlturaCard. The card has a white
        /// bordered body, a colored header with the number and amount, a four-column info strip and
        /// a products caption. Below that comes either a zebra-striped product table with its own
        /// total or a no-products message. Any change to a band height here must be matched in
        /// CalcularAlturaCard.
        /// </summary>
        private void DesenharCardTitulo(
                Graphics g,
                TituloFaturaPreview titulo,
                int numeroTitulo,
                int x,
                int y,
                int largura,
                Color azul,
                Color azulEscuro,
                Color azulClaro,
                Color cinzaClaro,
                Color cinzaLinha,
                Font fonteTexto,
                Font fonteTextoBold,
                Font fonteTabela,
                Font fonteTabelaBold )
        {
            int altura =
                    CalcularAlturaCard(titulo);

            using (Brush brushCard =
                          new SolidBrush(Color.White))
            {
                g.FillRectangle(
                    brushCard,
                    x,
                    y,
                    largura,
                    altura
                );
            }

            using (Pen penCard =
                          new Pen(cinzaLinha))
            {
                g.DrawRectangle(
                    penCard,
                    x,
                    y,
                    largura,
                    altura
                );
            }

            using (Brush headerTituloBrush =
                          new SolidBrush(azul))
            {
                g.FillRectangle(
                    headerTituloBrush,
                    x,
                    y,
                    largura,
                    32
                );
            }

            // Both amounts go through ConverterDecimalSeguro, so missing or unparsable values show
            // as zero instead of throwing.
            decimal valorPagar =
                ConverterDecimalSeguro(
                    titulo.ValorPagar);

            decimal valorOriginal =
                ConverterDecimalSeguro(
                    titulo.ValorOriginal);

            using (Brush brushBranco =
                          new SolidBrush(Color.White))
            {
                // The number is one-based and padded to two digits, so the first title reads
                // "TÍTULO 01". Three-digit numbers such as 123 print in full.
                g.DrawString(
                    "TÍTULO " + numeroTitulo.ToString("00"),
                    fonteTextoBold,
                    brushBranco,
                    x + 12,
                    y + 8
                );

                string textoValor =
                    "Valor: " +
                    valorPagar.ToString("C2");

                // The measured width lets the amount be right-aligned 12 inside the card's right
                // edge.
                SizeF tamanhoValor =
                    g.MeasureString(
                        textoValor,
                        fonteTextoBold
                    );

                g.DrawString(
                    textoValor,
                    fonteTextoBold,
                    brushBranco,
                    x + largura -
                    tamanhoValor.Width - 12,
                    y + 8
                );
            }

            int yInfo = y + 32;

            using (Brush infoBrush =
                          new SolidBrush(cinzaClaro))
            {
                g.FillRectangle(
                    infoBrush,
                    x,
                    yInfo,
                    largura,
                    55
                );
            }

            // The info strip is split into four equal columns. At a width of 757 each column is
            // 189 wide, and every label and value starts 10 inside its column.
            int colunaInfo = largura / 4;

            DesenharInfo(
                g,
                "Valor Original",
                valorOriginal.ToString("C2"),
                x + 10,
                yInfo + 10,
                fonteTextoBold,
                fonteTexto
            );

            DesenharInfo(
                g,
                "Movimento",
                titulo.DataMovimento,
                x + colunaInfo + 10,
                yInfo + 10,
                fonteTextoBold,
                fonteTexto
            );

            DesenharInfo(
                g,
                "Vencimento",
                titulo.DataVencimento,
                x + (colunaInfo * 2) + 10,
                yInfo + 10,
                fonteTextoBold,
                fonteTexto
            );

            // The amount to pay also uses the bold font for its value, setting it apart from the
            // other three.
            DesenharInfo(
                g,
                "Valor a Pagar",
                valorPagar.ToString("C2"),
                x + (colunaInfo * 3) + 10,
                yInfo + 10,
                fonteTextoBold,
                fonteTextoBold
            );

            int yProdutos = yInfo + 55;

            using (Brush produtosHeaderBrush =
                          new SolidBrush(azulClaro))
            {
                g.FillRectangle(
                    produtosHeaderBrush,
                    x,
                    yProdutos,
                    largura,
                    30
                );
            }

            using (Brush titBrush =
                          new SolidBrush(azulEscuro))
            {
                g.DrawString(
                    "PRODUTOS DESTE TÍTULO",
                    fonteTextoBold,
                    titBrush,
                    x + 12,
                    yProdutos + 8
                );
            }

            yProdutos += 30;

            // Null and empty product lists end the card after the message, which uses the 38 that
            // CalcularAlturaCard reserves for this case.
            if (titulo.Produtos == null ||
                titulo.Produtos.Count == 0)
            {
                using (Brush semProdBrush =
                              new SolidBrush(Color.Black))
                {
                    g.DrawString(
                        "Nenhum produto localizado para este título.",
                        fonteTabela,
                        semProdBrush,
                        x + 12,
                        yProdutos + 10
                    );
                }

                return;
            }

            // Fixed column widths, with the product name taking what is left. At a width of 757
            // that is 757 - 320 = 437. Each header and cell is inset 6 from the start of its
            // column.
            int colCodigo = 70;
            int colQtd = 70;
            int colUnit = 90;
            int colTotal = 90;
            int colProduto =
                largura -
                colCodigo -
                colQtd -
                colUnit -
                colTotal;

            using (Brush headerProdBrush =
                          new SolidBrush(azulEscuro))
            {
                g.FillRectangle(
                    headerProdBrush,
                    x,
                    yProdutos,
                    largura,
                    24
                );
            }

            using (Brush brancoBrush =
                          new SolidBrush(Color.White))
            {
                g.DrawString(
                    "Código",
                    fonteTabelaBold,
                    brancoBrush,
                    x + 6,
                    yProdutos + 6
                );

                g.DrawString(
                    "Produto",
                    fonteTabelaBold,
                    brancoBrush,
                    x + colCodigo + 6,
                    yProdutos + 6
                );

                g.DrawString(
                    "Qtd.",
                    fonteTabelaBold,
                    brancoBrush,
                    x + colCodigo +
                    colProduto + 6,
                    yProdutos + 6
                );

                g.DrawString(
                        "Unitário",
                    fonteTabelaBold,
                    brancoBrush,
                    x + colCodigo +
                    colProduto + colQtd + 6,
                    yProdutos + 6
                );

                g.DrawString(
                    "Total",
                    fonteTabelaBold,
                    brancoBrush,
                    x + colCodigo +
                    colProduto + colQtd +
                    colUnit + 6,
                    yProdutos + 6
                );
            }

            yProdutos += 24;

            // Sums PrecoTotal over this title's products only. It is computed separately from the
            // title's ValorPagar shown in the card header.
            decimal somaProdutos = 0;
            // Row backgrounds alternate, starting with white for the first product.
            bool zebrado = false;

            foreach (BaixaReceber.ProdutoFaturaPDF produto
                     in titulo.Produtos)
            {
                Color fundoProduto =
                    zebrado
                    ? cinzaClaro
                    : Color.White;

                using (Brush prodBrush =
                              new SolidBrush(fundoProduto))
                {
                    g.FillRectangle(
                        prodBrush,
                        x,
                        yProdutos,
                        largura,
                        24
                    );
                }

                using (Pen linhaTabela =
                              new Pen(cinzaLinha))
                {
                    g.DrawRectangle(
                        linhaTabela,
                        x,
                        yProdutos,
                        largura,
                        24
                    );
                }

                using (Brush textoProdBrush =
                              new SolidBrush(Color.Black))
                {
                    g.DrawString(
                            produto.Codigo,
                        fonteTabela,
                        textoProdBrush,
                        x + 6,
                        yProdutos + 6
                    );

                    // Names are shortened with an ellipsis to fit 10 less than the column width,
                    // keeping them clear of the quantity column.
                    g.DrawString(
                        CortarTexto(
                            g,
                            produto.NomeProduto,
                                fonteTabela,
                            colProduto - 10
                        ),
                        fonteTabela,
                        textoProdBrush,
                        x + colCodigo + 6,
                        yProdutos + 6
                    );

                    g.DrawString(
                        produto.Quantidade.ToString("N2"),
                        fonteTabela,
                        textoProdBrush,
                        x + colCodigo + colProduto + 6,
                        yProdutos + 6
                    );

                    g.DrawString(
                        produto.PrecoVenda.ToString("C2"),
                        fonteTabela,
                        textoProdBrush,
                        x + colCodigo + colProduto +
                        colQtd + 6,
                        yProdutos + 6
                    );

                    g.DrawString(
                        produto.PrecoTotal.ToString("C2"),
                        fonteTabelaBold,
                        textoProdBrush,
                        x + colCodigo + colProduto +
                        colQtd + colUnit + 6,
                        yProdutos + 6
                    );
                }

                somaProdutos +=
                    produto.PrecoTotal;

                yProdutos += 24;
                zebrado = !zebrado;
            }

            // The 28-high band closes the table, with its label and value placed 230 and 100 in
            // from the right edge.
            using (Brush totalProdBrush =
                          new SolidBrush(azulClaro))
            {
                g.FillRectangle(
                    totalProdBrush,
                    x,
                    yProdutos,
                    largura,
                    28
                );
            }

            using (Brush textoTotalProdBrush =
                          new SolidBrush(Color.Black))
            {
                g.DrawString(
                    "Total dos produtos:",
                    fonteTabelaBold,
                    textoTotalProdBrush,
                    x + largura - 230,
                    yProdutos + 8
                );

                g.DrawString(
                    somaProdutos.ToString("C2"),
                    fonteTabelaBold,
                    textoTotalProdBrush,
                    x + largura - 100,
                    yProdutos + 8
                );
            }
        }

        /// <summary>
        /// Draws a label and, 20 below it, its value in the given fonts. A null value is drawn as
        /// an empty string.
        /// </summary>
        private void DesenharInfo( Graphics g,
                                   string titulo,
                                   string valor,
                                   int x,
                                   int y,
                                   Font fonteTitulo,
                                   Font fonteValor )
        {
            using (Brush brush =
                          new SolidBrush(Color.Black))
            {
                g.DrawString(
                    titulo,
                    fonteTitulo,
                    brush,
                    x,
                    y
                );

                g.DrawString(
                    valor ?? "",
                    fonteValor,
                    brush,
                    x,
                    y + 20
                );
            }
        }

        /// <summary>
        /// Draws the 60-high dark band with the caption on the left. The amount is right-aligned 15
        /// inside the right edge using its measured width.
        /// </summary>
        private void DesenharTotal( Graphics g,
                                    int x,
                                    int y,
                                    int largura,
                                    Color azulEscuro,
                                    Font fonteTotal,
                                    decimal total )
        {
            using (Brush totalBg =
                          new SolidBrush(azulEscuro))
            {
                g.FillRectangle(
                    totalBg,
                    x,
                    y,
                    largura,
                    60
                );
            }

            using (Brush brushTotal =
                          new SolidBrush(Color.White))
            {
                g.DrawString(
                    "TOTAL GERAL A PAGAR",
                    fonteTotal,
                    brushTotal,
                    x + 15,
                    y + 17
                );

                string textoTotal =
                    total.ToString("C2");

                SizeF tamanho = g.MeasureString(
                    textoTotal,
                    fonteTotal
                );

                g.DrawString(
                    textoTotal,
                    fonteTotal,
                    brushTotal,
                    x + largura - tamanho.Width - 15,
                    y + 17
                );
            }
        }

        /// <summary>
        /// Adds the converted ValorPagar of every title, so the grand total matches the amounts in
        /// the card headers rather than the product sums. An empty list gives 0.
        /// </summary>
        private decimal CalcularTotalGeral()
        {
            decimal total = 0;

            foreach (TituloFaturaPreview titulo
                     in _titulos)
            {
                total += ConverterDecimalSeguro(
                            titulo.ValorPagar
                         );
            }

            return total;
        }

        /// <summary>
        /// Returns the text unchanged when it fits. Otherwise it removes trailing characters one at
        /// a time until the text plus "..." fits or only 3 characters remain, then appends the
        /// ellipsis. Null or empty input gives an empty string.
        /// </summary>
        private string CortarTexto(
                Graphics g,
                string texto,
                Font fonte,
                int larguraMaxima )
        {
            if (string.IsNullOrEmpty(texto))
                return "";

            if (g.MeasureString(texto, fonte).Width
                    <= larguraMaxima)
                return texto;

            while (texto.Length > 3 &&
                   g.MeasureString(
                        texto + "...",
                        fonte
                   ).Width > larguraMaxima)
            {
                texto = texto.Substring(
                            0,
                            texto.Length - 1
                        );
            }

            return texto + "...";
        }

        /// <summary>
        /// Converts a value of any type through its string form. "R$" is removed and the rest
        /// trimmed, then the text is parsed with NumberStyles.Any, first as pt-BR (comma decimal,
        /// dot grouping). Null, or text that neither parse accepts, gives 0. For example, "R$
        /// 1.234,56" becomes "1.234,56" and parses as 1234.56.
        /// </summary>
        private decimal ConverterDecimalSeguro(
                object valor )
        {
            if (valor == null)
                return 0m;

            string texto =
                valor.ToString()
                     .Replace("R$", "")
                     .Trim();

            decimal resultado;

            CultureInfo brasil =
                new CultureInfo("pt-BR");

            if (decimal.TryParse(
                    texto,
                    NumberStyles.Any,
                    brasil,
                    out resultado
                ))
            {
                return resultado;
            }

            // Reached only when the pt-BR parse fails, so whenever the pt-BR reading of the
            // separators succeeds, it wins over the invariant one.
            if (decimal.TryParse(
                    texto,
                    NumberStyles.Any,
                    CultureInfo.InvariantCulture,
                    out resultado
                ))
            {
                return resultado;
            }

            return 0m;
        }

        /// <summary>
        /// Opens the printer dialog on the shared document and prints only on OK. BeginPrint resets
        /// pagination, so the printed output starts from the first title just as the preview does.
        /// </summary>
        private void BtnImprimir_Click(
                object sender,
                EventArgs e )
        {
            using (PrintDialog dialog =
                      new PrintDialog())
            {
                dialog.Document = printDocument;

                if (dialog.ShowDialog() ==
                    DialogResult.OK)
                {
                    printDocument.Print();
                }
            }
        }

        /// <summary>
        /// Moves the preview one page forward. If assigning StartPage throws, the counter is
        /// stepped back and reapplied, so the label and the preview stay on the last page that was
        /// accepted.
        /// </summary>
        private void BtnProximaPagina_Click(
                object sender,
                EventArgs e )
        {
            paginaPreviewAtual++;

            try
            {
                preview.StartPage =
                    paginaPreviewAtual;

                AtualizarPagina();
            }
            catch
            {
                paginaPreviewAtual--;
                preview.StartPage =
                    paginaPreviewAtual;

                AtualizarPagina();
            }
        }

        private void BtnPaginaAnterior_Click(
                object sender,
                EventArgs e )
        {
            // Going back stops at page 0, so StartPage is never set below zero here.
            if (paginaPreviewAtual <= 0)
                return;

            paginaPreviewAtual--;

            preview.StartPage =
                paginaPreviewAtual;

            AtualizarPagina();
        }

        /// <summary>
        /// Raises zoom in steps of 0.1 up to a cap of 2.0, which is 200%, and refreshes the label.
        /// For example, going from 1.0 to 1.1 shows 110%.
        /// </summary>
        private void BtnZoomMais_Click(
                object sender,
                EventArgs e )
        {
            zoomAtual += 0.1f;

            if (zoomAtual > 2f)
                zoomAtual = 2f;

            preview.Zoom =
                zoomAtual;

            AtualizarZoom();
        }

        /// <summary>
        /// Lowers zoom in steps of 0.1 with a floor of 0.4. Once the floor is reached, further
        /// clicks leave it at 0.4.
        /// </summary>
        private void BtnZoomMenos_Click(
                object sender,
                EventArgs e )
        {
            zoomAtual -= 0.1f;

            if (zoomAtual < 0.4f)
                zoomAtual = 0.4f;

            preview.Zoom =
                zoomAtual;

            AtualizarZoom();
        }

        /// <summary>
        /// The label is one-based, while paginaPreviewAtual is zero-based.
        /// </summary>
        private void AtualizarPagina()
        {
            lblPagina.Text =
                "Página: " +
                (paginaPreviewAtual + 1)
                    .ToString();
        }

        /// <summary>
        /// The int cast truncates the percentage instead of rounding it.
        /// </summary>
        private void AtualizarZoom()
        {
            lblZoom.Text =
                "Zoom: " +
                ((int)(zoomAtual * 100))
                    .ToString() +
                "%";
        }

        /// <summary>
        /// Disposes the components container when it exists, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Loads the window icon from the form's resources and sets defaults. MontarTela later
        /// replaces some of them (title and background) and keeps others, such as the icon.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources =
                new ComponentResourceManager( typeof( FrmPreviewFatura ) );

            SuspendLayout();

            AutoScaleDimensions = new SizeF( 6F, 13F );
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb( 240, 254, 253 );
            ClientSize = new Size( 800, 450 );
            Icon = (Icon)resources.GetObject( "$this.Icon" );
            Name = "FrmPreviewFatura";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmPreviewFatura";

            ResumeLayout( false );
        }
    }
}
