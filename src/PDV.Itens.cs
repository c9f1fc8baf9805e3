/*
 * Runs parts of a sale on a point-of-sale form. It resets the screen between sales, writes stock
 * exits for the grid rows, spreads the header discount over the saved sale lines, closes comandas,
 * finds the terminal's open cash register and cancels an item. Each method reads the dgvProdutoaa
 * grid by column index: 0 is the item number, 1 the product code, 4 the unit price, 5 the
 * quantity, 6 the line total, 9 the comanda number and 13 the item discount. The sale code comes
 * from txbVenda. Database work goes through the shared conn and comando, with conn.desconectar and
 * conn.conectar around each statement. Decimal text shown with a comma decimal is rewritten with a
 * dot decimal before being sent as a parameter.
 */
using Principal.Classes;
using Principal.Variaveis;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    public partial class PDV : Form
    {
        public string pagamentoImpressao { get; set; }
        public string clienteImpressao { get; set; }
        public string vencimentoImpressao { get; set; }

        /// <summary>
        /// Puts the form back to a blank sale. It clears the payment list, the grid, the total
        /// labels and the discount fields, and sets the item counter iten to 1 and itenrodape to 0.
        /// The last steps depend on configuration flags.
        /// </summary>
        private void LimpaTela()
        {
            listaPagamento.Clear();
            panelProcessando.Visible = false;
            lblMensagem.Text = "";
            panelImagemProduto.Visible = false;
            txbAcrescimo.Text = "0,00";
            codigoVendedor = 0;
            codigoVendasIntegracaoC = "";
            txbNumeroAFV.Visible = false;
            lblAFV.Visible = false;
            txbNumeroAFV.Text = "";
            txbAcrescimo.Visible = false;
            panelAcrescimo.Visible = false;
            txbProduto.Enabled = true;
            panelConsultaPreco.Visible = false;
            descontoCashBack = "";
            picPIX.Visible = false;
            // The price-mode box goes back to the description read from the parameters, in navy
            // and white.
            txbPrecoPraticado.Text = parametro.buscaParamentrosString("DescricaoPrecoVista");
            txbPrecoPraticado.BackColor = Color.Navy;
            txbPrecoPraticado.ForeColor = Color.White;
            sat = 1;
            lblDelivery.Visible = false;
            indicadorDelivery = 1;
            dgvProdutoaa.Rows.Clear();
            txbProduto.Text = "";
            nfce = 1;
            txbValorTotalVenda.Text = "0,00";
            lblQuantidade.Text = "0";
            txbVenda.Text = "";
            // The focus set here moves to the customer-name box below when pedirclientepdv is "S".
            txbProduto.Focus();
            iten = 1;
            itenrodape = 0;
            lblSubTotal.Text = "0,00";
            parametros.descontopdv = 0;
            lblDesconto.Text = "0,00";
            desconto = 0;
            parametros.cpfnanota = "";
            txbCodClienteInicioVendas.Text = "";
            txbNomeClienteInivioVendas.Text = "";
            // Called after the grid and the total labels are cleared, so the recomputed totals are
            // those of an empty sale.
            atualizaTotais();

            if (pedirclientepdv == "S")
            {
                txbNomeClienteInivioVendas.Enabled = true;
                txbNomeClienteInivioVendas.Focus();
            }
            

            // The label starts empty, becomes "SAT" when obrigatorio_sat is "S" and is overwritten
            // with "NFCE" when obrigatorioNFCE is also "S".
            lblSAT.Text = "";
            if (obrigatorio_sat == "S")
                lblSAT.Text = "SAT";

            if (obrigatorioNFCE == "S")
            {
                chkContigencia.Visible = true;
                lblSAT.Text = "NFCE";
            }

            // clienteAtalho is used once: it is set back to false and the customer panel is
            // hidden.
            if (clienteAtalho)
            {
                clienteAtalho = false;
                panelCliente.Visible = false;
            }

            // Runs after every field has been cleared, so buscaVendaEspera starts from the blank
            // state set above.
            if(pdVendaEspera == "S")
                buscaVendaEspera();

            descontoNaVendaToolStripMenuItem.Enabled = true;

        }



        /// <summary>
        /// Records one exit movement ("S") per grid row, linked to codigovenda. A product that
        /// verificaSeComponentes reports as "S" is handed to insereEstoqueProdutosComponentes with
        /// the same quantity, sale, date and company. Any other product gets a direct insert into
        /// Estoque.
        /// </summary>
        public void InsereEstoque()
        {
            string Concomando = "insert into Estoque (CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, DataHora, Usuario) values " +
                "(@CodProduto, @TipoMovimento, @Quantidade, @Entrada, @Venda, @CodEmp, @Data, @Observacao, getdate(), @Usuario)";

            try
            {
                conn.conectar();
                int quantidadeLinhas = dgvProdutoaa.RowCount;
                for (int i = 0; i < quantidadeLinhas; i++)
                {
                    // Each row gets a new command, so parameters added in one iteration never
                    // carry into the next.
                    SqlCommand coman = new SqlCommand(Concomando, conn.conectar());
                    string Ainicio = Convert.ToString(dgvProdutoaa.Rows[i].Cells[5].Value);
                    // The quantity text loses its thousands dots and its comma becomes a dot, so
                    // "1.234,50" is sent as "1234.50".
                    Ainicio = Ainicio.Replace(".", "");
                    Ainicio = Ainicio.Replace(',', '.');
                    string DataVenda;
                    DataVenda = txbDataAtual.Text;
                    // The date is parsed with the current culture and sent as yyyy-MM-dd text, for
                    // example 2024-03-05.
                    DataVenda = DateTime.Parse(txbDataAtual.Text).ToString("yyyy-MM-dd");

                    // The product code in column 1 is parsed as an int; text that is not an
                    // integer throws and ends up in the catch below.
                    if(componentes.verificaSeComponentes(int.Parse(dgvProdutoaa.Rows[i].Cells[1].Value.ToString())) == "S")
                    {
                        componentes.insereEstoqueProdutosComponentes(int.Parse(dgvProdutoaa.Rows[i].Cells[1].Value.ToString()), 
                            dgvProdutoaa.Rows[i].Cells[5].Value.ToString(), codigovenda.ToString(), DataVenda, 
                            parametros.CodEmpresa, "VENDA", 0);
                    }
                    else
                    {
                        coman.Parameters.AddWithValue("@CodProduto", dgvProdutoaa.Rows[i].Cells[1].Value);
                        coman.Parameters.AddWithValue("@TipoMovimento", "S");
                        coman.Parameters.AddWithValue("@Quantidade", Ainicio);
                        coman.Parameters.AddWithValue("@Entrada", 0);
                        coman.Parameters.AddWithValue("@Venda", codigovenda);
                        coman.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                        coman.Parameters.AddWithValue("@Data", DataVenda);
                        coman.Parameters.AddWithValue("@Observacao", "VENDA");
                        coman.Parameters.AddWithValue("@Usuario", parametros.usuario);
                        coman.CommandText = Concomando;
                        coman.ExecuteNonQuery();
                    }
                    
                }
                conn.desconectar();
            }
            catch (Exception ex)
            {
                // The error is only shown, not rethrown, so the caller carries on as if the insert
                // had finished.
                MessageBox.Show(ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Spreads the header discount (lblDesconto) over the saved VendaD lines in proportion to
        /// each line total against the subtotal (lblSubTotal). It adds any item discount from
        /// column 13 and writes DescontoTotal and the seller per line. Example: subtotal 100,00,
        /// header discount 10,00 and a 30,00 line give a share of 3,00; with an item discount of
        /// 1,00 that line's DescontoTotal is 4.000. Afterwards it corrects rounding drift through
        /// the first line of the sale.
        /// </summary>
        public void atualizaVendaD(int codigoVendedor)
        {
            // Both values are parsed with the current culture. When the subtotal is 0,00 the share
            // division throws, the catch shows the message and no row is updated.
            decimal total = decimal.Parse(lblSubTotal.Text);
            decimal descontoCapa = decimal.Parse(lblDesconto.Text);
            decimal descontoSoma = 0;
            try
            {

                conn.conectar();
                int quantidadeLinhas = dgvProdutoaa.RowCount;
                for (int i = 0; i < quantidadeLinhas; i++)
                {
                    string precoTotalTexto = Convert.ToString(dgvProdutoaa.Rows[i].Cells[6].Value);// precoTotal
                    precoTotalTexto = precoTotalTexto.Replace(".", "");
                    precoTotalTexto = precoTotalTexto.Replace(',', '.');
                    string precoUnit = Convert.ToString(dgvProdutoaa.Rows[i].Cells[4].Value);
                    precoUnit = precoUnit.Replace(".", "");
                    precoUnit = precoUnit.Replace(',', '.');

                    decimal precoTotalOriginal = decimal.Parse(precoTotalTexto, CultureInfo.InvariantCulture.NumberFormat);
                    // Unrounded share: line total times header discount divided by subtotal.
                    decimal porc = (precoTotalOriginal * descontoCapa) / total; // precoTotal * desconto / total 

                    // The rounded share is what gets stored. Summed over the lines it can miss the
                    // header discount by cents, and the checks after the loop make up that gap.
                    decimal porc2 = decimal.Round(porc, 2);

                    // These parses use the current culture on the raw cell text, unlike precoTotalTexto
                    // above. The unrounded share is taken off here, and rounding happens only
                    // afterwards.
                    decimal descPrecoTotal = decimal.Parse(Convert.ToString(dgvProdutoaa.Rows[i].Cells[6].Value)) - porc;  // precoTotal - porc

                    decimal precovenda = decimal.Parse(Convert.ToString(dgvProdutoaa.Rows[i].Cells[4].Value)) - (porc / decimal.Parse(dgvProdutoaa.Rows[i].Cells[5].Value.ToString())); // precoUnit - porc /Qtd

                    decimal precoTotal = decimal.Round(descPrecoTotal, 2);

                    decimal precoVenda = decimal.Round(precovenda, 2);

                    decimal descontoiten = 0;
                    // An empty column 13 means the line has no item discount. Every item discount
                    // found is added to descontoSoma, used later for the header.
                    if (dgvProdutoaa.Rows[i].Cells[13].Value.ToString() != "")
                    {
                        descontoiten = decimal.Parse(dgvProdutoaa.Rows[i].Cells[13].Value.ToString());
                        descontoSoma = descontoSoma + descontoiten;
                    }

                    porc2 = porc2 + descontoiten;

                    // N3 formats with the current culture, and the replacements expect '.' as
                    // group separator and ',' as decimal, so "1.234,567" becomes "1234.567".
                    string ATotal = porc2.ToString("N3");
                    ATotal = ATotal.Replace(".", "");
                    ATotal = ATotal.Replace(',', '.');
                    conn.desconectar();
                    conn.conectar();
                    // comando is shared; clearing its parameters before each reuse avoids a
                    // duplicate parameter name error on the second row.
                    comando.Parameters.Clear();
                    comando.CommandText = "update VendaD set PrecoVenda = @PrecoVenda, PrecoTotal = @PrecoTotal, DescontoTotal = @DescontoTotal, CodVendedor = @CodVendedor " +
                        "where CodigoVendaC = @CodigoVendaC and Iten = @Iten and CodEmp = @CodEmp";
                    // PrecoVenda and PrecoTotal are written from the grid text (converted to dot
                    // decimal), so the proportional discount reaches the table only through
                    // DescontoTotal.
                    comando.Parameters.AddWithValue("@PrecoVenda", precoUnit);
                    comando.Parameters.AddWithValue("@PrecoTotal", precoTotalTexto);
                    comando.Parameters.AddWithValue("@DescontoTotal", ATotal);
                    // This is the method's parameter, which hides the form member of the same name
                    // that LimpaTela sets to 0.
                    comando.Parameters.AddWithValue("@CodVendedor", codigoVendedor.ToString());
                    comando.Parameters.AddWithValue("@CodigoVendaC", txbVenda.Text);
                    // The line is found by sale code, item number from column 0 and company.
                    comando.Parameters.AddWithValue("@Iten", Convert.ToString(dgvProdutoaa.Rows[i].Cells[0].Value));
                    comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                    comando.ExecuteNonQuery();
                    conn.desconectar();

                }
                // VendaC.Desconto is rewritten only when some item discount exists, as header plus
                // item discounts; for example 10,00 + 1,00 is stored as "11.00". Otherwise the
                // stored value stays.
                if (descontoSoma > 0)
                {
                    decimal somaCapa = (descontoSoma + descontoCapa);
                    string desconto = somaCapa.ToString("N2");
                    desconto = desconto.Replace(".", "");
                    desconto = desconto.Replace(',', '.');
                    conn.desconectar();
                    conn.conectar();
                    comando.Parameters.Clear();
                    comando.CommandText = "update VendaC set Desconto = @Desconto where Codigo = @Codigo";
                    comando.Parameters.AddWithValue("@Desconto", desconto);
                    comando.Parameters.AddWithValue("@Codigo", txbVenda.Text);
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }

                // The rounding check runs only when there is a header discount.
                if (descontoCapa > 0)
                {
                    decimal descontoItens = 0;
                    decimal descontoVendaC = 0;
                    conn.desconectar();
                    // Reads the sum of the DescontoTotal values just written, so the check is
                    // against what was saved.
                    string sqlSomaItens = "select sum(isnull(DescontoTotal,0)) DescontoTotal from VendaD where CodigoVendaC = @CodigoVendaC";
                    conn.conectar();
                    SqlCommand cmdSomaItens = new SqlCommand(sqlSomaItens, conn.conectar());
                    cmdSomaItens.Parameters.AddWithValue("@CodigoVendaC", txbVenda.Text);
                    SqlDataReader rdSomaItens = cmdSomaItens.ExecuteReader();
                    if (rdSomaItens.HasRows)
                    {
                        while (rdSomaItens.Read())
                        {
                            descontoItens = decimal.Parse(rdSomaItens["DescontoTotal"].ToString());
                        }
                    }
                    conn.desconectar();

                    if (descontoItens < descontoCapa + descontoSoma)
                    {
                        decimal descontoPrimeiroItem = 0;
                        string codigoPrimeiroItem = "";
                        decimal diferenca = descontoCapa + descontoSoma - descontoItens;
                        conn.desconectar();
                        // With top 1 and no order by, whichever row the server returns first takes
                        // the adjustment.
                        string sqlPrimeiroItem = "select top 1 Codigo, isnull(DescontoTotal,0) DescontoTotal from VendaD where CodigoVendaC = @CodigoVendaC";
                        conn.conectar();
                        SqlCommand cmdPrimeiroItem = new SqlCommand(sqlPrimeiroItem, conn.conectar());
                        cmdPrimeiroItem.Parameters.AddWithValue("@CodigoVendaC", txbVenda.Text);
                        SqlDataReader rdPrimeiroItem = cmdPrimeiroItem.ExecuteReader();
                        if (rdPrimeiroItem.HasRows)
                        {
                            while (rdPrimeiroItem.Read())
                            {
                                descontoPrimeiroItem = decimal.Parse(rdPrimeiroItem["DescontoTotal"].ToString());
                                codigoPrimeiroItem = rdPrimeiroItem["Codigo"].ToString();
                            }
                        }
                        conn.desconectar();

                        descontoPrimeiroItem = descontoPrimeiroItem + diferenca;
                        string descontoAjustado = descontoPrimeiroItem.ToString("N2");
                        descontoAjustado = descontoAjustado.Replace(".", "");
                        descontoAjustado = descontoAjustado.Replace(',', '.');
                        conn.desconectar();
                        conn.conectar();
                        comando.Parameters.Clear();
                        comando.CommandText = "update VendaD set DescontoTotal = @DescontoTotal where Codigo = @Codigo";
                        comando.Parameters.AddWithValue("@DescontoTotal", descontoAjustado);
                        comando.Parameters.AddWithValue("@Codigo", codigoPrimeiroItem);
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }
                    else if (descontoCapa + descontoSoma < descontoItens)
                    {
                        decimal somaDescontoItens = 0;
                        conn.desconectar();
                        string sqlSomaDescontoItens = "select SUM(isnull(DescontoTotal,0)) DescontoTotal from VendaD where CodigoVendaC = @CodigoVendaC";
                        conn.conectar();
                        SqlCommand cmdSomaDescontoItens = new SqlCommand(sqlSomaDescontoItens, conn.conectar());
                        cmdSomaDescontoItens.Parameters.AddWithValue("@CodigoVendaC", txbVenda.Text);
                        SqlDataReader rdSomaDescontoItens = cmdSomaDescontoItens.ExecuteReader();
                        if (rdSomaDescontoItens.HasRows)
                        {
                            while (rdSomaDescontoItens.Read())
                            {
                                somaDescontoItens = decimal.Parse(rdSomaDescontoItens["DescontoTotal"].ToString());
                            }
                        }
                        conn.desconectar();

                        conn.desconectar();
                        string sqlDescontoVendaC = "select sum(isnull(Desconto,0)) Desconto from VendaC where Codigo = @Codigo";
                        conn.conectar();
                        SqlCommand cmdDescontoVendaC = new SqlCommand(sqlDescontoVendaC, conn.conectar());
                        cmdDescontoVendaC.Parameters.AddWithValue("@Codigo", txbVenda.Text);
                        SqlDataReader rdDescontoVendaC = cmdDescontoVendaC.ExecuteReader();
                        if (rdDescontoVendaC.HasRows)
                        {
                            while (rdDescontoVendaC.Read())
                            {
                                descontoVendaC = decimal.Parse(rdDescontoVendaC["Desconto"].ToString());
                            }
                        }
                        conn.desconectar();

                        // Nothing is changed when the stored sum already matches the header.
                        if (somaDescontoItens != descontoVendaC)
                        {
                            decimal diferenca = somaDescontoItens - descontoVendaC;
                            decimal descontoPrimeiroItem = 0;
                            string codigoPrimeiroItem = "";
                            string sqlPrimeiroItem = "select Top 1 Codigo, isnull(DescontoTotal,0) DescontoTotal from VendaD where CodigoVendaC = @CodigoVendaC";
                            conn.conectar();
                            SqlCommand cmdPrimeiroItem = new SqlCommand(sqlPrimeiroItem, conn.conectar());
                            cmdPrimeiroItem.Parameters.AddWithValue("@CodigoVendaC", txbVenda.Text);
                            SqlDataReader rdPrimeiroItem = cmdPrimeiroItem.ExecuteReader();
                            if (rdPrimeiroItem.HasRows)
                            {
                                while (rdPrimeiroItem.Read())
                                {
                                    descontoPrimeiroItem = decimal.Parse(rdPrimeiroItem["DescontoTotal"].ToString());
                                    codigoPrimeiroItem = rdPrimeiroItem["Codigo"].ToString();
                                }
                            }
                            conn.desconectar();

                            // somaDescontoItens is reused to hold the first line's corrected
                            // value. Example: sum 10,02 against 10,00 gives a gap of 0,02, so a
                            // first line of 3,35 becomes 3,33.
                            somaDescontoItens = descontoPrimeiroItem - diferenca;
                            string descontoAjustado = somaDescontoItens.ToString("N2");
                            descontoAjustado = descontoAjustado.Replace(".", "");
                            descontoAjustado = descontoAjustado.Replace(',', '.');
                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            comando.CommandText = "update VendaD set DescontoTotal = @DescontoTotal where Codigo = @Codigo";
                            comando.Parameters.AddWithValue("@DescontoTotal", descontoAjustado);
                            comando.Parameters.AddWithValue("@Codigo", codigoPrimeiroItem);
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        }
                    }
                }
                conn.desconectar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Marks each comanda named in column 9 of the grid as 'L' with Finalizado 'S'. Only rows
        /// still in situation 'O' change, so when several grid rows share a comanda the later
        /// updates affect nothing. A null cell throws: the message is shown and later rows are
        /// skipped.
        /// </summary>
        public void fechaComanda() {

            try {
                int quantidadeLinhas = dgvProdutoaa.RowCount;
                for (int i = 0; i < quantidadeLinhas; i++)
                {
                    string codigocomanda = dgvProdutoaa.Rows[i].Cells[9].Value.ToString();
                    conn.desconectar();
                    conn.conectar();
                    comando.Parameters.Clear();
                    comando.CommandText = "Update ComandaC set Situacao = 'L', Finalizado = 'S' where NumeroComanda = @NumeroComanda and situacao = 'O'";
                    comando.Parameters.AddWithValue("@NumeroComanda", codigocomanda);
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Stores in CodigoCaixa the code of the open ('A') cash register for this terminal and
        /// company. With several matches the last one read is kept; with none, CodigoCaixa keeps
        /// its earlier value. Exceptions are not caught here and reach the caller.
        /// </summary>
        public void VerificaCaixa()
        {
            conn.desconectar();
            string Concomando = "SELECT Codigo from CaixaC where Terminal = @Terminal and Status = 'A' and CodEmp = @CodEmp";
            SqlCommand cmd = new SqlCommand(Concomando, conn.conectar());
            cmd.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
            cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
            conn.conectar();
            SqlDataReader rd = cmd.ExecuteReader();

            if (rd.HasRows)
            {
                while (rd.Read())
                {
                    CodigoCaixa = Convert.ToString(rd["Codigo"]);
                }
            }

            conn.desconectar();
        }

        /// <summary>
        /// The menu item only hands off to CancelaIten.
        /// </summary>
        private void cancelaItenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CancelaIten();
        }

        /// <summary>
        /// Cancels one item, and only when the grid has more than one row. If the logged user lacks
        /// the permission, another user's credentials are asked for. A second dialog then asks for
        /// the item number, the matching row is found and the item is cancelled in the database.
        /// Only after that do the grid, the totals and the counter change.
        /// </summary>
        private void CancelaIten()
        {
            if (this.dgvProdutoaa.Rows.Count > 1)
            {

                buscaPermissaoUsuario busca = new buscaPermissaoUsuario();
                // "N" means the logged user may not cancel items; any other answer goes straight
                // to choosing the item.
                string permissaoUsuario = busca.permissaoUsuario("PermCancelarIten", "PERMISSAO", "CANCELA_ITEM",
                    parametros.usuario, parametros.senhausuario, "VENDAS", "PERMITE CANCELAR ITENS EM UMA VENDA");
                if (permissaoUsuario == "N")
                {
                    // Cleared before the dialog so credentials left from an earlier prompt are not
                    // read back as this answer.
                    parametros.permissaousuario = "";
                    parametros.permissaosenha = "";
                    UsuarioSenha usuarioSenha = new UsuarioSenha("Cancela Item");
                    usuarioSenha.ShowDialog();
                    String user = parametros.permissaousuario;
                    String senha = parametros.permissaosenha;
                    if (user == "" && senha == "") //o usuario não preencheu informaçôes, pois foi clicado o "X"
                        return;
                    // The credentials typed in are checked with the same permission key; a refusal
                    // ends the method with nothing changed.
                    if (busca.permissaoUsuario("PermCancelarIten", "PERMISSAO", "CANCELA_ITEM",
                        user, senha, "VENDAS", "PERMITE CANCELAR ITENS EM UMA VENDA") == "N")
                    {
                        MessageBox.Show("Usuário não encontrado ou sem permissão para cancelar iten!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // The dialog returns the chosen item number through parametros.itencancelar.
                CancelaIten cancelaIten = new CancelaIten();
                cancelaIten.ShowDialog();
                int itenDesc = Convert.ToInt32(parametros.itencancelar);
                int index = -1;
                try
                {
                    // The loop does not stop at a match: if two rows had the same item number the
                    // last one would be removed, and a log entry is written for each match.
                    for (int i = 0; i < this.dgvProdutoaa.RowCount; i++)
                    {
                        if (this.dgvProdutoaa.Rows[i].Cells[0].Value.ToString() == Convert.ToString(itenDesc))
                        {
                            index = Convert.ToInt32(this.dgvProdutoaa.Rows[i].Index);
                            if(pdGravaLogCancelamentoItem == "S")
                            {
                                InsereLog log = new InsereLog();
                                log.insereLog("CANCELA ITEM VENDA: " + this.txbVenda.Text, "PDV", "DELETE",
                                    this.dgvProdutoaa.Rows[i].Cells[1].Value.ToString() + "-" + this.dgvProdutoaa.Rows[i].Cells[2].Value.ToString()
                                    + " - " + DateTime.Now.ToString("dd-MM.yyyy HH:mm"));
                            }
                        }
                    }
                    // With no match nothing is cancelled in the database; totals are recomputed
                    // and the method returns.
                    if (index == -1)
                    {
                        MessageBox.Show("Intem não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbProduto.Focus();
                        atualizaTotais();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The database cancel comes first; when it returns false the grid and the totals
                // stay as they were.
                bool a = vendas.cancelaIten(txbVenda.Text, itenDesc.ToString(), parametros.CodEmpresa.ToString());


                if (!a)
                {
                    MessageBox.Show("Não é possível cancelar o iten, verifique com o suporte!");
                }
                else
                {

                    // The sale total and the removed line total (column 6) are parsed with the
                    // current culture.
                    decimal valorTotal = decimal.Parse(txbValorTotalVenda.Text);
                    decimal versao = decimal.Parse(this.dgvProdutoaa.Rows[index].Cells[6].Value.ToString());

                    // The item is already gone from the sale, so its row goes too. When the
                    // remaining items no longer cover the sale discount, the discount is dropped,
                    // as changing the customer drops it.
                    if ((valorTotal - versao) <= 0)
                    {
                        MessageBox.Show("Desconto maior que o valor da venda! O desconto foi retirado.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        desconto = 0;
                        descontoCashBack = "";
                        lblDesconto.Text = desconto.ToString("N2");
                    }
                    // The total drops by the removed line, for example 50,00 - 12,50 = 37,50.
                    valorTotal = valorTotal - versao;
                    decimal Subtotal = 0;
                    Subtotal = Subtotal - versao;
                    // The row is removed only after its total was read through index, which points
                    // at it.
                    this.dgvProdutoaa.Rows.RemoveAt(index);
                    this.dgvProdutoaa.ClearSelection();
                    this.txbValorTotalVenda.Text = valorTotal.ToString("N2");
                    this.lblSubTotal.Text = Subtotal.ToString("N2");
                    // Only the shown item count goes down; iten, the counter LimpaTela sets to 1,
                    // is not changed here.
                    itenrodape = itenrodape - 1;
                    this.lblQuantidade.Text = Convert.ToString(itenrodape);

                    // Runs after the row is gone and before atualizaTotais, so the totals are
                    // recomputed after the product discounts are removed.
                    retiraDescontoProdutos(txbVenda.Text);

                    atualizaTotais();


                    this.txbProduto.Focus();
                }

            }
            else
            {
                // Reached when the grid has one row or none.
                MessageBox.Show("Não é possível excluir o iten", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txbProduto.Focus();
            }

        }

    }
}
