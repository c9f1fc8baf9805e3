// Written from its caller (frmPrincipal.Telas.cs, "Buscar Caixa", behind the ABRIR_CAIXA permission):
// the cash-register search, missing from the first commit. It lists the company's registers
// (CaixaC) by opening date and terminal, reprints a register's report on the receipt printer and
// reopens a closed register when its terminal has none open.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ACBrLib.PosPrinter;
using Principal.Classes;

namespace Principal
{
    public partial class BuscaCaixa : Form
    {
        /// <summary>
        /// A single connection helper and a single command are shared by the search and the reopen.
        /// Each step resets the command's Connection, Parameters and CommandText before using it,
        /// so no query depends on what an earlier one left behind.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        /// <summary>
        /// This is the receipt printer passed in by the caller. It may be null, and then reprinting
        /// only shows a message.
        /// </summary>
        private readonly ACBrPosPrinter posPrinter;

        public BuscaCaixa(ACBrPosPrinter posPrinter)
        {
            InitializeComponent();
            this.posPrinter = posPrinter;
        }

        private void BuscaCaixa_Load(object sender, EventArgs e)
        {
            // The form opens on the last seven days through today, so on the 15th the range starts
            // on the 8th. It then searches at once to fill the grid on first show.
            dtpInicial.Value = DateTime.Today.AddDays(-7);
            dtpFinal.Value = DateTime.Today;
            buscaCaixas();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscaCaixas();
        }

        /// <summary>
        /// Reloads the grid from CaixaC for the current company, the date range and an optional
        /// terminal. On any error the grid keeps its previous rows and the error text is shown.
        /// </summary>
        private void buscaCaixas()
        {
            try
            {
                // Disconnecting first, as every database step in this form does, means the
                // connection is opened anew for this query.
                conn.desconectar();
                comando.Connection = conn.conectar();
                comando.Parameters.Clear();
                // Style 103 formats the date as dd/mm/yyyy and style 108 formats the time as
                // hh:mi:ss. Fechamento is an empty string while there is no closing time. Status
                // 'A' maps to ABERTO and any other status to FECHADO, and the reopen check reads
                // that text back. The terminal clause is appended only when the box has text.
                comando.CommandText = "SELECT Codigo, Terminal, convert(varchar, DataHoraAbertura, 103) + ' ' + convert(varchar, DataHoraAbertura, 108) AS Abertura, " +
                    "isnull(convert(varchar, DataHoraFechamento, 103) + ' ' + convert(varchar, DataHoraFechamento, 108), '') AS Fechamento, " +
                    "CASE WHEN Status = 'A' THEN 'ABERTO' ELSE 'FECHADO' END AS Situacao " +
                    "FROM CaixaC WHERE CodEmp = @codemp AND CAST(data AS DATE) >= @inicial AND CAST(data AS DATE) <= @final" +
                    (txbTerminal.Text.Trim() != "" ? " AND Terminal = @terminal" : "") + " ORDER BY Codigo DESC";
                comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa);
                // Passing only the date part makes both ends of the range whole days, so a final
                // date picked at 18:00 still covers that entire day.
                comando.Parameters.AddWithValue("@inicial", dtpInicial.Value.Date);
                comando.Parameters.AddWithValue("@final", dtpFinal.Value.Date);
                // This uses the same test as the query text. The clause and the parameter must
                // stay in step, because the clause without its parameter makes the query fail.
                if (txbTerminal.Text.Trim() != "")
                    comando.Parameters.AddWithValue("@terminal", txbTerminal.Text.Trim());
                DataTable tabela = new DataTable();
                // The table is loaded completely and the reader is disposed before disconnecting,
                // so the grid's data does not depend on an open reader.
                using (SqlDataReader dr = comando.ExecuteReader())
                {
                    tabela.Load(dr);
                }
                comando.Parameters.Clear();
                conn.desconectar();
                dgvCaixas.DataSource = tabela;
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Erro ao buscar os caixas: " + ex.Message, "Caixa", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the grid's current row, or null after asking the user to pick a register. Both
        /// callers simply return on null.
        /// </summary>
        private DataGridViewRow linhaSelecionada()
        {
            if (dgvCaixas.CurrentRow == null)
            {
                MessageBox.Show("Selecione um caixa!", "Caixa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            return dgvCaixas.CurrentRow;
        }

        private void btnReimprimir_Click(object sender, EventArgs e)
        {
            DataGridViewRow linha = linhaSelecionada();
            if (linha == null)
                return;

            // With no printer configured nothing is sent, and the message names the parameter that
            // supplies the printer.
            if (posPrinter == null)
            {
                MessageBox.Show("Impressora do caixa não configurada (parâmetro UTILIZA_IMPRESSAO_CENTRALIZADOR)!", "Caixa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ImpressaoACBR impressao = new ImpressaoACBR();
            // Passes the register code and terminal as text, plus the company code. ImpressaoACBR
            // formats and prints the report.
            impressao.impressaoCaixaCego(linha.Cells["Codigo"].Value.ToString(), posPrinter, linha.Cells["Terminal"].Value.ToString(), parametros.CodEmpresa);
        }

        private void btnReabrir_Click(object sender, EventArgs e)
        {
            DataGridViewRow linha = linhaSelecionada();
            if (linha == null)
                return;

            // The decision uses the Situacao text produced by the search, so a row listed as
            // ABERTO is refused without touching the database.
            if (linha.Cells["Situacao"].Value.ToString() == "ABERTO")
            {
                MessageBox.Show("O caixa já está aberto!", "Caixa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                conn.desconectar();
                comando.Connection = conn.conectar();
                comando.Parameters.Clear();
                // Reopening is refused while any register of the same terminal and company has
                // Status 'A'. This keeps each terminal at one open register through this form.
                comando.CommandText = "SELECT count(Codigo) FROM CaixaC WHERE Terminal = @terminal AND Status = 'A' AND CodEmp = @codemp";
                comando.Parameters.AddWithValue("@terminal", linha.Cells["Terminal"].Value);
                comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa);
                // On this early exit and on the declined confirmation below, the connection is
                // closed before returning.
                if (Convert.ToInt32(comando.ExecuteScalar()) > 0)
                {
                    conn.desconectar();
                    MessageBox.Show("Já existe um caixa aberto para esse terminal!", "Caixa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The user is asked to confirm only after the open-register check passes.
                if (MessageBox.Show("Deseja reabrir o caixa " + linha.Cells["Codigo"].Value + "?", "Caixa", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    conn.desconectar();
                    return;
                }

                comando.Parameters.Clear();
                // Sets Status back to 'A' and clears the closing time, so a new search shows the
                // register as ABERTO with an empty Fechamento.
                comando.CommandText = "UPDATE CaixaC SET Status = 'A', DataHoraFechamento = NULL WHERE Codigo = @codigo";
                comando.Parameters.AddWithValue("@codigo", linha.Cells["Codigo"].Value);
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();

                Variaveis.InsereLog log = new Variaveis.InsereLog();
                // The log entry is written only after the update has run, recording the register
                // code, table, operation and a fixed description.
                log.insereLog(linha.Cells["Codigo"].Value.ToString(), "CaixaC", "UPDATE", "REABERTURA DO CAIXA");
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Erro ao reabrir o caixa: " + ex.Message, "Caixa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here skips the refresh, so after a failure the grid still shows the
                // old state.
                return;
            }

            // Refreshes the grid so the reopened register now appears as ABERTO.
            buscaCaixas();
        }

        private void BuscaCaixa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
