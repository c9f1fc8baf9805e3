/*
 * Edits one service order (OS): a client, vehicle data, a free-text description, a grid of
 * services and a grid of products entered through lookup boxes, and a separate discount for each
 * group. Every total is recomputed from the grid cell texts, which are written and parsed in pt-BR
 * format. Saving writes the header and replaces all detail rows inside one SQL transaction.
 * Closing saves first, then builds a sale through Principal.Classes.Vendas, links the sale and its
 * receivables to the order, sets Status 'F', may post an entry to the terminal's open till, and
 * takes the products out of stock. The status text box is the flag that blocks edits, and the
 * shared SqlCommand is reused by every operation, so each one clears its parameters and reconnects
 * first.
 */
using ACBrLib.PosPrinter;
using Principal.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Ordem de serviço: cliente, veículo (placa e km), descrição, serviços (Servico com o preço da
    /// empresa) e produtos, com descontos. Gravar abre ou altera a OS (OrdemServicoC, OrdemServicoS,
    /// OrdemServicoP; situação 'A'). Fechar OS gera a venda pela classe Principal.Classes.Vendas
    /// ligada à OS (VendaC.CodOrdemServicoC, e os títulos em ContaReceber), baixa o estoque dos
    /// produtos, lança no caixa do terminal e marca a OS como fechada ('F'). A impressão é a da
    /// classe Principal.Classes.OrdemServico.
    /// </summary>
    public partial class OrdemServico : Form
    {
        /// <summary>
        /// Connection helper shared by all database work in the form; each operation calls
        /// desconectar before conectar, and again when it ends.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>
        /// Shared by every write in the form: each use clears Parameters and sets CommandText
        /// before it executes, and gravaOS also swaps its Connection and Transaction.
        /// </summary>
        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        ACBrPosPrinter posPrinter;

        /// <summary>
        /// Code of the order to load when the form opens; any text that is not an integer leaves
        /// the form empty.
        /// </summary>
        string osInicial;

        /// <summary>
        /// Read from Parametros.ini on Load; used to find the open till and passed to the sale
        /// header and the till entry.
        /// </summary>
        string terminal = "";

        /// <summary>
        /// Every quantity, price and total is written into the grids with this culture and parsed
        /// back with it in valor, so "1.234,50" reads as 1234.50; both sides have to use the same
        /// culture.
        /// </summary>
        CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// Row from the last successful product lookup; btnInserir_Click reuses it only while its
        /// Codigo still equals the product box, otherwise it looks the product up again.
        /// </summary>
        DataRow produtoAtual;
        /// <summary>
        /// Same as produtoAtual, but for the service lookup used by btnInserirServico_Click.
        /// </summary>
        DataRow servicoAtual;

        /// <summary>
        /// codigoOS: ordem de serviço a abrir já carregada ("" para uma nova).
        /// </summary>
        public OrdemServico(ACBrPosPrinter posPrinter, string codigoOS)
        {
            InitializeComponent();
            this.posPrinter = posPrinter;
            // A null code becomes "", so the TryParse in Load fails and the form opens as a new
            // order.
            this.osInicial = codigoOS ?? "";
        }

        private void OrdemServico_Load(object sender, EventArgs e)
        {
            // Gives the shared command the helper's connection and then releases it; later
            // operations reconnect before they execute.
            comando.Connection = conn.conectar();
            conn.desconectar();

            // The path is built from the process working directory, which is not necessarily the
            // executable's folder.
            IniFile ini = new IniFile(System.IO.Directory.GetCurrentDirectory() + "\\Parametros.ini");
            terminal = ini.IniReadValue("CAIXA", "Terminal");

            try
            {
                DataTable vendedores = SelecaoRegistro.Consultar("SELECT Codigo, Nome FROM Vendedor WHERE ISNULL(Inativo, 'N') = 'N' ORDER BY Nome");
                // The blank row with Codigo 0 goes in at index 0, so "no seller" is a selectable
                // choice, is what limpatela selects, and is saved as 0.
                DataRow nenhum = vendedores.NewRow();
                nenhum["Codigo"] = 0;
                nenhum["Nome"] = "";
                vendedores.Rows.InsertAt(nenhum, 0);
                cmbVendedor.DisplayMember = "Nome";
                cmbVendedor.ValueMember = "Codigo";
                cmbVendedor.DataSource = vendedores;
            }
            catch (Exception erro)
            {
                // After this failure the combo has no data source; gravaOS then sends "0", and
                // buscaOS skips setting the seller.
                MessageBox.Show("Falha ao buscar os vendedores. Erro: " + erro.Message);
            }

            // Resets every field to defaults, including payment index 0 and a due date 30 days
            // ahead, before any order is loaded.
            limpatela();

            if (int.TryParse(osInicial, out int codigo))
                buscaOS(codigo);
        }

        private void OrdemServico_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form only when nothing has been entered; otherwise it clears
                // the screen, so the first press discards the current order without saving and a
                // second press closes.
                if (txbCodigo.Text == "" && dgvItens.Rows.Count == 0 && dgvServicos.Rows.Count == 0)
                    Close();
                else
                    limpatela();
            }

            // Enter behaves like Tab, except inside the two grids and the description box, which
            // keep their own handling; SuppressKeyPress stops the key from reaching the focused
            // control.
            if (e.KeyCode == Keys.Return && !dgvItens.Focused && !dgvServicos.Focused && ActiveControl != txbDescricaoServico)
            {
                e.SuppressKeyPress = true;
                // In a price box, Enter inserts the line, so quantity then price then Enter adds
                // an item without the mouse.
                if (ActiveControl == txbPreco)
                    btnInserir_Click(sender, EventArgs.Empty);
                else if (ActiveControl == txbPrecoServico)
                    btnInserirServico_Click(sender, EventArgs.Empty);
                else
                    SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        bool aberta()
        {
            // Open or closed is read only from this text: buscaOS sets it from Status, closing
            // sets "FECHADA", and limpatela puts back "ABERTA".
            return txbStatus.Text != "FECHADA";
        }

        private void txbNomeCliente_Leave(object sender, EventArgs e)
        {
            // The code is cleared first, so a name that does not resolve leaves no code, and
            // gravaOS refuses to save.
            txbCodCliente.Text = "";
            if (txbNomeCliente.Text.Trim() == "")
                return;

            DataRow cliente = SelecaoRegistro.Cliente(this, txbNomeCliente.Text);
            if (cliente == null)
            {
                txbNomeCliente.Text = "";
                MessageBox.Show("Cliente não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            txbCodCliente.Text = cliente["Codigo"].ToString();
            txbNomeCliente.Text = cliente["Nome"].ToString();
        }

        #region Serviços

        private void txbServico_Leave(object sender, EventArgs e)
        {
            if (txbServico.Text.Trim() != "")
                resolveServico();
        }

        /// <summary>
        /// Typed text is first tried as an exact service code; when it is not numeric or no row
        /// matches, it becomes a substring search on the description. The rows go to Selecionar so
        /// the user can pick one. Example: "12" with no service 12 lists every service whose
        /// description contains "12". Returns false and clears the box when nothing is chosen.
        /// </summary>
        bool resolveServico()
        {
            servicoAtual = null;
            lblDescricaoServico.Text = "";

            string pesquisa = txbServico.Text.Trim();
            // The LEFT JOIN with ISNULL gives a price of 0 when the service has no price for the
            // current company, so the service can still be added at a typed price.
            const string sql = "SELECT s.Codigo, s.Descricao, ISNULL(sp.PrecoVenda, 0) PrecoVenda, ISNULL(s.DiasAlerta, '0') DiasAlerta FROM Servico s " +
                "LEFT JOIN ServicoPreco sp ON sp.CodServico = s.Codigo AND sp.CodEmp = @CodEmp WHERE ISNULL(s.Inativo, 'N') = 'N' AND ";
            // Starting with an empty table lets non-numeric text go straight to the description
            // search.
            DataTable tabela = new DataTable();
            if (int.TryParse(pesquisa, out int codigo))
                tabela = SelecaoRegistro.Consultar(sql + "s.Codigo = @codigo", "@CodEmp", parametros.CodEmpresa, "@codigo", codigo);
            if (tabela.Rows.Count == 0)
                tabela = SelecaoRegistro.Consultar(sql + "s.Descricao LIKE '%' + @descricao + '%' ORDER BY s.Descricao", "@CodEmp", parametros.CodEmpresa, "@descricao", pesquisa);

            DataRow servico = SelecaoRegistro.Selecionar(this, "Selecionar serviço", tabela);
            if (servico == null)
            {
                MessageBox.Show("Serviço não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbServico.Text = "";
                txbServico.Focus();
                return false;
            }

            servicoAtual = servico;
            txbServico.Text = servico["Codigo"].ToString();
            lblDescricaoServico.Text = servico["Descricao"].ToString();
            // Fills the price in pt-BR form, e.g. 150 shows "150,00", and keeps any quantity
            // already typed, defaulting to 1 only when the box is blank.
            txbPrecoServico.Text = Convert.ToDecimal(servico["PrecoVenda"]).ToString("N2", ptBR);
            if (txbQuantidadeServico.Text.Trim() == "")
                txbQuantidadeServico.Text = "1";
            return true;
        }

        private void btnInserirServico_Click(object sender, EventArgs e)
        {
            if (!aberta())
            {
                MessageBox.Show("OS fechada não pode ser alterada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (txbServico.Text.Trim() == "")
            {
                MessageBox.Show("Informe o serviço!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbServico.Focus();
                return;
            }

            // Looks the service up again when the box was edited after the last lookup; without
            // this check, the row from an earlier lookup would be inserted under a different code.
            if ((servicoAtual == null || servicoAtual["Codigo"].ToString() != txbServico.Text.Trim()) && !resolveServico())
                return;

            // Quantity must parse in pt-BR and be above zero, while a price of zero is allowed.
            if (!decimal.TryParse(txbQuantidadeServico.Text, NumberStyles.Number, ptBR, out decimal quantidade) || quantidade <= 0)
            {
                MessageBox.Show("Quantidade deve ser maior que zero!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbQuantidadeServico.Focus();
                return;
            }

            if (!decimal.TryParse(txbPrecoServico.Text, NumberStyles.Number, ptBR, out decimal preco) || preco < 0)
            {
                MessageBox.Show("Preço inválido!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbPrecoServico.Focus();
                return;
            }

            // Cell order must match the grid columns: code, description, quantity (N3), price
            // (N2), total, days for the alert. The total is rounded to 2 places with Math.Round's
            // default to-even rule, e.g. 0,5 × 0,25 = 0,125 becomes 0,12. Later totals add up
            // these rounded texts.
            dgvServicos.Rows.Add(servicoAtual["Codigo"].ToString(), servicoAtual["Descricao"].ToString(), quantidade.ToString("N3", ptBR), preco.ToString("N2", ptBR),
                Math.Round(quantidade * preco, 2).ToString("N2", ptBR), servicoAtual["DiasAlerta"].ToString());

            // Clears the entry fields and the cached lookup so the next service starts fresh.
            servicoAtual = null;
            txbServico.Text = "";
            txbQuantidadeServico.Text = "1";
            txbPrecoServico.Text = "0,00";
            lblDescricaoServico.Text = "";
            atualizaTotal();
            txbServico.Focus();
        }

        private void btnRemoverServico_Click(object sender, EventArgs e)
        {
            // Does nothing without a selected row or when the order is closed.
            if (dgvServicos.CurrentRow == null || !aberta())
                return;

            dgvServicos.Rows.Remove(dgvServicos.CurrentRow);
            atualizaTotal();
        }

        #endregion

        #region Produtos

        private void txbProduto_Leave(object sender, EventArgs e)
        {
            if (txbProduto.Text.Trim() != "")
                resolveProduto();
        }

        /// <summary>
        /// Product lookup goes through SelecaoRegistro.Produto for the current company; the
        /// returned row must hold Codigo, Descricao, PrecoVenda, Unidade, PrecoCusto and EAN, which
        /// are read here and in btnInserir_Click.
        /// </summary>
        bool resolveProduto()
        {
            produtoAtual = null;
            lblDescricaoProduto.Text = "";

            DataRow produto = SelecaoRegistro.Produto(this, txbProduto.Text, parametros.CodEmpresa);
            if (produto == null)
            {
                MessageBox.Show("Produto não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProduto.Text = "";
                txbProduto.Focus();
                return false;
            }

            produtoAtual = produto;
            txbProduto.Text = produto["Codigo"].ToString();
            lblDescricaoProduto.Text = produto["Descricao"].ToString();
            txbPreco.Text = Convert.ToDecimal(produto["PrecoVenda"]).ToString("N2", ptBR);
            if (txbQuantidade.Text.Trim() == "")
                txbQuantidade.Text = "1";
            return true;
        }

        private void btnInserir_Click(object sender, EventArgs e)
        {
            if (!aberta())
            {
                MessageBox.Show("OS fechada não pode ser alterada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (txbProduto.Text.Trim() == "")
            {
                MessageBox.Show("Informe o produto!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProduto.Focus();
                return;
            }

            // Same re-lookup rule as for services: a stale cached product is never inserted under
            // a new code.
            if ((produtoAtual == null || produtoAtual["Codigo"].ToString() != txbProduto.Text.Trim()) && !resolveProduto())
                return;

            if (!decimal.TryParse(txbQuantidade.Text, NumberStyles.Number, ptBR, out decimal quantidade) || quantidade <= 0)
            {
                MessageBox.Show("Quantidade deve ser maior que zero!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbQuantidade.Focus();
                return;
            }

            if (!decimal.TryParse(txbPreco.Text, NumberStyles.Number, ptBR, out decimal preco) || preco < 0)
            {
                MessageBox.Show("Preço inválido!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbPreco.Focus();
                return;
            }

            // Line total rounded to 2 places, e.g. 3 × 12,345 = 37,035 gives 37,04 because the
            // digit before the 5 is odd under to-even rounding.
            decimal total = Math.Round(quantidade * preco, 2);

            // Columns are item, code, description, unit, quantity, price, total, cost and EAN.
            // Cost and EAN are not written to OrdemServicoP; they are carried in the grid for the
            // sale lines built when closing.
            dgvItens.Rows.Add((dgvItens.Rows.Count + 1).ToString(), produtoAtual["Codigo"].ToString(), produtoAtual["Descricao"].ToString(), produtoAtual["Unidade"].ToString(),
                quantidade.ToString("N3", ptBR), preco.ToString("N2", ptBR), total.ToString("N2", ptBR),
                Convert.ToDecimal(produtoAtual["PrecoCusto"]).ToString("N2", ptBR), produtoAtual["EAN"].ToString());

            produtoAtual = null;
            txbProduto.Text = "";
            txbQuantidade.Text = "1";
            txbPreco.Text = "0,00";
            lblDescricaoProduto.Text = "";
            atualizaTotal();
            txbProduto.Focus();
        }

        private void btnRemover_Click(object sender, EventArgs e)
        {
            if (dgvItens.CurrentRow == null || !aberta())
                return;

            dgvItens.Rows.Remove(dgvItens.CurrentRow);
            // Renumbers after a removal so items stay 1..n, e.g. removing item 2 of 3 makes the
            // old item 3 into item 2; the number is saved as Iten.
            for (int i = 0; i < dgvItens.Rows.Count; i++)
                dgvItens.Rows[i].Cells["colItem"].Value = (i + 1).ToString();
            atualizaTotal();
        }

        #endregion

        #region Totais

        decimal valor(DataGridViewRow linha, string coluna)
        {
            // Parses a cell as pt-BR text, so every row must hold a number in that column; an
            // empty cell becomes "" and decimal.Parse throws FormatException.
            return decimal.Parse(Convert.ToString(linha.Cells[coluna].Value), NumberStyles.Number, ptBR);
        }

        decimal soma(DataGridView grade, string coluna)
        {
            // An empty grid sums to 0.
            decimal total = 0;
            foreach (DataGridViewRow linha in grade.Rows)
                total += valor(linha, coluna);
            return total;
        }

        decimal texto(TextBox caixa)
        {
            // Blank or unparsable text yields 0 because TryParse leaves the out value at 0, e.g.
            // "abc" gives 0 and "10,5" gives 10.5.
            decimal.TryParse(caixa.Text, NumberStyles.Number, ptBR, out decimal numero);
            return numero;
        }

        decimal totalServicos() { return soma(dgvServicos, "colPrecoTotalServico"); }
        decimal totalProdutos() { return soma(dgvItens, "colPrecoTotal"); }
        /// <summary>
        /// Net total: services minus their discount plus products minus theirs, e.g. services
        /// 200,00 with 20,00 off and products 50,00 with no discount give 230,00.
        /// </summary>
        decimal totalOS() { return totalServicos() - texto(txbDescontoServico) + totalProdutos() - texto(txbDescontoProduto); }

        private void txbDesconto_Leave(object sender, EventArgs e)
        {
            // Handler for both discount boxes, so sender must be a TextBox; a blank box becomes
            // "0,00" before the totals refresh.
            TextBox caixa = (TextBox)sender;
            if (caixa.Text.Trim() == "")
                caixa.Text = "0,00";
            atualizaTotal();
        }

        void atualizaTotal()
        {
            // Shows the net value of each group and the order total; it does not check the
            // discounts, so an oversized discount shows a negative figure until gravaOS rejects
            // it.
            lblTotal.Text = "Serviços: R$ " + (totalServicos() - texto(txbDescontoServico)).ToString("N2", ptBR) +
                "\nProdutos: R$ " + (totalProdutos() - texto(txbDescontoProduto)).ToString("N2", ptBR) +
                "\nTotal OS: R$ " + totalOS().ToString("N2", ptBR);
        }

        #endregion

        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves with the confirmation message shown.
            gravaOS(true);
        }

        /// <summary>
        /// Grava a OS aberta; devolve o código ou 0 quando não gravou.
        /// </summary>
        int gravaOS(bool avisa)
        {
            // Checks run in order: open status, client code, at least one service or product, then
            // the discounts. Each failure shows a message and returns 0, which toolFecharOS_Click
            // reads as not saved.
            if (!aberta())
            {
                MessageBox.Show("OS fechada não pode ser alterada!", "Ordem de Serviço", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }

            if (txbCodCliente.Text == "")
            {
                MessageBox.Show("Cliente Não Pode Ficar em Branco!", "Ordem de Serviço", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNomeCliente.Focus();
                return 0;
            }

            if (dgvServicos.Rows.Count == 0 && dgvItens.Rows.Count == 0)
            {
                MessageBox.Show("Informe os serviços ou produtos da OS!", "Ordem de Serviço", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbServico.Focus();
                return 0;
            }

            // Each discount must lie between 0 and its own group total, e.g. services of 100,00
            // allow up to 100,00 off services, whatever the product total is.
            if (texto(txbDescontoServico) < 0 || texto(txbDescontoServico) > totalServicos() || texto(txbDescontoProduto) < 0 || texto(txbDescontoProduto) > totalProdutos())
            {
                MessageBox.Show("Desconto inválido!", "Ordem de Serviço", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDescontoServico.Focus();
                return 0;
            }

            // A single seller is stored on every service and product row; with no data source
            // selected it is "0".
            string vendedor = cmbVendedor.SelectedValue == null ? "0" : cmbVendedor.SelectedValue.ToString();
            int codigo;

            SqlTransaction transacao = null;
            try
            {
                // Opens a fresh connection, begins the transaction on it, and binds the shared
                // command to both, so the header and all detail statements commit or roll back
                // together.
                conn.desconectar();
                SqlConnection conexao = conn.conectar();
                transacao = conexao.BeginTransaction();
                comando.Connection = conexao;
                comando.Transaction = transacao;

                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                comando.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text.Trim());
                comando.Parameters.AddWithValue("@Placa", txbPlaca.Text.Trim());
                comando.Parameters.AddWithValue("@KmInicial", txbKmInicial.Text.Trim());
                comando.Parameters.AddWithValue("@KMFinal", txbKmFinal.Text.Trim());
                comando.Parameters.AddWithValue("@DescricaoServico", txbDescricaoServico.Text.Trim());
                comando.Parameters.AddWithValue("@TotalServico", totalServicos());
                comando.Parameters.AddWithValue("@TotalProduto", totalProdutos());
                comando.Parameters.AddWithValue("@DescontoServico", texto(txbDescontoServico));
                comando.Parameters.AddWithValue("@DescontoProduto", texto(txbDescontoProduto));
                comando.Parameters.AddWithValue("@TotalOS", totalOS());
                comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);

                // An empty code box means the header has never been saved.
                bool novo = txbCodigo.Text == "";
                if (novo)
                {
                    comando.CommandText = "INSERT INTO OrdemServicoC(CodCliente, NomeCliente, Placa, KmInicial, KMFinal, DescricaoServico, TotalServico, TotalProduto, DescontoServico, " +
                        "DescontoProduto, TotalOS, Status, DataMovimento, CodEmp) VALUES (@CodCliente, @NomeCliente, @Placa, @KmInicial, @KMFinal, @DescricaoServico, " +
                        "@TotalServico, @TotalProduto, @DescontoServico, @DescontoProduto, @TotalOS, 'A', getdate(), @CodEmp); SELECT CAST(SCOPE_IDENTITY() AS int);";
                    // SCOPE_IDENTITY, cast to int, returns the key generated by this insert, and
                    // it becomes the order code for the detail rows.
                    codigo = Convert.ToInt32(comando.ExecuteScalar());
                }
                else
                {
                    codigo = int.Parse(txbCodigo.Text);
                    comando.Parameters.AddWithValue("@Codigo", codigo);
                    // The Status = 'A' condition leaves a header whose Status is no longer 'A'
                    // unchanged.
                    comando.CommandText = "UPDATE OrdemServicoC SET CodCliente = @CodCliente, NomeCliente = @NomeCliente, Placa = @Placa, KmInicial = @KmInicial, KMFinal = @KMFinal, " +
                        "DescricaoServico = @DescricaoServico, TotalServico = @TotalServico, TotalProduto = @TotalProduto, DescontoServico = @DescontoServico, " +
                        "DescontoProduto = @DescontoProduto, TotalOS = @TotalOS WHERE Codigo = @Codigo AND Status = 'A'";
                    comando.ExecuteNonQuery();

                    // Details are replaced as a whole: all existing service and product rows are
                    // deleted and reinserted from the grids, so a row removed on screen disappears
                    // from the database.
                    comando.CommandText = "DELETE FROM OrdemServicoS WHERE CodOrdemServicoC = @Codigo";
                    comando.ExecuteNonQuery();
                    comando.CommandText = "DELETE FROM OrdemServicoP WHERE CodOrdemServicoC = @Codigo";
                    comando.ExecuteNonQuery();
                }

                foreach (DataGridViewRow linha in dgvServicos.Rows)
                {
                    // Alert days come from the grid text, and anything unparsable becomes 0. With
                    // days above 0 the alert date is today plus the days, e.g. 90 saved today
                    // falls 90 days from now; otherwise it is NULL. Each save recalculates it from
                    // the save date.
                    int.TryParse(Convert.ToString(linha.Cells["colDiasAlerta"].Value), out int dias);
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@CodOrdemServicoC", codigo);
                    comando.Parameters.AddWithValue("@CodServico", Convert.ToString(linha.Cells["colCodServico"].Value));
                    comando.Parameters.AddWithValue("@NomeServico", Convert.ToString(linha.Cells["colNomeServico"].Value));
                    comando.Parameters.AddWithValue("@Quantidade", valor(linha, "colQuantidadeServico"));
                    comando.Parameters.AddWithValue("@PrecoVenda", valor(linha, "colPrecoVendaServico"));
                    comando.Parameters.AddWithValue("@PrecoTotal", valor(linha, "colPrecoTotalServico"));
                    comando.Parameters.AddWithValue("@CodVendedor", vendedor);
                    comando.Parameters.AddWithValue("@DiasAlerta", dias.ToString());
                    comando.Parameters.AddWithValue("@DataAlerta", dias > 0 ? (object)DateTime.Today.AddDays(dias) : DBNull.Value);
                    comando.CommandText = "INSERT INTO OrdemServicoS(CodOrdemServicoC, CodServico, NomeServico, Quantidade, PrecoVenda, PrecoTotal, CodVendedor, DiasAlerta, DataAlerta) " +
                        "VALUES (@CodOrdemServicoC, @CodServico, @NomeServico, @Quantidade, @PrecoVenda, @PrecoTotal, @CodVendedor, @DiasAlerta, @DataAlerta)";
                    comando.ExecuteNonQuery();
                }

                foreach (DataGridViewRow linha in dgvItens.Rows)
                {
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@CodOrdemServicoC", codigo);
                    // Item number, unit and values come from the grid; cost and EAN are not
                    // stored.
                    comando.Parameters.AddWithValue("@Iten", Convert.ToString(linha.Cells["colItem"].Value));
                    comando.Parameters.AddWithValue("@CodProduto", Convert.ToString(linha.Cells["colCodProduto"].Value));
                    comando.Parameters.AddWithValue("@NomeProduto", Convert.ToString(linha.Cells["colNomeProduto"].Value));
                    comando.Parameters.AddWithValue("@Unidade", Convert.ToString(linha.Cells["colUnidade"].Value));
                    comando.Parameters.AddWithValue("@Quantidade", valor(linha, "colQuantidade"));
                    comando.Parameters.AddWithValue("@PrecoVenda", valor(linha, "colPrecoVenda"));
                    comando.Parameters.AddWithValue("@PrecoTotal", valor(linha, "colPrecoTotal"));
                    comando.Parameters.AddWithValue("@CodVendedor", vendedor);
                    comando.CommandText = "INSERT INTO OrdemServicoP(CodOrdemServicoC, Iten, CodProduto, NomeProduto, Unidade, Quantidade, PrecoVenda, PrecoTotal, CodVendedor) " +
                        "VALUES (@CodOrdemServicoC, @Iten, @CodProduto, @NomeProduto, @Unidade, @Quantidade, @PrecoVenda, @PrecoTotal, @CodVendedor)";
                    comando.ExecuteNonQuery();
                }

                transacao.Commit();
                // Cleared right after Commit so the catch block never tries to roll back a
                // committed transaction.
                transacao = null;

                // Shows the new code and disables the box so its Leave handler does not reload the
                // order.
                txbCodigo.Text = codigo.ToString();
                txbCodigo.Enabled = false;

                // Closing calls this with avisa false, so only the closing messages appear.
                if (avisa)
                    MessageBox.Show(novo ? "OS " + codigo + " Gravada com Sucesso!" : "Alteração Realizada com Sucesso!", "Ordem de Serviço", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return codigo;
            }
            catch (Exception erro)
            {
                // Rolls back only when the transaction was begun and not yet committed.
                if (transacao != null)
                    transacao.Rollback();
                MessageBox.Show("Erro ao gravar a OS: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
            finally
            {
                // Detaches the finished transaction so later commands on the shared command do not
                // carry it.
                comando.Transaction = null;
                conn.desconectar();
            }
        }

        /// <summary>
        /// Fecha a OS: grava, gera a venda ligada à OS com os produtos e o pagamento, baixa o
        /// estoque, lança no caixa e marca a OS como fechada.
        /// </summary>
        private void toolFecharOS_Click(object sender, EventArgs e)
        {
            if (!aberta())
            {
                MessageBox.Show("OS já está fechada!", "Ordem de Serviço", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The payment code is the first three characters of the combo text; shorter text falls
            // back to "DIN".
            string forma = cmbFormaPagamento.Text.Length >= 3 ? cmbFormaPagamento.Text.Substring(0, 3) : "DIN";
            DateTime vencimento = DateTime.Today;
            // These three codes need a due date that parses in pt-BR; every other code uses today.
            if ((forma == "CRD" || forma == "CHP" || forma == "CRC") && !DateTime.TryParse(dateVencimento.Text, ptBR, DateTimeStyles.None, out vencimento))
            {
                MessageBox.Show("Vencimento inválido!", "Ordem de Serviço", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dateVencimento.Focus();
                return;
            }

            // The total in the confirmation comes from the screen; gravaOS then validates and
            // saves those same values.
            decimal total = totalOS();
            if (MessageBox.Show("Fechar a OS com R$ " + total.ToString("N2", ptBR) + " em " + cmbFormaPagamento.Text + "?", "Ordem de Serviço",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                return;

            // Saves first so the sale refers to the stored order; 0 means the save already showed
            // its message.
            int codigoOS = gravaOS(false);
            if (codigoOS == 0)
                return;

            string vendedor = cmbVendedor.SelectedValue == null ? "0" : cmbVendedor.SelectedValue.ToString();
            // Service and product discounts are combined into one sale discount, passed with the
            // gross and net amounts.
            decimal descontos = texto(txbDescontoServico) + texto(txbDescontoProduto);

            Principal.Classes.Vendas vendas = new Principal.Classes.Vendas();
            // Amounts go to insereVendaC in invariant "0.00" form (1234.5 becomes "1234.50"),
            // while insereVendaD and insereVendaPagamento below receive pt-BR N2 text
            // ("1.234,50"); each call keeps its own format.
            string codigoVenda = vendas.insereVendaC(txbCodCliente.Text, txbNomeCliente.Text.Trim(), forma, total.ToString("0.00", CultureInfo.InvariantCulture),
                (totalServicos() + totalProdutos()).ToString("0.00", CultureInfo.InvariantCulture), descontos.ToString("0.00", CultureInfo.InvariantCulture),
                parametros.CodEmpresa.ToString(), parametros.usuario, "OS: " + codigoOS, "0", "", "F", terminal, "", vendedor);

            // "0" or "" means no sale was created; the order stays saved and open.
            if (codigoVenda == "0" || codigoVenda == "")
            {
                MessageBox.Show("Não foi possível gerar a venda da OS, verifique com o suporte!", "Ordem de Serviço", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only products become sale lines, numbered from 1 and including cost and EAN from the
            // grid; services reach the sale only through the totals.
            int item = 0;
            foreach (DataGridViewRow linha in dgvItens.Rows)
            {
                item++;
                vendas.insereVendaD(codigoVenda, Convert.ToString(linha.Cells["colCodProduto"].Value), Convert.ToString(linha.Cells["colNomeProduto"].Value),
                    valor(linha, "colQuantidade").ToString("N3", ptBR), valor(linha, "colPrecoVenda").ToString("N2", ptBR), Convert.ToString(linha.Cells["colUnidade"].Value),
                    item.ToString(), parametros.CodEmpresa.ToString(), valor(linha, "colPrecoTotal").ToString("N2", ptBR), valor(linha, "colPrecoCusto").ToString("N2", ptBR),
                    "0", "0", Convert.ToString(linha.Cells["colEAN"].Value));
            }

            // A failed payment only shows a warning; closing goes on.
            if (!vendas.insereVendaPagamento(codigoVenda, forma, DateTime.Today, vencimento, total.ToString("N2", ptBR), parametros.CodEmpresa, parametros.usuario,
                Convert.ToInt32(txbCodCliente.Text), txbNomeCliente.Text.Trim(), "OS: " + codigoOS))
                MessageBox.Show("Não foi possível gravar o pagamento da OS " + codigoOS + ", verifique com o suporte!", "Ordem de Serviço", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // There is no catch here: an exception from these updates disconnects and then leaves
            // the method, so stock, log and the status change below do not run.
            try
            {
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodOS", codigoOS);
                comando.Parameters.AddWithValue("@CodVenda", codigoVenda);
                // Links the sale and its receivable titles to the order, then marks it closed with
                // the closing time.
                comando.CommandText = "UPDATE VendaC SET CodOrdemServicoC = @CodOS WHERE Codigo = @CodVenda";
                comando.ExecuteNonQuery();
                comando.CommandText = "UPDATE ContaReceber SET CodOrdemServicoC = @CodOS WHERE CodVendaC = @CodVenda";
                comando.ExecuteNonQuery();
                comando.CommandText = "UPDATE OrdemServicoC SET Status = 'F', DataFechamento = getdate() WHERE Codigo = @CodOS";
                comando.ExecuteNonQuery();

                // Lançamento no caixa aberto do terminal, na coluna da forma de pagamento.
                string[] colunas = { "DIN", "CHV", "CHP", "CRC", "CRD", "PIX" };
                DataTable caixa = SelecaoRegistro.Consultar("SELECT Codigo FROM CaixaC WHERE Terminal = @Terminal AND Status = 'A' AND CodEmp = @CodEmp",
                    "@Terminal", terminal, "@CodEmp", parametros.CodEmpresa);
                // Only the first open till for this terminal and company gets the entry; with
                // none, nothing is posted.
                if (caixa.Rows.Count > 0 && Array.IndexOf(colunas, forma) >= 0)
                {
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@CodCaixaC", caixa.Rows[0]["Codigo"]);
                    comando.Parameters.AddWithValue("@Valor", total);
                    comando.Parameters.AddWithValue("@Terminal", terminal);
                    comando.Parameters.AddWithValue("@CodVenda", codigoVenda);
                    comando.Parameters.AddWithValue("@CodCli", txbCodCliente.Text);
                    comando.Parameters.AddWithValue("@NomeCli", txbNomeCliente.Text.Trim());
                    comando.Parameters.AddWithValue("@CodOS", codigoOS);
                    comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                    comando.CommandText = "INSERT INTO CaixaD(CodCaixaC, Tipo, " + forma + ", Terminal, CodVenda, CodCli, NomeCli, DataHora, CodOrdemServicoC, Usuario) " +
                        "VALUES (@CodCaixaC, 'VENDA', @Valor, @Terminal, @CodVenda, @CodCli, @NomeCli, getdate(), @CodOS, @Usuario)";
                    comando.ExecuteNonQuery();
                }
            }
            finally
            {
                conn.desconectar();
            }

            // Each product is taken out of stock ("S") by its quantity, converted to float, with
            // "OS: n" as the reference.
            Estoque estoque = new Estoque();
            foreach (DataGridViewRow linha in dgvItens.Rows)
                estoque.insereEstoque(Convert.ToString(linha.Cells["colCodProduto"].Value), "S", (float)valor(linha, "colQuantidade"), parametros.CodEmpresa, "OS: " + codigoOS, parametros.usuario);

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbNomeCliente.Text, "OS", "FECHAMENTO", "OS: " + codigoOS + " VENDA: " + codigoVenda + " VALOR: " + total.ToString("N2", ptBR));

            // From here the status text blocks every edit until the screen is cleared or another
            // order is loaded.
            txbStatus.Text = "FECHADA";

            if (MessageBox.Show("OS " + codigoOS + " fechada (venda " + codigoVenda + ")! Deseja imprimir?", "Ordem de Serviço", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                imprimir();
        }

        private void toolImprimir_Click(object sender, EventArgs e)
        {
            // Printing needs a saved code, because only the code is passed to the printing class.
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Grave a OS antes de imprimir!", "Ordem de Serviço", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            imprimir();
        }

        void imprimir()
        {
            try
            {
                // A code that is not an integer and any printing error both end in the message
                // below.
                new Principal.Classes.OrdemServico().imprimeOSGrafica(Convert.ToInt32(txbCodigo.Text));
            }
            catch (Exception erro)
            {
                MessageBox.Show("Não foi possível imprimir a OS: " + erro.Message, "Ordem de Serviço", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Filters by client name substring or exact plate, using the name when it is filled
            // and the plate otherwise; with both blank it lists all orders of the company. The
            // newest 200 by code are shown.
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar OS",
                SelecaoRegistro.Consultar("SELECT TOP 200 Codigo, CONVERT(VARCHAR(10), DataMovimento, 103) Abertura, NomeCliente Cliente, Placa, TotalOS Total, " +
                    "CASE WHEN Status = 'F' THEN 'FECHADA' ELSE 'ABERTA' END Situacao FROM OrdemServicoC WHERE CodEmp = @CodEmp " +
                    "AND (@pesquisa = '' OR NomeCliente LIKE '%' + @pesquisa + '%' OR Placa = @pesquisa) ORDER BY Codigo DESC",
                    "@CodEmp", parametros.CodEmpresa, "@pesquisa", txbNomeCliente.Text.Trim() != "" ? txbNomeCliente.Text.Trim() : txbPlaca.Text.Trim()));

            if (linha != null)
                buscaOS(Convert.ToInt32(linha["Codigo"]));
        }

        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            // Loads only while the box is enabled, i.e. no order is on screen yet, and only for
            // integer text.
            if (txbCodigo.Text != "" && txbCodigo.Enabled && int.TryParse(txbCodigo.Text, out int codigo))
                buscaOS(codigo);
        }

        void buscaOS(int codigo)
        {
            DataTable cabecalho = SelecaoRegistro.Consultar("SELECT Codigo, CodCliente, NomeCliente, Placa, KmInicial, KMFinal, DescricaoServico, ISNULL(DescontoServico, 0) DescontoServico, " +
                "ISNULL(DescontoProduto, 0) DescontoProduto, Status, DataMovimento FROM OrdemServicoC WHERE Codigo = @Codigo", "@Codigo", codigo);
            // An unknown code clears the screen before the warning.
            if (cabecalho.Rows.Count == 0)
            {
                limpatela();
                MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Clears first so rows from the previous order are not mixed in.
            limpatela();
            DataRow os = cabecalho.Rows[0];
            txbCodigo.Text = os["Codigo"].ToString();
            txbCodCliente.Text = os["CodCliente"].ToString();
            txbNomeCliente.Text = os["NomeCliente"].ToString();
            txbPlaca.Text = os["Placa"].ToString();
            txbKmInicial.Text = os["KmInicial"].ToString();
            txbKmFinal.Text = os["KMFinal"].ToString();
            txbDescricaoServico.Text = os["DescricaoServico"].ToString();
            txbDescontoServico.Text = Convert.ToDecimal(os["DescontoServico"]).ToString("N2", ptBR);
            txbDescontoProduto.Text = Convert.ToDecimal(os["DescontoProduto"]).ToString("N2", ptBR);
            txbStatus.Text = os["Status"].ToString() == "F" ? "FECHADA" : "ABERTA";
            // Shows the opening date; a NULL date leaves the box empty.
            txbData.Text = os["DataMovimento"] == DBNull.Value ? "" : Convert.ToDateTime(os["DataMovimento"]).ToString("dd/MM/yyyy HH:mm");

            DataTable servicos = SelecaoRegistro.Consultar("SELECT CodServico, NomeServico, ISNULL(Quantidade, 0) Quantidade, ISNULL(PrecoVenda, 0) PrecoVenda, ISNULL(PrecoTotal, 0) PrecoTotal, " +
                "ISNULL(DiasAlerta, '0') DiasAlerta, ISNULL(CodVendedor, 0) CodVendedor FROM OrdemServicoS WHERE CodOrdemServicoC = @Codigo", "@Codigo", codigo);
            foreach (DataRow servico in servicos.Rows)
            {
                dgvServicos.Rows.Add(servico["CodServico"].ToString(), servico["NomeServico"].ToString(), Convert.ToDecimal(servico["Quantidade"]).ToString("N3", ptBR),
                    Convert.ToDecimal(servico["PrecoVenda"]).ToString("N2", ptBR), Convert.ToDecimal(servico["PrecoTotal"]).ToString("N2", ptBR), servico["DiasAlerta"].ToString());
                // The seller is set from every service row, so the last row's seller is selected;
                // it is skipped when the combo failed to load.
                if (cmbVendedor.DataSource != null)
                    cmbVendedor.SelectedValue = Convert.ToInt32(servico["CodVendedor"]);
            }

            // Cost and EAN are read from the current product and price tables, not from the order,
            // and default to 0 and "" when missing.
            DataTable produtos = SelecaoRegistro.Consultar("SELECT o.CodProduto, o.NomeProduto, o.Unidade, ISNULL(o.Quantidade, 0) Quantidade, ISNULL(o.PrecoVenda, 0) PrecoVenda, " +
                "ISNULL(o.PrecoTotal, 0) PrecoTotal, ISNULL(pre.PrecoCusto, 0) PrecoCusto, ISNULL(p.EAN, '') EAN FROM OrdemServicoP o LEFT JOIN Produto p ON p.Codigo = o.CodProduto " +
                "LEFT JOIN ProdutoPreco pre ON pre.CodProduto = o.CodProduto AND pre.CodEmp = @CodEmp WHERE o.CodOrdemServicoC = @Codigo", "@Codigo", codigo, "@CodEmp", parametros.CodEmpresa);
            foreach (DataRow produto in produtos.Rows)
            {
                // Items are numbered by load position rather than from the stored Iten.
                dgvItens.Rows.Add((dgvItens.Rows.Count + 1).ToString(), produto["CodProduto"].ToString(), produto["NomeProduto"].ToString(), produto["Unidade"].ToString(),
                    Convert.ToDecimal(produto["Quantidade"]).ToString("N3", ptBR), Convert.ToDecimal(produto["PrecoVenda"]).ToString("N2", ptBR),
                    Convert.ToDecimal(produto["PrecoTotal"]).ToString("N2", ptBR), Convert.ToDecimal(produto["PrecoCusto"]).ToString("N2", ptBR), produto["EAN"].ToString());
            }

            atualizaTotal();
            // Locks the code box so leaving it does not reload the same order.
            txbCodigo.Enabled = false;
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha uma OS para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A OS fechada tem venda: o cancelamento é feito pela busca de vendas.
            if (!aberta())
            {
                MessageBox.Show("OS fechada não pode ser excluída aqui; cancele a venda dela na busca de vendas!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Answering No shows a warning and deletes nothing.
            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Service and product rows are deleted before the header, and the header delete is
            // limited to Status 'A'.
            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
            comando.CommandText = "DELETE FROM OrdemServicoS WHERE CodOrdemServicoC = @Codigo";
            comando.ExecuteNonQuery();
            comando.CommandText = "DELETE FROM OrdemServicoP WHERE CodOrdemServicoC = @Codigo";
            comando.ExecuteNonQuery();
            comando.CommandText = "DELETE FROM OrdemServicoC WHERE Codigo = @Codigo AND Status = 'A'";
            comando.ExecuteNonQuery();
            conn.desconectar();

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            // Logs with the code still on screen, before limpatela clears it.
            log.insereLog(txbNomeCliente.Text, "OS", "DELETE", "DELETOU OS: " + txbCodigo.Text);

            limpatela();

            MessageBox.Show("OS Excluida com Sucesso!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        void limpatela()
        {
            // Re-enables the code box so typing a code and leaving it loads that order.
            txbCodigo.Enabled = true;
            txbCodigo.Text = "";
            txbData.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
            txbStatus.Text = "ABERTA";
            // Index 0 is the blank "no seller" row added on Load.
            if (cmbVendedor.Items.Count > 0)
                cmbVendedor.SelectedIndex = 0;
            txbCodCliente.Text = "";
            txbNomeCliente.Text = "";
            txbPlaca.Text = "";
            txbKmInicial.Text = "";
            txbKmFinal.Text = "";
            txbDescricaoServico.Text = "";
            txbServico.Text = "";
            txbQuantidadeServico.Text = "1";
            txbPrecoServico.Text = "0,00";
            lblDescricaoServico.Text = "";
            servicoAtual = null;
            dgvServicos.Rows.Clear();
            txbProduto.Text = "";
            txbQuantidade.Text = "1";
            txbPreco.Text = "0,00";
            lblDescricaoProduto.Text = "";
            produtoAtual = null;
            dgvItens.Rows.Clear();
            txbDescontoServico.Text = "0,00";
            txbDescontoProduto.Text = "0,00";
            // Assumes the payment combo has at least one item; index 0 is the default payment.
            cmbFormaPagamento.SelectedIndex = 0;
            // Default due date is 30 days from today in dd/MM/yyyy, matching the pt-BR parse when
            // closing.
            dateVencimento.Text = DateTime.Today.AddDays(30).ToString("dd/MM/yyyy");
            // With empty grids and zero discounts the label shows 0,00 for every total.
            atualizaTotal();
            toolUsuariodata.Text = "";
            txbCodigo.Focus();
        }
    }
}
