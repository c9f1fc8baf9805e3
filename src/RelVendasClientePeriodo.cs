/*
 * Shows one company's finished sales in a date range, either totalled per client or listed sale by
 * sale. A client is picked by name, and that name lookup fills the hidden client code used as a
 * filter. buscarVendas rebuilds the grid and keeps the running count and total in fields.
 * gerarRelatorioPDF later reads those fields, so the PDF footer reflects the last search.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Relatório das vendas do período por cliente (VendaC finalizadas da empresa): resumido, uma
    /// linha por cliente com a quantidade de vendas, o total e o ticket médio; detalhado, uma linha
    /// por venda. Aceita um cliente só. Soma no rodapé e imprime em PDF.
    /// </summary>
    public partial class RelVendasClientePeriodo : Form
    {
        private Conexao conn = new Conexao();

        private CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// Running sale count and amount from the last search. buscarVendas resets them before each
        /// query, and the PDF footer reuses them.
        /// </summary>
        private int totalQuantidade = 0;
        private decimal totalVendas = 0;

        public RelVendasClientePeriodo()
        {
            InitializeComponent();
        }

        private void RelVendasClientePeriodo_Load(object sender, EventArgs e)
        {
            // Both dates start as today, so the first search covers only the current day.
            dateInicio.Text = DateTime.Now.ToString("dd/MM/yyyy");
            dateFim.Text = DateTime.Now.ToString("dd/MM/yyyy");
            dgvRelatorio.Rows.Clear();
            // Shows or hides columns to match the checkbox before any search runs.
            ajustaColunas();
        }

        private void RelVendasClientePeriodo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

            if (e.KeyCode == Keys.Return)
            {
                // Stops the Enter key from reaching the focused control. Focus then moves forward,
                // or backward when Shift is held.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void txbNomeCliente_Leave(object sender, EventArgs e)
        {
            // Clears the code first, so a stale code never survives a name edit. A blank name
            // leaves the code empty and the search covers all clients.
            txbCodCliente.Text = "";
            if (txbNomeCliente.Text.Trim() == "")
                return;

            DataRow cliente = SelecaoRegistro.Cliente(this, txbNomeCliente.Text);
            if (cliente == null)
            {
                txbNomeCliente.Text = "";
                MessageBox.Show("Cliente não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The name box is rewritten with the name from the record, so both boxes agree.
            txbCodCliente.Text = cliente["Codigo"].ToString();
            txbNomeCliente.Text = cliente["Nome"].ToString();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            buscarVendas();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (dgvRelatorio.Rows.Count <= 0)
            {
                MessageBox.Show("Sem dados para impressão!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            gerarRelatorioPDF();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        void ajustaColunas()
        {
            // In detailed mode the sale, date and payment columns show. In summary mode the count
            // and average-ticket columns show instead.
            bool detalhado = chkDetalhar.Checked;
            colVenda.Visible = detalhado;
            colData.Visible = detalhado;
            colFormaPagamento.Visible = detalhado;
            colQuantidade.Visible = !detalhado;
            colTicketMedio.Visible = !detalhado;
        }

        private void buscarVendas()
        {
            if (!DateTime.TryParse(dateInicio.Text, ptBR, DateTimeStyles.None, out DateTime dataInicial) ||
                !DateTime.TryParse(dateFim.Text, ptBR, DateTimeStyles.None, out DateTime dataFinal))
            {
                MessageBox.Show("Data inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Equal dates pass this check and select a single day.
            if (DateTime.Compare(dataInicial, dataFinal) > 0)
            {
                MessageBox.Show("Data1 maior que a data2!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            dgvRelatorio.Rows.Clear();
            totalQuantidade = 0;
            totalVendas = 0;
            lblTotal.Text = "Total: R$ 0,00";
            // Column visibility is applied here again, so a checkbox change takes effect on the
            // next search.
            ajustaColunas();

            // The end date is exclusive and set one day later, so sales at any time on the final
            // day still count. For example, 01/03 to 31/03 queries DataMovimento < 01/04.
            string filtro = "WHERE Status <> 'A' AND CodEmp = @CodEmp AND DataMovimento >= @DataInicial AND DataMovimento < @DataFinalMaisUm";
            if (txbCodCliente.Text != "")
                filtro += " AND CodCliente = @CodCliente";

            // The summary groups on ISNULL(CodCliente, 0), so sales with no client collect under
            // code 0. MAX picks one name per group, and rows are sorted by amount, highest first.
            // The detailed query sorts by client name, then by DataHora.
            string sql = chkDetalhar.Checked
                ? "SELECT ISNULL(CodCliente, 0) CodCliente, NomeCliente, Codigo, DataMovimento, FormaPagamento, ISNULL(TotalVenda, 0) TotalVenda FROM VendaC " + filtro + " ORDER BY NomeCliente, DataHora"
                : "SELECT ISNULL(CodCliente, 0) CodCliente, MAX(NomeCliente) NomeCliente, COUNT(Codigo) Quantidade, SUM(ISNULL(TotalVenda, 0)) TotalVenda FROM VendaC " + filtro +
                  " GROUP BY ISNULL(CodCliente, 0) ORDER BY SUM(ISNULL(TotalVenda, 0)) DESC";

            try
            {
                // desconectar runs before opening and again in finally, so each search pairs its
                // own conectar with a desconectar even when reading throws.
                conn.desconectar();
                using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
                {
                    cmd.Parameters.Add("@CodEmp", SqlDbType.Int).Value = parametros.CodEmpresa;
                    cmd.Parameters.Add("@DataInicial", SqlDbType.Date).Value = dataInicial.Date;
                    cmd.Parameters.Add("@DataFinalMaisUm", SqlDbType.Date).Value = dataFinal.Date.AddDays(1);
                    if (txbCodCliente.Text != "")
                        cmd.Parameters.Add("@CodCliente", SqlDbType.Int).Value = Convert.ToInt32(txbCodCliente.Text);

                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            decimal total = Convert.ToDecimal(rd["TotalVenda"]);
                            totalVendas += total;

                            if (chkDetalhar.Checked)
                            {
                                // Each detailed row counts as one sale. Its quantity cell is "1",
                                // and its last cell repeats the sale total.
                                totalQuantidade++;
                                string data = rd["DataMovimento"] == DBNull.Value ? "" : Convert.ToDateTime(rd["DataMovimento"]).ToString("dd/MM/yyyy");
                                dgvRelatorio.Rows.Add(rd["CodCliente"].ToString(), rd["NomeCliente"].ToString().Trim(), rd["Codigo"].ToString(), data,
                                    rd["FormaPagamento"].ToString(), "1", total.ToString("N2", ptBR), total.ToString("N2", ptBR));
                            }
                            else
                            {
                                int quantidade = Convert.ToInt32(rd["Quantidade"]);
                                totalQuantidade += quantidade;
                                // Average ticket is the client's total divided by sale count,
                                // rounded to 2 places. For example, 100,00 over 3 sales gives
                                // 33,33. The zero guard avoids a divide-by-zero.
                                decimal ticket = quantidade == 0 ? 0 : Math.Round(total / quantidade, 2);
                                dgvRelatorio.Rows.Add(rd["CodCliente"].ToString(), rd["NomeCliente"].ToString().Trim(), "", "", "",
                                    quantidade.ToString(), total.ToString("N2", ptBR), ticket.ToString("N2", ptBR));
                            }
                        }
                    }
                }

                dgvRelatorio.ClearSelection();
                // N2 with pt-BR uses a dot for thousands and a comma for decimals, so 1234.5 shows
                // as 1.234,50.
                lblTotal.Text = "Vendas: " + totalQuantidade + "   Total: R$ " + totalVendas.ToString("N2", ptBR);

                // Finding no rows is reported only after the totals label is set, so the label
                // reads zero.
                if (dgvRelatorio.Rows.Count == 0)
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao buscar vendas: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void gerarRelatorioPDF()
        {
            try
            {
                string cliente = txbCodCliente.Text == "" ? "Todos" : txbCodCliente.Text + " - " + txbNomeCliente.Text;
                // Overall ticket for the summary footer. For example, 1.234,56 over 10 sales gives
                // 123,46.
                decimal ticket = totalQuantidade == 0 ? 0 : Math.Round(totalVendas / totalQuantidade, 2);

                // The detailed footer has six cells, with the amount in the last. The summary
                // footer has five, with count, amount and ticket after the label.
                string[] totais = chkDetalhar.Checked
                    ? new[] { "", "Total", "", "", "", totalVendas.ToString("N2", ptBR) }
                    : new[] { "", "Total", totalQuantidade.ToString(), totalVendas.ToString("N2", ptBR), ticket.ToString("N2", ptBR) };
                int[] alinhamentos = chkDetalhar.Checked ? new[] { 2, 0, 2, 1, 1, 2 } : new[] { 2, 0, 2, 2, 2 };

                string caminho = RelatorioPdf.Gerar("RelVendasClientePeriodo.pdf", "Relatório de Vendas por Cliente",
                    "Período de " + dateInicio.Text + " até " + dateFim.Text + "\nCliente: " + cliente, dgvRelatorio, alinhamentos, totais);

                RelatorioPdf.Abrir(caminho);
            }
            catch (Exception erro)
            {
                // Any failure, such as the file being locked by an open viewer, is shown to the
                // user instead of being thrown.
                MessageBox.Show("Erro ao gerar PDF. Verifique se o arquivo já está aberto.\n\n" + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
