/*
 * Shows a delivery dashboard with four read-only grids: the products flagged for sending, the
 * payment methods, the sales in a chosen date range narrowed by type and status, and the items of
 * the selected sale. Summary cards hold the counts and totals. On Load the filters are filled and
 * carregarPainel runs the three main SQL loaders. After that, the Buscar button, the filter combos
 * and the sale selection each reload only their own part. Two boolean flags stop the events that
 * grids and combos raise during bulk updates from starting extra queries. Both exports read the
 * formatted text already in dgvVendas, so the file matches what is on screen.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    public partial class PainelDelivery : Form
    {
        /// <summary>
        /// One connection helper shared by every query here; each loader disposes the connection it
        /// gets back from Abrir, so none is kept open between calls.
        /// </summary>
        private readonly ConexaoNova conn = new ConexaoNova();
        /// <summary>
        /// True while dgvVendas is being cleared and refilled, so the SelectionChanged events fired
        /// by those bulk changes do not query items for rows that are only half loaded.
        /// </summary>
        private bool carregandoVendas = false;
        /// <summary>
        /// True while the combo items are rebuilt, because setting SelectedIndex raises
        /// SelectedIndexChanged and would otherwise reload the sales once for each combo.
        /// </summary>
        private bool carregandoFiltros = false;
        /// <summary>
        /// Index of the next sales row to print. It keeps its value across PrintPage calls so that
        /// each new page resumes where the last one stopped, and it must be reset to 0 before every
        /// print.
        /// </summary>
        private int linhaPdfAtual = 0;

        public PainelDelivery()
        {
            // The grid columns are built in code rather than in the designer, so configurarTela
            // has to run after InitializeComponent has created the grids.
            InitializeComponent();
            configurarTela();
        }

        private void PainelDelivery_Load(object sender, EventArgs e)
        {
            // Both pickers start on today, so the first load shows only the current day's sales.
            dtpInicial.Value = DateTime.Today;
            dtpFinal.Value = DateTime.Today;
            // The filters are filled before the panel loads because carregarVendasPeriodo reads
            // the selected combo items to build its WHERE clause.
            carregarFiltros();
            carregarPainel();
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            carregarPainel();
        }

        private void dgvVendas_SelectionChanged(object sender, EventArgs e)
        {
            // Skipped during a bulk load; carregarVendasPeriodo loads the first sale's items
            // itself once its rows are in place.
            if (carregandoVendas)
                return;

            carregarItensVendaSelecionada();
        }

        private void dgvProdutos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click reports RowIndex -1 and has no product to open.
            if (e.RowIndex < 0)
                return;

            abrirCadastroProdutoSelecionado(e.RowIndex);
        }

        private void btnFormaPagamento_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the refresh below runs only after it closes and then shows
            // any methods added or changed there.
            using (CadFormaPagamentoAFV frm = new CadFormaPagamentoAFV())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this);
            }

            carregarFormasPagamento();
        }

        private void filtroVenda_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combos can raise this before the form's handle exists or while carregarFiltros
            // is filling them; both cases are ignored so the sales are queried only for a real
            // user change.
            if (!IsHandleCreated || carregandoFiltros)
                return;

            carregarVendasPeriodo();
        }

        private void btnExportarExcel_Click(object sender, EventArgs e)
        {
            exportarVendasExcel();
        }

        private void btnExportarPdf_Click(object sender, EventArgs e)
        {
            exportarVendasPdf();
        }

        private void configurarTela()
        {
            // Each call clears and rebuilds its grid's columns, so running this again would not
            // duplicate them.
            configurarGridProdutos();
            configurarGridPagamentos();
            configurarGridVendas();
            configurarGridItens();
        }

        private void carregarFiltros()
        {
            // The items are fixed display texts. tipoEntregaFiltro and situacaoFiltroVenda compare
            // against these exact strings, so a renamed entry must be renamed there too or it will
            // fall through to "no filter".
            carregandoFiltros = true;

            cmbTipo.Items.Clear();
            cmbTipo.Items.Add("Todos");
            cmbTipo.Items.Add("Entrega");
            cmbTipo.Items.Add("Retirada");
            cmbTipo.SelectedIndex = 0;

            cmbSituacao.Items.Clear();
            cmbSituacao.Items.Add("Todos");
            cmbSituacao.Items.Add("Pendente");
            cmbSituacao.Items.Add("Aprovado");
            cmbSituacao.Items.Add("Separacao");
            cmbSituacao.Items.Add("Pendente finalizacao");
            cmbSituacao.Items.Add("Finalizado");
            cmbSituacao.Items.Add("Reprovado");
            cmbSituacao.SelectedIndex = 0;

            carregandoFiltros = false;
        }

        private void carregarPainel()
        {
            // The three loads run in order on the UI thread. An exception in one skips the ones
            // after it and shows a single warning, while the finally block always restores the
            // cursor.
            try
            {
                Cursor = Cursors.WaitCursor;
                carregarProdutosDelivery();
                carregarFormasPagamento();
                carregarVendasPeriodo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Nao foi possivel carregar o painel de delivery." + Environment.NewLine + Environment.NewLine + ex.Message,
                    "Painel Delivery",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void configurarGridProdutos()
        {
            configurarGridPadrao(dgvProdutos);
            // This grid uses taller rows than the shared default of 34 so the product photo in the
            // last column is readable.
            dgvProdutos.RowTemplate.Height = 62;
            dgvProdutos.Columns.Add(new DataGridViewTextBoxColumn { Name = "Codigo", HeaderText = "Codigo", Width = 70 });
            dgvProdutos.Columns.Add(new DataGridViewTextBoxColumn { Name = "Descricao", HeaderText = "Descricao", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvProdutos.Columns.Add(new DataGridViewTextBoxColumn { Name = "PrecoVenda", HeaderText = "Preco venda", Width = 100, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight } });
            // Zoom scales each picture to fit the cell and keeps its aspect ratio.
            dgvProdutos.Columns.Add(new DataGridViewImageColumn { Name = "Foto", HeaderText = "Foto", Width = 70, ImageLayout = DataGridViewImageCellLayout.Zoom });
        }

        private void configurarGridPagamentos()
        {
            configurarGridPadrao(dgvPagamentos);
            dgvPagamentos.Columns.Add(new DataGridViewTextBoxColumn { Name = "Codigo", HeaderText = "Codigo", Width = 70 });
            dgvPagamentos.Columns.Add(new DataGridViewTextBoxColumn { Name = "Descricao", HeaderText = "Descricao", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvPagamentos.Columns.Add(new DataGridViewTextBoxColumn { Name = "TipoPagamento", HeaderText = "Tipo", Width = 80 });
            dgvPagamentos.Columns.Add(new DataGridViewTextBoxColumn { Name = "Parcelas", HeaderText = "Parcelas", Width = 80, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight } });
            dgvPagamentos.Columns.Add(new DataGridViewTextBoxColumn { Name = "Dias", HeaderText = "Dias", Width = 70, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight } });
        }

        private void configurarGridVendas()
        {
            configurarGridPadrao(dgvVendas);
            dgvVendas.Columns.Add(new DataGridViewTextBoxColumn { Name = "Plataforma", HeaderText = "Plataforma", Width = 85 });
            dgvVendas.Columns.Add(new DataGridViewTextBoxColumn { Name = "ID", HeaderText = "ID", Width = 70 });
            dgvVendas.Columns.Add(new DataGridViewTextBoxColumn { Name = "NumeroVenda", HeaderText = "Pedido", Width = 80 });
            dgvVendas.Columns.Add(new DataGridViewTextBoxColumn { Name = "Data", HeaderText = "Data", Width = 125 });
            dgvVendas.Columns.Add(new DataGridViewTextBoxColumn { Name = "Cliente", HeaderText = "Cliente", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvVendas.Columns.Add(new DataGridViewTextBoxColumn { Name = "Situacao", HeaderText = "Situacao", Width = 120 });
            dgvVendas.Columns.Add(new DataGridViewTextBoxColumn { Name = "TipoEntrega", HeaderText = "Tipo", Width = 90 });
            dgvVendas.Columns.Add(new DataGridViewTextBoxColumn { Name = "TaxaEntrega", HeaderText = "Taxa", Width = 85, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight } });
            dgvVendas.Columns.Add(new DataGridViewTextBoxColumn { Name = "Total", HeaderText = "Total", Width = 90, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight } });
        }

        private void configurarGridItens()
        {
            configurarGridPadrao(dgvItens);
            dgvItens.Columns.Add(new DataGridViewTextBoxColumn { Name = "CodProduto", HeaderText = "Codigo", Width = 70 });
            dgvItens.Columns.Add(new DataGridViewTextBoxColumn { Name = "NomeProduto", HeaderText = "Produto", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvItens.Columns.Add(new DataGridViewTextBoxColumn { Name = "Quantidade", HeaderText = "Qtd", Width = 80, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight } });
            dgvItens.Columns.Add(new DataGridViewTextBoxColumn { Name = "PrecoUnitario", HeaderText = "Unitario", Width = 90, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight } });
            dgvItens.Columns.Add(new DataGridViewTextBoxColumn { Name = "PrecoTotal", HeaderText = "Total", Width = 90, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight } });
        }

        private void configurarGridPadrao(DataGridView grid)
        {
            // Rows are added by position through Rows.Add, so the argument order in each loader
            // must follow the column order declared in the matching configurarGrid method.
            grid.AutoGenerateColumns = false;
            grid.Columns.Clear();
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.BackgroundColor = Color.White;
            grid.BorderStyle = BorderStyle.None;
            grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(245, 247, 250);
            grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(45, 55, 72);
            grid.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            grid.ColumnHeadersHeight = 34;
            grid.DefaultCellStyle.Font = new Font("Segoe UI", 9F);
            grid.DefaultCellStyle.ForeColor = Color.FromArgb(31, 41, 55);
            grid.DefaultCellStyle.SelectionBackColor = Color.FromArgb(207, 226, 255);
            grid.DefaultCellStyle.SelectionForeColor = Color.FromArgb(17, 24, 39);
            grid.EnableHeadersVisualStyles = false;
            grid.GridColor = Color.FromArgb(230, 235, 240);
            // Single full-row selection makes CurrentRow the one sale whose items are shown.
            grid.MultiSelect = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.RowTemplate.Height = 34;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void carregarProdutosDelivery()
        {
            // The grid is cleared first, so a query that fails part way leaves only the rows read
            // before the failure.
            dgvProdutos.Rows.Clear();

            // The inner join leaves out products that have no price row for the current company.
            // Only products whose EnviaForcaVendas is 'S' are listed, and a NULL flag counts as
            // 'N'.
            string sql = @"
select
    p.Codigo,
    p.Descricao,
    isnull(pp.PrecoVenda, 0) as PrecoVenda,
    p.Imagem
from Produto p
inner join ProdutoPreco pp on pp.CodProduto = p.Codigo and pp.CodEmp = @CodEmp
where isnull(p.EnviaForcaVendas, 'N') = 'S'
order by p.Descricao";

            using (SqlConnection conexao = conn.Abrir())
            using (SqlCommand cmd = new SqlCommand(sql, conexao))
            {
                // parametros.CodEmpresa limits the prices to one company, and the same value
                // filters the payment methods and the sales below.
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The price is formatted with N2 in the current culture before it reaches
                        // the grid, so the cell holds text rather than a number.
                        dgvProdutos.Rows.Add(
                            dr["Codigo"].ToString(),
                            dr["Descricao"].ToString(),
                            valorDecimal(dr["PrecoVenda"]).ToString("N2"),
                            imagemProduto(dr["Imagem"]));
                    }
                }
            }

            // The card counts the rows actually loaded, not a separate COUNT query.
            lblProdutosValor.Text = dgvProdutos.Rows.Count.ToString();
            dgvProdutos.ClearSelection();
        }

        private void carregarFormasPagamento()
        {
            dgvPagamentos.Rows.Clear();

            // A NULL in Parcelas shows as 1 and a NULL in Dias as 30, so those columns are never
            // blank.
            string sql = @"
select
    Codigo,
    Descricao,
    TipoPagamento,
    isnull(Parcelas, 1) as Parcelas,
    isnull(Dias, 30) as Dias
from FormaPagamentoAFV
where CodEmp = @CodEmp
order by Descricao";

            using (SqlConnection conexao = conn.Abrir())
            using (SqlCommand cmd = new SqlCommand(sql, conexao))
            {
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        dgvPagamentos.Rows.Add(
                            dr["Codigo"].ToString(),
                            dr["Descricao"].ToString(),
                            dr["TipoPagamento"].ToString(),
                            dr["Parcelas"].ToString(),
                            dr["Dias"].ToString());
                    }
                }
            }

            dgvPagamentos.ClearSelection();
        }

        private void carregarVendasPeriodo()
        {
            // Set before the grids are cleared, because clearing dgvVendas already raises
            // SelectionChanged.
            carregandoVendas = true;
            dgvVendas.Rows.Clear();
            // The item grid is cleared too, so it never shows items of a sale from the previous
            // result.
            dgvItens.Rows.Clear();

            DateTime dataInicial = dtpInicial.Value.Date;
            // The end date is stretched to the last tick of its day so that sales at any time on
            // that day pass the <= test; picking day D gives D 23:59:59.9999999.
            DateTime dataFinal = dtpFinal.Value.Date.AddDays(1).AddTicks(-1);

            // The flag has to be cleared on this early return, or later selection changes would
            // never load items.
            if (dataFinal < dataInicial)
            {
                MessageBox.Show(
                    "A data final nao pode ser menor que a data inicial.",
                    "Painel Delivery",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                carregandoVendas = false;
                return;
            }

            string sql = @"
select
    Plataforma,
    ID,
    NumeroVenda,
    Data,
    Cliente,
    isnull(Situacao, 'P') as Situacao,
    isnull(Tipo, '') as Tipo,
    isnull(Entrega, 0) as Entrega,
    isnull(Total, 0) as Total
from VendaIntegracaoC
where CodEmp = @CodEmp
  and Data >= @DataInicial
  and Data <= @DataFinal";

            string tipoEntrega = tipoEntregaFiltro();
            string situacao = situacaoFiltroVenda();

            if (!string.IsNullOrWhiteSpace(tipoEntrega))
            {
                // Stored types are compared in upper case and accept both the short code and the
                // full word, the same spellings descricaoTipoEntrega turns into labels.
                if (tipoEntrega == "E")
                    sql += " and upper(isnull(Tipo, '')) in ('E', 'ENTREGA')";
                else
                    sql += " and upper(isnull(Tipo, '')) in ('R', 'RETIRADA', 'RETIRADA NO LOCAL')";
            }

            if (!string.IsNullOrWhiteSpace(situacao))
            {
                // "Reprovado" matches two stored codes, R and REP, so it uses an IN list. Every
                // other status compares against the single code in @Situacao. NULL statuses are
                // treated as 'P', the same as in the SELECT list.
                if (situacao == "REP")
                    sql += " and upper(isnull(Situacao, 'P')) in ('R', 'REP')";
                else
                    sql += " and upper(isnull(Situacao, 'P')) = @Situacao";
            }

            // Newest sales first, so row 0, selected at the end, is the most recent sale in the
            // range.
            sql += @"
order by Data desc";

            decimal totalVendas = 0;
            decimal totalTaxas = 0;

            using (SqlConnection conexao = conn.Abrir())
            using (SqlCommand cmd = new SqlCommand(sql, conexao))
            {
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                cmd.Parameters.AddWithValue("@DataInicial", dataInicial);
                cmd.Parameters.AddWithValue("@DataFinal", dataFinal);
                if (!string.IsNullOrWhiteSpace(situacao))
                    cmd.Parameters.AddWithValue("@Situacao", situacao);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Totals are summed from the same decimal values that are shown, so the
                        // cards agree with the grid rows.
                        decimal total = valorDecimal(dr["Total"]);
                        decimal taxa = valorDecimal(dr["Entrega"]);
                        totalVendas += total;
                        totalTaxas += taxa;

                        // The Data value passes through valorData. A value that cannot be read
                        // shows as the DateTime.MinValue date instead of stopping the load.
                        dgvVendas.Rows.Add(
                            dr["Plataforma"].ToString(),
                            dr["ID"].ToString(),
                            dr["NumeroVenda"].ToString(),
                            valorData(dr["Data"]).ToString("dd/MM/yyyy HH:mm"),
                            dr["Cliente"].ToString(),
                            descricaoSituacao(dr["Situacao"].ToString()),
                            descricaoTipoEntrega(dr["Tipo"].ToString()),
                            taxa.ToString("N2"),
                            total.ToString("N2"));
                    }
                }
            }

            int qtdVendas = dgvVendas.Rows.Count;
            lblQtdVendasValor.Text = qtdVendas.ToString();
            lblTaxasValor.Text = totalTaxas.ToString("C", new CultureInfo("pt-BR"));
            lblTotalVendasValor.Text = totalVendas.ToString("C", new CultureInfo("pt-BR"));
            // The average ticket is the total divided by the number of rows; for example, 3 sales
            // totalling R$ 150,00 give R$ 50,00. With no rows the division is skipped and R$ 0,00
            // is shown.
            lblTicketMedioValor.Text = qtdVendas > 0
                ? (totalVendas / qtdVendas).ToString("C", new CultureInfo("pt-BR"))
                : decimal.Zero.ToString("C", new CultureInfo("pt-BR"));

            // Cleared before the first row is selected, so the explicit item load below is the
            // only one that runs for this refresh.
            carregandoVendas = false;

            if (dgvVendas.Rows.Count > 0)
            {
                dgvVendas.Rows[0].Selected = true;
                carregarItensVendaSelecionada();
            }
        }

        private void carregarItensVendaSelecionada()
        {
            dgvItens.Rows.Clear();

            // With an empty grid or no current row there is nothing to look up, and the item grid
            // stays empty.
            if (dgvVendas.CurrentRow == null)
                return;

            // Items are found by the pair of platform and ID taken from the grid text. The Pedido
            // number plays no part in the lookup.
            string plataforma = Convert.ToString(dgvVendas.CurrentRow.Cells["Plataforma"].Value);
            string id = Convert.ToString(dgvVendas.CurrentRow.Cells["ID"].Value);

            if (string.IsNullOrWhiteSpace(plataforma) || string.IsNullOrWhiteSpace(id))
                return;

            // NULL quantity and prices show as zero, and the items keep the order of their Codigo
            // column.
            string sql = @"
select
    CodProduto,
    NomeProduto,
    isnull(Quantidade, 0) as Quantidade,
    isnull(PrecoUnitario, 0) as PrecoUnitario,
    isnull(PrecoTotal, 0) as PrecoTotal
from VendaIntegracaoD
where Plataforma = @Plataforma
  and IDVendaIntegracaoC = @IDVendaIntegracaoC
order by Codigo";

            using (SqlConnection conexao = conn.Abrir())
            using (SqlCommand cmd = new SqlCommand(sql, conexao))
            {
                cmd.Parameters.AddWithValue("@Plataforma", plataforma);
                cmd.Parameters.AddWithValue("@IDVendaIntegracaoC", id);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        dgvItens.Rows.Add(
                            dr["CodProduto"].ToString(),
                            dr["NomeProduto"].ToString(),
                            valorDecimal(dr["Quantidade"]).ToString("N3"),
                            valorDecimal(dr["PrecoUnitario"]).ToString("N2"),
                            valorDecimal(dr["PrecoTotal"]).ToString("N2"));
                    }
                }
            }

            dgvItens.ClearSelection();
        }

        private void abrirCadastroProdutoSelecionado(int rowIndex)
        {
            // The index is checked again here because the grid may have been reloaded after the
            // event was raised.
            if (rowIndex < 0 || rowIndex >= dgvProdutos.Rows.Count)
                return;

            string codigoProduto = Convert.ToString(dgvProdutos.Rows[rowIndex].Cells["Codigo"].Value);
            if (string.IsNullOrWhiteSpace(codigoProduto))
                return;

            int codigo;
            // A code that does not parse as an int is ignored, since parametros.codigo takes an
            // int.
            if (!int.TryParse(codigoProduto, out codigo))
                return;

            // parametros.codigo is set before the Produto form is built, so the form can read it
            // while it is being created.
            parametros.codigo = codigo;

            using (Produto frm = new Produto("", "", "", "", 0, "", parametros.CodEmpresa, false))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                // The product is loaded on Shown, after the form and its controls exist, rather
                // than before ShowDialog.
                frm.Shown += (s, ev) => carregarProdutoNoCadastro(frm, codigoProduto);
                frm.ShowDialog(this);
            }

            // The list is reloaded after the form closes, so changes made there, such as a new
            // price, photo or send flag, appear here.
            carregarProdutosDelivery();
        }

        private void carregarProdutoNoCadastro(Produto frm, string codigoProduto)
        {
            try
            {
                // The search goes through all nested controls for one named txbCodigo. If none is
                // found, the code is not written anywhere and only the method call below runs.
                Control[] controles = frm.Controls.Find("txbCodigo", true);
                if (controles.Length > 0)
                    controles[0].Text = codigoProduto;

                // BuscaProduto is a non-public instance method found by name. If it does not
                // exist, metodo is null and nothing is loaded, with no message.
                System.Reflection.MethodInfo metodo = typeof(Produto).GetMethod(
                    "BuscaProduto",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                if (metodo != null)
                    metodo.Invoke(frm, new object[] { codigoProduto });
            }
            catch (Exception ex)
            {
                // An exception thrown from the invoked method reaches here, and the cadastro form
                // stays open.
                MessageBox.Show(
                    "Nao foi possivel carregar o produto no cadastro." + Environment.NewLine + Environment.NewLine + ex.Message,
                    "Painel Delivery",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        private Image imagemProduto(object valor)
        {
            try
            {
                if (valor == null || valor == DBNull.Value)
                    return null;

                // The cast expects the Imagem column to come back as a byte array. Any other type
                // throws and lands in the catch, which returns null.
                byte[] bytes = (byte[])valor;
                if (bytes.Length == 0)
                    return null;

                // The decoded image is copied into a new Bitmap before the stream and source image
                // are disposed. GDI+ images loaded from a stream depend on that stream, and the
                // copy does not.
                using (MemoryStream stream = new MemoryStream(bytes))
                using (Image imagem = Image.FromStream(stream))
                    return new Bitmap(imagem);
            }
            catch
            {
                // Any decoding failure leaves the row without a picture instead of stopping the
                // product load.
                return null;
            }
        }

        private decimal valorDecimal(object valor)
        {
            if (valor == null || valor == DBNull.Value)
                return 0;

            decimal retorno;
            // The value is converted through text in the current culture. If TryParse fails,
            // retorno keeps its default of 0, so bad input becomes 0 and does not throw.
            decimal.TryParse(Convert.ToString(valor), out retorno);
            return retorno;
        }

        private DateTime valorData(object valor)
        {
            if (valor == null || valor == DBNull.Value)
                return DateTime.MinValue;

            DateTime retorno;
            // A value that fails to parse leaves retorno at its default, DateTime.MinValue, the
            // same result as a NULL.
            DateTime.TryParse(Convert.ToString(valor), out retorno);
            return retorno;
        }

        private string tipoEntregaFiltro()
        {
            string tipo = Convert.ToString(cmbTipo.SelectedItem);

            if (tipo == "Entrega")
                return "E";

            if (tipo == "Retirada")
                return "R";

            return "";
        }

        private string situacaoFiltroVenda()
        {
            string situacao = Convert.ToString(cmbSituacao.SelectedItem);

            // Maps each combo label to the single-letter status code stored in the table.
            // "Reprovado" returns REP, which carregarVendasPeriodo checks for by name to match
            // both R and REP.
            switch (situacao)
            {
                case "Pendente":
                    return "P";
                case "Aprovado":
                    return "A";
                case "Separacao":
                    return "S";
                case "Pendente finalizacao":
                    return "F";
                case "Finalizado":
                    return "I";
                case "Reprovado":
                    return "REP";
                default:
                    return "";
            }
        }

        private void exportarVendasExcel()
        {
            if (dgvVendas.Rows.Count == 0)
            {
                // Nothing is asked or written when the grid is empty.
                MessageBox.Show("Nao existem vendas para exportar.", "Painel Delivery", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = "Exportar vendas do delivery";
                sfd.Filter = "Arquivo CSV do Excel (*.csv)|*.csv";
                // The suggested name carries the current date and time to the minute, so exports
                // made in different minutes get different names.
                sfd.FileName = "VendasDelivery_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".csv";

                if (sfd.ShowDialog(this) != DialogResult.OK)
                    return;

                // Passing false overwrites an existing file. UTF8Encoding(true) writes a
                // byte-order mark so accented names open correctly in Excel.
                using (StreamWriter writer = new StreamWriter(sfd.FileName, false, new UTF8Encoding(true)))
                {
                    // The header order must match the value order in the loop below; both follow
                    // the grid's columns.
                    writer.WriteLine(montarLinhaCsv("Plataforma", "ID", "Pedido", "Data", "Cliente", "Situacao", "Tipo", "Taxa", "Total"));

                    foreach (DataGridViewRow row in dgvVendas.Rows)
                    {
                        if (row.IsNewRow)
                            continue;

                        // Values are the formatted cell texts, so dates and amounts are exported
                        // exactly as displayed in the grid.
                        writer.WriteLine(montarLinhaCsv(
                            valorCelula(row, "Plataforma"),
                            valorCelula(row, "ID"),
                            valorCelula(row, "NumeroVenda"),
                            valorCelula(row, "Data"),
                            valorCelula(row, "Cliente"),
                            valorCelula(row, "Situacao"),
                            valorCelula(row, "TipoEntrega"),
                            valorCelula(row, "TaxaEntrega"),
                            valorCelula(row, "Total")));
                    }
                }

                MessageBox.Show("Vendas exportadas com sucesso.", "Painel Delivery", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Every field is wrapped in double quotes and separated by semicolons, and inner quotes
        /// are doubled; for example, He said "hi" becomes "He said ""hi""". Null fields become "".
        /// </summary>
        private string montarLinhaCsv(params string[] colunas)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < colunas.Length; i++)
            {
                if (i > 0)
                    sb.Append(";");

                string valor = (colunas[i] ?? "").Replace("\"", "\"\"");
                sb.Append("\"").Append(valor).Append("\"");
            }

            return sb.ToString();
        }

        private void exportarVendasPdf()
        {
            if (dgvVendas.Rows.Count == 0)
            {
                MessageBox.Show("Nao existem vendas para gerar PDF.", "Painel Delivery", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = "Gerar PDF das vendas do delivery";
                sfd.Filter = "Arquivo PDF (*.pdf)|*.pdf";
                sfd.FileName = "VendasDelivery_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".pdf";

                if (sfd.ShowDialog(this) != DialogResult.OK)
                    return;

                // The PrintDocument is created before the printer check, and the using block
                // disposes it on the early return as well.
                using (PrintDocument doc = new PrintDocument())
                {
                    // Without this printer installed the file could not be produced, so the user
                    // is told and nothing is printed.
                    if (!impressoraPdfDisponivel())
                    {
                        MessageBox.Show(
                            "A impressora Microsoft Print to PDF nao foi encontrada neste computador.",
                            "Painel Delivery",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return;
                    }

                    doc.DocumentName = "Vendas Delivery";
                    doc.PrinterSettings.PrinterName = "Microsoft Print to PDF";
                    doc.PrinterSettings.PrintToFile = true;
                    // PrintToFile together with PrintFileName sends the printer output to the path
                    // chosen in the dialog.
                    doc.PrinterSettings.PrintFileName = sfd.FileName;
                    doc.DefaultPageSettings.Landscape = true;
                    // PrintPage is called once per page until a call leaves HasMorePages false.
                    doc.PrintPage += imprimirPaginaVendasPdf;
                    // Reset before every print, because the field still holds the last row index
                    // from any earlier export.
                    linhaPdfAtual = 0;
                    doc.Print();
                }

                MessageBox.Show("PDF gerado com sucesso.", "Painel Delivery", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void imprimirPaginaVendasPdf(object sender, PrintPageEventArgs e)
        {
            Font fonteTitulo = new Font("Segoe UI", 14F, FontStyle.Bold);
            Font fonteNormal = new Font("Segoe UI", 9F, FontStyle.Regular);
            Font fonteHeader = new Font("Segoe UI", 8F, FontStyle.Bold);
            Font fonteCelula = new Font("Segoe UI", 8F, FontStyle.Regular);
            Brush pincel = Brushes.Black;

            // Drawing starts at the top-left of the margin area. The title, the filter line and
            // the column header are drawn again on every page, and each page continues the rows
            // from linhaPdfAtual.
            int x = e.MarginBounds.Left;
            int y = e.MarginBounds.Top;
            int alturaLinha = 24;

            e.Graphics.DrawString("Vendas Delivery", fonteTitulo, pincel, x, y);
            y += 26;

            // The header shows the picker dates and combo texts at print time, which may differ
            // from the ones used for the last search if they were changed since.
            string periodo = "Periodo: " + dtpInicial.Value.ToString("dd/MM/yyyy") + " ate " + dtpFinal.Value.ToString("dd/MM/yyyy");
            string filtros = "Tipo: " + Convert.ToString(cmbTipo.SelectedItem) + " | Situacao: " + Convert.ToString(cmbSituacao.SelectedItem);
            e.Graphics.DrawString(periodo + " | " + filtros, fonteNormal, pincel, x, y);
            y += 28;

            // The nine widths match the nine titles and the nine values built per row, and they
            // add up to 880 units across the landscape page.
            int[] larguras = new int[] { 80, 60, 75, 105, 210, 120, 85, 70, 75 };
            string[] titulos = new string[] { "Plataforma", "ID", "Pedido", "Data", "Cliente", "Situacao", "Tipo", "Taxa", "Total" };

            desenharLinhaPdf(e, fonteHeader, x, y, larguras, titulos);
            y += alturaLinha;

            while (linhaPdfAtual < dgvVendas.Rows.Count)
            {
                // When the next 24-unit row would pass the bottom margin, this page ends.
                // linhaPdfAtual still points at that row, so the next call starts there.
                if (y + alturaLinha > e.MarginBounds.Bottom)
                {
                    e.HasMorePages = true;
                    return;
                }

                DataGridViewRow row = dgvVendas.Rows[linhaPdfAtual];
                // The index moves forward before the row is drawn, so a skipped row is never
                // looked at twice.
                linhaPdfAtual++;

                if (row.IsNewRow)
                    continue;

                string[] valores = new string[]
                {
                    valorCelula(row, "Plataforma"),
                    valorCelula(row, "ID"),
                    valorCelula(row, "NumeroVenda"),
                    valorCelula(row, "Data"),
                    limitarTexto(valorCelula(row, "Cliente"), 32),
                    valorCelula(row, "Situacao"),
                    valorCelula(row, "TipoEntrega"),
                    valorCelula(row, "TaxaEntrega"),
                    valorCelula(row, "Total")
                };

                desenharLinhaPdf(e, fonteCelula, x, y, larguras, valores);
                y += alturaLinha;
            }

            y += 18;
            // The footer uses the summary label texts, which carregarVendasPeriodo set for the
            // current grid content, and it is drawn only on the last page.
            e.Graphics.DrawString("Vendas: " + lblQtdVendasValor.Text + " | Taxas: " + lblTaxasValor.Text + " | Total: " + lblTotalVendasValor.Text, fonteHeader, pincel, x, y);
            e.HasMorePages = false;
        }

        private void desenharLinhaPdf(PrintPageEventArgs e, Font fonte, int x, int y, int[] larguras, string[] valores)
        {
            int atual = x;

            for (int i = 0; i < valores.Length; i++)
            {
                // Each cell is a fixed 22-unit box inside the 24-unit row step, leaving a 2-unit
                // gap between rows. The loop indexes larguras with the value index, so larguras
                // must have at least as many entries as valores.
                Rectangle retangulo = new Rectangle(atual, y, larguras[i], 22);
                e.Graphics.DrawRectangle(Pens.LightGray, retangulo);
                // Text is inset 3 units from the sides and 4 from the top, and DrawString wraps it
                // inside that smaller rectangle.
                e.Graphics.DrawString(valores[i] ?? "", fonte, Brushes.Black, new RectangleF(retangulo.X + 3, retangulo.Y + 4, retangulo.Width - 6, retangulo.Height - 4));
                atual += larguras[i];
            }
        }

        private bool impressoraPdfDisponivel()
        {
            foreach (string impressora in PrinterSettings.InstalledPrinters)
            {
                // The printer name is compared ignoring case, against the same name that
                // exportarVendasPdf assigns to PrinterName.
                if (string.Equals(impressora, "Microsoft Print to PDF", StringComparison.OrdinalIgnoreCase))
                    return true;
            }

            return false;
        }

        private string valorCelula(DataGridViewRow row, string nomeColuna)
        {
            // A missing column returns an empty string instead of throwing, so the exports still
            // work if a column is renamed.
            if (!row.DataGridView.Columns.Contains(nomeColuna))
                return "";

            object valor = row.Cells[nomeColuna].Value;
            return valor == null ? "" : Convert.ToString(valor);
        }

        private string limitarTexto(string texto, int tamanho)
        {
            // Text no longer than the limit, or only whitespace, comes back unchanged; null
            // becomes "". Longer text keeps its first tamanho characters; for example, a
            // 40-character name keeps 32.
            if (string.IsNullOrWhiteSpace(texto) || texto.Length <= tamanho)
                return texto ?? "";

            return texto.Substring(0, tamanho);
        }

        private string descricaoSituacao(string situacao)
        {
            // The code is trimmed and upper-cased before the match, so " a " and "A" both give
            // "Aprovado".
            switch ((situacao ?? "").Trim().ToUpperInvariant())
            {
                case "P":
                    return "Pendente";
                case "A":
                    return "Aprovado";
                case "S":
                    return "Separacao";
                case "F":
                    return "Pendente finalizacao";
                case "I":
                    return "Finalizado";
                case "R":
                case "REP":
                    return "Reprovado";
                default:
                    // Unknown codes are shown as stored, without trimming, and blank ones as "Nao
                    // informado".
                    return string.IsNullOrWhiteSpace(situacao) ? "Nao informado" : situacao;
            }
        }

        private string descricaoTipoEntrega(string tipo)
        {
            // These spellings are the same ones the type filter in carregarVendasPeriodo accepts,
            // so a row shown as Entrega or Retirada also matches that filter.
            switch ((tipo ?? "").Trim().ToUpperInvariant())
            {
                case "E":
                case "ENTREGA":
                    return "Entrega";
                case "R":
                case "RETIRADA":
                case "RETIRADA NO LOCAL":
                    return "Retirada";
                default:
                    return string.IsNullOrWhiteSpace(tipo) ? "Nao informado" : tipo;
            }
        }
    }
}
