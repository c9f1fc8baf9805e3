/*
 * Lists the company's fiscal documents issued in a date range in a grid and can export that grid
 * to PDF. Pesquisar runs buscarNotas, which checks the dates, resets the grid and the five running
 * totals, builds the query with only the chosen filters, and fills the grid row by row while
 * adding up the totals. Imprimir passes the grid and those same fields to RelatorioPdf, so the PDF
 * shows the last search. The PDF header, though, is built from the filter controls as they are
 * when printing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Relatório dos documentos fiscais (NotaFiscalC da empresa) emitidos no período: NF-e, NFC-e e
    /// SAT, por situação (enviada, cancelada, inutilizada, pendente, contingência) e operação
    /// (saída ou entrada). Soma produtos, desconto, total, base e valor do ICMS das notas
    /// listadas, fora as canceladas e inutilizadas, e imprime em PDF.
    /// </summary>
    public partial class RelatoriosFiscais : Form
    {
        /// <summary>
        /// Shared by every search; buscarNotas disconnects it before opening and again in finally.
        /// </summary>
        private Conexao conn = new Conexao();

        /// <summary>
        /// Used both to parse the typed dates and to format amounts with N2, e.g. 1234.5 becomes
        /// "1.234,50".
        /// </summary>
        private CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// These five sums are filled only by buscarNotas and reset at each search.
        /// gerarRelatorioPDF reads them for its footer; lblTotal shows only the note, base and ICMS
        /// sums.
        /// </summary>
        private decimal totalProdutos = 0;
        private decimal totalDesconto = 0;
        private decimal totalNotas = 0;
        private decimal totalBaseICMS = 0;
        private decimal totalICMS = 0;

        public RelatoriosFiscais()
        {
            InitializeComponent();
        }

        private void RelatoriosFiscais_Load(object sender, EventArgs e)
        {
            dateInicio.Text = DateTime.Now.ToString("dd/MM/yyyy");
            dateFim.Text = DateTime.Now.ToString("dd/MM/yyyy");
            cmbModelo.SelectedIndex = 0;
            cmbStatus.SelectedIndex = 0;
            cmbEntradaSaida.SelectedIndex = 0;
            dgvRelatorio.Rows.Clear();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control. Enter moves focus
        /// forward and Shift+Enter moves it back, and SuppressKeyPress keeps the Enter from
        /// reaching the control.
        /// </summary>
        private void RelatoriosFiscais_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            buscarNotas();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is off, so no blank new-row line is counted here.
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

        private void buscarNotas()
        {
            // Both dates must parse in pt-BR form (dd/MM/yyyy); equal dates are allowed and select
            // a single day.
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

            // Cleared before querying, so if the query fails at once the grid is empty and the
            // totals are zero.
            dgvRelatorio.Rows.Clear();
            totalProdutos = 0;
            totalDesconto = 0;
            totalNotas = 0;
            totalBaseICMS = 0;
            totalICMS = 0;
            lblTotal.Text = "Total: R$ 0,00";

            // The range is half-open: for 05/03 to 05/03 it is DataEmissao >= 05/03 and < 06/03,
            // so times late on the last day still match. ISNULL turns missing amounts into 0,
            // which keeps Convert.ToDecimal off DBNull.
            string sql = "SELECT NumeroNota, Serie, ModeloNota, DataEmissao, NomeCliente, CPF, ISNULL(TotalProdutos, 0) TotalProdutos, ISNULL(Desconto, 0) Desconto, " +
                "ISNULL(TotalNota, 0) TotalNota, ISNULL(BaseICMS, 0) BaseICMS, ISNULL(ValorICMS, 0) ValorICMS, Status, Chave FROM NotaFiscalC " +
                "WHERE CodEmp = @CodEmp AND DataEmissao >= @DataInicial AND DataEmissao < @DataFinalMaisUm";

            // Each filter clause is added under the same SelectedIndex test as its parameter
            // below; if the two drift apart, the query names an undeclared parameter.
            if (cmbModelo.SelectedIndex > 0)
                sql += " AND ModeloNota = @ModeloNota";
            if (cmbStatus.SelectedIndex > 0)
                sql += " AND Status = @Status";
            // A NULL EntradaSaida counts as 'S', so such notes appear under SAÍDA.
            if (cmbEntradaSaida.SelectedIndex > 0)
                sql += " AND ISNULL(EntradaSaida, 'S') = @EntradaSaida";

            sql += " ORDER BY ModeloNota, Serie, NumeroNota";

            try
            {
                conn.desconectar();
                using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
                {
                    cmd.Parameters.Add("@CodEmp", SqlDbType.Int).Value = parametros.CodEmpresa;
                    cmd.Parameters.Add("@DataInicial", SqlDbType.Date).Value = dataInicial.Date;
                    cmd.Parameters.Add("@DataFinalMaisUm", SqlDbType.Date).Value = dataFinal.Date.AddDays(1);
                    if (cmbModelo.SelectedIndex > 0)
                        cmd.Parameters.AddWithValue("@ModeloNota", cmbModelo.Text);
                    if (cmbStatus.SelectedIndex > 0)
                        cmd.Parameters.AddWithValue("@Status", cmbStatus.Text);
                    if (cmbEntradaSaida.SelectedIndex > 0)
                        cmd.Parameters.AddWithValue("@EntradaSaida", cmbEntradaSaida.SelectedIndex == 2 ? "E" : "S");

                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            decimal produtos = Convert.ToDecimal(rd["TotalProdutos"]);
                            decimal desconto = Convert.ToDecimal(rd["Desconto"]);
                            decimal total = Convert.ToDecimal(rd["TotalNota"]);
                            decimal baseICMS = Convert.ToDecimal(rd["BaseICMS"]);
                            decimal icms = Convert.ToDecimal(rd["ValorICMS"]);
                            string status = rd["Status"].ToString();

                            // Notas canceladas e números inutilizados aparecem, mas não somam.
                            if (status != "CANCELADA" && status != "INUTILIZADA")
                            {
                                totalProdutos += produtos;
                                totalDesconto += desconto;
                                totalNotas += total;
                                totalBaseICMS += baseICMS;
                                totalICMS += icms;
                            }

                            // Values follow the order of the 13 grid columns in the designer. A
                            // NULL date shows as blank, and amounts are stored as pt-BR N2 text,
                            // which is what the PDF later receives.
                            dgvRelatorio.Rows.Add(rd["NumeroNota"].ToString(), rd["Serie"].ToString(), rd["ModeloNota"].ToString(),
                                rd["DataEmissao"] == DBNull.Value ? "" : Convert.ToDateTime(rd["DataEmissao"]).ToString("dd/MM/yyyy"),
                                rd["NomeCliente"].ToString().Trim(), rd["CPF"].ToString(), produtos.ToString("N2", ptBR), desconto.ToString("N2", ptBR),
                                total.ToString("N2", ptBR), baseICMS.ToString("N2", ptBR), icms.ToString("N2", ptBR), status, rd["Chave"].ToString());
                        }
                    }
                }

                dgvRelatorio.ClearSelection();
                // The note count includes canceled and voided rows, but the sums do not.
                lblTotal.Text = "Notas: " + dgvRelatorio.Rows.Count + "   Total das notas válidas: R$ " + totalNotas.ToString("N2", ptBR) +
                    "   Base ICMS: R$ " + totalBaseICMS.ToString("N2", ptBR) + "   ICMS: R$ " + totalICMS.ToString("N2", ptBR);

                if (dgvRelatorio.Rows.Count == 0)
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception erro)
            {
                // Rows and sums read before the error stay in the grid and fields.
                MessageBox.Show("Erro ao buscar as notas: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                // Both arrays have one entry per grid column (13). The first mirrors the grid's
                // alignment: 2 on the right-aligned amount columns, 1 on the centered ones, 0 on
                // the rest. The second puts each sum under its own column.
                string caminho = RelatorioPdf.Gerar("RelatoriosFiscais.pdf", "Relatório Fiscal",
                    "Emissão de " + dateInicio.Text + " até " + dateFim.Text + "\nModelo: " + cmbModelo.Text + "   Situação: " + cmbStatus.Text + "   Operação: " + cmbEntradaSaida.Text,
                    dgvRelatorio, new[] { 2, 1, 1, 1, 0, 0, 2, 2, 2, 2, 2, 1, 0 },
                    new[] { "", "", "", "", "Total (sem canceladas)", "", totalProdutos.ToString("N2", ptBR), totalDesconto.ToString("N2", ptBR),
                        totalNotas.ToString("N2", ptBR), totalBaseICMS.ToString("N2", ptBR), totalICMS.ToString("N2", ptBR), "", "" });

                RelatorioPdf.Abrir(caminho);
            }
            catch (Exception erro)
            {
                // The text names a file left open as the likely cause, since the same file name is
                // written on every export.
                MessageBox.Show("Erro ao gerar PDF. Verifique se o arquivo já está aberto.\n\n" + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
