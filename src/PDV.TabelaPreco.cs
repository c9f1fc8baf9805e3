/*
 * Reprices the sale grid when the price table changes, recomputes the sale totals, and handles the
 * form's menu, window and closing events: finishing a sale through the TKT payment form, importing
 * a pending integration order, cash transfer and receivables. The shared state is the grid
 * dgvProdutoaa, where column 0 holds the item number, 1 the product code, 4 the unit price, 5 the
 * quantity, 6 the line total, 11 a container control code and 13 a promotion amount. Methods that
 * change prices write those cells first and then call atualizaTotais, which rebuilds
 * txbValorTotalVenda and lblSubTotal from them. Finishing a ticket runs the product surcharge or
 * discount rules, the other discount checks, the totals and the container check, in that order,
 * before the payment form opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Windows.Controls.Primitives;
using System.Runtime.ConstrainedExecution;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Management;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Principal.Classes;
using Principal.Aplicacoes;
using Principal.Aplic_Busca;

namespace Principal
{
    public partial class PDV : Form
    {
        /// <summary>
        /// Does work only when utilizaprecovistaprazo is true and txbPrecoPraticado holds exactly
        /// one of the two configured descriptions. The cash description reads PrecoVenda and the
        /// term description reads PrecoVendaPrazo from ProdutoPreco for the current company. For
        /// every grid row it writes the new unit price and line total to the grid and to VendaD,
        /// then recalculates the totals once. When neither description matches, the grid and
        /// database are left as they are.
        /// </summary>
        private void mudaValorTabela()
        {
            // The comparison is plain string equality, so any difference in case or spacing
            // between the parameter and the text box selects neither branch.
            if (utilizaprecovistaprazo && parametro.buscaParamentrosString("DescricaoPrecoVista") == txbPrecoPraticado.Text)
            {
                if (dgvProdutoaa.RowCount > 0)
                {
                    for (int i = 0; i < dgvProdutoaa.RowCount; i++)
                    {
                        string codigoProduto = dgvProdutoaa.Rows[i].Cells[1].Value.ToString();
                        // The quantity is parsed from the grid text with the current culture;
                        // other code writes this cell with the N3 format.
                        decimal quantidade = decimal.Parse(dgvProdutoaa.Rows[i].Cells[5].Value.ToString());
                        string item = dgvProdutoaa.Rows[i].Cells[0].Value.ToString();
                        decimal precoVenda = 0;
                        decimal precoTotal = 0;

                        // The connection is closed before each row, so every product gets a fresh
                        // connection and its own reader.
                        conn.desconectar();

                        // If the product has no ProdutoPreco row for this company, the line is
                        // skipped, so the grid and VendaD keep their old price.
                        string selectPreco = "SELECT isnull(PrecoVenda,0) PrecoVenda from ProdutoPreco where CodProduto = @codProduto and CodEmp = @codEmp";
                        // isnull turns a stored empty price into 0, so a product that has a row
                        // but no price is repriced to 0.00 instead of being skipped.
                        SqlCommand comandoPreco = new SqlCommand(selectPreco, conn.conectar());
                        comandoPreco.Parameters.AddWithValue("@codProduto", codigoProduto);
                        comandoPreco.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                        conn.conectar();
                        SqlDataReader leituraPreco = comandoPreco.ExecuteReader();

                        if (leituraPreco.HasRows)
                        {
                            // If several ProdutoPreco rows match, each pass overwrites the grid
                            // cells, so the last row read sets both the grid and the value written
                            // to VendaD.
                            while (leituraPreco.Read())
                            {
                                precoVenda = decimal.Parse(leituraPreco["PrecoVenda"].ToString());
                                // For example, a price of 4.50 and a quantity of 2.000 give a line
                                // total of 9.00.
                                precoTotal = precoVenda * quantidade;
                                dgvProdutoaa.Rows[i].Cells[4].Value = precoVenda.ToString("N2");
                                dgvProdutoaa.Rows[i].Cells[6].Value = precoTotal.ToString("N2");
                            }
                        }
                        else
                        {
                            conn.desconectar();
                            continue;
                        }

                        conn.desconectar();

                        // These steps turn the N2 text into a dot-decimal string for the update.
                        // When the current culture formats 1234.5 as 1.234,50, removing the dots
                        // and then swapping the comma gives 1234.50.
                        string precoVendaF = precoVenda.ToString("N2");
                        string precoTotalF = precoTotal.ToString("N2");
                        precoVendaF = precoVendaF.Replace(".", "");
                        precoVendaF = precoVendaF.Replace(',', '.');
                        precoTotalF = precoTotalF.Replace(".", "");
                        precoTotalF = precoTotalF.Replace(',', '.');

                        conn.desconectar();
                        conn.conectar();
                        // comando is a shared command object. Its parameters are cleared before
                        // and after use so that names left over from another statement do not
                        // clash with these.
                        comando.Parameters.Clear();
                        // The update is keyed by sale, product and item number, so it touches just
                        // the VendaD line that matches this grid row.
                        comando.CommandText = "update VendaD set PrecoVenda = @precoVenda, PrecoTotal = @precoTotal where CodigoVendaC = @codigoVendaC and CodProduto = @codProduto and Iten = @iten";
                        comando.Parameters.AddWithValue("@precoVenda", precoVendaF);
                        comando.Parameters.AddWithValue("@precoTotal", precoTotalF);
                        comando.Parameters.AddWithValue("@codigoVendaC", txbVenda.Text);
                        comando.Parameters.AddWithValue("@codProduto", codigoProduto);
                        comando.Parameters.AddWithValue("@iten", item);
                        comando.ExecuteNonQuery();
                        comando.Parameters.Clear();
                        conn.desconectar();
                    }

                    // Runs after the loop, so the totals reflect every repriced row, including
                    // rows skipped for lacking a price.
                    atualizaTotais();
                }
            }
            else if (utilizaprecovistaprazo && parametro.buscaParamentrosString("DescricaoPrecoPrazo") == txbPrecoPraticado.Text)
            {
                if (dgvProdutoaa.RowCount > 0)
                {
                    for (int i = 0; i < dgvProdutoaa.RowCount; i++)
                    {
                        string codigoProduto = dgvProdutoaa.Rows[i].Cells[1].Value.ToString();
                        decimal quantidade = decimal.Parse(dgvProdutoaa.Rows[i].Cells[5].Value.ToString());
                        string item = dgvProdutoaa.Rows[i].Cells[0].Value.ToString();
                        decimal precoVenda = 0;
                        decimal precoTotal = 0;

                        conn.desconectar();

                        // Same flow as the cash branch, but it reads the term price column.
                        // Products without a ProdutoPreco row are skipped in the same way, and a
                        // stored empty price becomes 0.00.
                        string selectPreco = "SELECT isnull(PrecoVendaPrazo,0) PrecoVendaPrazo from ProdutoPreco where CodProduto = @codProduto and CodEmp = @codEmp";
                        SqlCommand comandoPreco = new SqlCommand(selectPreco, conn.conectar());
                        comandoPreco.Parameters.AddWithValue("@codProduto", codigoProduto);
                        comandoPreco.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                        conn.conectar();
                        SqlDataReader leituraPreco = comandoPreco.ExecuteReader();

                        if (leituraPreco.HasRows)
                        {
                            while (leituraPreco.Read())
                            {
                                precoVenda = decimal.Parse(leituraPreco["PrecoVendaPrazo"].ToString());
                                precoTotal = precoVenda * quantidade;
                                dgvProdutoaa.Rows[i].Cells[4].Value = precoVenda.ToString("N2");
                                dgvProdutoaa.Rows[i].Cells[6].Value = precoTotal.ToString("N2");
                            }
                        }
                        else
                        {
                            conn.desconectar();
                            continue;
                        }

                        conn.desconectar();

                        // Same dot-decimal conversion as the cash branch: 1.234,50 becomes 1234.50
                        // before it is written to VendaD.
                        string precoVendaF = precoVenda.ToString("N2");
                        string precoTotalF = precoTotal.ToString("N2");
                        precoVendaF = precoVendaF.Replace(".", "");
                        precoVendaF = precoVendaF.Replace(',', '.');
                        precoTotalF = precoTotalF.Replace(".", "");
                        precoTotalF = precoTotalF.Replace(',', '.');

                        conn.desconectar();
                        conn.conectar();
                        comando.Parameters.Clear();
                        comando.CommandText = "update VendaD set PrecoVenda = @precoVenda, PrecoTotal = @precoTotal where CodigoVendaC = @codigoVendaC and CodProduto = @codProduto and Iten = @iten";
                        comando.Parameters.AddWithValue("@precoVenda", precoVendaF);
                        comando.Parameters.AddWithValue("@precoTotal", precoTotalF);
                        comando.Parameters.AddWithValue("@codigoVendaC", txbVenda.Text);
                        comando.Parameters.AddWithValue("@codProduto", codigoProduto);
                        comando.Parameters.AddWithValue("@iten", item);
                        comando.ExecuteNonQuery();
                        comando.Parameters.Clear();
                        conn.desconectar();
                    }

                    atualizaTotais();
                }
            }
        }

        private void PDV_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ACBrNFe is disposed and cleared only when impressaocentralizador is "S"; for other
            // values the object is left untouched.
            if (impressaocentralizador == "S")
            {
                ACBrNFe.Dispose();
                ACBrNFe = null;
            }

            // The clock timer is stopped before it is disposed, so no further ticks are raised
            // while the form closes.
            if (timerRelogio != null)
            {
                timerRelogio.Stop();
                timerRelogio.Dispose();
            }
        }

        private void consultaComandasPendentesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The shared code is cleared before the dialog opens, so an empty value after it
            // closes means no pending order was picked. A picked code is placed in the product
            // field.
            parametros.codigocomandaformatado = "";
            PesquisaComandaPendente pesquisaComandaPendente = new PesquisaComandaPendente();
            pesquisaComandaPendente.ShowDialog();

            if (parametros.codigocomandaformatado != "")
            {
                txbProduto.Text = parametros.codigocomandaformatado;
            }
        }

        private void txbProduto_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) and '*' are marked handled, which keeps them out of the product
            // text box's contents.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '*')
            {
                e.Handled = true;
            }
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            // Focus goes back to the product field, so the next typed or scanned code lands there
            // even after the window is restored.
            txbProduto.Focus();
        }

        private void btnMaximizar_Click(object sender, EventArgs e)
        {
            // The form switches between maximized and normal and relabels the button to match. A
            // minimized window fits neither branch, so in that case only the focus changes.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                btnMaximizar.Text = "Maximizar";
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Maximized;
                btnMaximizar.Text = "Restaurar";
            }
            txbProduto.Focus();
        }

        private void txbIncentivo_TextChanged(object sender, EventArgs e)
        {

        }
        private void ticketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A sale with no grid rows cannot be finished; the user is told to add a product
            // instead.
            if (dgvProdutoaa.RowCount >= 1)
            {
                verificaDescontoAcrescimoProduto("TKT", txbVenda.Text);
                verificaDescontoScanntech(txbVenda.Text);
                verificaDescontoProgressivo(txbVenda.Text);
                atualizaTotais();

                Principal.Aplicacoes.FormaPagamentoPDV tela;
                // A failed container check stops the flow before the vendor or payment dialogs
                // open; verificaVasilhame has already put the reason in lblMensagem.
                if (!verificaVasilhame()) return;

                // When the vendor option is "S", the sale needs a vendor: a code of 0 from the
                // dialog cancels the whole finishing flow.
                if (pdUtilizaVendedorPDV == "S")
                {
                    VendedorPDV vendedor = new VendedorPDV();
                    vendedor.ShowDialog();
                    if (vendedor.codigoVendedor != 0)
                        this.codigoVendedor = vendedor.codigoVendedor;
                    else
                        return;
                }

                // The payment form receives the total as the text left in txbValorTotalVenda by
                // the adjustments and atualizaTotais call above.
                tela = new Principal.Aplicacoes.FormaPagamentoPDV("TKT", txbValorTotalVenda.Text, txbTerminal.Text, parametros.CodEmpresa, parametros.usuario, txbVenda.Text);

                tela.ShowDialog();
                // The list is cleared after every dialog close, so a cancelled payment leaves it
                // empty. It is replaced and the sale saved only when the payment was completed.
                listaPagamento.Clear();

                if (tela.finalizouPagamento)
                {
                    listaPagamento = tela.listaPagamento;
                    gravaVendaPagamentosSeguro();
                }
            }
            else
            {
                MessageBox.Show("Insira um produto para finalizar a venda!");
            }
        }

        private void baixaReceberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Principal.Classes.buscaPermissaoUsuario permissaoUsuario = new Principal.Classes.buscaPermissaoUsuario();
            string permissao = permissaoUsuario.permissaoUsuario("BaixaReceber", "MODULO", "BAIXA_RECEBER", parametros.usuario, parametros.senhausuario, "FINANCEIRO", "ACESSAR APLICAÇÃO DE BAIXA A RECEBER");
            // Only "S" grants access. An existing BaixaReceber window is brought forward instead
            // of opening a second one; a new one opens as a modal dialog.
            if (permissao == "S")
            {
                if (Application.OpenForms.OfType<BaixaReceber>().Count() > 0)
                {
                    Application.OpenForms["BaixaReceber"].BringToFront();
                }
                else
                {
                    BaixaReceber baixaReceber = new BaixaReceber(parametros.CodEmpresa, posPrinter, true);
                    baixaReceber.ShowDialog();                    
                }
            }
            else
            {
                MessageBox.Show("Usuario não tem permissão para acessar a aplicação de baixa!");
            }
        }

        private void transferênciaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The shared credential fields are cleared before the login dialog, so two empty
            // values afterwards are read as a cancelled dialog and the method returns.
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";

            UsuarioSenha tela = new UsuarioSenha("Transferência de Caixa");
            tela.ShowDialog();

            string usuarioauxiliar = parametros.permissaousuario;
            string senhaauxiliar = parametros.permissaosenha;

            if (usuarioauxiliar == "" && senhaauxiliar == "")
                return;

            Principal.Classes.buscaPermissaoUsuario permissaoUsuario = new Principal.Classes.buscaPermissaoUsuario();
            // The cash-opening permission is checked against the credentials typed in this dialog,
            // not the logged-in user's.
            string permissao = permissaoUsuario.permissaoUsuario("PermAbrirFecharCaixa", "PERMISSAO", "ABRIR_CAIXA", usuarioauxiliar, senhaauxiliar, "VENDAS", "PERMITE ABRIR O CAIXA");

            // Only "N" denies access; any other result opens the transfer screen for the user who
            // was typed in.
            if (permissao == "N")
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão para acessar o caixa!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                Principal.Aplicacoes.TransferenciaCaixa transferenciaCaixa = new Principal.Aplicacoes.TransferenciaCaixa(usuarioauxiliar, parametros.CodEmpresa);
                transferenciaCaixa.ShowDialog();

                // The cash drawer is opened after a withdrawal, and only when centralized printing
                // is "S".
                if (transferenciaCaixa.retirou)
                {
                    if (impressaocentralizador == "S")
                    {
                        acbr.abrirGavetaPDV(posPrinter);
                    }
                }
            }
        }

        private void produtoGeladoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag is set only when the message type is "F1"; any other type leaves it
            // unchanged.
            if (tipomensagemgelado == "F1")
            {
                produtoGeladoF1 = true;
            }
        }

        private void vendasPendentesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buscaVendaPendente();
        }

        /// <summary>
        /// Imports a pending integration order into an empty sale. If the grid already has rows,
        /// nothing is imported. The header in VendaIntegracaoC fills the client, order number,
        /// integration code and total and shows the observation. Each item from VendaIntegracaoD,
        /// joined to Produto for its unit, is then written to VendaC/VendaD and added to the grid
        /// as if it had been sold at this terminal.
        /// </summary>
        private void buscaVendaPendente()
        {
            if (dgvProdutoaa.Rows.Count > 0)
            {
                MessageBox.Show("Deve ser finalizado o pedido em andamento para continuar!");
            }
            else
            {
                ImportarPedidoPDV importarPedidoPDV = new ImportarPedidoPDV(txbTerminal.Text, posPrinter, ACBrNFe);
                importarPedidoPDV.ShowDialog();
                if (importarPedidoPDV.importarPedidoFinalizado)
                {
                    // Nothing is read unless the import dialog finished and returned a non-empty
                    // order id.
                    if (!String.IsNullOrEmpty(importarPedidoPDV.codigoVendaPDV))
                    {
                        string plataforma = importarPedidoPDV.plataformaVendaPDV;
                        string codigoVenda = importarPedidoPDV.codigoVendaPDV;

                        conn.desconectar();

                        string selectCabecalho = "select Codigo, Total, Cliente, NumeroVenda, isnull(CodVendedor, 0) as CodVendedor, Observacao, CodCliente from VendaIntegracaoC where Plataforma = @plataforma and ID = @codigoVenda";
                        conn.conectar();
                        SqlCommand comandoCabecalho = new SqlCommand(selectCabecalho, conn.conectar());
                        comandoCabecalho.Parameters.AddWithValue("@plataforma", plataforma);
                        comandoCabecalho.Parameters.AddWithValue("@codigoVenda", codigoVenda);
                        SqlDataReader leituraCabecalho = comandoCabecalho.ExecuteReader();

                        if (leituraCabecalho.HasRows)
                        {
                            // Only the first header row is read. The total shown here is replaced
                            // by atualizaTotais as soon as the first item is added.
                            leituraCabecalho.Read();
                            decimal totalVendaCentralizador = decimal.Parse(leituraCabecalho["Total"].ToString());
                            txbCodClienteInicioVendas.Text = leituraCabecalho["CodCliente"].ToString();
                            txbNomeClienteInivioVendas.Text = leituraCabecalho["Cliente"].ToString();
                            txbNumeroAFV.Text = leituraCabecalho["NumeroVenda"].ToString();
                            codigoVendasIntegracaoC = leituraCabecalho["Codigo"].ToString();
                            txbValorTotalVenda.Text = totalVendaCentralizador.ToString("N2");

                            ObservacaoVenda observacaoVenda = new ObservacaoVenda(leituraCabecalho["Observacao"].ToString(), false);
                            observacaoVenda.ShowDialog();
                        }

                        conn.desconectar();

                        string selectItens = "select CodProduto, NomeProduto, PrecoUnitario, Quantidade, PrecoTotal, prd.Unidade from VendaIntegracaoD id inner join Produto prd on prd.Codigo = id.CodProduto where Plataforma = @plataforma and IDVendaIntegracaoC = @codigoVenda";
                        conn.conectar();
                        SqlCommand comandoItens = new SqlCommand(selectItens, conn.conectar());
                        comandoItens.Parameters.AddWithValue("@plataforma", plataforma);
                        comandoItens.Parameters.AddWithValue("@codigoVenda", codigoVenda);
                        SqlDataReader leituraItens = comandoItens.ExecuteReader();

                        if (leituraItens.HasRows)
                        {
                            while (leituraItens.Read())
                            {
                                decimal precoUnitario = decimal.Parse(leituraItens["PrecoUnitario"].ToString());
                                decimal quantidade = decimal.Parse(leituraItens["Quantidade"].ToString());
                                decimal precoTotal = decimal.Parse(leituraItens["PrecoTotal"].ToString());
                                string codigoProduto = leituraItens["CodProduto"].ToString();
                                string nomeProduto = leituraItens["NomeProduto"].ToString();
                                // The cost comes back from verificaCustoProduto as text and is
                                // parsed with the current culture.
                                decimal precoCusto = decimal.Parse(vendas.verificaCustoProduto(leituraItens["CodProduto"].ToString(), parametros.CodEmpresa));
                                string unidade = leituraItens["Unidade"].ToString();

                                // This holds only before the first item is added, so one VendaC
                                // header is created per import, using client "1" when the order
                                // has no client code.
                                if (dgvProdutoaa.RowCount == 0 && txbVenda.Text == "")
                                {
                                    string codigoCliente = "1";
                                    if (txbCodClienteInicioVendas.Text != "")
                                        codigoCliente = txbCodClienteInicioVendas.Text;

                                    string verificaDgv = vendas.insereVendaC(codigoCliente, txbNomeClienteInivioVendas.Text, "DIN", "0", "0", "0", parametros.CodEmpresa.ToString(), parametros.usuario, "", "0", "", "A", txbTerminal.Text, codigoVendasIntegracaoC, "");

                                    // "0" from insereVendaC means the header was not created. The
                                    // import stops with the grid still empty.
                                    if (verificaDgv == "0")
                                    {
                                        MessageBox.Show("Não foi possível inserir o pedido, verifique com o suporte!");
                                        return;
                                    }
                                    txbVenda.Text = verificaDgv;
                                }

                                // The line total is rebuilt as unit price × quantity, e.g. 3.25 ×
                                // 4.000 = 13.00, and that value is what gets stored and shown.
                                decimal precoTotalInserir = precoUnitario * quantidade;
                                bool insertD = vendas.insereVendaD(txbVenda.Text, codigoProduto, nomeProduto, quantidade.ToString("N3"), precoUnitario.ToString("N2"), unidade, iten.ToString(), parametros.CodEmpresa.ToString(), precoTotalInserir.ToString("N2"), precoCusto.ToString("N2"), "0", novocodigocomanda.ToString(), "");
                                if (!insertD)
                                {
                                    MessageBox.Show("Não foi possível inserir o item, verifique com o suporte!");
                                    // A failed item stops the import, but the items and header
                                    // written before it stay in the grid and database.
                                    return;
                                }

                                // Cell order is item, code, name, unit, price, quantity, total,
                                // cost, promotion, order code, three blank cells and a promotion
                                // amount of "0" in column 13.
                                dgvProdutoaa.Rows.Add(iten, codigoProduto, nomeProduto, unidade, precoUnitario.ToString("N2"), quantidade.ToString("N3"), precoTotalInserir.ToString("N2"), precoCusto.ToString("N2"), promocao, novocodigocomanda, "", "", "", "0");
                                dgvProdutoaa.ClearSelection();
                                atualizaTotais();

                                txbNumeroAFV.Visible = true;
                                lblAFV.Visible = true;

                                // itenrodape is the item count shown in the footer and iten is the
                                // next item number. Both advance only after a successful insert.
                                itenrodape++;
                                lblQuantidade.Text = Convert.ToString(itenrodape);
                                iten++;

                                dgvProdutoaa.FirstDisplayedScrollingRowIndex = dgvProdutoaa.RowCount - 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The subtotal is the sum of column 6 and the promotion total is the sum of column 13,
        /// with empty cells counted as 0. Each sum is rounded through N2 text and parsed back.
        /// Total = subtotal + surcharge − discount − promotion. For example, lines of 10.00 and
        /// 5.50 with a 1.00 surcharge, a 2.00 discount and 0.50 of promotion give a subtotal of
        /// 15.50 and a total of 14.00.
        /// </summary>
        private void atualizaTotais()
        {
            decimal totalPromocao = decimal.Parse(dgvProdutoaa.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[13].Value ?? 0)).ToString("N2"));
            // lblDesconto and txbAcrescimo must hold numbers parseable in the current culture, or
            // an exception is thrown here.
            decimal desconto = decimal.Parse(lblDesconto.Text);
            decimal acrescimo = decimal.Parse(txbAcrescimo.Text);
            decimal subtotalcalculoDesCalc = decimal.Parse(dgvProdutoaa.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[6].Value ?? 0)).ToString("N2"));
            decimal total = subtotalcalculoDesCalc + acrescimo - desconto - totalPromocao;
            lblMensagem.Text = "";

            txbValorTotalVenda.Text = total.ToString("N2");
            lblSubTotal.Text = subtotalcalculoDesCalc.ToString("N2");
        }

        private bool verificaVasilhame()
        {
            // A setting of "N" turns the check off. Any other value is read as a comma-separated
            // list of terminal numbers where the check applies.
            if (utilizacontrolevasilhame == "N")
                return true;

            string terminalAtual = txbTerminal.Text.Trim();
            // Entries are trimmed before comparison, so with a setting of "01, 03" terminal "03"
            // is checked and terminal "02" passes straight through.
            bool utilizaNoTerminal = !String.IsNullOrWhiteSpace(utilizacontrolevasilhame) &&
                utilizacontrolevasilhame.Split(',').Any(terminal => terminal.Trim() == terminalAtual);

            if (!utilizaNoTerminal)
                return true;

            // Quantities are parsed as pt-BR, where "1,500" means 1.5.
            CultureInfo culturaBrasil = CultureInfo.GetCultureInfo("pt-BR");
            Dictionary<string, decimal> vasilhamesPorCodigo = new Dictionary<string, decimal>();

            try
            {
                foreach (DataGridViewRow linha in dgvProdutoaa.Rows)
                {
                    if (linha.IsNewRow) continue;

                    // Rows with a blank container code are not containers and are left out of the
                    // totals.
                    string controleVasilhame = Convert.ToString(linha.Cells[11].Value).Trim();
                    if (string.IsNullOrWhiteSpace(controleVasilhame))
                    {
                        continue;
                    }

                    object quantidadeBruta = linha.Cells[5].Value;
                    decimal quantidade;
                    // A quantity that does not parse, or that is zero or negative, blocks the
                    // sale. The message gives the row as a 1-based number.
                    if (!decimal.TryParse(Convert.ToString(quantidadeBruta, culturaBrasil), NumberStyles.Number, culturaBrasil, out quantidade) || quantidade <= 0)
                    {
                        lblMensagem.Text = "Quantidade inválida no item " + (linha.Index + 1).ToString() + ".";
                        return false;
                    }

                    decimal totalAtual;
                    // TryGetValue leaves 0 when the code is new, so rows are summed per code: two
                    // rows with code A and quantities 2 and 3 give A = 5.
                    vasilhamesPorCodigo.TryGetValue(controleVasilhame, out totalAtual);
                    vasilhamesPorCodigo[controleVasilhame] = totalAtual + quantidade;
                }

                // A sale with no container rows passes without querying the container balance.
                if (vasilhamesPorCodigo.Count == 0)
                {
                    return true;
                }

                bool vasilhameLiberado = vasilhame.buscaVasilhame(vasilhamesPorCodigo, parametros.CodEmpresa.ToString());
                if (!vasilhameLiberado)
                {
                    lblMensagem.Text = "Leitura cancelada, controle inválido ou saldo insuficiente para os vasilhames da venda.";
                    return false;
                }

                return true;
            }
            catch (Exception erro)
            {
                // Any exception is logged and treated as a failed check, so the sale cannot be
                // finished.
                GravarLogErroPDV("erro ao verificar vasilhame", erro);
                lblMensagem.Text = "Não foi possível verificar os vasilhames.";
                return false;
            }
        }

        private void verificaDescontoAcrescimoProduto(string formaPagamento, string codigoVendaC)
        {
            int verifica = 0;

            conn.desconectar();

            string selectVerifica = "select count(Codigo) Codigo from ProdutoAcrescimoDesconto";
            conn.conectar();
            SqlCommand comandoVerifica = new SqlCommand(selectVerifica, conn.conectar());
            SqlDataReader leituraVerifica = comandoVerifica.ExecuteReader();

            if (leituraVerifica.HasRows)
            {
                while (leituraVerifica.Read())
                {
                    verifica = int.Parse(leituraVerifica["Codigo"].ToString());
                }
            }

            if (verifica <= 0)
                return;

            conn.desconectar();

            string selectVendaD = "select Iten, Quantidade, PrecoVenda, PrecoTotal from VendaD where CodigoVendaC = @codigoVendaC";
            conn.conectar();
            SqlCommand comandoVendaD = new SqlCommand(selectVendaD, conn.conectar());
            comandoVendaD.Parameters.AddWithValue("@codigoVendaC", codigoVendaC);
            SqlDataReader leituraVendaD = comandoVendaD.ExecuteReader();

            // Restoring the VendaD prices first means a repeated call starts from the stored price
            // instead of adding the rule a second time to an already adjusted price.
            if (leituraVendaD.HasRows)
            {
                while (leituraVendaD.Read())
                {
                    decimal PrecoVenda = decimal.Parse(leituraVendaD["PrecoVenda"].ToString());
                    decimal Quantidade = decimal.Parse(leituraVendaD["Quantidade"].ToString());
                    decimal PrecoTotal = decimal.Parse(leituraVendaD["PrecoTotal"].ToString());
                    string Iten = leituraVendaD["Iten"].ToString();

                    for (int iL = 0; iL < dgvProdutoaa.Rows.Count; iL++)
                    {
                        // Grid rows are matched to VendaD by the item number text in column 0.
                        if (dgvProdutoaa.Rows[iL].Cells[0].Value.ToString() == Iten)
                        {
                            dgvProdutoaa.Rows[iL].Cells[4].Value = PrecoVenda.ToString("N2");
                            dgvProdutoaa.Rows[iL].Cells[6].Value = PrecoTotal.ToString("N2");
                        }
                    }
                }
            }

            for (int i = 0; i < dgvProdutoaa.Rows.Count; i++)
            {
                string codigoproduto = dgvProdutoaa.Rows[i].Cells[1].Value.ToString();
                string iten = dgvProdutoaa.Rows[i].Cells[0].Value.ToString();
                // The base unit price is read after the restore above, so it is the VendaD price
                // rather than a previously adjusted one.
                decimal valorunitario = decimal.Parse(dgvProdutoaa.Rows[i].Cells[4].Value.ToString());
                decimal quantidade = decimal.Parse(dgvProdutoaa.Rows[i].Cells[5].Value.ToString());

                conn.desconectar();

                string selectProdutoDescontoAcrescimo = "select FormaPagamento, Valor from ProdutoAcrescimoDesconto where CodProduto = @codProduto and CodEmp = @codEmp";
                conn.conectar();
                SqlCommand comandoProdutoDescontoAcrescimo = new SqlCommand(selectProdutoDescontoAcrescimo, conn.conectar());
                comandoProdutoDescontoAcrescimo.Parameters.AddWithValue("@codProduto", codigoproduto);
                comandoProdutoDescontoAcrescimo.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                SqlDataReader leituraProdutoDescontoAcrescimo = comandoProdutoDescontoAcrescimo.ExecuteReader();
                if (leituraProdutoDescontoAcrescimo.HasRows)
                {
                    while (leituraProdutoDescontoAcrescimo.Read())
                    {
                        decimal valorDescontoAcrescimo = decimal.Parse(leituraProdutoDescontoAcrescimo["Valor"].ToString());
                        // Rules for other payment forms are ignored. Every matching rule starts
                        // from the same base price, so when several match, the last one read
                        // decides the grid values.
                        if (leituraProdutoDescontoAcrescimo["FormaPagamento"].ToString() == "TODOS" || leituraProdutoDescontoAcrescimo["FormaPagamento"].ToString() == formaPagamento)
                        {
                            decimal valorunitariocomvalor = valorunitario + valorDescontoAcrescimo;
                            decimal valortotalcomvalor = valorunitariocomvalor * quantidade;

                            for (int iL = 0; iL < dgvProdutoaa.Rows.Count; iL++)
                            {
                                if (dgvProdutoaa.Rows[iL].Cells[0].Value.ToString() == iten)
                                {
                                    dgvProdutoaa.Rows[iL].Cells[4].Value = valorunitariocomvalor.ToString("N2");
                                    dgvProdutoaa.Rows[iL].Cells[6].Value = valortotalcomvalor.ToString("N2");
                                }
                            }
                        }
                    }
                }
            }
            // Totals are recalculated from the adjusted grid cells. This point is not reached when
            // no rules exist at all.
            atualizaTotais();
        }
    }
}
