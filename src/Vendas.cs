using ACBrLib.BAL;
using ACBrLib.PosPrinter;
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Tela de vendas da retaguarda (não é o PDV): cliente, vendedor, produtos (com leitura de peso
    /// na balança), desconto e forma de pagamento. Finalizar grava a venda pela classe
    /// Principal.Classes.Vendas (VendaC, VendaD e o título do pagamento em ContaReceber), baixa o
    /// estoque pela classe Estoque e lança o valor no caixa aberto do terminal (CaixaD). A venda
    /// gravada pode ser buscada, impressa (ImpressaoACBR) e cancelada com a permissão de cancelar
    /// vendas, enquanto não tiver nota fiscal nem título já recebido.
    /// </summary>
    public partial class Vendas : Form
    {
        Conexao conn = new Conexao();

        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        ACBrPosPrinter posPrinter;

        ACBrBAL bal;

        CultureInfo ptBR = new CultureInfo("pt-BR");

        DataRow produtoAtual;

        public Vendas(ACBrPosPrinter posPrinter, ACBrBAL bal)
        {
            InitializeComponent();
            this.posPrinter = posPrinter;
            this.bal = bal;
        }

        private void Vendas_Load(object sender, EventArgs e)
        {
            // Only binds the connection to comando. The later writes call conn.conectar() without
            // setting comando.Connection again, so they depend on this binding.
            comando.Connection = conn.conectar();
            conn.desconectar();

            IniFile ini = new IniFile(System.IO.Directory.GetCurrentDirectory() + "\\Parametros.ini");
            txbTerminal.Text = ini.IniReadValue("CAIXA", "Terminal");

            try
            {
                DataTable vendedores = SelecaoRegistro.Consultar("SELECT Codigo, Nome FROM Vendedor WHERE ISNULL(Inativo, 'N') = 'N' ORDER BY Nome");
                // A blank row with code 0 lets the sale have no seller. limpatela selects it, and
                // the sale then saves vendor "0".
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
                MessageBox.Show("Falha ao buscar os vendedores. Erro: " + erro.Message);
            }

            btnLerPeso.Visible = bal != null;
            limpatela();
        }

        private void Vendas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form only when no sale is loaded and the grid is empty.
                // Otherwise it clears the screen.
                if (txbCodigo.Text == "" && dgvItens.Rows.Count == 0)
                    Close();
                else
                    limpatela();
            }

            if (e.KeyCode == Keys.F10)
                salvarToolStripMenuItem_Click(sender, EventArgs.Empty);

            // Enter moves to the next field, or back with Shift, except in the grid, which keeps
            // its own handling. In the price field, Enter inserts the item.
            if (e.KeyCode == Keys.Return && !dgvItens.Focused)
            {
                e.SuppressKeyPress = true;
                if (ActiveControl == txbPreco)
                    btnInserir_Click(sender, EventArgs.Empty);
                else
                    SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void txbNomeCliente_Leave(object sender, EventArgs e)
        {
            // The code is cleared first, so a name that finds no match never keeps the previous
            // client's code.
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

        #region Itens

        private void txbProduto_Leave(object sender, EventArgs e)
        {
            if (txbProduto.Text.Trim() != "")
                resolveProduto();
        }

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
            // The quantity is filled only when it is blank, so a weight read before choosing the
            // product is kept. The price is always replaced by PrecoVenda.
            if (txbQuantidade.Text.Trim() == "")
                txbQuantidade.Text = "1";
            return true;
        }

        /// <summary>
        /// Lê o peso da balança de checkout para a quantidade do item.
        /// </summary>
        private void btnLerPeso_Click(object sender, EventArgs e)
        {
            try
            {
                decimal peso = bal.LePeso(3000);
                // A weight of zero or less counts as no reading and leaves the quantity unchanged.
                if (peso <= 0)
                {
                    MessageBox.Show("A balança não informou o peso!", "Balança", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Written in pt-BR with three decimals, e.g. "1,250", so btnInserir parses it with
                // the same culture.
                txbQuantidade.Text = peso.ToString("N3", ptBR);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Não foi possível ler o peso: " + erro.Message, "Balança", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnInserir_Click(object sender, EventArgs e)
        {
            // A filled code means a saved sale is on screen, and its items cannot change.
            if (txbCodigo.Text != "")
            {
                MessageBox.Show("Venda já finalizada não pode ser alterada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (txbProduto.Text.Trim() == "")
            {
                MessageBox.Show("Informe o produto!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProduto.Focus();
                return;
            }

            // Looks the product up again when the typed code no longer matches the resolved one.
            // This happens when the code is edited and Enter goes straight to insert without
            // leaving the field.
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

            // Estoque insuficiente segue a regra do parâmetro VENDA_ESTOQUE_NEGATIVO.
            string codigo = produtoAtual["Codigo"].ToString();
            // "N" blocks the item and "A" asks the user. Any other answer lets the item through.
            string estoque = new Estoque().verificaEstoqueNegativo(codigo, parametros.CodEmpresa, (float)quantidade);
            if (estoque == "N")
            {
                MessageBox.Show("Produto sem estoque suficiente!", "Estoque", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (estoque == "A" && MessageBox.Show("Produto sem estoque suficiente. Deseja vender assim mesmo?", "Estoque", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Example: 1,235 × 9,99 = 12,33765, stored as 12,34.
            decimal total = Math.Round(quantidade * preco, 2);

            // The cell order must match the grid columns. Values are stored as pt-BR text and read
            // back by name through valor().
            dgvItens.Rows.Add((dgvItens.Rows.Count + 1).ToString(), codigo, produtoAtual["Descricao"].ToString(), produtoAtual["Unidade"].ToString(),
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
            if (dgvItens.CurrentRow == null || txbCodigo.Text != "")
                return;

            dgvItens.Rows.Remove(dgvItens.CurrentRow);
            // Renumbering only keeps the displayed item column at 1..n. Saving counts items on its
            // own.
            for (int i = 0; i < dgvItens.Rows.Count; i++)
                dgvItens.Rows[i].Cells["colItem"].Value = (i + 1).ToString();
            atualizaTotal();
        }

        private void txbDesconto_Leave(object sender, EventArgs e)
        {
            if (txbDesconto.Text.Trim() == "")
                txbDesconto.Text = "0,00";
            atualizaTotal();
        }

        decimal valor(DataGridViewRow linha, string coluna)
        {
            // Cells hold pt-BR text, e.g. "1.234,50", so they are parsed with the same culture. A
            // cell that is not a number throws.
            return decimal.Parse(Convert.ToString(linha.Cells[coluna].Value), NumberStyles.Number, ptBR);
        }

        decimal subTotal()
        {
            decimal total = 0;
            foreach (DataGridViewRow linha in dgvItens.Rows)
                total += valor(linha, "colPrecoTotal");
            return total;
        }

        decimal desconto()
        {
            // Text that cannot be parsed counts as a 0 discount. A negative value is only rejected
            // when the sale is saved.
            decimal.TryParse(txbDesconto.Text, NumberStyles.Number, ptBR, out decimal valorDesconto);
            return valorDesconto;
        }

        void atualizaTotal()
        {
            lblTotal.Text = "Subtotal: R$ " + subTotal().ToString("N2", ptBR) + "\nDesconto: R$ " + desconto().ToString("N2", ptBR) +
                "\nTotal: R$ " + (subTotal() - desconto()).ToString("N2", ptBR);
        }

        #endregion

        /// <summary>
        /// Finaliza a venda (F10 ou o botão).
        /// </summary>
        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
            {
                MessageBox.Show("Venda já finalizada!", "Vendas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (dgvItens.Rows.Count == 0)
            {
                MessageBox.Show("Não pode gravar venda sem produto!", "Vendas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProduto.Focus();
                return;
            }

            decimal subtotal = subTotal();
            decimal valorDesconto = desconto();
            // The discount must be at least 0 and strictly below the subtotal, so the saved total
            // is always above zero. A discount equal to the subtotal is refused.
            if (valorDesconto < 0 || valorDesconto >= subtotal)
            {
                MessageBox.Show("Desconto inválido!", "Vendas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDesconto.Focus();
                return;
            }

            // The payment type is the first three letters of the combo text. Text shorter than
            // three characters falls back to DIN.
            string forma = cmbFormaPagamento.Text.Length >= 3 ? cmbFormaPagamento.Text.Substring(0, 3) : "DIN";

            if ((forma == "CRD" || forma == "CHP") && txbCodCliente.Text == "")
            {
                MessageBox.Show("Para venda a prazo o cliente deve ser informado!", "Vendas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNomeCliente.Focus();
                return;
            }

            DateTime vencimento = DateTime.Today;
            // A due date is read only for CRD, CHP and CRC. Every other type uses today.
            if ((forma == "CRD" || forma == "CHP" || forma == "CRC") && !DateTime.TryParse(dateVencimento.Text, ptBR, DateTimeStyles.None, out vencimento))
            {
                MessageBox.Show("Vencimento inválido!", "Vendas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dateVencimento.Focus();
                return;
            }

            decimal total = subtotal - valorDesconto;
            // Without a client, the sale goes to client code 1 under the name CONSUMIDOR.
            string codigoCliente = txbCodCliente.Text == "" ? "1" : txbCodCliente.Text;
            string nomeCliente = txbNomeCliente.Text.Trim() == "" ? "CONSUMIDOR" : txbNomeCliente.Text.Trim();
            string vendedor = cmbVendedor.SelectedValue == null ? "0" : cmbVendedor.SelectedValue.ToString();

            Principal.Classes.Vendas vendas = new Principal.Classes.Vendas();

            // insereVendaC gets amounts with a dot and no grouping, e.g. "1234.50". insereVendaD
            // below gets pt-BR text for quantity and prices, e.g. "1.234,50", and a dot-formatted
            // discount. Keep each argument in the format it has now.
            string codigoVenda = vendas.insereVendaC(codigoCliente, nomeCliente, forma, total.ToString("0.00", CultureInfo.InvariantCulture),
                subtotal.ToString("0.00", CultureInfo.InvariantCulture), valorDesconto.ToString("0.00", CultureInfo.InvariantCulture),
                parametros.CodEmpresa.ToString(), parametros.usuario, "", "0", "", "F", txbTerminal.Text, "", vendedor);

            // "0" or an empty code means the header was not inserted.
            if (codigoVenda == "0" || codigoVenda == "")
            {
                MessageBox.Show("Não foi possível inserir a venda, verifique com o suporte!", "Vendas", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // O desconto da venda é rateado nos itens pelo valor de cada um; o último leva o resto.
            decimal descontoRateado = 0;
            int item = 0;
            foreach (DataGridViewRow linha in dgvItens.Rows)
            {
                item++;
                decimal totalItem = valor(linha, "colPrecoTotal");
                // The order discount is split across the items in proportion to their totals, and
                // the last item takes what is left so the parts add up exactly. Example: a
                // discount of 10,00 on three items of 10,00 each gives 3,33, 3,33 and 3,34.
                // Division by subtotal cannot be by zero, because the check above makes subtotal
                // greater than the discount, which is at least 0.
                decimal descontoItem = item == dgvItens.Rows.Count ? valorDesconto - descontoRateado : Math.Round(valorDesconto * totalItem / subtotal, 2);
                descontoRateado += descontoItem;

                bool ok = vendas.insereVendaD(codigoVenda, Convert.ToString(linha.Cells["colCodProduto"].Value), Convert.ToString(linha.Cells["colNomeProduto"].Value),
                    valor(linha, "colQuantidade").ToString("N3", ptBR), valor(linha, "colPrecoVenda").ToString("N2", ptBR), Convert.ToString(linha.Cells["colUnidade"].Value),
                    item.ToString(), parametros.CodEmpresa.ToString(), totalItem.ToString("N2", ptBR), valor(linha, "colPrecoCusto").ToString("N2", ptBR),
                    descontoItem.ToString("0.00", CultureInfo.InvariantCulture), "0", Convert.ToString(linha.Cells["colEAN"].Value));

                if (!ok)
                {
                    MessageBox.Show("Não foi possível inserir o item " + item + " da venda " + codigoVenda + ", verifique com o suporte!", "Vendas", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // A client code that is not numeric goes to the title as 0.
            int clienteTitulo = int.TryParse(codigoCliente, out int numeroCliente) ? numeroCliente : 0;
            // A failure here only shows a warning. Stock and caixa are still updated below.
            if (!vendas.insereVendaPagamento(codigoVenda, forma, DateTime.Today, vencimento, total.ToString("N2", ptBR), parametros.CodEmpresa, parametros.usuario,
                clienteTitulo, nomeCliente, "VENDA: " + codigoVenda))
                MessageBox.Show("Não foi possível gravar o pagamento da venda " + codigoVenda + ", verifique com o suporte!", "Vendas", MessageBoxButtons.OK, MessageBoxIcon.Error);

            Estoque estoque = new Estoque();
            foreach (DataGridViewRow linha in dgvItens.Rows)
                estoque.insereEstoque(Convert.ToString(linha.Cells["colCodProduto"].Value), "S", (float)valor(linha, "colQuantidade"), parametros.CodEmpresa, "VENDA: " + codigoVenda, parametros.usuario);

            lancaCaixa(codigoVenda, forma, total, codigoCliente, nomeCliente);

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(nomeCliente, "VENDA", "INSERT", "VENDA: " + codigoVenda + " " + forma + " VALOR: " + total.ToString("N2", ptBR));

            // Set before printing because imprimir reads the code from txbCodigo. limpatela clears
            // it afterwards.
            txbCodigo.Text = codigoVenda;
            txbCodigo.Enabled = false;

            if (MessageBox.Show("Venda " + codigoVenda + " finalizada! Deseja imprimir?", "Vendas", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                imprimir();

            limpatela();
        }

        /// <summary>
        /// Lança a venda no caixa aberto do terminal (CaixaD), na coluna da forma de pagamento.
        /// </summary>
        void lancaCaixa(string codigoVenda, string forma, decimal total, string codigoCliente, string nomeCliente)
        {
            string[] colunas = { "DIN", "CHV", "CHP", "CRC", "CRD", "PIX" };
            // Types outside this list get no caixa entry at all.
            if (Array.IndexOf(colunas, forma) < 0)
                return;

            try
            {
                DataTable caixa = SelecaoRegistro.Consultar("SELECT Codigo FROM CaixaC WHERE Terminal = @Terminal AND Status = 'A' AND CodEmp = @CodEmp",
                    "@Terminal", txbTerminal.Text, "@CodEmp", parametros.CodEmpresa);
                // With no open caixa for this terminal and company, the sale is not posted to the
                // caixa and no message is shown.
                if (caixa.Rows.Count == 0)
                    return;

                // Disconnects first so the connection is always opened from a closed state. No
                // catch here: the finally closes the connection, and any error goes up to the
                // caller.
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodCaixaC", caixa.Rows[0]["Codigo"]);
                comando.Parameters.AddWithValue("@Valor", total);
                comando.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
                comando.Parameters.AddWithValue("@CodVenda", codigoVenda);
                comando.Parameters.AddWithValue("@CodCli", codigoCliente);
                comando.Parameters.AddWithValue("@NomeCli", nomeCliente);
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                // A column name cannot be passed as a parameter, so the column is built from
                // forma. Forma only reaches this point when it is one of the six values checked
                // above, each a CaixaD column.
                comando.CommandText = "INSERT INTO CaixaD(CodCaixaC, Tipo, " + forma + ", Terminal, CodVenda, CodCli, NomeCli, DataHora, Usuario) " +
                    "VALUES (@CodCaixaC, 'VENDA', @Valor, @Terminal, @CodVenda, @CodCli, @NomeCli, getdate(), @Usuario)";
                comando.ExecuteNonQuery();
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void toolImprimir_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Busque a venda que será impressa!", "Vendas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            imprimir();
        }

        void imprimir()
        {
            try
            {
                new ImpressaoACBR().GerarPDFImpressaoVenda(txbCodigo.Text);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Não foi possível imprimir a venda: " + erro.Message, "Vendas", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar venda",
                SelecaoRegistro.Consultar("SELECT TOP 200 Codigo, CONVERT(VARCHAR(10), DataMovimento, 103) Data, NomeCliente Cliente, FormaPagamento Forma, TotalVenda Total FROM VendaC " +
                    "WHERE CodEmp = @CodEmp AND Status <> 'A' AND (@pesquisa = '' OR NomeCliente LIKE '%' + @pesquisa + '%') ORDER BY Codigo DESC",
                    "@CodEmp", parametros.CodEmpresa, "@pesquisa", txbNomeCliente.Text.Trim()));

            if (linha != null)
                buscaVenda(Convert.ToInt32(linha["Codigo"]));
        }

        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            // The Enabled check keeps a sale that is already shown from being reloaded. A code
            // that is not numeric is ignored.
            if (txbCodigo.Text != "" && txbCodigo.Enabled && int.TryParse(txbCodigo.Text, out int codigo))
                buscaVenda(codigo);
        }

        void buscaVenda(int codigo)
        {
            DataTable cabecalho = SelecaoRegistro.Consultar("SELECT Codigo, CodCliente, NomeCliente, DataHora, FormaPagamento, ISNULL(Desconto, 0) Desconto, ISNULL(CodVendedor, 0) CodVendedor, Terminal " +
                "FROM VendaC WHERE Codigo = @Codigo AND CodEmp = @CodEmp AND Status <> 'A'", "@Codigo", codigo, "@CodEmp", parametros.CodEmpresa);
            if (cabecalho.Rows.Count == 0)
            {
                // The screen is cleared even when nothing is found, so no earlier sale stays
                // visible.
                limpatela();
                MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            limpatela();
            DataRow venda = cabecalho.Rows[0];
            txbCodigo.Text = venda["Codigo"].ToString();
            txbCodCliente.Text = venda["CodCliente"].ToString();
            txbNomeCliente.Text = venda["NomeCliente"].ToString().Trim();
            txbData.Text = venda["DataHora"] == DBNull.Value ? "" : Convert.ToDateTime(venda["DataHora"]).ToString("dd/MM/yyyy HH:mm");
            txbTerminal.Text = venda["Terminal"].ToString();
            txbDesconto.Text = Convert.ToDecimal(venda["Desconto"]).ToString("N2", ptBR);
            // Matched by prefix, because the combo text starts with the three-letter code. If
            // several items match, the last one wins.
            for (int i = 0; i < cmbFormaPagamento.Items.Count; i++)
            {
                if (cmbFormaPagamento.Items[i].ToString().StartsWith(venda["FormaPagamento"].ToString()))
                    cmbFormaPagamento.SelectedIndex = i;
            }
            if (cmbVendedor.DataSource != null)
                cmbVendedor.SelectedValue = Convert.ToInt32(venda["CodVendedor"]);

            DataTable itens = SelecaoRegistro.Consultar("SELECT CodProduto, NomeProduto, Unidade, ISNULL(Quantidade, 0) Quantidade, ISNULL(PrecoVenda, 0) PrecoVenda, ISNULL(PrecoTotal, 0) PrecoTotal, " +
                "ISNULL(PrecoCusto, 0) PrecoCusto, ISNULL(CodigoBarras, '') CodigoBarras FROM VendaD WHERE CodigoVendaC = @Codigo ORDER BY Iten", "@Codigo", codigo);
            foreach (DataRow item in itens.Rows)
            {
                // Items are renumbered from 1 in Iten order.
                dgvItens.Rows.Add((dgvItens.Rows.Count + 1).ToString(), item["CodProduto"].ToString(), item["NomeProduto"].ToString(), item["Unidade"].ToString(),
                    Convert.ToDecimal(item["Quantidade"]).ToString("N3", ptBR), Convert.ToDecimal(item["PrecoVenda"]).ToString("N2", ptBR),
                    Convert.ToDecimal(item["PrecoTotal"]).ToString("N2", ptBR), Convert.ToDecimal(item["PrecoCusto"]).ToString("N2", ptBR), item["CodigoBarras"].ToString());
            }

            atualizaTotal();
            // A disabled code field marks a loaded sale. Cancelling requires this, and a new sale
            // requires limpatela to enable the field again.
            txbCodigo.Enabled = false;
        }

        /// <summary>
        /// Cancela a venda mostrada: exige a permissão de cancelar vendas, guarda a cópia em
        /// VendaCancelamentoC/D e apaga a venda pela classe Vendas, apaga os títulos e o
        /// lançamento no caixa e devolve os produtos ao estoque.
        /// </summary>
        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Enabled means a code was typed but never loaded. Only a sale loaded by buscaVenda,
            // which disables the field, can be cancelled.
            if (txbCodigo.Text == "" || txbCodigo.Enabled)
            {
                MessageBox.Show("Busque a venda que será cancelada!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string codigoVenda = txbCodigo.Text;

            // Covers both links to an invoice: NotaFiscalC pointing at the sale, or VendaC holding
            // an invoice code. Invoices that are CANCELADA or INUTILIZADA do not block.
            DataTable nota = SelecaoRegistro.Consultar("SELECT Codigo FROM NotaFiscalC WHERE CodVendaC = @Codigo AND ISNULL(Status, '') NOT IN ('CANCELADA', 'INUTILIZADA') " +
                "UNION SELECT CodNotaFiscalC FROM VendaC WHERE Codigo = @Codigo AND ISNULL(CodNotaFiscalC, 0) <> 0", "@Codigo", codigoVenda);
            if (nota.Rows.Count > 0)
            {
                MessageBox.Show("Venda com nota fiscal: cancele pela busca de vendas, que cancela também a nota!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataTable recebidos = SelecaoRegistro.Consultar("SELECT Codigo FROM ContaReceber WHERE CodVendaC = @Codigo AND TipoPagamento IN ('CRD', 'CHP', 'CRC') AND DataPagamento IS NOT NULL",
                "@Codigo", codigoVenda);
            if (recebidos.Rows.Count > 0)
            {
                MessageBox.Show("Venda com título já recebido não pode ser cancelada!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Clears the shared fields before the dialog so credentials from an earlier dialog are
            // never reused. Both fields empty afterwards means the dialog was closed without
            // input.
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";
            UsuarioSenha uss = new UsuarioSenha("Cancelar Venda");
            uss.ShowDialog();
            string usuario = parametros.permissaousuario;
            string senha = parametros.permissaosenha;
            if (usuario == "" && senha == "")
                return;

            buscaPermissaoUsuario pu = new buscaPermissaoUsuario();
            if (pu.permissaoUsuario("PermCancelarVenda", "PERMISSAO", "CANCELAR_VENDA", usuario, senha, "VENDAS", "PERMITE CANCELAR (EXCLUIR) DEFINITIVAMENTE UMA VENDA") != "S")
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão para cancelar venda!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (MessageBox.Show("Deseja realmente cancelar a venda " + codigoVenda + "?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            int.TryParse(txbTerminal.Text, out int terminal);
            Principal.Classes.Vendas vendas = new Principal.Classes.Vendas();
            // The log is written before anything is deleted.
            vendas.gravaLogCancelamentoVenda(codigoVenda, usuario, parametros.CodEmpresa, terminal);

            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", codigoVenda);
            comando.CommandText = "DELETE FROM ContaReceber WHERE CodVendaC = @Codigo";
            comando.ExecuteNonQuery();
            // Only entries in a caixa that is still open are removed. Entries in a closed caixa
            // stay.
            comando.CommandText = "DELETE FROM CaixaD WHERE CodVenda = @Codigo AND Tipo = 'VENDA' AND CodCaixaC IN (SELECT Codigo FROM CaixaC WHERE Status = 'A')";
            comando.ExecuteNonQuery();
            conn.desconectar();

            if (!vendas.cancelaVenda(codigoVenda))
            {
                MessageBox.Show("Não foi possível cancelar a venda, verifique com o suporte!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Estoque estoque = new Estoque();
            // Stock is returned from the grid rows, which buscaVenda loaded from VendaD. Editing
            // is blocked while a sale is shown, so the rows match what was saved.
            foreach (DataGridViewRow linha in dgvItens.Rows)
                estoque.insereEstoque(Convert.ToString(linha.Cells["colCodProduto"].Value), "E", (float)valor(linha, "colQuantidade"), parametros.CodEmpresa, "CANCELAMENTO DA VENDA: " + codigoVenda, usuario);

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbNomeCliente.Text, "VENDA", "DELETE", "CANCELOU A VENDA: " + codigoVenda + " USUÁRIO: " + usuario);

            limpatela();

            MessageBox.Show("Venda Cancelada com Sucesso!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        void limpatela()
        {
            txbCodigo.Enabled = true;
            txbCodigo.Text = "";
            txbData.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
            txbCodCliente.Text = "";
            txbNomeCliente.Text = "";
            if (cmbVendedor.Items.Count > 0)
                cmbVendedor.SelectedIndex = 0;
            txbProduto.Text = "";
            txbQuantidade.Text = "1";
            txbPreco.Text = "0,00";
            lblDescricaoProduto.Text = "";
            produtoAtual = null;
            dgvItens.Rows.Clear();
            cmbFormaPagamento.SelectedIndex = 0;
            // The default due date is 30 days from today.
            dateVencimento.Text = DateTime.Today.AddDays(30).ToString("dd/MM/yyyy");
            txbDesconto.Text = "0,00";
            atualizaTotal();
            toolUsuariodata.Text = "";
            txbProduto.Focus();
        }
    }
}
