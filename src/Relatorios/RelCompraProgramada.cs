/*
 * Shows a WinForms list of clients who are due a repurchase reminder, and opens WhatsApp links
 * with a templated message for one client or for all of them. On load it reads the message
 * template from ConfiguracaoSistema, fills the grid from a grouped sales query for the chosen
 * reference date, and then computes the summary cards from the grid rows. Every caller runs the
 * statistics after the data load. The grid is the shared state: the statistics, the search filter
 * and both send paths read its cells by column name instead of querying again. Each send first
 * writes the template text box back to ConfiguracaoSistema, then builds a wa.me URL per row and
 * hands it to Process.Start.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Principal.Relatorios
{
    public class RelCompraProgramada : Form
    {
        #region Controles do Designer

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblSubtitulo;
        private System.Windows.Forms.Panel panelCards;
        private System.Windows.Forms.Panel panelCardTotal;
        private System.Windows.Forms.Label lblTotalAvisosTexto;
        private System.Windows.Forms.Label lblTotalAvisos;
        private System.Windows.Forms.Label lblClientesTotal;
        private System.Windows.Forms.Panel panelCardComprasMarcadas;
        private System.Windows.Forms.Label lblComprasMarcadas;
        private System.Windows.Forms.Label lblClientesComprasMarcadas;
        private System.Windows.Forms.Label lblComprasMarcadasTexto;
        private System.Windows.Forms.Panel panelCardPendentes;
        private System.Windows.Forms.Label lblPendentes;
        private System.Windows.Forms.Label lblClientesPendentes;
        private System.Windows.Forms.Label lblPendentesTexto;
        private System.Windows.Forms.Panel panelCardTaxa;
        private System.Windows.Forms.Label lblTaxaConversao;
        private System.Windows.Forms.Label lblTaxaConversaoTexto;
        private System.Windows.Forms.Label lblTaxaConversaoHoje;
        private System.Windows.Forms.TextBox txtPesquisar;
        private System.Windows.Forms.Button btnEnviarWhatsApp;
        private System.Windows.Forms.Button btnAtualizarLista;
        /// <summary>
        /// Cells are written and read by the column Name strings set in InitializeComponent, so
        /// renaming a column there breaks every lookup in the methods below.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvAvisos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTelefone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUltimaCompra;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProximoAviso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiasParaAviso;
        private System.Windows.Forms.DataGridViewButtonColumn colAcao;
        private System.Windows.Forms.DateTimePicker dtpDataReferencia;
        private System.Windows.Forms.Label lblDataReferencia;
        private System.Windows.Forms.TextBox txtMensagemPadrao;

        #endregion

        /// <summary>
        /// Each SqlCommand gets its connection from conn.conectar(), and each query method calls
        /// conn.desconectar() after its command finishes.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        private System.ComponentModel.IContainer components = null;

        public RelCompraProgramada()
        {
            InitializeComponent();
        }

        #region Eventos Principais

        /// <summary>
        /// The order matters. The template must be in the text box before any send, and
        /// AtualizarEstatisticas counts only rows that CarregarDados has already placed in
        /// dgvAvisos.
        /// </summary>
        private void RelCompraProgramada_Load(object sender, EventArgs e)
        {
            CarregarMensagemPadrao();
            CarregarDados();
            AtualizarEstatisticas();
        }

        /// <summary>
        /// Reads the one configuration row stored under the WhatsApp template key. If the row is
        /// missing, ExecuteScalar returns null; if its Valor is NULL, the result is DBNull. In both
        /// cases the built-in template is used. MontarMensagemWhatsApp later fills the {nome} and
        /// {proximoAviso} placeholders in whichever text is loaded.
        /// </summary>
        private void CarregarMensagemPadrao()
        {
            string sql = @"
SELECT Valor
FROM ConfiguracaoSistema
WHERE Chave = 'MensagemCompraProgramadaWhatsApp'";

            using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
            {
                object resultado = cmd.ExecuteScalar();

                if (resultado != null && resultado != DBNull.Value)
                    txtMensagemPadrao.Text = resultado.ToString();
                else
                    txtMensagemPadrao.Text = "Olá *{nome}*!\r\n\r\nEstá chegando a data da sua próxima compra programada ({proximoAviso}).\r\n\r\nPodemos agendar sua visita?";
            }
            conn.desconectar();
        }

        /// <summary>
        /// Upserts the text box contents under the same key that CarregarMensagemPadrao reads. It
        /// runs an UPDATE when the row exists and an INSERT otherwise, so saving twice updates the
        /// one row instead of adding a second.
        /// </summary>
        private void SalvarMensagemPadrao()
        {
            string sql = @"
IF EXISTS (
    SELECT 1 FROM ConfiguracaoSistema 
    WHERE Chave = 'MensagemCompraProgramadaWhatsApp'
)
BEGIN
    UPDATE ConfiguracaoSistema
    SET Valor = @Valor
    WHERE Chave = 'MensagemCompraProgramadaWhatsApp'
END
ELSE
BEGIN
    INSERT INTO ConfiguracaoSistema (Chave, Valor)
    VALUES ('MensagemCompraProgramadaWhatsApp', @Valor)
END";

            using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
            {
                cmd.Parameters.Add("@Valor", SqlDbType.NVarChar).Value = txtMensagemPadrao.Text;
                cmd.ExecuteNonQuery();
            }
            conn.desconectar();
        }

        /// <summary>
        /// Rebuilds the grid from scratch for the reference date. Rows are cleared first, so a
        /// failed query leaves the grid empty and shows an error box. The finally block disconnects
        /// on both paths.
        /// </summary>
        private void CarregarDados()
        {
            try
            {
                dgvAvisos.Rows.Clear();

                // .Date drops the time of day from the picker value, so @DataBase is midnight of
                // the chosen day.
                DateTime dataReferencia = dtpDataReferencia.Value.Date;
                conn.desconectar();

                // Returns one row per client of type NORMAL who has a positive DiasAlertaRecompra
                // and at least one sale dated up to @DataBase. UltimaCompra is the latest such
                // sale, and ProximoAviso adds the client's alert days to it: a last purchase on
                // 01/03 with 30 days gives 31/03. DiasSemComprar counts the days from that
                // purchase to @DataBase (01/03 to 10/03 gives 9) and is used only to sort, longest
                // gap first.
                string sql = @"
SELECT
    cli.Codigo,
    cli.Nome,
    MAX(c.DataMovimento) AS UltimaCompra,
    DATEADD(DAY, isnull(cli.DiasAlertaRecompra,0), MAX(c.DataMovimento)) AS ProximoAviso,
    DATEDIFF(DAY, MAX(c.DataMovimento), @DataBase) AS DiasSemComprar,
    cli.Celular,
    isnull(cli.DiasAlertaRecompra,0) AS DiasAlertaRecompra
FROM VendaC AS c
INNER JOIN Cliente AS cli 
    ON cli.Codigo = c.CodCliente
WHERE 
    c.CodCliente IS NOT NULL
    AND cli.TipoCliente = 'NORMAL'
    AND c.DataMovimento <= @DataBase
    and cli.DiasAlertaRecompra > 0
GROUP BY
    cli.Codigo,
    cli.Nome,
    cli.Celular,
    isnull(cli.DiasAlertaRecompra,0)

ORDER BY 
    DiasSemComprar DESC;
";
                conn.desconectar();

                using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
                {
                    cmd.Parameters.Add("@DataBase", SqlDbType.DateTime).Value = dataReferencia;

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string codigo = reader["Codigo"].ToString();
                            string nome = reader["Nome"].ToString();
                            // A NULL Celular becomes an empty string, which both send paths then
                            // see as having no digits.
                            string celular = reader["Celular"] == DBNull.Value ? "" : reader["Celular"].ToString();
                            DateTime ultimaCompra = Convert.ToDateTime(reader["UltimaCompra"]);
                            DateTime proximoAviso = Convert.ToDateTime(reader["ProximoAviso"]);
                            int diasAlertaRecompra = Convert.ToInt32(reader["DiasAlertaRecompra"]);
                            // Codigo and Nome are joined with " - " into one cell, and the send
                            // paths split on the first hyphen to get the name back. The fifth
                            // value passed is the client's DiasAlertaRecompra setting, and both
                            // dates go into the cells as dd/MM/yyyy text.
                            AdicionarLinha(codigo + " - " + nome, celular, ultimaCompra.ToString("dd/MM/yyyy"), proximoAviso.ToString("dd/MM/yyyy"), diasAlertaRecompra);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao carregar os avisos de compra programada:\n\n" + ex.Message,
                    "Compra Programada", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Appends one row and fills its cells by column name. The last argument is shown as it is
        /// and also picks the text color of its cell.
        /// </summary>
        private void AdicionarLinha(string cliente, string telefone, string ultimaCompra,
                                     string proximoAviso, int diasParaAviso)
        {
            int rowIndex = dgvAvisos.Rows.Add();
            DataGridViewRow row = dgvAvisos.Rows[rowIndex];

            row.Cells["colCliente"].Value = cliente;
            row.Cells["colTelefone"].Value = telefone;
            row.Cells["colUltimaCompra"].Value = ultimaCompra;
            row.Cells["colProximoAviso"].Value = proximoAviso;
            // Color thresholds: 5 or fewer is red, 6 or 7 is yellow, and 8 or more is orange. For
            // example, a client with 30 alert days shows in orange.
            row.Cells["colDiasParaAviso"].Value = diasParaAviso;


            // Colore os dias: vermelho se próximo, amarelo se médio, laranja nos demais
            if (diasParaAviso <= 5)
                row.Cells["colDiasParaAviso"].Style.ForeColor = Color.FromArgb(220, 53, 69);
            else if (diasParaAviso <= 7)
                row.Cells["colDiasParaAviso"].Style.ForeColor = Color.FromArgb(255, 193, 7);
            else
                row.Cells["colDiasParaAviso"].Style.ForeColor = Color.FromArgb(255, 152, 0);
        }

        /// <summary>
        /// Derives all four cards from the rows currently in the grid, including rows hidden by the
        /// search filter, since Rows.Count and the loop both cover them.
        /// </summary>
        private void AtualizarEstatisticas()
        {
            try
            {
                int totalAvisos = dgvAvisos.Rows.Count;

                // Calcular comprasMarcadasHoje (clientes com próximo aviso igual a hoje)
                int comprasMarcadasHoje = 0;
                foreach (DataGridViewRow row in dgvAvisos.Rows)
                {
                    // A row whose Próximo Aviso text is null or does not parse as a date still
                    // counts in the total but never as due today.
                    if (row.Cells["colProximoAviso"].Value != null)
                    {
                        string proximoAvisoStr = row.Cells["colProximoAviso"].Value.ToString();
                        DateTime proximoAviso;

                        if (DateTime.TryParse(proximoAvisoStr, out proximoAviso))
                        {
                            // Clientes cuja data de próximo aviso é hoje
                            if (proximoAviso.Date == DateTime.Today)
                            {
                                comprasMarcadasHoje++;
                            }
                        }
                    }
                }

                // Calcular pendentes (clientes cujo próximo aviso não é hoje)
                    int pendentes = totalAvisos - comprasMarcadasHoje;

                // With no rows the rate stays 0 instead of dividing by zero. Otherwise it is
                // today's count over the total as a percentage. For example, 3 of 8 rows gives
                // 37.5, shown as 37.50% with the current culture's decimal separator, and
                // Pendentes is then 5.
                decimal taxaConversao = 0;
                if (totalAvisos > 0)
                {
                    taxaConversao = (decimal)comprasMarcadasHoje / totalAvisos * 100;
                }

                // Atualizar os labels
                lblTotalAvisos.Text = totalAvisos.ToString();
                lblComprasMarcadas.Text = comprasMarcadasHoje.ToString();
                lblPendentes.Text = pendentes.ToString();
                lblTaxaConversao.Text = taxaConversao.ToString("0.00") + "%";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the template even when the list turns out to be empty. It then makes two passes
        /// over every row, hidden or not: the first counts usable phone numbers for the
        /// confirmation prompt, and the second opens the links.
        /// </summary>
        private void btnEnviarWhatsApp_Click(object sender, EventArgs e)
        {
            try
            {
                // Salvar mensagem padrão antes de enviar
                SalvarMensagemPadrao();

                if (dgvAvisos.Rows.Count == 0)
                {
                    MessageBox.Show("Não há clientes na lista para enviar mensagens.",
                        "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Contar clientes que têm celular válido
                int clientesComCelular = 0;
                int clientesSemCelular = 0;

                foreach (DataGridViewRow row in dgvAvisos.Rows)
                {
                    string telefone = row.Cells["colTelefone"].Value?.ToString() ?? "";
                    // A number is usable when at least 10 digits remain after stripping everything
                    // else. For example, "(11) 98765-4321" becomes 11987654321, which has 11
                    // digits. The second pass applies the same test, so the count in the prompt
                    // matches what is actually skipped.
                    string numeroCelular = Regex.Replace(telefone, @"[^\d]", "");

                    if (!string.IsNullOrWhiteSpace(numeroCelular) && numeroCelular.Length >= 10)
                    {
                        clientesComCelular++;
                    }
                    else
                    {
                        clientesSemCelular++;
                    }
                }

                // Confirmar com o usuário
                string mensagemConfirmacao = $"Deseja enviar mensagem WhatsApp para {clientesComCelular} cliente(s)?\n\n";
                if (clientesSemCelular > 0)
                {
                    mensagemConfirmacao += $"?? {clientesSemCelular} cliente(s) sem celular cadastrado serão ignorados.";
                }

                DialogResult resultado = MessageBox.Show(mensagemConfirmacao,
                    "Confirmar Envio em Massa", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (resultado != DialogResult.Yes)
                    return;

                // Processar envio para todos os clientes
                btnEnviarWhatsApp.Enabled = false;
                // The button and cursor are restored both after the loop and in the outer catch,
                // so a failure outside the per-row handling still leaves the form usable.
                btnEnviarWhatsApp.Text = "Enviando...";
                this.Cursor = Cursors.WaitCursor;

                int enviados = 0;
                int erros = 0;
                System.Text.StringBuilder detalhesErros = new System.Text.StringBuilder();

                foreach (DataGridViewRow row in dgvAvisos.Rows)
                {
                    // Each row has its own try, so an exception on one client is logged in
                    // detalhesErros and the loop moves on to the next row.
                    try
                    {
                        string clienteNome = row.Cells["colCliente"].Value?.ToString() ?? "";
                        string telefone = row.Cells["colTelefone"].Value?.ToString() ?? "";
                        string proximoAviso = row.Cells["colProximoAviso"].Value?.ToString() ?? "";

                        string numeroCelular = Regex.Replace(telefone, @"[^\d]", "");

                        // Rows that fail the digit test are counted as errors and listed in the
                        // final summary, rather than left out of it.
                        if (string.IsNullOrWhiteSpace(numeroCelular) || numeroCelular.Length < 10)
                        {
                            detalhesErros.AppendLine($"? {clienteNome}: Celular inválido ou não cadastrado");
                            erros++;
                            continue;
                        }

                        // Extrair o nome do cliente (removendo o código)
                        string nomeClienteLimpo = clienteNome.Contains("-") ? clienteNome.Substring(clienteNome.IndexOf("-") + 1).Trim() : clienteNome;

                        // The name keeps only the text after the first hyphen, trimmed: "15 -
                        // Ana-Paula" yields "Ana-Paula". A cell without a hyphen is used whole.
                        string mensagem = MontarMensagemWhatsApp(nomeClienteLimpo, proximoAviso);
                        string mensagemCodificada = Uri.EscapeDataString(mensagem);
                        // The message is percent-encoded so its line breaks and asterisks survive
                        // in the query string. The prefix 55 is added to every number, so
                        // 11987654321 becomes wa.me/5511987654321.
                        string url = $"https://wa.me/55{numeroCelular}?text={mensagemCodificada}";

                        // Abrir o WhatsApp
                        Process.Start(url);

                        // enviados counts links that Process.Start accepted without throwing;
                        // delivery of the message is not checked. A two-second pause on this
                        // thread follows each opened link.
                        enviados++;

                        // Pequeno intervalo entre as aberturas
                        System.Threading.Thread.Sleep(2000);
                    }
                    catch (Exception ex)
                    {
                        string cliente = row.Cells["colCliente"].Value?.ToString() ?? "Cliente desconhecido";
                        detalhesErros.AppendLine($"? {cliente}: {ex.Message}");
                        erros++;
                    }
                }

                // Resultado final
                btnEnviarWhatsApp.Enabled = true;
                btnEnviarWhatsApp.Text = "?? Enviar mensagem para todos";
                this.Cursor = Cursors.Default;

                // The result box shows a warning icon when any row failed and an information icon
                // otherwise.
                string mensagemResultado = $"? Processo concluído!\n\n";
                mensagemResultado += $"Enviados: {enviados}\n";
                mensagemResultado += $"Erros: {erros}";

                if (detalhesErros.Length > 0)
                {
                    mensagemResultado += $"\n\n?? Detalhes dos erros:\n{detalhesErros.ToString()}";
                }

                MessageBox.Show(mensagemResultado, "Resultado do Envio",
                    MessageBoxButtons.OK, erros > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                btnEnviarWhatsApp.Enabled = true;
                btnEnviarWhatsApp.Text = "?? Enviar mensagem para todos";

                MessageBox.Show("Erro ao processar envio em massa: " + ex.Message,
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Eventos Interface

        /// <summary>
        /// Reloads from the database and recomputes the cards. The reloaded rows all start visible,
        /// and the search text is not applied to them until it changes again.
        /// </summary>
        private void btnAtualizarLista_Click(object sender, EventArgs e)
        {
            CarregarDados();
            AtualizarEstatisticas();
        }

        /// <summary>
        /// Sends to the single row whose button cell was clicked. Header clicks (row index -1) and
        /// clicks in other columns do nothing. The 10-digit test belongs only to the mass send, so
        /// here the stripped digits go into the URL as they are.
        /// </summary>
        private void dgvAvisos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == dgvAvisos.Columns["colAcao"].Index)
            {
                // Salvar mensagem padrão antes de enviar
                SalvarMensagemPadrao();

                string clienteNome = dgvAvisos.Rows[e.RowIndex].Cells["colCliente"].Value.ToString();
                string telefone = dgvAvisos.Rows[e.RowIndex].Cells["colTelefone"].Value.ToString();
                string proximoAviso = dgvAvisos.Rows[e.RowIndex].Cells["colProximoAviso"].Value.ToString();

                // Remover caracteres não numéricos do telefone
                string numeroCelular = Regex.Replace(telefone, @"[^\d]", "");

                // Extrair o nome do cliente
                string nomeClienteLimpo = clienteNome.Contains("-") ? clienteNome.Substring(clienteNome.IndexOf("-") + 1).Trim() : clienteNome;

                // Montar mensagem
                string mensagem = MontarMensagemWhatsApp(nomeClienteLimpo, proximoAviso);

                // Codificar a mensagem para URL
                string mensagemCodificada = Uri.EscapeDataString(mensagem);

                // Montar URL do WhatsApp
                string url = $"https://wa.me/55{numeroCelular}?text={mensagemCodificada}";

                // Only the Process.Start call is guarded here, and a failure in it shows an error
                // box.
                try
                {
                    // Abrir o WhatsApp com a mensagem
                    Process.Start(url);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro ao abrir WhatsApp: " + ex.Message, "Erro",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Uses plain, case-sensitive replacement over the current text box contents, so unsaved
        /// edits take effect. Every occurrence of {nome} and {proximoAviso} is replaced, and the
        /// date arrives as the dd/MM/yyyy text from the grid.
        /// </summary>
        private string MontarMensagemWhatsApp(string nomeCliente, string proximoAviso)
        {
            // Pegar o texto da caixa de texto e substituir as variáveis
            return txtMensagemPadrao.Text
                .Replace("{nome}", nomeCliente)
                .Replace("{proximoAviso}", proximoAviso);
        }

        /// <summary>
        /// Hides each row whose lower-cased Cliente cell does not contain the lower-cased search
        /// text, so an empty box shows every row. Because the cell holds "code - name", typing a
        /// client code also matches.
        /// </summary>
        private void txtPesquisar_TextChanged(object sender, EventArgs e)
        {
            string filtro = txtPesquisar.Text.ToLower();

            foreach (DataGridViewRow row in dgvAvisos.Rows)
            {
                string cliente = row.Cells["colCliente"].Value?.ToString().ToLower() ?? "";
                row.Visible = cliente.Contains(filtro);
            }
        }

        /// <summary>
        /// Changing the reference date reruns the query and then the cards, in the same order as on
        /// load.
        /// </summary>
        private void dtpDataReferencia_ValueChanged(object sender, EventArgs e)
        {
            CarregarDados();
            AtualizarEstatisticas();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent Manual

        /// <summary>
        /// Creates, lays out and wires the controls: the form's Load, both top buttons, the date
        /// picker's ValueChanged, the search box's TextChanged and the grid's CellContentClick. The
        /// search box text is set before its handler is attached, so no filtering runs at startup.
        /// The column Name values set here are the keys the methods above use to reach cells.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelCompraProgramada));
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnAtualizarLista = new System.Windows.Forms.Button();
            this.lblSubtitulo = new System.Windows.Forms.Label();
            this.dtpDataReferencia = new System.Windows.Forms.DateTimePicker();
            this.lblDataReferencia = new System.Windows.Forms.Label();
            this.btnEnviarWhatsApp = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.panelCards = new System.Windows.Forms.Panel();
            this.txtPesquisar = new System.Windows.Forms.TextBox();
            this.panelCardTaxa = new System.Windows.Forms.Panel();
            this.lblTaxaConversaoHoje = new System.Windows.Forms.Label();
            this.lblTaxaConversao = new System.Windows.Forms.Label();
            this.lblTaxaConversaoTexto = new System.Windows.Forms.Label();
            this.panelCardPendentes = new System.Windows.Forms.Panel();
            this.lblClientesPendentes = new System.Windows.Forms.Label();
            this.lblPendentesTexto = new System.Windows.Forms.Label();
            this.lblPendentes = new System.Windows.Forms.Label();
            this.panelCardComprasMarcadas = new System.Windows.Forms.Panel();
            this.lblComprasMarcadas = new System.Windows.Forms.Label();
            this.lblClientesComprasMarcadas = new System.Windows.Forms.Label();
            this.lblComprasMarcadasTexto = new System.Windows.Forms.Label();
            this.panelCardTotal = new System.Windows.Forms.Panel();
            this.lblClientesTotal = new System.Windows.Forms.Label();
            this.lblTotalAvisosTexto = new System.Windows.Forms.Label();
            this.lblTotalAvisos = new System.Windows.Forms.Label();
            this.dgvAvisos = new System.Windows.Forms.DataGridView();
            this.colCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTelefone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUltimaCompra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProximoAviso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiasParaAviso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAcao = new System.Windows.Forms.DataGridViewButtonColumn();
            this.txtMensagemPadrao = new System.Windows.Forms.TextBox();
            this.panelTop.SuspendLayout();
            this.panelCards.SuspendLayout();
            this.panelCardTaxa.SuspendLayout();
            this.panelCardPendentes.SuspendLayout();
            this.panelCardComprasMarcadas.SuspendLayout();
            this.panelCardTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvisos)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(240, 244, 248);
            this.panelTop.Controls.Add(this.btnAtualizarLista);
            this.panelTop.Controls.Add(this.lblSubtitulo);
            this.panelTop.Controls.Add(this.dtpDataReferencia);
            this.panelTop.Controls.Add(this.lblDataReferencia);
            this.panelTop.Controls.Add(this.btnEnviarWhatsApp);
            this.panelTop.Controls.Add(this.lblTitulo);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Padding = new System.Windows.Forms.Padding(20, 15, 20, 15);
            this.panelTop.Size = new System.Drawing.Size(1084, 44);
            this.panelTop.TabIndex = 0;
            // 
            // btnAtualizarLista
            // 
            this.btnAtualizarLista.BackColor = System.Drawing.Color.FromArgb(79, 70, 229);
            this.btnAtualizarLista.FlatAppearance.BorderSize = 0;
            this.btnAtualizarLista.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAtualizarLista.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAtualizarLista.ForeColor = System.Drawing.Color.White;
            this.btnAtualizarLista.Location = new System.Drawing.Point(921, 6);
            this.btnAtualizarLista.Name = "btnAtualizarLista";
            this.btnAtualizarLista.Size = new System.Drawing.Size(120, 32);
            this.btnAtualizarLista.TabIndex = 4;
            this.btnAtualizarLista.Text = "🔄 Atualizar lista";
            this.btnAtualizarLista.UseVisualStyleBackColor = false;
            this.btnAtualizarLista.Click += new System.EventHandler(this.btnAtualizarLista_Click);
            // 
            // lblSubtitulo
            // 
            this.lblSubtitulo.AutoSize = true;
            this.lblSubtitulo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblSubtitulo.ForeColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.lblSubtitulo.Location = new System.Drawing.Point(184, 13);
            this.lblSubtitulo.Name = "lblSubtitulo";
            this.lblSubtitulo.Size = new System.Drawing.Size(372, 15);
            this.lblSubtitulo.TabIndex = 2;
            this.lblSubtitulo.Text = "Clientes que devem ser avisados hoje conforme cálculo de recompra.";
            // 
            // dtpDataReferencia
            // 
            this.dtpDataReferencia.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dtpDataReferencia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataReferencia.Location = new System.Drawing.Point(584, 19);
            this.dtpDataReferencia.Name = "dtpDataReferencia";
            this.dtpDataReferencia.Size = new System.Drawing.Size(120, 23);
            this.dtpDataReferencia.TabIndex = 2;
            this.dtpDataReferencia.ValueChanged += new System.EventHandler(this.dtpDataReferencia_ValueChanged);
            // 
            // lblDataReferencia
            // 
            this.lblDataReferencia.AutoSize = true;
            this.lblDataReferencia.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblDataReferencia.Location = new System.Drawing.Point(584, 1);
            this.lblDataReferencia.Name = "lblDataReferencia";
            this.lblDataReferencia.Size = new System.Drawing.Size(108, 15);
            this.lblDataReferencia.TabIndex = 1;
            this.lblDataReferencia.Text = "Data de Referência:";
            // 
            // btnEnviarWhatsApp
            // 
            this.btnEnviarWhatsApp.BackColor = System.Drawing.Color.FromArgb(37, 211, 102);
            this.btnEnviarWhatsApp.FlatAppearance.BorderSize = 0;
            this.btnEnviarWhatsApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnviarWhatsApp.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnEnviarWhatsApp.ForeColor = System.Drawing.Color.White;
            this.btnEnviarWhatsApp.Location = new System.Drawing.Point(710, 6);
            this.btnEnviarWhatsApp.Name = "btnEnviarWhatsApp";
            this.btnEnviarWhatsApp.Size = new System.Drawing.Size(205, 32);
            this.btnEnviarWhatsApp.TabIndex = 3;
            this.btnEnviarWhatsApp.Text = "📱 Enviar mensagem para todos";
            this.btnEnviarWhatsApp.UseVisualStyleBackColor = false;
            this.btnEnviarWhatsApp.Click += new System.EventHandler(this.btnEnviarWhatsApp_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitulo.Location = new System.Drawing.Point(9, 1);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(169, 32);
            this.lblTitulo.TabIndex = 1;
            this.lblTitulo.Text = "Avisos do Dia";
            // 
            // panelCards
            // 
            this.panelCards.Controls.Add(this.txtMensagemPadrao);
            this.panelCards.Controls.Add(this.txtPesquisar);
            this.panelCards.Controls.Add(this.panelCardTaxa);
            this.panelCards.Controls.Add(this.panelCardPendentes);
            this.panelCards.Controls.Add(this.panelCardComprasMarcadas);
            this.panelCards.Controls.Add(this.panelCardTotal);
            this.panelCards.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCards.Location = new System.Drawing.Point(0, 44);
            this.panelCards.Name = "panelCards";
            this.panelCards.Padding = new System.Windows.Forms.Padding(20, 20, 20, 10);
            this.panelCards.Size = new System.Drawing.Size(1084, 79);
            this.panelCards.TabIndex = 1;
            // 
            // txtPesquisar
            // 
            this.txtPesquisar.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtPesquisar.ForeColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.txtPesquisar.Location = new System.Drawing.Point(921, 28);
            this.txtPesquisar.Name = "txtPesquisar";
            this.txtPesquisar.Size = new System.Drawing.Size(155, 25);
            this.txtPesquisar.TabIndex = 0;
            this.txtPesquisar.Text = "🔍 Pesquisar cliente...";
            this.txtPesquisar.TextChanged += new System.EventHandler(this.txtPesquisar_TextChanged);
            // 
            // panelCardTaxa
            // 
            this.panelCardTaxa.BackColor = System.Drawing.Color.FromArgb(248, 243, 255);
            this.panelCardTaxa.Controls.Add(this.lblTaxaConversaoHoje);
            this.panelCardTaxa.Controls.Add(this.lblTaxaConversao);
            this.panelCardTaxa.Controls.Add(this.lblTaxaConversaoTexto);
            this.panelCardTaxa.Location = new System.Drawing.Point(467, 8);
            this.panelCardTaxa.Name = "panelCardTaxa";
            this.panelCardTaxa.Size = new System.Drawing.Size(186, 61);
            this.panelCardTaxa.TabIndex = 3;
            // 
            // lblTaxaConversaoHoje
            // 
            this.lblTaxaConversaoHoje.AutoSize = true;
            this.lblTaxaConversaoHoje.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.lblTaxaConversaoHoje.ForeColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.lblTaxaConversaoHoje.Location = new System.Drawing.Point(125, 2);
            this.lblTaxaConversaoHoje.Name = "lblTaxaConversaoHoje";
            this.lblTaxaConversaoHoje.Size = new System.Drawing.Size(36, 13);
            this.lblTaxaConversaoHoje.TabIndex = 2;
            this.lblTaxaConversaoHoje.Text = "(hoje)";
            // 
            // lblTaxaConversao
            // 
            this.lblTaxaConversao.AutoSize = true;
            this.lblTaxaConversao.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxaConversao.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTaxaConversao.Location = new System.Drawing.Point(26, 17);
            this.lblTaxaConversao.Name = "lblTaxaConversao";
            this.lblTaxaConversao.Size = new System.Drawing.Size(118, 40);
            this.lblTaxaConversao.TabIndex = 1;
            this.lblTaxaConversao.Text = "37,50%";
            // 
            // lblTaxaConversaoTexto
            // 
            this.lblTaxaConversaoTexto.AutoSize = true;
            this.lblTaxaConversaoTexto.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblTaxaConversaoTexto.ForeColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.lblTaxaConversaoTexto.Location = new System.Drawing.Point(20, 2);
            this.lblTaxaConversaoTexto.Name = "lblTaxaConversaoTexto";
            this.lblTaxaConversaoTexto.Size = new System.Drawing.Size(105, 15);
            this.lblTaxaConversaoTexto.TabIndex = 0;
            this.lblTaxaConversaoTexto.Text = "Taxa de Conversão";
            // 
            // panelCardPendentes
            // 
            this.panelCardPendentes.BackColor = System.Drawing.Color.FromArgb(255, 248, 225);
            this.panelCardPendentes.Controls.Add(this.lblClientesPendentes);
            this.panelCardPendentes.Controls.Add(this.lblPendentesTexto);
            this.panelCardPendentes.Controls.Add(this.lblPendentes);
            this.panelCardPendentes.Location = new System.Drawing.Point(315, 8);
            this.panelCardPendentes.Name = "panelCardPendentes";
            this.panelCardPendentes.Size = new System.Drawing.Size(146, 61);
            this.panelCardPendentes.TabIndex = 2;
            // 
            // lblClientesPendentes
            // 
            this.lblClientesPendentes.AutoSize = true;
            this.lblClientesPendentes.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblClientesPendentes.ForeColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.lblClientesPendentes.Location = new System.Drawing.Point(83, 30);
            this.lblClientesPendentes.Name = "lblClientesPendentes";
            this.lblClientesPendentes.Size = new System.Drawing.Size(47, 15);
            this.lblClientesPendentes.TabIndex = 2;
            this.lblClientesPendentes.Text = "clientes";
            // 
            // lblPendentesTexto
            // 
            this.lblPendentesTexto.AutoSize = true;
            this.lblPendentesTexto.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblPendentesTexto.ForeColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.lblPendentesTexto.Location = new System.Drawing.Point(13, 5);
            this.lblPendentesTexto.Name = "lblPendentesTexto";
            this.lblPendentesTexto.Size = new System.Drawing.Size(62, 15);
            this.lblPendentesTexto.TabIndex = 0;
            this.lblPendentesTexto.Text = "Pendentes";
            // 
            // lblPendentes
            // 
            this.lblPendentes.AutoSize = true;
            this.lblPendentes.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Bold);
            this.lblPendentes.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPendentes.Location = new System.Drawing.Point(8, 13);
            this.lblPendentes.Name = "lblPendentes";
            this.lblPendentes.Size = new System.Drawing.Size(56, 45);
            this.lblPendentes.TabIndex = 1;
            this.lblPendentes.Text = "20";
            // 
            // panelCardComprasMarcadas
            // 
            this.panelCardComprasMarcadas.BackColor = System.Drawing.Color.FromArgb(212, 237, 218);
            this.panelCardComprasMarcadas.Controls.Add(this.lblComprasMarcadas);
            this.panelCardComprasMarcadas.Controls.Add(this.lblClientesComprasMarcadas);
            this.panelCardComprasMarcadas.Controls.Add(this.lblComprasMarcadasTexto);
            this.panelCardComprasMarcadas.Location = new System.Drawing.Point(152, 8);
            this.panelCardComprasMarcadas.Name = "panelCardComprasMarcadas";
            this.panelCardComprasMarcadas.Size = new System.Drawing.Size(157, 61);
            this.panelCardComprasMarcadas.TabIndex = 1;
            // 
            // lblComprasMarcadas
            // 
            this.lblComprasMarcadas.AutoSize = true;
            this.lblComprasMarcadas.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Bold);
            this.lblComprasMarcadas.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblComprasMarcadas.Location = new System.Drawing.Point(3, 14);
            this.lblComprasMarcadas.Name = "lblComprasMarcadas";
            this.lblComprasMarcadas.Size = new System.Drawing.Size(56, 45);
            this.lblComprasMarcadas.TabIndex = 1;
            this.lblComprasMarcadas.Text = "12";
            // 
            // lblClientesComprasMarcadas
            // 
            this.lblClientesComprasMarcadas.AutoSize = true;
            this.lblClientesComprasMarcadas.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblClientesComprasMarcadas.ForeColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.lblClientesComprasMarcadas.Location = new System.Drawing.Point(74, 30);
            this.lblClientesComprasMarcadas.Name = "lblClientesComprasMarcadas";
            this.lblClientesComprasMarcadas.Size = new System.Drawing.Size(47, 15);
            this.lblClientesComprasMarcadas.TabIndex = 2;
            this.lblClientesComprasMarcadas.Text = "clientes";
            // 
            // lblComprasMarcadasTexto
            // 
            this.lblComprasMarcadasTexto.AutoSize = true;
            this.lblComprasMarcadasTexto.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblComprasMarcadasTexto.ForeColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.lblComprasMarcadasTexto.Location = new System.Drawing.Point(3, 2);
            this.lblComprasMarcadasTexto.Name = "lblComprasMarcadasTexto";
            this.lblComprasMarcadasTexto.Size = new System.Drawing.Size(137, 15);
            this.lblComprasMarcadasTexto.TabIndex = 0;
            this.lblComprasMarcadasTexto.Text = "Compras Marcadas Hoje";
            // 
            // panelCardTotal
            // 
            this.panelCardTotal.BackColor = System.Drawing.Color.FromArgb(232, 244, 253);
            this.panelCardTotal.Controls.Add(this.lblClientesTotal);
            this.panelCardTotal.Controls.Add(this.lblTotalAvisosTexto);
            this.panelCardTotal.Controls.Add(this.lblTotalAvisos);
            this.panelCardTotal.Location = new System.Drawing.Point(9, 8);
            this.panelCardTotal.Name = "panelCardTotal";
            this.panelCardTotal.Size = new System.Drawing.Size(137, 61);
            this.panelCardTotal.TabIndex = 0;
            // 
            // lblClientesTotal
            // 
            this.lblClientesTotal.AutoSize = true;
            this.lblClientesTotal.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblClientesTotal.ForeColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.lblClientesTotal.Location = new System.Drawing.Point(75, 30);
            this.lblClientesTotal.Name = "lblClientesTotal";
            this.lblClientesTotal.Size = new System.Drawing.Size(47, 15);
            this.lblClientesTotal.TabIndex = 2;
            this.lblClientesTotal.Text = "clientes";
            // 
            // lblTotalAvisosTexto
            // 
            this.lblTotalAvisosTexto.AutoSize = true;
            this.lblTotalAvisosTexto.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblTotalAvisosTexto.ForeColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.lblTotalAvisosTexto.Location = new System.Drawing.Point(4, 5);
            this.lblTotalAvisosTexto.Name = "lblTotalAvisosTexto";
            this.lblTotalAvisosTexto.Size = new System.Drawing.Size(86, 15);
            this.lblTotalAvisosTexto.TabIndex = 0;
            this.lblTotalAvisosTexto.Text = "Total de Avisos";
            // 
            // lblTotalAvisos
            // 
            this.lblTotalAvisos.AutoSize = true;
            this.lblTotalAvisos.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Bold);
            this.lblTotalAvisos.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTotalAvisos.Location = new System.Drawing.Point(3, 14);
            this.lblTotalAvisos.Name = "lblTotalAvisos";
            this.lblTotalAvisos.Size = new System.Drawing.Size(56, 45);
            this.lblTotalAvisos.TabIndex = 1;
            this.lblTotalAvisos.Text = "32";
            // 
            // dgvAvisos
            // 
            this.dgvAvisos.AllowUserToAddRows = false;
            this.dgvAvisos.AllowUserToDeleteRows = false;
            this.dgvAvisos.BackgroundColor = System.Drawing.Color.White;
            this.dgvAvisos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(73, 80, 87);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAvisos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAvisos.ColumnHeadersHeight = 35;
            this.dgvAvisos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAvisos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCliente,
            this.colTelefone,
            this.colUltimaCompra,
            this.colProximoAviso,
            this.colDiasParaAviso,
            this.colAcao});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(73, 80, 87);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(232, 244, 253);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(13, 110, 253);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAvisos.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAvisos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAvisos.EnableHeadersVisualStyles = false;
            this.dgvAvisos.GridColor = System.Drawing.Color.FromArgb(222, 226, 230);
            this.dgvAvisos.Location = new System.Drawing.Point(0, 123);
            this.dgvAvisos.Name = "dgvAvisos";
            this.dgvAvisos.ReadOnly = true;
            this.dgvAvisos.RowHeadersVisible = false;
            this.dgvAvisos.RowTemplate.Height = 35;
            this.dgvAvisos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAvisos.Size = new System.Drawing.Size(1084, 415);
            this.dgvAvisos.TabIndex = 3;
            this.dgvAvisos.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAvisos_CellContentClick);
            // 
            // colCliente
            // 
            this.colCliente.HeaderText = "Cliente  ↓";
            this.colCliente.Name = "colCliente";
            this.colCliente.ReadOnly = true;
            this.colCliente.Width = 250;
            // 
            // colTelefone
            // 
            this.colTelefone.HeaderText = "📱 Telefone";
            this.colTelefone.Name = "colTelefone";
            this.colTelefone.ReadOnly = true;
            this.colTelefone.Width = 180;
            // 
            // colUltimaCompra
            // 
            this.colUltimaCompra.HeaderText = "Última Compra";
            this.colUltimaCompra.Name = "colUltimaCompra";
            this.colUltimaCompra.ReadOnly = true;
            this.colUltimaCompra.Width = 150;
            // 
            // colProximoAviso
            // 
            this.colProximoAviso.HeaderText = "Próximo Aviso";
            this.colProximoAviso.Name = "colProximoAviso";
            this.colProximoAviso.ReadOnly = true;
            this.colProximoAviso.Width = 150;
            // 
            // colDiasParaAviso
            // 
            this.colDiasParaAviso.HeaderText = "Dias para o aviso";
            this.colDiasParaAviso.Name = "colDiasParaAviso";
            this.colDiasParaAviso.ReadOnly = true;
            this.colDiasParaAviso.Width = 150;
            // 
            // colAcao
            // 
            this.colAcao.HeaderText = "WhatsApp";
            this.colAcao.Name = "colAcao";
            this.colAcao.ReadOnly = true;
            this.colAcao.Text = "💬 Enviar WhatsApp";
            this.colAcao.UseColumnTextForButtonValue = true;
            this.colAcao.Width = 200;
            // 
            // txtMensagemPadrao
            // 
            this.txtMensagemPadrao.Location = new System.Drawing.Point(659, 6);
            this.txtMensagemPadrao.Multiline = true;
            this.txtMensagemPadrao.Name = "txtMensagemPadrao";
            this.txtMensagemPadrao.Size = new System.Drawing.Size(256, 63);
            this.txtMensagemPadrao.TabIndex = 4;
            // 
            // RelCompraProgramada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1084, 538);
            this.Controls.Add(this.dgvAvisos);
            this.Controls.Add(this.panelCards);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "RelCompraProgramada";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Compra Programada - Avisos do Dia";
            this.Load += new System.EventHandler(this.RelCompraProgramada_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelCards.ResumeLayout(false);
            this.panelCards.PerformLayout();
            this.panelCardTaxa.ResumeLayout(false);
            this.panelCardTaxa.PerformLayout();
            this.panelCardPendentes.ResumeLayout(false);
            this.panelCardPendentes.PerformLayout();
            this.panelCardComprasMarcadas.ResumeLayout(false);
            this.panelCardComprasMarcadas.PerformLayout();
            this.panelCardTotal.ResumeLayout(false);
            this.panelCardTotal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvisos)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
