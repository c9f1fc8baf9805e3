/*
 * Runs the goods-receipt screen, where the user records incoming merchandise either by hand or
 * from a supplier's NF-e XML file. The static Abrir method either brings an open instance to the
 * front or creates one, and the constructor stores the XML mode and access key that Load reads
 * later. Load reads system and per-company parameters to decide which price fields and columns are
 * shown. It then reads the company's CNPJ and NF-e environment and, in XML mode, loads and
 * deserializes the matching procNFe file and queues criaEntrada to run after the form appears. Key
 * handlers move focus with Enter, and Escape either closes the form or resets it, while the
 * product-code box looks up cost and sale price for the current company.
 */
using iTextSharp.text.pdf;
using Principal.Classes;
using Principal.Aplicacoes;
using Principal.Classes.Nfe;
using Principal.Aplicacoes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Newtonsoft.Json;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Xml.NFe;
using Unimake.Unidanfe;
using ACBrLib.Core.NFe;
using ACBrLib.Core.Cooperativa;
using System.Management;
using Microsoft.SqlServer.Server;
using System.Xml.Serialization;
using ZXing;
using QRCoder;
using static Principal.parametros;
using System.Management.Instrumentation;
using System.Speech.Synthesis;


namespace Principal
{
    public partial class EntradaMercadoria : Form
    {
        private bool processandoFilaXml = false;
        private DataGridView dgvProduto;
        private Panel panel1;
        private TextBox txbCodFornecedor;
        private TextBox txbFornecedor;
        private Label label17;
        private txtQtd txbQuantidade;
        private Label label2;
        private Label label1;
        private TextBox txbCodProduto;
        private TextBox txbNomeProduto;
        private Button btnInserir;
        private txtValor txbPrecoCusto;
        private Label label3;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuToolStripMenuItem;
        private ToolStripMenuItem salvarToolStripMenuItem;
        private ToolStripMenuItem excluirToolStripMenuItem;
        private ToolStripMenuItem clienteToolStripMenuItem;
        private TextBox txbCodigoEntrada;
        private Label label5;
        private TextBox txbCodigo;
        private txtValor txbPrecoCustoTotal;
        private Label label9;
        private txtData txbDataEntrada;
        private Label label12;
        private txtValor txbMargem;
        private Label label15;
        private txtValor txbPrecoVendaVista;
        private Label lblPrecoVendaVista;
        private TextBox txbNumeroNota;
        private Label label16;
        private TextBox txbChaveXML;
        private Label label18;
        private ToolStripMenuItem selecionarCertificadoDigitalToolStripMenuItem;
        private Label lblItem;
        private Panel panelAlterandoItem;
        private Label label19;
        private Label lblProdutoAlterando;
        private Label lblProdutoConsumo;
        private TextBox txbBuscaProduto;
        private TextBox txbValorTotalVenda;
        private TextBox lblQntEntrada;
        private TextBox lblQuantidade;
        private Conexao conn = new Conexao();
        private SqlCommand comando = new SqlCommand();
        private BuscaParametros parametro = new BuscaParametros();
        private Principal.Classes.BuscaParametroDinamico pd = new Classes.BuscaParametroDinamico();
        private Principal.Classes.MovimentacaoBancaria movimentacaobancaria = new Classes.MovimentacaoBancaria();
        private Principal.Classes.BuscaProdutoCadastro buscaProd = new Classes.BuscaProdutoCadastro();
        private Principal.Classes.VerificaComponentes componentes = new Classes.VerificaComponentes();
        private List<parametros.PagarEntradaMercadoria> formasPagamento = new List<parametros.PagarEntradaMercadoria>();
        private Principal.Classes.ControleValidadeProduto validade = new Classes.ControleValidadeProduto();
        private Principal.Classes.BuscaCampoTabela campo = new Classes.BuscaCampoTabela();
        private List<parametros.contasPagar> listaPagarXML = new List<parametros.contasPagar>();
        public int codigo = 0;
        private int iten = 1;
        /// <summary>
        /// Quantity kept as decimal so fractional amounts can be handled alongside prices.
        /// </summary>
        private decimal qtdentrada = 0;
        /// <summary>
        /// Flags held as "S"/"N" strings rather than bools, and compared against those exact
        /// strings elsewhere.
        /// </summary>
        private string produtoconsumo = "N";
        private decimal itenrodape = 0;
        private string xmlretorno = "";
        /// <summary>
        /// Set to "S" in Load when the EntradaXML parameter is on; otherwise it stays "N".
        /// </summary>
        private string entradaxml = "N";
        /// <summary>
        /// Raw value of the AlterarPrecoEntrada parameter, read in Load and kept as text.
        /// </summary>
        private string mantemvalormargem = "";
        private string descontoimportaxml = "0";
        private string outrasdespesasimportaxml = "0";
        private bool continuaimportando = true;
        /// <summary>
        /// Dynamic parameter values read in Load; each falls back to "N" when the parameter returns
        /// its default.
        /// </summary>
        private string lancacontapagar = "N";
        /// <summary>
        /// Company CNPJ with dots, dashes and slashes removed in Load; it stays empty if the
        /// company row is not found.
        /// </summary>
        private string cnpjemitente = "";
        private string ambienteemitente = "";
        private string pdAlteraCusto = "";
        /// <summary>
        /// "S" only when the PrecoPrazoVendas parameter is on; Load uses it to show or hide the
        /// credit-price field and grid column.
        /// </summary>
        private string precovendaprazo = "N";
        private Principal.Classes.Desmembramento desmembramento = new Classes.Desmembramento();
        private int codigoentrada = 0;
        /// <summary>
        /// Both set by the constructor; Load reads them to decide whether to open the supplier XML
        /// named by the key.
        /// </summary>
        private bool entradaPorXML = false;
        private string chaveXML = "";
        private readonly List<ItemEntradaXml> itensPendentesXml = new List<ItemEntradaXml>();

        /// <summary>
        /// Path is built from Environment.CurrentDirectory, which is the process working directory
        /// and not necessarily the executable's folder.
        /// </summary>
        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + "\\" + "Parametros.ini");
        private System.ComponentModel.IContainer components = null;
        private txtValor txbCustoTotal;
        private Label label23;
        private Label label24;
        private txtValor txbOutrasDespesas;
        private txtValor txbIPI;
        private Label label22;
        private txtValor txbSubstituicao;
        private PanelPersonalizado panelPersonalizado5;
        private PanelPersonalizado panelPersonalizado9;
        private Label label29;
        private PanelPersonalizado panelPersonalizado8;
        private PanelPersonalizado panelPersonalizado7;
        private PanelPersonalizado panelPersonalizado2;
        private Label label25;
        private PanelPersonalizado panelPersonalizado1;
        private PanelPersonalizado panelPersonalizado3;
        private PanelPersonalizado panelPersonalizado6;
        private Label label27;
        private PanelPersonalizado panelPersonalizado4;
        private Label label28;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel8;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolUsuariodata;
        private txtData txbDataAtual;
        private Label label53;
        private GroupBox groupBox3;
        private Label label6;
        private TextBox txbCodTributacao;
        private TextBox txbNomeTributacao;
        private TextBox txbDescricaoNCM;
        private Label label10;
        private TextBox txbNCM;
        private GroupBox groupBox1;
        private GroupBox groupValidade;
        private txtDataBranco txbDataValidade;
        private Label label11;
        private Label label20;
        private TextBox txbLote;
        private txtValor txbNovoPrecoCusto;
        private Label label13;
        private txtValor txbPrecoVenda;
        private Label label4;
        private ToolStripMenuItem imprimirToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel9;
        private Label label21;
        private txtValor txbFrete;
        private FlowLayoutPanel pnlLegendaCustos;
        private Label lblLegendaMaior;
        private Label lblLegendaMenor;
        private Label lblLegendaIgual;
        private PanelPersonalizado pnlIndicadorCusto;
        private Label lblDescricaoCusto;
        private PanelPersonalizado panelPersonalizado10;
        private Label label7;
        private PanelPersonalizado panelPersonalizado21;
        private PanelPersonalizado panelPersonalizado19;
        private Label label26;
        private Label label8;
        private txtValor txbDesconto;
        private Label label30;
        private Label lblPrecoVendaPrazo;
        private txtValor txbPrecoVendaPrazo;
        private Label label14;
        private txtInteiro txbSerie;
        private Label label31;
        private ToolStripMenuItem importarPréEntradaToolStripMenuItem;
        private DataGridViewTextBoxColumn Itens;
        private DataGridViewTextBoxColumn CodProd;
        private DataGridViewTextBoxColumn Produto;
        private DataGridViewTextBoxColumn Un;
        private DataGridViewTextBoxColumn PrecoUnit;
        private DataGridViewTextBoxColumn Qtd;
        private DataGridViewTextBoxColumn PrecoTotal;
        private DataGridViewTextBoxColumn NovoCusto;
        private DataGridViewTextBoxColumn PrecoVendaVistaDGV;
        private DataGridViewTextBoxColumn NovaMargem;
        private DataGridViewTextBoxColumn EstAtual;
        private DataGridViewTextBoxColumn DescontoTotal;
        private DataGridViewTextBoxColumn CustoAnt;
        private DataGridViewTextBoxColumn Lote;
        private DataGridViewTextBoxColumn DataValidad;
        private DataGridViewTextBoxColumn PrecoVendaPrazoDGV;
        private DataGridViewTextBoxColumn BaseIPI;
        private DataGridViewTextBoxColumn ValorIPI;
        private DataGridViewTextBoxColumn BaseICMS;
        private DataGridViewTextBoxColumn ValorICMS;
        private DataGridViewTextBoxColumn CFOP;
        private DataGridViewTextBoxColumn CST;
        private DataGridViewTextBoxColumn ValorICMSSt;
        private DataGridViewTextBoxColumn ValorFCP;
        private DataGridViewTextBoxColumn CustoUNNota;
        private DataGridViewTextBoxColumn CodPreEntradaMercadoria;
        private DataGridViewTextBoxColumn CustoAnterior;
        private DataGridViewTextBoxColumn EstoqueAnterior;
        private PictureBox picXmlIcon;
        private ToolStrip toolStrip1;
        private ToolStripButton toolGravar;
        private ToolStripButton toolBuscar;
        private ToolStripButton toolExcluir;
        private ToolStripButton toolLimpar;

        /// <summary>
        /// Only stores the two arguments after building the controls; nothing is loaded until the
        /// Load event runs.
        /// </summary>
        public EntradaMercadoria(bool entradaPorXml, string chavexml)
        {
            InitializeComponent();
            entradaPorXML = entradaPorXml;
            chaveXML = chavexml;
        }
        /// <summary>
        /// Keeps at most one receipt screen open: the first EntradaMercadoria found among
        /// Application.OpenForms is restored and activated, and the new arguments are ignored for
        /// it.
        /// </summary>
        public static EntradaMercadoria Abrir(bool entradaPorXml, string chaveXml, Form formularioPrincipal = null)
        {
            var existente = Application.OpenForms.OfType<EntradaMercadoria>().FirstOrDefault();
            if (existente != null)
            {
                // A minimized form would not become visible with BringToFront alone, so its state
                // is set back to Normal first.
                if (existente.WindowState == FormWindowState.Minimized)
                    existente.WindowState = FormWindowState.Normal;

                existente.BringToFront();
                existente.Activate();
                return existente;
            }

            var tela = new EntradaMercadoria(entradaPorXml, chaveXml);

            // An MDI container parent makes the screen a child window; a plain parent form becomes
            // the owner, so the screen stays above it; with no parent it opens as a top-level
            // window.
            if (formularioPrincipal != null && formularioPrincipal.IsMdiContainer)
            {
                tela.MdiParent = formularioPrincipal;
                tela.Show();
            }
            else if (formularioPrincipal != null)
            {
                tela.Show(formularioPrincipal);
            }
            else
            {
                tela.Show();
            }

            return tela;
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void txbCodFornecedor_KeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Parameter reads come first so the visibility of fields and grid columns is set before
        /// any XML data is loaded into them.
        /// </summary>
        private void EntradaMercadoria_Load(object sender, EventArgs e)
        {
            if (parametro.buscaParamentros("EntradaXML"))
            {
                entradaxml = "S";
            }
            // The totals start at "0,00", written with a comma because the value boxes use the
            // comma as decimal separator.
            txbFrete.Text = "0,00";
            txbSubstituicao.Text = "0,00";
            txbIPI.Text = "0,00";
            txbOutrasDespesas.Text = "0,00";
            txbCustoTotal.Text = "0,00";
            txbDataEntrada.Text = DateTime.Now.ToShortDateString();
            if (parametro.buscaParamentros("PrecoPrazoVendas"))
            {
                precovendaprazo = "S";
            }
            // precovendaprazo is only ever "S" or "N", so exactly one of these two blocks runs:
            // labels and headers are renamed, or the credit-price controls are hidden.
            if (precovendaprazo == "S")
            {
                lblPrecoVendaVista.Text = parametro.buscaParamentrosString("DescricaoPrecoVista");
                lblPrecoVendaPrazo.Text = parametro.buscaParamentrosString("DescricaoPrecoPrazo");
                PrecoVendaPrazoDGV.HeaderText = parametro.buscaParamentrosString("DescricaoPrecoPrazo");
                PrecoVendaVistaDGV.HeaderText = parametro.buscaParamentrosString("DescricaoPrecoVista");
            }
            if (precovendaprazo == "N")
            {
                txbPrecoVendaPrazo.Visible = false;
                lblPrecoVendaPrazo.Visible = false;
                PrecoVendaPrazoDGV.Visible = false;
            }

            mantemvalormargem = parametro.buscaParamentrosString("AlterarPrecoEntrada");
            txbDataAtual.Text = DateTime.Now.ToShortDateString();
            // Each call passes the parameter name, the company code, a group, a description and
            // the fallback "N"; the result is kept as a string and compared to "S"/"N".
            lancacontapagar = pd.buscaParametroDinamico("LANCA_CONTA_PAGAR_FINAL_ENTRADA", parametros.CodEmpresa, "ENTRADA_MERCADORIA", "UTILIZA LANÇAMENTO DE CONTA A PAGAR DA ENTRADA DE MERCADORIA NO FINAL DA ENTRADA. S=SIM N=NÃO PADRÃO=N", "N");
            pdAlteraCusto = pd.buscaParametroDinamico("PERMITE_ALTERAR_CUSTO_PRODUTO_ENTRADA_MERCADORIA_XML", parametros.CodEmpresa, "ENTRADA_MERCADORIA", "PERMITE ALTERAR O CAMPO DE CUSTO NA ENTRADA DE MERCADORIA QUANDO REALIZAR A IMPORTAÇÃO DO XML. S=SIM N=NÃO. PADRÃO=N", "N");
            string utilizaValidadeLote = pd.buscaParametroDinamico("UTILIZA_CONTROLE_VALIDADE_LOTE_PRODUTO", parametros.CodEmpresa, "PRODUTO", "UTILIZA CONTROLE DE DATA DE VALIDADE E LOTE DO PRODUTO. S=SIM N=NÃO. PADRÃO=N", "N");
            // Only an exact "N" hides the validity and lot group; any other value leaves it
            // visible.
            if (utilizaValidadeLote == "N")
            {
                groupValidade.Visible = false;
            }
            conn.desconectar();


            // The company code is joined into the SQL text; of the columns selected, only Cnpj and
            // AmbienteNFE are used in this method.
            string sql = "SELECT Razao, Fantasia, Cnpj, Ie, isnull(ProximaNFE,0) as ProximaNFE," +
                " EmiteNFE, RegimeEmpresa, isnull(CNAE, 0) as CNAE, " +
                "isnull(ModeloNFe,0) as ModeloNFe, isnull(SerieNFe,0) as SerieNFe, " +
                "ObservacaoNotaFiscal, Endereco, Bairro, Cidade, Telefone, NumeroEndereco, IBGE, CEP, AmbienteNFE " +
                "FROM Empresa WHERE Codigo = '" + parametros.CodEmpresa + "'";
            SqlCommand cmd = new SqlCommand(sql, conn.conectar());
            conn.conectar();
            SqlDataReader r = cmd.ExecuteReader();
            // With no matching company row both values keep their empty defaults. Example: a
            // stored CNPJ of 12.345.678/0001-90 becomes 12345678000190 after the three Replace
            // calls.
            if (r.Read())
            {
                cnpjemitente = r["Cnpj"].ToString();
                cnpjemitente = cnpjemitente.Replace(@".", "");
                cnpjemitente = cnpjemitente.Replace(@"-", "");
                cnpjemitente = cnpjemitente.Replace(@"/", "");
                ambienteemitente = r["AmbienteNFE"].ToString();
            }
            comando.Connection = conn.conectar();
            // A connection failure here only shows a message; Load goes on to the XML step
            // regardless.
            try { conn.conectar(); } catch (SqlException x) { MessageBox.Show("Falha ao efetuar a conexão. Erro: " + x); }

            conn.desconectar();
            lblProdutoConsumo.Visible = false;
            // In XML mode the file name is the access key followed by -procNFe.xml inside the
            // fixed supplier-XML folder.
            if (entradaPorXML)
            {
                comando.Connection = conn.conectar();
                string caminhoApp = @"C:\\ObvaNo\\Documentos Eletronicos\\XML Fornecedor";
                string xmlFileName = caminhoApp + "\\\\" + chaveXML + "-procNFe.xml";
                if (xmlFileName == "") return;

                Principal.Classes.Nfe.NfeProc nf = new Principal.Classes.Nfe.NfeProc();
                // The file is read inside the try block, so a missing file reaches the message
                // box below. The raw text is kept so it can be passed to
                // criaEntrada together with the deserialized object.
                string conteudoXml = "";
                try
                {
                    String xml = conteudoXml = File.ReadAllText(xmlFileName);
                    // XmlSerializer maps the document onto NfeProc; a file that does not match
                    // that structure throws, and the catch below shows the message and leaves the
                    // form open with no items.
                    XmlSerializer serializer = new XmlSerializer(typeof(Principal.Classes.Nfe.NfeProc));

                    using (StringReader reader = new StringReader(xml))
                    {
                        nf = (Principal.Classes.Nfe.NfeProc)serializer.Deserialize(reader);
                    }
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                    return;
                }
                // Agenda a criação para depois da exibição da tela 
                // Agenda a criação depois da pintura da janela (aparece na hora) 
                if (nf != null)
                    BeginInvoke((Action)(() => criaEntrada(nf, conteudoXml)));
            }
        }
        /// <summary>
        /// Enter with no supplier chosen opens the supplier search instead of looking up the
        /// product, so the user must press Enter again after picking one.
        /// </summary>
        private void txbCodProduto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txbCodFornecedor.Text == "")
                {
                    // parametros.codigo is reset before the dialog opens, so closing it without a
                    // choice leaves 0 and the supplier box is not filled with an earlier
                    // selection.
                    parametros.codigo = 0;
                    BuscaFornecedor buscafornecedor = new BuscaFornecedor();
                    buscafornecedor.ShowDialog();
                    if (parametros.codigo != 0)
                        txbCodFornecedor.Text = parametros.codigo.ToString();
                }

                else
                {
                    try
                    {
                        conn.desconectar();
                        // The product code is sent as a parameter, while the company code is
                        // joined into the text. REPLACE turns the decimal point into a comma so
                        // the cost and price fit the comma-based value boxes.
                        String sql = "SELECT prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ',')  FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE prd.codigo = @codigo and pre.CodEmp = '" + parametros.CodEmpresa + "'";
                        SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                        cmd.Parameters.AddWithValue("@codigo", txbCodProduto.Text);
                        conn.conectar();
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            // The result of Read is not checked: when no row matches, reading
                            // reader[1] throws. The catch treats that, and any other error such as
                            // a connection failure, as "record not found".
                            reader.Read();
                            txbNomeProduto.Text = reader[1].ToString();
                            txbPrecoCusto.Text = reader[2].ToString();
                            txbPrecoVenda.Text = reader[3].ToString();
                        }
                    }
                    catch (Exception)
                    {
                        // The code box is focused and cleared so the user can type another code
                        // right away.
                        txbCodProduto.Focus();
                        txbCodProduto.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// KeyValue 27 is the Escape key.
        /// </summary>
        private void EntradaMercadoria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
                // With no receipt code loaded, Escape asks before closing; answering No only shows
                // a warning and keeps the screen open.
                if (txbCodigo.Text == "")
                {
                    // DialogResult.Yes converts to the string "Yes", so the upper-cased comparison
                    // with "YES" means the user confirmed.
                    if (MessageBox.Show("Confirma Saída da Entrada de Mercadoria?", "Entrada de Mercadoria", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
                    {
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("Cuidado, você pode perder a entrada", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // With a receipt code present, Escape calls limpatela and then liberacampos
                    // instead of closing the form.
                    limpatela();
                    liberacampos();
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus like Tab, and Shift+Enter moves backwards like Shift+Tab.
                SendKeys.Send(e.Shift ? "+{TAB}" : "{TAB}");
            }
        }

        /// <summary>
        /// Marks the carriage return as handled so it is not passed on to the focused control after
        /// KeyDown has already turned it into a Tab.
        /// </summary>
        private void EntradaMercadoria_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }
    }

}
