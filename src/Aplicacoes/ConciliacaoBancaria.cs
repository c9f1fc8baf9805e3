/*
 * Loads the active bank accounts into the combo, then fills one shared transaction list from
 * either source and redraws the grid from it. Both sources need an account chosen first, and each
 * one replaces the whole list. listaTransacoes rebuilds the grid with one row per transaction, in
 * list order, and on every call reads which history IDs the account's bank movements already
 * carry. Launching a payable finds its transaction by the index of the current grid row, so the
 * grid rows and the list must keep the same order and count.
 */
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Conciliação bancária de uma conta: lê o extrato de um arquivo OFX (ImportacaoOFX) ou os
    /// pagamentos de um período do Mercado Pago (ConciliacaoMercadoPagoAPI, com o token do cadastro
    /// PIX Mercado Pago da conta) e lista as transações; um débito ainda não lançado abre a conta a
    /// pagar por importação (ContaPagarImportacaoArquivo) com a data, o valor, a conta e o FITID da
    /// transação. Transações cujo FITID já está na movimentação da conta aparecem conciliadas.
    /// </summary>
    public partial class ConciliacaoBancaria : Form
    {
        /// <summary>
        /// Replaced as a whole by each import; element i backs grid row i.
        /// </summary>
        private List<ImportacaoOFX.TransacaoOFX> transacoes = new List<ImportacaoOFX.TransacaoOFX>();

        public ConciliacaoBancaria()
        {
            InitializeComponent();
        }

        private void ConciliacaoBancaria_Load(object sender, EventArgs e)
        {
            DateTime hoje = DateTime.Today;
            // The default period runs from day 1 of the current month to today. It is written as
            // dd/MM/yyyy and read back later with DateTime.Parse.
            dateInicio.Text = new DateTime(hoje.Year, hoje.Month, 1).ToString("dd/MM/yyyy");
            dateFim.Text = hoje.ToString("dd/MM/yyyy");

            try
            {
                // A null Inativo counts as active. DisplayMember and ValueMember are set before
                // DataSource so that SelectedValue yields Codigo. If the query fails, the combo
                // stays empty and contaEscolhida blocks both imports.
                DataTable contas = SelecaoRegistro.Consultar("SELECT Codigo, Descricao FROM ContaBancaria WHERE ISNULL(Inativo, 'N') = 'N' ORDER BY Descricao");
                cmbConta.DisplayMember = "Descricao";
                cmbConta.ValueMember = "Codigo";
                cmbConta.DataSource = contas;
            }
            catch (Exception erro)
            {
                MessageBox.Show("Falha ao buscar as contas bancárias. Erro: " + erro.Message);
            }
        }

        private void ConciliacaoBancaria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void btnImportarOFX_Click(object sender, EventArgs e)
        {
            if (!contaEscolhida())
                return;

            OpenFileDialog abrir = new OpenFileDialog();
            abrir.Filter = "Arquivo OFX (*.ofx)|*.ofx|Todos os arquivos (*.*)|*.*";
            if (abrir.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                ImportacaoOFX ofx = new ImportacaoOFX();
                // Reader progress messages go to lblStatus until listaTransacoes overwrites it
                // with the count.
                ofx.ProgressoLeitura += (s, mensagem) => lblStatus.Text = mensagem;
                // The summary is read before the transactions. If either call throws, transacoes
                // is not reassigned and the grid keeps its previous rows.
                Dictionary<string, object> resumo = ofx.ObterResumoOFX(abrir.FileName);
                transacoes = ofx.LerArquivoOFX(abrir.FileName);

                // Bank, branch and account fall back to empty when missing. SaldoInicial is cast
                // directly, and DataSaldo is appended only when present.
                lblResumo.Text = "Banco: " + (resumo.ContainsKey("CodigoBanco") ? resumo["CodigoBanco"] : "") +
                    "  Agência: " + (resumo.ContainsKey("Agencia") ? resumo["Agencia"] : "") +
                    "  Conta: " + (resumo.ContainsKey("NumeroConta") ? resumo["NumeroConta"] : "") +
                    "  Saldo: " + ((decimal)resumo["SaldoInicial"]).ToString("N2") +
                    (resumo.ContainsKey("DataSaldo") ? " em " + ((DateTime)resumo["DataSaldo"]).ToShortDateString() : "");
                listaTransacoes();
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnMercadoPago_Click(object sender, EventArgs e)
        {
            if (!contaEscolhida())
                return;

            try
            {
                DataTable pix = SelecaoRegistro.Consultar("SELECT TokenMercadoPago FROM Cliente WHERE TipoCliente = 'PIX' AND TipoPIX = 'MercadoPago' AND CodConta = @CodConta",
                    "@CodConta", cmbConta.SelectedValue);
                // The token comes from the PIX client row of type MercadoPago tied to this
                // account. With no such row, an empty token is passed on.
                string token = pix.Rows.Count > 0 ? pix.Rows[0]["TokenMercadoPago"].ToString() : "";

                ConciliacaoMercadoPagoAPI mercadoPago = new ConciliacaoMercadoPagoAPI();
                mercadoPago.ProgressoLeitura += (s, mensagem) => lblStatus.Text = mensagem;
                // The date boxes are parsed with the current culture. Text that doesn't parse
                // throws before the call, so the list stays unchanged and the error message below
                // is shown.
                transacoes = mercadoPago.LerExtratoPagamentos(token, DateTime.Parse(dateInicio.Text), DateTime.Parse(dateFim.Text), chkValorLiquido.Checked);
                lblResumo.Text = "Mercado Pago de " + dateInicio.Text + " até " + dateFim.Text;
                listaTransacoes();
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void listaTransacoes()
        {
            dgvTransacoes.Rows.Clear();
            HashSet<string> lancadas = new HashSet<string>();
            // The set of registered IDs is read again on every redraw, so the status reflects the
            // movements as they stand at that moment. Only non-empty HistoricoID values are
            // loaded.
            foreach (DataRow linha in SelecaoRegistro.Consultar("SELECT HistoricoID FROM MovimentacaoBancaria WHERE CodConta = @CodConta AND ISNULL(HistoricoID, '') <> ''",
                "@CodConta", cmbConta.SelectedValue).Rows)
                lancadas.Add(linha["HistoricoID"].ToString());
            foreach (ImportacaoOFX.TransacaoOFX transacao in transacoes)
            {
                // Because empty IDs were filtered out, a transaction with a null or empty
                // Historico never matches and always shows PENDENTE.
                bool conciliada = lancadas.Contains(transacao.Historico ?? "");
                dgvTransacoes.Rows.Add(transacao.Data.ToShortDateString(), transacao.Descricao, transacao.Documento, transacao.TipoTransacao,
                    transacao.Valor.ToString("N2"), conciliada ? "CONCILIADA" : "PENDENTE");
            }
            lblStatus.Text = transacoes.Count.ToString() + " transação(ões)";
        }

        private void btnLancarPagar_Click(object sender, EventArgs e)
        {
            if (dgvTransacoes.CurrentRow == null)
                return;

            // Relies on grid row i showing transacoes[i], as listaTransacoes adds them.
            ImportacaoOFX.TransacaoOFX transacao = transacoes[dgvTransacoes.CurrentRow.Index];
            // Only the exact type string "DEBIT" passes; credits and any other type are refused.
            if (transacao.TipoTransacao != "DEBIT")
            {
                MessageBox.Show("Somente débitos geram conta a pagar!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Checks the grid cell rather than the database, so a row marked after a launch in
            // this session is also refused.
            if (dgvTransacoes.CurrentRow.Cells["colSituacao"].Value.ToString() == "CONCILIADA")
            {
                MessageBox.Show("Transação já conciliada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The amount is sent unsigned with a period as decimal separator, e.g. -150.75 becomes
            // "150.75". The account code, description and the transaction's Historico are passed
            // along with it.
            ContaPagarImportacaoArquivo pagar = new ContaPagarImportacaoArquivo(transacao.Data.ToShortDateString(),
                Math.Abs(transacao.Valor).ToString(CultureInfo.InvariantCulture), cmbConta.SelectedValue.ToString(), transacao.Descricao, transacao.Historico);
            pagar.ShowDialog();
            // The row is marked only after the modal dialog reports a launch, and the movements
            // are not reread.
            if (pagar.lancouContaPagar)
                dgvTransacoes.CurrentRow.Cells["colSituacao"].Value = "CONCILIADA";
        }

        private void dgvTransacoes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click has RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
                btnLancarPagar_Click(sender, e);
        }

        private bool contaEscolhida()
        {
            // SelectedValue is null when no accounts were loaded or none is selected.
            if (cmbConta.SelectedValue == null)
            {
                MessageBox.Show("Escolha a conta bancária!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbConta.Focus();
                return false;
            }
            return true;
        }
    }
}
