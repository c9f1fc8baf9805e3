/*
 * Runs SQL Server index maintenance from a form. After the user confirms, or at once in automatic
 * mode, it snapshots the on-screen options and then works on a pool thread: it opens one
 * connection, takes a session application lock so only one run per database proceeds, ensures the
 * LogReindexacao table exists, optionally creates a fixed set of indexes, reorganizes or rebuilds
 * fragmented indexes, and optionally updates statistics. Each step writes to the on-screen log
 * through AdicionarLog, which marshals to the UI thread, and most steps also insert a row into
 * LogReindexacao. The fields executando and cancelamento are shared by the start, cancel and
 * screen-state methods, and the token is checked between SQL commands.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class Reindexar : Form
    {
        /// <summary>
        /// Supplies the connection for each run; ExecutarManutencao opens it only when conectar
        /// hands it back closed.
        /// </summary>
        private readonly Conexao conn = new Conexao();
        /// <summary>
        /// Exists only while a run is in progress: it is created just before the worker starts, and
        /// it is disposed and set to null in the finally of IniciarManutencaoAsync, which is why
        /// btnCancelar_Click checks it for null.
        /// </summary>
        private CancellationTokenSource cancelamento;
        /// <summary>
        /// Changed only through PrepararTelaExecucao; it stops a second run from starting, from the
        /// button or from the automatic start, while one is still going.
        /// </summary>
        private bool executando;
        /// <summary>
        /// When true, the run starts by itself on load, skips the confirmation and busy dialogs,
        /// and closes the form after a successful run.
        /// </summary>
        private readonly bool executarAutomaticoFechar;

        /// <summary>
        /// Snapshot of the options, taken once on the UI thread by LerConfiguracao, so the worker
        /// thread never reads the controls.
        /// </summary>
        private sealed class ConfiguracaoReindexacao
        {
            public bool SomenteTabelasPDV { get; set; }
            public bool CriarIndicesRecomendados { get; set; }
            public bool ReconstruirIndices { get; set; }
            public bool AtualizarEstatisticas { get; set; }
            public int PageCountMinimo { get; set; }
            /// <summary>
            /// Fragmentation percent from which an index is picked up at all;
            /// BuscarIndicesFragmentados uses it as the lower bound of its search.
            /// </summary>
            public decimal FragmentacaoReorganize { get; set; }
            /// <summary>
            /// Fragmentation percent at which a picked index is rebuilt instead of reorganized,
            /// honored only when ReconstruirIndices is set.
            /// </summary>
            public decimal FragmentacaoRebuild { get; set; }
        }

        /// <summary>
        /// One row of the fragmentation query, with names kept unquoted; QuoteName is applied only
        /// when SQL or log text is built.
        /// </summary>
        private sealed class ItemIndice
        {
            public string SchemaName { get; set; }
            public string TableName { get; set; }
            public string IndexName { get; set; }
            public decimal Fragmentacao { get; set; }
            public int PageCount { get; set; }
        }

        public Reindexar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist first; the flag is read
        /// later, in the Load handler and during the run.
        /// </summary>
        public Reindexar(bool executarAutomaticoFechar) : this()
        {
            this.executarAutomaticoFechar = executarAutomaticoFechar;
        }

        /// <summary>
        /// Overwrites the designer values with these defaults on every load, including turning
        /// REBUILD on, which the designer leaves unchecked.
        /// </summary>
        private void Reindexar_Load(object sender, EventArgs e)
        {
            txtLog.Clear();
            chkTabelasPDV.Checked = true;
            chkCriarIndices.Checked = true;
            chkAtualizarEstatisticas.Checked = true;
            chkReconstruirIndices.Checked = true;
            nudPageCount.Value = 100;
            nudFragmentacaoReorganize.Value = 5;
            nudFragmentacaoRebuild.Value = 30;

            AdicionarLog("Pronto para iniciar.");
            AdicionarLog("Recomendado executar fora do horario de movimento do PDV.");

            if (executarAutomaticoFechar)
            {
                AdicionarLog("Modo automatico: a manutencao sera iniciada e a tela fechara ao finalizar.");
                // BeginInvoke queues the start on the message loop, so it runs after this handler
                // returns rather than inside Load; failures of the run itself are caught inside
                // IniciarManutencaoAsync.
                BeginInvoke(new Action(async () => await IniciarManutencaoAsync()));
            }
        }

        /// <summary>
        /// async void lets the event handler await; it shares the start path with the automatic
        /// mode.
        /// </summary>
        private async void btnIniciar_Click(object sender, EventArgs e)
        {
            await IniciarManutencaoAsync();
        }

        /// <summary>
        /// Runs on the UI thread before the await and again after it, so the dialogs, the log and
        /// Close all happen on the UI thread; only ExecutarManutencao runs on a pool thread.
        /// </summary>
        private async System.Threading.Tasks.Task IniciarManutencaoAsync()
        {
            if (executando)
            {
                if (!executarAutomaticoFechar)
                    MessageBox.Show("Ja existe uma manutencao em andamento.", "Reindexar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!executarAutomaticoFechar)
            {
                DialogResult confirmar = MessageBox.Show(
                    "Essa manutencao pode deixar o banco mais lento enquanto executa. Execute preferencialmente fora do horario de venda.\r\n\r\nDeseja iniciar agora?",
                    "Confirmar manutencao",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);

                if (confirmar != DialogResult.Yes)
                {
                    return;
                }
            }

            // Sets executando and disables the inputs before the first await, so a second click
            // cannot pass the check above.
            PrepararTelaExecucao(emExecucao: true);
            cancelamento = new CancellationTokenSource();

            try
            {
                // Read here, before Task.Run, because the controls may only be read on the UI
                // thread.
                ConfiguracaoReindexacao configuracao = LerConfiguracao();
                // The lambda reads cancelamento when the task starts; the field is already set and
                // stays set until the finally below, which runs only after this await completes.
                await System.Threading.Tasks.Task.Run(() => ExecutarManutencao(configuracao, cancelamento.Token));
                AdicionarLog("Manutencao finalizada com sucesso.");
                if (executarAutomaticoFechar)
                    Close();
                else
                    MessageBox.Show("Manutencao finalizada com sucesso.", "Reindexar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (OperationCanceledException)
            {
                // Reached when the worker throws from a ThrowIfCancellationRequested check; no
                // dialog is shown, and in automatic mode the form is not closed.
                AdicionarLog("Manutencao cancelada pelo usuario.");
            }
            catch (Exception ex)
            {
                // Any other failure, including not getting the application lock, is logged and
                // shown in a dialog in both modes.
                AdicionarLog("ERRO: " + ex.Message);
                MessageBox.Show(ex.Message, "Erro ao reindexar", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Clears executando and re-enables the inputs before disposing the token source,
                // so a Cancel click after this point does nothing.
                PrepararTelaExecucao(emExecucao: false);
                cancelamento.Dispose();
                cancelamento = null;
            }
        }

        /// <summary>
        /// Only signals the token; a command already sent to the server keeps running, and the run
        /// stops at the next check in the worker.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            if (executando && cancelamento != null)
            {
                btnCancelar.Enabled = false;
                AdicionarLog("Cancelamento solicitado. Aguardando o comando atual terminar...");
                cancelamento.Cancel();
            }
        }

        private void PrepararTelaExecucao(bool emExecucao)
        {
            executando = emExecucao;
            btnIniciar.Enabled = !emExecucao;
            btnCancelar.Enabled = emExecucao;
            chkTabelasPDV.Enabled = !emExecucao;
            chkCriarIndices.Enabled = !emExecucao;
            chkReconstruirIndices.Enabled = !emExecucao;
            chkAtualizarEstatisticas.Enabled = !emExecucao;
            nudPageCount.Enabled = !emExecucao;
            nudFragmentacaoReorganize.Enabled = !emExecucao;
            nudFragmentacaoRebuild.Enabled = !emExecucao;
            // Marquee shows activity without a percentage, since the run never reports how far
            // along it is.
            progressBar.Style = emExecucao ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
        }

        private ConfiguracaoReindexacao LerConfiguracao()
        {
            return new ConfiguracaoReindexacao
            {
                SomenteTabelasPDV = chkTabelasPDV.Checked,
                CriarIndicesRecomendados = chkCriarIndices.Checked,
                ReconstruirIndices = chkReconstruirIndices.Checked,
                AtualizarEstatisticas = chkAtualizarEstatisticas.Checked,
                PageCountMinimo = (int)nudPageCount.Value,
                FragmentacaoReorganize = nudFragmentacaoReorganize.Value,
                FragmentacaoRebuild = nudFragmentacaoRebuild.Value
            };
        }

        /// <summary>
        /// All SQL goes through the single connection opened here, which matters because the
        /// application lock belongs to this session. The order is fixed: the lock is taken first,
        /// the log table is ensured before the first INSERT into it, index creation comes before
        /// the fragmentation search, and statistics come last.
        /// </summary>
        private void ExecutarManutencao(ConfiguracaoReindexacao configuracao, CancellationToken token)
        {
            Stopwatch tempo = Stopwatch.StartNew();

            using (SqlConnection conexao = conn.conectar())
            {
                if (conexao.State != ConnectionState.Open)
                {
                    conexao.Open();
                }

                AdicionarLog("Conectado ao banco: " + conexao.Database);

                // A refused lock throws before the try block, so LiberarTravaAplicacao is never
                // called for a lock this session does not hold.
                if (!ObterTravaAplicacao(conexao))
                {
                    throw new InvalidOperationException("Ja existe outro processo de reindexacao executando neste banco.");
                }

                try
                {
                    CriarTabelaLogSeNaoExistir(conexao, token);
                    RegistrarLogBanco(conexao, "INICIO", "Manutencao iniciada.", token);

                    // Created before the search, so new indexes are already in place when
                    // fragmentation is measured.
                    if (configuracao.CriarIndicesRecomendados)
                    {
                        CriarIndicesRecomendados(conexao, token);
                    }

                    AdicionarLog("Buscando indices fragmentados...");
                    // The whole result is read into a list before any ALTER INDEX runs, because a
                    // connection normally cannot run another command while a data reader on it is
                    // still open.
                    List<ItemIndice> indices = BuscarIndicesFragmentados(conexao, configuracao, token);

                    AdicionarLog(indices.Count.ToString() + " indice(s) encontrado(s) para manutencao.");

                    // Worst fragmentation first; cancellation is checked before each index, so the
                    // index being worked on is finished first.
                    foreach (ItemIndice indice in indices)
                    {
                        token.ThrowIfCancellationRequested();
                        ManterIndice(conexao, indice, configuracao, token);
                    }

                    if (configuracao.AtualizarEstatisticas)
                    {
                        token.ThrowIfCancellationRequested();
                        AtualizarEstatisticas(conexao, configuracao, token);
                    }

                    // The elapsed time includes connecting and waiting for the lock, as the
                    // stopwatch starts before both.
                    RegistrarLogBanco(conexao, "FIM", "Manutencao concluida em " + tempo.Elapsed.ToString(), token);
                }
                finally
                {
                    LiberarTravaAplicacao(conexao);
                }
            }
        }

        /// <summary>
        /// Returns true when sp_getapplock grants the lock. With LockTimeout 0 it does not wait, so
        /// a lock held by another session gives a negative result and false at once.
        /// </summary>
        private bool ObterTravaAplicacao(SqlConnection conexao)
        {
            const string sql = @"
DECLARE @Resultado INT;
EXEC @Resultado = sp_getapplock
    @Resource = 'Principal.ReindexarBanco',
    @LockMode = 'Exclusive',
    @LockOwner = 'Session',
    @LockTimeout = 0;
SELECT @Resultado;";

            using (SqlCommand comando = new SqlCommand(sql, conexao))
            {
                comando.CommandTimeout = 30;
                int resultado = Convert.ToInt32(comando.ExecuteScalar());
                // sp_getapplock returns 0 or 1 when the lock is granted and a negative value
                // otherwise.
                return resultado >= 0;
            }
        }

        /// <summary>
        /// Any error here is swallowed, so it cannot replace an exception that is already ending
        /// the run in ExecutarManutencao.
        /// </summary>
        private void LiberarTravaAplicacao(SqlConnection conexao)
        {
            try
            {
                const string sql = @"
EXEC sp_releaseapplock
    @Resource = 'Principal.ReindexarBanco',
    @LockOwner = 'Session';";

                using (SqlCommand comando = new SqlCommand(sql, conexao))
                {
                    comando.CommandTimeout = 30;
                    comando.ExecuteNonQuery();
                }
            }
            catch
            {
                // A trava de sessao tambem sera liberada quando a conexao fechar.
            }
        }

        /// <summary>
        /// The CREATE runs only when OBJECT_ID finds no user table of that name, so repeated runs
        /// keep the existing rows.
        /// </summary>
        private void CriarTabelaLogSeNaoExistir(SqlConnection conexao, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();

            const string sql = @"
IF OBJECT_ID('dbo.LogReindexacao', 'U') IS NULL
BEGIN
    CREATE TABLE dbo.LogReindexacao
    (
        Codigo INT IDENTITY(1,1) NOT NULL CONSTRAINT PK_LogReindexacao PRIMARY KEY,
        DataHora DATETIME NOT NULL CONSTRAINT DF_LogReindexacao_DataHora DEFAULT GETDATE(),
        Tipo VARCHAR(30) NOT NULL,
        Mensagem VARCHAR(MAX) NOT NULL
    );
END";

            using (SqlCommand comando = new SqlCommand(sql, conexao))
            {
                comando.CommandTimeout = 60;
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Each statement checks that the table and every key column exist and that no index of
        /// that name exists, so absent tables or columns are skipped without error and a second run
        /// creates nothing new. The test is by name only: an index with another name on the same
        /// columns does not stop the creation.
        /// </summary>
        private void CriarIndicesRecomendados(SqlConnection conexao, CancellationToken token)
        {
            AdicionarLog("Verificando indices recomendados do PDV...");
            RegistrarLogBanco(conexao, "CREATE_INDEX", "Verificacao de indices recomendados iniciada.", token);

            ExecutarCriacaoIndice(conexao, token, "IX_VendaD_CodigoVendaC", @"
IF OBJECT_ID('dbo.VendaD', 'U') IS NOT NULL
AND COL_LENGTH('dbo.VendaD', 'CodigoVendaC') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.VendaD') AND name = 'IX_VendaD_CodigoVendaC')
BEGIN
    CREATE INDEX IX_VendaD_CodigoVendaC ON dbo.VendaD (CodigoVendaC);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_VendaD_CodigoVendaC_CodProduto", @"
IF OBJECT_ID('dbo.VendaD', 'U') IS NOT NULL
AND COL_LENGTH('dbo.VendaD', 'CodigoVendaC') IS NOT NULL
AND COL_LENGTH('dbo.VendaD', 'CodProduto') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.VendaD') AND name = 'IX_VendaD_CodigoVendaC_CodProduto')
BEGIN
    CREATE INDEX IX_VendaD_CodigoVendaC_CodProduto ON dbo.VendaD (CodigoVendaC, CodProduto);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_VendaD_CodigoVendaC_Iten_CodProduto", @"
IF OBJECT_ID('dbo.VendaD', 'U') IS NOT NULL
AND COL_LENGTH('dbo.VendaD', 'CodigoVendaC') IS NOT NULL
AND COL_LENGTH('dbo.VendaD', 'Iten') IS NOT NULL
AND COL_LENGTH('dbo.VendaD', 'CodProduto') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.VendaD') AND name = 'IX_VendaD_CodigoVendaC_Iten_CodProduto')
BEGIN
    CREATE INDEX IX_VendaD_CodigoVendaC_Iten_CodProduto ON dbo.VendaD (CodigoVendaC, Iten, CodProduto);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_CaixaC_Terminal_Status_CodEmp", @"
IF OBJECT_ID('dbo.CaixaC', 'U') IS NOT NULL
AND COL_LENGTH('dbo.CaixaC', 'Terminal') IS NOT NULL
AND COL_LENGTH('dbo.CaixaC', 'Status') IS NOT NULL
AND COL_LENGTH('dbo.CaixaC', 'CodEmp') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.CaixaC') AND name = 'IX_CaixaC_Terminal_Status_CodEmp')
BEGIN
    CREATE INDEX IX_CaixaC_Terminal_Status_CodEmp ON dbo.CaixaC (Terminal, Status, CodEmp);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_CaixaD_Terminal_DataHora", @"
IF OBJECT_ID('dbo.CaixaD', 'U') IS NOT NULL
AND COL_LENGTH('dbo.CaixaD', 'Terminal') IS NOT NULL
AND COL_LENGTH('dbo.CaixaD', 'DataHora') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.CaixaD') AND name = 'IX_CaixaD_Terminal_DataHora')
BEGIN
    CREATE INDEX IX_CaixaD_Terminal_DataHora ON dbo.CaixaD (Terminal, DataHora);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_CaixaD_CodVenda", @"
IF OBJECT_ID('dbo.CaixaD', 'U') IS NOT NULL
AND COL_LENGTH('dbo.CaixaD', 'CodVenda') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.CaixaD') AND name = 'IX_CaixaD_CodVenda')
BEGIN
    CREATE INDEX IX_CaixaD_CodVenda ON dbo.CaixaD (CodVenda);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_CaixaD_CodCaixaC", @"
IF OBJECT_ID('dbo.CaixaD', 'U') IS NOT NULL
AND COL_LENGTH('dbo.CaixaD', 'CodCaixaC') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.CaixaD') AND name = 'IX_CaixaD_CodCaixaC')
BEGIN
    CREATE INDEX IX_CaixaD_CodCaixaC ON dbo.CaixaD (CodCaixaC);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_VendaC_Status_CodEmp", @"
IF OBJECT_ID('dbo.VendaC', 'U') IS NOT NULL
AND COL_LENGTH('dbo.VendaC', 'Status') IS NOT NULL
AND COL_LENGTH('dbo.VendaC', 'CodEmp') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.VendaC') AND name = 'IX_VendaC_Status_CodEmp')
BEGIN
    CREATE INDEX IX_VendaC_Status_CodEmp ON dbo.VendaC (Status, CodEmp);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_VendaC_Terminal_CodEmp", @"
IF OBJECT_ID('dbo.VendaC', 'U') IS NOT NULL
AND COL_LENGTH('dbo.VendaC', 'Terminal') IS NOT NULL
AND COL_LENGTH('dbo.VendaC', 'CodEmp') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.VendaC') AND name = 'IX_VendaC_Terminal_CodEmp')
BEGIN
    CREATE INDEX IX_VendaC_Terminal_CodEmp ON dbo.VendaC (Terminal, CodEmp);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_Estoque_CodProduto", @"
IF OBJECT_ID('dbo.Estoque', 'U') IS NOT NULL
AND COL_LENGTH('dbo.Estoque', 'CodProduto') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.Estoque') AND name = 'IX_Estoque_CodProduto')
BEGIN
    CREATE INDEX IX_Estoque_CodProduto ON dbo.Estoque (CodProduto);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_Estoque_CodProduto_CodEmp", @"
IF OBJECT_ID('dbo.Estoque', 'U') IS NOT NULL
AND COL_LENGTH('dbo.Estoque', 'CodProduto') IS NOT NULL
AND COL_LENGTH('dbo.Estoque', 'CodEmp') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.Estoque') AND name = 'IX_Estoque_CodProduto_CodEmp')
BEGIN
    CREATE INDEX IX_Estoque_CodProduto_CodEmp ON dbo.Estoque (CodProduto, CodEmp);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_Estoque_CodVendaC", @"
IF OBJECT_ID('dbo.Estoque', 'U') IS NOT NULL
AND COL_LENGTH('dbo.Estoque', 'CodVendaC') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.Estoque') AND name = 'IX_Estoque_CodVendaC')
BEGIN
    CREATE INDEX IX_Estoque_CodVendaC ON dbo.Estoque (CodVendaC);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_Cliente_Nome", @"
IF OBJECT_ID('dbo.Cliente', 'U') IS NOT NULL
AND COL_LENGTH('dbo.Cliente', 'Nome') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.Cliente') AND name = 'IX_Cliente_Nome')
BEGIN
    CREATE INDEX IX_Cliente_Nome ON dbo.Cliente (Nome);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_Cliente_CPF", @"
IF OBJECT_ID('dbo.Cliente', 'U') IS NOT NULL
AND COL_LENGTH('dbo.Cliente', 'CPF') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.Cliente') AND name = 'IX_Cliente_CPF')
BEGIN
    CREATE INDEX IX_Cliente_CPF ON dbo.Cliente (CPF);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_Cliente_CNPJ", @"
IF OBJECT_ID('dbo.Cliente', 'U') IS NOT NULL
AND COL_LENGTH('dbo.Cliente', 'CNPJ') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.Cliente') AND name = 'IX_Cliente_CNPJ')
BEGIN
    CREATE INDEX IX_Cliente_CNPJ ON dbo.Cliente (CNPJ);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_Produto_EAN", @"
IF OBJECT_ID('dbo.Produto', 'U') IS NOT NULL
AND COL_LENGTH('dbo.Produto', 'EAN') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.Produto') AND name = 'IX_Produto_EAN')
BEGIN
    CREATE INDEX IX_Produto_EAN ON dbo.Produto (EAN);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_Produto_CodigoBalanca", @"
IF OBJECT_ID('dbo.Produto', 'U') IS NOT NULL
AND COL_LENGTH('dbo.Produto', 'CodigoBalanca') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.Produto') AND name = 'IX_Produto_CodigoBalanca')
BEGIN
    CREATE INDEX IX_Produto_CodigoBalanca ON dbo.Produto (CodigoBalanca);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_ComandaC_NumeroComanda_Situacao_CodEmp", @"
IF OBJECT_ID('dbo.ComandaC', 'U') IS NOT NULL
AND COL_LENGTH('dbo.ComandaC', 'NumeroComanda') IS NOT NULL
AND COL_LENGTH('dbo.ComandaC', 'Situacao') IS NOT NULL
AND COL_LENGTH('dbo.ComandaC', 'CodEmp') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.ComandaC') AND name = 'IX_ComandaC_NumeroComanda_Situacao_CodEmp')
BEGIN
    CREATE INDEX IX_ComandaC_NumeroComanda_Situacao_CodEmp ON dbo.ComandaC (NumeroComanda, Situacao, CodEmp);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_ComandaD_CodComandaC", @"
IF OBJECT_ID('dbo.ComandaD', 'U') IS NOT NULL
AND COL_LENGTH('dbo.ComandaD', 'CodComandaC') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.ComandaD') AND name = 'IX_ComandaD_CodComandaC')
BEGIN
    CREATE INDEX IX_ComandaD_CodComandaC ON dbo.ComandaD (CodComandaC);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_TicketC_NumeroTicket_CodEmp_Status", @"
IF OBJECT_ID('dbo.TicketC', 'U') IS NOT NULL
AND COL_LENGTH('dbo.TicketC', 'NumeroTicket') IS NOT NULL
AND COL_LENGTH('dbo.TicketC', 'CodEmp') IS NOT NULL
AND COL_LENGTH('dbo.TicketC', 'Status') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.TicketC') AND name = 'IX_TicketC_NumeroTicket_CodEmp_Status')
BEGIN
    CREATE INDEX IX_TicketC_NumeroTicket_CodEmp_Status ON dbo.TicketC (NumeroTicket, CodEmp, Status);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_TicketC_CodCliente_CodEmp_Status", @"
IF OBJECT_ID('dbo.TicketC', 'U') IS NOT NULL
AND COL_LENGTH('dbo.TicketC', 'CodCliente') IS NOT NULL
AND COL_LENGTH('dbo.TicketC', 'CodEmp') IS NOT NULL
AND COL_LENGTH('dbo.TicketC', 'Status') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.TicketC') AND name = 'IX_TicketC_CodCliente_CodEmp_Status')
BEGIN
    CREATE INDEX IX_TicketC_CodCliente_CodEmp_Status ON dbo.TicketC (CodCliente, CodEmp, Status);
END");

            ExecutarCriacaoIndice(conexao, token, "IX_TicketD_CodTicketC", @"
IF OBJECT_ID('dbo.TicketD', 'U') IS NOT NULL
AND COL_LENGTH('dbo.TicketD', 'CodTicketC') IS NOT NULL
AND NOT EXISTS (SELECT 1 FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.TicketD') AND name = 'IX_TicketD_CodTicketC')
BEGIN
    CREATE INDEX IX_TicketD_CodTicketC ON dbo.TicketD (CodTicketC);
END");

            RegistrarLogBanco(conexao, "CREATE_INDEX", "Verificacao de indices recomendados finalizada.", token);
            AdicionarLog("Verificacao de indices recomendados finalizada.");
        }

        /// <summary>
        /// nomeIndice is used only for the on-screen log, since the SQL text carries its own name
        /// and guards. The token is checked once per statement, so cancellation takes effect
        /// between index creations.
        /// </summary>
        private void ExecutarCriacaoIndice(SqlConnection conexao, CancellationToken token, string nomeIndice, string sql)
        {
            token.ThrowIfCancellationRequested();
            AdicionarLog("Verificando " + nomeIndice + "...");

            using (SqlCommand comando = new SqlCommand(sql, conexao))
            {
                // Zero means no client timeout, since creating an index on a large table can take
                // a long time.
                comando.CommandTimeout = 0;
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the indexes at or above both the REORGANIZE threshold and the page minimum,
        /// sorted by fragmentation and then size, both descending. With a minimum of 100 pages and
        /// a threshold of 5, an index of 80 pages at 60% is skipped, and one of 500 pages at 6% is
        /// returned.
        /// </summary>
        private List<ItemIndice> BuscarIndicesFragmentados(SqlConnection conexao, ConfiguracaoReindexacao configuracao, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();

            // Names are matched by OBJECT_NAME without a schema, so a listed table name in any
            // schema qualifies.
            string filtroTabelas = configuracao.SomenteTabelasPDV
                ? @"
AND OBJECT_NAME(ps.object_id) IN
(
    'Produto', 'ProdutoPreco', 'VendaC', 'VendaD', 'CaixaC', 'CaixaD',
    'Estoque', 'Cliente', 'ContaReceber', 'ContaPagar', 'MovimentacaoBancaria',
    'ComandaC', 'ComandaD', 'TicketC', 'TicketD', 'NotaFiscalC'
)"
                : "";

            // LIMITED is the fastest scan mode of sys.dm_db_index_physical_stats; index_id > 0
            // drops heaps, and o.type = 'U' keeps only user tables.
            string sql = @"
SELECT
    s.name AS SchemaName,
    o.name AS TableName,
    i.name AS IndexName,
    ps.index_id,
    ps.avg_fragmentation_in_percent,
    ps.page_count
FROM sys.dm_db_index_physical_stats(DB_ID(), NULL, NULL, NULL, 'LIMITED') ps
INNER JOIN sys.indexes i
    ON ps.object_id = i.object_id
   AND ps.index_id = i.index_id
INNER JOIN sys.objects o
    ON ps.object_id = o.object_id
INNER JOIN sys.schemas s
    ON o.schema_id = s.schema_id
WHERE o.type = 'U'
  AND ps.index_id > 0
  AND i.name IS NOT NULL
  AND ps.page_count >= @PageCountMinimo
  AND ps.avg_fragmentation_in_percent >= @FragmentacaoMinima
" + filtroTabelas + @"
ORDER BY ps.avg_fragmentation_in_percent DESC, ps.page_count DESC;";

            List<ItemIndice> indices = new List<ItemIndice>();

            using (SqlCommand comando = new SqlCommand(sql, conexao))
            {
                comando.CommandTimeout = 0;
                comando.Parameters.Add("@PageCountMinimo", SqlDbType.Int).Value = configuracao.PageCountMinimo;
                // The lower bound of the search is the REORGANIZE threshold, not the REBUILD one.
                comando.Parameters.Add("@FragmentacaoMinima", SqlDbType.Decimal).Value = configuracao.FragmentacaoReorganize;

                using (SqlDataReader reader = comando.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        indices.Add(new ItemIndice
                        {
                            SchemaName = reader["SchemaName"].ToString(),
                            TableName = reader["TableName"].ToString(),
                            IndexName = reader["IndexName"].ToString(),
                            Fragmentacao = Convert.ToDecimal(reader["avg_fragmentation_in_percent"]),
                            PageCount = Convert.ToInt32(reader["page_count"])
                        });
                    }
                }
            }

            return indices;
        }

        private void ManterIndice(SqlConnection conexao, ItemIndice indice, ConfiguracaoReindexacao configuracao, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();

            // With thresholds 5 and 30, an index at 45% is rebuilt when REBUILD is allowed and
            // reorganized otherwise; one at 12% is always reorganized.
            string operacao = configuracao.ReconstruirIndices && indice.Fragmentacao >= configuracao.FragmentacaoRebuild
                ? "REBUILD"
                : "REORGANIZE";

            string nomeCompleto = MontarNomeCompleto(indice.SchemaName, indice.TableName, indice.IndexName);
            AdicionarLog(operacao + " - " + nomeCompleto + " | Fragmentacao: " + indice.Fragmentacao.ToString("N2") + "% | Paginas: " + indice.PageCount);
            // The database row is written before the ALTER, so a failed or long operation is
            // already recorded.
            RegistrarLogBanco(conexao, operacao, nomeCompleto + " | Fragmentacao: " + indice.Fragmentacao.ToString("N2") + "%", token);

            // Catalog names are bracket-quoted by QuoteName, so a name with spaces or a closing
            // bracket still forms a valid statement.
            string sql = "ALTER INDEX " + QuoteName(indice.IndexName) + " ON " +
                         QuoteName(indice.SchemaName) + "." + QuoteName(indice.TableName) +
                         " " + operacao + ";";

            using (SqlCommand comando = new SqlCommand(sql, conexao))
            {
                comando.CommandTimeout = 0;
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Updates statistics on every user table, or only on the listed PDV tables, with one
        /// UPDATE STATISTICS per table using its default options; cancellation is checked before
        /// each table.
        /// </summary>
        private void AtualizarEstatisticas(SqlConnection conexao, ConfiguracaoReindexacao configuracao, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();
            AdicionarLog("Atualizando estatisticas...");
            RegistrarLogBanco(conexao, "STATISTICS", "Atualizacao de estatisticas iniciada.", token);

            string filtroTabelas = configuracao.SomenteTabelasPDV
                ? @"
AND o.name IN
(
    'Produto', 'ProdutoPreco', 'VendaC', 'VendaD', 'CaixaC', 'CaixaD',
    'Estoque', 'Cliente', 'ContaReceber', 'ContaPagar', 'MovimentacaoBancaria',
    'ComandaC', 'ComandaD', 'TicketC', 'TicketD', 'NotaFiscalC'
)"
                : "";

            string selectTabelas = @"
SELECT s.name AS SchemaName, o.name AS TableName
FROM sys.objects o
INNER JOIN sys.schemas s ON o.schema_id = s.schema_id
WHERE o.type = 'U'
" + filtroTabelas + @"
ORDER BY s.name, o.name;";

            // Collected first for the same reason as the index list: the reader has to be closed
            // before UPDATE STATISTICS runs on this connection.
            List<Tuple<string, string>> tabelas = new List<Tuple<string, string>>();

            using (SqlCommand comando = new SqlCommand(selectTabelas, conexao))
            {
                comando.CommandTimeout = 0;
                using (SqlDataReader reader = comando.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        tabelas.Add(Tuple.Create(reader["SchemaName"].ToString(), reader["TableName"].ToString()));
                    }
                }
            }

            foreach (Tuple<string, string> tabela in tabelas)
            {
                token.ThrowIfCancellationRequested();
                string nome = QuoteName(tabela.Item1) + "." + QuoteName(tabela.Item2);
                AdicionarLog("UPDATE STATISTICS - " + nome);

                using (SqlCommand update = new SqlCommand("UPDATE STATISTICS " + nome + ";", conexao))
                {
                    update.CommandTimeout = 0;
                    update.ExecuteNonQuery();
                }
            }

            RegistrarLogBanco(conexao, "STATISTICS", "Atualizacao de estatisticas finalizada.", token);
        }

        /// <summary>
        /// Writes one row per call; Codigo and DataHora are filled by the table's identity and
        /// default. Because the token is checked here, once cancellation is requested even the
        /// final FIM entry is not written.
        /// </summary>
        private void RegistrarLogBanco(SqlConnection conexao, string tipo, string mensagem, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();

            const string sql = @"
INSERT INTO dbo.LogReindexacao (Tipo, Mensagem)
VALUES (@Tipo, @Mensagem);";

            using (SqlCommand comando = new SqlCommand(sql, conexao))
            {
                comando.CommandTimeout = 30;
                // Size 30 matches the Tipo column, VARCHAR(30).
                comando.Parameters.Add("@Tipo", SqlDbType.VarChar, 30).Value = tipo;
                comando.Parameters.Add("@Mensagem", SqlDbType.VarChar).Value = mensagem;
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Builds the three-part name used only in log text, for example
        /// [dbo].[VendaD].[IX_VendaD_CodigoVendaC].
        /// </summary>
        private string MontarNomeCompleto(string schema, string tabela, string indice)
        {
            return QuoteName(schema) + "." + QuoteName(tabela) + "." + QuoteName(indice);
        }

        /// <summary>
        /// Bracket-quotes an identifier like T-SQL QUOTENAME, doubling each closing bracket, so
        /// "a]b" becomes "[a]]b]"; null gives "[]".
        /// </summary>
        private string QuoteName(string nome)
        {
            if (nome == null)
                return "[]";

            return "[" + nome.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Callable from the worker thread: off the UI thread it re-posts itself through
        /// BeginInvoke without waiting, so the worker never blocks on the UI.
        /// </summary>
        private void AdicionarLog(string mensagem)
        {
            if (txtLog.InvokeRequired)
            {
                txtLog.BeginInvoke(new Action<string>(AdicionarLog), mensagem);
            }
            else
            {
                // The timestamp is taken when the UI thread handles the message, which can be a
                // little later than when the worker logged it.
                txtLog.AppendText(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " - " + mensagem + Environment.NewLine);
                // Moving the caret to the end and scrolling to it keeps the newest line visible.
                txtLog.SelectionStart = txtLog.TextLength;
                txtLog.ScrollToCaret();
            }
        }
    }
}
