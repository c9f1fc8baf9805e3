/*
 * Implements a Windows Forms screen for finding past sales, showing the chosen sale's products,
 * receivables and observation, and offering fiscal, boleto and reprint actions from menus. On load
 * it reads company flags, dynamic parameters and issuer data into fields, hides menu items the
 * company cannot use, and takes the current terminal from Parametros.ini. Clicking a row in the
 * sales grid copies that row's cells into fields such as codigovenda, valortotalvenda, tipofiscal
 * and codigocliente, and the later actions read those fields, so a row must be clicked before
 * them. Most queries share the single conn object and call conectar and desconectar around each
 * reader. InsereEstoqueExclusao walks whatever dgvProdutos currently holds, so it depends on the
 * products of the last clicked sale having been loaded.
 */
using ACBrLib.Core;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Principal
{
    public partial class BuscaVendas : Form
    {
        /// <summary>
        /// Shared connection helper for the main database. Most methods here call desconectar
        /// before conectar so each query starts from a fresh connection.
        /// </summary>
        Conexao conn = new Conexao();
        /// <summary>
        /// Gets its Connection assigned at the start of the Load handler.
        /// </summary>
        SqlCommand comando = new SqlCommand();

        /// <summary>
        /// Connection helper for the PDV database, used by VerificaCaixaPDVOFF instead of conn.
        /// </summary>
        Principal.Classes.ConexaoBancoPDV connPDV = new Classes.ConexaoBancoPDV();

        SqlCommand comandoPDV = new SqlCommand();

        Principal.Classes.VerificaCaixaAberto caixaaberto = new Classes.VerificaCaixaAberto();

        Principal.Classes.BuscaParametroDinamico pd = new Classes.BuscaParametroDinamico();

        Principal.Classes.VerificaCaixaAbertoPDVOFF caixaPDV = new Classes.VerificaCaixaAbertoPDVOFF();

        Principal.Classes.Vendas vd = new Classes.Vendas();

        Principal.Classes.BuscaProdutoCadastro buscaProd = new Classes.BuscaProdutoCadastro();

        Principal.Classes.VerificaComponentes componentes = new Classes.VerificaComponentes();

        Principal.Classes.Comanda comanda = new Classes.Comanda();

        Principal.Classes.DocumentosEletronicos doc = new Classes.DocumentosEletronicos();

        /// <summary>
        /// Holds the EMITE_BOLETO_VENDA parameter; the value "N" hides the three boleto menu items
        /// on load.
        /// </summary>
        private string pdEmiteBoletoVenda = "";

        private string codComandaC = "";

        /// <summary>
        /// Invariant culture, whose decimal separator is always '.', for number text that must not
        /// follow the machine's regional settings.
        /// </summary>
        System.Globalization.CultureInfo CI = System.Globalization.CultureInfo.InvariantCulture;

        Principal.Classes.ConsultaTributacaoProduto tributacao = new Classes.ConsultaTributacaoProduto();


        string impressao;

        public int codigo = 0;

        /// <summary>
        /// OS code of the clicked sale, taken from grid column 10 and passed on to buscaReceber.
        /// </summary>
        private string codigoos = "";

        int proximanfce = 0;

        int codigonota = 0;

        string tipofiscal = "";

        private bool cancelou = false;

        private string codigocliente = "";

        string datamovimentovenda = "";

        /// <summary>
        /// Code of the clicked sale. Reset to 0 on load, so it stays 0 until a row is clicked.
        /// </summary>
        public int codigovenda;

        string ncm = "";
        string cfop = "";
        string cest = "";
        private decimal alinacional = 0;
        private decimal aliestadual = 0;
        private string csosn = "";
        /// <summary>
        /// Change and subtotal are kept as the grid's display text (columns 11 and 8), not parsed
        /// into numbers.
        /// </summary>
        private string troco = "";
        private string subtotal = "";
        private string cnpjEmpresa = "";

        private decimal totaltributacaoestadual = 0;
        private decimal totaltributacaonacional = 0;

        private decimal tributacaototalnota = 0;

        /// <summary>
        /// Fiscal status text of the clicked sale, from grid column 5.
        /// </summary>
        private string statusvenda = "";

        int y = 50;
        int num_frase = 1;
        int pagina = 0;
        int paginas_criadas = 0;

        public string CodigoCaixa;

        string precovenda;

        string razao;
        string cnpj;
        string ie;


        int y_r = 0;

        int resultadoprodutos = 0;

        private string razaoemitente = "";
        private string fantasiaemitente = "";
        private string cnpjemitentenfce = "";
        private string ieemitentenfce = "";
        int proximanfeemitente = 0;
        string emitenfeempresa = "";
        string regimeemitente = "";
        string enderecoemitente = "";
        string telefoneemitente = "";
        string numeroenderecoemitente = "";
        string ibgeemitente = "";
        string cepemitente = "";
        string bairroemitente = "";
        string cidadeemitente = "";
        string cnaemitente = "";
        string ambienteemitente = "";
        string impressaonfce = "";
        string impressaosat = "";
        string cnpjsoftwarehouse;
        string assinaturasoftwarehouse;
        string valortotalvenda;

        string desconto;
        string nomecliente;

        string endereco_cliente = "";
        string cidade_cliente = "";
        string bairro_cliente = "";
        string celular_cliente = "";
        string fantasiaCliente = "";
        string UFEmpresa = "";

        string cscnfce = "";
        string idtokennfce = "";

        /// <summary>
        /// Mode passed to the constructor. "pdv" turns on the terminal-filter parameter in Load,
        /// and "vendas" lets Enter on the grid return a sale code.
        /// </summary>
        string vendaspdv = "";

        string pdImprimeCancelamnetoVenda = "";

        private int codigoempresa = 0;

        private string versaoxmlsat = "";

        /// <summary>
        /// "S" means searches are restricted to the current terminal and the terminal search box is
        /// disabled. It stays "N" outside PDV mode.
        /// </summary>
        string pdBuscaVendaTerminal = "";

        string empresa = "";
        string usuario = "";

        private int largura;
        private int altura;
        private System.Drawing.SizeF dimensaoItenNr { get; set; }
        private System.Drawing.SizeF dimensaoProduto { get; set; }
        private System.Drawing.SizeF dimensaoCodigo { get; set; }
        private System.Drawing.SizeF dimensaoValorUnit { get; set; }
        private System.Drawing.SizeF dimensaoQtde { get; set; }
        private System.Drawing.SizeF dimensaoOBservacao { get; set; }
        private System.Drawing.SizeF dimensaoValorTotal { get; set; }
        private System.Drawing.SizeF dimensaoOperador { get; set; }
        private System.Drawing.Font fonte;

        private System.Drawing.SolidBrush cor;

        private string cnpjemitentesat = "";
        private string ieemitentesat = "";
        /// <summary>
        /// Both flags are set from the Empresa row in Load. The emitesat value given to the
        /// constructor only survives if that query returns no row.
        /// </summary>
        bool emitesat;
        bool emitenfce;

        /// <summary>
        /// Value of UTILIZA_IMPRESSAO_CENTRALIZADOR; when it is "S", Load creates the ACBrNFe
        /// instance.
        /// </summary>
        string impressaocentralizador = "";

        Principal.Classes.ImpressaoACBR acbr = new Principal.Classes.ImpressaoACBR();

        ACBrLib.NFe.ACBrNFe ACBrNFe;

        ACBrLib.PosPrinter.ACBrPosPrinter posPrinter;

        Principal.Classes.BoletoBancario boleto = new Principal.Classes.BoletoBancario();

        /// <summary>
        /// The path is built from the process's current working directory, so the ini file is
        /// looked up wherever the program was started from.
        /// </summary>
        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + @"\" + "Parametros.ini");

        /// <summary>
        /// Terminal number read from the ini file in Load, kept apart from the editable terminal
        /// text boxes.
        /// </summary>
        string terminalAtual = "";

        private IContainer components = null;

        private Button btnBuscar;
        private TextBox txbCodCliente;
        private TextBox txbNomeCliente;
        private GroupBox groupBox2;
        private Label label2;
        private Label label1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuToolStripMenuItem;
        private ToolStripMenuItem clienteToolStripMenuItem;
        private DataGridView dgvVendas;
        private Label label17;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private DataGridView dgvProdutos;
        private Label label3;
        private Label label4;
        private Panel panel1;
        private Label label5;
        private TextBox txbTerminal;
        private Label label7;
        private txtData txbDataAtual;
        private Label label21;
        private PrintPreviewDialog previaImpressao;
        private DataGridView dgvPagamentos;
        private Label label8;
        private OpenFileDialog openFileDialog1;
        private DataGridViewTextBoxColumn CodReceber;
        private DataGridViewTextBoxColumn TipoPagamento;
        private DataGridViewTextBoxColumn Valor;
        private DataGridViewTextBoxColumn DataMovimento;
        private DataGridViewTextBoxColumn DataVencimento;
        private DataGridViewTextBoxColumn Situacao;
        private DataGridViewTextBoxColumn TipoCart;
        private ComboBox cmbStatusSAT;
        private Label lblStatusSAT;
        private TextBox txbObservacao;
        private Label label9;
        private Button btnNFCEPendente;
        private txtData dateFim;
        private txtData dateInicio;
        private Label label6;
        private txtValor txbValorPesquisa;
        private Label label10;
        private txtInteiro txbTerminalBusca;
        private Label label11;
        private txtValor txbValorPesquisaAte;
        private GroupBox groupBox1;
        private ImageList imageList1;
        private MenuStrip menuStrip2;
        private ToolStripMenuItem oPÇÕESToolStripMenuItem;
        private ToolStripMenuItem reimprimirToolStripMenuItem;
        private ToolStripMenuItem enviarSATToolStripMenuItem;
        private ToolStripMenuItem reimprimirSATToolStripMenuItem;
        private ToolStripMenuItem importarXMLSATToolStripMenuItem;
        private ToolStripMenuItem enviarNFCeToolStripMenuItem;
        private ToolStripMenuItem reimprimirNFCeToolStripMenuItem;
        private ToolStripMenuItem excluirVendaSelecionadaToolStripMenuItem;
        private ToolStripMenuItem inutilizarNFCeToolStripMenuItem;
        private ToolStripMenuItem emitirBoletoToolStripMenuItem;
        private ToolStripMenuItem reimprimirBoletoToolStripMenuItem;
        private ToolStripMenuItem reimprimirComandaToolStripMenuItem;
        private Panel panel2;
        private ToolStripMenuItem enviarBoletoEmailToolStripMenuItem;
        private Label label12;
        private txtInteiro txbCodigoVenda;
        private TextBox txbBuscaProduto;
        private TextBox txbNomeProduto;
        private Label label13;
        private TextBox txbCodProduto;
        private ToolStripMenuItem gerarXMLNFCeToolStripMenuItem;
        private DataGridViewTextBoxColumn Venda;
        private DataGridViewTextBoxColumn Cliente;
        private DataGridViewTextBoxColumn Pagto;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn Movimento;
        private DataGridViewTextBoxColumn StatusSat;
        private DataGridViewTextBoxColumn Desc;
        private DataGridViewTextBoxColumn TipoFisca;
        private DataGridViewTextBoxColumn SubTot;
        private DataGridViewTextBoxColumn CodCliente;
        private DataGridViewTextBoxColumn OS;
        private DataGridViewTextBoxColumn T;
        private DataGridViewTextBoxColumn Acrescimo;
        private DataGridViewTextBoxColumn Terminal;
        private DataGridViewTextBoxColumn Usuarioa;
        private ToolStripMenuItem enviarNFCeemLoteToolStripMenuItem;
        private ToolStripStatusLabel toolStatus;
        private ToolStripMenuItem inutilizarNFCeEmLoteToolStripMenuItem;
        private DataGridViewTextBoxColumn CodProd;
        private DataGridViewTextBoxColumn Produto;
        private DataGridViewTextBoxColumn Quantidade;
        private DataGridViewTextBoxColumn PrecoVendaa;
        private DataGridViewTextBoxColumn PrecoTotal;
        private DataGridViewTextBoxColumn Unidade;
        private DataGridViewTextBoxColumn DescontoTotal;
        private DataGridViewTextBoxColumn AcrescimoTotal;

        /// <summary>
        /// Stores the caller's mode, company, user, SAT flag and shared POS printer.
        /// InitializeComponent runs first so the designer controls exist before any field refers to
        /// them.
        /// </summary>
        public BuscaVendas(string vendasoupdv, int codigoempresa, string empresa, string usuario, bool emitesat, ACBrLib.PosPrinter.ACBrPosPrinter posPrinter)
        {
            InitializeComponent();

            vendaspdv = vendasoupdv;

            this.codigoempresa = codigoempresa;

            this.empresa = empresa;
            this.usuario = usuario;
            this.emitesat = emitesat;
            this.posPrinter = posPrinter;

        }

        /// <summary>
        /// Prepares the screen in a fixed order: pending NFC-e check, parameters, company flags,
        /// issuer data and finally the terminal. Any exception shows its message and skips every
        /// step after the one that failed.
        /// </summary>
        private void BuscaVendas_Load(object sender, EventArgs e)
        {
            try
            {
                // Gives the shared command an open connection before any later use.
                comando.Connection = conn.conectar();

                // The XML-generation menu item stays visible for a single fixed user name only.
                // Every other user has it hidden.
                if (parametros.usuario != "MILAFEN")
                    gerarXMLNFCeToolStripMenuItem.Visible = false;

                // Both date filters default to today, so the first search covers only the current
                // day.
                this.dateInicio.Text = DateTime.Now.ToShortDateString();
                this.dateFim.Text = DateTime.Now.ToShortDateString();

                cmbStatusSAT.Text = "TODOS";

                // Must run before the check below, because it is what makes btnNFCEPendente
                // visible when pending NFC-e sales exist.
                buscaNFCEPendentes();

                if (btnNFCEPendente.Visible)
                {
                    Aplicacoes.AvisoBuscaVendas aviso = new Aplicacoes.AvisoBuscaVendas();
                    aviso.ShowDialog();
                }


                this.codigovenda = 0;
                // Hides the payment-code column. The row click still reads column 2 to choose the
                // payment form.
                dgvVendas.Columns[2].Visible = false;

                Principal.Classes.BuscaParametrosEmpresa bp = new Principal.Classes.BuscaParametrosEmpresa();

                this.impressaonfce = bp.buscaParamentrosEmpresaString("ImpressaoNFCE", codigoempresa);
                this.impressaosat = bp.buscaParamentrosEmpresaString("ImpressaoSAT", codigoempresa);
                // Default applies when not in PDV mode, where the parameter is never read.
                pdBuscaVendaTerminal = "N";
                if (vendaspdv == "pdv")
                {
                    // In PDV mode the parameter defaults to "S". With "S" the terminal filter is
                    // locked to this terminal; any other value lets the user type one.
                    pdBuscaVendaTerminal = pd.buscaParametroDinamico("BUSCA_VENDA_TERMINAL", codigoempresa, "CONSUMER", "NA TELA DE BUSCA VENDAS, BUSCAR SOMENTE DO TERMINAL QUE ESTÁ SENDO USADO NO MOMENTO, EXE: SE O PDV É DO TERMINAL 1 BUSCAR SOMENTE VENDAS DESSE TERMINAL. S=SIM N=NÃO PADRÃO=S", "S");
                    if (pdBuscaVendaTerminal == "S")
                        txbTerminalBusca.Enabled = false;
                    else
                    {
                        txbTerminalBusca.Enabled = true;
                    }
                }

                this.impressaocentralizador = pd.buscaParametroDinamico("UTILIZA_IMPRESSAO_CENTRALIZADOR", codigoempresa, "PDV", "UTILIZA IMPRESSÃO E ABERTURA DE GAVETA PELO ARQUIVO CENTRALIZADOR. S = SIM, N = NÃO. PADRÃO = N", "N");

                this.pdImprimeCancelamnetoVenda = pd.buscaParametroDinamico("IMPRIME_CANCELAMENTO_VENDA", codigoempresa, "PDV", "IMPRIME A VENDA QUANDO FOR CANCELADA, PARA TER UM COMPROVANTE DE CANCELAMENTO. S = SIM, N = NÃO. PADRÃO = S", "S");
                this.pdEmiteBoletoVenda = pd.buscaParametroDinamico("EMITE_BOLETO_VENDA", codigoempresa, "VENDA", "EMITE BOLETO BANCÁRIO AO FINALIZAR A VENDA. S=SIM N=NÃO PADRÃO:M", "N");

                if (pdEmiteBoletoVenda == "N")
                {
                    emitirBoletoToolStripMenuItem.Visible = false;
                    reimprimirBoletoToolStripMenuItem.Visible = false;
                    enviarBoletoEmailToolStripMenuItem.Visible = false;
                }

                if (impressaocentralizador == "S")
                {
                    // Created with empty arguments, and only when centralised printing is on.
                    ACBrNFe = new ACBrLib.NFe.ACBrNFe("", "");
                }

                txbDataAtual.Text = DateTime.Now.ToString("dd/MM/yyyy");


                buscadadosempresa();

                // Reads whether the company issues NFC-e and SAT. Each "N" (or any value other
                // than "S") hides that document's menu items.
                string sql = "SELECT EmiteSAT, EmiteNFCE from Empresa where codigo = '" + codigoempresa.ToString() + "'";
                SqlCommand cm = new SqlCommand(sql, conn.conectar());
                conn.conectar();

                SqlDataReader dr;

                dr = cm.ExecuteReader();
                // If the company row is missing, neither branch runs: emitenfce keeps its default
                // false and emitesat keeps the constructor value.
                if (dr.HasRows)
                {
                    dr.Read();
                    if (dr["EmiteNFCE"].ToString() == "S")
                    {
                        emitenfce = true;
                    }
                    else
                    {
                        emitenfce = false;
                        enviarNFCeToolStripMenuItem.Visible = false;
                        reimprimirNFCeToolStripMenuItem.Visible = false;
                        inutilizarNFCeToolStripMenuItem.Visible = false;
                        enviarNFCeemLoteToolStripMenuItem.Visible = false;
                    }

                    if (dr["EmiteSAT"].ToString() == "S")
                    {
                        emitesat = true;
                    }
                    else
                    {
                        emitesat = false;
                        enviarSATToolStripMenuItem.Visible = false;
                        reimprimirSATToolStripMenuItem.Visible = false;
                        importarXMLSATToolStripMenuItem.Visible = false;
                    }


                }
                conn.desconectar();

                // With neither fiscal document enabled, the fiscal-status column and the status
                // filter have no meaning, so all three are hidden.
                if (emitenfce == false && emitesat == false)
                {
                    this.dgvVendas.Columns[5].Visible = false;
                    lblStatusSAT.Visible = false;
                    cmbStatusSAT.Visible = false;
                }


                conn.desconectar();
                // Loads the issuer data used to build and print fiscal documents. The isnull
                // wrappers turn NULL columns into 0, so the numeric conversion below does not fail
                // on an empty column.
                string sql1 = "SELECT Razao, Estado, Fantasia, Cnpj, Ie, isnull(ProximaNFE,0) as ProximaNFE, EmiteNFE, RegimeEmpresa, isnull(CNAE, 0) as CNAE, isnull(ModeloNFe,0) as ModeloNFe, isnull(SerieNFe,0) as SerieNFe, ObservacaoNotaFiscal, Endereco, Bairro, Cidade, Telefone, NumeroEndereco, IBGE, CEP, AmbienteNFCE, IDTokenNFCE, CSCNFCE, isnull(CNPJSoftwareHouse,0) as CNPJSoftwareHouse, isnull(AssinaturaSoftwareHouse,0) as AssinaturaSoftwareHouse, isnull(CNPJEmitenteSAT,0) as CNPJEmitenteSAT, isnull(IEEmitenteSAT,0) as IEEmitenteSAT, VersaoXMLSAT FROM Empresa WHERE Codigo = '" + codigoempresa.ToString() + "'";
                SqlCommand conn1 = new SqlCommand(sql1, conn.conectar());
                conn.conectar();
                SqlDataReader dr1;
                dr1 = conn1.ExecuteReader();
                if (dr1.Read())
                {
                    this.enderecoemitente = dr1["Endereco"].ToString();
                    this.versaoxmlsat = dr1["VersaoXMLSAT"].ToString();

                    this.bairroemitente = dr1["Bairro"].ToString();
                    this.cidadeemitente = dr1["Cidade"].ToString();
                    this.telefoneemitente = dr1["Telefone"].ToString();
                    // Strips punctuation but not spaces, e.g. "(11) 3333-4444" becomes "11
                    // 33334444".
                    this.telefoneemitente = this.telefoneemitente.Replace(".", "");
                    this.telefoneemitente = this.telefoneemitente.Replace("-", "");
                    this.telefoneemitente = this.telefoneemitente.Replace("(", "");
                    this.telefoneemitente = this.telefoneemitente.Replace(")", "");
                    this.numeroenderecoemitente = dr1["NumeroEndereco"].ToString();
                    this.ibgeemitente = dr1["IBGE"].ToString();
                    this.cepemitente = dr1["CEP"].ToString();
                    this.razaoemitente = dr1["Razao"].ToString();
                    this.fantasiaemitente = dr1["Fantasia"].ToString();
                    this.cnpjemitentenfce = dr1["Cnpj"].ToString();
                    // Keeps only the digits of a formatted CNPJ, e.g. "12.345.678/0001-90" becomes
                    // "12345678000190". cnpjEmpresa below keeps the formatted text.
                    this.cnpjemitentenfce = this.cnpjemitentenfce.Replace(".", "");
                    this.cnpjemitentenfce = this.cnpjemitentenfce.Replace("-", "");
                    this.cnpjemitentenfce = this.cnpjemitentenfce.Replace("/", "");
                    this.cnpjEmpresa = dr1["Cnpj"].ToString();
                    this.ieemitentenfce = dr1["Ie"].ToString();
                    // ProximaNFE is isnull'd in the query, so a NULL column arrives as "0" and
                    // parses to 0.
                    this.proximanfeemitente = Convert.ToInt32(dr1["ProximaNFE"].ToString());
                    this.emitenfeempresa = dr1["EmiteNFE"].ToString();
                    this.regimeemitente = dr1["RegimeEmpresa"].ToString();
                    this.cnaemitente = dr1["CNAE"].ToString();
                    this.ambienteemitente = dr1["AmbienteNFCE"].ToString();
                    this.idtokennfce = dr1["IDTokenNFCE"].ToString();
                    this.cscnfce = dr1["CSCNFCE"].ToString();
                    this.cnpjsoftwarehouse = dr1["CNPJSoftwareHouse"].ToString();
                    this.assinaturasoftwarehouse = dr1["AssinaturaSoftwareHouse"].ToString();
                    this.cnpjemitentesat = dr1["CNPJEmitenteSAT"].ToString();
                    this.ieemitentesat = dr1["IEEmitenteSAT"].ToString();
                    this.UFEmpresa = dr1["Estado"].ToString();

                }

                // Terminal comes from key Terminal in section CAIXA. It fills the display box,
                // terminalAtual and the search filter box alike.
                string terminal = ini.IniReadValue("CAIXA", "Terminal");
                txbTerminal.Text = terminal;
                terminalAtual = terminal;
                txbTerminalBusca.Text = txbTerminal.Text;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Counts NFC-e sales of this company with status PENDENTE. A count such as 3 sets the
        /// button text to "3 NFCEs pendentes…" and shows it. A count of 0 leaves the button as it
        /// was.
        /// </summary>
        private void buscaNFCEPendentes()
        {
            conn.desconectar();

            // COUNT always yields one row, so the HasRows and Read checks below only guard the
            // shape of the result.
            string sql = "select isnull(COUNT(Codigo),0) Codigo from VendaC where StatusSAT = 'PENDENTE' and TipoFiscal = 'NFCE' and CodEmp = '" + codigoempresa.ToString() + "'";
            SqlCommand sqlCm = new SqlCommand(sql, conn.conectar());
            conn.conectar();

            SqlDataReader sqlDr;
            sqlDr = sqlCm.ExecuteReader();
            if (sqlDr.HasRows)
            {
                if (sqlDr.Read())
                {
                    if (int.Parse(sqlDr["Codigo"].ToString()) > 0)
                    {
                        btnNFCEPendente.Text = sqlDr["Codigo"].ToString() + " NFCEs pendentes \n Clique aqui para visualizar!";
                        btnNFCEPendente.Visible = true;
                    }
                }
            }
            conn.desconectar();
        }

        /// <summary>
        /// Loads address, district, city, mobile and nickname of one client into fields used when
        /// printing.
        /// </summary>
        private void buscaDadosCliente(int codigoCliente)
        {
            // Cleared first, so a client code with no row leaves blanks instead of the previous
            // sale's client.
            endereco_cliente = "";
            cidade_cliente = "";
            bairro_cliente = "";
            celular_cliente = "";
            fantasiaCliente = "";


            conn.desconectar();
            string sqlEmitente = "select Endereco, NumeroEndereco, Apelido, Cidade, Bairro, Celular from cliente where Codigo = '" + codigoCliente.ToString() + "'";
            SqlCommand conn1Emitente = new SqlCommand(sqlEmitente, conn.conectar());

            conn.conectar();
            SqlDataReader dr;
            dr = conn1Emitente.ExecuteReader();
            if (!dr.HasRows)
            {
                return;
            }
            else
            {
                // If several rows came back, the last one read wins.
                while (dr.Read())
                {
                    // Combines street and number, e.g. "Rua A" and "10" give "Rua A N° 10".
                    endereco_cliente = dr["Endereco"].ToString() + " N° " + dr["NumeroEndereco"].ToString();
                    cidade_cliente = dr["Cidade"].ToString();
                    bairro_cliente = dr["Bairro"].ToString();
                    celular_cliente = dr["Celular"].ToString();
                    fantasiaCliente = dr["Apelido"].ToString();
                }
                conn.desconectar();
            }
        }
        private void clienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaBuscaVenda();

        }
        /// <summary>
        /// Esc (key value 27) closes the form. Enter is turned into Tab, or Shift+Tab when Shift is
        /// held, so Enter moves between fields in either direction.
        /// </summary>
        private void BuscaVendas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
                this.Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        /// <summary>
        /// Esc closes the form. In "vendas" mode, Enter returns the selected sale when
        /// UTILIZA_CODIGO_TELA_VENDAS is "S", which is its default.
        /// </summary>
        private void dgvVendas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
                this.Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                if (vendaspdv == "vendas")
                {
                    if (pd.buscaParametroDinamico("UTILIZA_CODIGO_TELA_VENDAS", parametros.CodEmpresa, "VENDA", "UTILIZA O CAMPO CÓDIGO NA TELA INCIAL DO VENDAS (O CAMPO CÓDIGO É UTILIZA PARA BUSCAR UMA VENDA JÁ REALIZADA). S = SIM, N = NÃO. PADRÃO = S", "S") == "S")
                    {
                        if (dgvVendas.Rows.Count > 0)
                        {
                            // Hands the selected sale's code back through the shared
                            // parametros.codigo before closing.
                            parametros.codigo = Convert.ToInt32(dgvVendas.SelectedRows[0].Cells[0].Value.ToString());
                            Close();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Marks Enter as handled so the focused control does not also act on the key after the
        /// form has turned it into Tab.
        /// </summary>
        private void BuscaVendas_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (Char)Keys.Enter)
            {
                e.Handled = true;
            }

        }

        private void txbCodFornecedor_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Colours the pending-NFC-e button yellow, then runs the search.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            btnNFCEPendente.BackColor = Color.Yellow;
            chamaBuscaVenda();
        }

        private void dgvVendas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Selects a sale. It loads the sale's products, receivables and observation, copies the
        /// row's cells into fields, and loads the client. Clicks on the header row (RowIndex -1)
        /// are ignored.
        /// </summary>
        private void dgvVendas_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvVendas.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    string codvenda = dgvVendas.Rows[e.RowIndex].Cells[0].Value.ToString();

                    // Column 0 must hold an integer sale code, or int.Parse throws.
                    codigovenda = int.Parse(dgvVendas.Rows[e.RowIndex].Cells[0].Value.ToString());

                    codigoos = dgvVendas.Rows[e.RowIndex].Cells[10].Value.ToString();

                    // Commits any pending cell edit before the grids below are reloaded.
                    dgvVendas.EndEdit();

                    buscaProdutos(codigovenda);
                    buscaReceber(codigovenda, codigoos);
                    buscaObservacao(codigovenda);

                    dgvProdutos.ClearSelection();

                    // Maps the payment code in column 2 to a fiscal payment code: DIN→01, CHV and
                    // CHP→02, CRC→03, and any other text→05 with CRD.
                    if (dgvVendas.Rows[e.RowIndex].Cells[2].Value.ToString() == "DIN")
                    {
                        parametros.formapagamentopdv = "01";
                        parametros.formapagamentopdv2 = "DIN";
                    }
                    else if (dgvVendas.Rows[e.RowIndex].Cells[2].Value.ToString() == "CHV")
                    {
                        parametros.formapagamentopdv = "02";
                        parametros.formapagamentopdv2 = "CHV";
                    }
                    else if (dgvVendas.Rows[e.RowIndex].Cells[2].Value.ToString() == "CHP")
                    {
                        parametros.formapagamentopdv = "02";
                        parametros.formapagamentopdv2 = "CHP";
                    }
                    else if (dgvVendas.Rows[e.RowIndex].Cells[2].Value.ToString() == "CRC")
                    {
                        parametros.formapagamentopdv = "03";
                        parametros.formapagamentopdv2 = "CRC";
                    }
                    else
                    {
                        parametros.formapagamentopdv = "05";
                        parametros.formapagamentopdv2 = "CRD";
                    }
                    // Column layout read here: 1 client name, 3 total, 4 movement date, 5 status,
                    // 6 discount, 7 fiscal type, 8 subtotal, 9 client code, 11 change.
                    this.valortotalvenda = dgvVendas.Rows[e.RowIndex].Cells[3].Value.ToString();
                    this.codigocliente = dgvVendas.Rows[e.RowIndex].Cells[9].Value.ToString();
                    this.desconto = dgvVendas.Rows[e.RowIndex].Cells[6].Value.ToString();
                    this.nomecliente = dgvVendas.Rows[e.RowIndex].Cells[1].Value.ToString();
                    this.statusvenda = dgvVendas.Rows[e.RowIndex].Cells[5].Value.ToString();
                    this.datamovimentovenda = dgvVendas.Rows[e.RowIndex].Cells[4].Value.ToString();
                    this.subtotal = dgvVendas.Rows[e.RowIndex].Cells[8].Value.ToString();
                    this.tipofiscal = dgvVendas.Rows[e.RowIndex].Cells[7].Value.ToString();
                    this.troco = dgvVendas.Rows[e.RowIndex].Cells[11].Value.ToString();

                    // Column 9 must parse as an integer client code.
                    buscaDadosCliente(int.Parse(codigocliente));

                }
            }
        }

        private void txbFornecedor_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns the stock of every product in dgvProdutos after a sale is deleted. It uses the
        /// clicked sale's code in each movement's observation, e.g. "EXCLUSÃO VENDA: 123".
        /// </summary>
        public void InsereEstoqueExclusao()
        {
            conn.desconectar();
            string sql = "insert into Estoque (CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, DataHora, Usuario) values (@CodProduto, @TipoMovimento, @Quantidade, @Entrada, @Venda, @CodEmp, @Data, @Observacao, getdate(), @Usuario)";

            try
            {
                conn.conectar();

                for (int i = 0; i < dgvProdutos.RowCount; i++)
                {
                    // A new command per row, so parameters added in one pass do not pile up on the
                    // next.
                    SqlCommand cmd = new SqlCommand(sql, conn.conectar());

                    string qtde = Convert.ToString(dgvProdutos.Rows[i].Cells[2].Value);

                    // Converts the grid's quantity text to dot-decimal form, e.g. "1.234,5" →
                    // "1234,5" → "1234.5".
                    qtde = qtde.Replace(".", "");

                    qtde = qtde.Replace(',', '.');

                    string datamovimento = txbDataAtual.Text;

                    // Reformats the date box (dd/MM/yyyy) into yyyy-MM-dd. DateTime.Parse reads it
                    // with the current culture.
                    datamovimento = DateTime.Parse(txbDataAtual.Text).ToString("yyyy-MM-dd");

                    // Products flagged for component handling have their components' stock
                    // reversed by VerificaComponentes instead of getting a direct insert here.
                    if (componentes.verificaComponenteCancelar(int.Parse(dgvProdutos.Rows[i].Cells[0].Value.ToString()), codigovenda.ToString()))
                    {
                        componentes.retiraEstoqueProdutosComponentes(int.Parse(dgvProdutos.Rows[i].Cells[0].Value.ToString()), dgvProdutos.Rows[i].Cells[2].Value.ToString(), codigovenda.ToString(), datamovimento, codigoempresa, "EXCLUSÃO VENDA: " + codigovenda.ToString());
                    }
                    else
                    {

                        cmd.Parameters.AddWithValue("@CodProduto", dgvProdutos.Rows[i].Cells[0].Value);
                        // "E" records the movement as an entry, putting the sold quantity back
                        // into stock.
                        cmd.Parameters.AddWithValue("@TipoMovimento", "E");
                        cmd.Parameters.AddWithValue("@Quantidade", qtde);
                        cmd.Parameters.AddWithValue("@Entrada", "");
                        cmd.Parameters.AddWithValue("@Venda", "");
                        cmd.Parameters.AddWithValue("@CodEmp", codigoempresa);
                        cmd.Parameters.AddWithValue("@Data", datamovimento);
                        cmd.Parameters.AddWithValue("@Observacao", "EXCLUSÃO VENDA: " + codigovenda.ToString());
                        cmd.Parameters.AddWithValue("@Usuario", usuario);
                        cmd.CommandText = sql;

                        cmd.ExecuteNonQuery();
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void dgvVendas_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Finds the open cash register (Status 'A') of the terminal typed in txbTerminal for this
        /// company. With several open rows the last one read is kept, and with none CodigoCaixa
        /// keeps its previous value.
        /// </summary>
        public void VerificaCaixa()
        {
            string sql = "SELECT Codigo from CaixaC where Terminal = @Terminal and Status = 'A' and CodEmp = '" + codigoempresa.ToString() + "'";
            SqlCommand cm = new SqlCommand(sql, conn.conectar());
            cm.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
            conn.conectar();

            SqlDataReader dr;

            dr = cm.ExecuteReader();
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    CodigoCaixa = Convert.ToString(dr["Codigo"]);
                }
                conn.desconectar();
            }
        }

        /// <summary>
        /// Same open-register lookup as VerificaCaixa, but the query runs on the PDV database
        /// through connPDV.
        /// </summary>
        public void VerificaCaixaPDVOFF()
        {
            connPDV.desconectar();
            string sql = "SELECT Codigo from CaixaC where Terminal = @Terminal and Status = 'A' and CodEmp = '" + codigoempresa.ToString() + "'";
            SqlCommand cm = new SqlCommand(sql, connPDV.conectar());
            cm.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
            conn.conectar();

            SqlDataReader dr;

            dr = cm.ExecuteReader();
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    CodigoCaixa = Convert.ToString(dr["Codigo"]);
                }
                connPDV.desconectar();
            }
        }
    }
}
