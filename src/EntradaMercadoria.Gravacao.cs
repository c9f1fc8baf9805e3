/*
 * Records a goods receipt in two stages. btnInserir_Click checks the typed item fields and refuses
 * a note number already used for the same supplier and company. It then either rewrites the grid
 * row under edit or saves NCM and tax data to Produto and adds a grid row built from the product's
 * stored cost and stock. GravaEntrada reads those rows back by fixed column index and writes
 * everything in one SQL transaction, with payables and printing handled after commit. The column
 * layout of dgvProduto is the contract both stages share, and ComandoEntrada binds every
 * statement's name and value pairs as parameters.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Reflection.Emit;
using System.Windows.Forms;


namespace Principal
{
    public partial class EntradaMercadoria : Form
    {
        /// <summary>
        /// Each check stops at the first failure with a message, a focus move and a return, so
        /// later checks can assume the earlier fields hold text.
        /// </summary>
        private void btnInserir_Click(object sender, EventArgs e)
        {
             if (txbCodFornecedor.Text == "") { 
                MessageBox.Show("Fornecedor não pode ficar em branco"); 
                txbFornecedor.Focus(); 
                return; 
            }
            
            if (txbQuantidade.Text == "")
            {
                MessageBox.Show("Quantidade não pode ficar em branco");
                txbQuantidade.Focus();
                return;
            }

             if (txbCodProduto.Text == "")
             {
                MessageBox.Show("Produto não pode ficar em branco"); 
                txbBuscaProduto.Focus();
                return;
            }
            
            if (txbPrecoVendaVista.Text == "") 
            {
                MessageBox.Show("Novo preço de venda não pode ficar em branco"); 
                txbPrecoVendaVista.Focus();
                return; 
            }

            // The term price is required and must be positive only when precovendaprazo equals
            // "S"; with any other value the term field is not checked here.
            if (precovendaprazo == "S")
            {
                if (txbPrecoVendaPrazo.Text == "")
                {
                    MessageBox.Show("Novo preço de venda não pode ficar em branco");
                    txbPrecoVendaPrazo.Focus();
                    return;
                }

                // decimal.Parse reads the text with the current culture and throws FormatException
                // on text that is not a number in that culture.
                if (decimal.Parse(txbPrecoVendaPrazo.Text) <= 0) 
                {
                    MessageBox.Show("Novo preço de venda não pode ficar zerado"); 
                    txbPrecoVendaPrazo.Focus(); 
                    return; 
                }
            }

            if (decimal.Parse(txbPrecoVendaVista.Text) <= 0) 
            {
                MessageBox.Show("Novo preço de venda não pode ficar zerado"); 
                txbPrecoVendaVista.Focus();
                return; 
            }
            
            if (txbPrecoCusto.Text == "") 
            {
                MessageBox.Show("Custo não pode ficar em branco"); 
                txbPrecoCusto.Focus();
                return; 
            }
            
            if (decimal.Parse(txbPrecoCusto.Text) <= 0) 
            {
                MessageBox.Show("Custo não pode ficar zerado");
                txbPrecoCusto.Focus();
                return; 
            }

            // The lot and expiry rule applies only while the validity group is visible: a lot
            // demands a date, while a date with no lot passes.
            if (groupValidade.Visible) 
            { 
                if (txbLote.Text != "") 
                { 
                    if (txbDataValidade.Text == "") 
                    {
                        MessageBox.Show("Quando possui lote a data de validade não pode ficar em branco"); 
                        txbDataValidade.Focus(); 
                        return; 
                    } 
                } 
            }

            // The duplicate-note check runs only when a note number was typed, so entries without
            // a note number are never compared with one another.
            if (txbNumeroNota.Text != "")
            {     
                conn.desconectar();
                
                // The stored note number has dots, dashes and slashes stripped before it is
                // compared, so a number saved as "1.234-5" matches a typed "12345" for the same
                // supplier and company. The typed text has the same characters stripped.
                string existeEntrada = "select Codigo from EntradaC where REPLACE(REPLACE(REPLACE(NumeroNota, '.', ''), '-', ''), '/', '') = @NumeroNota and CodFornecedor = @CodFornecedor and CodEmp = @CodEmp";
                // conn.conectar() supplies the SqlConnection the command runs on, and the lookup
                // is scoped to the current supplier and company.
                SqlCommand ExisteEntrada = new SqlCommand(existeEntrada, conn.conectar());
                ExisteEntrada.Parameters.AddWithValue("@NumeroNota", txbNumeroNota.Text.Replace(".", "").Replace("-", "").Replace("/", ""));
                ExisteEntrada.Parameters.AddWithValue("@CodFornecedor", txbCodFornecedor.Text);
                ExisteEntrada.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                conn.conectar();
                SqlDataReader Leitura = ExisteEntrada.ExecuteReader();
                
                if (Leitura.HasRows)
                {
                    // Read moves to the first match so its Codigo can be shown; if several entries
                    // match, only the first one is reported.
                    Leitura.Read();
                    MessageBox.Show("Já existe uma entrada para este fornecedor com esta numeração de NF! \n\nEntrada: " + Leitura["Codigo"].ToString(), "Entrada de Mercadoria", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                conn.desconectar();
            }

            // A visible panelAlterandoItem means an existing grid row is being edited. That row is
            // found by matching column 0, the item number, with lblItem. Only the typed columns
            // are replaced, with cost written to both column 4 and column 12. The stock column 10
            // and the previous cost and stock columns 26 and 27 keep their values, and no database
            // lookup is made.
            if (panelAlterandoItem.Visible)
            {
                for (int i = 0; i < dgvProduto.Rows.Count; i++)
                {
                    if (dgvProduto.Rows[i].Cells[0].Value.ToString() == lblItem.Text)
                    {
                        // The quantity is parsed and stored with three decimals, so a typed 2 is
                        // saved as 2 followed by three zero decimals in the current culture's
                        // format.
                        decimal quantidade = decimal.Parse(txbQuantidade.Text);

                        dgvProduto.Rows[i].Cells[1].Value = txbCodProduto.Text;
                        dgvProduto.Rows[i].Cells[2].Value = txbNomeProduto.Text;
                        dgvProduto.Rows[i].Cells[4].Value = txbPrecoCusto.Text;
                        dgvProduto.Rows[i].Cells[12].Value = txbPrecoCusto.Text;
                        dgvProduto.Rows[i].Cells[5].Value = quantidade.ToString("N3");
                        dgvProduto.Rows[i].Cells[6].Value = txbPrecoCustoTotal.Text;
                        dgvProduto.Rows[i].Cells[7].Value = txbNovoPrecoCusto.Text;
                        dgvProduto.Rows[i].Cells[8].Value = txbPrecoVendaVista.Text;
                        dgvProduto.Rows[i].Cells[9].Value = txbMargem.Text;
                        dgvProduto.Rows[i].Cells[13].Value = txbLote.Text;
                        dgvProduto.Rows[i].Cells[14].Value = txbDataValidade.Text;
                        dgvProduto.Rows[i].Cells[15].Value = txbPrecoVendaPrazo.Text;

                        // The fields are cleared only after the totals are recomputed. The edit
                        // mode ends by hiding the panel and restoring the button text, which sends
                        // the next click down the insert path.
                        txbNomeProduto.Enabled = true;
                        dgvProduto.Enabled = true;
                        atualizaTotais();

                        txbCodProduto.Text = "";
                        txbQuantidade.Text = "";
                        txbPrecoCusto.Text = "";
                        txbPrecoVenda.Text = "";
                        txbNomeProduto.Text = "";
                        txbPrecoCustoTotal.Text = "";
                        txbNovoPrecoCusto.Text = "";
                        txbPrecoVendaVista.Text = "";
                        txbMargem.Text = "";
                        txbNCM.Text = "";
                        txbDescricaoNCM.Text = "";
                        txbCodTributacao.Text = "";
                        txbNomeTributacao.Text = "";
                        txbLote.Text = "";
                        txbDataValidade.Text = "";
                        txbPrecoVendaPrazo.Text = "";
                        txbNomeProduto.Focus();
                        btnInserir.Text = "Inserir";

                        panelAlterandoItem.Visible = false;
                    }
                }
            }
            else
            {
                // On insert, the NCM description is looked up again from the typed NCM so that the
                // value written to Produto below matches that NCM.
                if (txbNCM.Text != "")
                {
                    txbDescricaoNCM.Text = campo.buscaDescricaoNCM(txbNCM.Text);
                }

                try
                {
                    string sDescricaoNCM = txbDescricaoNCM.Text;
                    // The description is cut to its first 150 characters, so a 200-character text
                    // is stored as characters 0 to 149.
                    if (!(sDescricaoNCM.Length < 150)) sDescricaoNCM = sDescricaoNCM.Substring(0, 150);

                    conn.desconectar();
                    conn.conectar();

                    // comando is a shared command object, so its parameters are cleared before
                    // this update and again after it. This keeps values from another statement
                    // from being bound to this one.
                    comando.Parameters.Clear();
                    comando.CommandText = "update Produto set NCM = @NCM, DescricaoNCM = @DescricaoNCM, CodTributacao = @CodTributacao, NomeTributacao = @NomeTributacao where Codigo = @Codigo";
                    comando.Parameters.AddWithValue("@NCM", txbNCM.Text);
                    comando.Parameters.AddWithValue("@DescricaoNCM", sDescricaoNCM);
                    comando.Parameters.AddWithValue("@CodTributacao", txbCodTributacao.Text);
                    comando.Parameters.AddWithValue("@NomeTributacao", txbNomeTributacao.Text);
                    comando.Parameters.AddWithValue("@Codigo", txbCodProduto.Text);
                    comando.ExecuteNonQuery();
                    comando.Parameters.Clear();

                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    // A failure here is only shown, and the item is still added to the grid
                    // afterwards.
                    MessageBox.Show("Não atualizou o NCM e tributação do produto! : " + ex.Message);
                }

                // Products with linked components are refused, so their receipt must be entered
                // through the component product.
                if (componentes.verificaSeComponentes(int.Parse(txbCodProduto.Text)) == "S")
                {
                    MessageBox.Show("Produto possui componentes vinculados, a entrada deve ser realizada pelo componente!!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txbBuscaProduto.Focus();
                    return;
                }

                if (txbCodProduto.Text == "")
                {
                    MessageBox.Show("Produto não pode ficar em branco !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txbBuscaProduto.Focus();
                    return;
                }

                string PermiteDecimal = "";

                // The joins require a price row and a stock row for the current company. Without
                // either, Read returns false and no grid row is added. REPLACE turns the stored
                // cost into text with a comma where a dot stood, for the decimal.Parse below.
                string buscaProduto = "SELECT prd.Codigo, Descricao, Unidade, REPLACE(PrecoCusto, '.', ',') as PrecoCusto, PermiteDecimal, isnull(est.EstoqueAtual,0) EstoqueAtual FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo inner join ProdutoEstoque est on est.CodProduto = prd.Codigo WHERE prd.Codigo = @Codigo and pre.CodEmp = @CodEmp and est.CodEmp = @CodEmp";
                SqlCommand BuscaProduto = new SqlCommand(buscaProduto, conn.conectar());
                BuscaProduto.Parameters.AddWithValue("@Codigo", txbCodProduto.Text);
                BuscaProduto.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                conn.conectar();
                SqlDataReader Produto = BuscaProduto.ExecuteReader();

                // When no product row comes back, the method still recalculates the totals and
                // clears the fields, but it adds nothing.
                if (Produto.Read())
                {
                    PermiteDecimal = Produto["PermiteDecimal"].ToString();

                    decimal qntEntr = decimal.Parse(txbQuantidade.Text);

                    // A product flagged "N" rejects fractional quantities: 2.5 % 1 is 0.5 and is
                    // refused, while 3 % 1 is 0 and is accepted. The connection is closed before
                    // the early return.
                    if (PermiteDecimal == "N" && (qntEntr % 1) != 0)
                    {
                        MessageBox.Show("Produto não permite decimal, verifique no cadastro!");
                        txbNomeProduto.Focus();

                        conn.desconectar();
                        return;
                    }

                    decimal precoanterior = decimal.Parse(Produto["PrecoCusto"].ToString());
                    decimal quantidade = decimal.Parse(txbQuantidade.Text);
                    decimal preco = decimal.Parse(txbPrecoCusto.Text);
                    decimal precototal = decimal.Parse(txbPrecoCustoTotal.Text);
                    decimal custototal = decimal.Parse(txbNovoPrecoCusto.Text);
                    decimal vendavista = decimal.Parse(txbPrecoVendaVista.Text);
                    decimal vendaprazo = decimal.Parse(txbPrecoVendaPrazo.Text);
                    decimal margem = decimal.Parse(txbMargem.Text);

                    // qtdentrada sums the quantities added on this path. The edit path above
                    // leaves it unchanged.
                    qtdentrada = qtdentrada + quantidade;

                    // The row shows the stock after receipt in column 10 and keeps the prior stock
                    // for column 27. For example, stock 10 plus quantity 4 stores 14 and 10.
                    decimal estoqueAtualizado = decimal.Parse(Produto["EstoqueAtual"].ToString());
                    decimal estoqueAnterior = estoqueAtualizado;
                    estoqueAtualizado = estoqueAtualizado + decimal.Parse(txbQuantidade.Text);

                    // The column order is 0 item, 1 code, 2 name, 3 unit, 4 cost, 5 quantity, 6
                    // total, 7 new cost, 8 cash price, 9 margin, 10 updated stock, 11 discount, 12
                    // cost copy, 13 lot, 14 validity and 15 term price. Columns 16 to 19 are base
                    // IPI, IPI, base ICMS and ICMS, and 20 to 25 are CFOP, CST, ICMS-ST, FCP, note
                    // cost and pre-entry code. Columns 26 and 27 hold the previous cost and stock.
                    // GravaEntrada reads these same indexes.
                    dgvProduto.Rows.Add(new object[] { iten, txbCodProduto.Text, Produto["Descricao"].ToString(), Produto["Unidade"].ToString(), preco.ToString("N2"), quantidade.ToString("N3"), precototal.ToString("N2"), custototal.ToString("N2"), vendavista.ToString("N2"), margem.ToString("N2"), estoqueAtualizado.ToString("N2"), "0", preco.ToString("N2"), txbLote.Text, txbDataValidade.Text, vendaprazo.ToString("N2"),  "0", "0", "0", "0", "", "" , "" , "", "", "0" , precoanterior.ToString("N2"), estoqueAnterior.ToString("N3") });

                    dgvProduto.ClearSelection();
                    // iten is the number given to the next added row in column 0, and the edit
                    // path matches against that number.
                    itenrodape++;
                    iten++;
                    // Scrolling to the last row keeps the item just added in view.
                    dgvProduto.FirstDisplayedScrollingRowIndex = dgvProduto.RowCount - 1;
                }

                calculaValores();
                atualizaTotais();

                conn.desconectar();

                txbCodProduto.Text = "";
                txbQuantidade.Text = "";
                txbPrecoCusto.Text = "";
                txbPrecoVenda.Text = "";
                txbNomeProduto.Text = "";
                txbPrecoCustoTotal.Text = "";
                txbNovoPrecoCusto.Text = "";
                txbPrecoVendaVista.Text = "";
                txbMargem.Text = "";
                txbBuscaProduto.Text = "";
                txbNCM.Text = "";
                txbDescricaoNCM.Text = "";
                txbCodTributacao.Text = "";
                txbNomeTributacao.Text = "";
                txbPrecoVendaPrazo.Text = "";
                txbLote.Text = "";
                txbDataValidade.Text = "";
                // txbCustoTotal returns to a zero display value instead of an empty one, unlike
                // the other fields.
                txbCustoTotal.Text = "0,00";
                txbBuscaProduto.Focus();
            }
        }

        /// <summary>
        /// Recomputes the footer from the grid. Column 6 totals are summed into txbValorTotalVenda
        /// with two decimals, and column 5 quantities into lblQntEntrada with three. For example,
        /// rows with totals 10.00 and 5.50 give 15.50. An empty cell counts as 0, and
        /// Convert.ToDecimal reads cell text with the current culture.
        /// </summary>
        private void atualizaTotais()
        {
            txbValorTotalVenda.Text = dgvProduto.Rows.Cast<DataGridViewRow>()
                        .Sum(i => Convert.ToDecimal(i.Cells[6].Value ?? 0))
                        .ToString("N2");

            lblQntEntrada.Text = dgvProduto.Rows.Cast<DataGridViewRow>()
                        .Sum(i => Convert.ToDecimal(i.Cells[5].Value ?? 0))
                        .ToString("N3");

            // The item count is taken from the grid's row count, not from iten.
            lblQuantidade.Text = dgvProduto.RowCount.ToString();

            // Invalidate makes the grid repaint with the changed values.
            dgvProduto.Invalidate();
        }

        /// <summary>
        /// Reads a grid cell as a decimal without throwing. It returns 0 for a null row, an index
        /// outside the row's cells, or a null or blank cell. It also returns 0 for text that
        /// neither culture accepts. The current culture is tried before the invariant culture, so
        /// text typed in the local format is read that way first.
        /// </summary>
        private decimal ObterDecimalGrid(DataGridViewRow row, int columnIndex)
        {
            if (row == null || columnIndex < 0 || columnIndex >= row.Cells.Count || row.Cells[columnIndex].Value == null)
                return 0;

            string valor = row.Cells[columnIndex].Value.ToString();

            if (string.IsNullOrWhiteSpace(valor))
                return 0;

            if (decimal.TryParse(valor, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal resultado))
                return resultado;

            if (decimal.TryParse(valor, NumberStyles.Any, CultureInfo.InvariantCulture, out resultado))
                return resultado;

            return 0;
        }

        /// <summary>
        /// The Save menu item starts the full save.
        /// </summary>
        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GravaEntrada();
        }

        /// <summary>
        /// Pressing Enter in the code field loads an existing entry through BuscaEntrada.
        /// </summary>
        private void txbCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                BuscaEntrada();
            }
        }

        /// <summary>
        /// Keys.Return is the same key as Keys.Enter, so Enter in the quantity field runs
        /// Quantidade.
        /// </summary>
        private void txbQuantidade_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Quantidade();
            }
        }

        /// <summary>
        /// Saves the grid as one receipt. First it runs checks and asks every question through
        /// dialogs. Then one transaction writes, in this order: the header, prices, items, stock,
        /// expiry lots and pre-entry closure. After commit it writes payables, offers printing and
        /// clears the screen. A filled txbCodigo means the entry on screen is already saved, so it
        /// is refused.
        /// </summary>
        private void GravaEntrada()
        {
            if (txbCodigo.Text != "")
            {
                MessageBox.Show("Não pode gravar uma entrada finalizada!");
                return;
            }

            // The placeholder new row is left out, so the empty check and every later loop see
            // only real items.
            var linhasProduto = new List<DataGridViewRow>();

            foreach (DataGridViewRow linha in dgvProduto.Rows)
                if (!linha.IsNewRow) linhasProduto.Add(linha);

            if (linhasProduto.Count == 0)
            {
                MessageBox.Show("Insira o produto", "Venda", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (txbDataEntrada.Text == "")
            {
                MessageBox.Show("Data entrada não pode ficar em branco!");
                txbDataEntrada.Focus();
                return;
            }

            if (panelAlterandoItem.Visible)
            {
                MessageBox.Show("Existe produto em alteração, finalize para gravar!");
                return;
            }

            if (txbCodFornecedor.Text == "")
            {
                MessageBox.Show("Fornecedor deve ser preenchido!");
                txbFornecedor.Focus();
                return;
            }

            // codigoentrada is reset to 0 so the outer catch can tell whether the header insert
            // returned a code.
            codigoentrada = 0;

            // entradaGravada becomes true only after commit. etapaAtual names the running step for
            // the error message. The previous Enabled and UseWaitCursor values are restored in the
            // outer finally.
            bool entradaGravada = false;
            string etapaAtual = "preparação da entrada";
            bool habilitadoAnterior = Enabled;
            bool cursorAnterior = UseWaitCursor;

            try
            {
                etapaAtual = "verificação dos produtos inativos";

                // Each product's Ativo flag is read before the transaction. For "N", the
                // connection is closed before the modal activation dialog opens. The loop goes on
                // after the dialog whatever the user chose there.
                try
                {
                    foreach (DataGridViewRow linha in linhasProduto)
                    {
                        SqlConnection cnProduto = AbreConexaoEntrada();
                        object statusProduto;

                        using (SqlCommand cmdStatus = ComandoEntrada(cnProduto, null,
                            "select Ativo from Produto where Codigo = @Codigo",
                            "@Codigo", linha.Cells[1].Value))
                        {
                            statusProduto = cmdStatus.ExecuteScalar();
                        }

                        if (Convert.ToString(statusProduto) == "N")
                        {
                            conn.desconectar();

                            using (Aplicacoes.AtivaProdutoEntrada frmAtivaProduto =
                                   new Aplicacoes.AtivaProdutoEntrada(
                                       Convert.ToString(linha.Cells[1].Value),
                                       Convert.ToString(linha.Cells[2].Value)))
                            {
                                frmAtivaProduto.ShowDialog();
                            }
                        }
                    }
                }
                finally
                {
                    // The connection is closed even when a status query throws.
                    conn.desconectar();
                }

                // The list is cleared so that payment forms from an earlier attempt are not
                // carried into this one.
                formasPagamento.Clear();

                // With lancacontapagar set to "S", the payables dialog receives the total,
                // supplier, XML installments and note number. The save stops before any write if
                // fechouTela is true, and the outer finally still restores the form state.
                if (lancacontapagar == "S")
                {
                    using (Aplicacoes.ContaPagarEntradaMercadoria contaPagarEntrada =
                           new Aplicacoes.ContaPagarEntradaMercadoria(
                               txbValorTotalVenda.Text,
                               txbCodFornecedor.Text,
                               listaPagarXML,
                               txbNumeroNota.Text))
                    {
                        contaPagarEntrada.ShowDialog();

                        formasPagamento = contaPagarEntrada.FormasPagamentos;

                        if (contaPagarEntrada.fechouTela)
                            return;
                    }
                }

                // Both dates are parsed before the transaction. Text that is not a valid date
                // throws while codigoentrada is still 0, so the user is told the entry was not
                // saved.
                DateTime dataEntradaDt = DateTime.Parse(txbDataEntrada.Text).Date;
                DateTime dataAtualDt = DateTime.Parse(txbDataAtual.Text).Date;
                var compensarFinanceiro = new List<string>();

                // compensarFinanceiro gets one value per payment form, in the same order. A value
                // is "S" only when the form has a bank account and the user answered "S". For
                // three forms where only the second has codConta, the question appears once and
                // the list is N, S, N or N, N, N.
                for (int i = 0; i < formasPagamento.Count; i++)
                {
                    string compensarNoBanco = "N";

                    if (!string.IsNullOrEmpty(formasPagamento[i].codConta))
                    {
                        using (Aplicacoes.MensagemCompensarBanco mensagemCompensar =
                               new Aplicacoes.MensagemCompensarBanco(false))
                        {
                            mensagemCompensar.ShowDialog();

                            compensarNoBanco =
                                mensagemCompensar.opcao == "S" ? "S" : "N";
                        }
                    }

                    compensarFinanceiro.Add(compensarNoBanco);
                }

                // Every dialog has already been answered, so the form can be locked while the
                // transaction is open without a modal waiting on it.
                this.Enabled = false;
                this.UseWaitCursor = true;

                try
                {
                    // All writes below share this one connection and one transaction, so a failure
                    // in any step undoes all of them.
                    SqlConnection cn = AbreConexaoEntrada();

                    using (SqlTransaction tr = cn.BeginTransaction())
                    {
                        try
                        {
                            etapaAtual = "cabeçalho da entrada";

                            // The insert and SCOPE_IDENTITY run in the same batch and scope. This
                            // returns the Codigo generated by this insert. A null result raises an
                            // exception and leads to rollback.
                            using (SqlCommand cmdInsertC = ComandoEntrada(cn, tr,
                                @"
insert into EntradaC
(CodFornecedor, NomeFornecedor, DataEntrada, TotalEntrada, CodEmp, DataHora,
 Usuario, NumeroNota, ChaveXML, XMLFornecedor, ProdutoConsumo, Frete, ICMSST,
 OutrasDespesas, IPI, Serie)
values
(@Fornecedor, @Nome, @Data, @Total, @Empresa, getdate(), @Usuario, @Nota,
 @Chave, @XML, @Consumo, @Frete, @ICMSST, @Despesas, @IPI, @Serie);
select cast(SCOPE_IDENTITY() as int);",
                                "@Fornecedor", Convert.ToInt32(txbCodFornecedor.Text),
                                "@Nome", txbFornecedor.Text,
                                "@Data", dataEntradaDt,
                                "@Total", NumeroEntrada(txbValorTotalVenda.Text),
                                "@Empresa", parametros.CodEmpresa,
                                "@Usuario", parametros.usuario,
                                "@Nota", txbNumeroNota.Text,
                                "@Chave", txbChaveXML.Text,
                                "@XML", xmlretorno,
                                "@Consumo", produtoconsumo,
                                "@Frete", NumeroEntrada(txbFrete.Text),
                                "@ICMSST", NumeroEntrada(txbSubstituicao.Text),
                                "@Despesas", NumeroEntrada(txbOutrasDespesas.Text),
                                "@IPI", NumeroEntrada(txbIPI.Text),
                                "@Serie", txbSerie.Text))
                            {
                                object retorno = cmdInsertC.ExecuteScalar();

                                if (retorno == null || retorno == DBNull.Value)
                                    throw new InvalidOperationException("Não foi possível obter o código da entrada.");

                                codigoentrada = Convert.ToInt32(retorno);
                            }

                            // Prices come first. Each product's new cost is passed to every base
                            // product it is linked to as a component. A split-linked product has
                            // its split update done instead of its own price row.
                            foreach (DataGridViewRow linha in linhasProduto)
                            {
                                string codigoProduto = Convert.ToString(linha.Cells[1].Value);

                                etapaAtual = "atualização de preços do produto " + codigoProduto;

                                decimal novoCusto = NumeroEntrada(linha.Cells[7].Value);
                                decimal novaVenda = NumeroEntrada(linha.Cells[8].Value);
                                decimal novaVendaPrazo = NumeroEntrada(linha.Cells[15].Value);
                                NumeroEntrada(linha.Cells[9].Value);

                                DataTable dtComponentes = ConsultaEntrada(cn, tr,
                                    "select CodProdutoBase from ProdutoComponentes where CodProduto = @Produto",
                                    "@Produto", codigoProduto);

                                foreach (DataRow rowComponente in dtComponentes.Rows)
                                    AtualizaComponentesEntrada(cn, tr,
                                        Convert.ToString(rowComponente["CodProdutoBase"]), novoCusto);

                                // A result of "0" means no split link. Any other code sends the
                                // new cost to AtualizaDesmembramentoEntrada with true. The same
                                // call with false is used later for the stock.
                                string codigoDesmembramento =
                                    CodigoDesmembramentoEntrada(cn, tr, codigoProduto);

                                if (codigoDesmembramento != "0")
                                {
                                    AtualizaDesmembramentoEntrada(cn, tr,
                                        codigoDesmembramento, novoCusto, true);
                                }
                                else
                                {
                                    // ContextoEntrada runs right before the price update, on the
                                    // same connection and transaction.
                                    ContextoEntrada(cn, tr, "ENTRADA_MERCADORIA");

                                    ExecutaEntrada(cn, tr,
                                        @"
update ProdutoPreco set PrecoCusto = @Custo, PrecoVenda = @Venda,
PrecoVendaPrazo = @Prazo where CodProduto = @Produto and CodEmp = @Empresa",
                                        "@Custo", novoCusto,
                                        "@Venda", novaVenda,
                                        "@Prazo", novaVendaPrazo,
                                        "@Produto", codigoProduto,
                                        "@Empresa", parametros.CodEmpresa);
                                }
                            }

                            // Each numeric cell goes through NumeroEntrada with a label naming its
                            // column. The flag is true for the tax columns 16 to 19, 22 and 23 and
                            // false for the rest. Each item row is tied to the header through
                            // codigoentrada.
                            foreach (DataGridViewRow linha in linhasProduto)
                            {
                                etapaAtual = "item da entrada: produto " + Convert.ToString(linha.Cells[1].Value);

                                ExecutaEntrada(cn, tr,
                                    @"
insert into EntradaD
(CodigoEntradaC, CodProduto, NomeProduto, Quantidade, PrecoCusto, PrecoVenda,
 Iten, CustoTotal, CodEmp, Unidade, NovoCusto, NovaVenda, NovaMargem, CFOP, CST,
 BaseICMS, ValorICMS, BaseIPI, ValorIPI, CustoUnitarioAnterior, EstoqueAnterior,
 EstoqueAtualizado, DescontoTotal, Lote, DataValidade, ValorICMSST, ValorFCP,
 CustoUnitarioNota, CodPreEntradaMercadoria)
values
(@Entrada, @Produto, @Nome, @Quantidade, @Custo, @Venda, @Item, @Total, @Empresa,
 @Unidade, @NovoCusto, @NovaVenda, @Margem, @CFOP, @CST, @BaseICMS, @ICMS,
 @BaseIPI, @IPI, @CustoAnterior, @EstoqueAnterior, @EstoqueAtualizado, @Desconto,
 @Lote, @Validade, @ICMSST, @FCP, @CustoNota, @PreEntrada)",
                                    "@Entrada", codigoentrada,
                                    "@Produto", linha.Cells[1].Value,
                                    "@Nome", linha.Cells[2].Value,
                                    "@Quantidade", NumeroEntrada(linha.Cells[5].Value, "Quantidade (coluna 5)", false),
                                    "@Custo", NumeroEntrada(linha.Cells[4].Value, "PrecoCusto (coluna 4)", false),
                                    "@Venda", NumeroEntrada(linha.Cells[8].Value, "PrecoVenda (coluna 8)", false),
                                    "@Item", linha.Cells[0].Value,
                                    "@Total", NumeroEntrada(linha.Cells[6].Value, "CustoTotal (coluna 6)", false),
                                    "@Empresa", parametros.CodEmpresa,
                                    "@Unidade", linha.Cells[3].Value,
                                    "@NovoCusto", NumeroEntrada(linha.Cells[7].Value, "NovoCusto (coluna 7)", false),
                                    "@NovaVenda", NumeroEntrada(linha.Cells[8].Value, "NovaVenda (coluna 8)", false),
                                    "@Margem", NumeroEntrada(linha.Cells[9].Value, "NovaMargem (coluna 9)", false),
                                    "@CFOP", linha.Cells[20].Value,
                                    "@CST", linha.Cells[21].Value,
                                    "@BaseICMS", NumeroEntrada(linha.Cells[18].Value, "BaseICMS (coluna 18)", true),
                                    "@ICMS", NumeroEntrada(linha.Cells[19].Value, "ValorICMS (coluna 19)", true),
                                    "@BaseIPI", NumeroEntrada(linha.Cells[16].Value, "BaseIPI (coluna 16)", true),
                                    "@IPI", NumeroEntrada(linha.Cells[17].Value, "ValorIPI (coluna 17)", true),
                                    "@CustoAnterior", NumeroEntrada(linha.Cells[26].Value, "CustoUnitarioAnterior (coluna 26)", false),
                                    "@EstoqueAnterior", NumeroEntrada(linha.Cells[27].Value, "EstoqueAnterior (coluna 27)", false),
                                    "@EstoqueAtualizado", NumeroEntrada(linha.Cells[10].Value, "EstoqueAtualizado (coluna 10)", false),
                                    "@Desconto", NumeroEntrada(linha.Cells[11].Value, "DescontoTotal (coluna 11)", false),
                                    "@Lote", linha.Cells[13].Value,
                                    "@Validade", linha.Cells[14].Value,
                                    "@ICMSST", NumeroEntrada(linha.Cells[22].Value, "ValorICMSST (coluna 22)", true),
                                    "@FCP", NumeroEntrada(linha.Cells[23].Value, "ValorFCP (coluna 23)", true),
                                    "@CustoNota", NumeroEntrada(linha.Cells[24].Value, "CustoUnitarioNota (coluna 24)", false),
                                    "@PreEntrada", linha.Cells[25].Value);
                            }

                            // In the stock pass, split-linked products are moved through
                            // AtualizaDesmembramentoEntrada with the quantity. Other products get
                            // an 'E' row in Estoque dated with txbDataAtual rather than the entry
                            // date.
                            foreach (DataGridViewRow linha in linhasProduto)
                            {
                                string codigoProduto = Convert.ToString(linha.Cells[1].Value);
                                etapaAtual = "estoque do produto " + codigoProduto;

                                string codigoDesmembramento =
                                    CodigoDesmembramentoEntrada(cn, tr, codigoProduto);

                                decimal quantidadeEntrada = NumeroEntrada(linha.Cells[5].Value);

                                if (codigoDesmembramento != "0")
                                {
                                    AtualizaDesmembramentoEntrada(cn, tr,
                                        codigoDesmembramento, quantidadeEntrada, false);
                                }
                                else
                                {
                                    ExecutaEntrada(cn, tr,
                                        @"
insert into Estoque
(CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, DataHora, Usuario)
values (@Produto, 'E', @Quantidade, @Entrada, '', @Empresa, @Data, 'ENTRADA', getdate(), @Usuario)",
                                        "@Produto", linha.Cells[1].Value,
                                        "@Quantidade", quantidadeEntrada,
                                        "@Entrada", codigoentrada,
                                        "@Empresa", parametros.CodEmpresa,
                                        "@Data", dataAtualDt,
                                        "@Usuario", parametros.usuario);
                                }
                            }

                            // A lot row is written only when column 14 holds text. DateTime.Parse
                            // throws on an invalid date, which rolls back the whole entry.
                            foreach (DataGridViewRow linha in linhasProduto)
                            {
                                string validade = Convert.ToString(linha.Cells[14].Value);

                                if (validade != "")
                                {
                                    etapaAtual = "validade do produto " + Convert.ToString(linha.Cells[1].Value);

                                    ExecutaEntrada(cn, tr,
                                        @"
insert into ValidadeProduto (CodProduto, Lote, DataValidade, CodEmp, DataHoraLancamento)
values (@Produto, @Lote, @Validade, @Empresa, getdate())",
                                        "@Produto", linha.Cells[1].Value,
                                        "@Lote", linha.Cells[13].Value,
                                        "@Validade", DateTime.Parse(validade).Date,
                                        "@Empresa", parametros.CodEmpresa);
                                }
                            }

                            // Column 25 must be non-null, not DBNull and non-blank before its
                            // pre-entry row is marked 'F'.
                            foreach (DataGridViewRow linha in linhasProduto)
                            {
                                object codigoPre = linha.Cells[25].Value;

                                if (codigoPre != null &&
                                    codigoPre != DBNull.Value &&
                                    !string.IsNullOrWhiteSpace(codigoPre.ToString()))
                                {
                                    etapaAtual = "finalização da pré-entrada " + (codigoPre != null ? codigoPre.ToString() : null);

                                    ExecutaEntrada(cn, tr,
                                        @"update PreEntradaMercadoriaD set Status = 'F' where Codigo = @Codigo",
                                        "@Codigo", codigoPre);
                                }
                            }

                            etapaAtual = "confirmação da transação";
                            // Once the commit succeeds, any later error is reported as happening
                            // after the entry was saved.
                            tr.Commit();
                            entradaGravada = true;

                        }
                        catch (Exception ex)
                        {
                            // If the rollback also fails, both messages are raised together and
                            // codigoentrada is kept, which sends the outer catch to its "verify in
                            // the database" message. After a clean rollback the code is zeroed and
                            // the original exception is rethrown.
                            try
                            {
                                tr.Rollback();
                            }
                            catch (Exception exRollback)
                            {
                                throw new InvalidOperationException(
                                    "Falha na gravação e na confirmação do rollback. " +
                                    "Verifique a entrada " + codigoentrada.ToString() +
                                    " no banco antes de tentar novamente. Gravação: " +
                                    ex.Message + ". Rollback: " + exRollback.Message,
                                    ex);
                            }

                            codigoentrada = 0;
                            throw;
                        }
                    }
                }
                finally
                {
                    // The connection is closed after commit or failure.
                    conn.desconectar();
                }

                // Showing the new code in txbCodigo also makes a second save of the same screen
                // stop at the first check.
                txbCodigo.Text = codigoentrada.ToString();

                // A transação terminou e a tela volta a ficar utilizável.
                this.Enabled = habilitadoAnterior;
                this.UseWaitCursor = cursorAnterior;

                // O financeiro é executado após o commit.
                bool financeiroGravado = true;

                try
                {
                    etapaAtual = "contas a pagar e movimentação bancária";

                    // Payables and bank movements are written outside the committed transaction,
                    // each payment form paired with its compensarFinanceiro value. A failure only
                    // warns the user and leaves the entry saved.
                    GravaFinanceiroEntradaSeparado(dataEntradaDt, compensarFinanceiro);
                }
                catch (Exception exFinanceiro)
                {
                    financeiroGravado = false;

                    MessageBox.Show(
                        "A entrada " + codigoentrada.ToString() +
                        " foi gravada.\n" +
                        "O financeiro separado apresentou erro e pode ter parcelas ou movimentações " +
                        "já gravadas.\nConfira o financeiro antes de lançar novamente.\n\n" +
                        exFinanceiro.Message,
                        "Aviso",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }

                // A pergunta acontece após o commit e fora da transação que grava a entrada.
                // Assim, não existe modal aberta com rollback pendente.
                etapaAtual = "impressão";

                using (Aplicacoes.ConfirmarImpressaoEntrada confirmarImpressao =
                       new Aplicacoes.ConfirmarImpressaoEntrada())
                {
                    // The entry is printed only when the dialog returns OK and also reports
                    // Confirmado.
                    if (confirmarImpressao.ShowDialog() == DialogResult.OK &&
                        confirmarImpressao.Confirmado)
                    {
                        imprimirEntrada();
                    }
                }

                // When the payables step failed, the screen is not cleared, so the saved entry and
                // its code stay visible for checking.
                if (financeiroGravado)
                {
                    etapaAtual = "limpeza da tela";
                    limpatela();
                }
            }
            catch (Exception ex)
            {
                string mensagem;

                // The message depends on how far the save got: committed, a header code with an
                // unknown outcome, or nothing written.
                if (entradaGravada)
                {
                    txbCodigo.Text = codigoentrada.ToString();

                    mensagem =
                        "A entrada " + codigoentrada.ToString() + " já foi gravada.\n" +
                        "Erro em " + etapaAtual + ":\n" + ex.Message;
                }
                else if (codigoentrada != 0)
                {
                    txbCodigo.Text = codigoentrada.ToString();

                    mensagem =
                        "Não foi possível confirmar o resultado da entrada " + codigoentrada.ToString() +
                        ". Verifique no banco antes de tentar novamente.\n" +
                        "Erro em " + etapaAtual + ":\n" + ex.Message;
                }
                else
                {
                    mensagem =
                        "A entrada não foi gravada.\n" +
                        "Erro em " + etapaAtual + ":\n" + ex.Message;
                }

                MessageBox.Show(
                    mensagem,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                // This runs on every exit, including the early return after the payables dialog,
                // so the form never stays locked.
                this.Enabled = habilitadoAnterior;
                this.UseWaitCursor = cursorAnterior;
            }
        }

        // Apoio para comandos preparados e transação da entrada.
        // Todos os comandos preparados usam parâmetros.
        private SqlConnection AbreConexaoEntrada()
        {
            // The connection from conn.conectar() is opened only when it is not already open, so a
            // connection that is already open is reused as it is.
            SqlConnection cn = conn.conectar();
            if (cn.State != ConnectionState.Open) cn.Open();
            return cn;
        }
        private SqlCommand ComandoEntrada(SqlConnection cn, SqlTransaction transacao, string sql, params object[] parametrosSql)
        {
            if (parametrosSql.Length % 2 != 0) throw new ArgumentException("Informe pares de nome e valor dos parâmetros.");

            SqlCommand cmd = new SqlCommand(sql, cn, transacao)
            {
                CommandTimeout = 0
            };

            try
            {
                for (int i = 0; i < parametrosSql.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)parametrosSql[i], parametrosSql[i + 1] ?? DBNull.Value);

                return cmd;
            }
            catch
            {
                cmd.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Runs a statement with no result set and disposes its command; the affected row count is
        /// not returned.
        /// </summary>
        private void ExecutaEntrada(SqlConnection cn, SqlTransaction transacao, string sql, params object[] parametrosSql)
        {
            using (SqlCommand cmd = ComandoEntrada(cn, transacao, sql, parametrosSql))
                cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The whole result is copied into a DataTable and the reader is closed before returning.
        /// Later commands on the same connection and transaction can then run, such as the
        /// component updates that follow the component query.
        /// </summary>
        private DataTable ConsultaEntrada(SqlConnection cn, SqlTransaction transacao, string sql, params object[] parametrosSql)
        {
            using (SqlCommand cmd = ComandoEntrada(cn, transacao, sql, parametrosSql))
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                DataTable dt = new DataTable();
                dt.Load(dr);
                return dt;
            }
        }
    }
}
