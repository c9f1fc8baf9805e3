using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Movimentação bancária de uma conta: lista os movimentos do período (MovimentacaoBancaria),
    /// mostra os saldos conciliado, não conciliado e a compensar calculados pela classe
    /// MovimentacaoBancaria, compensa ou descompensa os movimentos escolhidos e os estorna pela
    /// mesma classe (respeitando o prazo de DIAS_BLOQUEIA_ALTERACAO_MOVIMENTACAO_BANCARIA). Os
    /// saldos gravados na conta (lidos pelo painel financeiro) são atualizados a cada alteração.
    /// </summary>
    public partial class SaldoBancario : Form
    {
        private Conexao conn = new Conexao();

        private SqlCommand comando = new SqlCommand();

        private MovimentacaoBancaria movimentacao = new MovimentacaoBancaria();

        /// <summary>
        /// Dates are parsed as dd/MM/yyyy and amounts use N2 with this culture, so 1234.5 shows as
        /// "1.234,50".
        /// </summary>
        private CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// These hold the last search's sums so the printed footer matches the grid without
        /// querying again.
        /// </summary>
        private decimal totalCreditos = 0;
        private decimal totalDebitos = 0;

        public SaldoBancario()
        {
            InitializeComponent();
        }

        private void SaldoBancario_Load(object sender, EventArgs e)
        {
            // comando is bound to this connection once. Later uses call conectar before each
            // ExecuteNonQuery.
            comando.Connection = conn.conectar();
            conn.desconectar();

            DateTime hoje = DateTime.Today;
            // The period starts on day 1 of the current month and ends today.
            dateInicio.Text = new DateTime(hoje.Year, hoje.Month, 1).ToString("dd/MM/yyyy");
            dateFim.Text = hoje.ToString("dd/MM/yyyy");
            dateCompensacao.Text = hoje.ToString("dd/MM/yyyy");
            cmbSituacao.SelectedIndex = 0;

            try
            {
                // A NULL Inativo counts as active.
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

        private void SaldoBancario_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

            // Enter moves focus like Tab, and Shift+Enter moves back. Inside the grid the key is
            // left alone.
            if (e.KeyCode == Keys.Return && !dgvMovimentos.Focused)
            {
                // Suppressing the key stops the default Enter action on the control being left.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            buscaMovimentos(true);
        }

        int contaSelecionada()
        {
            // Zero means no account is chosen, and buscaMovimentos refuses to search in that case.
            return cmbConta.SelectedValue == null ? 0 : Convert.ToInt32(cmbConta.SelectedValue);
        }

        /// <summary>
        /// avisaVazio: mostra o aviso quando o período não tem movimentos (não depois de uma
        /// compensação ou estorno).
        /// </summary>
        void buscaMovimentos(bool avisaVazio)
        {
            int conta = contaSelecionada();
            if (conta == 0)
            {
                MessageBox.Show("Escolha a conta bancária!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (!DateTime.TryParse(dateInicio.Text, ptBR, DateTimeStyles.None, out DateTime dataInicial) ||
                !DateTime.TryParse(dateFim.Text, ptBR, DateTimeStyles.None, out DateTime dataFinal))
            {
                MessageBox.Show("Data inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Equal dates are allowed and give a single-day search.
            if (DateTime.Compare(dataInicial, dataFinal) > 0)
            {
                MessageBox.Show("Data1 maior que a data2!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The grid and totals are reset before the query. If the query fails, they stay empty.
            dgvMovimentos.Rows.Clear();
            totalCreditos = 0;
            totalDebitos = 0;

            string sql = "SELECT Codigo, DataMovimento, DataVencimento, Historico, DescricaoOperacao, TipoCreditoDebito, ISNULL(ValorMovimento, 0) ValorMovimento, " +
                "ISNULL(Compensado, 'N') Compensado, DataCompensacao, ISNULL(Estornado, 'N') Estornado FROM MovimentacaoBancaria " +
                "WHERE CodConta = @CodConta AND DataMovimento >= @DataInicial AND DataMovimento < @DataFinalMaisUm";

            // The filters are fixed SQL text chosen by the checkbox and combo index. Only the
            // account and dates go in as parameters.
            if (!chkEstornados.Checked)
                sql += " AND ISNULL(Estornado, 'N') = 'N'";
            // Index 1 is "A COMPENSAR" and counts a NULL Compensado as not cleared. Index 2 is
            // "COMPENSADOS" and needs an explicit 'S'.
            if (cmbSituacao.SelectedIndex == 1)
                sql += " AND ISNULL(Compensado, 'N') = 'N'";
            else if (cmbSituacao.SelectedIndex == 2)
                sql += " AND Compensado = 'S'";

            sql += " ORDER BY DataMovimento, Codigo";

            try
            {
                conn.desconectar();
                using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
                {
                    cmd.Parameters.Add("@CodConta", SqlDbType.Int).Value = conta;
                    cmd.Parameters.Add("@DataInicial", SqlDbType.Date).Value = dataInicial.Date;
                    // Adding one day and filtering with "<" takes in the whole final day even when
                    // DataMovimento carries a time. A period from day 1 to day 31 becomes
                    // DataMovimento >= day 1 and < day 32, so a 15:30 entry on day 31 is still
                    // listed.
                    cmd.Parameters.Add("@DataFinalMaisUm", SqlDbType.Date).Value = dataFinal.Date.AddDays(1);

                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            decimal valor = Convert.ToDecimal(rd["ValorMovimento"]);
                            string creditoDebito = rd["TipoCreditoDebito"].ToString();
                            bool estornado = rd["Estornado"].ToString() == "S";

                            // Estornados aparecem quando pedidos, mas não entram nas somas.
                            if (!estornado)
                            {
                                // Any value other than "C", including an empty one, is added to
                                // the debits.
                                if (creditoDebito == "C")
                                    totalCreditos += valor;
                                else
                                    totalDebitos += valor;
                            }

                            // The values follow the grid's column order, and the code reads cells
                            // back by column name. A DataCompensacao stored on an uncleared
                            // movement is left blank.
                            dgvMovimentos.Rows.Add(rd["Codigo"].ToString(), data(rd["DataMovimento"]), data(rd["DataVencimento"]), rd["Historico"].ToString(),
                                rd["DescricaoOperacao"].ToString(), creditoDebito, valor.ToString("N2", ptBR), rd["Compensado"].ToString(),
                                rd["Compensado"].ToString() == "S" ? data(rd["DataCompensacao"]) : "", estornado ? "S" : "N");
                        }
                    }
                }

                dgvMovimentos.ClearSelection();
                // The count includes reversed rows shown by the checkbox, but the totals and the
                // result leave them out.
                lblTotal.Text = "Movimentos: " + dgvMovimentos.Rows.Count + "   Créditos: R$ " + totalCreditos.ToString("N2", ptBR) +
                    "   Débitos: R$ " + totalDebitos.ToString("N2", ptBR) + "   Resultado: R$ " + (totalCreditos - totalDebitos).ToString("N2", ptBR);

                // Every search also rewrites the balances stored on the account, not only the
                // changes made from this form.
                atualizaSaldos(conta);

                if (dgvMovimentos.Rows.Count == 0 && avisaVazio)
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao buscar a movimentação: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        static string data(object valor)
        {
            // A NULL date is shown as an empty cell.
            return valor == null || valor == DBNull.Value ? "" : Convert.ToDateTime(valor).ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Saldos pela classe MovimentacaoBancaria, mostrados e gravados na conta.
        /// </summary>
        void atualizaSaldos(int conta)
        {
            decimal conciliado = movimentacao.SaldoConciliado(conta, "");
            decimal naoConciliado = movimentacao.SaldoNaoConciliado(conta);
            decimal compensar = movimentacao.saldoCompensar(conta);

            txbSaldoConciliado.Text = conciliado.ToString("N2", ptBR);
            txbSaldoNaoConciliado.Text = naoConciliado.ToString("N2", ptBR);
            txbSaldoCompensar.Text = compensar.ToString("N2", ptBR);

            conn.desconectar();
            conn.conectar();
            // comando is shared across methods, so earlier parameters must be cleared first.
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@SaldoConciliado", conciliado);
            comando.Parameters.AddWithValue("@SaldoNaoConciliado", naoConciliado);
            comando.Parameters.AddWithValue("@SaldoCompensar", compensar);
            comando.Parameters.AddWithValue("@Codigo", conta);
            comando.CommandText = "UPDATE ContaBancaria SET SaldoConciliado = @SaldoConciliado, SaldoNaoConciliado = @SaldoNaoConciliado, SaldoCompensar = @SaldoCompensar WHERE Codigo = @Codigo";
            comando.ExecuteNonQuery();
            conn.desconectar();
        }

        /// <summary>
        /// Movimentos escolhidos na grade, sem os estornados.
        /// </summary>
        List<DataGridViewRow> selecionados()
        {
            List<DataGridViewRow> linhas = new List<DataGridViewRow>();
            foreach (DataGridViewRow linha in dgvMovimentos.SelectedRows)
            {
                // Reversed rows are dropped here, so neither compensation nor reversal touches
                // them.
                if (Convert.ToString(linha.Cells["colEstornado"].Value) != "S")
                    linhas.Add(linha);
            }
            return linhas;
        }

        private void btnCompensar_Click(object sender, EventArgs e)
        {
            if (!DateTime.TryParse(dateCompensacao.Text, ptBR, DateTimeStyles.None, out DateTime dataCompensacao))
            {
                MessageBox.Show("Data de compensação inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            alteraCompensacao(true, dataCompensacao);
        }

        private void btnDescompensar_Click(object sender, EventArgs e)
        {
            // The date is ignored when undoing, because DataCompensacao is set to NULL.
            alteraCompensacao(false, DateTime.Today);
        }

        void alteraCompensacao(bool compensar, DateTime dataCompensacao)
        {
            List<DataGridViewRow> linhas = selecionados();
            if (linhas.Count == 0)
            {
                MessageBox.Show("Escolha os movimentos na lista!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            int alterados = 0;
            try
            {
                foreach (DataGridViewRow linha in linhas)
                {
                    string codigo = Convert.ToString(linha.Cells["colCodigo"].Value);

                    // Movimento já compensado fora do prazo configurado pede liberação.
                    if (!movimentacao.verificaMovimentacaoDentroPrazo("", "", parametros.CodEmpresa, codigo, "", ""))
                        continue;

                    conn.desconectar();
                    conn.conectar();
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Compensado", compensar ? "S" : "N");
                    comando.Parameters.AddWithValue("@DataCompensacao", compensar ? (object)dataCompensacao.Date : DBNull.Value);
                    comando.Parameters.AddWithValue("@Codigo", codigo);
                    comando.CommandText = "UPDATE MovimentacaoBancaria SET Compensado = @Compensado, DataCompensacao = @DataCompensacao WHERE Codigo = @Codigo AND Estornado = 'N'";
                    // This counts only rows the database actually changed. Rows rejected by the
                    // deadline check or the WHERE clause make it smaller than the selection.
                    alterados += comando.ExecuteNonQuery();
                    conn.desconectar();
                }

                // One log entry is written for the whole batch, even when the count is zero. No
                // entry is written if an exception stops the loop.
                Variaveis.InsereLog log = new Variaveis.InsereLog();
                log.insereLog(cmbConta.Text, "MOVIMENTACAOBANCARIA", "UPDATE", (compensar ? "COMPENSOU " : "DESCOMPENSOU ") + alterados + " MOVIMENTO(S)");
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao alterar a compensação: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }

            // The list reloads even after an error, so it shows any updates made before the
            // failure. The empty-result warning stays off.
            buscaMovimentos(false);
            MessageBox.Show(alterados + " movimento(s) " + (compensar ? "compensado(s)." : "descompensado(s)."), "Movimentação Bancária", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnEstornar_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> linhas = selecionados();
            if (linhas.Count == 0)
            {
                MessageBox.Show("Escolha os movimentos na lista!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The default button is No, so pressing Enter does not reverse anything.
            if (MessageBox.Show("Deseja realmente estornar " + linhas.Count + " movimento(s)?", "Estornar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            int estornados = 0;
            foreach (DataGridViewRow linha in linhas)
            {
                string codigo = Convert.ToString(linha.Cells["colCodigo"].Value);

                if (!movimentacao.verificaMovimentacaoDentroPrazo("", "", parametros.CodEmpresa, codigo, "", ""))
                    continue;

                // Each movement is reversed and logged on its own. The log records the amount as
                // it appears in the grid.
                if (movimentacao.estornaMovimentacaoBancaria(Convert.ToInt32(codigo)))
                {
                    estornados++;
                    Variaveis.InsereLog log = new Variaveis.InsereLog();
                    log.insereLog(cmbConta.Text, "MOVIMENTACAOBANCARIA", "ESTORNO", "ESTORNOU O MOVIMENTO " + codigo + " VALOR: " + linha.Cells["colValor"].Value);
                }
            }

            // This reloads the list and balances without the empty-result warning.
            buscaMovimentos(false);
            MessageBox.Show(estornados + " movimento(s) estornado(s).", "Movimentação Bancária", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (dgvMovimentos.Rows.Count <= 0)
            {
                MessageBox.Show("Sem dados para impressão!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                // Both arrays hold one entry per grid column, ten in order. The footer puts the
                // totals under Histórico and the result under Valor.
                string caminho = RelatorioPdf.Gerar("MovimentacaoBancaria.pdf", "Movimentação Bancária",
                    "Conta: " + cmbConta.Text + "   Período de " + dateInicio.Text + " até " + dateFim.Text + "   Situação: " + cmbSituacao.Text +
                    "\nSaldo conciliado: R$ " + txbSaldoConciliado.Text + "   Não conciliado: R$ " + txbSaldoNaoConciliado.Text + "   A compensar: R$ " + txbSaldoCompensar.Text,
                    dgvMovimentos, new[] { 2, 1, 1, 0, 0, 1, 2, 1, 1, 1 },
                    new[] { "", "", "", "Créditos: " + totalCreditos.ToString("N2", ptBR) + "  Débitos: " + totalDebitos.ToString("N2", ptBR), "", "", (totalCreditos - totalDebitos).ToString("N2", ptBR), "", "", "" });

                RelatorioPdf.Abrir(caminho);
            }
            catch (Exception erro)
            {
                // An existing PDF still open in a viewer is named as a likely cause of the
                // failure.
                MessageBox.Show("Erro ao gerar PDF. Verifique se o arquivo já está aberto.\n\n" + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
