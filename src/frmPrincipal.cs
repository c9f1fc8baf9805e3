/*
 * Main MDI window that opens child forms from menu items, runs a start-up sequence behind a
 * loading panel, and keeps several background checks going with Windows Forms timers. On load it
 * reads the terminal from Parametros.ini and probes internet access and the cloud database. Only
 * when both answer does it start the chat, subscription-block and pending-ticket routines; the
 * logo, alerts, permissions, scale-load timer and tutorial follow. The block and ticket checks
 * query on thread-pool tasks and hand their result back to the UI thread through Invoke. There,
 * flags such as _sistemaBloqueado and _temTicketPendente make sure action is taken only when the
 * state changes. The tutorial walks passosAtuais, advancing when a highlighted control is clicked
 * or after five seconds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.WebSockets;
using System.Threading;
using System.Text.Json;
using Principal.AssistenteIA;
using Principal.Classes;
using Principal.Variaveis;
using System.ComponentModel;

namespace Principal
{
    public partial class frmPrincipal : Form
    {
        private Conexao conn = new Conexao();
        private SqlCommand comando = new SqlCommand();
        /// <summary>
        /// Copied once when the form is constructed.
        /// </summary>
        public int versaoatual = Variaveis.Versao.versao;
        private DocumentosEletronicos documento = new DocumentosEletronicos();
        private LiberacaoAutomatica lib = new LiberacaoAutomatica();
        private ImpressaoACBR acbr = new ImpressaoACBR();
        /// <summary>
        /// Two-digit month captured when the form is constructed, for example "03" in March; it
        /// does not follow the clock if the program runs past month end.
        /// </summary>
        public string Date = DateTime.Now.ToString("MM");
        private string impressaocentralizador = "";
        private string fechamento_venda_separado = "";
        private string exibirpainelinicioaplicacao = "";
        private VerificaAtualizacaoVersao verificaversao = new VerificaAtualizacaoVersao();
        private BuscaParametroDinamico pd = new BuscaParametroDinamico();
        /// <summary>
        /// Environment.CurrentDirectory is the process working directory, which is not necessarily
        /// the executable folder, so a shortcut with another start folder reads a different INI.
        /// </summary>
        private IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + "\\Parametros.ini");
        private IniFile iniCentralizador = new IniFile(Environment.CurrentDirectory.ToString() + "\\Centralizador.ini");

        /// <summary>
        /// Set to true in ProcessarBloqueioSistema just before Application.Exit.
        /// </summary>
        bool fechar = false;

        /// <summary>
        /// Written by the cloud probe in frmPrincipal_Load; it gates both the chat/block monitoring
        /// and the pending-ticket monitoring.
        /// </summary>
        bool conexaoOK = false;

        // IA TUTORIAL 
        private bool _temTicketPendente = false;

        /// <summary>
        /// Last block state acted on; ProcessarBloqueioSistema compares each new result against it
        /// so the block or unblock message appears only on a transition.
        /// </summary>
        private bool _sistemaBloqueado = false;

        private string pdUtilizaBalancaPDV = "";

        /// <summary>
        /// Re-entry guard for GerarCargaBalancaAutomatica; reset in a finally block so a failed run
        /// cannot leave it stuck at true.
        /// </summary>
        private bool _gerandoCargaBalanca = false;
        /// <summary>
        /// ProximaEtapaTutorial increments this before reading passosAtuais, so each call shows the
        /// step after the current one.
        /// </summary>
        private int passoAtualIndex = 0;

        /// <summary>
        /// Set when the user closes the pending-ticket window; cleared only when a check finds no
        /// pending ticket.
        /// </summary>
        private bool _ticketFechadoPeloUsuario = false;

        private readonly object _balancaLock = new object();

        bool liberacaoAberta = false;

        // Notificações laterais (aviso de chat)
        private bool _temMsgNova = false;
        private bool _piscaState = false;
        private readonly System.Drawing.Color _corOnline = System.Drawing.Color.FromArgb(170, 230, 180);
        private readonly System.Drawing.Color _corHover = System.Drawing.Color.FromArgb(200, 245, 210);
        private readonly System.Drawing.Color _corOffline = System.Drawing.Color.FromArgb(255, 200, 200);
        private readonly System.Drawing.Color _corPisca = System.Drawing.Color.FromArgb(255, 170, 100);
        private bool _servidorOnline = true;

        private IContainer components = null;

        public frmPrincipal()
        {
            // loadingPanel is created after InitializeComponent and brought to front so it covers
            // the designer controls until frmPrincipal_Load calls Finish.
            InitializeComponent();
            loadingPanel = new Aplicacoes.LoadingPanel();
            this.Controls.Add(loadingPanel);
            loadingPanel.BringToFront();
        }

        #region Menu

        private void usuáriosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cadUsuario Form = new cadUsuario();
            Form.MdiParent = this;
            Form.Show();
        }

        private void clientesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps a single client window: an open instance is brought forward instead of
            // creating a second one.
            if (Application.OpenForms.OfType<frmCliente>().Count() > 0)
            {
                // The lookup by key relies on the open form's Name being "frmCliente".
                Application.OpenForms["frmCliente"].BringToFront();
                return;
            }
            frmCliente Form = new frmCliente(parametros.CodEmpresa,"");
            Form.MdiParent = this;
            Form.Show();
        }

        /// <summary>
        /// Reads BoasVindasTrial and starts the welcome tutorial unless it is "S"; ToUpper makes
        /// "s" count too. A NULL column becomes 'N' in SQL, and an empty table keeps the "N"
        /// default, so both start the tutorial.
        /// </summary>
        private void IniciarTutorial()
        {
            // DEBUG: Ver o que está vindo do banco
            conn.desconectar();
            string queryDebug = "SELECT isnull(BoasVindasTrial, 'N') AS BoasVindasTrial FROM Parametros_tb";
            SqlCommand commandDebug = new SqlCommand(queryDebug, conn.conectar());
            conn.conectar();
            SqlDataReader readerDebug = commandDebug.ExecuteReader();

            string valorBanco = "N";
            if (readerDebug.HasRows)
            {
                readerDebug.Read();
                valorBanco = readerDebug["BoasVindasTrial"].ToString().ToUpper();
            }

            readerDebug.Close();
            conn.desconectar();

            if (valorBanco == "S")
            {
                Debug.WriteLine("[MENU] Tutorial desativado pelo usuário (BoasVindasTrial = S)");
            }
            else
            {
                Debug.WriteLine("[MENU] Iniciando tutorial (BoasVindasTrial = N ou NULL)");
                GerenciadorTutorial.IniciarTutorial("tutorial-inicial", this);
            }
        }

        /// <summary>
        /// Advances one step, updates the assistant text and counter, then either waits for the
        /// target control to be clicked or schedules itself again after five seconds. Running past
        /// the last step closes the assistant.
        /// </summary>
        private void ProximaEtapaTutorial()
        {
            passoAtualIndex++;

            if (passoAtualIndex < passosAtuais.Count)
            {
                PassoTutorial passo = passosAtuais[passoAtualIndex];

                // Atualizar mensagem
                assistente.SetMensagem(passo.Mensagem, true);
                assistente.SetPasso(passoAtualIndex, passosAtuais.Count);

                // Se tem controle, configurar listener
                if (!string.IsNullOrEmpty(passo.NomeControleAlvo) && passo.AguardarClique)
                {
                    ConfigurarListenerControle(passo.NomeControleAlvo);
                }
                else
                {
                    // Avançar automaticamente após 5 segundos
                    Task.Delay(5000).ContinueWith(_ =>
                    {
                        if (this.InvokeRequired)
                            this.Invoke((MethodInvoker)(() => ProximaEtapaTutorial()));
                        else
                            ProximaEtapaTutorial();
                    });
                }
            }
            else
            {
                FinalizarTutorial();
            }
        }

        /// <summary>
        /// If no control with that name exists in the tree, nothing is attached or highlighted.
        /// </summary>
        private void ConfigurarListenerControle(string nomeControle)
        {
            Control controle = BuscarControle(this, nomeControle);

            if (controle != null)
            {
                // Removing before adding keeps at most one subscription even if the same control
                // is targeted by consecutive steps.
                controle.Click -= OnControleClicado;
                controle.Click += OnControleClicado;
                DestacarControle(controle);
            }
        }

        private void OnControleClicado(object sender, EventArgs e)
        {
            Control controle = sender as Control;

            if (controle != null)
            {
                // Unsubscribes first so later clicks on the same control do not advance the
                // tutorial again.
                controle.Click -= OnControleClicado;
                RemoverDestaque(controle);
            }

            ProximaEtapaTutorial();
        }

        /// <summary>
        /// Depth-first, pre-order search that checks the parent itself before its children and
        /// returns the first match. Only Control instances in Controls collections are visited, so
        /// menu items are not found.
        /// </summary>
        private Control BuscarControle(Control parent, string nome)
        {
            if (parent.Name == nome)
                return parent;

            foreach (Control child in parent.Controls)
            {
                Control found = BuscarControle(child, nome);
                if (found != null)
                    return found;
            }

            return null;
        }

        private void DestacarControle(Control controle)
        {
            controle.BackColor = Color.Yellow;
        }

        private void RemoverDestaque(Control controle)
        {
            // Restores the system default control colour rather than any colour the control had
            // before highlighting.
            controle.BackColor = SystemColors.Control;
        }

      

        private void FinalizarTutorial()
        {
            // Null-conditional so finishing works even if the assistant was never created.
            assistente?.Close();
        }

        private void TutorialPulado()
        {
            
        }

        #endregion

        #region Carregar Dados

        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            // Hidden at start; SetAvisoMensagemNova(false) is called when the cloud is
            // unreachable.
            panelNotificacoes.Visible = false;

            loadingPanel.Start(15);

            try
            {
                string terminal = ini.IniReadValue("CAIXA", "Terminal");
                lblTerminal.Text = terminal;

                loadingPanel.UpdateProgress("Verificando conexão com internet...");

                // Inicia chat e monitoramento se estiver online
                if (TemInternet())
                {
                    Principal.Classes.ConexaoNuvem connNuvem = new Principal.Classes.ConexaoNuvem();
                    conexaoOK = false;
                    // Wait(2000) gives the cloud connect-and-disconnect two seconds. If it is
                    // still running, Wait returns without cancelling it, conexaoOK is read while
                    // still false, and the online features are skipped for this session.
                    Task.Run(() => { try { connNuvem.conectar(); connNuvem.desconectar(); conexaoOK = true; } catch { } }).Wait(2000);
                    if (conexaoOK)
                    {
                        // The chat, attendance status and block monitor start only after a
                        // confirmed cloud round-trip.
                        InicializarChatDock();
                        IniciarMonitoramentoChat();
                        AtualizarStatusAtendimentoUI();
                        IniciarMonitoramentoBloqueio();
                    }
                    else
                    {
                        SetAvisoMensagemNova(false);
                    }
                }
                else
                {
                    SetAvisoMensagemNova(false);
                }

                

                loadingPanel.UpdateProgress("Configurando interface...");
                abreMenu();

                loadingPanel.UpdateProgress("Carregando logo da empresa...");
                CarregarLogoDaEmpresa();

                loadingPanel.UpdateProgress("Verificando sugestões de compra...");
                buscaSugestaoCompra();

                loadingPanel.UpdateProgress("Verificando títulos vencendo...");
                buscaTitulosVencendo();

                loadingPanel.UpdateProgress("Verificando clientes aniversariantes...");
                buscaClientesAniversariantes();

                loadingPanel.UpdateProgress("Verificando produtos para transferência...");
                buscaProdutosTransferencia();

                loadingPanel.UpdateProgress("Configurando parâmetros dinâmicos...");

                loadingPanel.UpdateProgress("Carregando informações da empresa...");

                loadingPanel.UpdateProgress("Verificando alertas do sistema...");

                loadingPanel.UpdateProgress("Iniciando processos em background...");

                loadingPanel.UpdateProgress("Verificando novidades...");

                loadingPanel.UpdateProgress("Finalizando...");

                loadingPanel.UpdateProgress("Verificando permissões de usuário...");
                permissoes();                              

                loadingPanel.UpdateProgress("Iniciando envio de carga para balança...");
                // Returns silently when no scale folder is configured or it does not exist.
                IniciarCargaBalancaAutomatica();

                // Ticket monitoring reuses the cloud probe result, so it never starts when the
                // probe failed.
                if (conexaoOK)
                {
                    loadingPanel.UpdateProgress("Verificando tickets pendentes cliente...");
                    IniciarMonitoramentoTickets();
                }

                loadingPanel.Finish();
            // Runs only on the success path; an exception anywhere above skips the tutorial and
            // shows the error instead.
            IniciarTutorial();

            }
            catch (Exception ex)
            {
                // Finish is called in both paths so the loading overlay never stays over the form
                // after an error.
                loadingPanel.Finish();
                MessageBox.Show("Erro ao carregar o sistema: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Creates the scale-load timer once, so repeated calls reuse it, then runs one load
        /// immediately instead of waiting for the first tick.
        /// </summary>
        private void IniciarCargaBalancaAutomatica()
        {
            string caminhoCarga = ini.IniReadValue("BALANCA", "CAMINHOCARGA");
            if (string.IsNullOrWhiteSpace(caminhoCarga)) return;
            if (!Directory.Exists(caminhoCarga)) return;

            if (_timerCargaBalanca == null)
            {
                _timerCargaBalanca = new System.Windows.Forms.Timer();
                // 1,200,000 ms is 20 minutes between automatic loads.
                _timerCargaBalanca.Interval = 1200000;
                _timerCargaBalanca.Tick += (s, ev) => GerarCargaBalancaAutomatica();
            }
            _timerCargaBalanca.Start();

            GerarCargaBalancaAutomatica();
        }

        /// <summary>
        /// Re-reads the folder on every tick, so clearing the INI value or removing the folder
        /// skips runs without stopping the timer. Errors from the load are only written to Debug
        /// output.
        /// </summary>
        private void GerarCargaBalancaAutomatica()
        {
            // A tick that arrives while a previous load is still running is dropped rather than
            // queued.
            if (_gerandoCargaBalanca) return;
            string caminhoCarga = ini.IniReadValue("BALANCA", "CAMINHOCARGA");
            if (string.IsNullOrWhiteSpace(caminhoCarga)) return;
            if (!Directory.Exists(caminhoCarga)) return;

            _gerandoCargaBalanca = true;
            try
            {
                try
                {
                    using (var carga = new CargaBalanca())
                    {
                        carga.ExecutarCargaAutomatica();
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("[Carga balança] Erro ao gerar carga automática: " + ex.Message);
                }
            }
            finally
            {
                _gerandoCargaBalanca = false;
            }
        }

        /// <summary>
        /// Inicia o timer que verifica a cada 6 horas se o sistema deve ser bloqueado
        /// </summary>
        private void IniciarMonitoramentoBloqueio()
        {
            // Timer is created once; later calls only restart it and run an immediate check.
            if (_timerVerificaBloqueio == null)
            {
                _timerVerificaBloqueio = new System.Windows.Forms.Timer();
                _timerVerificaBloqueio.Interval = 21600000; // 6 horas em milissegundos
                _timerVerificaBloqueio.Tick += (s, ev) => VerificarBloqueioSistema();
            }

            _timerVerificaBloqueio.Start();

            VerificarBloqueioSistema();
        }

        /// <summary>
        /// Verifica se o cliente está com mensalidade vencida e bloqueia o sistema se necessário
        /// </summary>
        private void VerificarBloqueioSistema()
        {
            // The internet probe runs synchronously on the calling UI thread before any work is
            // moved to the background.
            if (!TemInternet())
            {
                Debug.WriteLine("[Bloqueio] Sem conexão com a internet - verificação adiada");
                return;
            }

            // Query and HTTP work run on the thread pool. The final Invoke blocks this worker
            // until ProcessarBloqueioSistema, including any message box, has finished on the UI
            // thread.
            Task.Run(() =>
            {
                bool bloqueado = false;

                try
                {
                    // 1. BUSCA CNPJ DO CLIENTE
                    string cnpjCliente = "";
                    string codCliente = "";

                    conn.desconectar();
                    // Takes the first active company only; with several active rows, which one is
                    // returned depends on SQL Server ordering.
                    string queryCnpj = "select top 1 Cnpj, isnull(Segmento, '') Segmento from Empresa where Inativo = 'N'";
                    SqlCommand cmdCnpj = new SqlCommand(queryCnpj, conn.conectar());
                    conn.conectar();

                    using (var reader = cmdCnpj.ExecuteReader())
                    {
                        reader.Read();
                        cnpjCliente = reader["Cnpj"].ToString();
                        // Strips mask characters so only digits remain; for example
                        // "12.345.678/0001-90" becomes "12345678000190" before being appended to
                        // the API URL.
                        cnpjCliente = cnpjCliente.Replace(".", "");
                        cnpjCliente = cnpjCliente.Replace("-", "");
                        cnpjCliente = cnpjCliente.Replace("(", "");
                        cnpjCliente = cnpjCliente.Replace(")", "");
                        cnpjCliente = cnpjCliente.Replace(",", "");
                        cnpjCliente = cnpjCliente.Replace(" ", "");
                        cnpjCliente = cnpjCliente.Replace("/", "");
                    }

                    conn.desconectar();

                    if (string.IsNullOrEmpty(cnpjCliente))
                    {
                        Debug.WriteLine("[Bloqueio] CNPJ não encontrado");
                        // Returning here leaves the lambda before the UI handoff, so
                        // ProcessarBloqueioSistema is not called and the current block state is
                        // kept.
                        return;
                    }

                    // 2. BUSCA CÓDIGO NA API
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 |
                                                           SecurityProtocolType.Tls11 |
                                                           SecurityProtocolType.Tls;

                    // A ten-second timeout bounds the call; .Result waits synchronously, which is
                    // acceptable here because this runs on a worker thread.
                    using (HttpClient client = new HttpClient())
                    {
                        client.Timeout = TimeSpan.FromSeconds(10);
                        string url = "http://api.softhouse.example/api/cliente/buscar/" + cnpjCliente;
                        HttpResponseMessage response = client.GetAsync(url).Result;

                        if (response.IsSuccessStatusCode)
                        {
                            var json = response.Content.ReadAsStringAsync().Result;
                            dynamic retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(json);

                            if (retorno != null)
                            {
                                codCliente = retorno.codigo?.ToString();

                                if (!string.IsNullOrEmpty(codCliente))
                                {
                                    Principal.Classes.BuscaDadosMilafen buscaDadosMilafen = new Principal.Classes.BuscaDadosMilafen();
                                    bool verificaParcelas = verificaParcelasVencidas(codCliente);

                                    // Overdue installments block only when the dynamic parameter
                                    // is "S"; the last argument makes "S" the default when the
                                    // parameter does not exist.
                                    if (verificaParcelas)
                                    {
                                        string parametro = pd.buscaParametroDinamico("BLOQUEIA_SISTEMA_FALTA_PAGAMENTO", 0, "GERAL", "BLOQUEIA SISTEMA DO CLIENTE POR FALTA DE PAGAMENTO S = SIM, N = NÃO, PADRÃO: S", "S");

                                        if (parametro == "S")
                                        {
                                            bloqueado = true;
                                            Debug.WriteLine("[Bloqueio] Sistema bloqueado por mensalidade vencida");
                                        }
                                    }
                                }

                                // Verifica campo independente de ter mensalidade vencida
                                if (!bloqueado)
                                {
                                    string bloqueiasVenda = retorno.BloqueiaVendaCrediario?.ToString() ?? "N";
                                    bloqueado = bloqueiasVenda == "S";
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure leaves bloqueado at its current value, normally false, so an
                    // error is reported to the UI as not blocked.
                    Debug.WriteLine("[Bloqueio] Erro ao verificar: " + ex.Message);
                }

                // 3. ATUALIZA UI NA THREAD PRINCIPAL
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)(() => ProcessarBloqueioSistema(bloqueado)));
                }
                else
                {
                    ProcessarBloqueioSistema(bloqueado);
                }
            });
        }

        /// <summary>
        /// Counts the company's open receivables in the cloud database that are more than five days
        /// overdue, with no payment date and no paid value. Any failure returns false, so a query
        /// error never causes a block.
        /// </summary>
        private bool verificaParcelasVencidas(string codigoEmpresaCadastro)
        {
            bool parcelasVencidas = false; // <-- inicializa como falso

            try
            {
                int quantidadeTickets = 0;
                Principal.Classes.ConexaoNuvem connTicket = new Principal.Classes.ConexaoNuvem();
                SqlCommand queTicket = new SqlCommand();

                // DATEDIFF counts day boundaries, so an installment due on the 1st is counted from
                // the 7th (difference 6) but not on the 6th (difference 5).
                string sqlTickets = @"
            SELECT COUNT(Codigo) AS Codigo 
            FROM ContaReceber 
            WHERE DATEDIFF(DAY, DataVencimento, GETDATE()) > 5 
              AND CodCliente = @CodCliente
              AND DataPagamento IS NULL 
              AND ValorPago IS NULL";

                connTicket.desconectar();
                SqlCommand comandoQue = new SqlCommand(sqlTickets, connTicket.conectar());

                // Adiciona parâmetro
                comandoQue.Parameters.AddWithValue("@CodCliente", codigoEmpresaCadastro);

                connTicket.conectar();

                using (SqlDataReader dr = comandoQue.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        // COUNT always yields one row, so Read succeeds and the value is at least
                        // 0.
                        quantidadeTickets = int.Parse(dr["Codigo"].ToString());
                    }
                }

                connTicket.desconectar();

                // Se tiver pelo menos 1 parcela vencida, retorna true
                parcelasVencidas = quantidadeTickets > 0;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("[Bloqueio] Erro ao verificar parcelas vencidas: " + ex.Message);
                parcelasVencidas = false;
            }

            return parcelasVencidas;
        }

        /// <summary>
        /// Processa o resultado da verificação de bloqueio na UI
        /// </summary>
        private void ProcessarBloqueioSistema(bool bloqueado)
        {
            if (!_sistemaBloqueado && bloqueado)
            {
                // BLOQUEAR SISTEMA
                _sistemaBloqueado = true;

                // Para o timer de verificação
                _timerVerificaBloqueio?.Stop();
                _timerTicketsPendentes?.Stop();
                _timerAvisoChat?.Stop();
                _timerPiscaChat?.Stop();
                _timerCargaBalanca?.Stop();

                // Atualiza flag no banco
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "UPDATE Parametros_tb SET SistemaBloqueado = 'S'";
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("[Bloqueio] Erro ao atualizar banco: " + ex.Message);
                }

                // Mostra mensagem de bloqueio
                MessageBox.Show(
                    "⚠️ SISTEMA BLOQUEADO ⚠️\n\n" +
                    "O sistema será encerrado.\n" +
                    "Por favor, entre em contato com o suporte.\n\n" +
                    "(00) 90000-0000",
                    "Sistema Bloqueado",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );

                // Fecha o sistema
                fechar = true;
                // fechar is set first; Application.Exit then closes all forms.
                Application.Exit();
            }
            else if (_sistemaBloqueado && !bloqueado)
            {
                // DESBLOQUEAR SISTEMA
                _sistemaBloqueado = false;

                // Atualiza flag no banco
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "UPDATE Parametros_tb SET SistemaBloqueado = 'N'";
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("[Bloqueio] Erro ao atualizar banco: " + ex.Message);
                }

                // Mostra mensagem de desbloqueio
                MessageBox.Show(
                    "✅ Sistema desbloqueado!\n\n" +
                    "Você pode continuar usando o sistema normalmente.",
                    "Sistema Desbloqueado",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );

                // Retoma os timers

                _timerVerificaBloqueio?.Start();
                _timerTicketsPendentes?.Start();
                _timerAvisoChat?.Start();
                _timerCargaBalanca?.Start();
            }
        }

        /// <summary>
        /// Creates the ticket timer once, then checks immediately instead of waiting for the first
        /// interval.
        /// </summary>
        private void IniciarMonitoramentoTickets()
        {
            if (_timerTicketsPendentes == null)
            {
                _timerTicketsPendentes = new System.Windows.Forms.Timer();
                // 6,700,000 ms is about 1 hour 52 minutes between checks.
                _timerTicketsPendentes.Interval = 6700000;
                _timerTicketsPendentes.Tick += (s, ev) => VerificarTicketsPendenteCliente();
            }

            _timerTicketsPendentes.Start();

            VerificarTicketsPendenteCliente();
        }

        private void VerificarTicketsPendenteCliente()
        {
            if (!TemInternet())
            {
                Debug.WriteLine("[Tickets] Sem conexão com a internet - verificação adiada");
                return;
            }

            Task.Run(() =>
            {
                bool temPendente = false;

                try
                {
                    // This local conn shadows the form's conn field; each check opens and disposes
                    // its own cloud connection.
                    using (SqlConnection conn = Principal.Classes.ConexaoNuvemNova.CriarConexao())
                    {
                        conn.Open();

                        // TOP 1 1 makes ExecuteScalar return 1 when at least one matching ticket
                        // exists and null otherwise.
                        string query = @"
                    SELECT TOP 1 1
                    FROM TicketChamadoC WITH (NOLOCK)
                    WHERE CodCliente = @CodCliente
                      AND CodSituacao = 5 -- Status 'Pendente Cliente'                      
                      AND UsuarioAbertura = @UsuarioAbertura ";

                        using (SqlCommand cmd = new SqlCommand(query, conn))
                        {
                            cmd.CommandTimeout = 5; // 5 segundos máximo
                            cmd.Parameters.AddWithValue("@CodCliente", parametros.codigoEmpresaObvaNo);
                            cmd.Parameters.AddWithValue("@UsuarioAbertura", parametros.usuario);

                            object resultado = cmd.ExecuteScalar();
                            temPendente = (resultado != null);

                        }
                    }
                }
                catch (SqlException ex)
                {
                    // All failures leave temPendente false, which ProcessarTicketPendente treats
                    // as no pending ticket and uses to reset both flags.
                    Debug.WriteLine("[Tickets] Erro SQL ao verificar tickets pendentes: " + ex.Message);
                }
                catch (TimeoutException)
                {
                    Debug.WriteLine("[Tickets] Timeout ao verificar tickets pendentes");
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("[Tickets] Erro ao verificar tickets: " + ex.Message);
                }

                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)(() => ProcessarTicketPendente(temPendente)));
                }
                else
                {
                    ProcessarTicketPendente(temPendente);
                }
            });
        }

        /// <summary>
        /// Opens the ticket window only on the first positive result, and not after the user has
        /// closed it. Both flags reset when a check finds nothing, so a later pending ticket opens
        /// the window again.
        /// </summary>
        private void ProcessarTicketPendente(bool temPendente)
        {
            if (!_temTicketPendente && temPendente && !_ticketFechadoPeloUsuario)
            {
                _temTicketPendente = true;
                AbrirTelaTicketPendente();
            }

            if (!temPendente)
            {
                _temTicketPendente = false;
                _ticketFechadoPeloUsuario = false;
            }
        }

        private void AbrirTelaTicketPendente()
        {
            try
            {
                // Brings an existing window forward instead of opening another; the key lookup
                // relies on its Name being "TicketPendenteCliente".
                if (Application.OpenForms.OfType<Aplicacoes.TicketPendenteCliente>().Count() > 0)
                {
                    Application.OpenForms["TicketPendenteCliente"].BringToFront();
                    return;
                }

                 var telaTickets = new Aplicacoes.TicketPendenteCliente(parametros.codigoEmpresaObvaNo);
                 // Shown without an MDI parent, so it appears as a separate top-level window.
                 telaTickets.Show();

                // Evento para detectar quando o usuário fechar manualmente
                telaTickets.FormClosed += (s, ev) =>
                {
                    _ticketFechadoPeloUsuario = true;
                };
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao abrir tickets pendentes:\n" + ex.Message,
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
               
        /// <summary>
        /// Needs a network interface and a successful DNS lookup of a public host; any exception
        /// means offline. The lookup is synchronous and can take as long as the resolver timeout.
        /// </summary>
        private static bool TemInternet()
        {
            if (!NetworkInterface.GetIsNetworkAvailable()) return false;
            try { Dns.GetHostEntry("google.com"); return true; } catch { return false; }
        }

        /// <summary>
        /// Loads the logo of the company in parametros.CodEmpresa into picLogo; no row or a NULL
        /// logo leaves the current image unchanged.
        /// </summary>
        private void CarregarLogoDaEmpresa()
        {
            Principal.Classes.ConexaoNova conn = new Principal.Classes.ConexaoNova();

            using (SqlConnection cn = conn.Abrir())
            using (SqlCommand cmd = new SqlCommand(@"
    SELECT Logo
    FROM Empresa
    WHERE Codigo = @CodigoEmpresa
    ", cn))
            {
                cmd.Parameters.Add("@CodigoEmpresa", SqlDbType.Int).Value = Principal.parametros.CodEmpresa;

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        if (!dr.IsDBNull(0))
                        {
                            byte[] imgBytes = (byte[])dr["Logo"];

                            // The image is copied into a new Bitmap because an image read with
                            // Image.FromStream needs its stream kept open; the copy lets both the
                            // stream and the original be disposed here.
                            using (MemoryStream ms = new MemoryStream(imgBytes))
                            using (Image img = Image.FromStream(ms))
                            {
                                // The previous image is disposed before replacement so its GDI+
                                // handle is released.
                                picLogo.Image?.Dispose();
                                picLogo.Image = new Bitmap(img);
                                picLogo.SizeMode = PictureBoxSizeMode.Zoom;
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
