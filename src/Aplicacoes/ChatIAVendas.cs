/*
 * Runs a Windows Forms chat window that shows AI-generated sales suggestions for the current
 * company and answers free questions, capping questions at a daily limit. Before loading anything
 * it checks a dynamic parameter. It then reads the company's Empresa row, which holds the cached
 * suggestion text, its date, and the day's question count with its date. If the cached text is not
 * from today, it requests four suggestion sections in sequence, shows them, and saves them back.
 * Otherwise it replays the cache. Every send reads the stored count, asks the AI, and writes the
 * count back, so the limit is kept in the database rather than in the form.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Every database step disconnects and reconnects through the shared conn helper around its own
    /// command.
    /// </summary>
    public class ChatIAVendas : Form
    {
        /// <summary>
        /// Produces the text of each suggestion section and of chat answers through async calls.
        /// </summary>
        private IAssistenteDeVendas ia;
        /// <summary>
        /// Supplies the text summaries sent to the AI; an empty summary makes the matching section
        /// be skipped.
        /// </summary>
        private IAdadosVendas dados;
        private Conexao conn;
        /// <summary>
        /// Reused for every update statement, so its parameters are cleared before each use.
        /// </summary>
        private SqlCommand comando;

        /// <summary>
        /// Compared against the stored count before each send; for example, 5 used leaves 20 - 5 =
        /// 15 shown as remaining.
        /// </summary>
        private const int LIMITE_INTERACOES_DIA = 20;
        private BuscaParametroDinamico pd;

        private RichTextBox rtbConversa;
        private TextBox txtMensagem;
        private Button btnEnviar;
        private Button btnLimpar;
        private Panel pnlHeader;
        private Label lblTitulo;
        private Panel pnlRodape;
        private Label lblStatus;
        /// <summary>
        /// Stays null unless the designer adds components; Dispose checks for that.
        /// </summary>
        private IContainer components = null;

        public ChatIAVendas()
        {
            InitializeComponent();
            ia = new IAssistenteDeVendas();
            dados = new IAdadosVendas();
            conn = new Conexao();
            comando = new SqlCommand();
            pd = new BuscaParametroDinamico();

            // The async void loader runs synchronously up to its first await, so the parameter
            // check and the database read happen inside the constructor.
            CarregarSugestoesIniciais();
        }

        /// <summary>
        /// Being async void, callers cannot await it, so all its failures must be handled by its
        /// own catch.
        /// </summary>
        private async void CarregarSugestoesIniciais()
        {
            // Verificar se IA está habilitada
            string pdBuscaInformacoesIA = pd.buscaParametroDinamico("BUSCA_INFORMACOES_IA", parametros.CodEmpresa, "GERAL", "BUSCA INFORMAÇÕES POR INTELIGÊNCIA ARTIFICIAL NO SISTEMA EM GERAL. S=SIM, N=NÃO, PADRÃO=S", "S");
            // Only the exact value "N" disables the loader; any other value continues.
            if (pdBuscaInformacoesIA == "N")
            {
                AdicionarMensagemIA("A busca de informações por IA está desativada nos parâmetros do sistema.");
                return;
            }

            AdicionarMensagemIA("Olá! Estou verificando informações...");
            lblStatus.Text = "Carregando sugestões...";

            try
            {
                conn.desconectar();
                string dataRetornoIA = "";
                string retornoIA = "";
                int interacoesHoje = 0;
                string dataUltimaInteracao = "";

                // The isnull defaults make a missing date read as yesterday, so a company with no
                // stored data gets its counter reset and suggestions regenerated.
                string query = "select isnull(DataConsultaIA,getdate() - 1) DataConsultaIAChat, " +
                              "isnull(RetornoIA,'') RetornoIAChat, " +
                              "isnull(QtdInteracoesIAHoje, 0) QtdInteracoesIAHoje, " +
                              "isnull(DataUltimaInteracaoIA, getdate() - 1) DataUltimaInteracaoIA " +
                              "from Empresa where Codigo = @codigo";

                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                cmd.Parameters.AddWithValue("@codigo", parametros.CodEmpresa.ToString());
                conn.conectar();
                SqlDataReader leitor = cmd.ExecuteReader();

                // If no row matches, the strings stay empty, DateTime.Parse throws
                // FormatException, and the outer catch shows the error.
                if (leitor.HasRows)
                {
                    // Should several rows match, the last one read wins.
                    while (leitor.Read())
                    {
                        // Dates are turned into text with ToString and read back with
                        // DateTime.Parse, so both steps rely on the same current culture.
                        dataRetornoIA = leitor["DataConsultaIAChat"].ToString();
                        retornoIA = leitor["RetornoIAChat"].ToString();
                        interacoesHoje = Convert.ToInt32(leitor["QtdInteracoesIAHoje"]);
                        dataUltimaInteracao = leitor["DataUltimaInteracaoIA"].ToString();
                    }
                }

                conn.desconectar();

                // Verificar se as interações são de hoje
                DateTime dtUltimaInteracao = DateTime.Parse(dataUltimaInteracao);
                // Only the day is compared, as dd/MM/yyyy text. A stored 23:59 yesterday against
                // 00:01 today counts as a new day.
                if (dtUltimaInteracao.ToString("dd/MM/yyyy") != DateTime.Now.ToString("dd/MM/yyyy"))
                {
                    // Only the local value is reset. The stored count is unchanged until the next
                    // update writes it.
                    interacoesHoje = 0; // Novo dia, resetar contador
                }

                AtualizarStatusInteracoes(interacoesHoje);

                // The suggestion date decides between regenerating and replaying the cache. After
                // a successful save, the same company sees the cache for the rest of that day.
                DateTime dataRetorno = DateTime.Parse(dataRetornoIA);
                if (dataRetorno.ToString("dd/MM/yyyy") != DateTime.Now.ToString("dd/MM/yyyy"))
                {
                    // Clears the greeting so only the fresh sections remain.
                    rtbConversa.Clear();
                    AdicionarMensagemIA("Analisando os dados de vendas...");

                    // Collects the sections in the same format shown on screen, so the cache
                    // replay can find headers by their leading emoji.
                    string textoCompleto = "";

                    // 1. SUGESTÃO DE VENDAS (baseado no resumo geral)
                    string resumo = dados.ObterResumoVendas();
                    // If all four summaries are empty, an empty text is still saved with today's
                    // date, and later opens that day show the "nothing in cache" message.
                    if (!string.IsNullOrEmpty(resumo))
                    {
                        // The four AI calls are awaited one after another, so each section appears
                        // only after the previous one finishes.
                        string respostaVendas = await ia.GerarSugestaoAsync(resumo);
                        string secaoVendas = $"📊 SUGESTÃO DE VENDAS\n" +
                                           $"==================\n" +
                                           $"{respostaVendas}\n\n";
                        AdicionarMensagemIA(secaoVendas);
                        textoCompleto += secaoVendas;
                    }

                    // 2. SUGESTÃO DE PRODUTOS PARA VENDER HOJE
                    string vendasDiaSemana = dados.ObterResumoVendasDiasDaSemana();
                    if (!string.IsNullOrEmpty(vendasDiaSemana))
                    {
                        string respostaMelhorHoje = await ia.GerarSugestaoParaVenderMaisHoje(parametros.empresa, vendasDiaSemana);
                        string secaoHoje = $"💡 SUGESTÃO PARA VENDER MAIS HOJE\n" +
                                         $"=================================\n" +
                                         $"{respostaMelhorHoje}\n\n";
                        AdicionarMensagemIA(secaoHoje);
                        textoCompleto += secaoHoje;
                    }

                    // 3. SUGESTÕES DE COMBOS
                    string segmento = dados.ObterSegmentoEmpresa();
                    if (!string.IsNullOrEmpty(segmento))
                    {
                        string respostaCombo = await ia.GerarSugestaoCombo(segmento);
                        string secaoCombo = $"🎁 SUGESTÕES DE COMBOS\n" +
                                          $"=====================\n" +
                                          $"{respostaCombo}\n\n";
                        AdicionarMensagemIA(secaoCombo);
                        textoCompleto += secaoCombo;
                    }

                    // 4. SUGESTÕES DE PRODUTOS QUE NÃO GIRAM
                    string produtosSemGiro = dados.ObterResumoProdutoSemGiro();
                    if (!string.IsNullOrEmpty(produtosSemGiro))
                    {
                        string respostaSemGiro = await ia.GerarSugestaoProdutosNaoGiram(produtosSemGiro);
                        string secaoSemGiro = $"📦 PRODUTOS QUE NÃO GIRAM\n" +
                                            $"=========================\n" +
                                            $"{respostaSemGiro}\n\n";
                        AdicionarMensagemIA(secaoSemGiro);
                        textoCompleto += secaoSemGiro;
                    }

                    // Salvar no banco
                    conn.desconectar();
                    conn.conectar();
                    string textoParaSalvar = textoCompleto;
                    comando.Connection = conn.conectar();
                    // Clears leftover parameters on the shared command so the same names are not
                    // added twice.
                    comando.Parameters.Clear();
                    // Regenerating also resets the day's question count to zero and stamps both
                    // dates with the server time.
                    comando.CommandText = "update Empresa set DataConsultaIA = getdate(), " +
                                        "RetornoIA = @retorno, " +
                                        "QtdInteracoesIAHoje = 0, " +
                                        "DataUltimaInteracaoIA = getdate() " +
                                        "where Codigo = @codigo";
                    comando.Parameters.AddWithValue("@retorno", textoParaSalvar);
                    comando.Parameters.AddWithValue("@codigo", parametros.CodEmpresa.ToString());
                    comando.ExecuteNonQuery();
                    conn.desconectar();

                    AdicionarMensagemIA("✨ Você pode me fazer perguntas sobre vendas, produtos, estratégias, etc.");
                }
                else
                {
                    // Carregar do cache
                    rtbConversa.Clear();
                    if (!string.IsNullOrEmpty(retornoIA))
                    {
                        // Header lines, recognised by the four section emoji, get a green bold "🤖
                        // IA: " prefix. Other lines are appended as they are.
                        string[] linhas = retornoIA.Split('\n');
                        foreach (string linha in linhas)
                        {
                            // Moving the caret to the end makes the selection formatting apply to
                            // the text appended next.
                            rtbConversa.SelectionStart = rtbConversa.TextLength;
                            rtbConversa.SelectionLength = 0;

                            // Formatar títulos de seção em negrito
                            if (linha.StartsWith("📊") || linha.StartsWith("💡") || linha.StartsWith("🎁") || linha.StartsWith("📦"))
                            {
                                rtbConversa.SelectionColor = Color.Green;
                                rtbConversa.SelectionFont = new Font(rtbConversa.Font, FontStyle.Bold);
                                rtbConversa.AppendText("🤖 IA: ");
                                rtbConversa.SelectionColor = Color.Black;
                            }
                            rtbConversa.AppendText(linha + "\n");
                        }
                        AdicionarMensagemIA("✨ Informações carregadas do cache. Você pode me fazer perguntas!");
                    }
                    else
                    {
                        AdicionarMensagemIA("Nenhuma sugestão foi encontrada no cache. Por favor, tente novamente mais tarde.");
                    }
                }

                // Replaces the remaining-count text set earlier by AtualizarStatusInteracoes; any
                // red colour set there stays.
                lblStatus.Text = "Pronto para conversar";
            }
            catch (Exception ex)
            {
                // Catches parse failures, database errors and AI errors alike, and shows the
                // message in the chat.
                AdicionarMensagemIA($"❌ Erro ao carregar sugestões: {ex.Message}");
                lblStatus.Text = "Erro ao carregar";
            }
        }

        /// <summary>
        /// Returns the stored count only when the last interaction date is today, otherwise 0. Any
        /// exception also returns 0, which EnviarMensagem treats as no questions used.
        /// </summary>
        private int ObterQuantidadeInteracoesHoje()
        {
            try
            {
                conn.desconectar();
                int qtd = 0;
                string dataUltimaInteracao = "";

                string query = "select isnull(QtdInteracoesIAHoje, 0) QtdInteracoesIAHoje, " +
                              "isnull(DataUltimaInteracaoIA, getdate() - 1) DataUltimaInteracaoIA " +
                              "from Empresa where Codigo = @codigo";

                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                cmd.Parameters.AddWithValue("@codigo", parametros.CodEmpresa.ToString());
                conn.conectar();
                SqlDataReader leitor = cmd.ExecuteReader();

                if (leitor.HasRows)
                {
                    while (leitor.Read())
                    {
                        qtd = Convert.ToInt32(leitor["QtdInteracoesIAHoje"]);
                        dataUltimaInteracao = leitor["DataUltimaInteracaoIA"].ToString();
                    }
                }
                conn.desconectar();

                // Verificar se é do dia atual
                DateTime dtUltimaInteracao = DateTime.Parse(dataUltimaInteracao);
                // For example, a stored count of 20 dated yesterday yields 0.
                if (dtUltimaInteracao.ToString("dd/MM/yyyy") != DateTime.Now.ToString("dd/MM/yyyy"))
                {
                    return 0;
                }

                return qtd;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads the count again, so a new day starts from 0, then writes count + 1 with the
        /// current time. For example, 20 from yesterday becomes 1.
        /// </summary>
        private void IncrementarContadorInteracoes()
        {
            try
            {
                int atual = ObterQuantidadeInteracoesHoje();
                conn.desconectar();
                conn.conectar();

                comando.Connection = conn.conectar();
                comando.Parameters.Clear();
                comando.CommandText = "update Empresa set QtdInteracoesIAHoje = @qtd, " +
                                    "DataUltimaInteracaoIA = getdate() " +
                                    "where Codigo = @codigo";
                comando.Parameters.AddWithValue("@qtd", atual + 1);
                comando.Parameters.AddWithValue("@codigo", parametros.CodEmpresa.ToString());
                comando.ExecuteNonQuery();
                conn.desconectar();

                AtualizarStatusInteracoes(atual + 1);
            }
            catch (Exception ex)
            {
                // Errors are shown but not rethrown, so EnviarMensagem goes on after a failed
                // increment.
                MessageBox.Show("Erro ao incrementar contador: " + ex.Message);
            }
        }

        /// <summary>
        /// At zero or fewer remaining it shows the limit message in red. The positive branch leaves
        /// the colour as it was.
        /// </summary>
        private void AtualizarStatusInteracoes(int interacoesRealizadas)
        {
            int restantes = LIMITE_INTERACOES_DIA - interacoesRealizadas;
            if (restantes > 0)
            {
                lblStatus.Text = $"Pronto para conversar - {restantes} interações restantes hoje";
            }
            else
            {
                lblStatus.Text = $"Limite de interações diárias atingido";
                lblStatus.ForeColor = Color.Red;
            }
        }

        private async void btnEnviar_Click(object sender, EventArgs e)
        {
            await EnviarMensagem();
        }

        /// <summary>
        /// Setting Handled stops Enter from inserting a newline in the multiline box before the
        /// message is sent.
        /// </summary>
        private async void txtMensagem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                await EnviarMensagem();
            }
        }

        /// <summary>
        /// Sends one question. It checks the limit, echoes the question, shows a placeholder, asks
        /// the AI, swaps the placeholder for the answer, and counts the interaction.
        /// </summary>
        private async Task EnviarMensagem()
        {
            string mensagem = txtMensagem.Text.Trim();
            // Blank or whitespace-only input is ignored and does not count.
            if (string.IsNullOrEmpty(mensagem)) return;

            // Verificar limite de interações
            int interacoesHoje = ObterQuantidadeInteracoesHoje();
            // The count comes from the database on each send, so questions stored for the same
            // Empresa row by other sessions count too. At 19 a send is allowed; at 20 it is
            // blocked.
            if (interacoesHoje >= LIMITE_INTERACOES_DIA)
            {
                MessageBox.Show(
                    $"Você atingiu o limite de {LIMITE_INTERACOES_DIA} interações com a IA por dia.\n\n" +
                    "O limite será renovado amanhã.",
                    "Limite de Interações Atingido",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                lblStatus.Text = "Limite de interações diárias atingido";
                lblStatus.ForeColor = Color.Red;
                return;
            }

            // Adicionar mensagem do usuário
            AdicionarMensagemUsuario(mensagem);
            txtMensagem.Clear();

            // Mostrar que está processando
            lblStatus.Text = "IA está digitando...";
            // This placeholder is the last "🤖 IA:" entry, which RemoverUltimaMensagem cuts off
            // once the answer or an error arrives.
            AdicionarMensagemIA("Digitando...");

            try
            {
                // Wraps the user's question in a fixed instruction before sending it.
                string prompt = $"Você é Eli, uma assistente de IA especializada em varejo. Responda à seguinte pergunta de forma objetiva e prática: {mensagem}";
                string resposta = await ia.GerarBuscaIA(prompt);

                // Remover mensagem "Digitando..."
                RemoverUltimaMensagem();

                // Adicionar resposta da IA
                AdicionarMensagemIA(resposta);

                // Incrementar contador
                IncrementarContadorInteracoes();

                // Atualizar label de interações restantes
                int novaQtd = ObterQuantidadeInteracoesHoje();
                AtualizarStatusInteracoes(novaQtd);
            }
            catch (Exception ex)
            {
                RemoverUltimaMensagem();
                AdicionarMensagemIA($"❌ Erro: {ex.Message}");
                lblStatus.Text = "Erro ao processar mensagem";
            }
        }

        /// <summary>
        /// Appends at the end a leading newline, a blue bold prefix, then the message in regular
        /// black, and scrolls to it.
        /// </summary>
        private void AdicionarMensagemUsuario(string mensagem)
        {
            rtbConversa.SelectionStart = rtbConversa.TextLength;
            rtbConversa.SelectionLength = 0;
            rtbConversa.SelectionColor = Color.Blue;
            rtbConversa.SelectionFont = new Font(rtbConversa.Font, FontStyle.Bold);
            rtbConversa.AppendText($"\n👤 Você: ");
            rtbConversa.SelectionColor = Color.Black;
            rtbConversa.SelectionFont = new Font(rtbConversa.Font, FontStyle.Regular);
            rtbConversa.AppendText($"{mensagem}\n");
            rtbConversa.ScrollToCaret();
        }

        /// <summary>
        /// Works like AdicionarMensagemUsuario but in green. The "\n🤖 IA:" prefix it writes is the
        /// marker RemoverUltimaMensagem searches for.
        /// </summary>
        private void AdicionarMensagemIA(string mensagem)
        {
            rtbConversa.SelectionStart = rtbConversa.TextLength;
            rtbConversa.SelectionLength = 0;
            rtbConversa.SelectionColor = Color.Green;
            rtbConversa.SelectionFont = new Font(rtbConversa.Font, FontStyle.Bold);
            rtbConversa.AppendText($"\n🤖 IA: ");
            rtbConversa.SelectionColor = Color.Black;
            rtbConversa.SelectionFont = new Font(rtbConversa.Font, FontStyle.Regular);
            rtbConversa.AppendText($"{mensagem}\n");
            rtbConversa.ScrollToCaret();
        }

        /// <summary>
        /// Truncates the text at the last "\n🤖 IA:" marker and does nothing if none exists.
        /// Assigning Text rebuilds the box as plain text, so earlier colours and bold are dropped.
        /// </summary>
        private void RemoverUltimaMensagem()
        {
            string texto = rtbConversa.Text;
            int ultimoIndex = texto.LastIndexOf("\n🤖 IA:");
            if (ultimoIndex >= 0)
            {
                rtbConversa.Text = texto.Substring(0, ultimoIndex);
            }
        }

        /// <summary>
        /// Clears only the display. The stored count is untouched and is read again for the label.
        /// </summary>
        private void btnLimpar_Click(object sender, EventArgs e)
        {
            rtbConversa.Clear();
            AdicionarMensagemIA("Conversa limpa. Como posso ajudar?");

            // Atualizar label com contagem atual
            int qtd = ObterQuantidadeInteracoesHoje();
            AtualizarStatusInteracoes(qtd);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, wires Enter and the two buttons to their handlers, and loads the
        /// window icon from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChatIAVendas));
            rtbConversa = new RichTextBox();
            txtMensagem = new TextBox();
            btnEnviar = new Button();
            btnLimpar = new Button();
            pnlHeader = new Panel();
            lblTitulo = new Label();
            pnlRodape = new Panel();
            lblStatus = new Label();
            pnlHeader.SuspendLayout();
            pnlRodape.SuspendLayout();
            SuspendLayout();

            // rtbConversa
            rtbConversa.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            rtbConversa.BackColor = Color.White;
            rtbConversa.BorderStyle = BorderStyle.None;
            rtbConversa.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbConversa.Location = new Point(12, 72);
            rtbConversa.Name = "rtbConversa";
            rtbConversa.ReadOnly = true;
            rtbConversa.Size = new Size(760, 390);
            rtbConversa.TabIndex = 0;
            rtbConversa.Text = "";

            // txtMensagem
            txtMensagem.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtMensagem.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtMensagem.Location = new Point(12, 468);
            txtMensagem.Multiline = true;
            txtMensagem.Name = "txtMensagem";
            txtMensagem.Size = new Size(600, 60);
            txtMensagem.TabIndex = 1;
            txtMensagem.KeyPress += txtMensagem_KeyPress;

            // btnEnviar
            btnEnviar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnEnviar.BackColor = Color.FromArgb(1, 150, 170);
            btnEnviar.Cursor = Cursors.Hand;
            btnEnviar.FlatAppearance.BorderSize = 0;
            btnEnviar.FlatStyle = FlatStyle.Flat;
            btnEnviar.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnEnviar.ForeColor = Color.White;
            btnEnviar.Location = new Point(618, 468);
            btnEnviar.Name = "btnEnviar";
            btnEnviar.Size = new Size(80, 60);
            btnEnviar.TabIndex = 2;
            btnEnviar.Text = "Enviar";
            btnEnviar.UseVisualStyleBackColor = false;
            btnEnviar.Click += btnEnviar_Click;

            // btnLimpar
            btnLimpar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnLimpar.BackColor = Color.FromArgb(108, 117, 125);
            btnLimpar.Cursor = Cursors.Hand;
            btnLimpar.FlatAppearance.BorderSize = 0;
            btnLimpar.FlatStyle = FlatStyle.Flat;
            btnLimpar.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnLimpar.ForeColor = Color.White;
            btnLimpar.Location = new Point(704, 468);
            btnLimpar.Name = "btnLimpar";
            btnLimpar.Size = new Size(68, 60);
            btnLimpar.TabIndex = 3;
            btnLimpar.Text = "Limpar";
            btnLimpar.UseVisualStyleBackColor = false;
            btnLimpar.Click += btnLimpar_Click;

            // pnlHeader
            pnlHeader.BackColor = Color.FromArgb(21, 100, 148);
            pnlHeader.Controls.Add(lblTitulo);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(784, 60);
            pnlHeader.TabIndex = 4;

            // lblTitulo
            lblTitulo.BackColor = Color.FromArgb(1, 150, 170);
            lblTitulo.Dock = DockStyle.Fill;
            lblTitulo.Font = new Font("Segoe UI", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitulo.ForeColor = Color.White;
            lblTitulo.Location = new Point(0, 0);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Size = new Size(784, 60);
            lblTitulo.TabIndex = 0;
            lblTitulo.Text = "Chat com IA - Assistente de Vendas";
            lblTitulo.TextAlign = ContentAlignment.MiddleCenter;

            // pnlRodape
            pnlRodape.BackColor = Color.FromArgb(248, 249, 250);
            pnlRodape.Controls.Add(lblStatus);
            pnlRodape.Dock = DockStyle.Bottom;
            pnlRodape.Location = new Point(0, 541);
            pnlRodape.Name = "pnlRodape";
            pnlRodape.Padding = new Padding(12, 0, 0, 0);
            pnlRodape.Size = new Size(784, 30);
            pnlRodape.TabIndex = 5;

            // lblStatus
            lblStatus.Dock = DockStyle.Fill;
            lblStatus.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStatus.ForeColor = Color.FromArgb(108, 117, 125);
            lblStatus.Location = new Point(12, 0);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(772, 30);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "Pronto para conversar";
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;

            // ChatIAVendas
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(240, 244, 247);
            ClientSize = new Size(784, 571);
            Controls.Add(pnlRodape);
            Controls.Add(pnlHeader);
            Controls.Add(btnLimpar);
            Controls.Add(btnEnviar);
            Controls.Add(txtMensagem);
            Controls.Add(rtbConversa);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimumSize = new Size(800, 610);
            Name = "ChatIAVendas";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Chat com IA - Sugestões de Vendas";
            pnlHeader.ResumeLayout(false);
            pnlRodape.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
