/*
 * Edits a sales quote. Client and products are looked up through selection dialogs. Items build up
 * in the grid as pt-BR formatted text, and that text is the only working copy of the quote:
 * totals, saving and the PDF all read the grid cells back. Saving writes the header and then
 * replaces all items inside one transaction. Loading a saved quote refills the grid from the
 * database and locks the code box. limpatela resets everything to a blank quote. Printing needs a
 * saved code, and the options come back from the ImpressaoOrcamento dialog through
 * parametros.impressaovenda.
 */
using ACBrLib.PosPrinter;
using Principal.Aplicacoes;
using Principal.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Orçamentos (OrcamentoC com os itens em OrcamentoD): cliente, produtos com quantidade e
    /// preço, total. Grava, busca, altera e exclui; imprime pelo cupom (ImpressaoACBR, na
    /// impressora do PDV) ou em PDF (OrcamentoPdf), conforme a escolha em ImpressaoOrcamento.
    /// </summary>
    public partial class Orcamento : Form
    {
        /// <summary>
        /// Shared connection helper; each database action calls desconectar before conectar, so it
        /// always starts from a freshly opened connection.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>
        /// One command object is reused for saving and deleting, which is why each use clears
        /// Parameters first; otherwise old parameters would stay attached to the next statement.
        /// </summary>
        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        /// <summary>
        /// May be null; the coupon branch then does not run and printing goes to PDF.
        /// </summary>
        ACBrPosPrinter posPrinter;

        /// <summary>
        /// Used both to format and to parse grid cells, so the two must stay the same culture:
        /// 1234.5 is shown as "1.234,50" and only pt-BR parses that back to 1234.50.
        /// </summary>
        CultureInfo ptBR = new CultureInfo("pt-BR");

        // Produto resolvido na linha de digitação, antes de entrar na grade.
        DataRow produtoAtual;

        public Orcamento(ACBrPosPrinter posPrinter)
        {
            InitializeComponent();
            this.posPrinter = posPrinter;
        }

        private void Orcamento_Load(object sender, EventArgs e)
        {
            // Gives comando a connection object up front and then closes it; saving opens it again
            // when needed.
            comando.Connection = conn.conectar();
            conn.desconectar();
            // Starts on a blank quote: today's date, status ABERTO, quantity 1.
            limpatela();
        }

        private void Orcamento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form only when there is no code and no items; otherwise it
                // clears the screen, so a second Escape closes it.
                if (txbCodigo.Text == "" && dgvItens.Rows.Count == 0)
                    Close();
                else
                    limpatela();
            }

            // Enter acts like Tab (Shift+Enter moves backwards), except inside the grid; in the
            // price box it inserts the item instead.
            if (e.KeyCode == Keys.Return && !dgvItens.Focused)
            {
                // Stops the Enter key from being handled again by the focused control.
                e.SuppressKeyPress = true;
                if (ActiveControl == txbPreco)
                    btnInserir_Click(sender, EventArgs.Empty);
                else
                    SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void txbNomeCliente_Leave(object sender, EventArgs e)
        {
            // Cleared first so an edited name never keeps the previous client's code; only a
            // successful lookup sets it again.
            txbCodCliente.Text = "";
            if (txbNomeCliente.Text.Trim() == "")
                return;

            DataRow cliente = SelecaoRegistro.Cliente(this, txbNomeCliente.Text);
            // A null from the lookup is treated as not found, and the name is wiped so the quote
            // is not saved under an unmatched name.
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

        /// <summary>
        /// Clears produtoAtual before the lookup so a failed search leaves no stale product, and
        /// returns false after refocusing the product box. On success it overwrites the price with
        /// PrecoVenda but fills quantity only when the box is empty, so a quantity typed earlier is
        /// kept.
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
            if (txbProduto.Text.Trim() == "")
            {
                MessageBox.Show("Informe o produto!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProduto.Focus();
                return;
            }

            // Looks the product up again when none is held or the box no longer matches its code,
            // so a row never takes another product's description, unit or cost.
            if ((produtoAtual == null || produtoAtual["Codigo"].ToString() != txbProduto.Text.Trim()) && !resolveProduto())
                return;

            // Parsed with pt-BR, where the comma is the decimal separator ("2,5" is 2.5); zero,
            // negative or unparsable input is rejected.
            if (!decimal.TryParse(txbQuantidade.Text, NumberStyles.Number, ptBR, out decimal quantidade) || quantidade <= 0)
            {
                MessageBox.Show("Quantidade deve ser maior que zero!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbQuantidade.Focus();
                return;
            }

            // A price of zero is accepted; only negative or unparsable input is refused.
            if (!decimal.TryParse(txbPreco.Text, NumberStyles.Number, ptBR, out decimal preco) || preco < 0)
            {
                MessageBox.Show("Preço inválido!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbPreco.Focus();
                return;
            }

            // Uses the default banker's rounding: 1,5 × 3,99 = 5,985 rounds to 5,98, because 8 is
            // the even neighbour.
            decimal total = Math.Round(quantidade * preco, 2);

            // Cell order must match the grid columns. The item number is taken as count + 1 before
            // the add. Cost and EAN are only kept in the grid; saving does not write them.
            dgvItens.Rows.Add((dgvItens.Rows.Count + 1).ToString(), produtoAtual["Codigo"].ToString(), produtoAtual["Descricao"].ToString(), produtoAtual["Unidade"].ToString(),
                quantidade.ToString("N3", ptBR), preco.ToString("N2", ptBR), total.ToString("N2", ptBR),
                Convert.ToDecimal(produtoAtual["PrecoCusto"]).ToString("N2", ptBR), produtoAtual["EAN"].ToString());

            // Resets the entry line for the next item; produtoAtual is dropped so the next insert
            // resolves a product afresh.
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
            if (dgvItens.CurrentRow == null)
                return;

            dgvItens.Rows.Remove(dgvItens.CurrentRow);
            // Renumbers after removal so colItem stays 1..n; removing item 2 of 3 turns the old
            // item 3 into 2.
            for (int i = 0; i < dgvItens.Rows.Count; i++)
                dgvItens.Rows[i].Cells["colItem"].Value = (i + 1).ToString();
            atualizaTotal();
        }

        /// <summary>
        /// Reads a cell's text back as a number with the same culture used to format it; an empty
        /// or non-numeric cell makes decimal.Parse throw.
        /// </summary>
        decimal valor(DataGridViewRow linha, string coluna)
        {
            return decimal.Parse(Convert.ToString(linha.Cells[coluna].Value), NumberStyles.Number, ptBR);
        }

        decimal totalItens()
        {
            // Sums the stored, already rounded line totals rather than recomputing quantity ×
            // price, so the header total always equals the sum of the rows.
            decimal total = 0;
            foreach (DataGridViewRow linha in dgvItens.Rows)
                total += valor(linha, "colPrecoTotal");
            return total;
        }

        void atualizaTotal()
        {
            lblTotal.Text = "Itens: " + dgvItens.Rows.Count + "   Total: R$ " + totalItens().ToString("N2", ptBR);
        }

        #endregion

        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvItens.Rows.Count == 0)
            {
                MessageBox.Show("Orçamento sem produto não pode ser gravado!", "Orçamento", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProduto.Focus();
                return;
            }

            // A blank name is saved as CONSUMIDOR, while the client code goes in as NULL.
            string nomeCliente = txbNomeCliente.Text.Trim() == "" ? "CONSUMIDOR" : txbNomeCliente.Text.Trim();
            decimal total = totalItens();

            SqlTransaction transacao = null;
            try
            {
                // Reconnects to get a fresh open connection, since BeginTransaction needs one and
                // comando must be bound to it together with the transaction.
                conn.desconectar();
                SqlConnection conexao = conn.conectar();
                transacao = conexao.BeginTransaction();
                comando.Connection = conexao;
                comando.Transaction = transacao;

                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text == "" ? (object)DBNull.Value : txbCodCliente.Text);
                comando.Parameters.AddWithValue("@DescricaoCliente", nomeCliente);
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                comando.Parameters.AddWithValue("@TotalOrcamento", total);
                comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);

                // An empty code box means a new quote; a filled one (set by saving or loading)
                // means an update of that code.
                bool novo = txbCodigo.Text == "";
                int codigo;
                if (novo)
                {
                    // Status ABERTO and the server date are set only on insert, so an update keeps
                    // the original status and DataMovimento. SCOPE_IDENTITY in the same batch
                    // returns the new key.
                    comando.CommandText = "INSERT INTO OrcamentoC(CodCliente, DescricaoCliente, Status, Usuario, DataMovimento, TotalOrcamento, CodEmp) " +
                        "VALUES (@CodCliente, @DescricaoCliente, 'ABERTO', @Usuario, getdate(), @TotalOrcamento, @CodEmp); SELECT CAST(SCOPE_IDENTITY() AS int);";
                    codigo = Convert.ToInt32(comando.ExecuteScalar());
                }
                else
                {
                    codigo = int.Parse(txbCodigo.Text);
                    // Added after the header parameters; the UPDATE does not touch CodEmp, so the
                    // quote stays with the company it was created under.
                    comando.Parameters.AddWithValue("@Codigo", codigo);
                    comando.CommandText = "UPDATE OrcamentoC SET CodCliente = @CodCliente, DescricaoCliente = @DescricaoCliente, Usuario = @Usuario, TotalOrcamento = @TotalOrcamento WHERE Codigo = @Codigo";
                    comando.ExecuteNonQuery();

                    // Items are replaced wholesale: every old row is deleted and the grid is
                    // inserted again. Because this runs in the transaction, a failure restores the
                    // previous items.
                    comando.CommandText = "DELETE FROM OrcamentoD WHERE CodOrcamentoC = @Codigo";
                    comando.ExecuteNonQuery();
                }

                foreach (DataGridViewRow linha in dgvItens.Rows)
                {
                    // Cleared for each row, which also drops the header parameters that the item
                    // INSERT does not use.
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@CodOrcamentoC", codigo);
                    comando.Parameters.AddWithValue("@CodProduto", Convert.ToString(linha.Cells["colCodProduto"].Value));
                    comando.Parameters.AddWithValue("@NomeProduto", Convert.ToString(linha.Cells["colNomeProduto"].Value));
                    comando.Parameters.AddWithValue("@Unidade", Convert.ToString(linha.Cells["colUnidade"].Value));
                    comando.Parameters.AddWithValue("@Quantidade", valor(linha, "colQuantidade"));
                    comando.Parameters.AddWithValue("@PrecoVenda", valor(linha, "colPrecoVenda"));
                    comando.Parameters.AddWithValue("@PrecoTotal", valor(linha, "colPrecoTotal"));
                    comando.CommandText = "INSERT INTO OrcamentoD(CodOrcamentoC, CodProduto, NomeProduto, Unidade, Quantidade, PrecoVenda, PrecoTotal) " +
                        "VALUES (@CodOrcamentoC, @CodProduto, @NomeProduto, @Unidade, @Quantidade, @PrecoVenda, @PrecoTotal)";
                    comando.ExecuteNonQuery();
                }

                // Set to null after Commit so that an exception raised later in the try does not
                // try to roll back a committed transaction.
                transacao.Commit();
                transacao = null;

                txbCodigo.Text = codigo.ToString();
                // Locks the code so later saves keep updating this quote; limpatela unlocks it.
                txbCodigo.Enabled = false;

                MessageBox.Show((novo ? "Orçamento " + codigo + " Gravado com Sucesso!" : "Alteração Realizada com Sucesso!"), "Orçamento", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception erro)
            {
                if (transacao != null)
                    transacao.Rollback();
                MessageBox.Show("Erro ao gravar o orçamento: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Detaches the finished transaction so later uses of comando, such as deleting, do
                // not carry it.
                comando.Transaction = null;
                conn.desconectar();
            }
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Filters by the client name box; an empty box lists every quote, newest code first,
            // with the date as dd/mm/yyyy (style 103).
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar orçamento",
                SelecaoRegistro.Consultar("SELECT Codigo, CONVERT(VARCHAR(10), DataMovimento, 103) Data, DescricaoCliente Cliente, TotalOrcamento Total, Status FROM OrcamentoC " +
                    "WHERE (@pesquisa = '' OR DescricaoCliente LIKE '%' + @pesquisa + '%') ORDER BY Codigo DESC", "@pesquisa", txbNomeCliente.Text.Trim()));

            if (linha != null)
                buscaOrcamento(Convert.ToInt32(linha["Codigo"]));
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha um orçamento para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Child rows are deleted before the header, on a fresh connection and with the code
            // passed as the box text.
            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
            comando.CommandText = "DELETE FROM OrcamentoD WHERE CodOrcamentoC = @Codigo";
            comando.ExecuteNonQuery();
            comando.CommandText = "DELETE FROM OrcamentoC WHERE Codigo = @Codigo";
            comando.ExecuteNonQuery();
            conn.desconectar();

            // Logged before limpatela, because limpatela clears the name and code this entry
            // records.
            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbNomeCliente.Text, "ORCAMENTO", "DELETE", "ORÇAMENTO: " + txbCodigo.Text);

            limpatela();

            MessageBox.Show("Orçamento Excluido com Sucesso!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            // A code that is not numeric is ignored without any message.
            if (txbCodigo.Text != "" && int.TryParse(txbCodigo.Text, out int codigo))
                buscaOrcamento(codigo);
        }

        void buscaOrcamento(int codigo)
        {
            try
            {
                DataTable cabecalho = SelecaoRegistro.Consultar("SELECT Codigo, CodCliente, DescricaoCliente, Status, DataMovimento FROM OrcamentoC WHERE Codigo = @Codigo", "@Codigo", codigo);
                if (cabecalho.Rows.Count == 0)
                {
                    limpatela();
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                DataRow orcamento = cabecalho.Rows[0];
                // Clears the previous quote first; that also blanks the code box, which the next
                // line sets again.
                limpatela();
                txbCodigo.Text = orcamento["Codigo"].ToString();
                txbCodCliente.Text = orcamento["CodCliente"].ToString();
                txbNomeCliente.Text = orcamento["DescricaoCliente"].ToString();
                txbStatus.Text = orcamento["Status"].ToString();
                txbData.Text = orcamento["DataMovimento"] == DBNull.Value ? "" : Convert.ToDateTime(orcamento["DataMovimento"]).ToString("dd/MM/yyyy");

                // LEFT JOINs keep items whose product no longer exists. The unit falls back to the
                // product's unit, cost comes from ProdutoPreco for the current company, and
                // missing numbers become 0 so the grid formatting does not fail.
                DataTable itens = SelecaoRegistro.Consultar("SELECT d.CodProduto, d.NomeProduto, ISNULL(d.Unidade, p.Unidade) Unidade, ISNULL(d.Quantidade, 0) Quantidade, " +
                    "ISNULL(d.PrecoVenda, 0) PrecoVenda, ISNULL(d.PrecoTotal, 0) PrecoTotal, ISNULL(pre.PrecoCusto, 0) PrecoCusto, ISNULL(p.EAN, '') EAN FROM OrcamentoD d " +
                    "LEFT JOIN Produto p ON p.Codigo = d.CodProduto LEFT JOIN ProdutoPreco pre ON pre.CodProduto = d.CodProduto AND pre.CodEmp = @CodEmp " +
                    "WHERE d.CodOrcamentoC = @Codigo", "@Codigo", codigo, "@CodEmp", parametros.CodEmpresa);

                foreach (DataRow item in itens.Rows)
                {
                    dgvItens.Rows.Add((dgvItens.Rows.Count + 1).ToString(), item["CodProduto"].ToString(), item["NomeProduto"].ToString(), item["Unidade"].ToString(),
                        Convert.ToDecimal(item["Quantidade"]).ToString("N3", ptBR), Convert.ToDecimal(item["PrecoVenda"]).ToString("N2", ptBR),
                        Convert.ToDecimal(item["PrecoTotal"]).ToString("N2", ptBR), Convert.ToDecimal(item["PrecoCusto"]).ToString("N2", ptBR), item["EAN"].ToString());
                }

                atualizaTotal();
                // Locks the code so the loaded quote is updated, not duplicated, on save.
                txbCodigo.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any failure while loading leaves a blank screen rather than a half-filled quote.
                limpatela();
                MessageBox.Show(ex.Message + " Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void toolImprimir_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Grave o orçamento antes de imprimir!", "Orçamento", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Reset before the dialog so that closing it without a choice leaves "" and nothing is
            // printed.
            parametros.impressaovenda = "";
            ImpressaoOrcamento opcao = new ImpressaoOrcamento();
            opcao.ShowDialog();

            string tipo = parametros.impressaovenda;
            if (tipo == "")
                return;

            try
            {
                DataTable empresa = SelecaoRegistro.Consultar("SELECT Razao, Fantasia, Cnpj, Endereco, Bairro, Cidade, Estado, Telefone, Email FROM Empresa WHERE Codigo = @Codigo", "@Codigo", parametros.CodEmpresa);
                // With no matching company row, the company fields print as empty strings and the
                // PDF name falls back to parametros.empresa.
                DataRow dadosEmpresa = empresa.Rows.Count > 0 ? empresa.Rows[0] : null;
                string cnpj = dadosEmpresa == null ? "" : dadosEmpresa["Cnpj"].ToString();

                // Cupom na impressora do PDV; os demais tipos saem em PDF.
                if (tipo == "CUPOM" && posPrinter != null && !opcao.pdf && !opcao.whats)
                {
                    ImpressaoACBR impressao = new ImpressaoACBR();
                    // Prints at least once: copias 0 gives one pass, 3 gives three. The return
                    // skips the PDF branch.
                    for (int i = 0; i < Math.Max(1, opcao.copias); i++)
                        impressao.impressaoOrcamento(txbCodigo.Text, posPrinter, cnpj);
                    return;
                }

                // The PDF takes the grid's formatted text as plain string columns, in this fixed
                // order.
                DataTable itens = new DataTable();
                itens.Columns.Add("item");
                itens.Columns.Add("CodProduto");
                itens.Columns.Add("NomeProduto");
                itens.Columns.Add("Unidade");
                itens.Columns.Add("PrecoVenda");
                itens.Columns.Add("Quantidade");
                itens.Columns.Add("PrecoTotal");
                foreach (DataGridViewRow linha in dgvItens.Rows)
                {
                    // With omitirValores, the unit price and line total are blanked while quantity
                    // is still shown.
                    itens.Rows.Add(linha.Cells["colItem"].Value, linha.Cells["colCodProduto"].Value, linha.Cells["colNomeProduto"].Value,
                        linha.Cells["colUnidade"].Value, opcao.omitirValores ? "" : linha.Cells["colPrecoVenda"].Value, linha.Cells["colQuantidade"].Value,
                        opcao.omitirValores ? "" : linha.Cells["colPrecoTotal"].Value);
                }

                DataRow cliente = null;
                // Client details are fetched only for a client picked through the lookup; a typed
                // or CONSUMIDOR name prints without address or phone.
                if (txbCodCliente.Text != "")
                {
                    DataTable clientes = SelecaoRegistro.Consultar("SELECT Endereco, NumeroEndereco, Bairro, Cidade, Celular, Apelido, Cpf FROM Cliente WHERE Codigo = @Codigo", "@Codigo", txbCodCliente.Text);
                    if (clientes.Rows.Count > 0)
                        cliente = clientes.Rows[0];
                }

                // The same string is passed twice to the PDF call, so hiding values blanks both
                // total fields.
                string total = opcao.omitirValores ? "" : totalItens().ToString("N2", ptBR);
                // The terminal name comes from key Terminal in section CAIXA of Parametros.ini in
                // the current working directory.
                IniFile ini = new IniFile(System.IO.Directory.GetCurrentDirectory() + "\\Parametros.ini");

                OrcamentoPdf pdf = new OrcamentoPdf();
                // Arguments are positional, so their order must follow GerarPdfOrcamento's
                // parameter list. campo turns a missing company or client row into empty strings.
                pdf.GerarPdfOrcamento(txbCodigo.Text, txbNomeCliente.Text, "", "", ini.IniReadValue("CAIXA", "Terminal"), txbData.Text, itens, total,
                    dadosEmpresa == null ? parametros.empresa : dadosEmpresa["Fantasia"].ToString(), "0,00", false, null,
                    campo(dadosEmpresa, "Cidade"), campo(dadosEmpresa, "Telefone"), campo(dadosEmpresa, "Estado"), campo(dadosEmpresa, "Bairro"), campo(dadosEmpresa, "Endereco"),
                    cliente == null ? "" : cliente["Endereco"] + " " + cliente["NumeroEndereco"], campo(cliente, "Bairro"), campo(cliente, "Cidade"), campo(cliente, "Celular"),
                    txbData.Text, DateTime.Now.ToString("dd/MM/yyyy HH:mm"), parametros.CodEmpresa.ToString(), total, "0,00", "", cnpj, "",
                    campo(dadosEmpresa, "Email"), campo(cliente, "Apelido"), campo(cliente, "Cpf"));
            }
            catch (Exception erro)
            {
                MessageBox.Show("Não foi possível imprimir o orçamento: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns "" for a null row instead of throwing, letting the PDF call take optional
        /// company and client data.
        /// </summary>
        static string campo(DataRow linha, string coluna)
        {
            return linha == null ? "" : linha[coluna].ToString();
        }

        /// <summary>
        /// Restores a blank new quote. It unlocks the code box, drops produtoAtual so a stale
        /// product is not inserted, and recalculates the label to zero items.
        /// </summary>
        void limpatela()
        {
            txbCodigo.Enabled = true;
            txbCodigo.Text = "";
            txbData.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txbStatus.Text = "ABERTO";
            txbCodCliente.Text = "";
            txbNomeCliente.Text = "";
            txbProduto.Text = "";
            txbQuantidade.Text = "1";
            txbPreco.Text = "0,00";
            lblDescricaoProduto.Text = "";
            produtoAtual = null;
            dgvItens.Rows.Clear();
            atualizaTotal();
            toolUsuariodata.Text = "";
            txbCodigo.Focus();
        }
    }
}
