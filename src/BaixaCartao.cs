using Principal.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Baixa (conciliação) dos recebimentos em cartão: lista os títulos de cartão em aberto
    /// (ContaReceber com TipoPagamento 'CRC' sem pagamento, lançados nas operadoras, que são
    /// clientes com TipoCliente 'CARTAO'), e os marcados são baixados com a data do recebimento.
    /// O crédito na conta da operadora e a taxa (conta a pagar e débito) são lançados pela classe
    /// Financeiro, a mesma da baixa automática de cartão.
    /// </summary>
    public partial class BaixaCartao : Form
    {
        private Conexao conn = new Conexao();

        private SqlCommand comando = new SqlCommand();

        private CultureInfo ptBR = new CultureInfo("pt-BR");

        public BaixaCartao()
        {
            InitializeComponent();
        }

        private void BaixaCartao_Load(object sender, EventArgs e)
        {
            // comando keeps this connection and is reopened for each update in btnBaixar_Click.
            comando.Connection = conn.conectar();
            conn.desconectar();

            DateTime hoje = DateTime.Today;
            // O cartão credita depois da venda: o período padrão pega os vencimentos próximos.
            dateInicio.Text = hoje.AddDays(-60).ToString("dd/MM/yyyy");
            dateFim.Text = hoje.AddDays(60).ToString("dd/MM/yyyy");
            dateRecebimento.Text = hoje.ToString("dd/MM/yyyy");

            try
            {
                DataTable operadoras = SelecaoRegistro.Consultar("SELECT Codigo, Nome FROM Cliente WHERE TipoCliente = 'CARTAO' AND ISNULL(Inativo, 'N') = 'N' ORDER BY Nome");
                DataRow todas = operadoras.NewRow();
                // buscaTitulos treats code 0 as "all operators" and adds no CodCliente filter.
                todas["Codigo"] = 0;
                todas["Nome"] = "TODAS";
                operadoras.Rows.InsertAt(todas, 0);
                cmbOperadora.DisplayMember = "Nome";
                cmbOperadora.ValueMember = "Codigo";
                cmbOperadora.DataSource = operadoras;
            }
            catch (Exception erro)
            {
                MessageBox.Show("Falha ao buscar as operadoras de cartão. Erro: " + erro.Message);
            }
        }

        private void BaixaCartao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

            // Enter moves to the next control, but not inside the grid, where it keeps its own
            // behaviour. Shift+Enter moves backwards.
            if (e.KeyCode == Keys.Return && !dgvTitulos.Focused)
            {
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
            buscaTitulos(true);
        }

        /// <summary>
        /// Lists open card titles of the current company due in the date range. avisaVazio chooses
        /// whether an empty result is announced.
        /// </summary>
        void buscaTitulos(bool avisaVazio)
        {
            if (!DateTime.TryParse(dateInicio.Text, ptBR, DateTimeStyles.None, out DateTime dataInicial) ||
                !DateTime.TryParse(dateFim.Text, ptBR, DateTimeStyles.None, out DateTime dataFinal))
            {
                MessageBox.Show("Data inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (DateTime.Compare(dataInicial, dataFinal) > 0)
            {
                MessageBox.Show("Data1 maior que a data2!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // 0 is the "TODAS" row added on load and means no filter by operator.
            int operadora = cmbOperadora.SelectedValue == null ? 0 : Convert.ToInt32(cmbOperadora.SelectedValue);

            dgvTitulos.Rows.Clear();

            string sql = "SELECT r.Codigo, r.CodCliente, r.NomeCliente, r.CodVendaC, r.DataMovimento, r.DataVencimento, ISNULL(r.Valor, 0) Valor, r.AutorizacaoCartao, r.Bandeira " +
                "FROM ContaReceber r INNER JOIN Cliente c ON c.Codigo = r.CodCliente AND c.TipoCliente = 'CARTAO' " +
                "WHERE r.TipoPagamento = 'CRC' AND r.DataPagamento IS NULL AND r.CodEmp = @CodEmp AND r.DataVencimento >= @DataInicial AND r.DataVencimento < @DataFinalMaisUm";
            if (operadora != 0)
                sql += " AND r.CodCliente = @CodCliente";
            sql += " ORDER BY r.DataVencimento, r.Codigo";

            try
            {
                conn.desconectar();
                using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
                {
                    cmd.Parameters.Add("@CodEmp", SqlDbType.Int).Value = parametros.CodEmpresa;
                    cmd.Parameters.Add("@DataInicial", SqlDbType.Date).Value = dataInicial.Date;
                    // The range is half-open: a final date of 10/03/2025 becomes "< 11/03/2025",
                    // so titles due at any time on 10/03 are included.
                    cmd.Parameters.Add("@DataFinalMaisUm", SqlDbType.Date).Value = dataFinal.Date.AddDays(1);
                    if (operadora != 0)
                        cmd.Parameters.Add("@CodCliente", SqlDbType.Int).Value = operadora;

                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            dgvTitulos.Rows.Add(false, rd["Codigo"].ToString(), rd["CodCliente"].ToString(), rd["NomeCliente"].ToString(), rd["CodVendaC"].ToString(),
                                data(rd["DataMovimento"]), data(rd["DataVencimento"]), Convert.ToDecimal(rd["Valor"]).ToString("N2", ptBR),
                                rd["AutorizacaoCartao"].ToString(), rd["Bandeira"].ToString());
                        }
                    }
                }

                dgvTitulos.ClearSelection();
                atualizaTotal();

                if (dgvTitulos.Rows.Count == 0 && avisaVazio)
                    MessageBox.Show("Nenhum título de cartão em aberto foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao buscar os títulos: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        static string data(object valor)
        {
            // Null or DBNull shows as an empty cell instead of throwing.
            return valor == null || valor == DBNull.Value ? "" : Convert.ToDateTime(valor).ToString("dd/MM/yyyy");
        }

        private void dgvTitulos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && dgvTitulos.Columns[e.ColumnIndex].Name == "colBaixar")
            {
                // Commits the checkbox at once so that atualizaTotal reads the new value and not
                // the one before the click.
                dgvTitulos.CommitEdit(DataGridViewDataErrorContexts.Commit);
                atualizaTotal();
            }
        }

        private void btnMarcarTodos_Click(object sender, EventArgs e)
        {
            marcaTodos(true);
        }

        private void btnDesmarcarTodos_Click(object sender, EventArgs e)
        {
            marcaTodos(false);
        }

        void marcaTodos(bool valor)
        {
            // Ends the current edit first, so a cell still being edited does not keep its own
            // value over the one set here.
            dgvTitulos.EndEdit();
            foreach (DataGridViewRow linha in dgvTitulos.Rows)
                linha.Cells["colBaixar"].Value = valor;
            atualizaTotal();
        }

        bool marcado(DataGridViewRow linha)
        {
            object valor = linha.Cells["colBaixar"].Value;
            // A cell never clicked holds null and counts as unmarked.
            return valor != null && Convert.ToBoolean(valor);
        }

        void atualizaTotal()
        {
            int quantidade = 0;
            decimal total = 0;
            foreach (DataGridViewRow linha in dgvTitulos.Rows)
            {
                if (!marcado(linha))
                    continue;
                quantidade++;
                // colValor holds text formatted as "N2" in pt-BR (see buscaTitulos), so it is
                // parsed back with the same culture: "1.234,56" gives 1234.56.
                total += decimal.Parse(Convert.ToString(linha.Cells["colValor"].Value), NumberStyles.Number, ptBR);
            }
            lblTotal.Text = "Títulos: " + dgvTitulos.Rows.Count + "   Selecionados: " + quantidade + "   Valor: R$ " + total.ToString("N2", ptBR);
        }

        /// <summary>
        /// Settles each marked title on its own. A failure in one title is shown and the loop moves
        /// on to the next.
        /// </summary>
        private void btnBaixar_Click(object sender, EventArgs e)
        {
            // Ends any pending checkbox edit so that the last click is counted among the marked
            // titles.
            dgvTitulos.EndEdit();

            if (!DateTime.TryParse(dateRecebimento.Text, ptBR, DateTimeStyles.None, out DateTime dataRecebimento))
            {
                MessageBox.Show("Data de recebimento inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                dateRecebimento.Focus();
                return;
            }

            int quantidade = 0;
            foreach (DataGridViewRow linha in dgvTitulos.Rows)
            {
                if (marcado(linha))
                    quantidade++;
            }

            if (quantidade == 0)
            {
                MessageBox.Show("Marque os títulos que serão baixados!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (MessageBox.Show("Confirma a baixa de " + quantidade + " título(s) com recebimento em " + dateRecebimento.Text + "?", "Baixa de Cartão",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                return;

            Financeiro financeiro = new Financeiro();
            int baixados = 0;
            string semConta = "";

            foreach (DataGridViewRow linha in dgvTitulos.Rows)
            {
                if (!marcado(linha))
                    continue;

                string titulo = Convert.ToString(linha.Cells["colTitulo"].Value);
                string operadora = Convert.ToString(linha.Cells["colCodOperadora"].Value);
                string valor = Convert.ToString(linha.Cells["colValor"].Value);

                // Sem conta bancária na operadora não há onde creditar: o título fica em aberto.
                DataTable conta = SelecaoRegistro.Consultar("SELECT ISNULL(CodConta, 0) CodConta FROM Cliente WHERE Codigo = @Codigo", "@Codigo", operadora);
                // CodConta comes back as 0 when null. A missing client, 0 or empty leaves the
                // title open without touching ContaReceber.
                if (conta.Rows.Count == 0 || Convert.ToString(conta.Rows[0]["CodConta"]) == "0" || Convert.ToString(conta.Rows[0]["CodConta"]) == "")
                {
                    // Only the name of the last operator without an account is kept for the
                    // warning.
                    semConta = Convert.ToString(linha.Cells["colOperadora"].Value);
                    continue;
                }

                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@DataPagamento", dataRecebimento.Date);
                    comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                    comando.Parameters.AddWithValue("@Codigo", titulo);
                    // Requiring DataPagamento IS NULL makes a second run on the same title change
                    // nothing, for example when it was already settled after the search.
                    comando.CommandText = "UPDATE ContaReceber SET DataPagamento = @DataPagamento, ValorPago = Valor, DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario " +
                        "WHERE Codigo = @Codigo AND DataPagamento IS NULL";
                    int alterou = comando.ExecuteNonQuery();
                    conn.desconectar();

                    // When no row changed, the title was already paid, so Financeiro is skipped
                    // and the operator is not credited twice.
                    if (alterou == 0)
                        continue;

                    // The credit and fee entries are posted only after this title's update has
                    // changed a row.
                    financeiro.baixaCartaoAutomatico(operadora, Convert.ToString(linha.Cells["colVenda"].Value), valor, parametros.CodEmpresa, parametros.usuario, titulo);
                    baixados++;
                }
                catch (Exception erro)
                {
                    MessageBox.Show("Erro ao baixar o título " + titulo + ": " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    conn.desconectar();
                }
            }

            // The log is written only when at least one title was settled, under the operator
            // filter's text.
            if (baixados > 0)
            {
                Variaveis.InsereLog log = new Variaveis.InsereLog();
                log.insereLog(cmbOperadora.Text, "CONTARECEBER", "BAIXA CARTAO", baixados + " TITULO(S) BAIXADO(S) EM " + dateRecebimento.Text);
            }

            if (semConta != "")
                MessageBox.Show("A operadora " + semConta + " não tem conta bancária no cadastro de cartões; seus títulos não foram baixados.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // The list is refreshed without the "none found" warning, since it may well be empty
            // after every title has been settled.
            buscaTitulos(false);

            MessageBox.Show(baixados + " título(s) baixado(s) com sucesso!", "Baixa de Cartão", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
