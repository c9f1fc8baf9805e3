/*
 * Shows a customer's receivable titles in a grid so they can be settled by cash, cheque, card, PIX
 * or ticket, and loads the settings that drive that work. The constructor stores the company code,
 * POS printer and PDV flag; the Load handler then opens the shared SqlCommand connection and
 * copies many company parameters (interest, fine, TEF, ticket, drawer, print options) into fields
 * that later handlers read. Both search entry points check the date window and customer before
 * calling buscaReceber. The button path can first resolve a single open title through the
 * TituloBaixa dialog, which fills in its customer. Escape clears or closes, and Enter moves focus
 * like Tab.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using MetroFramework;
using MetroFramework.Forms;
using System.ComponentModel;
using Principal.Classes;
using System.Linq;
using System.Net.Http;
using ACBrLib.Core;
using ACBrLib.MDFe;
using ACBrLib.Core.DFe;
using ACBrLib.Core.NFCe;
using ACBrLib.Core.MDFe;
using ACBrLib.Core.CTe;
using ACBrLib.Core.NFe;
using ACBrLib.Core.Boleto;
using ACBrLib.Core.Cep;
using ACBrLib.Boleto;
using System.Security.Policy;
using ACBrLib.Core.BAL;
using System.Net.Sockets;
using ACBrLib.Core.Config;
using ACBrLib.Core.Eventos;
using ACBrLib.Core.Extensions;
using ACBrLib.Core.Geral;
using ACBrLib.Core.Mail;
using ACBrLib.Core.PIXCD;
using ACBrLib.Mail;
using ACBrLib.BAL;
using ACBrLib.PIXCD;
using ACBrLib.PosPrinter;

namespace Principal
{
    public partial class BaixaReceber : Form
    {
        /// <summary>
        /// Public so the opener can set it; nothing here reads it.
        /// </summary>
        public string CodigoCaixa;
        int largura;
        string precovenda;
        int resultadoprodutos;
        string impressao;
        int codigoreceber;
        int codigovenda;

        Panel panel9;
        GroupBox groupDataVencimentoPagamento;
        Label label2;
        Label label1;
        GroupBox groupBox1;
        RadioButton radioAbertos;
        RadioButton radioTodos;
        RadioButton radioPagos;
        Label label17;
        MenuStrip menuStrip1;
        ToolStripMenuItem menuToolStripMenuItem;
        ToolStripMenuItem clienteToolStripMenuItem;
        DataGridView dgvCliente;
        StatusStrip statusStrip1;
        ToolStripStatusLabel toolStripStatusLabel1;
        TextBox txbCodCliente;
        TextBox txbNomeCliente;
        Button btnBuscar;
        Label label37;
        Label label19;
        ToolStripMenuItem dinheiroToolStripMenuItem;
        ToolStripMenuItem chequeAVistaToolStripMenuItem;
        ToolStripMenuItem chequeAPrazoToolStripMenuItem;
        ToolStripMenuItem cartãoToolStripMenuItem;
        txtData txbDataAtual;
        Label label21;
        TextBox txbTerminal;
        Label label23;
        ProgressBar progressBar1;
        PrintPreviewDialog previaImpressao;
        System.Drawing.Printing.PrintDocument ImpressaoCrediario;
        System.Drawing.Printing.PrintDocument ImpressaoFatura;
        ToolStripMenuItem imprimirFaturaToolStripMenuItem;
        CheckBox chkSelecionarTodos;
        Button btnInfoTitulos;
        ToolStripStatusLabel toolStripStatusLabel3;
        Button button2;
        Label label29;
        Panel panel2;
        Panel panel3;
        Panel panel4;
        Panel panel5;
        Label label31;
        ToolStripMenuItem pIXToolStripMenuItem;
        Panel panel12;
        ToolStrip toolStrip1;
        ToolStripButton toolGravar;
        ToolStripButton toolBuscar;
        ToolStripButton toolLimpar;
        TextBox lblTotalJuros;
        TextBox lblTotal;
        TextBox lblValorSelecinado;
        TextBox lblValorSelecionadoJuros;
        CheckBox chkTitulo;
        Panel panel13;
        Label label3;
        ToolStripStatusLabel toolStripStatusLabel2;
        txtData dateInicio;
        txtData dateFim;
        Button btnAbaterCredito;
        DataGridViewCheckBoxColumn x;
        DataGridViewTextBoxColumn Sit;
        DataGridViewTextBoxColumn Titulo;
        DataGridViewTextBoxColumn Venda;
        DataGridViewTextBoxColumn Movimento;
        DataGridViewTextBoxColumn Vencimento;
        DataGridViewTextBoxColumn Valor;
        DataGridViewTextBoxColumn Valorcomjuros;
        DataGridViewTextBoxColumn Parcela;
        DataGridViewTextBoxColumn TotParc;
        DataGridViewTextBoxColumn Pagamento;
        DataGridViewTextBoxColumn ValorPago;
        DataGridViewTextBoxColumn ValJuros;
        DataGridViewTextBoxColumn Tipo;
        DataGridViewTextBoxColumn OS;
        ToolStripMenuItem ticketToolStripMenuItem;
        Button btnBaixaDinheiro;
        Button btnBaixaChequeVista;
        Button btnBaixaChequePrazo;
        Button btnBaixaCartao;
        Button btnBaixaPIX;
        Button btnBaixaTicket;
        IContainer components = null;

        /// <summary>
        /// The shared connection helper; Load attaches comando to it, and the title lookup
        /// disconnects and reconnects through it.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        public baixaReceber baixa = new baixaReceber();
        /// <summary>
        /// Both INI paths are built from Environment.CurrentDirectory, so the files are found
        /// relative to the process working directory rather than the executable's folder.
        /// </summary>
        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + "\\Parametros.ini");
        IniFile iniCentralizador = new IniFile(Environment.CurrentDirectory.ToString() + "\\Centralizador.ini");

        public int codigo = 0;
        int codigomovimentacaobancaria = 0;
        /// <summary>
        /// Holds PERCENTUAL_JUROS_BAIXA_RECEBER parsed in Load; it stays 0 if the parameter keeps
        /// its default.
        /// </summary>
        decimal jurosreceber = 0;
        /// <summary>
        /// Day of the month taken at load time, e.g. 7 when the form opens on the seventh.
        /// </summary>
        int diaatual = 0;
        int codigobaixareceber = 0;
        string imprimirselecionados = "N";
        BuscaParametroDinamico parametrodinamico = new BuscaParametroDinamico();
        BuscaCampoTabela buscacampo = new BuscaCampoTabela();

        /// <summary>
        /// Running sums for the grid; clienteToolStripMenuItem_Click sets all four to 0 before each
        /// search so totals from the previous customer are not carried over.
        /// </summary>
        float valortotalvenda = 0;
        float valorselecionado = 0;
        float valorselecionadocomjuros = 0;
        float valorjuros = 0;
        string codigoselecionado = "";
        /// <summary>
        /// Parsed with float.Parse in Load from DIAS_INICIO_COBRANCA_JUROS_BAIXA_RECEBER, whose
        /// default is 0.
        /// </summary>
        float diasiniciocobrancajutos = 0;
        decimal percentualmulta = 0;
        float diascobrancamulta = 0;
        float valorliquido = 0;
        string pdPermiteBaixaParcialAcrescimo = "";
        int selecionou = 0;
        string inserepixmovimentacaobancaria = "";
        bool impsel = false;
        string baixanobanco = "";
        /// <summary>
        /// Starts as "N" and becomes "S" only when the BaixaCartaoAutomatico flag is found in Load.
        /// </summary>
        string baixacartaoautomatico = "N";
        string impressaocentralizador = "";
        /// <summary>
        /// Passed in by the creator of the form, not created here, so its lifetime belongs to the
        /// caller.
        /// </summary>
        ACBrLib.PosPrinter.ACBrPosPrinter posPrinter;
        int codigoempresa = 0;
        string pdBaixaChequeVistaAutomatico = "";
        string utilizaautorizacaocartao = "";
        string pdTerminaisUtilizaTEF = "";
        string pdOrdemBuscaReceber = "";
        string pdIPTEF = "";
        string pdEmpresaTEF = "";
        string pdNumeroTermilanTEF = "";
        string pdCodigoPIXTEF = "";
        string apresentacartoes = "";
        string apresentapix = "";
        string utilizagaveta = "";
        /// <summary>
        /// The six drawer settings are read from Centralizador.ini only when
        /// UTILIZA_IMPRESSAO_CENTRALIZADOR is "S"; otherwise they keep their empty initial values.
        /// </summary>
        string gavetaDIN = "";
        string gavetaCHV = "";
        string gavetaCHP = "";
        string gavetaCRC = "";
        string gavetaCRD = "";
        string gavetaPIX = "";
        /// <summary>
        /// Set from the constructor's optional argument, which defaults to false.
        /// </summary>
        bool pdvAbriu = false;
        Classes.ImpressaoACBR acbr = new Classes.ImpressaoACBR();

        /// <summary>
        /// The arguments are stored before InitializeComponent runs, so they are already set when
        /// Load or any later handler reads them.
        /// </summary>
        public BaixaReceber(int codigoempresa, ACBrLib.PosPrinter.ACBrPosPrinter posPrinter, bool pdvAbriu = false)
        {
            this.codigoempresa = codigoempresa;
            this.posPrinter = posPrinter;
            this.pdvAbriu = pdvAbriu;
            InitializeComponent();
        }

        private void BaixaReceber_Load(object sender, EventArgs e)
        {

            // Formatting to "dd" and parsing back gives the day as an int, e.g. "07" becomes 7.
            diaatual = int.Parse(System.DateTime.Now.ToString("dd"));

            // Opens the connection once for the shared comando; the handlers below use separate
            // commands with their own conectar calls.
            comando.Connection = conn.conectar();

            // Each call passes the parameter key, the company, a group, a description and a value;
            // the value matches the default named in the description (e.g. "N", "0", "S").
            pdIPTEF = parametrodinamico.buscaParametroDinamico("IP_TEF", codigoempresa, "TEF", "NÚMERO DO IP DO TEF FORNECIDO PELA SITEF", "");
            apresentacartoes = parametrodinamico.buscaParametroDinamico("APRESENTAR_CARTAO_DISPONIVEIS", codigoempresa, "PDV", "APRESENTAR UMA TELA COM TODOS OS CARTÕES DIPONÍVEIS PARA FECHAMENTO DO PEDIDO (APRESENTA PARA FACILITAR O FECHAMENTO). S = SIM, N = NÃO. PADRÃO = N", "N");
            apresentapix = parametrodinamico.buscaParametroDinamico("APRESENTAR_PIX_DISPONIVEIS", codigoempresa, "PDV", "APRESENTAR UMA TELA COM TODOS OS PIX DIPONÍVEIS PARA FECHAMENTO DO PEDIDO (APRESENTA PARA FACILITAR O FECHAMENTO). S = SIM, N = NÃO. PADRÃO = N", "N");
            pdTerminaisUtilizaTEF = parametrodinamico.buscaParametroDinamico("NUMERO_TERMINAIS_UTILIZA_TEF", codigoempresa, "TEF", "DIGITE O NÚMERO DOS TERMINAIS (PDV) QUE UTILIZA O TEF, EXEMPLO: 1,2,3,4 SEMPRE SEPARANDO POR VÍRGULAS, PADRÃO: 0 NENHUM TERMINAL", "0");
            pdCodigoPIXTEF = parametrodinamico.buscaParametroDinamico("CODIGO_PIX_UTILIZA_TEF", codigoempresa, "TEF", "CÓDIGO DO CADASTRO DE PIX UTILIZADO PELO TEF, SERIA A VENDA PIX QUE O TEF IRÁ GERAR O QRCODE. EX: 1,2,3 SEPARADOS POR VÍRGULA, PADRÃO: 0 NENHUM PIX UTILIZADO NO TEF", "0");
            pdEmpresaTEF = parametrodinamico.buscaParametroDinamico("NUMERO_EMPRESA_TEF", codigoempresa, "TEF", "NÚMERO DA EMPRESA FORNECIDO PELA SITEF", "");

            string pdMensagemPadraoPINPAD = parametrodinamico.buscaParametroDinamico("MENSAGEM_PADRAO_PINPAD", codigoempresa, "TEF", "MENSAGEM PADRÃO VISOR DO PINPAD", "Bem Vindo!!!");

            BuscaParametros parametro = new BuscaParametros();
            // Uses the older BuscaParametros flag lookup rather than the dynamic parameters; a
            // false result leaves the field at "N".
            if (parametro.buscaParamentros("BaixaCartaoAutomatico"))
                baixacartaoautomatico = "S";


            pdBaixaChequeVistaAutomatico = parametrodinamico.buscaParametroDinamico("BAIXA_CHEQUE_VISTA_AUTOMATICO", codigoempresa, "FINANCEIRO", "BAIXA CHEQUE A VISTA AUTOMATICAMENTE APÓS A VENDA, SE SIM O CHEQUE NÃO IRÁ APARECER PARA DEPÓSITO. S=SIM N=NÃO PADRÃO=S", "S");

            string pdUtilizaControleVendaTicket = parametrodinamico.buscaParametroDinamico("UTILIZA_CONTROLE_VENDA_TICKET", codigoempresa, "PDV", "UTILIZA CONTROLE DE VENDA POR TICKET. S=SIM N=NÃO, PADRÃO:N", "N");

            // Only the exact value "N" hides the ticket button and menu item; any other text keeps
            // them visible.
            if (pdUtilizaControleVendaTicket == "N")
            {
                btnBaixaTicket.Visible = false;
                ticketToolStripMenuItem.Visible = false;
            }

            // The description names V for due date and M for movement date as the ordering of
            // titles in the settlement.
            pdOrdemBuscaReceber = parametrodinamico.buscaParametroDinamico("ORDEM_BUSCA_RECEBER_TELA_BAIXA", codigoempresa, "RECEBER", "ORDEM DE BUSCA DOS TÍTULOS A RECEBER NA TELA DE BAIXA (QUAL TÍTULO FICA PRIMEIRO NA APLICAÇÃO DE BAIXA). V=DATA DE VENCIMENTO, M=DATA DE MOVIMENTO, PADRÃO:V", "V");

            pdPermiteBaixaParcialAcrescimo = parametrodinamico.buscaParametroDinamico("PERM_BAIXA_PARCIAL_ACRESCIMO", codigoempresa, "RECEBER", "PERMITE BAIXAR CONTA A RECEBER PARCIAL COM ACRÉSCIMO, S=SIM N=NÃO, PADRÃO:N", "N");

            impressaocentralizador = parametrodinamico.buscaParametroDinamico("UTILIZA_IMPRESSAO_CENTRALIZADOR", codigoempresa, "PDV", "UTILIZA IMPRESSÃO E ABERTURA DE GAVETA PELO ARQUIVO CENTRALIZADOR. S = SIM, N = NÃO. PADRÃO = N", "N");

            inserepixmovimentacaobancaria = parametrodinamico.buscaParametroDinamico("INSERE_MOVIMENTACAO_BANCARIA_PIX", codigoempresa, "FINANEIRO", "INSERE MOVIMENTAÇÃO AUTOMÁTICA NAS MOVIMENTAÇÕES BANCÁRIAS QUANDO VENDA EM PIX: S=SIM, N=NÃO, PADRÃO N", "N");
            // decimal.Parse and float.Parse use the current culture and throw FormatException if
            // the stored text is not numeric, which would abort Load at this point with the later
            // settings unread.
            jurosreceber = decimal.Parse(parametrodinamico.buscaParametroDinamico("PERCENTUAL_JUROS_BAIXA_RECEBER", codigoempresa, "FINANCEIRO", "PERCENTUAL DE JUROS COBRADO NOS TÍTULOS EM ABERTO NA TELA DE BAIXA A RECEBER. PADRÃO: 0", "0"));
            diasiniciocobrancajutos = float.Parse(parametrodinamico.buscaParametroDinamico("DIAS_INICIO_COBRANCA_JUROS_BAIXA_RECEBER", codigoempresa, "FINANCEIRO", "QUANTIDADE DE DIAS PARA INÍCIO DE COBRANÇA DOS JUROS NA TELA DE BAIXA DE TÍTULOS A RECEBER. PADRÃO: 0", "0"));
            diascobrancamulta = float.Parse(parametrodinamico.buscaParametroDinamico("DIAS_COBRANCA_MULTA_BAIXA_RECEBER", codigoempresa, "FINANCEIRO", "DIAS DE ATRASO PARA REALIZAR A COBRANÇA DA MULTA SOBRE A PARCELA DA BAIXA DE TÍTULO A RECEBER. PADRÃO: 0", "0"));

            percentualmulta = decimal.Parse(parametrodinamico.buscaParametroDinamico("PERCENTUAL_MULTA_BAIXA_RECEBER", codigoempresa, "FINANCEIRO", "PERCENTUAL DE MULTA A COBRAR SOBRE A PARCELA DA BAIXA DE CONTA A RECEBER. PADRÃO: 0", "0"));

            imprimirselecionados = parametrodinamico.buscaParametroDinamico("PERMITE_IMPRIMIR_FATURA_RECEBER_SELECIONADOS", codigoempresa, "RECEBER", "PERMITE IMPRIMIR RECEBER SOMENTE DOS TÍTULOS SELECIONADOS, IRÁ APARECER UMA OPÇÃO PARA O CLIENTE ESCOLHER. S=SIM N=NÃO, PADRÃO:N", "N");


            // A local variable with the same name and path as the field, used only to read the
            // terminal number.
            IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + "\\Parametros.ini");

            String Imp = ini.IniReadValue("CAIXA", "Terminal");
            txbTerminal.Text = Imp;

            // Shows today's date as dd/MM/yyyy, matching the format of the date fields below.
            txbDataAtual.Text = DateTime.Now.ToString("dd/MM/yyyy");

            // Preselects the open-titles filter each time the form loads.
            radioAbertos.Checked = true;

            // A wide default window (2000 to 2030) so a search finds every title in that range
            // unless the operator narrows it.
            dateInicio.Text = "01/01/2000";
            dateFim.Text = "01/01/2030";

            // Pads the terminal to eight digits, e.g. "3" becomes "00000003"; int.Parse throws if
            // the INI value is empty or not a whole number.
            pdNumeroTermilanTEF = int.Parse(txbTerminal.Text).ToString("D8");

            // Drawer options come from the centralizer file only when that mode is on.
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
        }

        /// <summary>
        /// Menu search: validates the window and the customer, then resets the selection sums
        /// before loading titles.
        /// </summary>
        private void clienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Convert.ToDateTime parses with the current culture, so the dd/MM/yyyy text is read
            // correctly only under a day-first culture.
            System.DateTime start = System.Convert.ToDateTime(dateInicio.Text);
            System.DateTime end = System.Convert.ToDateTime(dateFim.Text);
            // Compare returns a positive value only when the start is later than the end; equal
            // dates pass, e.g. 05/03 to 05/03 searches one day.
            if (System.DateTime.Compare(System.Convert.ToDateTime(start), end) > 0)
            {
                MessageBox.Show("Data1 maior que a data2!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (txbNomeCliente.Text == "")
            {
                MessageBox.Show("Cliente não pode ficar em branco!!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbCodCliente.Focus();
            }
            else
            {
                valorselecionado = 0;
                valorselecionadocomjuros = 0;
                valorjuros = 0;
                valortotalvenda = 0;
                buscaReceber();
            }
        }

        private void BaixaReceber_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 27 is Escape: with a customer filled in it clears the screen and customer
            // fields, and with none it closes the form.
            if (e.KeyValue.Equals(27))
            {
                if (txbCodCliente.Text != "")
                {
                    limpatela();
                    txbCodCliente.Text = "";
                    txbNomeCliente.Text = "";
                    txbNomeCliente.Focus();
                    dgvCliente.Rows.Clear();
                }
                else
                    this.Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                // SendKeys turns Enter into Tab and Shift+Enter into Shift+Tab, because "+" is the
                // SendKeys prefix for Shift.
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        /// <summary>
        /// Double-clicking a grid row only shows a warning and does not open or select anything.
        /// </summary>
        private void dgvCliente_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            MessageBox.Show("Não é possível clique duplo!");
        }

        /// <summary>
        /// Grid keys: Escape closes the whole form, Enter is ignored, and Space (key value 32)
        /// shows a warning.
        /// </summary>
        private void dgvCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
                this.Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                return;

            }

            if (e.KeyValue.Equals(32))
            {
                MessageBox.Show("Não pode usar o espaço");
            }



        }

        private void BaixaReceber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking char 13 as handled stops the Enter character from reaching the focused
            // control, while KeyDown still moves focus.
            if (e.KeyChar == ((char)13))
            {
                e.Handled = true;
            }
        }

        private void txbDataFinal_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Search button: requires both dates, resets the screen, totals and the select-all box,
        /// then searches.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (dateInicio.Text == "" || dateFim.Text == "")
            {
                MessageBox.Show("Período não pode ficar em branco");
            }
            else
            {
                limpatela();
                atualizaTotais();
                chkSelecionarTodos.Checked = false;

                // The shared value is set to 0 before the dialog opens, so closing TituloBaixa
                // without picking a title leaves it at 0 and the lookup is skipped.
                if (chkTitulo.Checked)
                {
                    parametros.tituloparabaixar = 0;
                    TituloBaixa titulo = new TituloBaixa();
                    titulo.ShowDialog();
                    if (parametros.tituloparabaixar > 0)
                    {
                        // Disconnects first so the command below starts from a fresh connection
                        // from conectar.
                        conn.desconectar();

                        // Matches the title only while both DataPagamento and ValorPago are null,
                        // so a title already paid reads as not found.
                        string cbuscatitulo = "select CodCliente from contareceber where codigo = @codigo and DataPagamento is null and ValorPago is null ";
                        SqlCommand comandobuscatitulo = new SqlCommand(cbuscatitulo, conn.conectar());
                        comandobuscatitulo.Parameters.AddWithValue("@codigo", parametros.tituloparabaixar.ToString());
                        conn.conectar();
                        SqlDataReader leituratitulo = comandobuscatitulo.ExecuteReader();
                        // With no open title the screen is cleared and the handler returns, so the
                        // date and customer checks below do not run.
                        if (!leituratitulo.HasRows)
                        {
                            MessageBox.Show("Título não encontrado ou já baixado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);


                            conn.desconectar();
                            txbNomeCliente.Focus();
                            txbNomeCliente.Text = "";
                            txbCodCliente.Text = "";
                            dgvCliente.Rows.Clear();
                            atualizaTotais();
                            return;
                        }

                        // Always true at this point, since the empty case returned above.
                        if (leituratitulo.HasRows)
                        {
                            while (leituratitulo.Read())
                            {
                                // The customer code and the Nome looked up in Cliente are written
                                // into the search fields, which lets the customer check below
                                // pass.
                                txbCodCliente.Text = leituratitulo["CodCliente"].ToString();
                                txbNomeCliente.Text = buscacampo.buscaCampoTabela("Nome", "Cliente", leituratitulo["CodCliente"].ToString());
                            }
                            // This loads the titles once here; because the customer name is now
                            // filled in, the checks below then reach buscaReceber a second time.
                            buscaReceber();
                        }

                        conn.desconectar();
                    }
                }


                // These checks run for both the title path and the plain search, so the dates are
                // validated again even after a title lookup.
                System.DateTime start = System.Convert.ToDateTime(dateInicio.Text);
                System.DateTime end = System.Convert.ToDateTime(dateFim.Text);
                if (System.DateTime.Compare(System.Convert.ToDateTime(start), end) > 0)
                {
                    MessageBox.Show("Data1 maior que a data2!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (txbNomeCliente.Text == "")
                {
                    MessageBox.Show("Cliente não pode ficar em branco!!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txbCodCliente.Focus();
                }
                else
                {
                    buscaReceber();
                }
            }
        }

        /// <summary>
        /// Enter on the customer code runs BuscaCliente; Escape closes the form, even when a
        /// customer is already filled in.
        /// </summary>
        private void txbCodCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
                this.Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                BuscaCliente();
            }
        }
    }
}
