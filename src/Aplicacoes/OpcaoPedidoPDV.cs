/*
 * Windows Forms screen that takes one delivery order through its life inside the point of sale: it
 * either loads an order already stored in VendaIntegracaoC/VendaIntegracaoD, or builds a new one
 * item by item, and then moves it through status codes P, A, S, F and then I, R or CAN. The status
 * and the owning terminal, read from the database into fields, drive which buttons are enabled and
 * are checked again by every UPDATE, so two terminals cannot move the same order at once.
 * Finalising runs in a fixed order: a payment dialog, creation of the PDV sale (VendaC/VendaD),
 * one transaction that writes receivables, cash entries, stock and the final status, an optional
 * cloud status push in the background, and then drawer opening, receipt printing or NFC-e
 * emission. Grid rows are both what the user sees and the source of the items written at
 * finalisation.
 */
using ACBrLib.PosPrinter;
using Principal.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class OpcaoPedidoPDV : Form
    {
        /// <summary>
        /// Identity of the order: plataforma plus codigoPedido form the key used in every
        /// VendaIntegracaoC/VendaIntegracaoD query, and terminal is this machine's name, compared
        /// with the order's TerminalDelivery to decide ownership.
        /// </summary>
        private readonly string plataforma;
        private readonly string codigoPedido;
        private readonly string terminal;
        /// <summary>
        /// Printer and fiscal-document handles come from the caller; the two short constructors
        /// pass null, so drawer opening, printing and NFC-e printing then receive whatever the
        /// caller supplied.
        /// </summary>
        private readonly ACBrPosPrinter posPrinter;
        private readonly ACBrLib.NFe.ACBrNFe ACBrNFe;

        /// <summary>
        /// conn is used with using blocks (one connection per operation); connAntiga is only used
        /// in OpcaoPedidoPDV_Load to read the company's fiscal flags.
        /// </summary>
        private readonly Principal.Classes.ConexaoNova conn = new Principal.Classes.ConexaoNova();
        private readonly Principal.Classes.Vendas vendas = new Principal.Classes.Vendas();
        private Conexao connAntiga = new Conexao();

        /// <summary>
        /// Cached copy of the VendaIntegracaoC header. buscaCabecalho overwrites these fields on
        /// every reload, and prepararTelaNovoPedido/solicitarDadosNovoPedido fill them for a new
        /// order before the header row exists.
        /// </summary>
        private string situacaoAtual = "";
        private string terminalPedido = "";
        private string codigoIntegracaoC = "";
        private string numeroVenda = "";
        private string cliente = "";
        private string documentoCliente = "";
        private string telefoneCliente = "";
        /// <summary>
        /// Defaults used when a new order has no registered customer or seller;
        /// prepararVendaPdvParaPagamento and the payment code fall back to "1" and "0" again if the
        /// values become blank.
        /// </summary>
        private string codCliente = "1";
        private string codVendedor = "0";
        private string tipoEntrega = "";
        private string enderecoCompleto = "";
        private string complemento = "";
        private string bairro = "";
        private string cidade = "";
        private string cep = "";
        private string estado = "";
        private string referencia = "";
        private string observacao = "";
        private string cnpjEmpresa = "";
        /// <summary>
        /// Chooses how a chilled ("gelado") surcharge is confirmed: T opens the ProdutoGelado
        /// dialog, S asks yes/no, F1 uses the flag set by the F1 key. It is read from a dynamic
        /// parameter in Load and upper-cased there.
        /// </summary>
        private string tipoMensagemGelado = "T";

        /// <summary>
        /// codEmp is the company of the order (from the header, or parametros.CodEmpresa for a new
        /// order) and is used for prices, stock, cash register and tickets; codigoVendaC is the
        /// linked VendaC code, 0 until a sale exists.
        /// </summary>
        private int codEmp;
        private int codigoVendaC;
        /// <summary>
        /// Toggle state for the NFCe menu item; it starts at 1, so the first click sets lblSAT to
        /// "NFCE" and the next click clears it.
        /// </summary>
        private int nfce = 1;
        /// <summary>
        /// Totals as stored in the header; totalPedido is what the payment dialog charges and what
        /// validarTotalPagamentos compares the payments against.
        /// </summary>
        private decimal subtotalPedido;
        private decimal entregaPedido;
        private decimal totalPedido;
        /// <summary>
        /// Re-entrancy guard for finalisation: while true, further payment buttons or F-keys return
        /// at once, so a second key press cannot open a second payment dialog.
        /// </summary>
        private bool finalizando;
        /// <summary>
        /// True only for the constructor that creates a new order; it enables the product search,
        /// the '*' quantity shortcut and the F1 chilled shortcut.
        /// </summary>
        private readonly bool novoPedido;
        /// <summary>
        /// Set after the first item commits and the header row exists; until then configuraAcoes
        /// keeps the status buttons disabled and the Cancel button closes without asking for a
        /// password.
        /// </summary>
        private bool cabecalhoNovoPedidoCriado;
        /// <summary>
        /// One-shot flag set by F1 in ProcessCmdKey; aplicarPrecoProdutoGelado consumes it for the
        /// next item and always clears it afterwards.
        /// </summary>
        private bool produtoGeladoF1;

        /// <summary>
        /// Parameter readers and two INI files located in the current working directory; the INI
        /// values are only read when the centraliser parameter is "S".
        /// </summary>
        private Principal.Classes.BuscaParametroDinamico parametrodinamico = new Principal.Classes.BuscaParametroDinamico();
        private Principal.Classes.BuscaParametrosEmpresa parametroempresa = new Principal.Classes.BuscaParametrosEmpresa();
        private IniFile iniCentralizador = new IniFile(Environment.CurrentDirectory.ToString() + "\\Centralizador.ini");
        private IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + "\\Parametros.ini");

        /// <summary>
        /// Company parameters loaded in Load, each compared with literal codes such as "S", "N" or
        /// "NU" later on; an empty value behaves as "not S".
        /// </summary>
        private string pdPerguntaImpressaoPDV = "";
        private string pdImprimeDuasViasCrediario = "";
        private string pdImprimeExtratoClienteVendaCrediario = "";
        private string obrigatorioNFCE = "";
        private string impressaocentralizador = "";
        private string pdSolicitaCPFNFCE = "";
        private string impressaonfce = "";

        /// <summary>
        /// Drawer settings per payment type, read from the centraliser INI; they stay empty when
        /// the centraliser is off, so DeveAbrirGaveta then returns false for every type.
        /// </summary>
        private string utilizagaveta = "";
        private string gavetaDIN = "";
        private string gavetaCHV = "";
        private string gavetaCHP = "";
        private string gavetaCRC = "";
        private string gavetaCRD = "";
        private string gavetaPIX = "";
        private string emiteNFCEPIX = "";
        private string emiteNFCECartao = "";
        private string pedirsenhaabrirgaveta = "";

        private Principal.Classes.ImpressaoACBR acbr = new Principal.Classes.ImpressaoACBR();
        /// <summary>
        /// True when the Empresa row has EmiteNFCE = "S"; the card and PIX NFC-e parameters only
        /// take effect when this is also true.
        /// </summary>
        private bool emitenfce = false;
        /// <summary>
        /// Payment types whose drawer should open; filled by imprimirVendaFinal and handed to
        /// AbrirGavetasDepoisCommit, which opens once per distinct type.
        /// </summary>
        private System.Collections.Generic.List<string> gavetasParaAbrir = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Results read by the caller after the form closes: VendaFinalizada becomes true only
        /// after the payment transaction commits, and CodigoVendaPDV exposes the linked VendaC code
        /// (0 when none).
        /// </summary>
        public bool ImportarNoPDV { get; private set; }
        public bool VendaFinalizada { get; private set; }
        public int CodigoVendaPDV { get { return codigoVendaC; } }

        /// <summary>
        /// Opens an existing order without printer or fiscal handles.
        /// </summary>
        public OpcaoPedidoPDV(string plataforma, string codigoPedido, string terminal)
            : this(plataforma, codigoPedido, terminal, null, null, false)
        {
        }

        /// <summary>
        /// Opens an existing order identified by platform and ID, with the printer and NFC-e
        /// handles used at finalisation.
        /// </summary>
        public OpcaoPedidoPDV(string plataforma, string codigoPedido, string terminal, ACBrPosPrinter posPrinter, ACBrLib.NFe.ACBrNFe ACBrNFe)
            : this(plataforma, codigoPedido, terminal, posPrinter, ACBrNFe, false)
        {
        }

        /// <summary>
        /// Starts a new counter order: the platform is "PDV" and the ID is "PDV" followed by the
        /// current time down to milliseconds, e.g. "PDV20240105143012345", which is also used as
        /// NumeroVenda.
        /// </summary>
        public OpcaoPedidoPDV(string terminal, ACBrPosPrinter posPrinter, ACBrLib.NFe.ACBrNFe ACBrNFe)
            : this("PDV", "PDV" + DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture), terminal, posPrinter, ACBrNFe, true)
        {
        }

        /// <summary>
        /// Shared constructor. Components must exist before the fields and handlers below refer to
        /// them, so InitializeComponent runs first.
        /// </summary>
        private OpcaoPedidoPDV(string plataforma, string codigoPedido, string terminal, ACBrPosPrinter posPrinter, ACBrLib.NFe.ACBrNFe ACBrNFe, bool novoPedido)
        {
            InitializeComponent();

            this.plataforma = plataforma;
            this.codigoPedido = codigoPedido;
            // A blank terminal is replaced by the machine name, so terminal is never empty; an
            // order with an empty TerminalDelivery therefore never counts as owned by this
            // terminal.
            this.terminal = string.IsNullOrWhiteSpace(terminal) ? Environment.MachineName : terminal.Trim();
            this.posPrinter = posPrinter;
            this.novoPedido = novoPedido;
            this.ImportarNoPDV = false;
            this.VendaFinalizada = false;
            this.KeyPreview = true;
            this.ACBrNFe = ACBrNFe;
            // The product box handlers are attached here rather than in the designer; both return
            // immediately unless novoPedido is true.
            txbProduto.KeyDown += txbProduto_KeyDown;
            txbProduto.KeyPress += txbProduto_KeyPress;
            configurarVisual();
        }

        /// <summary>
        /// Reads company flags and parameters, then either opens the new-order dialog or loads the
        /// stored order, and finally enables buttons from the resulting status. configuraAcoes must
        /// run last because it depends on situacaoAtual and terminalPedido set by the branches
        /// above.
        /// </summary>
        private void OpcaoPedidoPDV_Load(object sender, EventArgs e)
        {
            // lblSAT.Text doubles as the switch for fiscal emission: imprimirVendaFinal emits an
            // NFC-e only when it reads exactly "NFCE", so it is cleared here and set again below
            // when NFC-e is mandatory.
            lblSAT.Text = "";
            tipoMensagemGelado = parametrodinamico.buscaParametroDinamico("TIPO_MENSAGEM_PRODUTO_GELADO", parametros.CodEmpresa, "PDV", "TIPO DE MENSAGEM APRESENTADA NO PDV QUANDO PRODUTO E GELADO. T=TELA, S=SIM OU NAO, F1=TECLA F1. PADRAO: T", "T").Trim().ToUpperInvariant();
            connAntiga.desconectar();
            string sSql = "SELECT isnull(EmiteSAT,0) as EmiteSAT, isnull(EmiteNFCE,0) as EmiteNFCE from Empresa where codigo = @Codigo";
            SqlCommand cmd = new SqlCommand(sSql, connAntiga.conectar());
            cmd.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa);
            connAntiga.conectar();
            SqlDataReader dtrEmp = cmd.ExecuteReader();
            if (dtrEmp.HasRows)
            {
                dtrEmp.Read();
                // EmiteNFCE is compared with "S"; any other value, including the isnull default,
                // disables the manual NFCe menu item and the card/PIX automatic emission.
                if (dtrEmp["EmiteNFCE"].ToString() == "S")
                {
                    menuEmiteNFCe.Enabled = true;
                    this.emitenfce = true;
                }
                else
                {
                    menuEmiteNFCe.Enabled = false;
                    this.emitenfce = false;
                }
            }
            connAntiga.desconectar();
            impressaonfce = parametroempresa.buscaParamentrosEmpresaString("ImpressaoNFCE", parametros.CodEmpresa);
            pedirsenhaabrirgaveta = parametrodinamico.buscaParametroDinamico("PEDIR_SENHA_ABRIR_GAVETA", parametros.CodEmpresa, "PDV", "SOLITAR USUÁRIO E SENHA PARA ABERTURA DE GAVETA (ATRAVÉSE DO COMANDO) NO PDV. S=SIM N=NÃO PADRÃO=N", "N");
            impressaocentralizador = parametrodinamico.buscaParametroDinamico("UTILIZA_IMPRESSAO_CENTRALIZADOR", parametros.CodEmpresa, "PDV", "UTILIZA IMPRESSÃO E ABERTURA DE GAVETA PELO ARQUIVO CENTRALIZADOR. S = SIM, N = NÃO. PADRÃO = N", "N");
            emiteNFCEPIX = parametrodinamico.buscaParametroDinamico("EMITIR_NFCE_VENDA_PIX", parametros.CodEmpresa, "VENDA", "IMPRIMIR NFCE SEMPRE QUE O FECHAMENTO DA VENDA FOR PIX. VERIFICAR PD EMITIR_SAT_VENDA_PIX (NÃO PODE ESTAR MARCOS OS DOIS) S = SIM, N = NÃO. PADRÃO = N", "N");
            emiteNFCECartao = parametrodinamico.buscaParametroDinamico("EMITIR_NFCE_VENDA_CARTAO", parametros.CodEmpresa, "VENDA", "IMPRIMIR NFCE SEMPRE QUE O FECHAMENTO DA VENDA FOR CARTÃO. VERIFICAR PD EMITIR_SAT_VENDA_CARTAO (NÃO PODE ESTAR MARCOS OS DOIS) S = SIM, N = NÃO. PADRÃO = N", "N");
            obrigatorioNFCE = parametrodinamico.buscaParametroDinamico("VENDA_NFCE_OBRIGATORIO", parametros.CodEmpresa, "PDV", "EMITIR NFCE OBRIGATÓRIAMENTE EM TODAS AS VENDAS EMITIDAS NO PDV (OPÇÃO NFCE FICA MARCADA SEMPRE) S=SIM, N=NÃO, PADRÃO=N", "N");
            pdSolicitaCPFNFCE = parametrodinamico.buscaParametroDinamico("SOLICITA_CPF_CLIENTE_NFCE", parametros.CodEmpresa, "PDV", "SOLICITA O CPF DO CLIENTE PARA INCLUIR NA NOTA FISCAL DO CONSUMIDOR NFCE. S=SIM N=NÃO, PADRÃO:S", "S");
            // Mandatory NFC-e turns the fiscal switch on from the start, so every finalised sale
            // goes to the NFC-e branch unless the menu item toggles it off.
            if (obrigatorioNFCE == "S")
            {
                lblSAT.Text = "NFCE";
            }
            pdPerguntaImpressaoPDV = parametrodinamico.buscaParametroDinamico("PERGUNTA_IMPRESSAO_PDV", parametros.CodEmpresa, "PDV", "APARECE A APLICAÇÃO PERGUNTANDO SE DESEJA IMPRIMIR O CUPOM NO FINAL DA VENDA DO PDV. S = SIM, N = NÃO APARECER MAIS IMPRIMIR, NU - NUNCA IMPRIMIR. PADRÃO = S", "S");
            pdImprimeDuasViasCrediario = parametrodinamico.buscaParametroDinamico("IMPRIME_DUAS_VIAS_VENDA_CREDIARIO", parametros.CodEmpresa, "PDV", "IMPRIME DUAS VIAS QUANDO A VENDA FOR REALIZADA EM CREDIÁRIO. S = SIM, N = NÃO. PADRÃO = N", "N");
            pdImprimeExtratoClienteVendaCrediario = parametrodinamico.buscaParametroDinamico("IMPRIME_EXTRATO_CLIENTE_VENDA_CREDIARIO", parametros.CodEmpresa, "PDV", "IMPRIME O EXTRATO DO CLIENTE COM VALORES EM ABERTO NO FINAL DA VENDA CREDIÁRIO. S=SIM N=NÃO, PADRÃO:N", "N");

            // Drawer settings are only loaded when printing goes through the centraliser;
            // otherwise they remain empty strings and no drawer opens after payment.
            if (impressaocentralizador == "S")
            {
                utilizagaveta = iniCentralizador.IniReadValue("PDV", "UTILIZAGAVETA");
                gavetaDIN = iniCentralizador.IniReadValue("PDV", "GAVETADIN");
                gavetaCHV = iniCentralizador.IniReadValue("PDV", "GAVETACHV");
                gavetaCHP = iniCentralizador.IniReadValue("PDV", "GAVETACHP");
                gavetaCRC = iniCentralizador.IniReadValue("PDV", "GAVETACRC");
                gavetaCRD = iniCentralizador.IniReadValue("PDV", "GAVETACRD");
                gavetaPIX = iniCentralizador.IniReadValue("PDV", "GAVETAPIX");
            }

            if (novoPedido)
            {
                prepararTelaNovoPedido();
            }
            else
            {
                // Existing orders cannot receive new items, so the search panel is hidden before
                // the header and items are loaded.
                panelBuscaProduto.Visible = false;
                buscaCabecalho();
                buscaProdutos();
            }

            configuraAcoes();
        }

        /// <summary>
        /// Prepares the screen for a new order without writing to the database; the header row is
        /// only inserted with the first item, so an abandoned order leaves nothing behind.
        /// </summary>
        private void prepararTelaNovoPedido()
        {
            codEmp = parametros.CodEmpresa;
            codCliente = "1";
            codVendedor = "0";
            cliente = "CONSUMIDOR";
            tipoEntrega = "E";
            situacaoAtual = "A";
            terminalPedido = terminal;
            numeroVenda = codigoPedido;
            // The CNPJ is fetched now because garantirCabecalhoNovoPedido stores it in the header
            // and the cloud sync needs it.
            cnpjEmpresa = buscarCnpjEmpresa();

            if (!solicitarDadosNovoPedido())
            {
                // Closing is deferred with BeginInvoke because this runs inside the Load event,
                // where the form is not yet fully shown.
                BeginInvoke((Action)Close);
                return;
            }

            panelBuscaProduto.Visible = true;
            panelBuscaProduto.BringToFront();
            // The quantity box stays disabled; it is changed only by the '*' shortcut or by a
            // scale label, and reset to "1,000" after each item.
            txbQuantidade.Enabled = false;
            txbQuantidade.Text = "1,000";
            // Address, reference and observation become editable for a new order; their current
            // text is written to the header on every item insert.
            txbEndereco.ReadOnly = false;
            txbReferencia.ReadOnly = false;
            txbObservacao.ReadOnly = false;

            lblPedido.Text = "Novo pedido delivery";
            lblCliente.Text = cliente;
            lblTelefone.Text = "Telefone: -";
            lblDocumento.Text = "Documento: -";
            lblData.Text = "Data: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm");
            lblSituacao.Text = descricaoSituacao(situacaoAtual);
            lblTerminal.Text = "Terminal: " + terminal;
            lblTipoEntrega.Text = descricaoTipoEntrega(tipoEntrega);
            atualizarTotaisTela();

            // Focus is also deferred, because setting it during Load would be lost when the form
            // is shown.
            BeginInvoke((Action)(() => txbProduto.Focus()));
        }

        /// <summary>
        /// Shows a modal dialog built in code and returns true only when "Criar pedido" is pressed.
        /// On success it fills cliente, telefoneCliente, tipoEntrega, entregaPedido, the address
        /// and an observation that carries the requested payment, and copies them into the screen's
        /// text boxes. All controls are disposed when the using blocks end.
        /// </summary>
        private bool solicitarDadosNovoPedido()
        {
            using (Form form = new Form())
            using (TableLayoutPanel layout = new TableLayoutPanel())
            using (TextBox txbClienteForm = new TextBox())
            using (TextBox txbTelefone = new TextBox())
            using (ComboBox cmbTipo = new ComboBox())
            using (NumericUpDown numEntrega = new NumericUpDown())
            using (ComboBox cmbPagamento = new ComboBox())
            using (NumericUpDown numTrocoPara = new NumericUpDown())
            using (TextBox txbEnderecoForm = new TextBox())
            using (TextBox txbReferenciaForm = new TextBox())
            using (TextBox txbObservacaoForm = new TextBox())
            using (Button btnConfirmar = new Button())
            using (Button btnCancelarNovo = new Button())
            {
                form.Text = "Dados do novo pedido";
                form.StartPosition = FormStartPosition.CenterParent;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ClientSize = new Size(640, 600);
                form.Font = new Font("Segoe UI", 10F);
                form.KeyPreview = true;
                form.BackColor = Color.FromArgb(238, 243, 246);
                var header = new Panel { Dock = DockStyle.Top, Height = 82, BackColor = Color.FromArgb(18, 92, 130), Padding = new Padding(24, 14, 24, 10) };
                var titulo = new Label { AutoSize = true, Text = "NOVO PEDIDO DELIVERY", Font = new Font("Segoe UI Semibold", 17F, FontStyle.Bold), ForeColor = Color.White, Location = new Point(22, 12) };
                var subtitulo = new Label { AutoSize = true, Text = "Informe os dados combinados com o cliente", Font = new Font("Segoe UI", 9.5F), ForeColor = Color.FromArgb(205, 229, 241), Location = new Point(24, 49) };
                header.Controls.Add(titulo);
                header.Controls.Add(subtitulo);
                layout.Dock = DockStyle.None;
                layout.Location = new Point(0, 82);
                // The table sits below the 82-pixel header and is anchored on all sides instead of
                // docked, so it resizes with the dialog without overlapping the header.
                layout.Size = new Size(form.ClientSize.Width, form.ClientSize.Height - 82);
                layout.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                layout.BackColor = Color.White;
                layout.Padding = new Padding(26, 20, 26, 18);
                layout.Margin = new Padding(18);
                layout.ColumnCount = 2;
                layout.RowCount = 11;
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                txbClienteForm.Text = "CONSUMIDOR";
                txbClienteForm.Dock = DockStyle.Fill;
                txbClienteForm.TabIndex = 0;
                txbClienteForm.CharacterCasing = CharacterCasing.Upper;
                estilizarCampoNovoPedido(txbClienteForm);
                txbTelefone.Dock = DockStyle.Fill;
                txbTelefone.TabIndex = 1;
                txbTelefone.CharacterCasing = CharacterCasing.Upper;
                estilizarCampoNovoPedido(txbTelefone);
                cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbTipo.Items.AddRange(new object[] { "ENTREGA", "RETIRADA" });
                cmbTipo.SelectedIndex = 0;
                cmbTipo.Dock = DockStyle.Left;
                cmbTipo.Width = 180;
                cmbTipo.TabIndex = 2;
                estilizarCampoNovoPedido(cmbTipo);
                numEntrega.DecimalPlaces = 2;
                numEntrega.Maximum = 99999;
                numEntrega.ThousandsSeparator = true;
                numEntrega.Dock = DockStyle.Left;
                numEntrega.Width = 140;
                numEntrega.TabIndex = 3;
                estilizarCampoNovoPedido(numEntrega);
                // Default delivery fee from a dynamic parameter; converterDecimal returns 0 for
                // unparseable text, and the value is clamped into the control's range, e.g.
                // "120000" becomes 99999 and "-3" becomes 0, because assigning an out-of-range
                // Value to a NumericUpDown throws.
                string taxaEntregaPadrao = parametrodinamico.buscaParametroDinamico("TAXA_ENTREGA_CONSUMER_DELIVERY", parametros.CodEmpresa, "CONSUMER", "VALOR DA TAXA DE ENTREGA PADRAO PARA DELIVERY. EXEMPLO: 5 PADRAO: 0", "0");
                decimal valorTaxaEntregaPadrao = converterDecimal(taxaEntregaPadrao);
                valorTaxaEntregaPadrao = Math.Max(numEntrega.Minimum, Math.Min(numEntrega.Maximum, valorTaxaEntregaPadrao));
                numEntrega.Value = valorTaxaEntregaPadrao;
                // Choosing RETIRADA (index 1) disables the fee and sets it to 0; switching back to
                // ENTREGA restores the parameter default, discarding any fee typed before.
                cmbTipo.SelectedIndexChanged += (sender, e) =>
                {
                    bool entrega = cmbTipo.SelectedIndex == 0;
                    numEntrega.Enabled = entrega;
                    numEntrega.Value = entrega ? valorTaxaEntregaPadrao : 0;
                };
                cmbPagamento.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbPagamento.Items.AddRange(new object[] { "DINHEIRO", "PIX", "CARTAO" });
                cmbPagamento.SelectedIndex = 0;
                cmbPagamento.Dock = DockStyle.Left;
                cmbPagamento.Width = 180;
                cmbPagamento.TabIndex = 4;
                estilizarCampoNovoPedido(cmbPagamento);
                numTrocoPara.DecimalPlaces = 2;
                numTrocoPara.Maximum = 999999;
                numTrocoPara.ThousandsSeparator = true;
                numTrocoPara.Dock = DockStyle.Left;
                numTrocoPara.Width = 140;
                numTrocoPara.TabIndex = 5;
                estilizarCampoNovoPedido(numTrocoPara);
                // Change ("troco para") only makes sense for cash; choosing PIX or CARTAO disables
                // the box and zeroes it, so it is never appended to the observation for those.
                cmbPagamento.SelectedIndexChanged += (sender, e) =>
                {
                    bool dinheiro = cmbPagamento.SelectedIndex == 0;
                    numTrocoPara.Enabled = dinheiro;
                    if (!dinheiro)
                        numTrocoPara.Value = 0;
                };
                txbEnderecoForm.Multiline = true;
                txbEnderecoForm.ScrollBars = ScrollBars.Vertical;
                txbEnderecoForm.Dock = DockStyle.Fill;
                txbEnderecoForm.TabIndex = 6;
                txbEnderecoForm.CharacterCasing = CharacterCasing.Upper;
                estilizarCampoNovoPedido(txbEnderecoForm);
                txbReferenciaForm.Dock = DockStyle.Fill;
                txbReferenciaForm.TabIndex = 7;
                txbReferenciaForm.CharacterCasing = CharacterCasing.Upper;
                estilizarCampoNovoPedido(txbReferenciaForm);
                txbObservacaoForm.Multiline = true;
                txbObservacaoForm.ScrollBars = ScrollBars.Vertical;
                txbObservacaoForm.Dock = DockStyle.Fill;
                txbObservacaoForm.TabIndex = 8;
                txbObservacaoForm.CharacterCasing = CharacterCasing.Upper;
                estilizarCampoNovoPedido(txbObservacaoForm);
                btnConfirmar.Text = "Criar pedido";
                btnConfirmar.DialogResult = DialogResult.OK;
                btnConfirmar.Dock = DockStyle.Right;
                btnConfirmar.Width = 130;
                btnConfirmar.TabIndex = 9;
                btnConfirmar.Height = 38;
                btnConfirmar.FlatStyle = FlatStyle.Flat;
                btnConfirmar.FlatAppearance.BorderSize = 0;
                btnConfirmar.BackColor = Color.FromArgb(36, 145, 86);
                btnConfirmar.ForeColor = Color.White;
                btnConfirmar.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
                btnConfirmar.Cursor = Cursors.Hand;
                btnCancelarNovo.Text = "Cancelar";
                btnCancelarNovo.DialogResult = DialogResult.Cancel;
                btnCancelarNovo.Dock = DockStyle.Left;
                btnCancelarNovo.Width = 110;
                btnCancelarNovo.TabIndex = 10;
                btnCancelarNovo.Height = 38;
                btnCancelarNovo.FlatStyle = FlatStyle.Flat;
                btnCancelarNovo.FlatAppearance.BorderColor = Color.FromArgb(194, 204, 211);
                btnCancelarNovo.BackColor = Color.FromArgb(241, 244, 246);
                btnCancelarNovo.ForeColor = Color.FromArgb(52, 64, 75);
                btnCancelarNovo.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
                btnCancelarNovo.Cursor = Cursors.Hand;

                // Each call appends one absolute-height row style, so the calls must stay in the
                // same order as their row indexes for the heights to match the rows.
                adicionarCampoNovoPedido(layout, "Cliente", txbClienteForm, 0, 34F);
                adicionarCampoNovoPedido(layout, "Telefone", txbTelefone, 1, 34F);
                adicionarCampoNovoPedido(layout, "Tipo", cmbTipo, 2, 34F);
                adicionarCampoNovoPedido(layout, "Taxa entrega", numEntrega, 3, 34F);
                adicionarCampoNovoPedido(layout, "Pagamento", cmbPagamento, 4, 34F);
                adicionarCampoNovoPedido(layout, "Troco para", numTrocoPara, 5, 34F);
                adicionarCampoNovoPedido(layout, "Endereco", txbEnderecoForm, 6, 76F);
                adicionarCampoNovoPedido(layout, "Referencia", txbReferenciaForm, 7, 34F);
                adicionarCampoNovoPedido(layout, "Observacao", txbObservacaoForm, 8, 76F);
                layout.Controls.Add(btnCancelarNovo, 0, 9);
                layout.Controls.Add(btnConfirmar, 1, 9);

                // Height for the button row, appended after the nine field rows.
                layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
                form.Controls.Add(layout);
                form.Controls.Add(header);
                // Esc maps to Cancel through CancelButton, which returns DialogResult.Cancel and
                // makes the method return false.
                form.CancelButton = btnCancelarNovo;
                // Enter acts as Tab inside the dialog, moving to the next control, except on the
                // two buttons where it presses them; suppressing the key stops a multiline box
                // from inserting a line break.
                form.KeyDown += (sender, e) =>
                {
                    if (e.KeyCode != Keys.Return)
                        return;
                    if (btnConfirmar.Focused)
                        btnConfirmar.PerformClick();
                    else if (btnCancelarNovo.Focused)
                        btnCancelarNovo.PerformClick();
                    else
                        form.SelectNextControl(form.ActiveControl, true, true, true, true);
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                };

                if (form.ShowDialog(this) != DialogResult.OK)
                    return false;

                // A blank name falls back to "CONSUMIDOR".
                cliente = string.IsNullOrWhiteSpace(txbClienteForm.Text) ? "CONSUMIDOR" : txbClienteForm.Text.Trim();
                telefoneCliente = txbTelefone.Text.Trim();
                tipoEntrega = cmbTipo.SelectedIndex == 0 ? "E" : "R";
                // A pick-up order gets no fee and the fixed address text "RETIRADA NO LOCAL",
                // whatever was typed in the address box.
                entregaPedido = tipoEntrega == "E" ? numEntrega.Value : 0;
                enderecoCompleto = tipoEntrega == "E" ? txbEnderecoForm.Text.Trim() : "RETIRADA NO LOCAL";
                referencia = txbReferenciaForm.Text.Trim();
                observacao = txbObservacaoForm.Text.Trim();
                // The chosen payment is not stored in its own column; it is appended to the
                // observation, e.g. "PAGAMENTO SOLICITADO: DINHEIRO | TROCO PARA: R$ 100,00", with
                // the amount formatted as N2 in the current culture.
                string pagamentoSolicitado = "PAGAMENTO SOLICITADO: " + cmbPagamento.Text;
                if (cmbPagamento.Text == "DINHEIRO" && numTrocoPara.Value > 0)
                    pagamentoSolicitado += " | TROCO PARA: R$ " + numTrocoPara.Value.ToString("N2");
                observacao = string.IsNullOrWhiteSpace(observacao) ? pagamentoSolicitado : observacao + Environment.NewLine + pagamentoSolicitado;
                txbEndereco.Text = enderecoCompleto;
                txbReferencia.Text = referencia;
                txbObservacao.Text = observacao;
                return true;
            }
        }

        /// <summary>
        /// Adds one label/control pair to the given row and appends a row style of the given
        /// height; the label goes in column 0 and the control in column 1.
        /// </summary>
        private void adicionarCampoNovoPedido(TableLayoutPanel layout, string titulo, Control controle, int linha, float altura)
        {
            var lbl = new Label { Text = titulo, AutoSize = true, Anchor = AnchorStyles.Left, ForeColor = Color.FromArgb(45, 64, 78), Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold), Margin = new Padding(0, 0, 12, 0) };
            controle.Margin = new Padding(0, 3, 0, 5);
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, altura));
            layout.Controls.Add(lbl, 0, linha);
            layout.Controls.Add(controle, 1, linha);
        }

        /// <summary>
        /// Common look for the dialog fields; the border setting depends on the concrete control
        /// type, and other control types only get font and colours.
        /// </summary>
        private void estilizarCampoNovoPedido(Control controle)
        {
            controle.Font = new Font("Segoe UI", 10.5F);
            controle.BackColor = Color.White;
            controle.ForeColor = Color.FromArgb(28, 43, 54);
            if (controle is TextBox txb)
                txb.BorderStyle = BorderStyle.FixedSingle;
            else if (controle is ComboBox cmb)
                cmb.FlatStyle = FlatStyle.Flat;
            else if (controle is NumericUpDown num)
                num.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Form-level KeyDown (KeyPreview is on): Esc closes, and payment F-keys are marked handled
        /// when executarAtalhoPagamento recognises them.
        /// </summary>
        private void OpcaoPedidoPDV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                return;
            }

            e.Handled = executarAtalhoPagamento(e.KeyCode);
        }

        /// <summary>
        /// Runs before the focused control sees the key, so Esc and F5–F10 work even while a text
        /// box has focus; returning true stops further processing of the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            if (executarAtalhoPagamento(keyData))
                return true;

            // F1 only arms the chilled flag when this is a new order and the parameter mode is F1;
            // the flag applies to the next product entered and focus goes back to the product box.
            if (novoPedido && keyData == Keys.F1 && tipoMensagemGelado == "F1")
            {
                produtoGeladoF1 = true;
                txbProduto.Focus();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Maps F5–F10 to the payment codes DIN, CHV, CHP, CRC, CRD and PIX used in ContaReceber
        /// and as CaixaD column names. It returns true for these keys even when finalisation is
        /// refused, so the key is consumed either way.
        /// </summary>
        private bool executarAtalhoPagamento(Keys tecla)
        {
            switch (tecla)
            {
                case Keys.F5:
                    finalizarComFormaPagamento("DIN");
                    return true;
                case Keys.F6:
                    finalizarComFormaPagamento("CHV");
                    return true;
                case Keys.F7:
                    finalizarComFormaPagamento("CHP");
                    return true;
                case Keys.F8:
                    finalizarComFormaPagamento("CRC");
                    return true;
                case Keys.F9:
                    finalizarComFormaPagamento("CRD");
                    return true;
                case Keys.F10:
                    finalizarComFormaPagamento("PIX");
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Approval moves P to A and claims the order for this terminal (assumirTerminal true);
        /// only a pending order may be claimed by any terminal.
        /// </summary>
        private void btnAprovar_Click(object sender, EventArgs e)
        {
            if (alteraSituacao("A", "P", true, "Pedido aprovado."))
            {
                Close();
            }
        }

        /// <summary>
        /// Rejection asks first with No as default; it moves P to R without claiming the terminal.
        /// </summary>
        private void btnReprovar_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Deseja realmente reprovar este pedido?", "Reprovar pedido", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes && alteraSituacao("R", "P", false, "Pedido reprovado."))
            {
                Close();
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            imprimirPedidoDelivery();
        }

        /// <summary>
        /// Separation moves A to S; the UPDATE also requires this terminal to own the order.
        /// </summary>
        private void btnSeparacao_Click(object sender, EventArgs e)
        {
            if (alteraSituacao("S", "A", false, "Pedido enviado para separacao."))
            {
                Close();
            }
        }

        /// <summary>
        /// Accepts either A or S as origin by passing the current status; the UPDATE still fails if
        /// the database no longer holds that status.
        /// </summary>
        private void btnPendenteFinalizacao_Click(object sender, EventArgs e)
        {
            if (alteraSituacao("F", situacaoAtual, false, "Pedido enviado para pendente finalizacao."))
            {
                Close();
            }
        }

        private void btnDinheiro_Click(object sender, EventArgs e)
        {
            finalizarComFormaPagamento("DIN");
        }

        private void btnChequeVista_Click(object sender, EventArgs e)
        {
            finalizarComFormaPagamento("CHV");
        }

        private void btnChequePrazo_Click(object sender, EventArgs e)
        {
            finalizarComFormaPagamento("CHP");
        }

        private void btnCartao_Click(object sender, EventArgs e)
        {
            finalizarComFormaPagamento("CRC");
        }

        private void btnCrediario_Click(object sender, EventArgs e)
        {
            finalizarComFormaPagamento("CRD");
        }

        private void btnPix_Click(object sender, EventArgs e)
        {
            finalizarComFormaPagamento("PIX");
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Loads the header row into the fields and labels. The isnull defaults in the query mean a
        /// missing status reads as "P" and a missing company falls back to the current one. When no
        /// row exists the user is warned and the form is closed.
        /// </summary>
        private void buscaCabecalho()
        {
            string sql = @"
select
    Codigo,
    Plataforma,
    ID,
    NumeroVenda,
    Data,
    Cliente,
    isnull(DocumentoCliente, '') as DocumentoCliente,
    isnull(TelefoneCliente, '') as TelefoneCliente,
    isnull(CodCliente, 1) as CodCliente,
    isnull(CodVendedor, 0) as CodVendedor,
    isnull(CodEmp, @CodEmpPadrao) as CodEmp,
    isnull(SubTotal, 0) as SubTotal,
    isnull(Entrega, 0) as Entrega,
    isnull(Total, 0) as Total,
    isnull(Situacao, 'P') as Situacao,
    isnull(TerminalDelivery, '') as TerminalDelivery,
    isnull(CodVendaC, 0) as CodVendaC,
    isnull(EnderecoEntrega, '') as EnderecoEntrega,
    isnull(ComplementoEntrega, '') as ComplementoEntrega,
    isnull(BairroEntrega, '') as BairroEntrega,
    isnull(CidadeEntrega, '') as CidadeEntrega,
    isnull(CEPEntrega, '') as CEPEntrega,
    isnull(EstadoEntrega, '') as EstadoEntrega,
    isnull(ReferenciaEntrega, '') as ReferenciaEntrega,
    isnull(CNPJ, '') as CNPJ,
    isnull(Tipo, '') as Tipo,
    isnull(Observacao, '') as Observacao
from VendaIntegracaoC
where Plataforma = @Plataforma
  and ID = @ID";

            using (SqlConnection cn = conn.Abrir())
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddWithValue("@Plataforma", plataforma);
                cmd.Parameters.AddWithValue("@ID", codigoPedido);
                cmd.Parameters.AddWithValue("@CodEmpPadrao", parametros.CodEmpresa);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (!dr.Read())
                    {
                        MessageBox.Show("Pedido nao encontrado.", "Delivery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Close();
                        return;
                    }

                    codigoIntegracaoC = dr["Codigo"].ToString();
                    numeroVenda = dr["NumeroVenda"].ToString();
                    cliente = dr["Cliente"].ToString();
                    documentoCliente = dr["DocumentoCliente"].ToString();
                    telefoneCliente = dr["TelefoneCliente"].ToString();
                    codCliente = dr["CodCliente"].ToString();
                    codVendedor = dr["CodVendedor"].ToString();
                    // valorInteiro/valorDecimal turn unexpected text into the fallback instead of
                    // throwing, e.g. a blank CodVendaC becomes 0, which means "no PDV sale linked
                    // yet".
                    codEmp = valorInteiro(dr["CodEmp"], parametros.CodEmpresa);
                    subtotalPedido = valorDecimal(dr["SubTotal"]);
                    entregaPedido = valorDecimal(dr["Entrega"]);
                    totalPedido = valorDecimal(dr["Total"]);
                    situacaoAtual = dr["Situacao"].ToString();
                    terminalPedido = dr["TerminalDelivery"].ToString();
                    codigoVendaC = valorInteiro(dr["CodVendaC"], 0);
                    enderecoCompleto = dr["EnderecoEntrega"].ToString();
                    complemento = dr["ComplementoEntrega"].ToString();
                    bairro = dr["BairroEntrega"].ToString();
                    cidade = dr["CidadeEntrega"].ToString();
                    cep = dr["CEPEntrega"].ToString();
                    estado = dr["EstadoEntrega"].ToString();
                    referencia = dr["ReferenciaEntrega"].ToString();
                    cnpjEmpresa = dr["CNPJ"].ToString();
                    tipoEntrega = dr["Tipo"].ToString();
                    observacao = dr["Observacao"].ToString();

                    // The title shows NumeroVenda, or the order ID when NumeroVenda is empty.
                    lblPedido.Text = "Pedido " + (numeroVenda == "" ? codigoPedido : numeroVenda);
                    lblCliente.Text = cliente;
                    lblTelefone.Text = "Telefone: " + textoOuTraco(telefoneCliente);
                    lblDocumento.Text = "Documento: " + textoOuTraco(documentoCliente);
                    lblData.Text = "Data: " + Convert.ToDateTime(dr["Data"]).ToString("dd/MM/yyyy HH:mm");
                    lblSituacao.Text = descricaoSituacao(situacaoAtual);
                    // An empty TerminalDelivery is shown as "Livre" (free), the state in which any
                    // terminal may approve the order.
                    lblTerminal.Text = "Terminal: " + (terminalPedido == "" ? "Livre" : terminalPedido);
                    lblTipoEntrega.Text = descricaoTipoEntrega(tipoEntrega);
                    lblSubtotalValor.Text = subtotalPedido.ToString("N2");
                    lblEntregaValor.Text = entregaPedido.ToString("N2");
                    lblTotalValor.Text = totalPedido.ToString("N2");

                    txbEndereco.Text = montaEndereco(enderecoCompleto, complemento, bairro, cidade, estado, cep);
                    txbReferencia.Text = referencia;
                    txbObservacao.Text = observacao;
                }
            }
        }

        /// <summary>
        /// Rebuilds the item grid from VendaIntegracaoD in insertion order (d.Codigo). Prices are
        /// formatted as text (N2, quantities N3) in the current culture and later parsed back by
        /// parseGridDecimal, so the grid holds only the decimals it shows, e.g. a unit price stored
        /// as 3.3333 is read back as 3.33. Cost comes from ProdutoPreco for the order's company and
        /// fills the hidden Custo column.
        /// </summary>
        private void buscaProdutos()
        {
            dgvProdutos.Rows.Clear();

            string sql = @"
select
    d.CodProduto,
    d.NomeProduto,
    isnull(d.PrecoUnitario, 0) as PrecoUnitario,
    isnull(d.Quantidade, 0) as Quantidade,
    isnull(d.PrecoTotal, 0) as PrecoTotal,
    isnull(p.Unidade, '') as Unidade,
    isnull(pp.PrecoCusto, 0) as Custo
from VendaIntegracaoD d
left join Produto p on p.Codigo = d.CodProduto
left join ProdutoPreco pp on pp.CodProduto = d.CodProduto and pp.CodEmp = @CodEmp
where d.Plataforma = @Plataforma
  and d.IDVendaIntegracaoC = @IDVendaIntegracaoC
order by d.Codigo";

            using (SqlConnection cn = conn.Abrir())
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddWithValue("@Plataforma", plataforma);
                cmd.Parameters.AddWithValue("@IDVendaIntegracaoC", codigoPedido);
                cmd.Parameters.AddWithValue("@CodEmp", codEmp);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        dgvProdutos.Rows.Add(
                            dr["CodProduto"].ToString(),
                            dr["NomeProduto"].ToString(),
                            dr["Unidade"].ToString(),
                            valorDecimal(dr["PrecoUnitario"]).ToString("N2"),
                            valorDecimal(dr["Quantidade"]).ToString("N3"),
                            valorDecimal(dr["PrecoTotal"]).ToString("N2"),
                            valorDecimal(dr["Custo"]).ToString("N2"));
                    }
                }
            }

            // Leaves no row selected after reload.
            dgvProdutos.ClearSelection();
        }

        /// <summary>
        /// Enter in the product box adds one item to a new order. It tries a scale label first,
        /// then a normal lookup, validates quantity and decimal rules, applies promotion and
        /// chilled surcharge, writes the item, then reloads header, grid and buttons from the
        /// database so the screen shows stored totals.
        /// </summary>
        private void txbProduto_KeyDown(object sender, KeyEventArgs e)
        {
            if (!novoPedido || e.KeyCode != Keys.Return)
                return;

            e.Handled = true;
            e.SuppressKeyPress = true;

            // Empty input does nothing, with the key already suppressed so no beep or newline
            // occurs.
            string pesquisa = (txbProduto.Text ?? "").Trim();
            if (pesquisa == "")
                return;

            try
            {
                ProdutoNovoPedido produto;
                decimal qtd;
                // For a scale label the quantity comes from the label itself; for other items it
                // is read from the quantity box.
                bool produtoBalanca = tentarLocalizarProdutoBalanca(pesquisa, out produto, out qtd);
                if (!produtoBalanca)
                {
                    produto = localizarProdutoNovoPedido(pesquisa);
                    // The quantity box always holds pt-BR text ("1,000"), whatever the machine culture.
                    decimal.TryParse(txbQuantidade.Text, NumberStyles.Number, new CultureInfo("pt-BR"), out qtd);
                }

                if (produto == null)
                {
                    MessageBox.Show("Produto nao encontrado ou inativo.", "Novo pedido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    selecionarCampoProduto();
                    return;
                }

                // Zero also covers a quantity box whose text could not be parsed.
                if (qtd <= 0)
                {
                    MessageBox.Show("Informe uma quantidade maior que zero.", "Novo pedido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txbQuantidade.Focus();
                    return;
                }

                // Fractional quantities are refused for products without PermiteDecimal, e.g.
                // 1,500 of an item sold by the unit; the box is reset so the next scan starts from
                // 1.
                if (!produto.PermiteDecimal && qtd != decimal.Truncate(qtd))
                {
                    MessageBox.Show("Este produto nao permite quantidade fracionada.", "Novo pedido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txbQuantidade.Text = "1,000";
                    txbQuantidade.Focus();
                    return;
                }

                // A failure while looking up the promotion price is treated as "no promotion" so
                // the item can still be added at the normal price.
                decimal precoPromocao;
                VerificaPrecoPromocaoProduto verificarPromocao;
                try
                {
                    verificarPromocao = new VerificaPrecoPromocaoProduto();
                    precoPromocao = verificarPromocao.buscaPrecoPromocao(produto.Codigo, codEmp);
                }
                catch
                {
                    precoPromocao = 0;
                }

                // Scale items keep their price because their query already chooses the promotional
                // price when it is active and that price was used to derive the weight.
                if (!produtoBalanca && precoPromocao > 0)
                    produto.PrecoVenda = precoPromocao;

                // The chilled surcharge is applied after the promotion, so it is added on top of
                // the promotional price.
                aplicarPrecoProdutoGelado(produto);
                incluirProdutoNovoPedido(produto, qtd);
                buscaCabecalho();
                buscaProdutos();
                configuraAcoes();
                selecionarCampoProduto();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nao foi possivel incluir o produto." + Environment.NewLine + Environment.NewLine + ex.Message, "Novo pedido", MessageBoxButtons.OK, MessageBoxIcon.Error);
                selecionarCampoProduto();
            }
        }

        /// <summary>
        /// Adds the chilled surcharge to the product's price when the product has one and the user
        /// confirms it, and prefixes the description with "[*] ". The value from buscaPrecoGelado
        /// is added, not multiplied, e.g. 4,50 + 0,50 = 5,00.
        /// </summary>
        private void aplicarPrecoProdutoGelado(ProdutoNovoPedido produto)
        {
            VerificaPrecoPromocaoProduto verificarPromocao = new VerificaPrecoPromocaoProduto();
            decimal multGelado = verificarPromocao.buscaPrecoGelado(produto.Codigo, codEmp);
            if (multGelado <= 0)
            {
                // Products without surcharge also clear the F1 flag, so an F1 press never carries
                // over to a later product.
                produtoGeladoF1 = false;
                return;
            }

            // The shared flag is cleared before asking, so in mode T only the ProdutoGelado dialog
            // can turn it on; it is cleared again at the end so no other screen sees a stale true.
            parametros.produtogelado = false;
            if (tipoMensagemGelado == "T")
            {
                using (ProdutoGelado form = new ProdutoGelado())
                {
                    form.ShowDialog(this);
                }
            }
            else if (tipoMensagemGelado == "S")
            {
                parametros.produtogelado = MessageBox.Show("Produto gelado?", "Gelado", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
            }
            else if (tipoMensagemGelado == "F1")
            {
                parametros.produtogelado = produtoGeladoF1;
            }

            if (parametros.produtogelado)
            {
                produto.PrecoVenda += multGelado;
                produto.Descricao = "[*] " + produto.Descricao;
            }

            produtoGeladoF1 = false;
            parametros.produtogelado = false;
        }

        /// <summary>
        /// Decodes a 13-digit label starting with '2' into a product and quantity; returns false
        /// for any other text so the normal lookup runs. Example with the default of 4 code digits:
        /// "2012300015504" gives code text "0123" (index 1–4) and value text "0001550" (index
        /// 5–11); the final character is not used. Configuration or label problems throw instead of
        /// returning false.
        /// </summary>
        private bool tentarLocalizarProdutoBalanca(string codigoEtiqueta, out ProdutoNovoPedido produto, out decimal quantidade)
        {
            produto = null;
            quantidade = 0;

            if (string.IsNullOrWhiteSpace(codigoEtiqueta) || codigoEtiqueta.Length != 13 || codigoEtiqueta[0] != '2' || !codigoEtiqueta.All(char.IsDigit))
                return false;

            // Number of code digits after the leading '2'; an unparseable parameter becomes 4.
            int digitosCodigoBalanca = valorInteiro(parametrodinamico.buscaParametroDinamico("QUANTIDADE_DIGITOS_CODIGO_PRODUTO_BALANCA", codEmp, "PDV", "QUANTIDADE DE DIGITOS PARA BUSCAR O CODIGO DO PRODUTO NA LEITURA DA ETIQUETA DA BALANCA, EX: 4 OU 5 PADRAO: 4", "4"), 4);
            int indiceCodigoBalanca = 1;
            int indiceValor = indiceCodigoBalanca + digitosCodigoBalanca;
            // Value length is what remains between the code and the final character: 13 − (1 + 4)
            // − 1 = 7 digits with 4 code digits, 6 digits with 5.
            int tamanhoValor = codigoEtiqueta.Length - indiceValor - 1;
            // Rejects settings that leave no room for the value, e.g. 11 code digits give a value
            // length of 0.
            if (digitosCodigoBalanca <= 0 || tamanhoValor <= 0 || indiceValor >= codigoEtiqueta.Length)
                throw new Exception("Configuracao da etiqueta de balanca invalida.");

            string textoCodigoBalanca = codigoEtiqueta.Substring(indiceCodigoBalanca, digitosCodigoBalanca);
            string textoValor = codigoEtiqueta.Substring(indiceValor, tamanhoValor);
            int codigoBalanca;
            long etiqueta;
            if (!int.TryParse(textoCodigoBalanca, out codigoBalanca) || !long.TryParse(textoValor, out etiqueta))
                throw new Exception("Etiqueta de balanca invalida.");

            // Only active scale products (ProdutoBal = 'S') priced for this company match the
            // code. The CASE returns PrecoPromocao only when today lies inside a real promotion
            // period (neither date the '19000101' placeholder) and the promotional price is
            // positive; otherwise the normal price.
            using (SqlConnection cn = conn.Abrir())
            using (SqlCommand cmd = new SqlCommand(@"
select top 1
    p.Codigo,
    p.Descricao,
    isnull(p.Unidade, '') as Unidade,
    isnull(p.PermiteDecimal, 'S') as PermiteDecimal,
    case
        when pp.DataInicioPromocao <= @DataAtual
         and pp.DataFimPromocao >= @DataAtual
         and pp.DataInicioPromocao <> '19000101'
         and pp.DataFimPromocao <> '19000101'
         and isnull(pp.PrecoPromocao, 0) > 0
        then pp.PrecoPromocao
        else pp.PrecoVenda
    end as PrecoVenda,
    isnull(pp.PrecoVenda, 0) as PrecoVendaOriginal,
    isnull(pp.PrecoCusto, 0) as PrecoCusto
from Produto p
inner join ProdutoPreco pp on pp.CodProduto = p.Codigo and pp.CodEmp = @CodEmp
where p.CodigoBalanca = @CodigoBalanca
  and p.Ativo = 'S'
  and p.ProdutoBal = 'S'", cn))
            {
                cmd.Parameters.Add("@CodigoBalanca", SqlDbType.Int).Value = codigoBalanca;
                cmd.Parameters.Add("@CodEmp", SqlDbType.Int).Value = codEmp;
                cmd.Parameters.Add("@DataAtual", SqlDbType.Date).Value = DateTime.Today;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (!dr.Read())
                        return false;

                    decimal precoVenda = valorDecimal(dr["PrecoVenda"]);
                    decimal precoOriginal = valorDecimal(dr["PrecoVendaOriginal"]);
                    // Both prices must be positive because either may become the divisor below.
                    if (precoVenda <= 0 || precoOriginal <= 0)
                        throw new Exception("O produto da balanca esta sem preco de venda.");

                    string tipoLeitura = parametrodinamico.buscaParametroDinamico("TIPO_LEITURA_ETIQUETA_BALANCA", codEmp, "PDV", "P=PRECO TOTAL, Q=QUANTIDADE. PADRAO: P", "P").Trim().ToUpperInvariant();
                    string modoPreco = parametrodinamico.buscaParametroDinamico("MODO_PRECO_ETIQUETA_BALANCA", codEmp, "PDV", "E=ETIQUETA, C=CADASTRO. PADRAO: E", "E").Trim().ToUpperInvariant();
                    // Mode Q reads the label as a quantity in thousandths, e.g. 1550 gives 1,550.
                    // Mode P reads it as a price in cents, e.g. 1550 gives 15,50; divided by a
                    // base price of 10,00 that gives a quantity of 1,5500, rounded to four places.
                    // Mode E divides by the price chosen above, which may be promotional; mode C
                    // uses the normal sale price.
                    if (tipoLeitura == "Q")
                        quantidade = etiqueta / 1000m;
                    else
                    {
                        decimal valorEtiqueta = etiqueta / 100m;
                        decimal precoBase = modoPreco == "E" ? precoVenda : precoOriginal;
                        quantidade = Math.Round(valorEtiqueta / precoBase, 4, MidpointRounding.AwayFromZero);
                    }

                    produto = new ProdutoNovoPedido
                    {
                        Codigo = Convert.ToInt32(dr["Codigo"]),
                        Descricao = dr["Descricao"].ToString(),
                        Unidade = dr["Unidade"].ToString(),
                        PermiteDecimal = true,
                        PrecoVenda = precoVenda,
                        PrecoCusto = valorDecimal(dr["PrecoCusto"])
                    };
                    // The derived quantity is shown in the quantity box so the operator sees it;
                    // the caller uses the out value, not the box.
                    txbQuantidade.Text = formatarQuantidadePdv(quantidade);
                    return true;
                }
            }
        }

        /// <summary>
        /// Typing '*' after a number sets the quantity for the next item: "3" then '*' gives 3,000
        /// and clears the product box. The '*' itself is never inserted; a zero or unparseable
        /// number beeps and changes nothing.
        /// </summary>
        private void txbProduto_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!novoPedido || e.KeyChar != '*')
                return;

            decimal quantidade = converterDecimal(txbProduto.Text);
            if (quantidade <= 0)
            {
                SystemSounds.Beep.Play();
                e.Handled = true;
                return;
            }

            txbQuantidade.Text = formatarQuantidadePdv(quantidade);
            txbProduto.Clear();
            e.Handled = true;
        }

        /// <summary>
        /// Finds the product for normal input and returns null when none is found or the lookup is
        /// cancelled. Digits-only text is looked up directly as an internal code or an EAN; any
        /// other text opens the BuscaProdutoPDV search dialog prefilled with the text.
        /// </summary>
        private ProdutoNovoPedido localizarProdutoNovoPedido(string pesquisa)
        {
            int codigoProduto = 0;
            bool somenteNumero = pesquisa.All(char.IsDigit);
            if (somenteNumero)
            {
                // Text too long for an int parses to 0, so such input can only match through the
                // EAN column.
                int.TryParse(pesquisa, out int numerico);
                using (SqlConnection cn = conn.Abrir())
                using (SqlCommand cmd = new SqlCommand(@"
select top 1 p.Codigo
from Produto p
inner join ProdutoPreco pp on pp.CodProduto = p.Codigo and pp.CodEmp = @CodEmp
left join EAN e on e.CodProduto = p.Codigo
where p.Ativo = 'S'
  and (p.Codigo = @Codigo or e.EAN = @Pesquisa)
order by case when e.EAN = @Pesquisa then 0 else 1 end", cn))
                {
                    cmd.Parameters.Add("@CodEmp", SqlDbType.Int).Value = codEmp;
                    cmd.Parameters.Add("@Codigo", SqlDbType.Int).Value = numerico;
                    cmd.Parameters.Add("@Pesquisa", SqlDbType.VarChar, 50).Value = pesquisa;
                    object retorno = cmd.ExecuteScalar();
                    if (retorno != null && retorno != DBNull.Value)
                        codigoProduto = Convert.ToInt32(retorno);
                }
            }
            else
            {
                // The search dialog returns its choice through parametros.codigo; resetting it
                // first makes a cancelled dialog yield 0 and therefore null.
                parametros.codigo = 0;
                parametros.produtopdv = pesquisa;
                using (BuscaProdutoPDV form = new BuscaProdutoPDV(codEmp))
                {
                    form.ShowDialog(this);
                }
                codigoProduto = parametros.codigo;
            }

            if (codigoProduto <= 0)
                return null;

            // Second lookup loads the full product; it also requires the product to be active and
            // priced for this company, so a code chosen in the dialog without price for codEmp
            // returns null. A missing PermiteDecimal reads as 'N', i.e. whole quantities only.
            using (SqlConnection cn = conn.Abrir())
            using (SqlCommand cmd = new SqlCommand(@"
select top 1
    p.Codigo,
    p.Descricao,
    isnull(p.Unidade, '') as Unidade,
    isnull(p.PermiteDecimal, 'N') as PermiteDecimal,
    isnull(pp.PrecoVenda, 0) as PrecoVenda,
    isnull(pp.PrecoCusto, 0) as PrecoCusto
from Produto p
inner join ProdutoPreco pp on pp.CodProduto = p.Codigo and pp.CodEmp = @CodEmp
where p.Codigo = @Codigo
  and p.Ativo = 'S'", cn))
            {
                cmd.Parameters.Add("@CodEmp", SqlDbType.Int).Value = codEmp;
                cmd.Parameters.Add("@Codigo", SqlDbType.Int).Value = codigoProduto;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (!dr.Read())
                        return null;

                    return new ProdutoNovoPedido
                    {
                        Codigo = Convert.ToInt32(dr["Codigo"]),
                        Descricao = dr["Descricao"].ToString(),
                        Unidade = dr["Unidade"].ToString(),
                        PermiteDecimal = dr["PermiteDecimal"].ToString().Equals("S", StringComparison.OrdinalIgnoreCase),
                        PrecoVenda = valorDecimal(dr["PrecoVenda"]),
                        PrecoCusto = valorDecimal(dr["PrecoCusto"])
                    };
                }
            }
        }

        /// <summary>
        /// Writes one item and recalculates the header totals in a single serializable transaction,
        /// creating the header first when it does not exist yet. Line total = price × quantity
        /// rounded to 2 places away from zero, e.g. 3,333 × 1,5 = 4,9995 becomes 5,00. Any failure
        /// rolls back and rethrows to the caller.
        /// </summary>
        private void incluirProdutoNovoPedido(ProdutoNovoPedido produto, decimal quantidade)
        {
            decimal precoTotal = Math.Round(produto.PrecoVenda * quantidade, 2, MidpointRounding.AwayFromZero);

            using (SqlConnection cn = conn.Abrir())
            using (SqlTransaction tr = cn.BeginTransaction(IsolationLevel.Serializable))
            {
                try
                {
                    // Must run before the item insert so the header exists inside the same
                    // transaction.
                    garantirCabecalhoNovoPedido(cn, tr);
                    using (SqlCommand cmd = new SqlCommand(@"
insert into VendaIntegracaoD
(
    Plataforma,
    IDVendaIntegracaoC,
    CodProduto,
    NomeProduto,
    PrecoUnitario,
    Quantidade,
    PrecoTotal
)
values
(
    @Plataforma,
    @IDVendaIntegracaoC,
    @CodProduto,
    @NomeProduto,
    @PrecoUnitario,
    @Quantidade,
    @PrecoTotal
)", cn, tr))
                    {
                        cmd.Parameters.Add("@Plataforma", SqlDbType.VarChar, 30).Value = plataforma;
                        cmd.Parameters.Add("@IDVendaIntegracaoC", SqlDbType.VarChar, 80).Value = codigoPedido;
                        cmd.Parameters.Add("@CodProduto", SqlDbType.Int).Value = produto.Codigo;
                        cmd.Parameters.Add("@NomeProduto", SqlDbType.VarChar, 250).Value = produto.Descricao;
                        // AddParam sets scale 4 for decimals; the explicit Precision/Scale after
                        // each call keep 4 for unit price and quantity and set 2 for the line
                        // total.
                        AddParam(cmd, "@PrecoUnitario", SqlDbType.Decimal, produto.PrecoVenda); cmd.Parameters["@PrecoUnitario"].Precision = 18; cmd.Parameters["@PrecoUnitario"].Scale = 4;
                        AddParam(cmd, "@Quantidade", SqlDbType.Decimal, quantidade); cmd.Parameters["@Quantidade"].Precision = 18; cmd.Parameters["@Quantidade"].Scale = 4;
                        AddParam(cmd, "@PrecoTotal", SqlDbType.Decimal, precoTotal); cmd.Parameters["@PrecoTotal"].Precision = 18; cmd.Parameters["@PrecoTotal"].Scale = 2;
                        cmd.ExecuteNonQuery();
                    }

                    // SubTotal is recomputed as the sum of all stored line totals rather than
                    // incremented, and Total adds the stored delivery fee, e.g. items 12,00 + 8,50
                    // with fee 5,00 give SubTotal 20,50 and Total 25,50. The editable address,
                    // reference and observation are saved again with every item.
                    using (SqlCommand cmd = new SqlCommand(@"
update c
set c.SubTotal = isnull(x.SubTotal, 0),
    c.Total = isnull(x.SubTotal, 0) + isnull(c.Entrega, 0),
    c.EnderecoEntrega = @Endereco,
    c.ReferenciaEntrega = @Referencia,
    c.Observacao = @Observacao
from VendaIntegracaoC c
outer apply
(
    select sum(isnull(d.PrecoTotal, 0)) as SubTotal
    from VendaIntegracaoD d
    where d.Plataforma = c.Plataforma
      and d.IDVendaIntegracaoC = c.ID
) x
where c.Plataforma = @Plataforma
  and c.ID = @ID", cn, tr))
                    {
                        cmd.Parameters.Add("@Endereco", SqlDbType.VarChar, 250).Value = txbEndereco.Text.Trim() ?? (object)DBNull.Value;
                        cmd.Parameters.Add("@Referencia", SqlDbType.VarChar, 200).Value = txbReferencia.Text.Trim() ?? (object)DBNull.Value;
                        cmd.Parameters.Add("@Observacao", SqlDbType.VarChar, 500).Value = txbObservacao.Text.Trim() ?? (object)DBNull.Value;
                        cmd.Parameters.Add("@Plataforma", SqlDbType.VarChar, 30).Value = plataforma;
                        cmd.Parameters.Add("@ID", SqlDbType.VarChar, 80).Value = codigoPedido;

                        cmd.ExecuteNonQuery();
                    }

                    tr.Commit();
                    // Set only after the commit succeeds; it enables the status buttons in
                    // configuraAcoes and makes Cancel require a password from then on.
                    cabecalhoNovoPedidoCriado = true;
                }
                catch
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Inserts the header of a new order only if no row with this platform and ID exists. The
        /// UPDLOCK/HOLDLOCK hint keeps the checked key locked until the caller's transaction ends,
        /// so a second insert for the same key cannot slip in between check and insert. The new
        /// header starts as approved ('A'), owned by this terminal, with SubTotal 0 and Total equal
        /// to the delivery fee.
        /// </summary>
        private void garantirCabecalhoNovoPedido(SqlConnection conexao, SqlTransaction transaction)
        {
            using (SqlCommand cmd = new SqlCommand(@"
if not exists
(
    select 1
    from VendaIntegracaoC with (updlock, holdlock)
    where Plataforma = @Plataforma and ID = @ID
)
begin
    insert into VendaIntegracaoC
    (
        Plataforma, ID, NumeroVenda, Data, SubTotal, Entrega, Total,
        Cliente, DocumentoCliente, TelefoneCliente, CodEmp, Situacao,
        EnderecoEntrega, ReferenciaEntrega, Tipo, Observacao, CodCliente,
        CodVendedor, TerminalDelivery, DataAprovacaoDelivery, CNPJ
    )
    values
    (
        @Plataforma, @ID, @NumeroVenda, getdate(), 0, @Entrega, @Entrega,
        @Cliente, @DocumentoCliente, @TelefoneCliente, @CodEmp, 'A',
        @EnderecoEntrega, @ReferenciaEntrega, @Tipo, @Observacao, @CodCliente,
        @CodVendedor, @Terminal, getdate(), @CNPJ
    )
end", conexao, transaction))
            {
                cmd.Parameters.Add("@Plataforma", SqlDbType.VarChar, 30).Value = plataforma;
                cmd.Parameters.Add("@ID", SqlDbType.VarChar, 80).Value = codigoPedido;
                cmd.Parameters.Add("@NumeroVenda", SqlDbType.VarChar, 80).Value = numeroVenda;
                cmd.Parameters.Add("@Cliente", SqlDbType.VarChar, 200).Value = cliente;
                cmd.Parameters.Add("@DocumentoCliente", SqlDbType.VarChar, 30).Value = documentoCliente;
                cmd.Parameters.Add("@TelefoneCliente", SqlDbType.VarChar, 30).Value = telefoneCliente;
                cmd.Parameters.Add("@CodEmp", SqlDbType.Int).Value = codEmp;
                AddParam(cmd, "@Entrega", SqlDbType.Decimal, entregaPedido); cmd.Parameters["@Entrega"].Precision = 18; cmd.Parameters["@Entrega"].Scale = 2;
                cmd.Parameters.Add("@EnderecoEntrega", SqlDbType.VarChar, 250).Value = txbEndereco.Text.Trim();
                cmd.Parameters.Add("@ReferenciaEntrega", SqlDbType.VarChar, 200).Value = txbReferencia.Text.Trim();
                cmd.Parameters.Add("@Tipo", SqlDbType.VarChar, 20).Value = tipoEntrega;
                cmd.Parameters.Add("@Observacao", SqlDbType.VarChar, 500).Value = txbObservacao.Text.Trim();
                cmd.Parameters.Add("@CodCliente", SqlDbType.VarChar, 20).Value = codCliente;
                cmd.Parameters.Add("@CodVendedor", SqlDbType.VarChar, 20).Value = codVendedor;
                cmd.Parameters.Add("@Terminal", SqlDbType.VarChar, 50).Value = terminal;
                // Only the digits of the CNPJ are stored, e.g. "12.345.678/0001-90" becomes
                // "12345678000190".
                cmd.Parameters.Add("@CNPJ", SqlDbType.VarChar, 20).Value = somenteNumeros(cnpjEmpresa);

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Resets the entry line after each attempt: empty product text, quantity back to 1,000,
        /// focus on the product box.
        /// </summary>
        private void selecionarCampoProduto()
        {
            txbProduto.Clear();
            txbQuantidade.Text = "1,000";
            txbProduto.Focus();
        }

        /// <summary>
        /// Shows the cached totals without reading the database; used for a new order before any
        /// item exists.
        /// </summary>
        private void atualizarTotaisTela()
        {
            lblSubtotalValor.Text = subtotalPedido.ToString("N2");
            lblEntregaValor.Text = entregaPedido.ToString("N2");
            lblTotalValor.Text = totalPedido.ToString("N2");
        }

        /// <summary>
        /// Moves the order from situacaoOrigem to novaSituacao with one conditional UPDATE and
        /// reports success. The WHERE clause requires the stored status to still equal the origin,
        /// and unless the origin is 'P' also requires this terminal to own the order; a change by
        /// another terminal therefore updates 0 rows and shows a warning instead. The local fields
        /// are updated only after a successful update.
        /// </summary>
        private bool alteraSituacao(string novaSituacao, string situacaoOrigem, bool assumirTerminal, string mensagem)
        {
            if (!podeAlterarPedido())
                return false;

            // The date columns are stamped only for the status entered: approval, separation or
            // sending to finalisation. AssumirTerminal = 1 writes this terminal into
            // TerminalDelivery, which is how a pending order gets an owner.
            string sql = @"
update VendaIntegracaoC
set Situacao = @NovaSituacao,
    TerminalDelivery = case when @AssumirTerminal = 1 then @Terminal else TerminalDelivery end,
    DataAprovacaoDelivery = case when @NovaSituacao = 'A' then getdate() else DataAprovacaoDelivery end,
    DataSeparacaoDelivery = case when @NovaSituacao = 'S' then getdate() else DataSeparacaoDelivery end,
    DataEnvioPDVDelivery = case when @NovaSituacao = 'F' then getdate() else DataEnvioPDVDelivery end
where Plataforma = @Plataforma
  and ID = @ID
  and isnull(Situacao, 'P') = @SituacaoOrigem
  and (@SituacaoOrigem = 'P' or isnull(TerminalDelivery, '') = @Terminal)";

            int alteradas;
            using (SqlConnection cn = conn.Abrir())
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddWithValue("@NovaSituacao", novaSituacao);
                cmd.Parameters.AddWithValue("@AssumirTerminal", assumirTerminal ? 1 : 0);
                cmd.Parameters.AddWithValue("@Terminal", terminal);
                cmd.Parameters.AddWithValue("@Plataforma", plataforma);
                cmd.Parameters.AddWithValue("@ID", codigoPedido);
                cmd.Parameters.AddWithValue("@SituacaoOrigem", situacaoOrigem);
                alteradas = cmd.ExecuteNonQuery();
            }

            if (alteradas <= 0)
            {
                MessageBox.Show("Pedido nao foi alterado. Ele pode ter sido movimentado por outro terminal.", "Controle de delivery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            situacaoAtual = novaSituacao;
            if (assumirTerminal)
                terminalPedido = terminal;

            // Orders created at the counter (platform "PDV") are not synchronised; for other
            // platforms the status is sent in the background after the local change already
            // succeeded.
            if (!plataforma.Equals("PDV", StringComparison.OrdinalIgnoreCase))
                sincronizarStatusPedidoNuvem(novaSituacao, codigoVendaC, "");

            MessageBox.Show(mensagem, "Controle de delivery", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// Runs the whole payment flow for one payment type. The order must be in 'F' and owned by
        /// this terminal. A cancelled payment dialog re-enables the buttons; any exception does the
        /// same and shows the message, so the user can retry. On success VendaFinalizada is set and
        /// the form closes.
        /// </summary>
        private void finalizarComFormaPagamento(string formaPagamento)
        {
            if (finalizando || !podeFinalizarPedido())
                return;

            try
            {
                finalizando = true;
                habilitaPagamentos(false);

                // The dialog receives the total as pt-BR text, e.g. 1234,5 becomes "1.234,50", and
                // reports back through finalizouPagamento and listaPagamento.
                FormaPagamentoPDV frmPagamento = new FormaPagamentoPDV(formaPagamento, formatarValorPdv(totalPedido), terminal, codEmp, parametros.usuario, "");
                frmPagamento.StartPosition = FormStartPosition.CenterScreen;
                frmPagamento.ShowDialog(this);

                if (!frmPagamento.finalizouPagamento)
                {
                    habilitaPagamentos(true);
                    finalizando = false;
                    return;
                }

                // The VendaC code is stored in the field immediately, so if the payment
                // transaction later fails, a retry reuses the sale already created instead of
                // creating a second one.
                int codigoVenda = codigoVendaC = prepararVendaPdvParaPagamento(formaPagamento);
                gravaVendaDeliveryPagamentos(codigoVenda, formaPagamento, frmPagamento.listaPagamento);
                if (!plataforma.Equals("PDV", StringComparison.OrdinalIgnoreCase))
                    sincronizarStatusPedidoNuvem("I", codigoVenda, formaPagamento);
                // Printing, drawer and NFC-e run only after the payment transaction committed; a
                // failure there is caught inside imprimirVendaFinal and does not undo the sale.
                imprimirVendaFinal(codigoVenda, frmPagamento.listaPagamento);

                VendaFinalizada = true;
                Close();
            }
            catch (Exception ex)
            {
                habilitaPagamentos(true);
                finalizando = false;
                MessageBox.Show("Nao foi possivel finalizar o delivery." + Environment.NewLine + Environment.NewLine + ex.Message, "Finalizacao do delivery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Creates the PDV sale (header and items) through the Vendas helper and links it to the
        /// order, or returns the existing code when one is already linked. These inserts are
        /// outside the payment transaction. Items are numbered 1, 2, 3… in grid order;
        /// atualizarItensVendaFinalizacao relies on the same numbering.
        /// </summary>
        private int prepararVendaPdvParaPagamento(string formaPagamento)
        {
            if (codigoVendaC > 0)
                return codigoVendaC;

            if (dgvProdutos.Rows.Count <= 0)
                throw new Exception("Pedido sem produtos.");

            string clienteVenda = string.IsNullOrWhiteSpace(codCliente) ? "1" : codCliente;
            string clienteNome = string.IsNullOrWhiteSpace(cliente) ? "CONSUMIDOR" : cliente;
            // insereVendaC returns the new sale code as text; anything that is not a positive
            // integer is treated as failure. Values are passed as pt-BR formatted strings, and the
            // sale starts with status "A".
            string retornoCabecalho = vendas.insereVendaC(
                clienteVenda,
                clienteNome,
                formaPagamento,
                formatarValorPdv(totalPedido),
                formatarValorPdv(subtotalPedido),
                "0",
                codEmp.ToString(),
                parametros.usuario,
                observacao,
                "0",
                "",
                "A",
                terminal,
                codigoIntegracaoC,
                codVendedor);

            int codigoVendaCriada;
            if (!int.TryParse(retornoCabecalho, out codigoVendaCriada) || codigoVendaCriada <= 0)
                throw new Exception("Nao foi possivel criar a venda no PDV.");

            int iten = 1;
            foreach (DataGridViewRow row in dgvProdutos.Rows)
            {
                string codProduto = Convert.ToString(row.Cells["CodProduto"].Value);
                string nomeProduto = Convert.ToString(row.Cells["NomeProduto"].Value);
                string un = Convert.ToString(row.Cells["Unidade"].Value);
                // Grid cells hold formatted text, so numbers are parsed back with parseGridDecimal
                // before being reformatted for the helper.
                decimal precoUnitario = parseGridDecimal(row.Cells["PrecoUnitario"].Value);
                decimal qtdProd = parseGridDecimal(row.Cells["Quantidade"].Value);
                decimal totalProd = parseGridDecimal(row.Cells["PrecoTotal"].Value);
                decimal custoProd = parseGridDecimal(row.Cells["Custo"].Value);

                bool insertItem = vendas.insereVendaD(
                    codigoVendaCriada.ToString(),
                    codProduto,
                    nomeProduto,
                    formatarQuantidadePdv(qtdProd),
                    formatarValorPdv(precoUnitario),
                    un,
                    iten.ToString(),
                    codEmp.ToString(),
                    formatarValorPdv(totalProd),
                    formatarValorPdv(custoProd),
                    "0",
                    "0",
                    "");

                if (!insertItem)
                    throw new Exception("Nao foi possivel inserir o item " + codProduto + " na venda.");

                iten++;
            }

            // Writes the new code into the order header; this runs on its own connection and only
            // changes a row that is still in 'F', owned by this terminal and not yet linked.
            vincularVendaPdv(codigoVendaCriada);
            return codigoVendaCriada;
        }

        /// <summary>
        /// Writes every financial and stock record of the sale in one transaction and commits only
        /// when all steps and the final checks pass; any exception rolls everything back and
        /// rethrows. Order of steps: refuse a second payment, update sale header and items, find
        /// the open cash register, then per payment a receivable, a cash entry, an optional change
        /// withdrawal and an optional ticket debit, then stock, order status 'I', sale status 'F'
        /// and the consistency checks.
        /// </summary>
        private void gravaVendaDeliveryPagamentos(int codigoVenda, string formaPagamento, System.Collections.Generic.List<PagamentoPDV> listaPagamento)
        {
            if (listaPagamento == null || listaPagamento.Count == 0)
                throw new Exception("Forma de pagamento nao retornou pagamentos para gravar.");

            // The total check runs before the connection opens, so a mismatch fails without
            // touching the database.
            validarTotalPagamentos(listaPagamento);

            using (SqlConnection cn = conn.Abrir())
            using (SqlTransaction tr = cn.BeginTransaction())
            {
                try
                {
                    // Any ContaReceber row for this sale means it was already paid, e.g. a second
                    // attempt after a commit; the attempt fails instead of doubling receivables.
                    if (vendaJaPossuiPagamento(cn, tr, codigoVenda))
                        throw new Exception("Esta venda ja possui pagamento gravado.");

                    atualizarCabecalhoVendaFinalizacao(cn, tr, codigoVenda, formaPagamento);
                    atualizarItensVendaFinalizacao(cn, tr, codigoVenda);

                    // The cash register is looked up inside the transaction; without an open
                    // register for this terminal and company nothing is written.
                    string codigoCaixa = buscarCaixaAberto(cn, tr);
                    if (string.IsNullOrWhiteSpace(codigoCaixa))
                        throw new Exception("Nao existe caixa aberto para este terminal.");

                    for (int i = 0; i < listaPagamento.Count; i++)
                    {
                        PagamentoPDV pagamento = listaPagamento[i];
                        string tipoPagamento = pagamento.tipoPagamento;
                        decimal valor = converterDecimal(pagamento.valorPago);
                        decimal troco = converterDecimalPagamento(pagamento.trocoPagamentoMaior);
                        DateTime vencimento = converterDataPagamento(pagamento.dataVencimento);
                        // The payment may name its own customer (e.g. crediário in someone else's
                        // name); otherwise the order's customer is used, and an unparseable code
                        // falls back to 1.
                        int codigoClientePagamento = valorInteiro(pagamento.codCliente, valorInteiro(codCliente, 1));
                        string nomeClientePagamento = string.IsNullOrWhiteSpace(pagamento.nomeCliente) ? cliente : pagamento.nomeCliente;

                        inserirContaReceberPagamento(cn, tr, codigoVenda, pagamento, tipoPagamento, vencimento, codigoClientePagamento, nomeClientePagamento, valor, troco);
                        inserirCaixaPagamento(cn, tr, codigoVenda, codigoCaixa, tipoPagamento, codigoClientePagamento, nomeClientePagamento, valor);
                        // Change is recorded as a separate cash withdrawal from the cash-money
                        // column, whatever type the payment was.
                        if (troco > 0)
                            inserirRetiradaTroco(cn, tr, codigoVenda, codigoCaixa, tipoPagamento, troco);

                        if (tipoPagamento == "TKT")
                            inserirTicketPagamento(cn, tr, codigoVenda, pagamento, valor);
                    }

                    inserirEstoqueVendaDelivery(cn, tr, codigoVenda);
                    confirmarFinalizacaoDelivery(cn, tr, codigoVenda, formaPagamento);
                    finalizarVendaPdv(cn, tr, codigoVenda);
                    validarFinanceiroVenda(cn, tr, codigoVenda);

                    tr.Commit();
                }
                catch
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Requires paid minus change to equal the order total after rounding both to cents.
        /// Example: total 87,50 paid with 100,00 and change 12,50 gives 87,50 and passes; paid
        /// 90,00 with no change fails with both values in the message.
        /// </summary>
        private void validarTotalPagamentos(System.Collections.Generic.List<PagamentoPDV> listaPagamento)
        {
            decimal totalPago = 0;
            decimal totalTroco = 0;
            foreach (PagamentoPDV pagamento in listaPagamento)
            {
                totalPago += converterDecimalPagamento(pagamento.valorPago);
                totalTroco += converterDecimalPagamento(pagamento.trocoPagamentoMaior);
            }

            decimal totalInformado = Math.Round(totalPago - totalTroco, 2, MidpointRounding.AwayFromZero);
            decimal totalEsperado = Math.Round(totalPedido, 2, MidpointRounding.AwayFromZero);
            if (totalInformado != totalEsperado)
                throw new Exception("Total dos pagamentos diferente do total da venda. Pago: " + totalInformado.ToString("N2") + " Venda: " + totalEsperado.ToString("N2"));
        }

        /// <summary>
        /// Counts receivables linked to the sale inside the same transaction.
        /// </summary>
        private bool vendaJaPossuiPagamento(SqlConnection conexao, SqlTransaction transaction, int codigoVenda)
        {
            using (SqlCommand cmd = new SqlCommand("select count(*) from ContaReceber where CodVendaC = @CodVendaC", conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@CodVendaC", codigoVenda);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Rewrites the sale header with the order's customer, totals and payment type, marks it as
        /// delivery, and sets status 'P'; exactly one row must change, otherwise the transaction is
        /// aborted.
        /// </summary>
        private void atualizarCabecalhoVendaFinalizacao(SqlConnection conexao, SqlTransaction transaction, int codigoVenda, string formaPagamento)
        {
            string sql = @"
update VendaC
set CodCliente = @CodCliente,
    NomeCliente = @NomeCliente,
    FormaPagamento = @FormaPagamento,
    TotalVenda = @TotalVenda,
    SubTotal = @SubTotal,
    Desconto = 0,
    Observacao = @Observacao,
    CodEmp = @CodEmp,
    Terminal = @Terminal,
    Usuario = @Usuario,
    Delivery = 'S',
    Status = 'P'
where Codigo = @Codigo";

            using (SqlCommand cmd = new SqlCommand(sql, conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@CodCliente", valorInteiro(codCliente, 1));
                cmd.Parameters.AddWithValue("@NomeCliente", string.IsNullOrWhiteSpace(cliente) ? "CONSUMIDOR" : cliente);
                cmd.Parameters.AddWithValue("@FormaPagamento", formaPagamento);
                cmd.Parameters.AddWithValue("@TotalVenda", totalPedido);
                cmd.Parameters.AddWithValue("@SubTotal", subtotalPedido);
                cmd.Parameters.AddWithValue("@Observacao", observacao ?? "");
                cmd.Parameters.AddWithValue("@CodEmp", codEmp);
                cmd.Parameters.AddWithValue("@Terminal", terminal);
                cmd.Parameters.AddWithValue("@Usuario", parametros.usuario);
                cmd.Parameters.AddWithValue("@Codigo", codigoVenda);

                if (cmd.ExecuteNonQuery() != 1)
                    throw new Exception("Nao foi possivel atualizar o cabecalho da venda.");
            }
        }

        /// <summary>
        /// Rewrites unit price, line total and seller for each sale item, matched by item number in
        /// grid order and company. The number of rows updated is not checked, unlike the header
        /// update.
        /// </summary>
        private void atualizarItensVendaFinalizacao(SqlConnection conexao, SqlTransaction transaction, int codigoVenda)
        {
            int iten = 1;
            foreach (DataGridViewRow row in dgvProdutos.Rows)
            {
                int codProduto = valorInteiro(row.Cells["CodProduto"].Value, 0);
                decimal precoUnitario = parseGridDecimal(row.Cells["PrecoUnitario"].Value);
                decimal totalProd = parseGridDecimal(row.Cells["PrecoTotal"].Value);
                if (codProduto <= 0)
                    throw new Exception("Produto invalido na linha " + iten.ToString() + ".");

                string sql = @"
update VendaD
set PrecoVenda = @PrecoVenda,
    PrecoTotal = @PrecoTotal,
    CodVendedor = @CodVendedor
where CodigoVendaC = @CodigoVendaC
  and Iten = @Iten
  and CodEmp = @CodEmp";

                using (SqlCommand cmd = new SqlCommand(sql, conexao, transaction))
                {
                    cmd.Parameters.AddWithValue("@PrecoVenda", precoUnitario);
                    cmd.Parameters.AddWithValue("@PrecoTotal", totalProd);
                    cmd.Parameters.AddWithValue("@CodVendedor", valorInteiro(codVendedor, 0));
                    cmd.Parameters.AddWithValue("@CodigoVendaC", codigoVenda);
                    cmd.Parameters.AddWithValue("@Iten", iten);
                    cmd.Parameters.AddWithValue("@CodEmp", codEmp);

                    cmd.ExecuteNonQuery();
                }

                iten++;
            }
        }

        /// <summary>
        /// Finds the most recent open register (status 'A') for this terminal and company, or ""
        /// when none. Schemas differ in the status column name, so the column is chosen at run
        /// time; only the two literal names can reach the SQL text.
        /// </summary>
        private string buscarCaixaAberto(SqlConnection conexao, SqlTransaction transaction)
        {
            string colunaStatus = colunaExiste(conexao, transaction, "CaixaC", "Status") ? "Status" : "Situacao";
            string sql = @"
select top 1 Codigo
from CaixaC
where " + colunaStatus + @" = 'A'
  and Terminal = @Terminal
  and CodEmp = @CodEmp
order by Codigo desc";

            using (SqlCommand cmd = new SqlCommand(sql, conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@Terminal", terminal);
                cmd.Parameters.AddWithValue("@CodEmp", codEmp);
                object obj = cmd.ExecuteScalar();
                return obj == null || obj == DBNull.Value ? "" : obj.ToString();
            }
        }

        /// <summary>
        /// Inserts one single-instalment receivable for a payment and returns its new code via
        /// OUTPUT. Cash, PIX and ticket are recorded as already paid now; other types leave
        /// ValorPago and DataPagamento null. Empty cheque and card fields are stored as NULL.
        /// </summary>
        private int inserirContaReceberPagamento(SqlConnection conexao, SqlTransaction transaction, int codigoVenda, PagamentoPDV pagamento, string tipoPagamento, DateTime vencimento, int codigoClientePagamento, string nomeClientePagamento, decimal valor, decimal troco)
        {
            bool imprimeTicket = tipoPagamento == "DIN" || tipoPagamento == "PIX" || tipoPagamento == "TKT";
            string sql = @"
insert into ContaReceber
(
    CodTipoConta,
    NomeTipoConta,
    DataMovimento,
    DataVencimento,
    CodCliente,
    NomeCliente,
    Valor,
    Parcela,
    TotalParcela,
    Observacao,
    TipoPagamento,
    CodEmp,
    CodVendaC,
    DataHoraUltimaGravacao,
    UsuarioUltimaGravacao,
    ValorPago,
    DataPagamento,
    Troco,
    CPFCNPJ,
    Agencia,
    Conta,
    NumeroCheque,
    NomeCheque,
    AutorizacaoCartao,
    DebitoCredito,
    NSUHost,
    NSUPos,
    Bandeira
)
output inserted.Codigo
values
(
    1,
    'VENDA',
    getdate(),
    @DataVencimento,
    @CodCliente,
    @NomeCliente,
    @Valor,
    1,
    1,
    @Observacao,
    @TipoPagamento,
    @CodEmp,
    @CodVendaC,
    getdate(),
    @Usuario,
    @ValorPago,
    @DataPagamento,
    @Troco,
    @CPFCNPJ,
    @Agencia,
    @Conta,
    @NumeroCheque,
    @NomeCheque,
    @AutorizacaoCartao,
    @DebitoCredito,
    @NSUHost,
    @NSUPos,
    @Bandeira
)";

            using (SqlCommand cmd = new SqlCommand(sql, conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@DataVencimento", vencimento);
                cmd.Parameters.AddWithValue("@CodCliente", codigoClientePagamento);
                cmd.Parameters.AddWithValue("@NomeCliente", nomeClientePagamento ?? "");
                cmd.Parameters.AddWithValue("@Valor", valor);
                cmd.Parameters.AddWithValue("@Observacao", "VENDA DELIVERY " + plataforma + " " + codigoPedido);
                cmd.Parameters.AddWithValue("@TipoPagamento", tipoPagamento);
                cmd.Parameters.AddWithValue("@CodEmp", codEmp);
                cmd.Parameters.AddWithValue("@CodVendaC", codigoVenda);
                cmd.Parameters.AddWithValue("@Usuario", parametros.usuario);
                cmd.Parameters.AddWithValue("@ValorPago", imprimeTicket ? (object)valor : DBNull.Value);
                cmd.Parameters.AddWithValue("@DataPagamento", imprimeTicket ? (object)DateTime.Now : DBNull.Value);
                cmd.Parameters.AddWithValue("@Troco", troco);
                cmd.Parameters.AddWithValue("@CPFCNPJ", dbNullSeVazio(pagamento.cpfCheque));
                cmd.Parameters.AddWithValue("@Agencia", dbNullSeVazio(pagamento.agenciaCheque));
                cmd.Parameters.AddWithValue("@Conta", dbNullSeVazio(pagamento.contaCheque));
                cmd.Parameters.AddWithValue("@NumeroCheque", dbNullSeVazio(pagamento.numeroCheque));
                cmd.Parameters.AddWithValue("@NomeCheque", dbNullSeVazio(pagamento.nomeCheque));
                cmd.Parameters.AddWithValue("@AutorizacaoCartao", dbNullSeVazio(pagamento.autorizacaoCartao));
                // Card payments store the customer's TipoCartao, 'C' when the column or customer
                // is missing; other types store NULL.
                cmd.Parameters.AddWithValue("@DebitoCredito", dbNullSeVazio(tipoPagamento == "CRC" ? buscarTipoCartaoCliente(conexao, transaction, codigoClientePagamento) : ""));
                cmd.Parameters.AddWithValue("@NSUHost", dbNullSeVazio(pagamento.NSUHost));
                cmd.Parameters.AddWithValue("@NSUPos", dbNullSeVazio(pagamento.NSUTef));
                cmd.Parameters.AddWithValue("@Bandeira", dbNullSeVazio(pagamento.bandeira));

                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Adds the sale's cash-register line; the payment type code is also the CaixaD column that
        /// receives the amount, e.g. "PIX" writes into column PIX. The check above limits the code
        /// to the seven known column names before it is put into the SQL text.
        /// </summary>
        private void inserirCaixaPagamento(SqlConnection conexao, SqlTransaction transaction, int codigoVenda, string codigoCaixa, string tipoPagamento, int codigoClientePagamento, string nomeClientePagamento, decimal valor)
        {
            if (tipoPagamento != "DIN" && tipoPagamento != "CHV" && tipoPagamento != "CHP" && tipoPagamento != "CRC" && tipoPagamento != "CRD" && tipoPagamento != "PIX" && tipoPagamento != "TKT")
                throw new Exception("Tipo de pagamento nao previsto: " + tipoPagamento);

            string sql = @"
insert into CaixaD
(
    CodCaixaC,
    Tipo,
    " + tipoPagamento + @",
    Terminal,
    CodVenda,
    CodCli,
    NomeCli,
    DataHora,
    Usuario
)
values
(
    @CodCaixaC,
    'VENDA',
    @Valor,
    @Terminal,
    @CodVenda,
    @CodCli,
    @NomeCli,
    getdate(),
    @Usuario
)";

            using (SqlCommand cmd = new SqlCommand(sql, conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@CodCaixaC", codigoCaixa);
                cmd.Parameters.AddWithValue("@Valor", valor);
                cmd.Parameters.AddWithValue("@Terminal", terminal);
                cmd.Parameters.AddWithValue("@CodVenda", codigoVenda);
                cmd.Parameters.AddWithValue("@CodCli", codigoClientePagamento);
                cmd.Parameters.AddWithValue("@NomeCli", nomeClientePagamento ?? "");
                cmd.Parameters.AddWithValue("@Usuario", parametros.usuario);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Records the change handed back as a RETIRADA line in the cash-money column. The current
        /// cash balance must cover it; the balance is read inside the same transaction, so it
        /// already includes the sale's own cash line. Example: opening 50,00 plus this cash sale
        /// 100,00 gives 150,00, enough for change of 12,50.
        /// </summary>
        private void inserirRetiradaTroco(SqlConnection conexao, SqlTransaction transaction, int codigoVenda, string codigoCaixa, string tipoPagamento, decimal valorTroco)
        {
            decimal saldoDinheiro = buscarSaldoCaixa(conexao, transaction, valorInteiro(codigoCaixa, 0));
            if (valorTroco > saldoDinheiro)
                throw new Exception("Saldo insuficiente para troco do pagamento " + tipoPagamento + ".");

            string sql = @"
insert into CaixaD
(
    CodCaixaC,
    Tipo,
    DIN,
    Terminal,
    CodVenda,
    NomeCli,
    DataHora,
    Usuario
)
values
(
    @CodCaixaC,
    'RETIRADA',
    @Valor,
    @Terminal,
    @CodVenda,
    @NomeCli,
    getdate(),
    @Usuario
)";

            using (SqlCommand cmd = new SqlCommand(sql, conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@CodCaixaC", codigoCaixa);
                cmd.Parameters.AddWithValue("@Valor", valorTroco);
                cmd.Parameters.AddWithValue("@Terminal", terminal);
                cmd.Parameters.AddWithValue("@CodVenda", codigoVenda);
                cmd.Parameters.AddWithValue("@NomeCli", "TROCO PGTO " + tipoPagamento);
                cmd.Parameters.AddWithValue("@Usuario", parametros.usuario);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes one stock exit ('S') per grid row, linked to the sale. A product with components
        /// is not moved itself; its components are moved instead, one level deep. A row with an
        /// invalid product or a quantity of zero aborts the whole transaction.
        /// </summary>
        private void inserirEstoqueVendaDelivery(SqlConnection conexao, SqlTransaction transaction, int codigoVenda)
        {
            foreach (DataGridViewRow row in dgvProdutos.Rows)
            {
                int codProduto = valorInteiro(row.Cells["CodProduto"].Value, 0);
                decimal qtd = parseGridDecimal(row.Cells["Quantidade"].Value);
                if (codProduto <= 0 || qtd <= 0)
                    throw new Exception("Produto ou quantidade invalida para baixa de estoque.");

                if (produtoTemComponentes(conexao, transaction, codProduto))
                {
                    inserirEstoqueComponentes(conexao, transaction, codProduto, qtd, codigoVenda);
                    continue;
                }

                string sql = @"
insert into Estoque
(
    CodProduto,
    TipoMovimento,
    Quantidade,
    Entrada,
    Venda,
    CodEmp,
    Data,
    Observacao,
    DataHora,
    Usuario
)
values
(
    @CodProduto,
    'S',
    @Quantidade,
    0,
    @Venda,
    @CodEmp,
    @Data,
    'VENDA',
    getdate(),
    @Usuario
)";

                using (SqlCommand cmd = new SqlCommand(sql, conexao, transaction))
                {
                    cmd.Parameters.AddWithValue("@CodProduto", codProduto);
                    cmd.Parameters.AddWithValue("@Quantidade", qtd);
                    cmd.Parameters.AddWithValue("@Venda", codigoVenda);
                    cmd.Parameters.AddWithValue("@CodEmp", codEmp);
                    cmd.Parameters.AddWithValue("@Data", DateTime.Today);
                    cmd.Parameters.AddWithValue("@Usuario", parametros.usuario);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// True when at least one component row exists for the product.
        /// </summary>
        private bool produtoTemComponentes(SqlConnection conexao, SqlTransaction transaction, int codigoProdutoBase)
        {
            const string sql = "select top 1 1 from ProdutoComponentes where CodProdutoBase = @CodProdutoBase";
            using (SqlCommand cmd = new SqlCommand(sql, conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@CodProdutoBase", codigoProdutoBase);
                return cmd.ExecuteScalar() != null;
            }
        }

        /// <summary>
        /// Expands a composite product into stock exits of its components, each scaled by the sold
        /// quantity, e.g. component quantity 0,2 × 3 units sold = 0,6. Components are read fully
        /// into a list first, because the reader must be closed before further commands run on the
        /// same connection.
        /// </summary>
        private void inserirEstoqueComponentes(SqlConnection conexao, SqlTransaction transaction, int codigoProdutoBase, decimal quantidadeProdutoBase, int codigoVenda)
        {
            var componentes = new System.Collections.Generic.List<Tuple<int, decimal>>();
            const string sqlComponentes = "select CodProduto, Quantidade from ProdutoComponentes where CodProdutoBase = @CodProdutoBase";
            using (SqlCommand cmd = new SqlCommand(sqlComponentes, conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@CodProdutoBase", codigoProdutoBase);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        componentes.Add(new Tuple<int, decimal>(Convert.ToInt32(dr["CodProduto"]), valorDecimal(dr["Quantidade"])));
                }
            }

            foreach (Tuple<int, decimal> componente in componentes)
            {
                string sql = @"
insert into Estoque
(
    CodProduto,
    TipoMovimento,
    Quantidade,
    Entrada,
    Venda,
    CodEmp,
    Data,
    Observacao,
    CodProdutoBase,
    CodTrocaC,
    DataHora,
    Usuario
)
values
(
    @CodProduto,
    'S',
    @Quantidade,
    0,
    @Venda,
    @CodEmp,
    @Data,
    @Observacao,
    @CodProdutoBase,
    0,
    getdate(),
    @Usuario
)";

                using (SqlCommand cmd = new SqlCommand(sql, conexao, transaction))
                {
                    cmd.Parameters.AddWithValue("@CodProduto", componente.Item1);
                    cmd.Parameters.AddWithValue("@Quantidade", componente.Item2 * quantidadeProdutoBase);
                    cmd.Parameters.AddWithValue("@Venda", codigoVenda);
                    cmd.Parameters.AddWithValue("@CodEmp", codEmp);
                    cmd.Parameters.AddWithValue("@Data", DateTime.Today);
                    cmd.Parameters.AddWithValue("@Observacao", "VENDA PRODUTO BASE: " + codigoProdutoBase);
                    cmd.Parameters.AddWithValue("@CodProdutoBase", codigoProdutoBase);
                    cmd.Parameters.AddWithValue("@Usuario", parametros.usuario);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Debits a ticket: the payment must carry a ticket number that matches an active ticket
        /// ('A') of the company, otherwise the transaction is aborted; the debit is a TicketD row
        /// of type 'S' linked to the sale.
        /// </summary>
        private void inserirTicketPagamento(SqlConnection conexao, SqlTransaction transaction, int codigoVenda, PagamentoPDV pagamento, decimal valor)
        {
            string numeroTicket = pagamento.numeroTicket;

            if (string.IsNullOrWhiteSpace(numeroTicket))
                throw new Exception("Pagamento em ticket sem numero informado.");

            const string sqlBuscaTicket = "select top 1 Codigo from TicketC where NumeroTicket = @NumeroTicket and CodEmp = @CodEmp and Status = 'A'";
            int codigoTicket;
            using (SqlCommand cmd = new SqlCommand(sqlBuscaTicket, conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@NumeroTicket", numeroTicket);
                cmd.Parameters.AddWithValue("@CodEmp", codEmp);
                object obj = cmd.ExecuteScalar();
                if (obj == null || obj == DBNull.Value)
                    throw new Exception("Nao foi encontrado o ticket para lancamento.");
                codigoTicket = Convert.ToInt32(obj);
            }

            string sql = @"
insert into TicketD
(
    CodTicketC,
    Tipo,
    Valor,
    DataHora,
    Usuario,
    CodEmp,
    CodVendaC,
    Data,
    Observacao
)
values
(
    @CodTicketC,
    'S',
    @Valor,
    getdate(),
    @Usuario,
    @CodEmp,
    @CodVendaC,
    getdate(),
    'VENDA'
)";

            using (SqlCommand cmd = new SqlCommand(sql, conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@CodTicketC", codigoTicket);
                cmd.Parameters.AddWithValue("@Valor", valor);
                cmd.Parameters.AddWithValue("@Usuario", parametros.usuario);
                cmd.Parameters.AddWithValue("@CodEmp", codEmp);
                cmd.Parameters.AddWithValue("@CodVendaC", codigoVenda);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Marks the sale finished ('F'); exactly one row must change.
        /// </summary>
        private void finalizarVendaPdv(SqlConnection conexao, SqlTransaction transaction, int codigoVenda)
        {
            using (SqlCommand cmd = new SqlCommand("update VendaC set Status = 'F' where Codigo = @Codigo", conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@Codigo", codigoVenda);
                if (cmd.ExecuteNonQuery() != 1)
                    throw new Exception("Nao foi possivel finalizar a venda no PDV.");
            }
        }

        /// <summary>
        /// Last check inside the transaction: a sale without a receivable, a cash line or a stock
        /// movement is refused, which rolls back everything written so far.
        /// </summary>
        private void validarFinanceiroVenda(SqlConnection conexao, SqlTransaction transaction, int codigoVenda)
        {
            if (contarRegistros(conexao, transaction, "ContaReceber", "CodVendaC", codigoVenda) <= 0)
                throw new Exception("Venda sem ContaReceber. Finalizacao bloqueada.");
            if (contarRegistros(conexao, transaction, "CaixaD", "CodVenda", codigoVenda) <= 0)
                throw new Exception("Venda sem CaixaD. Finalizacao bloqueada.");
            if (contarRegistros(conexao, transaction, "Estoque", "Venda", codigoVenda) <= 0)
                throw new Exception("Venda sem baixa de estoque. Finalizacao bloqueada.");
        }

        /// <summary>
        /// Counts rows referencing the sale; table and column names are put into the SQL text, and
        /// callers pass only literals.
        /// </summary>
        private int contarRegistros(SqlConnection conexao, SqlTransaction transaction, string tabela, string campo, int codigoVenda)
        {
            string sql = "select count(1) from " + tabela + " where " + campo + " = @CodigoVenda";
            using (SqlCommand cmd = new SqlCommand(sql, conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@CodigoVenda", codigoVenda);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Sets the order to finalised ('I'), linking the sale and recording who finalised it. It
        /// requires the order to still be 'F' and owned by this terminal; any other row count
        /// aborts the payment transaction, which catches a move by another terminal during payment.
        /// </summary>
        private void confirmarFinalizacaoDelivery(SqlConnection conexao, SqlTransaction transaction, int codigoVenda, string formaPagamento)
        {
            string sql = @"
update VendaIntegracaoC
set Situacao = 'I',
    CodVendaC = @CodVendaC,   
    TerminalDelivery = @Terminal,
    DataFinalizacaoDelivery = getdate(),
    UsuarioFinalizacaoDelivery = @Usuario
where Plataforma = @Plataforma
  and ID = @ID
  and Situacao = 'F'
  and isnull(TerminalDelivery, '') = @Terminal";

            using (SqlCommand cmd = new SqlCommand(sql, conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@CodVendaC", codigoVenda);
                cmd.Parameters.AddWithValue("@Terminal", terminal);
                cmd.Parameters.AddWithValue("@Usuario", parametros.usuario);
                cmd.Parameters.AddWithValue("@Plataforma", plataforma);
                cmd.Parameters.AddWithValue("@ID", codigoPedido);

                if (cmd.ExecuteNonQuery() != 1)
                    throw new Exception("Pedido nao foi baixado como finalizado. Verifique se outro terminal movimentou este pedido.");
            }
        }

        /// <summary>
        /// Cash-money balance of a register: opening + sales + receipts + additions − withdrawals,
        /// all taken from the DIN column for this terminal.
        /// </summary>
        private decimal buscarSaldoCaixa(SqlConnection conexao, SqlTransaction transaction, int codigoCaixa)
        {
            decimal abertura = somaDinheiroCaixa(conexao, transaction, codigoCaixa, "ABERTURA");
            decimal vendas = somaDinheiroCaixa(conexao, transaction, codigoCaixa, "VENDA");
            decimal recebimentos = somaDinheiroCaixa(conexao, transaction, codigoCaixa, "RECEBIMENTO");
            decimal acrescimos = somaDinheiroCaixa(conexao, transaction, codigoCaixa, "ACRESCIMO");
            decimal retiradas = somaDinheiroCaixa(conexao, transaction, codigoCaixa, "RETIRADA");

            return abertura + vendas + recebimentos + acrescimos - retiradas;
        }

        /// <summary>
        /// Sum of the DIN column for one movement type; isnull makes an empty set return 0.
        /// </summary>
        private decimal somaDinheiroCaixa(SqlConnection conexao, SqlTransaction transaction, int codigoCaixa, string tipo)
        {
            string sql = @"
select isnull(sum(DIN), 0)
from CaixaD
where Terminal = @Terminal
  and CodCaixaC = @CodCaixaC
  and Tipo = @Tipo";

            using (SqlCommand cmd = new SqlCommand(sql, conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@Terminal", terminal);
                cmd.Parameters.AddWithValue("@CodCaixaC", codigoCaixa);
                cmd.Parameters.AddWithValue("@Tipo", tipo);
                return valorDecimal(cmd.ExecuteScalar());
            }
        }

        private string buscarTipoCartaoCliente(SqlConnection conexao, SqlTransaction transaction, int codigoCliente)
        {
            using (SqlCommand cmd = new SqlCommand("select isnull(TipoCartao, 'C') from Cliente where Codigo = @Codigo", conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@Codigo", codigoCliente);
                object obj = cmd.ExecuteScalar();
                return obj == null || obj == DBNull.Value ? "C" : obj.ToString();
            }
        }

        /// <summary>
        /// COL_LENGTH returns NULL when the table or column does not exist, so a non-null result
        /// means the column is present.
        /// </summary>
        private bool colunaExiste(SqlConnection conexao, SqlTransaction transaction, string tabela, string coluna)
        {
            using (SqlCommand cmd = new SqlCommand("select col_length(@Tabela, @Coluna)", conexao, transaction))
            {
                cmd.Parameters.AddWithValue("@Tabela", tabela);
                cmd.Parameters.AddWithValue("@Coluna", coluna);
                object obj = cmd.ExecuteScalar();
                return obj != null && obj != DBNull.Value;
            }
        }

        /// <summary>
        /// Turns null, empty or whitespace text into DBNull so optional columns store NULL instead
        /// of "".
        /// </summary>
        private object dbNullSeVazio(string valor)
        {
            return !string.IsNullOrWhiteSpace(valor) ? (object)valor : DBNull.Value;
        }

        private void vincularVendaPdv(int codigoVenda)
        {
            string sql = @"
update VendaIntegracaoC
set CodVendaC = @CodVendaC
where Plataforma = @Plataforma
  and ID = @ID
  and Situacao = 'F'
  and isnull(TerminalDelivery, '') = @Terminal
  and isnull(CodVendaC, 0) = 0";

            using (SqlConnection cn = conn.Abrir())
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddWithValue("@CodVendaC", codigoVenda);
                cmd.Parameters.AddWithValue("@Plataforma", plataforma);
                cmd.Parameters.AddWithValue("@ID", codigoPedido);
                cmd.Parameters.AddWithValue("@Terminal", terminal);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Sends the order status to the cloud without blocking the screen. The synchronous part
        /// (CNPJ lookup, request build) reports errors at once; the HTTP call runs on a thread-pool
        /// task, and its non-empty return text or exception is shown later through
        /// exibirAvisoSincronizacaoNuvem. The local change is never undone by a sync failure.
        /// </summary>
        private void sincronizarStatusPedidoNuvem(string situacao, int codVendaC, string formaPagamento)
        {
            try
            {
                string cnpj = somenteNumeros(string.IsNullOrWhiteSpace(cnpjEmpresa) ? buscarCnpjEmpresa() : cnpjEmpresa);
                if (string.IsNullOrWhiteSpace(cnpj))
                {
                    MessageBox.Show("Pedido alterado no PDV, mas nao foi possivel enviar o status para a nuvem porque o CNPJ da empresa nao foi localizado.", "Sincronizacao do delivery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Principal.Classes.AtualizacaoStatusDeliveryApiRequest request = new Principal.Classes.AtualizacaoStatusDeliveryApiRequest
                {
                    CNPJ = cnpj,
                    Plataforma = plataforma,
                    ID = codigoPedido,
                    CodVendaC = codVendaC,
                    Situacao = situacao,
                    Status = statusDeliveryServidor(situacao),
                    Terminal = terminal,
                    Usuario = parametros.usuario,
                    FormaPagamento = formaPagamento,
                    DataHora = DateTime.Now
                };

                System.Threading.Tasks.Task.Run(async () =>
                {
                    try
                    {
                        Principal.Classes.SincronizadorStatusDeliveryPDV sincronizador = new Principal.Classes.SincronizadorStatusDeliveryPDV();
                        string retorno = await sincronizador.AtualizarStatusAsync(request).ConfigureAwait(false);
                        if (!string.IsNullOrWhiteSpace(retorno))
                            exibirAvisoSincronizacaoNuvem(retorno);
                    }
                    catch (Exception ex)
                    {
                        exibirAvisoSincronizacaoNuvem(ex.Message);
                    }
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Pedido alterado no PDV, mas ocorreu erro ao sincronizar o status na nuvem." + Environment.NewLine + Environment.NewLine + ex.Message, "Sincronizacao do delivery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Shows a sync warning on the UI thread: calls from the background task are re-posted with
        /// BeginInvoke, and a form already disposed shows nothing.
        /// </summary>
        private void exibirAvisoSincronizacaoNuvem(string mensagem)
        {
            try
            {
                if (IsDisposed)
                    return;

                if (InvokeRequired)
                {
                    BeginInvoke((Action)(() => exibirAvisoSincronizacaoNuvem(mensagem)));
                    return;
                }

                MessageBox.Show("Pedido alterado no PDV, mas nao foi possivel atualizar o acompanhamento na nuvem." + Environment.NewLine + Environment.NewLine + mensagem, "Sincronizacao do delivery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch
            {
                // Evita erro tardio se o PDV fechou enquanto a sincronizacao estava em background.
            }
        }

        /// <summary>
        /// Reads the company CNPJ, using the order's company when known and the current company
        /// otherwise. It also stores the value in cnpjEmpresa, so later calls reuse it; a missing
        /// row yields "".
        /// </summary>
        private string buscarCnpjEmpresa()
        {
            const string sql = "select isnull(CNPJ, '') from Empresa where Codigo = @Codigo";
            using (SqlConnection cn = conn.Abrir())
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddWithValue("@Codigo", codEmp > 0 ? codEmp : parametros.CodEmpresa);
                object obj = cmd.ExecuteScalar();
                cnpjEmpresa = obj == null || obj == DBNull.Value ? "" : obj.ToString();
                return cnpjEmpresa;
            }
        }

        /// <summary>
        /// Keeps only digit characters; null gives "".
        /// </summary>
        private string somenteNumeros(string valor)
        {
            return new string((valor ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Maps status codes to the cloud status names; unknown or blank codes are sent as
        /// PENDENTE.
        /// </summary>
        private string statusDeliveryServidor(string situacao)
        {
            switch ((situacao ?? "").Trim().ToUpperInvariant())
            {
                case "P":
                    return "PENDENTE";
                case "A":
                    return "APROVADO";
                case "S":
                    return "SEPARACAO";
                case "F":
                    return "PENDENTE_FINALIZACAO";
                case "I":
                    return "FINALIZADO";
                case "R":
                    return "REPROVADO";
                case "CAN":
                    return "CANCELADO";
                default:
                    return "PENDENTE";
            }
        }

        /// <summary>
        /// Rules shared by every status change: a finalised order ('I') is frozen, and any order
        /// past 'P' may only be changed by the terminal that owns it. Pending orders may be changed
        /// from any terminal.
        /// </summary>
        private bool podeAlterarPedido()
        {
            if (situacaoAtual == "I")
            {
                MessageBox.Show("Pedido ja foi finalizado no PDV e nao pode ser alterado.", "Controle de delivery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (situacaoAtual != "P" && !terminalEhDono())
            {
                MessageBox.Show("Pedido pertence ao terminal " + terminalPedido + " e nao pode ser alterado neste terminal.", "Controle de delivery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Payment is allowed only in 'F' and only on the owning terminal; each refusal explains
        /// why.
        /// </summary>
        private bool podeFinalizarPedido()
        {
            if (situacaoAtual != "F")
            {
                MessageBox.Show("O pedido precisa estar em Pendente Finalizacao para finalizar a venda.", "Delivery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (!terminalEhDono())
            {
                MessageBox.Show("Pedido pertence ao terminal " + terminalPedido + " e nao pode ser finalizado neste terminal.", "Delivery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same rule as podeFinalizarPedido without messages, plus no payment already running; used
        /// to enable the payment buttons.
        /// </summary>
        private bool podeUsarAtalhoPagamento()
        {
            return situacaoAtual == "F" && terminalEhDono() && !finalizando;
        }

        /// <summary>
        /// Enables actions from status and ownership. For a new order nothing is enabled until its
        /// header exists. Approve/Reject need 'P'; Separation needs 'A'; Pendente Finalização needs
        /// 'A' or 'S'; both of those need ownership. The payment row is visible only in 'F', and
        /// enabled only on the owning terminal.
        /// </summary>
        private void configuraAcoes()
        {
            bool podeAcaoGeral = !novoPedido || cabecalhoNovoPedidoCriado;
            btnAprovar.Enabled = podeAcaoGeral && situacaoAtual == "P";
            btnReprovar.Enabled = podeAcaoGeral && situacaoAtual == "P";
            btnImprimir.Enabled = podeAcaoGeral;
            btnSeparacao.Enabled = podeAcaoGeral && situacaoAtual == "A" && terminalEhDono();
            btnPendenteFinalizacao.Enabled = podeAcaoGeral && (situacaoAtual == "A" || situacaoAtual == "S") && terminalEhDono();

            bool habilitaPagamento = podeUsarAtalhoPagamento();
            habilitaPagamentos(habilitaPagamento);
            pnlPagamentos.Visible = situacaoAtual == "F";
            lblAvisoPagamento.Text = situacaoAtual == "F"
                ? (terminalEhDono() ? "Escolha uma forma de pagamento para finalizar." : "Este pedido esta aguardando finalizacao no terminal " + terminalPedido + ".")
                : "As formas de pagamento ficam liberadas somente em Pendente Finalizacao.";
        }

        private void habilitaPagamentos(bool habilitar)
        {
            btnDinheiro.Enabled = habilitar;
            btnChequeVista.Enabled = habilitar;
            btnChequePrazo.Enabled = habilitar;
            btnCartao.Enabled = habilitar;
            btnCrediario.Enabled = habilitar;
            btnPix.Enabled = habilitar;
        }

        /// <summary>
        /// Prints the order on the printer of the owning terminal when there is one, otherwise on
        /// this terminal's; a non-empty return text is shown as a warning.
        /// </summary>
        private void imprimirPedidoDelivery()
        {
            ImpressaoACBR impressao = new ImpressaoACBR();
            string retorno = impressao.impressaoDelivery(plataforma, codigoPedido, terminalPedido == "" ? terminal : terminalPedido, posPrinter);
            if (retorno != "")
                MessageBox.Show(retorno, "Imprimir delivery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// True when drawers are enabled in the centraliser INI and the flag for this payment type
        /// is "S"; ticket payments never open a drawer.
        /// </summary>
        private bool DeveAbrirGaveta(string tipo)
        {
            return utilizagaveta == "S" &&
                   ((tipo == "DIN" && gavetaDIN == "S") ||
                    (tipo == "CHV" && gavetaCHV == "S") ||
                    (tipo == "CHP" && gavetaCHP == "S") ||
                    (tipo == "CRC" && gavetaCRC == "S") ||
                    (tipo == "CRD" && gavetaCRD == "S") ||
                    (tipo == "PIX" && gavetaPIX == "S"));
        }

        /// <summary>
        /// After the sale is committed: collects crediário, change and drawer needs from the
        /// payments, opens drawers, prints card (TEF) receipts, and then either prints the
        /// non-fiscal receipt or emits and prints the NFC-e. The choice between the two depends
        /// only on lblSAT.Text being "NFCE" at that point. Each printing step catches its own
        /// errors, so a printer failure does not affect the stored sale.
        /// </summary>
        private void imprimirVendaFinal(int codigoVenda, System.Collections.Generic.List<PagamentoPDV> listaPagamento)
        {
            bool crediario = false;
            string troco = "";

            for (int i = 0; i < listaPagamento.Count; i++)
            {
                if (listaPagamento[i].tipoPagamento == "CRD")
                    crediario = true;

                // When several payments carry change text, the last non-empty one is passed to the
                // print dialog.
                if (listaPagamento[i].troco != "")
                    troco = listaPagamento[i].troco;

                // Card or PIX payments can force NFC-e emission when the matching parameter is "S"
                // and the company emits NFC-e.
                if (listaPagamento[i].tipoPagamento == "CRC" && emiteNFCECartao == "S" && emitenfce)
                    lblSAT.Text = "NFCE";

                if (listaPagamento[i].tipoPagamento == "PIX" && emiteNFCEPIX == "S" && emitenfce)
                    lblSAT.Text = "NFCE";

                if (DeveAbrirGaveta(listaPagamento[i].tipoPagamento))
                    gavetasParaAbrir.Add(listaPagamento[i].tipoPagamento);
            }

            AbrirGavetasDepoisCommit(gavetasParaAbrir);

            if (impressaocentralizador == "S")
            {
                try
                {
                    // Card receipts are printed only through the centraliser path; both the
                    // customer and merchant copies are printed when the customer copy is not
                    // empty.
                    for (int i = 0; i < listaPagamento.Count; i++)
                    {
                        if (listaPagamento[i].comprovanteCartaoCliente != null)
                        {
                            if (listaPagamento[i].comprovanteCartaoCliente != "")
                            {
                                ImpressaoACBR impTEFCliente = new ImpressaoACBR();
                                impTEFCliente.impressaoTEF(listaPagamento[i].comprovanteCartaoCliente, posPrinter);
                                impTEFCliente.impressaoTEF(listaPagamento[i].comprovanteCartaoEstabelecimento, posPrinter);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Não foi possível imprimir o TEF, verifique a impressora: " + ex.Message);
                }
            }

            if (lblSAT.Text != "NFCE")
            {
                int copias = 1;
                bool pdf = false;
                bool whats = false;
                // "S" lets the ImpressaoPDV dialog choose copies, PDF and WhatsApp; "NU" never
                // prints; any other value prints one copy. In the "S" branch printing then depends
                // on parametros.imprimepdv as it stands, unless PDF or WhatsApp was chosen.
                if (pdPerguntaImpressaoPDV == "S")
                {
                    ImpressaoPDV frmImpressaoPDV = new ImpressaoPDV(troco);
                    frmImpressaoPDV.ShowDialog();
                    copias = frmImpressaoPDV.copias;
                    pdf = frmImpressaoPDV.pdf;
                    whats = frmImpressaoPDV.whats;
                }
                else if (pdPerguntaImpressaoPDV == "NU")
                {
                    parametros.imprimepdv = "N";
                }
                else
                    parametros.imprimepdv = "S";

                if (whats || pdf)
                    parametros.imprimepdv = "S";

                if (parametros.imprimepdv == "S")
                {
                    try
                    {
                        for (int i = 0; i < copias; i++)
                        {
                            ImpressaoACBR impressaoDelivery = new ImpressaoACBR();
                            string retorno = impressaoDelivery.impressaoACBR(codigoVenda.ToString(), posPrinter, whats, pdf, false);
                            // A result other than "OK" is retried once; only an
                            // ApplicationException from the retry is shown here, other errors
                            // reach the outer catch.
                            if (retorno != "OK")
                            {
                                try
                                {
                                    impressaoDelivery.impressaoACBR(codigoVenda.ToString(), posPrinter, whats, pdf, false);
                                }
                                catch (ApplicationException ee)
                                {
                                    MessageBox.Show(ee.Message);
                                }
                            }

                            // Crediário sales may print an extra copy and the customer's
                            // open-balance statement inside each copy loop.
                            if (crediario)
                            {
                                if (pdImprimeDuasViasCrediario == "S")
                                {
                                    string retorno2 = impressaoDelivery.impressaoACBR(codigoVenda.ToString(), posPrinter, whats, pdf, false);
                                    if (retorno2 != "OK")
                                        MessageBox.Show(retorno2);
                                }
                                if (pdImprimeExtratoClienteVendaCrediario == "S")
                                    impressaoDelivery.impressaoExtratoClienteACBR(codigoVenda.ToString(), posPrinter);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("Não foi possível imprimir, verifique a impressora: " + e.Message);
                    }
                }
            }

            if (lblSAT.Text == "NFCE")
            {
                try
                {
                    // Status window shown while the NFC-e is emitted; emitirNFCE reports progress
                    // through AtualizarStatus and returns "OK" or an error text in strretorno.
                    EnviandoSAT frmEnvSAT = new EnviandoSAT();
                    frmEnvSAT.Show();
                    string strretorno = "";
                    string cpf = "";
                    if (pdSolicitaCPFNFCE == "S")
                    {
                        CPFClientePDV frmCpfCliente = new CPFClientePDV("");
                        frmCpfCliente.ShowDialog();
                        cpf = frmCpfCliente.cpfCliente;
                    }
                    bool nfe = false;
                    DocumentosEletronicos doc = new DocumentosEletronicos();
                    doc.emitirNFCE(parametros.CodEmpresa, codigoVenda.ToString(), parametros.usuario, cpf, false, nfe, out strretorno, frmEnvSAT.AtualizarStatus);
                    try
                    {
                        if (strretorno != "OK")
                        {
                            MessageBox.Show("Ocorreu um erro ao validar a NFCE! \n\n" + strretorno);
                        }
                        else
                        {
                            // The XML is read from NotaFiscalC after emission; "I" prints the
                            // DANFE directly, "V" asks first, and other values skip printing.
                            string nfceXml = BuscarXmlNfcePosCommit(codigoVenda);
                            string impressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                            if (impressaonfce == "I")
                            {
                                ACBrNFe.Config.DANFe.MostraStatus = false;
                                ACBrNFe.LimparLista();
                                ACBrNFe.CarregarXML(nfceXml);
                                ACBrNFe.Imprimir(impressora, 1, "", false);
                            }
                            else if (impressaonfce == "V")
                            {
                                ImprimirNFCE frmImpNfce = new ImprimirNFCE();
                                frmImpNfce.ShowDialog();
                                if (frmImpNfce.imprimir)
                                {
                                    ACBrNFe.Config.DANFe.MostraStatus = false;
                                    ACBrNFe.LimparLista();
                                    ACBrNFe.CarregarXML(nfceXml);
                                    ACBrNFe.Imprimir(impressora, 1, "", false);
                                }
                            }
                        }

                        // With the centraliser, the crediário statement is printed after the NFC-e
                        // as well.
                        ImpressaoACBR impressaoDelivery = new ImpressaoACBR();
                        if (impressaocentralizador == "S")
                        {
                            if (crediario)
                            {
                                if (pdImprimeExtratoClienteVendaCrediario == "S")
                                    impressaoDelivery.impressaoExtratoClienteACBR(codigoVenda.ToString(), posPrinter);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                    frmEnvSAT.Hide();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ocorreu um erro ao emitir a NFCE/NFE! \n\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Opens the drawer once for each distinct payment type in the list, e.g. two cash payments
        /// open it once. Each attempt is separate, so a failure shows a message and the loop
        /// continues.
        /// </summary>
        private void AbrirGavetasDepoisCommit(System.Collections.Generic.List<string> gavetasParaAbrir)
        {
            foreach (string tipo in gavetasParaAbrir.Distinct())
            {
                try
                {
                    acbr.abrirGavetaPDV(posPrinter);
                }
                catch
                {
                    MessageBox.Show("Nao abriu a gaveta.");
                }
            }
        }

        /// <summary>
        /// Latest NFC-e XML for the sale, taken from the highest NotaFiscalC code; "" when no note
        /// exists.
        /// </summary>
        private string BuscarXmlNfcePosCommit(int codigoVenda)
        {
            using (SqlConnection conexao = new Principal.Classes.ConexaoNova().Abrir())
            using (SqlCommand cmd = new SqlCommand(@"
        SELECT TOP 1 XMLNFE
          FROM NotaFiscalC
         WHERE CodVendaC = @CodVendaC
         ORDER BY Codigo DESC", conexao))
            {
                AddParam(cmd, "@CodVendaC", SqlDbType.Int, codigoVenda);
                object retorno = cmd.ExecuteScalar();
                return retorno == null ? "" : retorno.ToString();
            }
        }

        /// <summary>
        /// Adds a typed parameter; decimals get precision 18 and scale 4 unless the caller changes
        /// them afterwards, and a null value becomes DBNull.
        /// </summary>
        private void AddParam(SqlCommand cmd, string nome, SqlDbType tipo, object valor)
        {
            SqlParameter p = cmd.Parameters.Add(nome, tipo);
            if (tipo == SqlDbType.Decimal)
            {
                p.Precision = 18;
                p.Scale = 4;
            }
            p.Value = valor ?? DBNull.Value;
        }

        /// <summary>
        /// Applies colours and fonts in code; this runs from the constructor after
        /// InitializeComponent, so it overrides the designer's button styles.
        /// </summary>
        private void configurarVisual()
        {
            configurarGridProdutos();
            configurarBotaoPrincipal(btnAprovar, Color.FromArgb(40, 126, 92));
            configurarBotaoPrincipal(btnReprovar, Color.FromArgb(176, 58, 72));
            configurarBotaoPrincipal(btnSeparacao, Color.FromArgb(42, 96, 151));
            configurarBotaoPrincipal(btnPendenteFinalizacao, Color.FromArgb(0, 148, 168));
            configurarBotaoSecundario(btnImprimir);
            configurarBotaoSecundario(btnFechar);
            configurarBotaoPagamento(btnDinheiro, Color.FromArgb(39, 126, 92));
            configurarBotaoPagamento(btnChequeVista, Color.FromArgb(88, 107, 130));
            configurarBotaoPagamento(btnChequePrazo, Color.FromArgb(88, 107, 130));
            configurarBotaoPagamento(btnCartao, Color.FromArgb(41, 101, 168));
            configurarBotaoPagamento(btnCrediario, Color.FromArgb(112, 74, 164));
            configurarBotaoPagamento(btnPix, Color.FromArgb(0, 145, 135));
        }

        private void configurarGridProdutos()
        {
            dgvProdutos.BorderStyle = BorderStyle.None;
            dgvProdutos.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvProdutos.GridColor = Color.FromArgb(229, 234, 240);
            dgvProdutos.BackgroundColor = Color.White;
            dgvProdutos.EnableHeadersVisualStyles = false;
            dgvProdutos.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvProdutos.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(245, 247, 250);
            dgvProdutos.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(45, 55, 72);
            dgvProdutos.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            dgvProdutos.ColumnHeadersHeight = 36;
            dgvProdutos.DefaultCellStyle.BackColor = Color.White;
            dgvProdutos.DefaultCellStyle.ForeColor = Color.FromArgb(31, 41, 55);
            dgvProdutos.DefaultCellStyle.SelectionBackColor = Color.FromArgb(207, 226, 255);
            dgvProdutos.DefaultCellStyle.SelectionForeColor = Color.FromArgb(17, 24, 39);
            dgvProdutos.DefaultCellStyle.Font = new Font("Segoe UI", 10F);
            dgvProdutos.RowTemplate.Height = 38;
        }

        private void configurarBotaoPrincipal(Button botao, Color cor)
        {
            botao.BackColor = cor;
            botao.FlatStyle = FlatStyle.Flat;
            botao.FlatAppearance.BorderSize = 0;
            botao.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            botao.ForeColor = Color.White;
        }

        private void configurarBotaoSecundario(Button botao)
        {
            botao.BackColor = Color.White;
            botao.FlatStyle = FlatStyle.Flat;
            botao.FlatAppearance.BorderColor = Color.FromArgb(209, 217, 224);
            botao.FlatAppearance.BorderSize = 1;
            botao.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            botao.ForeColor = Color.FromArgb(31, 41, 55);
        }

        private void configurarBotaoPagamento(Button botao, Color cor)
        {
            botao.BackColor = cor;
            botao.FlatStyle = FlatStyle.Flat;
            botao.FlatAppearance.BorderSize = 0;
            botao.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            botao.ForeColor = Color.White;
        }

        /// <summary>
        /// Ownership test, ignoring case; an empty TerminalDelivery never matches because terminal
        /// is never empty.
        /// </summary>
        private bool terminalEhDono()
        {
            return string.Equals(terminalPedido, terminal, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Builds the multi-line address for display. Example: "RUA A, 10", "APTO 2", "CENTRO",
        /// "SAO PAULO", "SP", "01000-000" gives "RUA A, 10 - APTO 2", then "Bairro: CENTRO",
        /// "Cidade: SAO PAULO - SP" and "CEP: 01000-000" on separate lines; empty parts are
        /// skipped.
        /// </summary>
        private string montaEndereco(string endereco, string complemento, string bairro, string cidade, string estado, string cep)
        {
            string resultado = endereco ?? "";
            if (!string.IsNullOrWhiteSpace(complemento))
                resultado += " - " + complemento;
            if (!string.IsNullOrWhiteSpace(bairro))
                resultado += Environment.NewLine + "Bairro: " + bairro;
            if (!string.IsNullOrWhiteSpace(cidade) || !string.IsNullOrWhiteSpace(estado))
                resultado += Environment.NewLine + "Cidade: " + cidade + (estado == "" ? "" : " - " + estado);
            if (!string.IsNullOrWhiteSpace(cep))
                resultado += Environment.NewLine + "CEP: " + cep;
            return resultado;
        }

        /// <summary>
        /// Accepts both the one-letter and the full word forms; anything else is shown as stored,
        /// or "-" when blank.
        /// </summary>
        private string descricaoTipoEntrega(string tipo)
        {
            if (tipo == "E" || tipo == "ENTREGA")
                return "Entrega";
            if (tipo == "R" || tipo == "RETIRADA")
                return "Retirada";
            return textoOuTraco(tipo);
        }

        /// <summary>
        /// Display names for the status codes; unknown codes are shown unchanged.
        /// </summary>
        private string descricaoSituacao(string situacao)
        {
            switch (situacao)
            {
                case "P":
                    return "Pendente";
                case "A":
                    return "Aprovado";
                case "S":
                    return "Separacao";
                case "F":
                    return "Pendente Finalizacao";
                case "I":
                    return "Finalizado";
                case "R":
                    return "Reprovado";
                case "CAN":
                    return "Cancelado";
                default:
                    return situacao;
            }
        }

        private string textoOuTraco(string texto)
        {
            return string.IsNullOrWhiteSpace(texto) ? "-" : texto;
        }

        /// <summary>
        /// Parses with the current culture and uses the invariant culture only when that fails;
        /// text neither accepts gives 0 instead of an exception.
        /// </summary>
        private decimal converterDecimal(string texto)
        {
            if (decimal.TryParse(texto, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal valor))
                return valor;
            if (decimal.TryParse(texto, NumberStyles.Any, CultureInfo.InvariantCulture, out valor))
                return valor;
            return 0;
        }

        /// <summary>
        /// Strips an "R$" prefix and spaces before parsing, e.g. " R$ 12,50 " becomes "12,50";
        /// blank text counts as 0.
        /// </summary>
        private decimal converterDecimalPagamento(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
                return 0;

            texto = texto.Trim().Replace("R$", "").Trim();
            return converterDecimal(texto);
        }

        /// <summary>
        /// An unparseable or empty due date becomes today.
        /// </summary>
        private DateTime converterDataPagamento(string texto)
        {
            if (DateTime.TryParse(texto, out DateTime data))
                return data;
            return DateTime.Today;
        }

        /// <summary>
        /// Always pt-BR text for the PDV helpers and dialogs, e.g. 1234,5 becomes "1.234,50"
        /// regardless of the machine culture.
        /// </summary>
        private string formatarValorPdv(decimal valor)
        {
            return valor.ToString("N2", new CultureInfo("pt-BR"));
        }

        /// <summary>
        /// Three decimals in pt-BR, e.g. 1,5 becomes "1,500", the format the quantity box and
        /// insereVendaD expect.
        /// </summary>
        private string formatarQuantidadePdv(decimal valor)
        {
            return valor.ToString("N3", new CultureInfo("pt-BR"));
        }

        /// <summary>
        /// Database values are read through their text form in the current culture; DBNull gives ""
        /// and therefore 0.
        /// </summary>
        private decimal valorDecimal(object valor)
        {
            decimal.TryParse(Convert.ToString(valor), NumberStyles.Any, CultureInfo.CurrentCulture, out decimal retorno);
            return retorno;
        }

        /// <summary>
        /// Same as converterDecimal for grid cells, which hold text formatted by buscaProdutos in
        /// the current culture.
        /// </summary>
        private decimal parseGridDecimal(object valor)
        {
            string texto = Convert.ToString(valor);
            if (decimal.TryParse(texto, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal resultado))
                return resultado;
            decimal.TryParse(texto, NumberStyles.Any, CultureInfo.InvariantCulture, out resultado);
            return resultado;
        }

        /// <summary>
        /// Any object to int through its text; null, DBNull and non-integers return the given
        /// default.
        /// </summary>
        private int valorInteiro(object valor, int padrao)
        {
            return int.TryParse(Convert.ToString(valor), out int retorno) ? retorno : padrao;
        }
        /// <summary>
        /// Manually toggles NFC-e emission for this sale by switching lblSAT between "NFCE" and
        /// empty; the menu item is disabled in Load when the company does not emit NFC-e.
        /// </summary>
        private void menuEmiteNFCe_Click(object sender, EventArgs e)
        {
            if (nfce == 0)
            {
                lblSAT.Text = "";
                nfce = 1;
            }
            else
            {
                lblSAT.Text = "NFCE";
                nfce = 0;
            }
        }

        /// <summary>
        /// Opens the cash drawer on demand. It refuses only when the centraliser parameter is
        /// exactly "N". When the password parameter is "S", credentials are requested through the
        /// UsuarioSenha dialog (returned via parametros), must have the ABRIR_GAVETA permission,
        /// and by default must belong to the user logged in at this register.
        /// </summary>
        private void abrirGavetaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (impressaocentralizador == "N")
            {
                MessageBox.Show("Para utilizar esta opção, verifique o PD: UTILIZA_IMPRESSAO_CENTRALIZADOR");
            }
            else
            {
                if (pedirsenhaabrirgaveta == "S")
                {
                    parametros.permissaousuario = "";
                    parametros.permissaosenha = "";
                    UsuarioSenha telaUsuario = new UsuarioSenha("Abrir Gaveta");
                    telaUsuario.ShowDialog();
                    string usuario, senha;
                    usuario = parametros.permissaousuario;
                    senha = parametros.permissaosenha;

                    // Both fields empty means the dialog was cancelled.
                    if (usuario == "" && senha == "")
                        return;

                    Principal.Classes.buscaPermissaoUsuario verificaPermissao = new Principal.Classes.buscaPermissaoUsuario();
                    if (verificaPermissao.permissaoUsuario("AbrirGaveta", "PERMISSAO", "ABRIR_GAVETA", usuario, senha, "VENDAS", "PERMITE ABRIR GAVETA DE DINHEIRO") == "N")
                    {
                        MessageBox.Show("Usuário não encontrado ou sem permissão para abrir a gaveta!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    //Somente o usuário que está no caixa com aberto deve poder abrir a gaveta
                    string somenteusuariocaixaabertoabrirgaveta = parametrodinamico.buscaParametroDinamico("SOMENTE_USUARIO_CAIXA_ABRIR_GAVETA", parametros.CodEmpresa, "PDV", "SOMENTE USUÁRIO QUE ESTÁ LOGADO NO CAIXA (PDV) QUE PODE ABRIR A GAVETA, EXEMPLO, O USUÁRIO QUE ESTÁ NO CAIXA PDV 1 SÓ PODE ABRIR A GAVETA NESSE CAIXA, S=SIM N=NÃO PADRÃO:S", "S");
                    if (somenteusuariocaixaabertoabrirgaveta == "S")
                    {
                        if (parametros.usuario != usuario)
                        {
                            MessageBox.Show("Usuário digitado está divergente do usuário de abertura do caixa! Verifique");
                            return;
                        }
                    }
                }
                acbr.abrirGavetaPDV(posPrinter);
            }

        }

        private void btnFechar2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pnlConteudo_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// For a new order without a stored header there is nothing to cancel, so the form just
        /// closes. Otherwise credentials with the CANCELAR_VENDA permission and a confirmation are
        /// needed, and the order moves to "CAN" from its current status through alteraSituacao,
        /// with the same ownership rules.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {

            if (!cabecalhoNovoPedidoCriado && novoPedido)
            {
                this.Close();
            }
            else
            {
                parametros.permissaousuario = "";
                parametros.permissaosenha = "";

                using (UsuarioSenha telaUsuario = new UsuarioSenha("Excluir Venda"))
                {
                    telaUsuario.ShowDialog(this);
                }
                string usuario, senha;
                usuario = parametros.permissaousuario;
                senha = parametros.permissaosenha;

                if (usuario == "" && senha == "")
                    return;

                Principal.Classes.buscaPermissaoUsuario verificaPermissao = new Principal.Classes.buscaPermissaoUsuario();
                if (verificaPermissao.permissaoUsuario("PermCancelarVenda", "PERMISSAO", "CANCELAR_VENDA", usuario, senha, "VENDAS", "PERMITE CANCELAR (EXCLUIR) DEFINITIVAMENTE UMA VENDA") == "N")
                {
                    MessageBox.Show("Usuario nao encontrado ou sem permissao para cancelar venda!", "Usuario", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                DialogResult result = MessageBox.Show("Deseja realmente cancelar este pedido?", "Cancelar pedido", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes && alteraSituacao("CAN", situacaoAtual, false, "Pedido cancelado."))
                {
                    Close();
                }
            }

        }

        /// <summary>
        /// Product data carried from lookup to insertion for a new order; PrecoVenda and Descricao
        /// are changed on the way by promotion and the chilled surcharge.
        /// </summary>
        private sealed class ProdutoNovoPedido
        {
            public int Codigo { get; set; }
            public string Descricao { get; set; }
            public string Unidade { get; set; }
            public bool PermiteDecimal { get; set; }
            public decimal PrecoVenda { get; set; }
            public decimal PrecoCusto { get; set; }
        }
    }
}
