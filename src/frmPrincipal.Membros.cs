// Members of frmPrincipal that its code uses and the first commit lacks
// (shared/gaps/missing-members.tsv): the receipt printer and checkout scale that abreMenu sets up,
// the loading panel, the logged user's menu permissions, the start-up notifications, the support
// chat dock and the tutorial's fields.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ACBrLib.BAL;
using ACBrLib.PosPrinter;
using Principal.AssistenteIA;
using Principal.Classes;

namespace Principal
{
    public partial class frmPrincipal : Form
    {
        // Impressora ([PDV] do Centralizador.ini) e balança de checkout ([BALANCA]): abreMenu as cria
        // e configura quando os parâmetros UTILIZA_IMPRESSAO_CENTRALIZADOR e UTILIZA_BALANCA_PDV pedem;
        // sem eles ficam nulas e as telas usam as próprias configurações.
        private ACBrPosPrinter posPrinter;
        private ACBrBAL bal;
        private bool balancaPDVIniciada = false;

        private Aplicacoes.LoadingPanel loadingPanel;

        // Mês (MM) da última abertura do menu.
        private string mes = "";

        // Tutorial: o assistente aberto e os passos em andamento.
        private FrmAssistenteIA assistente;
        /// <summary>
        /// Starts as an empty list rather than null, so code that walks the current tutorial steps
        /// needs no null check before a tutorial has begun.
        /// </summary>
        private List<PassoTutorial> passosAtuais = new List<PassoTutorial>();

        // Aviso lateral do atendimento do suporte.
        private Button btnChatSuporte;
        /// <summary>
        /// -1 means no cloud count has succeeded yet. The first successful check only records a
        /// baseline and never raises the alert. For example, if the first check returns 2, the
        /// stored value becomes 2 and nothing flashes; if the next returns 3, then 3 &gt; 2 and the
        /// alert turns on.
        /// </summary>
        private int _qtdRespostasSuporte = -1;

        #region Permissões

        /// <summary>
        /// Esconde os itens do menu cujos módulos (UsuarioPermissao, grupo MODULO, como a versão
        /// 240902 os grava) o usuário logado não tem; um menu sem nenhum item disponível também some.
        /// Só esconde: o que abreMenu escondeu por parâmetro continua escondido.
        /// </summary>
        private void permissoes()
        {
            // Each tuple ties a menu item to the field, parameter, group and description passed to
            // permissaoUsuario. Several items share one field: both client items use "cliente",
            // and the fiscal report and both SPED items use "RelatoriosFiscais". Such items are
            // therefore granted or hidden together.
            var modulos = new List<(ToolStripMenuItem item, string campo, string parametro, string grupo, string descricao)>
            {
                (clientesToolStripMenuItem, "cliente", "CLIENTE", "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE CLIENTES"),
                (carteiraDoClienteToolStripMenuItem, "cliente", "CLIENTE", "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE CLIENTES"),
                (produtoToolStripMenuItem, "Produtos", "PRODUTOS", "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE PRODUTOS"),
                (serviçoToolStripMenuItem, "CadastroServico", "SERVICO", "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE SERVIÇOS"),
                (vendedorToolStripMenuItem, "Vendedor", "VENDEDOR", "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE VENDEDORES"),
                (usuáriosToolStripMenuItem, "usu", "USUÁRIO", "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE USUÁRIOS"),
                (cidadeToolStripMenuItem, "Cidade", "CIDADE", "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE CIDADES"),
                (transportadoraToolStripMenuItem, "Transportadora", "TRANSPORTADORA", "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE TRANSPORTADORAS"),
                (cartãoToolStripMenuItem, "Cartao", "CARTÃO", "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE CARTÕES"),
                (pIXToolStripMenuItem, "PIX", "PIX", "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE PIX"),
                (centroDeCustoToolStripMenuItem, "CadCentroCusto", "CENTRO_DE_CUSTOS", "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE CENTRO DE CUSTOS"),
                (planoDeContasToolStripMenuItem, "CadPlanoContas", "PLANO_DE_CONTAS", "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE PLANO DE CONTAS"),
                (gerarCargaBalançaToolStripMenuItem, "CargaBalanca", "CARGA_BALANCA", "CADASTROS", "ACESSAR APLICAÇÃO PARA ENVIO DE CARGA PARA AS BALANÇAS"),
                (pDVToolStripMenuItem, "PDV", "PDV", "VENDER", "ACESSAR APLICAÇÃO DE PDV"),
                (vendasToolStripMenuItem, "Vendas", "VENDAS", "VENDER", "ACESSAR APLICAÇÃO DE VENDAS"),
                (buscaVendasToolStripMenuItem, "Vendas", "VENDAS", "VENDER", "ACESSAR APLICAÇÃO DE VENDAS"),
                (orçamentoToolStripMenuItem, "Orcamento", "ORÇAMENTO", "VENDER", "ACESSAR APLICAÇÃO DE ORÇAMENTO"),
                (ordemDeServiçoToolStripMenuItem, "OrdemServico", "ORDEM_SERVICO", "VENDER", "ACESSAR APLICAÇÃO DE ORDEM DE SERVIÇO"),
                (criarNFeDeVendasToolStripMenuItem1, "CriarNFEVendas", "FATURAMENTO", "VENDER", "ACESSAR APLICAÇÃO DE FATURAMENTO"),
                (devoluçãoDeProdutosToolStripMenuItem, "Devolucao", "DEVOLUCAO", "VENDER", "ACESSAR APLICAÇÃO DE DEVOLUÇÃO"),
                (trocaDeProdutosToolStripMenuItem, "Troca", "TROCA", "VENDER", "ACESSAR APLICAÇÃO DE TROCA"),
                (painelDeliveryToolStripMenuItem, "IntegracaoVendas", "INTEGRACAO_VENDAS", "VENDER", "ACESSAR APLICAÇÃO DE INTEGRAÇÃO DE VENDAS"),
                (caixaToolStripMenuItem, "Caixa", "CAIXA", "VENDER", "ACESSAR APLICAÇÃO DE ACESSO AOS CAIXAS"),
                (relatóriosVendasToolStripMenuItem, "RelatorioVendas", "RELATORIOS_VENDAS", "VENDER", "ACESSAR APLICAÇÃO DE RELATÓRIOS DE VENDAS"),
                (chatIAVendasToolStripMenuItem, "RelatorioVendas", "RELATORIOS_VENDAS", "VENDER", "ACESSAR APLICAÇÃO DE RELATÓRIOS DE VENDAS"),
                (entradaDeMercadoriaToolStripMenuItem, "EntradaMercadoria", "ENTRADA_MERCADORIA", "ESTOQUE", "ACESSAR APLICAÇÃO DE ENTRADA DE MERCADORIA"),
                (acertoDeEstoqueToolStripMenuItem, "AcertoEstoque", "ACERTO_ESTOQUE", "ESTOQUE", "ACESSAR APLICAÇÃO DE ACERTO DE ESTOQUE"),
                (emissãoDeEtiquetaToolStripMenuItem, "EmissaoEtiqueta", "EMISSAO_ETIQUETA", "ESTOQUE", "ACESSAR APLICAÇÃO DE EMISSÃO DE ETIQUETA"),
                (exportarEPriceToolStripMenuItem, "EmissaoEtiqueta", "EMISSAO_ETIQUETA", "ESTOQUE", "ACESSAR APLICAÇÃO DE EMISSÃO DE ETIQUETA"),
                (transformaçãoDeMatériaPrimaToolStripMenuItem, "Receita", "RECEITA", "ESTOQUE", "ACESSAR APLICAÇÃO DE RECEITAS"),
                (relatóriosEstoqueToolStripMenuItem, "RelatorioEstoque", "RELATORIOS", "ESTOQUE", "ACESSAR APLICAÇÃO DE RELATÓRIOS DE ESTOQUE"),
                (baixaReceberToolStripMenuItem, "BaixaReceber", "BAIXA_RECEBER", "FINANCEIRO", "ACESSAR APLICAÇÃO DE BAIXA A RECEBER"),
                (baixaCartãoToolStripMenuItem, "BaixaCartao", "BAIXA_CARTAO", "FINANCEIRO", "ACESSAR APLICAÇÃO DE BAIXA DE CARTÕES"),
                (criarBoletosToolStripMenuItem, "Boleto", "BOLETO", "FINANCEIRO", "ACESSAR APLICAÇÃO DE BOLETOS"),
                (controleMensalistaToolStripMenuItem, "ControleMensalista", "CONTROLE_MENSALISTAS", "FINANCEIRO", "ACESSAR APLICAÇÃO DE CONTROLE DE MENSALISTAS"),
                (relatóriosFinanceiroToolStripMenuItem, "RelatorioReceber", "RELATORIO_RECEBER", "FINANCEIRO", "ACESSAR OS RELATÓRIOS DE CONTAS A RECEBER"),
                (cadastroContaToolStripMenuItem, "CadastroConta", "CADASTRO_CONTA", "BANCOS", "ACESSAR APLICAÇÃO DE CADASTRO DE CONTAS BANCÁRIAS"),
                (movimentaçãoBancáriaToolStripMenuItem, "MovimentacaoBancaria", "MOVIMENTACAO_BANCARIA", "BANCOS", "ACESSAR APLICAÇÃO DE MOVIMENTAÇÕES BANCÁRIAS"),
                (operaçõesToolStripMenuItem, "Operacoes", "OPERACOES", "BANCOS", "ACESSAR APLICAÇÃO DE CADASTRO DE OPERAÇÕES"),
                (conciliaçãoBancáriaToolStripMenuItem, "ContaPagar", "CONTAS_PAGAR", "FINANCEIRO", "ACESSAR APLICAÇÃO DE CONTAS A PAGAR"),
                (emissãoDeNFeToolStripMenuItem, "NFE", "NFE", "FISCAL", "ACESSAR APLICAÇÃO DE NOTA FISCAL"),
                (importarCertificadoA1ToolStripMenuItem, "NFE", "NFE", "FISCAL", "ACESSAR APLICAÇÃO DE NOTA FISCAL"),
                (exportarXMLToolStripMenuItem, "ExportarXML", "EXPORTAR_XML", "FISCAL", "ACESSAR APLICAÇÃO DE EXPORTAÇÃO DE XML"),
                (relatórioFiscalToolStripMenuItem, "RelatoriosFiscais", "RELATORIOS_FISCAIS", "FISCAL", "ACESSAR APLICAÇÃO DE RELATÓRIOS FISCAIS"),
                (spedFiscalToolStripMenuItem, "RelatoriosFiscais", "RELATORIOS_FISCAIS", "FISCAL", "ACESSAR APLICAÇÃO DE RELATÓRIOS FISCAIS"),
                (spedContribuiçõesToolStripMenuItem, "RelatoriosFiscais", "RELATORIOS_FISCAIS", "FISCAL", "ACESSAR APLICAÇÃO DE RELATÓRIOS FISCAIS"),
                (tributaçãoToolStripMenuItem, "Tributacao", "TRIBUTACAO", "FISCAL", "ACESSAR CADASTRO DE TRIBUTAÇÃO"),
                (tributaçãoDeServiçoToolStripMenuItem, "Tributacao", "TRIBUTACAO", "FISCAL", "ACESSAR CADASTRO DE TRIBUTAÇÃO"),
                (inteligênciaTributáriaToolStripMenuItem, "Tributacao", "TRIBUTACAO", "FISCAL", "ACESSAR CADASTRO DE TRIBUTAÇÃO"),
                (tipoDeNotaFiscalToolStripMenuItem, "TipoNotaFiscal", "TIPO_NOTA_FISCAL", "FISCAL", "ACESSAR APLICAÇÃO DE CADASTRO DE TIPO DE NOTA FISCAL"),
                (tipoDeContribuinteToolStripMenuItem, "TipoContribuinte", "TIPO_CONTRIBUINTE", "FISCAL", "ACESSAR APLICAÇÃO DE CADASTRO DE TIPO DE CONTRIBUINTE"),
                (backupToolStripMenuItem, "Backupp", "BACKUP", "CONFIGURACAO", "ACESSAR APLICAÇÃO DE BACKUP"),
                (reindexarToolStripMenuItem, "Backupp", "BACKUP", "CONFIGURACAO", "ACESSAR APLICAÇÃO DE BACKUP"),
                (exportarDadosToolStripMenuItem, "Backupp", "BACKUP", "CONFIGURACAO", "ACESSAR APLICAÇÃO DE BACKUP"),
                (logsToolStripMenuItem, "Logs", "LOGS", "CONFIGURACAO", "ACESSAR APLICAÇÃO DE LOGS"),
            };

            // lidas caches the answer per field, so each distinct field is queried once however
            // many items use it. The first tuple listed for a field supplies the parameter, group
            // and description for that single lookup.
            buscaPermissaoUsuario pu = new buscaPermissaoUsuario();
            Dictionary<string, string> lidas = new Dictionary<string, string>();
            foreach (var m in modulos)
            {
                if (!lidas.ContainsKey(m.campo))
                    lidas[m.campo] = pu.permissaoUsuario(m.campo, "MODULO", m.parametro, parametros.usuario, parametros.senhausuario, m.grupo, m.descricao);
                // Any answer other than exactly "S" hides the item, including an empty or null
                // answer. No item is ever set visible here.
                if (lidas[m.campo] != "S")
                    m.item.Visible = false;
            }

            // Runs after the per-item pass so the emptiness check sees the final state. Only
            // top-level entries that are ToolStripMenuItem are walked; other strip items are left
            // alone.
            foreach (ToolStripMenuItem menu in menuStrip1.Items.OfType<ToolStripMenuItem>())
                escondeMenuSemItens(menu);

            // Os atalhos da lateral seguem os itens do menu que abrem.
            if (!produtoToolStripMenuItem.Available) btnProduto.Visible = false;
            // Available is tested rather than Visible because Visible reads false whenever the
            // menu or form is not currently shown. Available reflects the item's own setting, so
            // these tests work even before the form is displayed.
            if (!clientesToolStripMenuItem.Available) btnCliente.Visible = false;
            if (!pDVToolStripMenuItem.Available) btnPDV.Visible = false;
            if (!ordemDeServiçoToolStripMenuItem.Available) btnOS.Visible = false;
        }

        /// <summary>
        /// Returns whether the menu is still available after the pass. A menu whose
        /// ToolStripMenuItem children are all unavailable is hidden. For example, if a submenu's
        /// two items were both hidden above, the submenu returns false, and a parent with only that
        /// submenu hides too. Separators are not counted as items.
        /// </summary>
        private bool escondeMenuSemItens(ToolStripMenuItem menu)
        {
            // Leaf case: an item with no drop-down keeps the state the permission pass or abreMenu
            // gave it.
            if (menu.DropDownItems.Count == 0)
                return menu.Available;

            bool temItem = false;
            // |= does not short-circuit, so every child subtree is still visited, and emptied
            // submenus are hidden, even after an available child has been found.
            foreach (ToolStripMenuItem item in menu.DropDownItems.OfType<ToolStripMenuItem>())
                temItem |= escondeMenuSemItens(item);
            if (!temItem)
                menu.Visible = false;
            // Read again after the possible hide, so the caller sees false for a menu that was
            // just hidden.
            return menu.Available;
        }

        #endregion

        #region Notificações

        /// <summary>
        /// Contas a pagar da empresa que vencem hoje e não foram pagas.
        /// </summary>
        private void buscaTitulosVencendo()
        {
            // The 0 only fills the @Dias parameter that contaNotificacao always binds; this query
            // does not use it. The CAST to DATE on both sides drops the time part, so any due time
            // today matches.
            mostraNotificacao(btnTitulosVencendo, contaNotificacao(@"
SELECT COUNT(*)
FROM ContaPagar
WHERE CodEmp = @CodEmp
  AND DataPagamento IS NULL
  AND CAST(DataVencimento AS DATE) = CAST(GETDATE() AS DATE);", 0), " contas a pagar vencendo hoje!");
        }

        /// <summary>
        /// Clientes ativos que fazem aniversário hoje (Cliente.DataNascimento).
        /// </summary>
        private void buscaClientesAniversariantes()
        {
            // Matches on month and day only, so the birth year is irrelevant. Unlike the other two
            // counts, this query has no CodEmp filter.
            mostraNotificacao(btnAniversariantes, contaNotificacao(@"
SELECT COUNT(*)
FROM Cliente
WHERE ISNULL(Inativo, 'N') = 'N'
  AND DataNascimento IS NOT NULL
  AND MONTH(DataNascimento) = MONTH(GETDATE())
  AND DAY(DataNascimento) = DAY(GETDATE());", 0), " clientes fazem aniversário hoje!");
        }

        /// <summary>
        /// Produtos com lote (ValidadeProduto) que vence de hoje até daqui a dias dias
        /// (parâmetro DIAS_ALERTA_PRODUTO_PROXIMO_VENCIMENTO).
        /// </summary>
        private void buscaAlertaProdutoProximoVencimento(string dias)
        {
            // An empty or non-numeric parameter becomes 0. With 0, DATEADD adds nothing and the
            // window is today only. With "3" it runs from today through today plus 3, which is
            // four calendar days inclusive. A negative value puts the upper bound before the lower
            // one, so the count is 0.
            int diasAlerta;
            if (!int.TryParse(dias, out diasAlerta))
                diasAlerta = 0;

            // COUNT(DISTINCT CodProduto) counts products, not lots: two lots of the same product
            // in the window add 1, not 2.
            mostraNotificacao(btnAlertaValidade, contaNotificacao(@"
SELECT COUNT(DISTINCT CodProduto)
FROM ValidadeProduto
WHERE CodEmp = @CodEmp
  AND CAST(DataValidade AS DATE) >= CAST(GETDATE() AS DATE)
  AND CAST(DataValidade AS DATE) <= CAST(DATEADD(DAY, @Dias, GETDATE()) AS DATE);", diasAlerta), " produtos próximos do vencimento!");
        }

        private int contaNotificacao(string sql, int dias)
        {
            ConexaoNova c = new ConexaoNova();
            using (SqlConnection cn2 = c.Abrir())
            using (SqlCommand cmd = new SqlCommand(sql, cn2))
            {
                cmd.Parameters.Add("@CodEmp", System.Data.SqlDbType.Int).Value = parametros.CodEmpresa;
                cmd.Parameters.Add("@Dias", System.Data.SqlDbType.Int).Value = dias;
                object o = cmd.ExecuteScalar();
                // A missing or DBNull result is treated as 0, so the button hides instead of
                // showing a wrong number.
                return (o == null || o == DBNull.Value) ? 0 : Convert.ToInt32(o);
            }
        }

        /// <summary>
        /// The count is prefixed to the text, so 4 with " contas a pagar vencendo hoje!" reads "4
        /// contas a pagar vencendo hoje!".
        /// </summary>
        private void mostraNotificacao(Button botao, int qtd, string texto)
        {
            botao.Text = qtd.ToString() + texto;
            // Zero hides this button. The panel is only ever shown here, never hidden, so once any
            // notice has been positive the panel stays visible even if a later count is 0.
            botao.Visible = qtd > 0;
            if (qtd > 0)
                panelNotificacoes.Visible = true;
        }

        // Cada aviso abre a lista que conta: sugestão de compra e produtos sem giro nas abas do
        // painel (Dashboard); validades e alertas de OS numa lista de escolha, e o escolhido na sua tela.
        private void btnSugestaoCompra_Click(object sender, EventArgs e)
        {
            // The tab name is handed to the Dashboard after it is opened or brought up.
            abreDashboard("tabSugestao");
        }

        private void btnProdutoSemGiro_Click(object sender, EventArgs e)
        {
            abreDashboard("tabSemGiro");
        }

        private void abreDashboard(string aba)
        {
            // First() throws InvalidOperationException if no Dashboard is among the open forms
            // after abreTela. If several are open, the first one in OpenForms gets the tab.
            abreTela(() => new Dashboard());
            Application.OpenForms.OfType<Dashboard>().First().mostraAba(aba);
        }

        private void btnAlertaValidade_Click(object sender, EventArgs e)
        {
            int diasAlerta;
            // The parameter is read again at click time with default "0" and the same fallback to
            // 0. The list therefore uses the value current now, not necessarily the one behind the
            // button's count.
            if (!int.TryParse(pd.buscaParametroDinamico("DIAS_ALERTA_PRODUTO_PROXIMO_VENCIMENTO", parametros.CodEmpresa, "PRODUTO", "DIAS PARA ALERTA DE PRODUTO PRÓXIMO AO VENCIMENTO, EXEMPLO 3 DIAS, NESSE CASO SERÁ GERADO UM ALERTA QUANDO FALTAR 3 DIAS PARA O PRODUTO VENCER, PADRÃO: 0=NÃO TEM ALERTA", "0"), out diasAlerta))
                diasAlerta = 0;

            // Lists one row per lot, while the button counts distinct products. Three lots of two
            // products show "2" on the button but three rows here. A null row means nothing was
            // chosen, and then nothing opens.
            DataRow linha = SelecaoRegistro.Selecionar(this, "Produtos próximos do vencimento", SelecaoRegistro.Consultar(@"
SELECT v.CodProduto, p.Descricao, v.Lote, CONVERT(VARCHAR(10), v.DataValidade, 103) Validade
FROM ValidadeProduto v
INNER JOIN Produto p ON p.Codigo = v.CodProduto
WHERE v.CodEmp = @CodEmp
  AND CAST(v.DataValidade AS DATE) >= CAST(GETDATE() AS DATE)
  AND CAST(v.DataValidade AS DATE) <= CAST(DATEADD(DAY, @Dias, GETDATE()) AS DATE)
ORDER BY v.DataValidade", "@CodEmp", parametros.CodEmpresa, "@Dias", diasAlerta));
            // Opens modally, so the menu waits until the validity screen is closed.
            if (linha != null)
                new Aplicacoes.ValidadeProduto(linha["CodProduto"].ToString(), linha["Descricao"].ToString()).ShowDialog();
        }

        private void btnAlertaOS_Click(object sender, EventArgs e)
        {
            // Only finished orders (Status 'F') with a service line whose alert days are positive
            // and whose alert date is today. DISTINCT leaves one row per order even when several
            // of its lines match.
            DataRow linha = SelecaoRegistro.Selecionar(this, "Alertas de OS", SelecaoRegistro.Consultar(@"
SELECT DISTINCT c.Codigo, c.NomeCliente Cliente, c.Placa
FROM OrdemServicoS s
INNER JOIN OrdemServicoC c
    ON c.Codigo = s.CodOrdemServicoC
WHERE ISNULL(s.DiasAlerta, 0) > 0
  AND c.Status = 'F'
  AND CAST(s.DataAlerta AS DATE) = CAST(GETDATE() AS DATE)
  AND c.CodEmp = @CodEmp", "@CodEmp", parametros.CodEmpresa));
            // posPrinter is passed as it stands and is null when abreMenu did not set up the
            // central printer. The order screen opens non-modally.
            if (linha != null)
                new OrdemServico(posPrinter, linha["Codigo"].ToString()).Show();
        }

        #endregion

        #region Chat do suporte

        /// <summary>
        /// Cria o botão lateral do atendimento (rodapé da barra de atalhos); clicar abre os chamados
        /// que o suporte respondeu (TicketPendenteCliente).
        /// </summary>
        private void InicializarChatDock()
        {
            // Guards against a second call adding another button and another blink timer.
            if (btnChatSuporte != null)
                return;

            btnChatSuporte = new Button();
            btnChatSuporte.Name = "btnChatSuporte";
            // Docked at the bottom of panel1, so it sits below the other shortcuts however tall
            // the panel grows.
            btnChatSuporte.Dock = DockStyle.Bottom;
            btnChatSuporte.Height = 40;
            btnChatSuporte.FlatStyle = FlatStyle.Flat;
            btnChatSuporte.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            // Hover colour applies only with no new message, so hovering does not override the
            // blinking. Leaving the button restores the status colour.
            btnChatSuporte.MouseEnter += (s, ev) => { if (!_temMsgNova) btnChatSuporte.BackColor = _corHover; };
            btnChatSuporte.MouseLeave += (s, ev) => AtualizarStatusAtendimentoUI();
            btnChatSuporte.Click += (s, ev) =>
            {
                // The alert is cleared before the screen opens, which stops the blinking. The
                // stored count is kept, so only a further rise in answered tickets flashes again.
                SetAvisoMensagemNova(false);
                AbrirTelaTicketPendente();
            };
            panel1.Controls.Add(btnChatSuporte);

            // Created but not started; SetAvisoMensagemNova starts and stops it. Each 600 ms tick
            // swaps between the blink colour and the online or offline colour, so one full flash
            // takes 1.2 s.
            _timerPiscaChat = new System.Windows.Forms.Timer();
            _timerPiscaChat.Interval = 600;
            _timerPiscaChat.Tick += (s, ev) =>
            {
                _piscaState = !_piscaState;
                btnChatSuporte.BackColor = _piscaState ? _corPisca : (_servidorOnline ? _corOnline : _corOffline);
            };
        }

        /// <summary>
        /// A cada minuto consulta na nuvem (ConexaoNuvemNova) os chamados deste cliente e usuário que
        /// o suporte respondeu e aguardam o cliente (situação 5); um a mais que na consulta anterior
        /// acende o aviso. Sem acesso à nuvem o atendimento fica como offline.
        /// </summary>
        private void IniciarMonitoramentoChat()
        {
            // The timer is reused on later calls, so handlers do not pile up; calling Start on a
            // running timer just keeps it running.
            if (_timerAvisoChat == null)
            {
                _timerAvisoChat = new System.Windows.Forms.Timer();
                _timerAvisoChat.Interval = 60000;
                _timerAvisoChat.Tick += (s, ev) => VerificarMensagensChat();
            }
            _timerAvisoChat.Start();

            // Checks at once, so the status does not wait a full minute for the first tick.
            VerificarMensagensChat();
        }

        private void VerificarMensagensChat()
        {
            // The cloud query runs off the UI thread so a slow or unreachable server does not
            // freeze the form. qtd stays -1 on any exception, which marks the service offline
            // below.
            Task.Run(() =>
            {
                int qtd = -1;
                try
                {
                    using (SqlConnection cn = ConexaoNuvemNova.CriarConexao())
                    using (SqlCommand cmd = new SqlCommand(@"
                    SELECT COUNT(1)
                    FROM TicketChamadoC WITH (NOLOCK)
                    WHERE CodCliente = @CodCliente
                      AND CodSituacao = 5
                      AND UsuarioAbertura = @UsuarioAbertura", cn))
                    {
                        // The connection is opened before CommandTimeout is set, and that 5-second
                        // limit covers only the query. How long opening may take depends on the
                        // connection's own settings.
                        cn.Open();
                        cmd.CommandTimeout = 5;
                        // AddWithValue takes the SQL type from the .NET value. A null user is sent
                        // as an empty string, which matches no ticket and gives 0.
                        cmd.Parameters.AddWithValue("@CodCliente", parametros.codigoEmpresaObvaNo);
                        cmd.Parameters.AddWithValue("@UsuarioAbertura", parametros.usuario ?? "");
                        qtd = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("[Chat] Erro ao verificar mensagens do suporte: " + ex.Message);
                }

                // BeginInvoke needs a window handle, so a form already closed or not yet shown
                // just drops the result.
                if (IsDisposed || !IsHandleCreated)
                    return;

                // Fields and controls are touched only on the UI thread, reached through
                // BeginInvoke.
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    _servidorOnline = qtd >= 0;
                    // Trace: baseline -1, result 2 gives no alert and stores 2; 3 alerts and
                    // stores 3. A failure (-1) shows offline and keeps 3. Then 2 (a ticket left
                    // situation 5) stores 2 without alert, and a later 3 alerts again.
                    bool nova = qtd > 0 && _qtdRespostasSuporte >= 0 && qtd > _qtdRespostasSuporte;
                    if (qtd >= 0)
                        _qtdRespostasSuporte = qtd;
                    AtualizarStatusAtendimentoUI();
                    if (nova)
                        SetAvisoMensagemNova(true);
                }));
            });
        }

        /// <summary>
        /// Liga ou desliga o aviso (botão piscando) de mensagem nova do suporte.
        /// </summary>
        private void SetAvisoMensagemNova(bool temMensagemNova)
        {
            // The flag is set even when the blink timer does not exist yet, so a later status
            // update still shows the message text.
            _temMsgNova = temMensagemNova;
            if (_timerPiscaChat == null)
                return;

            if (temMensagemNova)
            {
                _timerPiscaChat.Start();
            }
            else
            {
                _timerPiscaChat.Stop();
                // Resetting the state means the next start's first tick switches to the blink
                // colour straight away.
                _piscaState = false;
            }
            // Refreshes the text, and with no message also the colour, to match the new flag.
            AtualizarStatusAtendimentoUI();
        }

        /// <summary>
        /// Cor e texto do botão do atendimento conforme a nuvem respondeu na última consulta.
        /// </summary>
        private void AtualizarStatusAtendimentoUI()
        {
            // Calls can arrive before InicializarChatDock has created the button; they do nothing
            // then.
            if (btnChatSuporte == null)
                return;

            btnChatSuporte.Text = _temMsgNova ? "Suporte: mensagem nova!" : (_servidorOnline ? "Suporte online" : "Suporte offline");
            // While a message is pending the colour is left to the blink timer; only the text
            // changes here.
            if (!_temMsgNova)
                btnChatSuporte.BackColor = _servidorOnline ? _corOnline : _corOffline;
        }

        #endregion
    }
}
