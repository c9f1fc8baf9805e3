/*
 * Runs a SQL Server BACKUP DATABASE into a user-chosen folder and reports its progress live on a
 * form. Load reads server, database and folder from Parametros.ini and tests the connection; the
 * start button checks acknowledgement, validates the folder, then awaits the backup and the
 * UltimoBackup update in sequence. The server's STATS info messages feed the progress bar, and a
 * 500 ms timer refreshes elapsed time and the growing file size. The backupEmExecucao flag, set in
 * PrepararInterfaceParaBackup and cleared in FinalizarExecucao, gates the start button, cancel,
 * Escape and closing the window.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Principal
{
    public partial class Backup : Form
    {
        /// <summary>
        /// One Conexao instance is shared by every method here, and each conectar call is paired
        /// with a desconectar in a finally or catch block.
        /// </summary>
        private readonly Conexao conn = new Conexao();
        private readonly IniFile ini = new IniFile(Path.Combine(Environment.CurrentDirectory, "Parametros.ini"));

        /// <summary>
        /// Holds the running command only while ExecuteNonQueryAsync is pending, so cancel has
        /// something to call Cancel on; it is null before and after.
        /// </summary>
        private SqlCommand comandoBackupAtual;
        private DateTime inicioBackup;
        /// <summary>
        /// Last progress value, already clamped to the range 0 to 100.
        /// </summary>
        private int percentualAtual;
        private bool backupEmExecucao;
        private bool cancelamentoSolicitado;
        private string cientebackup = string.Empty;
        private string arquivoBackupAtual = string.Empty;
        /// <summary>
        /// First server error of severity above 10 seen during the backup; stays null on success.
        /// </summary>
        private string erroBackupAtual;

        public Backup()
        {
            InitializeComponent();
        }

        private void Backup_Load(object sender, EventArgs e)
        {
            // The hidden text boxes hold the ini values, and the visible labels are copied from
            // them just below.
            txbServidor.Text = ini.IniReadValue("CONEXAO", "Servidor");
            txbBanco.Text = ini.IniReadValue("CONEXAO", "Banco");
            txbPastabkp.Text = ini.IniReadValue("BACKUP", "PASTABACKUP");
            txbDataAtual.Text = DateTime.Now.ToString("dd/MM/yyyy");

            lblValorServidor.Text = txbServidor.Text;
            lblValorBanco.Text = txbBanco.Text;
            lblValorData.Text = txbDataAtual.Text;

            // Opens and closes a connection once, only as a test; on failure the start button
            // stays disabled until a folder is picked.
            try
            {
                conn.conectar();
                DefinirStatus("Pronto", Color.FromArgb(36, 111, 92));
                AdicionarEvento("Aplicação pronta para iniciar o backup.");
            }
            catch (Exception ex)
            {
                DefinirStatus("Sem conexão", Color.FromArgb(181, 61, 61));
                AdicionarEvento("Não foi possível conectar ao banco: " + ex.Message);
                btnEfetuarbkp.Enabled = false;
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void btnLocalbkp_Click(object sender, EventArgs e)
        {
            using (var pasta = new FolderBrowserDialog())
            {
                pasta.Description = "Selecione a pasta onde o backup será salvo";
                pasta.ShowNewFolderButton = true;

                // Only an existing folder is preselected, so a stale ini path opens the dialog at
                // its default location.
                if (Directory.Exists(txbPastabkp.Text))
                    pasta.SelectedPath = txbPastabkp.Text;

                if (pasta.ShowDialog(this) == DialogResult.OK)
                {
                    txbPastabkp.Text = pasta.SelectedPath;
                    // Re-enables the start button even if the load-time connection test failed.
                    btnEfetuarbkp.Enabled = true;
                    AdicionarEvento("Destino selecionado: " + pasta.SelectedPath);
                }
            }
        }

        private async void btnEfetuarbkp_Click(object sender, EventArgs e)
        {
            // Guards against a second click starting a concurrent backup while the first is still
            // awaited.
            if (backupEmExecucao)
                return;

            // The flag is reset before each check, so an acknowledgement from an earlier click
            // does not carry over.
            parametros.marcouciente = false;
            VerificarCiencia();

            // VerificarCiencia sets the flag true only for a stored date later than today;
            // otherwise it shows CienteBackup and the flag is read again here.
            if (!parametros.marcouciente)
            {
                MessageBox.Show("Deve ser marcado Ciente do Backup para continuar!",
                    "Confirmação necessária", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string pasta = txbPastabkp.Text.Trim();

            if (string.IsNullOrWhiteSpace(pasta))
            {
                MessageBox.Show("O caminho do backup não pode ficar vazio.");
                txbPastabkp.Focus();
                return;
            }

            if (!Directory.Exists(pasta))
            {
                MessageBox.Show("A pasta escolhida não existe.",
                    "Destino inválido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txbPastabkp.Focus();
                return;
            }

            // Grava a pasta do backup usada nesta execução.
            ini.IniWriteValue("BACKUP", "PASTABACKUP", pasta);

            // The timestamp down to the second gives each run a distinct file name, in the form
            // BANCO-dd-MM-yyyy_HH_mm_ss.bkp.
            string nomeBackup = "BANCO-" + DateTime.Now.ToString("dd-MM-yyyy_HH_mm_ss") + ".bkp";
            arquivoBackupAtual = Path.Combine(pasta, nomeBackup);

            // Must run before the await so that inicioBackup, the flags and the timer are set
            // before any progress message arrives.
            PrepararInterfaceParaBackup(nomeBackup);

            try
            {
                await ExecutarBackupAsync();

                // Atualiza apenas depois que o SQL Server concluir o BACKUP e liberar o arquivo.
                await AtualizarDataUltimoBackupAsync();

                AtualizarProgresso(100, "Backup concluído com sucesso");
                DefinirStatus("Concluído", Color.FromArgb(36, 111, 92));
                lblDetalhe.Text = "Arquivo salvo em " + arquivoBackupAtual;
                AdicionarEvento("Backup concluído e validado pelo SQL Server.");

                MessageBox.Show("Backup realizado com sucesso!\n\n" + arquivoBackupAtual,
                    "Backup concluído", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // A cancelled command also ends in an exception, so the flag set by
                // btnCancelar_Click is what separates cancellation from failure.
                if (cancelamentoSolicitado)
                {
                    DefinirStatus("Cancelado", Color.FromArgb(181, 120, 35));
                    lblEtapa.Text = "Backup cancelado pelo usuário";
                    AdicionarEvento("A execução do backup foi cancelada.");
                    ExcluirArquivoIncompleto();
                }
                else
                {
                    DefinirStatus("Falhou", Color.FromArgb(181, 61, 61));
                    lblEtapa.Text = "Não foi possível concluir o backup";
                    lblDetalhe.Text = ex.Message;
                    AdicionarEvento("Erro: " + ex.Message);

                    MessageBox.Show("Erro ao realizar o backup:\n\n" + ex.Message,
                        "Falha no backup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Runs on success, failure and cancel alike, stopping the timer and unlocking the
                // controls.
                FinalizarExecucao();
            }
        }

        private async Task ExecutarBackupAsync()
        {
            // Closing brackets are doubled because the name goes inside a bracketed identifier;
            // for example ab]c becomes [ab]]c].
            string banco = txbBanco.Text.Trim().Replace("]", "]]");
            // Single quotes are doubled because the path goes inside an N'...' string literal.
            string destinoSql = arquivoBackupAtual.Replace("'", "''");

            // STATS = 1 makes the server send a message at about each percent, INIT overwrites any
            // backup sets already in the file, and COPY_ONLY leaves the server's regular backup
            // sequence unaffected.
            string sql =
                "BACKUP DATABASE [" + banco + "] TO DISK = N'" + destinoSql + "' " +
                "WITH COPY_ONLY, INIT, STATS = 1";

            SqlConnection conexaoBackup = null;
            try
            {
                conexaoBackup = conn.conectar();
                // With this set, errors of severity above 10 arrive through InfoMessage instead of
                // ending the call with an exception, so the handler records them and they are
                // rethrown after the command finishes.
                conexaoBackup.FireInfoMessageEventOnUserErrors = true;
                erroBackupAtual = null;
                conexaoBackup.InfoMessage += ConexaoBackup_InfoMessage;

                if (conexaoBackup.State != System.Data.ConnectionState.Open)
                    await conexaoBackup.OpenAsync();

                using (var command = new SqlCommand(sql, conexaoBackup))
                {
                    // Zero removes the command timeout, since a large backup can run far longer
                    // than the default.
                    command.CommandTimeout = 0;
                    comandoBackupAtual = command;
                    await command.ExecuteNonQueryAsync();
                    comandoBackupAtual = null;
                    // Turns an error captured by the handler into an exception, so the caller
                    // reports it as a failure.
                    if (erroBackupAtual != null)
                        throw new InvalidOperationException(erroBackupAtual);
                }
            }
            finally
            {
                // The handler is detached before disconnecting, so a reused connection would not
                // carry a second subscription into the next run.
                if (conexaoBackup != null)
                    conexaoBackup.InfoMessage -= ConexaoBackup_InfoMessage;

                conn.desconectar();
            }
        }

        private void ConexaoBackup_InfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            foreach (SqlError erro in e.Errors)
            {
                // Keeps only the first error, because later messages often just repeat that the
                // backup was terminated.
                if (erro.Class > 10 && erroBackupAtual == null)
                    erroBackupAtual = erro.Message;
            }
            // Accepts English or Portuguese message text; for example "10 percent processed."
            // yields 10.
            MatchCollection correspondencias = Regex.Matches(
                e.Message,
                @"(?<percentual>\d+)\s*(percent|por cento)",
                RegexOptions.IgnoreCase);

            foreach (Match correspondencia in correspondencias)
            {
                if (int.TryParse(correspondencia.Groups["percentual"].Value, out int percentual))
                    AtualizarProgresso(percentual, "Gravando dados do banco");
            }
        }

        private void AtualizarProgresso(int percentual, string etapa)
        {
            if (IsDisposed || Disposing)
                return;

            if (InvokeRequired)
            {
                // Info messages can arrive off the UI thread, so the update is posted back to it
                // with the same arguments.
                BeginInvoke(new Action<int, string>(AtualizarProgresso), percentual, etapa);
                return;
            }

            // Clamps the input, since ProgressBar.Value throws outside its 0 to 100 range.
            percentualAtual = Math.Max(0, Math.Min(100, percentual));
            progressBackup.Value = percentualAtual;
            lblPercentual.Text = percentualAtual + "%";
            lblEtapa.Text = etapa;

            if (percentualAtual > 0 && percentualAtual < 100)
            {
                var decorrido = DateTime.Now - inicioBackup;
                // Linear estimate: remaining equals elapsed times the undone share divided by the
                // done share; 30 seconds at 25 percent gives 30 × 75 / 25 = 90 seconds, shown as
                // 01:30.
                double estimativaSegundos = decorrido.TotalSeconds * (100 - percentualAtual) / percentualAtual;
                lblTempoRestante.Text = FormatarTempo(TimeSpan.FromSeconds(estimativaSegundos));
            }
            else if (percentualAtual >= 100)
            {
                lblTempoRestante.Text = "00:00";
            }
        }

        private void PrepararInterfaceParaBackup(string nomeArquivo)
        {
            // These fields are read by the timer, the cancel button and the closing handlers, so
            // they are set before the timer starts.
            backupEmExecucao = true;
            cancelamentoSolicitado = false;
            percentualAtual = 0;
            inicioBackup = DateTime.Now;

            progressBackup.Value = 0;
            lblPercentual.Text = "0%";
            lblEtapa.Text = "Preparando o backup";
            lblDetalhe.Text = nomeArquivo;
            lblTempoDecorrido.Text = "00:00";
            lblTempoRestante.Text = "Calculando...";
            lblTamanho.Text = "0 MB";

            btnEfetuarbkp.Enabled = false;
            btnLocalbkp.Enabled = false;
            txbPastabkp.Enabled = false;
            btnCancelar.Enabled = true;

            timerProgresso.Start();
            DefinirStatus("Executando", Color.FromArgb(22, 101, 148));
            AdicionarEvento("Iniciando " + nomeArquivo + ".");
        }

        private void FinalizarExecucao()
        {
            timerProgresso.Stop();
            comandoBackupAtual = null;
            backupEmExecucao = false;
            btnEfetuarbkp.Enabled = true;
            btnLocalbkp.Enabled = true;
            txbPastabkp.Enabled = true;
            btnCancelar.Enabled = false;
            // One last refresh, so the final elapsed time and file size stay on screen after the
            // timer stops.
            AtualizarInformacoesTemporais();
        }

        private void timerProgresso_Tick(object sender, EventArgs e)
        {
            AtualizarInformacoesTemporais();
        }

        private void AtualizarInformacoesTemporais()
        {
            // MinValue means no backup has started yet, which would otherwise show a huge elapsed
            // time.
            if (inicioBackup != DateTime.MinValue)
                lblTempoDecorrido.Text = FormatarTempo(DateTime.Now - inicioBackup);

            try
            {
                if (!string.IsNullOrWhiteSpace(arquivoBackupAtual) && File.Exists(arquivoBackupAtual))
                {
                    long bytes = new FileInfo(arquivoBackupAtual).Length;
                    lblTamanho.Text = FormatarTamanho(bytes);
                }
            }
            catch (IOException)
            {
                // Em alguns momentos do backup o SQL Server mantém o arquivo reservado.
                // A próxima atualização tentará novamente.
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // A null command means the backup has not reached ExecuteNonQueryAsync or has already
            // returned, so there is nothing to cancel yet.
            if (!backupEmExecucao || comandoBackupAtual == null)
                return;

            var resposta = MessageBox.Show("Deseja cancelar o backup em andamento?",
                "Cancelar backup", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (resposta != DialogResult.Yes)
                return;

            // Set before calling Cancel, so it is already true when the awaited command throws in
            // btnEfetuarbkp_Click.
            cancelamentoSolicitado = true;
            btnCancelar.Enabled = false;
            lblEtapa.Text = "Cancelando backup...";
            AdicionarEvento("Cancelamento solicitado. Aguarde o SQL Server finalizar.");

            try
            {
                // Cancel only asks the server to stop; the click handler's catch block then
                // reports the result and deletes the partial file.
                comandoBackupAtual.Cancel();
            }
            catch (Exception ex)
            {
                AdicionarEvento("Falha ao solicitar cancelamento: " + ex.Message);
            }
        }

        private async Task AtualizarDataUltimoBackupAsync()
        {
            SqlConnection conexao = null;
            try
            {
                conexao = conn.conectar();
                if (conexao.State != System.Data.ConnectionState.Open)
                    await conexao.OpenAsync();

                // No WHERE clause, so every row of parametros_tb gets today's date.
                const string sql = @"
UPDATE parametros_tb
SET UltimoBackup = @UltimoBackup";

                using (var command = new SqlCommand(sql, conexao))
                {
                    command.Parameters.Add("@UltimoBackup", System.Data.SqlDbType.Date).Value = DateTime.Today;
                    await command.ExecuteNonQueryAsync();
                }
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void VerificarCiencia()
        {
            try
            {
                var conexao = conn.conectar();
                if (conexao.State != System.Data.ConnectionState.Open)
                    conexao.Open();

                const string sql = @"
SELECT TOP 1 DataCienteBackup
FROM parametros_tb";

                using (var command = new SqlCommand(sql, conexao))
                {
                    object resultado = command.ExecuteScalar();
                    // The date is turned into a dd/MM/yyyy string and parsed back below; an empty
                    // string makes TryParse fail and so counts as not acknowledged.
                    cientebackup = resultado == null || resultado == DBNull.Value
                        ? string.Empty
                        : Convert.ToDateTime(resultado).ToString("dd/MM/yyyy");
                }

                conn.desconectar();

                bool cienciaValida = DateTime.TryParse(cientebackup, out DateTime dataCiente) &&
                    dataCiente.Date > DateTime.Today;

                if (cienciaValida)
                {
                    parametros.marcouciente = true;
                }
                else
                {
                    using (var ciente = new CienteBackup())
                    {
                        ciente.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any error the flag stays false, so the caller refuses to start the backup
                // after this message.
                conn.desconectar();
                AdicionarEvento("Não foi possível verificar a ciência: " + ex.Message);

                MessageBox.Show("Não foi possível verificar a confirmação do backup.\n\n" + ex.Message,
                    "Falha na verificação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Backup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!backupEmExecucao)
                return;

            // Closing is blocked while the backup runs, because the form owns the command and its
            // connection.
            e.Cancel = true;
            MessageBox.Show("O backup ainda está em execução. Cancele ou aguarde a conclusão.",
                "Backup em andamento", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Backup_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape reaches the form only because KeyPreview is true, and it closes the form only
            // when no backup is running.
            if (e.KeyCode == Keys.Escape && !backupEmExecucao)
                Close();
        }

        private void DefinirStatus(string texto, Color cor)
        {
            // The spaces pad the text inside the colored status badge.
            lblStatus.Text = "  " + texto + "  ";
            lblStatus.BackColor = cor;
        }

        private void AdicionarEvento(string mensagem)
        {
            if (rtbEventos.InvokeRequired)
            {
                rtbEventos.BeginInvoke(new Action<string>(AdicionarEvento), mensagem);
                return;
            }

            rtbEventos.AppendText(DateTime.Now.ToString("HH:mm:ss") + "  " + mensagem + Environment.NewLine);
            // Moves the caret to the end and scrolls there, so the newest line stays visible.
            rtbEventos.SelectionStart = rtbEventos.TextLength;
            rtbEventos.ScrollToCaret();
        }

        private void ExcluirArquivoIncompleto()
        {
            try
            {
                // Called only after a cancellation, so the partial file does not pass for a
                // finished backup.
                if (File.Exists(arquivoBackupAtual))
                    File.Delete(arquivoBackupAtual);
            }
            catch (Exception ex)
            {
                AdicionarEvento("Não foi possível excluir o arquivo incompleto: " + ex.Message);
            }
        }

        private static string FormatarTempo(TimeSpan tempo)
        {
            if (tempo.TotalHours >= 1)
                return ((int)tempo.TotalHours).ToString("00") + tempo.ToString(@"\:mm\:ss");

            return tempo.ToString(@"mm\:ss");
        }

        private static string FormatarTamanho(long bytes)
        {
            double valor = bytes;
            string[] unidades = { "B", "KB", "MB", "GB", "TB" };
            int unidade = 0;

            // Divides by 1024 until the value is below 1024 or TB is reached; 1536 bytes becomes
            // 1.5 KB, and 500 stays 500 B with no decimal.
            while (valor >= 1024 && unidade < unidades.Length - 1)
            {
                valor /= 1024d;
                unidade++;
            }

            return valor.ToString(unidade == 0 ? "0" : "0.0") + " " + unidades[unidade];
        }
    }
}
