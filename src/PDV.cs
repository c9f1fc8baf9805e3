/*
 * Holds the state and event handlers of a point-of-sale window. It keeps configuration flags,
 * mostly strings and booleans, next to helper objects for sales, cashback, fiscal documents and
 * printing, and the device handles for a POS printer, a scale and NFe emission. The constructor
 * receives the printer and scale from its caller; the scale handle and its started flag live in
 * EstadoBalancaPDV, so every instance of this form shares them. The shown handlers swallow the
 * Enter character, refresh the clock text box every tick, and make the product box blink by
 * switching its background colour on each timer tick.
 */
using System;
using System.Runtime.InteropServices;
using System.Timers;
using ACBrLib.PosPrinter;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ACBrLib.BAL;

using Microsoft.Win32;
using System.Windows.Forms.DataVisualization.Charting;
using Principal.Classes;
using Principal.Aplicacoes;
using System.Drawing.Printing;
using MetroFramework.Components;
using ACBrLib.NFe;
using System.Globalization;
using Unimake.Business.DFe.Xml.NFe;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Utility;
using Unimake.Business.DFe.Xml.NFCe;


namespace Principal
{
    public partial class PDV : Form
    {

        /// <summary>
        /// These helpers are built by field initializers, so each form instance gets its own set,
        /// and they already exist before the constructor body runs.
        /// </summary>
        Principal.Classes.ConexaoNova connNova = new Classes.ConexaoNova();
        Principal.Classes.BuscaProdutoCadastro buscaProd = new Classes.BuscaProdutoCadastro();
        Principal.Classes.ImpressaoACBR acbr = new Classes.ImpressaoACBR();
        Principal.Classes.BuscaCampoTabela campo = new Classes.BuscaCampoTabela();
        Principal.Classes.BuscaParametroDinamico parametrodinamico = new Principal.Classes.BuscaParametroDinamico();
        Principal.Classes.Cashback cash = new Classes.Cashback();


        int codigoVendedor = 0;
        /// <summary>
        /// Payments for the current form are collected in this one list; it starts empty for each
        /// new form instance.
        /// </summary>
        List<PagamentoPDV> listaPagamento = new List<PagamentoPDV>();
        bool produtoGeladoF1 = false;
        bool clienteAtalho = false;
        string descontoCashBack = "";
        /// <summary>
        /// Created once per form, so every use of doc through this instance works on the same
        /// object.
        /// </summary>
        Principal.Classes.DocumentosEletronicos doc = new Classes.DocumentosEletronicos();
        string codigoVendasIntegracaoC = "";
        bool utilizalogoempresa = false;
        string utilizagaveta = "";
        string gavetaDIN = "";
        string gavetaCHV = "";
        string gavetaCHP = "";
        string gavetaCRC = "";
        string gavetaCRD = "";
        string gavetaPIX = "";
        string pdValorAlertaCaixa = "";
        string tipomensagemgelado = "";
        Principal.Classes.Vendas vendas = new Principal.Classes.Vendas();
        Principal.Classes.Vasilhame vasilhame = new Principal.Classes.Vasilhame();
        BuscaParametros parametro = new BuscaParametros();
        int novocodigocomanda = 0;
        string emiteNFCECartao = "";
        string emiteNFCEPIX = "";
        string emiteNFCECrediario = "";



        /// <summary>
        /// Has no initializer, so it stays null until something assigns it; code that uses it must
        /// run after that assignment.
        /// </summary>
        private ACBrNFe ACBrNFe;
        /// <summary>
        /// Invariant culture formats and parses numbers with a dot as the decimal separator,
        /// whatever the Windows regional settings say (a pt-BR machine would otherwise use a
        /// comma).
        /// </summary>
        CultureInfo CI = CultureInfo.InvariantCulture;
        string promocao = "N";
        string impressaonfce = "";
        int codigoincentivoaplicado = 0;
        bool utilizaincentivocliente = false;
        /// <summary>
        /// Starts at 1, while itenrodape below starts at 0; both are form fields, so they keep
        /// their values between calls on the same instance.
        /// </summary>
        int iten = 1;
        int itenrodape = 0;
        string obrigatorio_sat = "";
        string pdBloqueiaVendaRetiradaObrigatoria = "";
        string fantasiaemitente = "";
        string cnpjemitentenfce = "";
        string telefoneemitente = "";
        string estoquenegativo = "";
        string pedirclientepdv = "N";
        string obrigatorioNFCE = "";
        bool utilizaprecovistaprazo = false;
        string fechavendaconsumer = "N";
        string controlavendacpf = "";
        int codigovenda = 0;
        string baixacartaoautomatico = "N";
        bool emitesat = false;
        bool emitenfce = false;
        string pedirsenhaabrirgaveta = "";
        /// <summary>
        /// Public, so code outside the form can read or change it; it starts at 1, like nfce below.
        /// </summary>
        public int sat = 1;
        int indicadorDelivery = 1;

        int nfce = 1;
        string inserepixmovimentacaobancaria = "";
        string utilizacashback = "";
        string pdModeloBuscaProduto = "";
        string pdModoEtiquetaBalanca = "";
        string impressaocentralizador = "";
        string pdControleTicket = "";
        string utilizacontrolevasilhame = "";
        string pdImprimeDuasViasCrediario = "";
        string pdGravaLogCancelamentoItem = "";


        /// <summary>
        /// Both INI paths are built from Environment.CurrentDirectory, not from the executable's
        /// folder, so the files are looked up in whatever working directory the process has when
        /// the form is created.
        /// </summary>
        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + @"\Parametros.ini");
        IniFile iniCentralizador = new IniFile(Environment.CurrentDirectory.ToString() + @"\Centralizador.ini");
        Principal.Classes.VerificaComponentes componentes = new Classes.VerificaComponentes();
        string pdUtilizaBalancaPDV = "";

        /// <summary>
        /// Reads and writes go straight to EstadoBalancaPDV rather than to a field on this form, so
        /// a value set here is seen by every other PDV instance, and one set elsewhere is seen
        /// here.
        /// </summary>
        private bool balancaPDVIniciada
        {
            get => EstadoBalancaPDV.Iniciada;
            set => EstadoBalancaPDV.Iniciada = value;
        }
        /// <summary>
        /// Like balancaPDVIniciada, this forwards to EstadoBalancaPDV, so the scale object is
        /// shared. Assigning it replaces the shared instance for all users.
        /// </summary>
        private ACBrBAL bal
        {
            get => EstadoBalancaPDV.Instancia;
            set => EstadoBalancaPDV.Instancia = value;
        }
        /// <summary>
        /// Copies the shared synchronization object once at construction. Locking on it means forms
        /// and other code that lock the same object cannot use the scale at the same time.
        /// </summary>
        private readonly object _balancaLock = EstadoBalancaPDV.Sincronizacao;
        bool abriuCaixaAgora = false;
        string documentointegracao = "";
        string pdBaixaChequeVistaAutomatico = "";
        string pdPerguntaImpressaoPDV = "";
        string pdUtilizaVendedorPDV = "";

        /// <summary>
        /// Binds to the native export ComandoTX in MP2032.dll. The command string is marshalled as
        /// an ANSI null-terminated string and its length as an unsigned 32-bit integer. The DLL is
        /// loaded only on the first call, so a missing DLL shows up as an exception at that call,
        /// not when the form is created.
        /// </summary>
        [DllImport("MP2032.dll", CharSet = CharSet.Ansi)]
        public static extern int ComandoTX(
        [In, MarshalAs(UnmanagedType.LPStr)] string comando,
        [In, MarshalAs(UnmanagedType.U4)] int tComando
        );
        /// <summary>
        /// Defaults to 4 and applies until something assigns another value.
        /// </summary>
        int pdQuantidadeDigitoCodigoProdutoBalanca = 4;

        string cnpjEmpresa = "";
        string pdUtilizaCaixaCego = "";
        string pdNumeroTermilanTEF = "";
        string pdIPTEF = "";
        string pdEmpresaTEF = "";
        string pdImprimeExtratoClienteVendaCrediario = "";

        string pdDivergenciaPermitidaConferenciaPesoPDV = "";
        string pdUtilizaConferenciaPesoPDV = "";

        /// <summary>
        /// Not created here; the constructor stores the printer object it is given, so the caller
        /// owns its setup.
        /// </summary>
        ACBrPosPrinter posPrinter;
        private int largura;
        private int altura;
        private Font fonte;
        private SolidBrush cor;
        private decimal quantidade;
        private decimal valorvenda;
        private decimal desconto;
        private string utilizaobservacao;


        private string emitesatpix;
        private string emitesatcartao;
        private string CodigoCaixa;
        private decimal verificaprecovenda;
        /// <summary>
        /// These counters and the SizeF properties below hold layout state for drawing printed
        /// pages. As fields they keep their values from one page or print job to the next unless
        /// they are reset.
        /// </summary>
        int y = 50;
        int num_frase = 1;
        int pagina = 0;
        int paginas_criadas = 0;
        SizeF dimensaoItenNr { get; set; }
        SizeF dimensaoProduto { get; set; }
        SizeF dimensaoCodigo { get; set; }
        SizeF dimensaoValorUnit { get; set; }
        SizeF dimensaoQtde { get; set; }
        SizeF dimensaoOBservacao { get; set; }
        SizeF dimensaoValorTotal { get; set; }
        SizeF dimensaoOperador { get; set; }
        string pdPayGoPontoCaptura = "";
        string pdPayGoAmbiente = "";
        string pdPayGoCnpjInstalacao = "";
        /// <summary>
        /// Declared without a value, as are timerPiscaIntegracao and timerIntegracao, so each is
        /// null until assigned; timerPiscar below is created right away instead.
        /// </summary>
        private System.Windows.Forms.Timer timerRelogio;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler can change controls
        /// directly without Invoke.
        /// </summary>
        System.Windows.Forms.Timer timerPiscar = new System.Windows.Forms.Timer(); // Timer para controlar o piscar
        /// <summary>
        /// Starts false, so the first TimerPiscar_Tick paints the product box white and only the
        /// second paints it light blue.
        /// </summary>
        private bool alternarCor = false;
        bool alertaIntegracao = false;
        /// <summary>
        /// Starts at 2 and applies until something assigns another value.
        /// </summary>
        int qtdVendasEspera = 2;
        System.Windows.Forms.Timer timerPiscaIntegracao;
        System.Windows.Forms.Timer timerIntegracao;
        bool estadoPisca = false;        
        string pdVendaEspera = "";
        string pdImprimeFichaProduto = "";
        string pdSolicitaCPFNFCE = "";
        string pdCalculaDescontoAutomatico = "";
        string pdTipoLeituraEtiquetaBalanca = "";
        /// <summary>
        /// Public and false by default, so other code can read whether the weight was validated or
        /// reset it.
        /// </summary>
        public bool validouPeso = false;
        /// <summary>
        /// The M suffix makes these decimal literals, so money values avoid binary floating-point
        /// rounding.
        /// </summary>
        decimal pdConversorCashBack = 0.00M;
        string pdReproduzSomPDV = "";
        string pdImprimeViaEstabelecimentoTEF = "";
        string pdQuandoSolicitarCPF = "";
        decimal percentualdescontovendas = 0.00M;
        /// <summary>
        /// Fixed RGB pairs, dark (21, 100, 148) and light (104, 156, 185), kept as fields so the
        /// same colours can be reused.
        /// </summary>
        Color corEscuraSelecionada = Color.FromArgb(21, 100, 148);
        Color corClaraSelecionada = Color.FromArgb(104, 156, 185);

        /// <summary>
        /// Follows the Windows Forms designer layout; the controls declared from here on are
        /// created and wired up in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripDinheiro;
        private System.Windows.Forms.ToolStripMenuItem toolStripChequeVista;
        private System.Windows.Forms.ToolStripMenuItem toolStripChequePrazo;
        private System.Windows.Forms.ToolStripMenuItem toolStripCartao;
        private System.Windows.Forms.ToolStripMenuItem toolStripCrediario;
        private System.Windows.Forms.ToolStripMenuItem cancelaItenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelaVendaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem consultarVendasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem caixaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fecharCaixaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem acréscimoNoCaixaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem retiradaDoCaixaToolStripMenuItem;
        private System.Drawing.Printing.PrintDocument ImpressaoVendaVista;
        private System.Windows.Forms.PrintPreviewDialog previaImpressao;
        private System.Drawing.Printing.PrintDocument ImpressaoChequeVista;
        private System.Drawing.Printing.PrintDocument ImpressaoChequePrazo;
        private System.Drawing.Printing.PrintDocument ImpressaoCartao;
        private System.Drawing.Printing.PrintDocument ImpressaoCrediario;
        private System.Windows.Forms.ToolStripMenuItem descontoNaVendaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuEmiteNFCe;
        private System.Windows.Forms.ToolStripMenuItem toolStripPIX;
        private System.Windows.Forms.ToolStripMenuItem trocaDeProdutosToolStripMenuItem;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txbCodClienteInicioVendas;
        private System.Windows.Forms.TextBox txbNomeClienteInivioVendas;
        private System.Windows.Forms.Panel panelCliente;
        private System.Windows.Forms.Button btnAplicarCashback;
        private System.Windows.Forms.Label lblDescricaoItens;
        private System.Windows.Forms.TextBox lblQuantidade;
        private System.Windows.Forms.TextBox txbValorTotalVenda;
        private System.Windows.Forms.TextBox lblSubTotal;
        private System.Windows.Forms.TextBox lblDesconto;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private txtQtd txbQuantidade;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox txbProduto;
        private System.Windows.Forms.TextBox lblTrocoFinal;
        private System.Windows.Forms.ToolStripMenuItem toolConsultaPreco;
        private System.Windows.Forms.Panel panelConsultaPreco;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ToolStripMenuItem abrirGavetaToolStripMenuItem;
        private System.Windows.Forms.TextBox txbPrecoPraticado;
        private System.Windows.Forms.ToolStripMenuItem alterarTabelaDePreçoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem comandaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem consultaComandasPendentesToolStripMenuItem;
        private txtData txbDataAtual;
        private System.Windows.Forms.Label label43;
        private MetroFramework.Controls.MetroGrid dgvProdutoaa;
        private System.Windows.Forms.Panel panelLogoMilafen;
        private System.Windows.Forms.TextBox txbAcrescimo;
        private System.Windows.Forms.Label lblPedidoIntegracao;
        private System.Windows.Forms.TextBox txbPedidoIntegracao;
        private MetroFramework.Controls.MetroButton btnMinimizar;
        private MetroFramework.Controls.MetroButton btnFechar;
        private MetroFramework.Controls.MetroButton btnMaximizar;
        private System.Windows.Forms.ToolStripMenuItem opçõesToolStripMenuItem;
        private System.Windows.Forms.PictureBox picPIX;
        private System.Windows.Forms.ToolStripMenuItem ticketToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem baixaReceberToolStripMenuItem;
        private System.Windows.Forms.PictureBox picRetirada;
        private System.Windows.Forms.ToolStripMenuItem transferênciaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem produtoGeladoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aFVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vendasPendentesToolStripMenuItem;
        private System.Windows.Forms.Label lblAFV;
        private System.Windows.Forms.TextBox txbNumeroAFV;
        private System.Windows.Forms.ToolStripMenuItem deliveryToolStripMenuItem;
        private System.Windows.Forms.Label lblDelivery;
        private System.Windows.Forms.ToolStripMenuItem ticketToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aplicarDescontoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cadastroDeClienteToolStripMenuItem;
        private PanelPersonalizado panelPersonalizado7;
        private PanelPersonalizado panelPersonalizado8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private PanelPersonalizado panelSubtotal;
        private PanelPersonalizado panelPersonalizado16;
        private System.Windows.Forms.Label label10;
        private PanelPersonalizado panelAcrescimo;
        private PanelPersonalizado panelPersonalizado20;
        private System.Windows.Forms.Label label12;
        private PanelPersonalizado panelDesconto;
        private PanelPersonalizado panelPersonalizado18;
        private System.Windows.Forms.Label label11;
        private PanelPersonalizado panelTotalVenda;
        private PanelPersonalizado panelPersonalizado21;
        private System.Windows.Forms.Label label13;
        private PanelPersonalizado panelTroco;
        private PanelPersonalizado panelPersonalizado22;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripMenuItem funçõesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tEFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configuraçãoTSLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuTEFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vendasEmEsperaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aplicarCashBackToolStripMenuItem;
        private System.Windows.Forms.Panel panelImagemProduto;
        private System.Windows.Forms.Button btnIntegracao;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label2;
        private PanelPersonalizado panelPersonalizado1;
        private System.Windows.Forms.Label lblSAT;
        private PanelPersonalizado panelPersonalizado2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Iten1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cod1;
        private System.Windows.Forms.DataGridViewTextBoxColumn prod;
        private System.Windows.Forms.DataGridViewTextBoxColumn UNcd;
        private System.Windows.Forms.DataGridViewTextBoxColumn PraUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qtdds;
        private System.Windows.Forms.DataGridViewTextBoxColumn Totalc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cs;
        private System.Windows.Forms.DataGridViewTextBoxColumn proma;
        private System.Windows.Forms.DataGridViewTextBoxColumn Com;
        private System.Windows.Forms.DataGridViewTextBoxColumn En;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodVa;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bonifi;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescontoPDVA;
        private PanelPersonalizado panelPrecoPraticado;
        private System.Windows.Forms.TextBox txbVenda;
        private System.Windows.Forms.TextBox txbTerminal;
        private System.Windows.Forms.TextBox txbOperador;
        private System.Windows.Forms.Panel panelProcessando;
        private System.Windows.Forms.Label lblProcessando;
        private System.Windows.Forms.Panel panelImgLoading;
        private System.Windows.Forms.Button btnVendaEspera;
        private System.Windows.Forms.CheckBox chkContigencia;
        private System.Windows.Forms.ToolStripMenuItem corClaraPDVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem corEscuraPDVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem corPadrãoPDVToolStripMenuItem;
        private System.Windows.Forms.TextBox txbRelogio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem configuraTEFPayGoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem produtosSemCódigoDeBarrasToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel10;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolDinheiro;
        private System.Windows.Forms.ToolStripStatusLabel toolChequeVista;
        private System.Windows.Forms.ToolStripStatusLabel toolChequePrazo;
        private System.Windows.Forms.ToolStripStatusLabel toolCartao;
        private System.Windows.Forms.ToolStripStatusLabel toolCrediario;
        private System.Windows.Forms.ToolStripStatusLabel toolPIX;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel8;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel9;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolInserirClienteCPF;
        private System.Windows.Forms.ToolStripMenuItem acrescmioNaVendaToolStripMenuItem;
        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.ToolStripMenuItem toolStripInserirClientePeloNome;

        /// <summary>
        /// Builds the window from the cash-register flag, the POS printer, the scale object and
        /// whether the scale was already started. Because bal and balancaPDVIniciada forward to
        /// EstadoBalancaPDV, creating any PDV overwrites the shared scale state with these
        /// arguments.
        /// </summary>
        public PDV(bool abriuCaixaAgora, ACBrPosPrinter posPrinter,ACBrLib.BAL.ACBrBAL bal,bool balancaPDVIniciada)
        {
            // Must run first so every designer control exists before anything below, or a Resize
            // event, can touch them.
            InitializeComponent();
            this.abriuCaixaAgora = abriuCaixaAgora;
            // Subscribed after InitializeComponent, so size changes made while the designer code
            // runs do not reach Form_Resize; only later resizes do.
            Resize += new EventHandler(Form_Resize);
            this.posPrinter = posPrinter;
            // Setting these through the properties stores them in shared state, not just on this
            // instance.
            this.bal = bal;
            this.balancaPDVIniciada = balancaPDVIniciada;
        }


        /// <summary>
        /// Marks a typed carriage return as handled so the default handling of the Enter character
        /// does not run, such as the beep a single-line TextBox gives; every other key passes
        /// through untouched.
        /// </summary>
        private void PDV_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Called on every clock timer tick; the text shown is only as precise as the interval, so
        /// an interval over one second would make the seconds jump.
        /// </summary>
        private void TimerRelogio_Tick(object sender, System.EventArgs e)
        {
            // HH gives a 24-hour clock with two-digit fields, so 2:05:09 PM shows as 14:05:09.
            txbRelogio.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>
        /// Each tick paints one of two colours and flips the flag, so one full blink takes two
        /// timer intervals; stopping the timer leaves the box in whichever colour it painted last.
        /// </summary>
        private void TimerPiscar_Tick(object sender, EventArgs e)
        {
            // The true branch paints a pale blue (230, 240, 255), the false branch plain white;
            // the flag decides which colour is painted now, not which was painted before.
            if (alternarCor)
                txbProduto.BackColor = Color.FromArgb(230, 240, 255); 
            else
                txbProduto.BackColor = Color.White;

            // Flipping after painting makes the next tick paint the other colour: false gives
            // white, then true gives blue, then white again.
            alternarCor = !alternarCor; 
        }
    }
}
