/*
 * Runs a form where the operator builds a product exchange in two grids, saves it in one database
 * transaction, and can later reload, print or delete it. A non-empty txbCodigo marks the screen as
 * showing a saved exchange. In that state, inserting, removing and saving are refused, and only
 * printing or deletion act. The grid cells hold pt-BR formatted text, so every total is recomputed
 * by parsing those cells with valor rather than kept in fields. Saving writes the header first to
 * get its identity, then the items and the balance entry on the same command. Stock movements and
 * the log follow only after the commit, and deletion applies the opposite movements.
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
    /// Troca de produtos: o cliente devolve itens (TrocaD, voltam ao estoque) e leva outros
    /// (TrocaV, saem do estoque), pela classe Estoque. TrocaC guarda os totais; a diferença a pagar
    /// vira título do cliente em ContaReceber (dinheiro e PIX já pagos, cartão e crediário em
    /// aberto) e a diferença a favor do cliente vira crédito (DebitoCredito 'C'), todos com
    /// CodTrocaC, que o comprovante da troca (ImpressaoACBR) lê.
    /// </summary>
    public partial class Troca : Form
    {
        /// <summary>
        /// Shared connection helper. conectar hands back the SqlConnection that comando uses, and
        /// desconectar is called around each use.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>
        /// Single command reused for every write on this form. Each write clears Parameters first
        /// so values from the previous statement do not carry into the next one.
        /// </summary>
        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        int codigoEmpresa;

        string usuario;

        /// <summary>
        /// Receipt printer passed in by the caller. It may be null, in which case imprimir refuses
        /// to print.
        /// </summary>
        ACBrPosPrinter posPrinter;

        /// <summary>
        /// Sale number given by the caller, with null turned into an empty string. Troca_Load uses
        /// it once to prefill txbVenda.
        /// </summary>
        string vendaInicial;

        /// <summary>
        /// Culture used for every number written to or parsed from the grids, so values look like
        /// 1.234,56. Writing and reading must use the same culture or valor would misread the cell
        /// text.
        /// </summary>
        CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// Product row from the last lookup on each side. It is kept so insereItem can skip a
        /// second lookup when the code box still holds the same code. It is cleared after each
        /// insertion and by limpatela.
        /// </summary>
        DataRow produtoDevolvido;
        DataRow produtoNovo;

        /// <summary>
        /// codigoVenda: venda de origem já informada ("" para nenhuma).
        /// </summary>
        public Troca(int codigoEmpresa, string usuario, ACBrPosPrinter posPrinter, string codigoVenda)
        {
            InitializeComponent();
            this.codigoEmpresa = codigoEmpresa;
            this.usuario = usuario;
            this.posPrinter = posPrinter;
            this.vendaInicial = codigoVenda ?? "";
        }

        private void Troca_Load(object sender, EventArgs e)
        {
            // Gives comando a connection before any write happens. The deletion path reopens
            // through conn without assigning comando.Connection itself.
            comando.Connection = conn.conectar();
            conn.desconectar();
            // Starts from an empty, editable exchange before any prefill.
            limpatela();

            // A sale number from the caller is handled as if the operator had typed it and left
            // the box, so the customer comes from that sale.
            if (vendaInicial != "")
            {
                txbVenda.Text = vendaInicial;
                txbVenda_Leave(txbVenda, EventArgs.Empty);
            }
        }

        private void Troca_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form only when the screen is empty. Otherwise the first press
                // clears it and a second press closes it.
                if (txbCodigo.Text == "" && dgvItensDevolvido.Rows.Count == 0 && dgvItensNovo.Rows.Count == 0)
                    Close();
                else
                    limpatela();
            }

            // Enter acts like Tab everywhere except the grids, which keep their normal handling.
            // Shift+Enter moves backwards. In a price box, Enter inserts the item, so code,
            // quantity and price can all be entered from the keyboard.
            if (e.KeyCode == Keys.Return && !dgvItensDevolvido.Focused && !dgvItensNovo.Focused)
            {
                // Keeps the focused control from also receiving the Enter as a key press.
                e.SuppressKeyPress = true;
                if (ActiveControl == txbPrecoDevolvido)
                    btnInserirDevolvido_Click(sender, EventArgs.Empty);
                else if (ActiveControl == txbPrecoNovo)
                    btnInserirNovo_Click(sender, EventArgs.Empty);
                else
                    SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void txbNomeCliente_Leave(object sender, EventArgs e)
        {
            // The code is cleared first, so a name left blank or not matched never keeps the code
            // of an earlier customer.
            txbCodCliente.Text = "";
            if (txbNomeCliente.Text.Trim() == "")
                return;

            // A null result from the lookup means no match and clears the name. A match rewrites
            // the box with the stored name.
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

        /// <summary>
        /// A venda de origem traz o cliente; os preços dos itens devolvidos saem dela.
        /// </summary>
        private void txbVenda_Leave(object sender, EventArgs e)
        {
            // A blank number has nothing to look up. A saved exchange on screen must not be
            // changed by a sale number.
            if (txbVenda.Text.Trim() == "" || txbCodigo.Text != "")
                return;

            // Only sales of this company whose Status is not 'A' are accepted.
            DataTable venda = SelecaoRegistro.Consultar("SELECT CodCliente, NomeCliente FROM VendaC WHERE Codigo = @Codigo AND CodEmp = @CodEmp AND Status <> 'A'",
                "@Codigo", txbVenda.Text.Trim(), "@CodEmp", codigoEmpresa);
            if (venda.Rows.Count == 0)
            {
                txbVenda.Text = "";
                MessageBox.Show("Venda não encontrada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The sale's customer is copied only when the sale has one and none was chosen yet, so
            // a customer picked by hand is kept.
            if (venda.Rows[0]["CodCliente"] != DBNull.Value && txbCodCliente.Text == "")
            {
                txbCodCliente.Text = venda.Rows[0]["CodCliente"].ToString();
                txbNomeCliente.Text = venda.Rows[0]["NomeCliente"].ToString().Trim();
            }
        }

        #region Itens

        private void txbProdutoDevolvido_Leave(object sender, EventArgs e)
        {
            // Resolving on leave shows the description and price before the insert button is
            // pressed.
            if (txbProdutoDevolvido.Text.Trim() != "")
                produtoDevolvido = resolveProduto(txbProdutoDevolvido, txbQuantidadeDevolvido, txbPrecoDevolvido, lblDescricaoProdutoDevolvido, true);
        }

        private void txbProdutoNovo_Leave(object sender, EventArgs e)
        {
            if (txbProdutoNovo.Text.Trim() != "")
                produtoNovo = resolveProduto(txbProdutoNovo, txbQuantidadeNovo, txbPrecoNovo, lblDescricaoProdutoNovo, false);
        }

        /// <summary>
        /// Looks up the typed product and fills its code, description and price into the given
        /// boxes, then returns the row. On failure it returns null after clearing and refocusing
        /// the code box. Quantity defaults to 1 only when empty, so a quantity typed beforehand
        /// survives.
        /// </summary>
        DataRow resolveProduto(TextBox produtoTexto, TextBox quantidade, TextBox preco, Label descricao, bool devolvido)
        {
            descricao.Text = "";

            DataRow produto = SelecaoRegistro.Produto(this, produtoTexto.Text, codigoEmpresa);
            if (produto == null)
            {
                MessageBox.Show("Produto não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                produtoTexto.Text = "";
                produtoTexto.Focus();
                return null;
            }

            // Catalogue price, used for items taken and for returns without a sale number.
            decimal precoVenda = Convert.ToDecimal(produto["PrecoVenda"]);

            // Devolvido de uma venda informada: vale o preço pago nela.
            if (devolvido && txbVenda.Text.Trim() != "")
            {
                // MAX picks one price when the product appears in several sale lines, e.g. lines
                // at 10,00 and 12,50 give 12,50. An aggregate without GROUP BY still returns one
                // row when nothing matches, holding NULL, so the DBNull check below is what
                // detects a product absent from the sale.
                DataTable vendido = SelecaoRegistro.Consultar("SELECT MAX(ISNULL(PrecoVenda, 0)) PrecoVenda FROM VendaD WHERE CodigoVendaC = @Venda AND CodProduto = @Produto",
                    "@Venda", txbVenda.Text.Trim(), "@Produto", produto["Codigo"]);
                if (vendido.Rows.Count == 0 || vendido.Rows[0]["PrecoVenda"] == DBNull.Value)
                {
                    MessageBox.Show("Produto não consta na venda " + txbVenda.Text + "!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    produtoTexto.Text = "";
                    produtoTexto.Focus();
                    return null;
                }
                precoVenda = Convert.ToDecimal(vendido.Rows[0]["PrecoVenda"]);
            }

            // The box is rewritten with the stored code, so insereItem's comparison with the
            // cached row matches.
            produtoTexto.Text = produto["Codigo"].ToString();
            descricao.Text = produto["Descricao"].ToString();
            // E.g. 1234.5 is shown as 1.234,50.
            preco.Text = precoVenda.ToString("N2", ptBR);
            if (quantidade.Text.Trim() == "")
                quantidade.Text = "1";
            return produto;
        }

        private void btnInserirDevolvido_Click(object sender, EventArgs e)
        {
            // The summary is refreshed only when a row was actually added.
            if (insereItem(ref produtoDevolvido, txbProdutoDevolvido, txbQuantidadeDevolvido, txbPrecoDevolvido, lblDescricaoProdutoDevolvido, dgvItensDevolvido, true))
                atualizaTotal();
        }

        private void btnInserirNovo_Click(object sender, EventArgs e)
        {
            if (insereItem(ref produtoNovo, txbProdutoNovo, txbQuantidadeNovo, txbPrecoNovo, lblDescricaoProdutoNovo, dgvItensNovo, false))
                atualizaTotal();
        }

        /// <summary>
        /// Validates the entry boxes and appends one row to the grid, returning true only in that
        /// case. produto is passed by ref so the caller's cached row is replaced when re-resolved
        /// and cleared after a successful insert.
        /// </summary>
        bool insereItem(ref DataRow produto, TextBox produtoTexto, TextBox quantidadeTexto, TextBox precoTexto, Label descricao, DataGridView grade, bool devolvido)
        {
            if (txbCodigo.Text != "")
            {
                MessageBox.Show("Troca já gravada não pode ser alterada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (produtoTexto.Text.Trim() == "")
            {
                MessageBox.Show("Informe o produto!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                produtoTexto.Focus();
                return false;
            }

            // The cached row is reused only if it belongs to the code now in the box. A code typed
            // without leaving the box, or a changed code, triggers a new lookup, which also
            // rewrites the price box.
            if (produto == null || produto["Codigo"].ToString() != produtoTexto.Text.Trim())
            {
                produto = resolveProduto(produtoTexto, quantidadeTexto, precoTexto, descricao, devolvido);
                if (produto == null)
                    return false;
            }

            // Parsed with pt-BR rules, so 1,5 is one and a half. Zero, negatives and unreadable
            // text are rejected.
            if (!decimal.TryParse(quantidadeTexto.Text, NumberStyles.Number, ptBR, out decimal quantidade) || quantidade <= 0)
            {
                MessageBox.Show("Quantidade deve ser maior que zero!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                quantidadeTexto.Focus();
                return false;
            }

            // A zero price is accepted. Only negatives and unreadable text are rejected.
            if (!decimal.TryParse(precoTexto.Text, NumberStyles.Number, ptBR, out decimal preco) || preco < 0)
            {
                MessageBox.Show("Preço inválido!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                precoTexto.Focus();
                return false;
            }

            // Line total rounded to cents, e.g. 0,75 × 3,99 = 2,9925 becomes 2,99. Math.Round
            // sends exact midpoints to the even cent, so 2,345 becomes 2,34.
            decimal total = Math.Round(quantidade * preco, 2);
            // Cell order must match the grid columns: item number, code, description, unit,
            // quantity with three decimals, unit price, line total, cost and EAN. gravaItens reads
            // only code, description, quantity, price and total, by column name.
            grade.Rows.Add((grade.Rows.Count + 1).ToString(), produto["Codigo"].ToString(), produto["Descricao"].ToString(), produto["Unidade"].ToString(),
                quantidade.ToString("N3", ptBR), preco.ToString("N2", ptBR), total.ToString("N2", ptBR),
                Convert.ToDecimal(produto["PrecoCusto"]).ToString("N2", ptBR), produto["EAN"].ToString());

            // Clearing the cache forces a fresh lookup for the next item.
            produto = null;
            produtoTexto.Text = "";
            quantidadeTexto.Text = "1";
            precoTexto.Text = "0,00";
            descricao.Text = "";
            produtoTexto.Focus();
            return true;
        }

        private void btnRemoverDevolvido_Click(object sender, EventArgs e)
        {
            removeItem(dgvItensDevolvido);
        }

        private void btnRemoverNovo_Click(object sender, EventArgs e)
        {
            removeItem(dgvItensNovo);
        }

        /// <summary>
        /// Removes the selected row and renumbers the first column from 1 so item numbers stay
        /// consecutive. It does nothing without a current row or while a saved exchange is shown.
        /// </summary>
        void removeItem(DataGridView grade)
        {
            if (grade.CurrentRow == null || txbCodigo.Text != "")
                return;

            grade.Rows.Remove(grade.CurrentRow);
            for (int i = 0; i < grade.Rows.Count; i++)
                grade.Rows[i].Cells[0].Value = (i + 1).ToString();
            atualizaTotal();
        }

        /// <summary>
        /// Reads a cell back as a decimal in the pt-BR format it was written in. decimal.Parse
        /// throws on text it cannot read, such as an empty cell.
        /// </summary>
        decimal valor(DataGridViewRow linha, string coluna)
        {
            return decimal.Parse(Convert.ToString(linha.Cells[coluna].Value), NumberStyles.Number, ptBR);
        }

        /// <summary>
        /// Sums one column over every row. An empty grid gives 0.
        /// </summary>
        decimal total(DataGridView grade, string coluna)
        {
            decimal soma = 0;
            foreach (DataGridViewRow linha in grade.Rows)
                soma += valor(linha, coluna);
            return soma;
        }

        void atualizaTotal()
        {
            decimal devolvido = total(dgvItensDevolvido, "colPrecoTotalDevolvido");
            decimal novo = total(dgvItensNovo, "colPrecoTotalNovo");
            // A positive difference means the customer pays and a negative one means credit. E.g.
            // returned 80,00 and taken 50,00 give −30,00, shown as Crédito para o cliente: R$
            // 30,00.
            decimal diferenca = novo - devolvido;

            string situacao = diferenca > 0 ? "Cliente paga: R$ " + diferenca.ToString("N2", ptBR)
                : diferenca < 0 ? "Crédito para o cliente: R$ " + (-diferenca).ToString("N2", ptBR) : "Sem diferença";

            lblTotal.Text = "Devolvido: R$ " + devolvido.ToString("N2", ptBR) + "   Levado: R$ " + novo.ToString("N2", ptBR) + "\n" + situacao;
        }

        #endregion

        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
            {
                MessageBox.Show("Troca já gravada não pode ser alterada!", "Troca", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // At least one returned item is required. The taken grid may be empty, which makes the
            // whole returned value a credit.
            if (dgvItensDevolvido.Rows.Count == 0)
            {
                MessageBox.Show("Informe os produtos devolvidos!", "Troca", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProdutoDevolvido.Focus();
                return;
            }

            decimal totalDevolucao = total(dgvItensDevolvido, "colPrecoTotalDevolvido");
            decimal totalVenda = total(dgvItensNovo, "colPrecoTotalNovo");
            // Same sign rule as atualizaTotal. The totals are recomputed from the cells, not read
            // from the label.
            decimal diferenca = totalVenda - totalDevolucao;

            // Crédito ou crediário ficam no nome do cliente.
            string forma = cmbFormaPagamento.Text.Length >= 3 ? cmbFormaPagamento.Text.Substring(0, 3) : "DIN";
            // The payment form is the first three letters of the combo text, or DIN when the text
            // is shorter. A credit always needs a customer, and so does a payable difference in
            // CRD. Other payment forms can be saved without one.
            if ((diferenca < 0 || (diferenca > 0 && forma == "CRD")) && txbCodCliente.Text == "")
            {
                MessageBox.Show("Cliente Não Pode Ficar em Branco para lançar crédito ou crediário!", "Troca", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNomeCliente.Focus();
                return;
            }

            // The due date is read from the screen only for a CRD difference to be paid. Every
            // other case keeps today, e.g. a PIX difference is due the day it is recorded.
            DateTime vencimento = DateTime.Today;
            if (diferenca > 0 && forma == "CRD" && !DateTime.TryParse(dateVencimento.Text, ptBR, DateTimeStyles.None, out vencimento))
            {
                MessageBox.Show("Vencimento inválido!", "Troca", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dateVencimento.Focus();
                return;
            }

            // Without a customer, header and balance entry are named CONSUMIDOR.
            string nomeCliente = txbNomeCliente.Text.Trim() == "" ? "CONSUMIDOR" : txbNomeCliente.Text.Trim();
            int codigo;

            SqlTransaction transacao = null;
            try
            {
                // The transaction starts on a freshly opened connection. comando is bound to both,
                // since SqlCommand must carry the transaction of a connection that has one
                // pending.
                conn.desconectar();
                SqlConnection conexao = conn.conectar();
                transacao = conexao.BeginTransaction();
                comando.Connection = conexao;
                comando.Transaction = transacao;

                // Header insert. SCOPE_IDENTITY in the same batch returns the new Codigo, which
                // links the items and the balance entry.
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@TotalDevolucao", totalDevolucao);
                comando.Parameters.AddWithValue("@TotalVenda", totalVenda);
                comando.Parameters.AddWithValue("@TotalTroca", diferenca);
                comando.Parameters.AddWithValue("@Usuario", usuario ?? "");
                comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text == "" ? (object)DBNull.Value : txbCodCliente.Text);
                comando.Parameters.AddWithValue("@NomeCliente", nomeCliente);
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                comando.CommandText = "INSERT INTO TrocaC(TotalDevolucao, TotalVenda, TotalTroca, UsuarioUltimaGravacao, DataHoraUltimaGravacao, CodCliente, NomeCliente, CodEmp) " +
                    "VALUES (@TotalDevolucao, @TotalVenda, @TotalTroca, @Usuario, getdate(), @CodCliente, @NomeCliente, @CodEmp); SELECT CAST(SCOPE_IDENTITY() AS int);";
                codigo = Convert.ToInt32(comando.ExecuteScalar());

                // The suffix selects each grid's column names, e.g. Novo reads colQuantidadeNovo.
                gravaItens("TrocaD", dgvItensDevolvido, "Devolvido", codigo);
                gravaItens("TrocaV", dgvItensNovo, "Novo", codigo);

                // A zero difference creates no balance entry.
                if (diferenca != 0)
                {
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text == "" ? (object)DBNull.Value : txbCodCliente.Text);
                    comando.Parameters.AddWithValue("@NomeCliente", nomeCliente);
                    // The entry stores the absolute value, and DebitoCredito carries the
                    // direction: 'C' for a credit to the customer, 'D' for a difference owed. E.g.
                    // −30,00 is stored as 30,00 with 'C'.
                    comando.Parameters.AddWithValue("@Valor", Math.Abs(diferenca));
                    comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                    comando.Parameters.AddWithValue("@Usuario", usuario ?? "");
                    comando.Parameters.AddWithValue("@CodTrocaC", codigo);
                    comando.Parameters.AddWithValue("@DataVencimento", vencimento.Date);

                    if (diferenca < 0)
                    {
                        // A credit is recorded with TipoPagamento CRD, due at once, and without
                        // payment data.
                        comando.Parameters.AddWithValue("@Observacao", "CRÉDITO DA TROCA: " + codigo);
                        comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, " +
                            "Observacao, TipoPagamento, DebitoCredito, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodTrocaC) " +
                            "VALUES (1, 'TROCA', getdate(), getdate(), @CodCliente, @NomeCliente, @Valor, 1, 1, @Observacao, 'CRD', 'C', @CodEmp, getdate(), @Usuario, @CodTrocaC)";
                    }
                    else
                    {
                        // Dinheiro e PIX entram pagos; cartão e crediário ficam em aberto.
                        bool pago = forma == "DIN" || forma == "PIX";
                        // When paid, DataPagamento and ValorPago equal to Valor are filled in the
                        // same insert. Otherwise both stay NULL. Troco is 0 either way.
                        comando.Parameters.AddWithValue("@TipoPagamento", forma);
                        comando.Parameters.AddWithValue("@Observacao", "DIFERENÇA DA TROCA: " + codigo);
                        comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, " +
                            "Observacao, TipoPagamento, DebitoCredito, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodTrocaC, DataPagamento, ValorPago, Troco) " +
                            "VALUES (1, 'TROCA', getdate(), @DataVencimento, @CodCliente, @NomeCliente, @Valor, 1, 1, @Observacao, @TipoPagamento, 'D', @CodEmp, getdate(), @Usuario, @CodTrocaC, " +
                            (pago ? "getdate(), @Valor" : "NULL, NULL") + ", 0)";
                    }
                    comando.ExecuteNonQuery();
                }

                // Clearing transacao after Commit keeps the catch block from calling Rollback on a
                // committed transaction.
                transacao.Commit();
                transacao = null;
            }
            catch (Exception erro)
            {
                // Rollback undoes header, items and balance entry together. The return skips
                // stock, log and the code box, so the screen stays editable for another try.
                if (transacao != null)
                    transacao.Rollback();
                MessageBox.Show("Erro ao gravar a troca: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Detaches the finished transaction so later commands on comando do not carry it.
                comando.Transaction = null;
                conn.desconectar();
            }

            // Stock moves only after the commit. Returned items enter with E and taken items leave
            // with S, each referenced as TROCA: followed by the code.
            Estoque estoque = new Estoque();
            foreach (DataGridViewRow linha in dgvItensDevolvido.Rows)
                estoque.insereEstoque(Convert.ToString(linha.Cells["colCodProdutoDevolvido"].Value), "E", (float)valor(linha, "colQuantidadeDevolvido"), codigoEmpresa, "TROCA: " + codigo, usuario);
            foreach (DataGridViewRow linha in dgvItensNovo.Rows)
                estoque.insereEstoque(Convert.ToString(linha.Cells["colCodProdutoNovo"].Value), "S", (float)valor(linha, "colQuantidadeNovo"), codigoEmpresa, "TROCA: " + codigo, usuario);

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(nomeCliente, "TROCA", "INSERT", "TROCA: " + codigo + " DIFERENÇA: " + diferenca.ToString("N2", ptBR));

            // Showing the code and disabling its box put the screen in the saved state that blocks
            // edits.
            txbCodigo.Text = codigo.ToString();
            txbCodigo.Enabled = false;

            if (MessageBox.Show("Troca " + codigo + " Gravada com Sucesso! Deseja imprimir o comprovante?", "Troca", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                imprimir();
        }

        /// <summary>
        /// Inserts one row per grid line into the given item table under the header code. It runs
        /// on comando and so inside the open transaction. The table name is concatenated into the
        /// SQL, so callers pass only fixed names.
        /// </summary>
        void gravaItens(string tabela, DataGridView grade, string sufixo, int codigo)
        {
            foreach (DataGridViewRow linha in grade.Rows)
            {
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodTrocaC", codigo);
                comando.Parameters.AddWithValue("@CodProduto", Convert.ToString(linha.Cells["colCodProduto" + sufixo].Value));
                comando.Parameters.AddWithValue("@NomeProduto", Convert.ToString(linha.Cells["colNomeProduto" + sufixo].Value));
                comando.Parameters.AddWithValue("@Quantidade", valor(linha, "colQuantidade" + sufixo));
                comando.Parameters.AddWithValue("@PrecoVenda", valor(linha, "colPrecoVenda" + sufixo));
                comando.Parameters.AddWithValue("@PrecoTotal", valor(linha, "colPrecoTotal" + sufixo));
                comando.CommandText = "INSERT INTO " + tabela + "(CodTrocaC, CodProduto, NomeProduto, Quantidade, PrecoVenda, PrecoTotal) " +
                    "VALUES (@CodTrocaC, @CodProduto, @NomeProduto, @Quantidade, @PrecoVenda, @PrecoTotal)";
                comando.ExecuteNonQuery();
            }
        }

        private void toolImprimir_Click(object sender, EventArgs e)
        {
            // Printing needs a saved exchange, because the receipt is built from the stored
            // records by code.
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha uma troca gravada para imprimir!", "Troca", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            imprimir();
        }

        void imprimir()
        {
            if (posPrinter == null)
            {
                MessageBox.Show("Impressora do PDV não configurada!", "Troca", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The printing call answers OK on success. Any other text is shown to the operator as
            // the reason.
            string retorno = new ImpressaoACBR().impressaoTrocaACBR(txbCodigo.Text, posPrinter);
            if (retorno != "OK")
                MessageBox.Show("Não foi possível imprimir, verifique a impressora: " + retorno, "Troca", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lists this company's exchanges, newest first. Style 103 formats the date as
            // dd/mm/yyyy. The chosen row's Codigo is loaded through buscaTroca.
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar troca",
                SelecaoRegistro.Consultar("SELECT Codigo, CONVERT(VARCHAR(10), DataHoraUltimaGravacao, 103) Data, NomeCliente Cliente, TotalDevolucao Devolvido, TotalVenda Levado, TotalTroca Diferenca " +
                    "FROM TrocaC WHERE CodEmp = @CodEmp ORDER BY Codigo DESC", "@CodEmp", codigoEmpresa));

            if (linha != null)
                buscaTroca(Convert.ToInt32(linha["Codigo"]));
        }

        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            // A typed code is loaded only while the box is enabled, i.e. while no exchange is
            // shown. Non-numeric text is ignored.
            if (txbCodigo.Text != "" && txbCodigo.Enabled && int.TryParse(txbCodigo.Text, out int codigo))
                buscaTroca(codigo);
        }

        /// <summary>
        /// Clears the screen, fills the header and both grids from the database, then locks the
        /// code and sale boxes. This leaves the screen in the saved state, where only printing and
        /// deletion act. When no header is found, the screen is only cleared.
        /// </summary>
        void buscaTroca(int codigo)
        {
            DataTable cabecalho = SelecaoRegistro.Consultar("SELECT Codigo, CodCliente, NomeCliente, DataHoraUltimaGravacao FROM TrocaC WHERE Codigo = @Codigo", "@Codigo", codigo);
            if (cabecalho.Rows.Count == 0)
            {
                limpatela();
                MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            limpatela();
            DataRow troca = cabecalho.Rows[0];
            txbCodigo.Text = troca["Codigo"].ToString();
            // A NULL customer code becomes an empty string, the value the form uses for no
            // customer.
            txbCodCliente.Text = troca["CodCliente"].ToString();
            txbNomeCliente.Text = troca["NomeCliente"].ToString();
            txbData.Text = troca["DataHoraUltimaGravacao"] == DBNull.Value ? "" : Convert.ToDateTime(troca["DataHoraUltimaGravacao"]).ToString("dd/MM/yyyy HH:mm");

            carregaItens("TrocaD", dgvItensDevolvido, codigo);
            carregaItens("TrocaV", dgvItensNovo, codigo);

            atualizaTotal();
            txbCodigo.Enabled = false;
            txbVenda.Enabled = false;
        }

        void carregaItens(string tabela, DataGridView grade, int codigo)
        {
            // The LEFT JOIN keeps items whose product is missing from Produto, with empty unit and
            // EAN. ISNULL turns missing numbers into 0 so every cell parses. Cost is not stored
            // with the items and is shown as 0,00.
            DataTable itens = SelecaoRegistro.Consultar("SELECT i.CodProduto, i.NomeProduto, ISNULL(p.Unidade, '') Unidade, ISNULL(i.Quantidade, 0) Quantidade, ISNULL(i.PrecoVenda, 0) PrecoVenda, " +
                "ISNULL(i.PrecoTotal, 0) PrecoTotal, ISNULL(p.EAN, '') EAN FROM " + tabela + " i LEFT JOIN Produto p ON p.Codigo = i.CodProduto WHERE i.CodTrocaC = @Codigo", "@Codigo", codigo);
            foreach (DataRow item in itens.Rows)
            {
                grade.Rows.Add((grade.Rows.Count + 1).ToString(), item["CodProduto"].ToString(), item["NomeProduto"].ToString(), item["Unidade"].ToString(),
                    Convert.ToDecimal(item["Quantidade"]).ToString("N3", ptBR), Convert.ToDecimal(item["PrecoVenda"]).ToString("N2", ptBR),
                    Convert.ToDecimal(item["PrecoTotal"]).ToString("N2", ptBR), "0,00", item["EAN"].ToString());
            }
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha uma troca para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Título da troca já baixado (ou crédito já usado) impede desfazer a troca; o que foi
            // recebido na hora (dinheiro, PIX) é estornado junto.
            DataTable baixados = SelecaoRegistro.Consultar("SELECT Codigo FROM ContaReceber WHERE CodTrocaC = @Codigo AND DataPagamento IS NOT NULL AND TipoPagamento NOT IN ('DIN', 'PIX')",
                "@Codigo", txbCodigo.Text);
            // Any match blocks deletion. DIN and PIX entries are left out of the check because
            // they are saved already paid. Both a credit (TipoPagamento CRD) and an open
            // difference count once a payment date is set on them.
            if (baixados.Rows.Count > 0)
            {
                MessageBox.Show("A diferença ou o crédito desta troca já foi baixado, ela não pode ser excluída!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Button2 makes No the default answer.
            if (MessageBox.Show("Deseja realmente excluir? O estoque volta ao que era antes da troca.", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            string codigo = txbCodigo.Text;

            // Removes the balance entries, both item tables and finally the header, all by the
            // exchange code.
            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", codigo);
            comando.CommandText = "DELETE FROM ContaReceber WHERE CodTrocaC = @Codigo";
            comando.ExecuteNonQuery();
            comando.CommandText = "DELETE FROM TrocaD WHERE CodTrocaC = @Codigo";
            comando.ExecuteNonQuery();
            comando.CommandText = "DELETE FROM TrocaV WHERE CodTrocaC = @Codigo";
            comando.ExecuteNonQuery();
            comando.CommandText = "DELETE FROM TrocaC WHERE Codigo = @Codigo";
            comando.ExecuteNonQuery();
            conn.desconectar();

            // Reverses the save's movements: returned items leave with S and taken items enter
            // with E. The quantities are read from the grids loaded by buscaTroca, so limpatela
            // must run after these loops.
            Estoque estoque = new Estoque();
            foreach (DataGridViewRow linha in dgvItensDevolvido.Rows)
                estoque.insereEstoque(Convert.ToString(linha.Cells["colCodProdutoDevolvido"].Value), "S", (float)valor(linha, "colQuantidadeDevolvido"), codigoEmpresa, "EXCLUSÃO DA TROCA: " + codigo, usuario);
            foreach (DataGridViewRow linha in dgvItensNovo.Rows)
                estoque.insereEstoque(Convert.ToString(linha.Cells["colCodProdutoNovo"].Value), "E", (float)valor(linha, "colQuantidadeNovo"), codigoEmpresa, "EXCLUSÃO DA TROCA: " + codigo, usuario);

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbNomeCliente.Text, "TROCA", "DELETE", "TROCA: " + codigo);

            limpatela();

            MessageBox.Show("Troca Excluida com Sucesso!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        /// <summary>
        /// Returns every control to a new, editable exchange. It enables the code and sale boxes,
        /// empties the grids and caches, selects the first payment form and sets the due date 30
        /// days ahead. It ends with a zero summary from atualizaTotal and focus on the code box.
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
            foreach (TextBox produto in new TextBox[] { txbProdutoDevolvido, txbProdutoNovo })
                produto.Text = "";
            txbQuantidadeDevolvido.Text = "1";
            txbQuantidadeNovo.Text = "1";
            txbPrecoDevolvido.Text = "0,00";
            txbPrecoNovo.Text = "0,00";
            lblDescricaoProdutoDevolvido.Text = "";
            lblDescricaoProdutoNovo.Text = "";
            produtoDevolvido = null;
            produtoNovo = null;
            dgvItensDevolvido.Rows.Clear();
            dgvItensNovo.Rows.Clear();
            cmbFormaPagamento.SelectedIndex = 0;
            dateVencimento.Text = DateTime.Today.AddDays(30).ToString("dd/MM/yyyy");
            atualizaTotal();
            toolUsuariodata.Text = "";
            txbCodigo.Focus();
        }
    }
}
