/*
 * Records manual bank operations and transfers between accounts, then refreshes the stored
 * balances of the accounts involved. Load fills the operation and account combos, and Gravar
 * validates the form before inserting one movement through MovimentacaoBancaria, or two for a
 * transfer. If the destination credit fails, the origin debit is reversed. After a successful
 * save, atualizaSaldos rewrites the three balance columns of each touched account through the
 * shared comando, and the form is reset.
 */
using Principal.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Lançamento manual de operações bancárias (depósitos, tarifas, aplicações, transferências):
    /// grava o crédito ou o débito na conta pela classe MovimentacaoBancaria, com a operação
    /// escolhida em OperacaoBancaria. Com conta de destino é uma transferência: débito na conta de
    /// origem e crédito na de destino. Os saldos gravados nas contas são atualizados.
    /// </summary>
    public partial class OutrasOperacoesBancarias : Form
    {
        private Conexao conn = new Conexao();

        /// <summary>
        /// Shared by every atualizaSaldos call, so its parameter list must be cleared before each
        /// reuse.
        /// </summary>
        private SqlCommand comando = new SqlCommand();

        private MovimentacaoBancaria movimentacao = new MovimentacaoBancaria();

        /// <summary>
        /// Used to parse the typed amount and date and to show amounts in the grid, so "1.234,56"
        /// reads as 1234.56.
        /// </summary>
        private CultureInfo ptBR = new CultureInfo("pt-BR");

        public OutrasOperacoesBancarias()
        {
            InitializeComponent();
        }

        private void OutrasOperacoesBancarias_Load(object sender, EventArgs e)
        {
            // Binds comando once to the object returned by conectar and closes it at once;
            // atualizaSaldos calls conectar again before running comando without rebinding it.
            comando.Connection = conn.conectar();
            conn.desconectar();

            try
            {
                // The shown text joins code and description, so code 3 appears as "3 - " followed
                // by its description, while SelectedValue stays the numeric code.
                DataTable operacoes = SelecaoRegistro.Consultar("SELECT Codigo, CONVERT(VARCHAR(12), Codigo) + ' - ' + Descricao AS Descricao FROM OperacaoBancaria ORDER BY Codigo");
                cmbOperacao.DisplayMember = "Descricao";
                cmbOperacao.ValueMember = "Codigo";
                cmbOperacao.DataSource = operacoes;

                // Only accounts whose Inativo is null or 'N' are offered, for both origin and
                // destination.
                DataTable contas = SelecaoRegistro.Consultar("SELECT Codigo, Descricao FROM ContaBancaria WHERE ISNULL(Inativo, 'N') = 'N' ORDER BY Descricao");
                cmbConta.DisplayMember = "Descricao";
                cmbConta.ValueMember = "Codigo";
                cmbConta.DataSource = contas;

                // A conta de destino tem uma primeira linha vazia: sem destino não é transferência.
                DataTable destinos = contas.Copy();
                // The row is added to a copy, so cmbConta keeps no blank entry; Codigo 0 is the
                // value btnGravar reads as "no transfer".
                DataRow vazia = destinos.NewRow();
                vazia["Codigo"] = 0;
                vazia["Descricao"] = "";
                destinos.Rows.InsertAt(vazia, 0);
                cmbContaDestino.DisplayMember = "Descricao";
                cmbContaDestino.ValueMember = "Codigo";
                cmbContaDestino.DataSource = destinos;
            }
            catch (Exception erro)
            {
                // On failure the combos stay unbound, so SelectedValue is null and btnGravar stops
                // at its first checks.
                MessageBox.Show("Falha ao buscar as operações e contas. Erro: " + erro.Message);
            }

            limpatela();
        }

        private void OutrasOperacoesBancarias_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

            // Enter moves focus to the next control, and Shift+Enter moves it back;
            // SuppressKeyPress keeps the key from reaching the focused control.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (cmbOperacao.SelectedValue == null)
            {
                MessageBox.Show("Operação Não Pode Ficar em Branco!", "Operação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbOperacao.Focus();
                return;
            }

            if (cmbConta.SelectedValue == null)
            {
                MessageBox.Show("Conta Não Pode Ficar em Branco!", "Operação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbConta.Focus();
                return;
            }

            // Rejects text that does not parse in pt-BR and any value of zero or less, including
            // the "0,00" default that limpatela sets.
            if (!decimal.TryParse(txbValor.Text, NumberStyles.Number, ptBR, out decimal valor) || valor <= 0)
            {
                MessageBox.Show("Valor deve ser maior que zero!", "Operação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValor.Focus();
                return;
            }

            if (!DateTime.TryParse(dateMovimento.Text, ptBR, DateTimeStyles.None, out DateTime data))
            {
                MessageBox.Show("Data inválida!", "Operação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dateMovimento.Focus();
                return;
            }

            if (txbHistorico.Text.Trim() == "")
            {
                MessageBox.Show("Histórico Não Pode Ficar em Branco!", "Operação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbHistorico.Focus();
                return;
            }

            int conta = Convert.ToInt32(cmbConta.SelectedValue);
            // A null value and the blank row (0) both mean no transfer.
            int destino = cmbContaDestino.SelectedValue == null ? 0 : Convert.ToInt32(cmbContaDestino.SelectedValue);
            bool transferencia = destino != 0;

            // A transfer to the same account would debit and credit one account with the same
            // value, so it is refused.
            if (transferencia && destino == conta)
            {
                MessageBox.Show("A conta de destino deve ser diferente da conta de origem!", "Operação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbContaDestino.Focus();
                return;
            }

            string operacao = cmbOperacao.SelectedValue.ToString();
            // Database values use fixed formats: the date becomes yyyy-MM-dd, and 1234.5 becomes
            // "1234.50" with a dot through InvariantCulture.
            string dataMovimento = data.ToString("yyyy-MM-dd");
            string compensado = chkCompensado.Checked ? "S" : "N";
            string valorMovimento = valor.ToString("0.00", CultureInfo.InvariantCulture);
            string historico = txbHistorico.Text.Trim();

            // Na transferência a origem sempre sai (débito) e o destino sempre entra (crédito).
            string creditoDebito = transferencia || radioDebito.Checked ? "D" : "C";

            // Returns the code of the new movement; 0 is treated as a failed insert and nothing
            // else is done.
            int codigo = movimentacao.insereMovimentacaoBancaria(conta.ToString(), historico, "-1", operacao, creditoDebito, dataMovimento, dataMovimento,
                compensado, "N", dataMovimento, valorMovimento, "", "", "N", "", "1", "");

            if (codigo == 0)
            {
                MessageBox.Show("Não foi possível gravar a movimentação!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // New rows go to the top, so the latest movement shows first; a transfer ends with the
            // credit row above the debit row.
            dgvUltimos.Rows.Insert(0, codigo.ToString(), cmbConta.Text, creditoDebito, valor.ToString("N2", ptBR), historico);

            if (transferencia)
            {
                // The origin account name is appended to the destination history, so that entry
                // shows which account sent the money.
                string historicoDestino = historico + " (TRANSF. DE " + cmbConta.Text + ")";
                int codigoDestino = movimentacao.insereMovimentacaoBancaria(destino.ToString(), historicoDestino, "-1", operacao, "C", dataMovimento, dataMovimento,
                    compensado, "N", dataMovimento, valorMovimento, "", "", "N", "", "1", "");

                if (codigoDestino == 0)
                {
                    // Sem o crédito no destino, o débito da origem é desfeito.
                    movimentacao.estornaMovimentacaoBancaria(codigo);
                    MessageBox.Show("Não foi possível gravar o crédito na conta de destino, a transferência foi estornada!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                dgvUltimos.Rows.Insert(0, codigoDestino.ToString(), cmbContaDestino.Text, "C", valor.ToString("N2", ptBR), historicoDestino);
                // The destination balance is refreshed only once its credit exists; the origin is
                // refreshed afterwards for both kinds of operation.
                atualizaSaldos(destino);
            }

            atualizaSaldos(conta);

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            // The log text starts with "TRANSFERENCIA PARA" plus the destination name, or with C
            // or D, followed by the invariant amount and the history, for example "D VALOR: 150.00
            // ...".
            log.insereLog(cmbConta.Text, "MOVIMENTACAOBANCARIA", "INSERT", (transferencia ? "TRANSFERENCIA PARA " + cmbContaDestino.Text + " " : creditoDebito + " ") + "VALOR: " + valorMovimento + " " + historico);

            MessageBox.Show("Operação Gravada com Sucesso!", "Operação", MessageBoxButtons.OK, MessageBoxIcon.Information);

            limpatela();
        }

        /// <summary>
        /// Recalcula pela classe MovimentacaoBancaria e grava na conta os saldos que o painel lê.
        /// </summary>
        void atualizaSaldos(int conta)
        {
            // All three balances are computed before the connection is touched, and the UPDATE
            // then writes them together.
            decimal conciliado = movimentacao.SaldoConciliado(conta, "");
            decimal naoConciliado = movimentacao.SaldoNaoConciliado(conta);
            decimal compensar = movimentacao.saldoCompensar(conta);

            try
            {
                // Closing first makes the following conectar start from a closed state; the
                // finally block closes again even if the UPDATE throws, and with no catch the
                // exception reaches btnGravar.
                conn.desconectar();
                conn.conectar();
                // Without Clear, a second call would add a second @Codigo and the other parameters
                // again, giving duplicate parameter names.
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@SaldoConciliado", conciliado);
                comando.Parameters.AddWithValue("@SaldoNaoConciliado", naoConciliado);
                comando.Parameters.AddWithValue("@SaldoCompensar", compensar);
                comando.Parameters.AddWithValue("@Codigo", conta);
                comando.CommandText = "UPDATE ContaBancaria SET SaldoConciliado = @SaldoConciliado, SaldoNaoConciliado = @SaldoNaoConciliado, SaldoCompensar = @SaldoCompensar WHERE Codigo = @Codigo";
                comando.ExecuteNonQuery();
            }
            finally
            {
                conn.desconectar();
            }
        }

        void limpatela()
        {
            txbValor.Text = "0,00";
            txbHistorico.Text = "";
            dateMovimento.Text = DateTime.Now.ToString("dd/MM/yyyy");
            chkCompensado.Checked = true;
            radioCredito.Checked = true;
            // If loading failed the combo has no items, and setting SelectedIndex to 0 would
            // throw, so the reset is skipped.
            if (cmbContaDestino.Items.Count > 0)
                cmbContaDestino.SelectedIndex = 0;
            cmbOperacao.Focus();
        }
    }
}
