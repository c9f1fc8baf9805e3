/*
 * Runs the payment dialog for a sale: the constructor stores the amount still owed in
 * txbTotalVendaDIN, Load reads the dynamic parameters and opens the requested tab, and each
 * confirm button checks its fields, calls criticaPagamento and builds a PagamentoPDV through
 * novoPagamento. concluiPagamento is the shared end of every button. It appends the payment and
 * then either shrinks the amount owed and suggests the new figure in every value field, or records
 * the change and closes. totalPago and txbTotalVendaDIN carry the state between partial payments.
 * The card button may first send the amount to a PayGo dialog or to TEF, and the crediário client
 * field resolves a typed code or name against the Cliente table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Tela de pagamento do PDV: o construtor, os campos e parâmetros da tela, os totais, o
    /// pagamento parcial e as formas dinheiro, cheque a vista, cheque a prazo e cartão (crediário,
    /// PIX e ticket estão nas outras partes). Cada pagamento vira um PagamentoPDV em listaPagamento;
    /// quando o total é quitado, finalizouPagamento fica true e a tela fecha, e quem chamou grava a
    /// venda com listaPagamento. Valores em texto pt-BR ("1.234,50").
    /// </summary>
    public partial class FormaPagamentoPDV : Form
    {
        /// <summary>
        /// One connection object shared by every query on this screen; each query below calls
        /// desconectar before conectar, so a connection left open by an earlier step is closed
        /// first.
        /// </summary>
        Conexao conn = new Conexao();
        /// <summary>
        /// Reads the company's PDV and TEF parameters. Load calls it, and btnCRC_Click calls it
        /// again for the PayGo settings on each card payment.
        /// </summary>
        BuscaParametroDinamico parametrodinamico = new BuscaParametroDinamico();
        CriticaVendas critica = new CriticaVendas();
        LimiteCredito limite = new LimiteCredito();
        VerificaInadiplencia inadiplencia = new VerificaInadiplencia();
        LiberacaoAutomatica lib = new LiberacaoAutomatica();

        /// <summary>Pagamentos feitos nesta tela, na ordem em que foram lançados.</summary>
        public List<PagamentoPDV> listaPagamento = new List<PagamentoPDV>();

        /// <summary>True só quando o total da venda foi quitado e a tela fechou por isso.</summary>
        public bool finalizouPagamento = false;

        /// <summary>
        /// Running sum of the recorded payments, shown in lblTotalPago. The final payment adds its
        /// full amount, change included.
        /// </summary>
        decimal totalPago = 0;

        /// <summary>
        /// Tab code passed to the constructor; Load reads it to choose the starting tab.
        /// </summary>
        string formaInicial = "";
        int codigoEmpresa = 0;
        string terminal = "";
        string usuario = "";
        string codigoVendaC = "";

        /// <summary>
        /// These defaults apply only until Load overwrites them with the values read from the
        /// parameters.
        /// </summary>
        string pdLiberacaoAutomatica = "N";
        string pdSolicitaSenhaCliente = "N";
        string pdControleTicket = "T";
        /// <summary>
        /// Any value other than "N" allows PIX change (see calculaValorPIX).
        /// </summary>
        string pdTrocoPIX = "N";
        string imprimeqrcodepix = "S";
        string apresentacartoes = "N";
        string apresentapix = "N";
        string acrescimoCRD = "N";
        decimal percentualAcrescimoCRD = 0;
        /// <summary>
        /// An empty value here turns TEF off in btnCRC_Click, whatever the terminal list says.
        /// </summary>
        string pdEmpresaTEF = "";
        string pdIPTEF = "";
        string pdNumeroTermilanTEF = "";
        /// <summary>
        /// Comma-separated terminal list; the default "0" matches only a terminal literally named
        /// "0".
        /// </summary>
        string pdTerminaisUtilizaTEF = "0";
        string pdCodigoPIXTEF = "0";

        // Seletores de cartão e de PIX (montados em código na primeira vez que abrem).
        TableLayoutPanel conteudoSeletorCartoes;
        TableLayoutPanel conteudoSeletorPix;
        Button pesquisarSeletorCartoes;
        Button pesquisarSeletorPix;
        Button selecionarSeletorCartoes;
        Button selecionarSeletorPix;
        Label statusSeletorCartoes;
        Label statusSeletorPix;
        CancellationTokenSource consultaSeletorCartoes;
        CancellationTokenSource consultaSeletorPix;
        bool alterandoSeletorCartoes = false;
        bool alterandoSeletorPix = false;
        string nomeCartaoSelecionado = "";
        string nomePixSelecionado = "";
        /// <summary>
        /// Stores each control's previous state as a bool for the selectors, keyed by the control.
        /// </summary>
        Dictionary<Control, bool> controlesAntesSeletor = new Dictionary<Control, bool>();

        /// <summary>
        /// formaPagamento: aba inicial (DIN, CHV, CHP, CRC, CRD, PIX ou TKT). valorTotal: total da
        /// venda em texto pt-BR. codigoVendaC: código da venda (vai para o TEF como cupom).
        /// </summary>
        public FormaPagamentoPDV(string formaPagamento, string valorTotal, string terminal, int codigoEmpresa, string usuario, string codigoVendaC)
        {
            // A null tab code falls back to cash.
            InitializeComponent();
            this.formaInicial = formaPagamento ?? "DIN";
            this.terminal = terminal ?? "";
            this.codigoEmpresa = codigoEmpresa;
            this.usuario = usuario ?? "";
            this.codigoVendaC = codigoVendaC ?? "";

            decimal total;
            // Parsing uses the current culture, so the text must follow its format. Unparseable
            // text becomes 0, and the screen then opens owing 0,00.
            if (!decimal.TryParse(valorTotal, out total)) total = 0;
            // From here on this field holds the amount still owed, not the original total:
            // concluiPagamento lowers it after each partial payment, and every button reads it as
            // valorVenda.
            txbTotalVendaDIN.Text = total.ToString("N2");
        }

        private void FormaPagamentoPDV_Load(object sender, EventArgs e)
        {
            pdLiberacaoAutomatica = parametrodinamico.buscaParametroDinamico("LIBERACAO_AUTOMATICA_POR_USUARIO", codigoEmpresa, "PDV", "UTILIZA LIBERAÇÃO DE USUÁRIO AUTOMATICAMENTE PELO USUÁRIO LOGADO NO COMERCIAL, EX: SE NO PDV DER MENSAGEM DE BLOQUEIO POR INADIMPLÊNCIA, APARECE PARA O USUÁRIO QUE TEM PERMISSÃO LIBERAR. S=SIM N=NÃO PADRÃO=N", "N");
            pdSolicitaSenhaCliente = parametrodinamico.buscaParametroDinamico("SOLICITA_SENHA_CLIENTE_CREDIARIO", codigoEmpresa, "PDV", "SOLICITA A SENHA DO CLIENTE NA VENDA EM CREDIÁRIO. S=SIM N=NÃO PADRÃO=N", "N");
            pdControleTicket = parametrodinamico.buscaParametroDinamico("TIPO_CONTROLE_TICKET", codigoEmpresa, "PDV", "COMO O TICKET É IDENTIFICADO NA VENDA. T=NÚMERO DO TICKET, C=CÓDIGO DO CLIENTE, PADRÃO:T", "T");
            pdTrocoPIX = parametrodinamico.buscaParametroDinamico("PERMITE_TROCO_PIX", codigoEmpresa, "PDV", "PERMITE PAGAMENTO EM PIX MAIOR QUE O VALOR DA VENDA, GERANDO TROCO. S=SIM N=NÃO PADRÃO=N", "N");
            imprimeqrcodepix = parametrodinamico.buscaParametroDinamico("APRESENTA_QRCODE_PIX", codigoEmpresa, "PDV", "APRESENTA O QRCODE ESTÁTICO DO PIX NA TELA DE PAGAMENTO. S=SIM N=NÃO PADRÃO=S", "S");
            apresentacartoes = parametrodinamico.buscaParametroDinamico("APRESENTAR_CARTAO_DISPONIVEIS", codigoEmpresa, "PDV", "APRESENTAR UMA TELA COM TODOS OS CARTÕES DIPONÍVEIS PARA FECHAMENTO DO PEDIDO (APRESENTA PARA FACILITAR O FECHAMENTO). S = SIM, N = NÃO. PADRÃO = N", "N");
            apresentapix = parametrodinamico.buscaParametroDinamico("APRESENTAR_PIX_DISPONIVEIS", codigoEmpresa, "PDV", "APRESENTAR UMA TELA COM TODOS OS PIX DIPONÍVEIS PARA FECHAMENTO DO PEDIDO (APRESENTA PARA FACILITAR O FECHAMENTO). S = SIM, N = NÃO. PADRÃO = N", "N");
            // If the parameter is not a number, TryParse leaves percentualAcrescimoCRD at 0.
            decimal.TryParse(parametrodinamico.buscaParametroDinamico("PECENTUAL_ACRESCIMO_VENDA_CREDIARIO", codigoEmpresa, "PDV", "PERCENTUAL DE ACRÉSCIMO FINANCEIRO QUANDO A VENDA FOR REALIZADA EM CREDIÁRIO. PADRÃO: 0", "0"), out percentualAcrescimoCRD);

            pdIPTEF = parametrodinamico.buscaParametroDinamico("IP_TEF", codigoEmpresa, "TEF", "NÚMERO DO IP DO TEF FORNECIDO PELA SITEF", "");
            pdTerminaisUtilizaTEF = parametrodinamico.buscaParametroDinamico("NUMERO_TERMINAIS_UTILIZA_TEF", codigoEmpresa, "TEF", "DIGITE O NÚMERO DOS TERMINAIS (PDV) QUE UTILIZA O TEF, EXEMPLO: 1,2,3,4 SEMPRE SEPARANDO POR VÍRGULAS, PADRÃO: 0 NENHUM TERMINAL", "0");
            pdCodigoPIXTEF = parametrodinamico.buscaParametroDinamico("CODIGO_PIX_UTILIZA_TEF", codigoEmpresa, "TEF", "CÓDIGO DO CADASTRO DE PIX UTILIZADO PELO TEF, SERIA A VENDA PIX QUE O TEF IRÁ GERAR O QRCODE. EX: 1,2,3 SEPARADOS POR VÍRGULA, PADRÃO: 0 NENHUM PIX UTILIZADO NO TEF", "0");
            pdEmpresaTEF = parametrodinamico.buscaParametroDinamico("NUMERO_EMPRESA_TEF", codigoEmpresa, "TEF", "NÚMERO DA EMPRESA FORNECIDO PELA SITEF", "");
            // O terminal vai ao TEF com oito dígitos: o terminal 3 vira "00000003".
            int numeroTerminal;
            // A terminal name that is not a number is sent to TEF unchanged, without padding.
            pdNumeroTermilanTEF = int.TryParse(terminal, out numeroTerminal) ? numeroTerminal.ToString("D8") : terminal;

            DateTime dia = DateTime.Now.AddDays(30);
            // Default due dates: the crediário falls due 30 days from today and PIX is credited
            // today.
            dateVencimentoCrediario.Text = dia.ToString("dd/MM/yyyy");
            dateCreditoPIX.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // A cheque a prazo starts at 30 days, with the matching "bom para" date 30 days ahead.
            txbDiasChequePrazo.Text = "30";
            txbBomPara.Text = DateTime.Now.AddDays(30).ToString("dd/MM/yyyy");
            lblTipo.Text = ".";
            // The card, PIX and ticket confirm buttons start disabled and are switched on
            // elsewhere, once a card, PIX account or ticket has been chosen.
            btnCRC.Enabled = false;
            btnPIX.Enabled = false;
            btnTKT.Enabled = false;
            // The first call copies the full total into every value field and shows a total paid
            // of 0,00.
            atualizaTotais();

            // Na carga a grade ainda não está visível, então a aba é escolhida aqui e não pelos
            // itens de menu (que só trocam de aba com a grade visível).
            switch (formaInicial)
            {
                // Unknown codes, including "DIN", fall to the cash tab.
                case "CHV": formaPagamento.SelectedTab = formaChequeVista; break;
                case "CHP": formaPagamento.SelectedTab = formaChequePrazo; break;
                case "CRC": formaPagamento.SelectedTab = formaCartao; break;
                // "CRT" is accepted as another code for the card tab, alongside "CRC".
                case "CRT": formaPagamento.SelectedTab = formaCartao; break;
                case "CRD": formaPagamento.SelectedTab = formaCrediario; break;
                case "PIX": formaPagamento.SelectedTab = formaPIX; break;
                case "TKT": formaPagamento.SelectedTab = formaTicket; break;
                default: formaPagamento.SelectedTab = formaDinheiro; break;
            }
            // Called by hand because the tab setting only raises SelectedIndexChanged when the
            // index actually changes. Without this call, a sale that starts on the tab already
            // selected would get no AcceptButton, label or focus.
            formaPagamento_SelectedIndexChanged(sender, e);
        }

        private void FormaPagamentoPDV_Shown(object sender, EventArgs e)
        {
            // The lists of available cards and PIX accounts load only after the form is visible,
            // only for the starting tab, and only when the parameter is "S".
            if (formaPagamento.SelectedTab == formaCartao && apresentacartoes == "S") buscaCartoesDisponiveis();
            if (formaPagamento.SelectedTab == formaPIX && apresentapix == "S") buscaPixDisponiveis();
        }

        /// <summary>
        /// Cada aba confirma com o seu botão ao teclar Enter, e o foco vai para o valor pago.
        /// </summary>
        private void formaPagamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Besides AcceptButton and the label, each tab sets its starting focus: the value
            // field for cash and cheques, and the selection field for card, crediário, PIX and
            // ticket.
            TabPage aba = formaPagamento.SelectedTab;
            if (aba == formaDinheiro) { AcceptButton = btnDIN; lblFormaPagamento.Text = "Dinheiro"; ActiveControl = txbValorPagoDIN; }
            else if (aba == formaChequeVista) { AcceptButton = btnCHV; lblFormaPagamento.Text = "Cheque a Vista"; ActiveControl = txbValorPagoCHV; }
            else if (aba == formaChequePrazo) { AcceptButton = btnCHP; lblFormaPagamento.Text = "Cheque a Prazo"; ActiveControl = txbValorPagoCHP; }
            else if (aba == formaCartao) { AcceptButton = btnCRC; lblFormaPagamento.Text = "Cartão"; ActiveControl = txbNomeCartao; }
            else if (aba == formaCrediario) { AcceptButton = btnCRD; lblFormaPagamento.Text = "Crediário"; ActiveControl = txbNomeCliente; }
            else if (aba == formaPIX) { AcceptButton = btnPIX; lblFormaPagamento.Text = "PIX"; ActiveControl = txbNomePIX; }
            else if (aba == formaTicket) { AcceptButton = btnTKT; lblFormaPagamento.Text = "TKT"; ActiveControl = txbNomeClienteTicket; }
        }

        /// <summary>
        /// Põe o restante a pagar como sugestão em todos os campos de valor e zera o troco.
        /// </summary>
        private void atualizaTotais()
        {
            // The field holds the amount still owed, so each tab suggests exactly the balance. For
            // example, after paying 40,00 of a 100,00 sale, every field shows 60,00.
            string restante = txbTotalVendaDIN.Text;
            txbValorPagoDIN.Text = restante;
            txbValorPagoCHV.Text = restante;
            txbValorPagoCHP.Text = restante;
            txbValorPagoCRC.Text = restante;
            txbValorPagoCRD.Text = restante;
            txbValorPagoPIX.Text = restante;
            txbValorPagoTKT.Text = restante;
            // Change is reset to zero because the balance suggested here never exceeds what is
            // owed.
            txbTrocoPagamentos.Text = "0,00";
            lblTotalPago.Text = totalPago.ToString("N2");
        }

        /// <summary>
        /// Registra um pagamento que não quitou a venda: soma ao total pago, mostra na grade de
        /// pagamentos e limpa os campos de cheque e cartão para o próximo.
        /// </summary>
        private void geraPagamentoParcial(int indice)
        {
            // The caller passes the index of the payment it has just added, so this is always the
            // last entry in the list.
            PagamentoPDV p = listaPagamento[indice];
            decimal valor;
            // The value is read back from the N2 text stored in the payment. If it cannot be
            // parsed, 0 is added and 0,00 shows in the grid.
            decimal.TryParse(p.valorPago, out valor);
            totalPago += valor;

            // Grid columns: form description, amount, client name, due date.
            dgvPagamento.Rows.Add(descricaoForma(p.tipoPagamento), valor.ToString("N2"), p.nomeCliente, p.dataVencimento);

            // Cheque and card fields are cleared so that the next payment does not reuse the same
            // cheque or card. The cash field is left alone because atualizaTotais overwrites it.
            txbCPFChequeVista.Text = ""; txbAgenciaChequeVista.Text = ""; txbContaChequeVista.Text = ""; txbNumeroChequeVista.Text = ""; txbNomeChequeVista.Text = "";
            txbCPFChequePrazo.Text = ""; txbAgenciaChequePrazo.Text = ""; txbContaChequePrazo.Text = ""; txbNumeroChequePrazo.Text = ""; txbNomeChequePrazo.Text = "";
            txbAutorizacao.Text = "";
            txbNomeCartao.Text = ""; txbCodCartao.Text = ""; txbVencCartaoPadrao.Text = ""; txbVencimentoCartao.Text = "";
            nomeCartaoSelecionado = "";
            lblTipo.Text = ".";
            // The card button is disabled again together with the cleared card fields, so a card
            // must be chosen again before the next card payment.
            btnCRC.Enabled = false;
        }

        private static string descricaoForma(string tipo)
        {
            switch (tipo)
            {
                case "DIN": return "Dinheiro";
                case "CHV": return "Cheque a Vista";
                case "CHP": return "Cheque a Prazo";
                case "CRC": return "Cartão";
                case "CRD": return "Crediário";
                case "PIX": return "PIX";
                case "TKT": return "Ticket";
                // Unknown codes are shown as they are.
                default: return tipo;
            }
        }

        /// <summary>
        /// Troco do PIX: com troco permitido, o que passar do restante vira troco; sem ele, o
        /// valor maior é recusado no botão. Refaz o QR Code com o valor novo.
        /// </summary>
        private void calculaValorPIX()
        {
            decimal valorPago, valorVenda;
            // While the PIX value cannot be parsed, the change and the QR Code stay as they were.
            if (!decimal.TryParse(txbValorPagoPIX.Text, out valorPago)) return;
            decimal.TryParse(txbTotalVendaDIN.Text, out valorVenda);
            // Example with change allowed: 80,00 owed and 100,00 typed gives 20,00 change. With
            // pdTrocoPIX "N", the change stays 0,00.
            txbTrocoPagamentos.Text = (pdTrocoPIX != "N" && valorPago > valorVenda ? valorPago - valorVenda : 0).ToString("N2");
            // The QR Code is rebuilt only after a PIX account has been chosen (txbCodPix filled).
            if (txbCodPix.Text != "") geraQRCODE();
        }

        /// <summary>
        /// Ticket não dá troco: sem valor digitado, sugere o menor entre o saldo do ticket e o
        /// restante da venda.
        /// </summary>
        private void calculaValorTKT()
        {
            txbTrocoPagamentos.Text = "0,00";
            decimal saldo, valorVenda;
            decimal.TryParse(txbSaldoAtual.Text, out saldo);
            decimal.TryParse(txbTotalVendaDIN.Text, out valorVenda);
            // The suggestion is made only into an empty field and only for a positive balance. For
            // example, a balance of 30,00 against 45,00 owed suggests 30,00; a balance of 50,00
            // suggests 45,00.
            if (txbValorPagoTKT.Text == "" && saldo > 0)
                txbValorPagoTKT.Text = Math.Min(saldo, valorVenda).ToString("N2");
        }

        /// <summary>
        /// Monta o pagamento com os campos comuns; os que não se aplicam ficam vazios.
        /// </summary>
        private PagamentoPDV novoPagamento(string tipo, decimal valorPago, decimal troco, string codCliente, string nomeCliente, string dataVencimento)
        {
            PagamentoPDV p = new PagamentoPDV();
            p.tipoPagamento = tipo;
            p.valorPago = valorPago.ToString("N2");
            p.troco = troco.ToString("N2");
            // The change is stored twice, once in troco and once in trocoPagamentoMaior, with the
            // same N2 value.
            p.trocoPagamentoMaior = troco.ToString("N2");
            p.cpfCheque = "";
            p.agenciaCheque = "";
            p.numeroCheque = "";
            p.contaCheque = "";
            p.nomeCheque = "";
            p.autorizacaoCartao = "";
            p.codCliente = codCliente;
            p.nomeCliente = nomeCliente;
            p.codContaPIX = "";
            p.numeroTicket = "";
            // Every value is stored as N2 text in the current culture, not as a number.
            p.dataVencimento = dataVencimento;
            return p;
        }

        /// <summary>
        /// Quita a venda (valor pago igual ou maior que o restante) ou lança a parcela e segue
        /// pedindo o restante. campoValor recebe o foco no pagamento parcial.
        /// </summary>
        private void concluiPagamento(PagamentoPDV p, decimal valorPago, decimal valorVenda, decimal troco, Control campoValor)
        {
            // The payment is added before the branch, so geraPagamentoParcial can locate it as the
            // last entry, and the final payment is also in the list when the dialog closes.
            listaPagamento.Add(p);

            // A payment equal to the amount owed takes the else branch and settles the sale with
            // zero change.
            if (valorPago < valorVenda)
            {
                geraPagamentoParcial(listaPagamento.Count - 1);
                // Example: 100,00 owed and 40,00 paid leaves 60,00, which atualizaTotais then
                // copies into every value field.
                txbTotalVendaDIN.Text = (valorVenda - valorPago).ToString("N2");
                atualizaTotais();
                campoValor.Focus();
            }
            else
            {
                txbTrocoPagamentos.Text = troco.ToString("N2");
                // The final amount, change included, is added to the total paid.
                totalPago += valorPago;
                // The flag is set before finalizaPagamento and Close, so it is already true when
                // the caller regains control.
                finalizouPagamento = true;
                finalizaPagamento();
                Close();
            }
        }

        /// <summary>
        /// Lê o valor de um campo; mostra o aviso e devolve false quando está em branco ou é zero.
        /// </summary>
        private bool leValorPago(TextBox campo, out decimal valor)
        {
            valor = 0;
            // Spaces alone count as blank.
            if (campo.Text.Trim() == "")
            {
                MessageBox.Show("Valor pago não pode ficar em branco", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                campo.Focus();
                return false;
            }
            // Text that is not a number and negative amounts get the same "zero" message as 0
            // itself.
            if (!decimal.TryParse(campo.Text, out valor) || valor <= 0)
            {
                MessageBox.Show("Valor pago não pode ser zero", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                campo.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Dinheiro: o que passar do restante volta como troco (troco = valor pago - restante).
        /// Exemplo: restante 27,50, pago 50,00, troco 22,50.
        /// </summary>
        private void btnDIN_Click(object sender, EventArgs e)
        {
            decimal valorPago;
            if (!leValorPago(txbValorPagoDIN, out valorPago)) return;
            // Parse, not TryParse: the field is always written by this form in N2 format.
            decimal valorVenda = decimal.Parse(txbTotalVendaDIN.Text);

            // A false result from criticaPagamento stops here, before anything is recorded. It is
            // called with client "1", the same client as the payment below.
            if (!criticaPagamento("1", "DIN")) return;

            // Example: 27,50 owed and 50,00 paid gives 22,50 change. Paying less gives no change
            // and takes the partial path.
            decimal troco = valorPago > valorVenda ? valorPago - valorVenda : 0;
            PagamentoPDV p = novoPagamento("DIN", valorPago, troco, "1", "CONSUMIDOR", DateTime.Now.ToString("dd/MM/yyyy"));
            concluiPagamento(p, valorPago, valorVenda, troco, txbValorPagoDIN);
        }

        /// <summary>
        /// Cheque a vista: pede o número do cheque; um cheque maior que o restante gera troco.
        /// </summary>
        private void btnCHV_Click(object sender, EventArgs e)
        {
            decimal valorPago;
            if (!leValorPago(txbValorPagoCHV, out valorPago)) return;
            // Only the cheque number is required. CPF, agency, account and name are saved trimmed,
            // even when empty.
            if (txbNumeroChequeVista.Text.Trim() == "")
            {
                MessageBox.Show("Informe o número do cheque", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNumeroChequeVista.Focus();
                return;
            }
            decimal valorVenda = decimal.Parse(txbTotalVendaDIN.Text);

            if (!criticaPagamento("1", "CHV")) return;

            decimal troco = valorPago > valorVenda ? valorPago - valorVenda : 0;
            // A cheque a vista is dated today and recorded for client "1" (CONSUMIDOR).
            PagamentoPDV p = novoPagamento("CHV", valorPago, troco, "1", "CONSUMIDOR", DateTime.Now.ToString("dd/MM/yyyy"));
            p.cpfCheque = txbCPFChequeVista.Text.Trim();
            p.agenciaCheque = txbAgenciaChequeVista.Text.Trim();
            p.contaCheque = txbContaChequeVista.Text.Trim();
            p.numeroCheque = txbNumeroChequeVista.Text.Trim();
            p.nomeCheque = txbNomeChequeVista.Text.Trim();
            concluiPagamento(p, valorPago, valorVenda, troco, txbValorPagoCHV);
        }

        /// <summary>
        /// Cheque a prazo: vence na data "bom para", que não pode ser anterior a hoje.
        /// </summary>
        private void btnCHP_Click(object sender, EventArgs e)
        {
            decimal valorPago;
            if (!leValorPago(txbValorPagoCHP, out valorPago)) return;
            if (txbNumeroChequePrazo.Text.Trim() == "")
            {
                MessageBox.Show("Informe o número do cheque", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNumeroChequePrazo.Focus();
                return;
            }
            DateTime bomPara;
            // The date comes from txbBomPara. When it is invalid, focus goes to the days field
            // instead.
            if (!DateTime.TryParse(txbBomPara.Text, out bomPara))
            {
                MessageBox.Show("Data bom para inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDiasChequePrazo.Focus();
                return;
            }
            // Only the dates are compared, so a cheque for today is accepted and only earlier
            // dates are refused.
            if (bomPara.Date < DateTime.Today)
            {
                MessageBox.Show("Vencimento menor que a data do dia!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDiasChequePrazo.Focus();
                return;
            }
            decimal valorVenda = decimal.Parse(txbTotalVendaDIN.Text);

            if (!criticaPagamento("1", "CHP")) return;

            decimal troco = valorPago > valorVenda ? valorPago - valorVenda : 0;
            // The payment falls due on the "bom para" date instead of today.
            PagamentoPDV p = novoPagamento("CHP", valorPago, troco, "1", "CONSUMIDOR", bomPara.ToString("dd/MM/yyyy"));
            p.cpfCheque = txbCPFChequePrazo.Text.Trim();
            p.agenciaCheque = txbAgenciaChequePrazo.Text.Trim();
            p.contaCheque = txbContaChequePrazo.Text.Trim();
            p.numeroCheque = txbNumeroChequePrazo.Text.Trim();
            p.nomeCheque = txbNomeChequePrazo.Text.Trim();
            concluiPagamento(p, valorPago, valorVenda, troco, txbValorPagoCHP);
        }

        /// <summary>
        /// Cartão: o cartão escolhido (cliente do tipo CARTAO) é o cliente do título. Nos terminais
        /// configurados para TEF a transação vai ao TEF (PayGo quando PAYGO_CNPJ_INSTALACAO está
        /// preenchido, senão SiTef); negada, só segue se o operador optar pelo lançamento manual.
        /// Fora do TEF, a autorização digitada é gravada.
        /// </summary>
        private void btnCRC_Click(object sender, EventArgs e)
        {
            decimal valorPago;
            if (!leValorPago(txbValorPagoCRC, out valorPago)) return;
            // A card counts as chosen when txbCodCartao is filled, whatever txbNomeCartao shows.
            if (txbCodCartao.Text == "")
            {
                MessageBox.Show("Escolha um cartão para continuar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNomeCartao.Focus();
                return;
            }
            decimal valorVenda = decimal.Parse(txbTotalVendaDIN.Text);
            // A card can never pay more than is owed, so card payments always record zero change.
            if (valorPago > valorVenda)
            {
                MessageBox.Show("Valor pago não pode ser maior que o valor da venda", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValorPagoCRC.Focus();
                return;
            }

            // The chosen card's code, not "1", is passed as the client.
            if (!criticaPagamento(txbCodCartao.Text, "CRC")) return;

            string comprovanteCliente = "";
            string comprovanteEstabelecimento = "";
            string nsuHost = "";
            string nsuTEF = "";
            string bandeira = "";
            // The typed authorization is the default. It is used outside TEF and on a manual
            // entry, and is replaced only by an approved TEF reply.
            string autorizacao = txbAutorizacao.Text.Trim();

            // The list entries are trimmed, but the terminal name is compared as it is. With "1,
            // 2,3", terminal "2" uses TEF and "02" does not.
            if (pdEmpresaTEF != "" && pdTerminaisUtilizaTEF.Split(',').Select(t => t.Trim()).Contains(terminal))
            {
                // The type label chooses the TEF card type: débito D, alimentação A, refeição R,
                // and anything else, including the initial ".", C (credit).
                string tipoCartao = lblTipo.Text == "DÉBITO" ? "D" : lblTipo.Text == "ALIMENTAÇÃO" ? "A" : lblTipo.Text == "REFEIÇÃO" ? "R" : "C";
                string paygoPontoCaptura = parametrodinamico.buscaParametroDinamico("PAYGO_PONTO_CAPTURA", codigoEmpresa, "TEF", "PONTO DE CAPTURA FORNECIDO PELA PAYGO", "");
                string paygoAmbiente = parametrodinamico.buscaParametroDinamico("PAYGO_AMBIENTE", codigoEmpresa, "TEF", "ENDERECO DO AMBIENTE PAYGO", "");
                // The PayGo settings are read on each click, so a change to them applies to the
                // next card payment.
                string paygoCnpjInstalacao = parametrodinamico.buscaParametroDinamico("PAYGO_CNPJ_INSTALACAO", codigoEmpresa, "TEF", "CNPJ/CODIGO DE INSTALACAO PAYGO", "");

                bool autorizado;
                bool manual;
                if (!string.IsNullOrWhiteSpace(paygoCnpjInstalacao))
                {
                    // The using block disposes of the PayGo dialog after its results have been
                    // copied out.
                    using (PagamentoPayGoTEF FormTEF = new PagamentoPayGoTEF(paygoPontoCaptura, pdNumeroTermilanTEF, paygoAmbiente,
                        paygoCnpjInstalacao, codigoVendaC, (double)valorPago, tipoCartao, txbNomeCartao.Text, 1))
                    {
                        FormTEF.ShowDialog();
                        autorizado = FormTEF.aprovada;
                        manual = FormTEF.manual;
                        if (autorizado)
                        {
                            comprovanteCliente = FormTEF.comprovanteCliente;
                            comprovanteEstabelecimento = FormTEF.comprovanteEstabelecimento;
                            nsuHost = FormTEF.nsuHost;
                            nsuTEF = FormTEF.nsuTEF;
                            bandeira = FormTEF.bandeira;
                            autorizacao = FormTEF.autorizacao;
                        }
                    }
                }
                else
                {
                    TEF tef = new TEF();
                    autorizado = tef.geraTEF(pdEmpresaTEF, pdNumeroTermilanTEF, pdIPTEF, "1", codigoVendaC, (double)valorPago, tipoCartao, txbNomeCartao.Text, 1);
                    manual = tef.manual;
                    if (autorizado)
                    {
                        comprovanteCliente = tef.comprovanteCliente;
                        comprovanteEstabelecimento = tef.comprovanteEstabelecimento;
                        nsuHost = tef.nsuHost;
                        nsuTEF = tef.nsuTEF;
                        bandeira = tef.bandeira;
                        autorizacao = tef.autorizacao;
                    }
                }

                // Refused and not manual: nothing is recorded and the operator stays on the card
                // value. A manual entry goes on with empty receipts and NSUs and the typed
                // authorization.
                if (!autorizado && !manual)
                {
                    txbValorPagoCRC.Focus();
                    return;
                }
            }

            // With no card due date filled in, the payment falls due today.
            string vencimento = txbVencimentoCartao.Text != "" ? txbVencimentoCartao.Text : DateTime.Now.ToString("dd/MM/yyyy");
            // The card is recorded as the client, with its code and name.
            PagamentoPDV p = novoPagamento("CRC", valorPago, 0, txbCodCartao.Text, txbNomeCartao.Text, vencimento);
            p.autorizacaoCartao = autorizacao;
            p.comprovanteCartaoCliente = comprovanteCliente;
            p.comprovanteCartaoEstabelecimento = comprovanteEstabelecimento;
            p.NSUHost = nsuHost;
            p.NSUTef = nsuTEF;
            p.bandeira = bandeira;
            concluiPagamento(p, valorPago, valorVenda, 0, txbValorPagoCRC);
        }

        /// <summary>
        /// Cliente do crediário: um texto que começa com dígito é o código; senão busca pelo nome
        /// ou apelido, e mais de um resultado abre a pesquisa de clientes. Traz também se o cliente
        /// está bloqueado para o crediário e se tem acréscimo no crediário.
        /// </summary>
        private void txbNomeCliente_Leave(object sender, EventArgs e)
        {
            // Clearing the field also clears the code and the block flag.
            if (txbNomeCliente.Text.Trim() == "")
            {
                txbCodCliente.Text = "";
                lblBloqueiaVendaCrediario.Text = "N";
                return;
            }

            string codigo = "";
            try
            {
                conn.desconectar();
                SqlCommand cmd;
                // Only the first character decides: "123" and "12abc" both search by code, and any
                // text starting with a letter searches by name.
                if (char.IsDigit(txbNomeCliente.Text.Trim()[0]))
                {
                    cmd = new SqlCommand("SELECT Codigo FROM Cliente WHERE Inativo = 'N' and Codigo = @Codigo and TipoCliente = 'NORMAL'", conn.conectar());
                    cmd.Parameters.AddWithValue("@Codigo", txbNomeCliente.Text.Trim());
                }
                else
                {
                    cmd = new SqlCommand("SELECT Codigo FROM Cliente WHERE Inativo = 'N' and TipoCliente = 'NORMAL' and (Nome like @Nome or Apelido like @Nome)", conn.conectar());
                    // The text is wrapped in % on both sides, so it matches anywhere in the name
                    // or nickname.
                    cmd.Parameters.AddWithValue("@Nome", "%" + txbNomeCliente.Text.Trim() + "%");
                }
                int encontrados = 0;
                using (SqlDataReader leitor = cmd.ExecuteReader())
                {
                    while (leitor.Read())
                    {
                        codigo = leitor["Codigo"].ToString();
                        encontrados++;
                    }
                }
                conn.desconectar();

                // Only exactly one active NORMAL client is taken directly. No match, or several,
                // opens the client search with the typed text already filled in.
                if (encontrados != 1)
                {
                    // parametros.codigo is reset before the dialog opens, so a code left by an
                    // earlier search is not taken if this one is cancelled.
                    parametros.codigo = 0;
                    parametros.pesquisa = txbNomeCliente.Text;
                    PesquisaCliente pc = new PesquisaCliente(true, false);
                    pc.ShowDialog();
                    codigo = parametros.codigo != 0 ? parametros.codigo.ToString() : "";
                }

                // A cancelled search, or one with no choice, clears the fields and shows the
                // not-found message.
                if (codigo == "")
                {
                    txbCodCliente.Text = "";
                    txbNomeCliente.Text = "";
                    lblBloqueiaVendaCrediario.Text = "N";
                    MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                conn.desconectar();
                // The second query reads by code only. Missing flags come back as 'N' through
                // isnull.
                cmd = new SqlCommand("SELECT Codigo, Nome, isnull(BloqueiaVendaCrediario,'N') as BloqueiaVendaCrediario, isnull(AcrescimoCRD,'N') as AcrescimoCRD FROM Cliente WHERE Codigo = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                using (SqlDataReader leitor = cmd.ExecuteReader())
                {
                    if (leitor.Read())
                    {
                        txbCodCliente.Text = leitor["Codigo"].ToString();
                        txbNomeCliente.Text = leitor["Nome"].ToString();
                        // Only "S" counts for the block flag and for the surcharge flag; any other
                        // stored value becomes "N".
                        lblBloqueiaVendaCrediario.Text = leitor["BloqueiaVendaCrediario"].ToString() == "S" ? "S" : "N";
                        acrescimoCRD = leitor["AcrescimoCRD"].ToString() == "S" ? "S" : "N";
                    }
                }
            }
            catch (Exception erro)
            {
                // Database errors are shown to the operator and not thrown further, so the field
                // keeps whatever was set before the failure.
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, including the early return after a failed search.
                conn.desconectar();
            }
        }
    }
}
