/*
 * Records a customer's product return in a Windows Forms screen. Typed items are collected in a
 * grid and checked against the chosen sale when one is given. On save they are written in one SQL
 * transaction as a header row, one detail row per grid line and, optionally, a customer credit
 * entry; after the commit each item is posted to stock and a log line is written. A saved return
 * is loaded back through buscaDevolucao and can be deleted, which removes its rows and posts
 * matching stock exits. The grid's text cells are the working state that insert, totals, save and
 * delete all read back with pt-BR parsing, and a filled txbCodigo marks a saved return that can no
 * longer be edited.
 */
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
    /// Devolução de produtos por um cliente: os itens devolvidos (de uma venda informada ou
    /// avulsos) voltam ao estoque pela classe Estoque, a devolução fica em DevolucaoC/DevolucaoD e,
    /// se pedido, o valor vira crédito do cliente (ContaReceber com DebitoCredito 'C', que a baixa
    /// de contas a receber abate). O comprovante sai pela impressora do PDV (ImpressaoACBR).
    /// Uma devolução gravada não se altera; pode ser excluída enquanto o crédito não foi usado,
    /// o que desfaz estoque e crédito.
    /// </summary>
    public partial class DevolucaoProdutos : Form
    {
        /// <summary>
        /// Connection helper; save and delete each call desconectar then conectar before their
        /// database work, so they start on a freshly opened connection.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>
        /// Single command shared by load, save and delete; Parameters.Clear runs before each set of
        /// statements because AddWithValue keeps adding to the same collection.
        /// </summary>
        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        /// <summary>
        /// Company code given by the caller; it filters sale and return searches and is stored on
        /// the saved rows and stock moves.
        /// </summary>
        int codigoEmpresa;

        /// <summary>
        /// May be null; imprimir checks it and shows a message instead of printing.
        /// </summary>
        ACBrPosPrinter posPrinter;

        /// <summary>
        /// Every grid number is formatted and parsed with this culture, so "1.234,50" round-trips
        /// through valor; writing a cell with another culture would make parsing fail or misread
        /// it.
        /// </summary>
        CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// Product last found by resolveProduto; btnInserir reuses it only while its code still
        /// equals the text in txbProduto.
        /// </summary>
        DataRow produtoAtual;

        // Itens da venda informada: código do produto -> (preço, quantidade ainda devolvível).
        Dictionary<string, decimal[]> itensVenda = new Dictionary<string, decimal[]>();

        /// <summary>
        /// Only stores the company and printer; the command gets its connection in the Load
        /// handler.
        /// </summary>
        public DevolucaoProdutos(int codigoEmpresa, ACBrPosPrinter posPrinter)
        {
            InitializeComponent();
            this.codigoEmpresa = codigoEmpresa;
            this.posPrinter = posPrinter;
        }

        /// <summary>
        /// Gives the shared command a connection object before first use and closes it at once,
        /// then sets the blank new-return state.
        /// </summary>
        private void DevolucaoProdutos_Load(object sender, EventArgs e)
        {
            comando.Connection = conn.conectar();
            conn.desconectar();
            limpatela();
        }

        private void DevolucaoProdutos_KeyDown(object sender, KeyEventArgs e)
        {
            // With code and grid both empty, Escape closes the form; otherwise it only clears the
            // screen.
            if (e.KeyCode == Keys.Escape)
            {
                if (txbCodigo.Text == "" && dgvItens.Rows.Count == 0)
                    Close();
                else
                    limpatela();
            }

            // Enter behaves like Tab (Shift+Enter goes back), except on the price box, where it
            // inserts the item; the grid is left out so Enter keeps its own behaviour there.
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
            // Cleared first so a blank or unmatched name leaves no stale code behind; save refuses
            // an empty customer code.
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
            // The found row's name replaces whatever partial text was typed.
            txbNomeCliente.Text = cliente["Nome"].ToString();
        }

        /// <summary>
        /// Com a venda informada, o cliente vem dela e só os seus itens podem ser devolvidos, até a
        /// quantidade vendida menos o que já foi devolvido dela.
        /// </summary>
        private void txbVenda_Leave(object sender, EventArgs e)
        {
            // Cleared up front, so an empty field, a saved return on screen or a sale that is not
            // found turns off the sale limits for later items.
            itensVenda.Clear();
            if (txbVenda.Text.Trim() == "" || txbCodigo.Text != "")
                return;

            // Only sales of this company whose Status is not 'A' are accepted.
            DataTable venda = SelecaoRegistro.Consultar("SELECT Codigo, CodCliente, NomeCliente FROM VendaC WHERE Codigo = @Codigo AND CodEmp = @CodEmp AND Status <> 'A'",
                "@Codigo", txbVenda.Text.Trim(), "@CodEmp", codigoEmpresa);
            if (venda.Rows.Count == 0)
            {
                txbVenda.Text = "";
                MessageBox.Show("Venda não encontrada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The sale's customer fills the form only when none was chosen; a customer already
            // chosen is kept even if it differs.
            if (venda.Rows[0]["CodCliente"] != DBNull.Value && txbCodCliente.Text == "")
            {
                txbCodCliente.Text = venda.Rows[0]["CodCliente"].ToString();
                txbNomeCliente.Text = venda.Rows[0]["NomeCliente"].ToString().Trim();
            }

            // For each product of the sale, this returns the highest unit price, the total sold
            // over all its lines and the quantity already in saved returns linked to this sale.
            // For example, lines of 2 and 3 with 1 returned earlier give Quantidade 5 and
            // Devolvido 1.
            DataTable itens = SelecaoRegistro.Consultar("SELECT d.CodProduto, MAX(ISNULL(d.PrecoVenda, 0)) PrecoVenda, SUM(ISNULL(d.Quantidade, 0)) Quantidade, " +
                "ISNULL((SELECT SUM(ISNULL(dd.Quantidade, 0)) FROM DevolucaoD dd INNER JOIN DevolucaoC dc ON dc.Codigo = dd.CodDevolucaoC " +
                "WHERE dc.CodVendaC = @Codigo AND dd.CodProduto = d.CodProduto), 0) Devolvido FROM VendaD d WHERE d.CodigoVendaC = @Codigo GROUP BY d.CodProduto",
                "@Codigo", txbVenda.Text.Trim());

            foreach (DataRow item in itens.Rows)
            {
                // Remaining is 5 − 1 = 4 in that example, stored as [price, remaining]. A
                // remaining of 0 blocks any further quantity, since insert requires a quantity
                // above zero.
                decimal restante = Convert.ToDecimal(item["Quantidade"]) - Convert.ToDecimal(item["Devolvido"]);
                itensVenda[item["CodProduto"].ToString()] = new[] { Convert.ToDecimal(item["PrecoVenda"]), restante };
            }
        }

        #region Itens

        private void txbProduto_Leave(object sender, EventArgs e)
        {
            // Skipped on an empty box, so tabbing past it does nothing.
            if (txbProduto.Text.Trim() != "")
                resolveProduto();
        }

        /// <summary>
        /// On failure it clears and refocuses the product box and returns false. On success it
        /// stores the row, replaces the typed text with the product code, fills the price from the
        /// sale when the product is one of its items or else from the product's PrecoVenda, and
        /// sets quantity to 1 only when it is blank.
        /// </summary>
        bool resolveProduto()
        {
            // Reset first so that a failed lookup leaves no earlier product for insert to use.
            produtoAtual = null;
            lblDescricaoProduto.Text = "";

            DataRow produto = SelecaoRegistro.Produto(this, txbProduto.Text, codigoEmpresa);
            if (produto == null)
            {
                MessageBox.Show("Produto não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProduto.Text = "";
                txbProduto.Focus();
                return false;
            }

            string codigo = produto["Codigo"].ToString();
            // The check applies only when a sale with items is loaded; an empty dictionary lets
            // any product be returned.
            if (itensVenda.Count > 0 && !itensVenda.ContainsKey(codigo))
            {
                MessageBox.Show("Produto não consta na venda " + txbVenda.Text + "!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProduto.Text = "";
                txbProduto.Focus();
                return false;
            }

            produtoAtual = produto;
            txbProduto.Text = codigo;
            lblDescricaoProduto.Text = produto["Descricao"].ToString();
            decimal preco = itensVenda.ContainsKey(codigo) ? itensVenda[codigo][0] : Convert.ToDecimal(produto["PrecoVenda"]);
            txbPreco.Text = preco.ToString("N2", ptBR);
            if (txbQuantidade.Text.Trim() == "")
                txbQuantidade.Text = "1";
            return true;
        }

        private void btnInserir_Click(object sender, EventArgs e)
        {
            // Only unsaved returns can take new lines.
            if (txbCodigo.Text != "")
            {
                MessageBox.Show("Devolução já gravada não pode ser alterada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (txbProduto.Text.Trim() == "")
            {
                MessageBox.Show("Informe o produto!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProduto.Focus();
                return;
            }

            // Resolves again when the box was edited after the last lookup, so the added row
            // always matches the code shown.
            if ((produtoAtual == null || produtoAtual["Codigo"].ToString() != txbProduto.Text.Trim()) && !resolveProduto())
                return;

            // Parsed with pt-BR, so "1,5" means one and a half; quantity must be above zero, while
            // a zero price is accepted.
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

            string codigo = produtoAtual["Codigo"].ToString();
            if (itensVenda.ContainsKey(codigo))
            {
                // Sums the grid lines for this product plus the new quantity against the remaining
                // amount. With 4 remaining and 3 already in the grid, adding 2 gives 5 > 4, which
                // is rejected; adding 1 is allowed.
                decimal jaNaGrade = 0;
                foreach (DataGridViewRow linha in dgvItens.Rows)
                {
                    if (Convert.ToString(linha.Cells["colCodProduto"].Value) == codigo)
                        jaNaGrade += valor(linha, "colQuantidade");
                }

                if (jaNaGrade + quantidade > itensVenda[codigo][1])
                {
                    MessageBox.Show("Quantidade maior que a vendida (restam " + itensVenda[codigo][1].ToString("N3", ptBR) + " para devolver)!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txbQuantidade.Focus();
                    return;
                }
            }

            // Math.Round uses banker's rounding by default, so 3 × 2,335 = 7,005 becomes 7,00, not
            // 7,01.
            decimal total = Math.Round(quantidade * preco, 2);

            // Values follow the grid's column order: item number, code, name, unit, quantity (N3),
            // unit price, line total, cost and EAN. Save, delete and totals read cells back by
            // column name.
            dgvItens.Rows.Add((dgvItens.Rows.Count + 1).ToString(), codigo, produtoAtual["Descricao"].ToString(), produtoAtual["Unidade"].ToString(),
                quantidade.ToString("N3", ptBR), preco.ToString("N2", ptBR), total.ToString("N2", ptBR),
                Convert.ToDecimal(produtoAtual["PrecoCusto"]).ToString("N2", ptBR), produtoAtual["EAN"].ToString());

            // Clearing produtoAtual forces the next insert to resolve its product again.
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
            // Ignored on a saved return or when no row is selected.
            if (dgvItens.CurrentRow == null || txbCodigo.Text != "")
                return;

            dgvItens.Rows.Remove(dgvItens.CurrentRow);
            // Renumbers items 1..n so numbering stays continuous after a middle row is removed.
            for (int i = 0; i < dgvItens.Rows.Count; i++)
                dgvItens.Rows[i].Cells["colItem"].Value = (i + 1).ToString();
            atualizaTotal();
        }

        decimal valor(DataGridViewRow linha, string coluna)
        {
            // Throws on an empty or non-numeric cell, so every numeric cell must hold text
            // formatted with ptBR.
            return decimal.Parse(Convert.ToString(linha.Cells[coluna].Value), NumberStyles.Number, ptBR);
        }

        decimal totalItens()
        {
            // Adds line totals that were already rounded, so the header total and the credit equal
            // the sum the user sees.
            decimal total = 0;
            foreach (DataGridViewRow linha in dgvItens.Rows)
                total += valor(linha, "colPrecoTotal");
            return total;
        }

        void atualizaTotal()
        {
            lblTotal.Text = "Itens: " + dgvItens.Rows.Count + "   Total devolvido: R$ " + totalItens().ToString("N2", ptBR);
        }

        #endregion

        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Guards in order: not already saved, at least one line, and a customer code present.
            if (txbCodigo.Text != "")
            {
                MessageBox.Show("Devolução já gravada não pode ser alterada!", "Devolução", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (dgvItens.Rows.Count == 0)
            {
                MessageBox.Show("Devolução sem produto não pode ser gravada!", "Devolução", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProduto.Focus();
                return;
            }

            if (txbCodCliente.Text == "")
            {
                MessageBox.Show("Cliente Não Pode Ficar em Branco!", "Devolução", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNomeCliente.Focus();
                return;
            }

            decimal total = totalItens();
            int codigo;

            SqlTransaction transacao = null;
            try
            {
                // Reopens the connection, then binds the command to it and to the new transaction
                // so every statement below runs inside that transaction.
                conn.desconectar();
                SqlConnection conexao = conn.conectar();
                transacao = conexao.BeginTransaction();
                comando.Connection = conexao;
                comando.Transaction = transacao;

                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                comando.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text.Trim());
                comando.Parameters.AddWithValue("@TotalDevolucao", total);
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                // A blank sale field is stored as NULL rather than an empty string.
                comando.Parameters.AddWithValue("@CodVendaC", txbVenda.Text.Trim() == "" ? (object)DBNull.Value : txbVenda.Text.Trim());
                // SCOPE_IDENTITY in the same batch returns the key created by this insert. It
                // links the detail lines and the credit row and also appears in the stock and log
                // texts.
                comando.CommandText = "INSERT INTO DevolucaoC(CodCliente, NomeCliente, DataHora, TotalDevolucao, Usuario, CodEmp, CodVendaC) " +
                    "VALUES (@CodCliente, @NomeCliente, getdate(), @TotalDevolucao, @Usuario, @CodEmp, @CodVendaC); SELECT CAST(SCOPE_IDENTITY() AS int);";
                codigo = Convert.ToInt32(comando.ExecuteScalar());

                // One detail row per grid line, so a product added twice gives two rows.
                foreach (DataGridViewRow linha in dgvItens.Rows)
                {
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@CodDevolucaoC", codigo);
                    comando.Parameters.AddWithValue("@CodProduto", Convert.ToString(linha.Cells["colCodProduto"].Value));
                    comando.Parameters.AddWithValue("@NomeProduto", Convert.ToString(linha.Cells["colNomeProduto"].Value));
                    comando.Parameters.AddWithValue("@Quantidade", valor(linha, "colQuantidade"));
                    comando.Parameters.AddWithValue("@PrecoVenda", valor(linha, "colPrecoVenda"));
                    comando.Parameters.AddWithValue("@PrecoTotal", valor(linha, "colPrecoTotal"));
                    comando.CommandText = "INSERT INTO DevolucaoD(CodDevolucaoC, CodProduto, NomeProduto, Quantidade, PrecoVenda, PrecoTotal) " +
                        "VALUES (@CodDevolucaoC, @CodProduto, @NomeProduto, @Quantidade, @PrecoVenda, @PrecoTotal)";
                    comando.ExecuteNonQuery();
                }

                // O crédito fica em aberto para o cliente; a baixa de contas a receber o abate.
                if (chkGerarCredito.Checked && total > 0)
                {
                    // The credit row uses type 1 'DEVOLUCAO', is due today as a single installment
                    // marked 'C' and is linked by CodDevolucaoC so that delete can find it. It is
                    // skipped when the box is unchecked or every price was zero.
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                    comando.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text.Trim());
                    comando.Parameters.AddWithValue("@Valor", total);
                    comando.Parameters.AddWithValue("@Observacao", "CRÉDITO DA DEVOLUÇÃO: " + codigo);
                    comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                    comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                    comando.Parameters.AddWithValue("@CodDevolucaoC", codigo);
                    comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, " +
                        "Observacao, TipoPagamento, DebitoCredito, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodDevolucaoC) " +
                        "VALUES (1, 'DEVOLUCAO', getdate(), getdate(), @CodCliente, @NomeCliente, @Valor, 1, 1, @Observacao, 'CRD', 'C', @CodEmp, getdate(), @Usuario, @CodDevolucaoC)";
                    comando.ExecuteNonQuery();
                }

                // Nulled after commit, so the catch rolls back only a transaction that is still
                // open; if BeginTransaction itself failed, there is nothing to roll back.
                transacao.Commit();
                transacao = null;
            }
            catch (Exception erro)
            {
                // Rollback undoes the header, lines and credit together. The return skips stock
                // and log, and txbCodigo stays empty so the save can be tried again.
                if (transacao != null)
                    transacao.Rollback();
                MessageBox.Show("Erro ao gravar a devolução: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Detaches the finished transaction from the shared command before later uses such
                // as delete, and closes the connection.
                comando.Transaction = null;
                conn.desconectar();
            }

            // Os produtos devolvidos voltam ao estoque.
            Estoque estoque = new Estoque();
            // Runs only after a successful commit: each line is posted as an "E" entry, its
            // quantity converted to float and its text set to "DEVOLUÇÃO: " plus the new code.
            foreach (DataGridViewRow linha in dgvItens.Rows)
            {
                estoque.insereEstoque(Convert.ToString(linha.Cells["colCodProduto"].Value), "E", (float)valor(linha, "colQuantidade"), codigoEmpresa,
                    "DEVOLUÇÃO: " + codigo, parametros.usuario);
            }

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbNomeCliente.Text, "DEVOLUCAO", "INSERT", "DEVOLUÇÃO: " + codigo + " VALOR: " + total.ToString("N2", ptBR));

            // Filling the code and disabling the box marks the return as saved; from here insert,
            // remove and save refuse changes.
            txbCodigo.Text = codigo.ToString();
            txbCodigo.Enabled = false;

            if (MessageBox.Show("Devolução " + codigo + " Gravada com Sucesso! Deseja imprimir o comprovante?", "Devolução", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                imprimir();
        }

        private void toolImprimir_Click(object sender, EventArgs e)
        {
            // Only a saved return has a code the receipt can be built from.
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha uma devolução gravada para imprimir!", "Devolução", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            imprimir();
        }

        void imprimir()
        {
            // Without a configured printer, only a message is shown.
            if (posPrinter == null)
            {
                MessageBox.Show("Impressora do PDV não configurada!", "Devolução", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The terminal name comes from Parametros.ini in the current directory, key Terminal
            // under section CAIXA.
            IniFile ini = new IniFile(System.IO.Directory.GetCurrentDirectory() + "\\Parametros.ini");
            string retorno = new ImpressaoACBR().impressaoDevolucaoACBR(txbCodigo.Text, posPrinter, ini.IniReadValue("CAIXA", "Terminal"));
            // Any result other than "OK" is shown as the error text.
            if (retorno != "OK")
                MessageBox.Show("Não foi possível imprimir, verifique a impressora: " + retorno, "Devolução", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lists this company's returns newest first, with dates in dd/mm/yyyy through SQL
            // style 103.
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar devolução",
                SelecaoRegistro.Consultar("SELECT Codigo, CONVERT(VARCHAR(10), DataHora, 103) Data, NomeCliente Cliente, TotalDevolucao Total, CodVendaC Venda FROM DevolucaoC " +
                    "WHERE CodEmp = @CodEmp ORDER BY Codigo DESC", "@CodEmp", codigoEmpresa));

            if (linha != null)
                buscaDevolucao(Convert.ToInt32(linha["Codigo"]));
        }

        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            // Loads only while the box is enabled, meaning on a new-return screen; non-numeric
            // text is ignored.
            if (txbCodigo.Text != "" && txbCodigo.Enabled && int.TryParse(txbCodigo.Text, out int codigo))
                buscaDevolucao(codigo);
        }

        void buscaDevolucao(int codigo)
        {
            // The header is found by its code alone.
            DataTable cabecalho = SelecaoRegistro.Consultar("SELECT Codigo, CodCliente, NomeCliente, DataHora, CodVendaC FROM DevolucaoC WHERE Codigo = @Codigo", "@Codigo", codigo);
            if (cabecalho.Rows.Count == 0)
            {
                limpatela();
                MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // limpatela also empties itensVenda, so a loaded return has no sale limits; the
            // current date it sets is replaced just below.
            limpatela();
            DataRow devolucao = cabecalho.Rows[0];
            txbCodigo.Text = devolucao["Codigo"].ToString();
            txbCodCliente.Text = devolucao["CodCliente"].ToString();
            txbNomeCliente.Text = devolucao["NomeCliente"].ToString();
            txbVenda.Text = devolucao["CodVendaC"].ToString();
            txbData.Text = devolucao["DataHora"] == DBNull.Value ? "" : Convert.ToDateTime(devolucao["DataHora"]).ToString("dd/MM/yyyy HH:mm");

            // The LEFT JOIN keeps lines whose product row is missing, giving an empty unit and
            // EAN; the name comes from the saved line.
            DataTable itens = SelecaoRegistro.Consultar("SELECT d.CodProduto, d.NomeProduto, ISNULL(p.Unidade, '') Unidade, ISNULL(d.Quantidade, 0) Quantidade, ISNULL(d.PrecoVenda, 0) PrecoVenda, " +
                "ISNULL(d.PrecoTotal, 0) PrecoTotal, ISNULL(p.EAN, '') EAN FROM DevolucaoD d LEFT JOIN Produto p ON p.Codigo = d.CodProduto WHERE d.CodDevolucaoC = @Codigo", "@Codigo", codigo);
            foreach (DataRow item in itens.Rows)
            {
                // Cost is not stored with the return, so the cost column is shown as "0,00".
                dgvItens.Rows.Add((dgvItens.Rows.Count + 1).ToString(), item["CodProduto"].ToString(), item["NomeProduto"].ToString(), item["Unidade"].ToString(),
                    Convert.ToDecimal(item["Quantidade"]).ToString("N3", ptBR), Convert.ToDecimal(item["PrecoVenda"]).ToString("N2", ptBR),
                    Convert.ToDecimal(item["PrecoTotal"]).ToString("N2", ptBR), "0,00", item["EAN"].ToString());
            }

            atualizaTotal();
            // Both boxes are locked; txbVenda_Leave also returns early while a code is present.
            txbCodigo.Enabled = false;
            txbVenda.Enabled = false;
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletion works on the return currently shown.
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha uma devolução para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Crédito já usado na baixa de títulos impede desfazer a devolução.
            DataTable creditoUsado = SelecaoRegistro.Consultar("SELECT Codigo FROM ContaReceber WHERE CodDevolucaoC = @Codigo AND DataPagamento IS NOT NULL", "@Codigo", txbCodigo.Text);
            if (creditoUsado.Rows.Count > 0)
            {
                MessageBox.Show("O crédito desta devolução já foi utilizado, ela não pode ser excluída!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("Deseja realmente excluir? Os produtos saem do estoque e o crédito do cliente é cancelado.", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // Kept before limpatela clears the box, for the stock and log texts.
            string codigo = txbCodigo.Text;

            // Deletes credit, then lines, then header on the shared command; only unpaid credit
            // rows are removed, and the check above has already refused any paid ones.
            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", codigo);
            comando.CommandText = "DELETE FROM ContaReceber WHERE CodDevolucaoC = @Codigo AND DataPagamento IS NULL";
            comando.ExecuteNonQuery();
            comando.CommandText = "DELETE FROM DevolucaoD WHERE CodDevolucaoC = @Codigo";
            comando.ExecuteNonQuery();
            comando.CommandText = "DELETE FROM DevolucaoC WHERE Codigo = @Codigo";
            comando.ExecuteNonQuery();
            conn.desconectar();

            Estoque estoque = new Estoque();
            // Posts an "S" exit for each grid line, reversing the entries made on save; it relies
            // on the grid holding the saved lines, as it does after buscaDevolucao or right after
            // a save.
            foreach (DataGridViewRow linha in dgvItens.Rows)
            {
                estoque.insereEstoque(Convert.ToString(linha.Cells["colCodProduto"].Value), "S", (float)valor(linha, "colQuantidade"), codigoEmpresa,
                    "EXCLUSÃO DA DEVOLUÇÃO: " + codigo, parametros.usuario);
            }

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbNomeCliente.Text, "DEVOLUCAO", "DELETE", "DEVOLUÇÃO: " + codigo);

            // Resets the form to a new return before confirming.
            limpatela();

            MessageBox.Show("Devolução Excluida com Sucesso!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        /// <summary>
        /// Returns the form to a blank new return: both locked boxes are enabled again, the sale
        /// limits and the current product are dropped, credit generation is checked by default and
        /// focus goes to the code box.
        /// </summary>
        void limpatela()
        {
            txbCodigo.Enabled = true;
            txbCodigo.Text = "";
            txbData.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
            txbCodCliente.Text = "";
            txbNomeCliente.Text = "";
            txbVenda.Enabled = true;
            txbVenda.Text = "";
            itensVenda.Clear();
            txbProduto.Text = "";
            txbQuantidade.Text = "1";
            txbPreco.Text = "0,00";
            lblDescricaoProduto.Text = "";
            produtoAtual = null;
            chkGerarCredito.Checked = true;
            dgvItens.Rows.Clear();
            atualizaTotal();
            toolUsuariodata.Text = "";
            txbCodigo.Focus();
        }
    }
}
