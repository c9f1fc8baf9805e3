/*
 * Handles product entry at the point-of-sale form and the scale, sound and menu actions around it.
 * On Enter, the product box text is resolved to a product code in one of three ways: a '$' comanda
 * code, a 13-digit scale label starting with '2' or another numeric code or EAN, or a description
 * search. The handler then reads prices, applies the promotional, manual and chilled prices,
 * checks stock, creates the sale header on the first item, inserts the item through
 * vendas.insereVendaD, adds the grid row and rebuilds the automatic discounts. Scale reads go
 * through LerPesoBalanca, which rebuilds the ACBrBAL instance under _balancaLock when
 * communication fails. Dialogs pass their results back through static fields of parametros, each
 * reset before the dialog opens, and every database block closes conn with desconectar before and
 * after its query.
 */
using ACBrLib.BAL;
using ACBrLib.Core;
using ACBrLib.PosPrinter;
using Principal.Aplicacoes;
using Principal.Classes;
using QRCoder;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Principal
{
    public partial class PDV : Form
    {
        #region DECLARAÇÃO DE VARIAVEIS
        /// <summary>
        /// Shared connection wrapper. Each query block below calls desconectar first and then
        /// passes conectar() to its SqlCommand.
        /// </summary>
        private Conexao conn = new Conexao();
        /// <summary>
        /// Command object reused by retiraDescontoProdutos, which clears its Parameters before and
        /// after use so values from one call do not carry into the next.
        /// </summary>
        private SqlCommand comando = new SqlCommand();
        /// <summary>
        /// Used only for the stock check made before an item is inserted.
        /// </summary>
        private Estoque est = new Estoque();
        #endregion

        #region ANTIGO
        /// <summary>
        /// Runs on every key press in the product box. The text cleanup and the empty check apply
        /// to any key, while the product lookup runs only on Enter. An exception that no inner
        /// handler catches ends in a message box showing its text.
        /// </summary>
        private void txbProduto_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //FECHA PDV AO PRESSIONAR ESC
                if (e.KeyValue.Equals((int)Keys.Escape))
                {
                    // While a sale code is shown and pdVendaEspera is "S", Escape clears the
                    // screen through LimpaTela and returns instead of asking whether to close the
                    // form.
                    if (txbVenda.Text != "")
                    {
                        if (pdVendaEspera == "S")
                        {
                            LimpaTela();
                            return;
                        }
                    }
                    // Confirmation is detected by comparing the upper-cased name of the
                    // DialogResult with "YES". There is no return after Close, so the text cleanup
                    // below still runs for this key.
                    if (MessageBox.Show("Confirma Saída do PDV?", "PDV", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
                    {
                        Close();
                    }
                }

                // Removes CR, LF and '*' from the typed text and writes the result back to the
                // box. A scanner's trailing line break or the asterisk typed with the multiply key
                // never reaches the lookups: "789*\r" becomes "789".
                string codigoproduto = txbProduto.Text;
                codigoproduto = codigoproduto.Replace("\n", "");
                codigoproduto = codigoproduto.Replace("\r", "");
                codigoproduto = codigoproduto.Replace("*", "");
                txbProduto.Text = codigoproduto;

                // An empty box after cleanup ends the handler for any key, so F12, multiply and
                // Enter do nothing until a code has been typed.
                if (codigoproduto == "")
                {
                    return;
                }
                // F12 or the numeric-keypad multiply key hands the current entry to
                // calculaQuantidade. The handler then continues, and only Enter goes further.
                if (e.KeyValue.Equals((int)Keys.F12) || e.KeyCode == Keys.Multiply)
                {
                    calculaQuantidade();
                }

                // Enter starts a new item, so the product image, the final change label and the
                // change panel left from the previous item or sale are hidden first.
                if (e.KeyCode == Keys.Enter)
                {
                    panelImagemProduto.Visible = false;
                    lblTrocoFinal.Visible = false;
                    panelTroco.Visible = false;

                    // Asked only before the first item of a sale. The CPF dialog opens when
                    // pedirclientepdv is "N", controlavendacpf is "S" and pdQuandoSolicitarCPF is
                    // "I". The dialog returns a client through parametros.codigoclientepdv and
                    // nomeclientepdv, which are reset first so that a client from an earlier sale
                    // is not picked up, and a code of 0 leaves the client boxes as they were.
                    if (pedirclientepdv == "N" && controlavendacpf == "S" && dgvProdutoaa.RowCount == 0)
                    {
                        if (pdQuandoSolicitarCPF == "I")
                        {
                            parametros.codigoclientepdv = 0;
                            parametros.nomeclientepdv = "";
                            CPFFinalVendaPDV telaCPF = new CPFFinalVendaPDV();
                            telaCPF.ShowDialog();
                            txbNomeClienteInivioVendas.Enabled = true;
                            if (parametros.codigoclientepdv != 0)
                            {
                                txbCodClienteInicioVendas.Text = parametros.codigoclientepdv.ToString();
                                txbNomeClienteInivioVendas.Text = parametros.nomeclientepdv;
                            }
                        }

                    }

                    // A codigo of 0 means no product has been resolved yet. novocodigocomanda is
                    // reset so the inserted item carries comanda 0 unless something sets it before
                    // the insert.
                    int codigo = 0;
                    novocodigocomanda = 0;
                    // A leading '$' marks a comanda code. The box was checked to be non-empty
                    // above, so index 0 exists.
                    bool comanda = txbProduto.Text.ToCharArray()[0].ToString() == "$";
                    if (comanda)
                    {
                        string txt = txbProduto.Text;
                        // A lone "$" carries no comanda number and is reported as not found.
                        if (txt.Length == 1)
                        {
                            MessageBox.Show("Produto não encontrado");
                            return;
                        }
                        // Closing a comanda needs fechavendaconsumer to be "N" and no sale in
                        // progress. geraprodutoscomanda then handles the entry and the handler
                        // returns.
                        if (fechavendaconsumer == "N")
                        {
                            if (dgvProdutoaa.Rows.Count > 0)
                            {
                                MessageBox.Show("Só pode finalizar comanda sem vendas em andamento");
                                return;
                            }
                            geraprodutoscomanda();
                            return;
                        }
                        else
                        {
                            // The handler does not return after this message, so the '$' text goes
                            // on to the description search below because it does not start with a
                            // digit.
                            MessageBox.Show("PDV não configurado para fechamento de consumer!");
                        }

                    }
                    // promocao is reset for every item and set to "S" only when a promotional
                    // price is applied. It is stored in the grid row.
                    promocao = "N";
                    // produtobalanca and the out values below are filled only when the entry is
                    // decoded as a scale label. They later replace the table price, quantity,
                    // cost, description and unit.
                    bool produtobalanca = false;
                    decimal preco = 0, peso = 0, sub = 0;
                    string un = "", descricao = "";
                    decimal totalBalanca = 0;
                    // The cash-withdrawal alert is checked only before the first item of a sale,
                    // and only when pdValorAlertaCaixa parses to a positive number. With an alert
                    // of 1000, a drawer balance of at least 1000 turns the indicator red, a
                    // balance from 600 (60% of the alert) turns it gold, and a lower balance hides
                    // it.
                    if (dgvProdutoaa.Rows.Count == 0)
                    {
                        if (decimal.TryParse(pdValorAlertaCaixa, out decimal valorAlerta) && valorAlerta > 0)
                        {
                            decimal saldoCaixa = verificaSaldoCaixa();
                            decimal valor80 = valorAlerta * 0.6m;

                            if (saldoCaixa >= valorAlerta)
                            {
                                DefinirCorRetirada(System.Drawing.Color.Red);
                                // With pdBloqueiaVendaRetiradaObrigatoria set to "S", the
                                // withdrawal dialog opens and the balance is read again. If it is
                                // still at or above the alert value, the item is not entered.
                                if (pdBloqueiaVendaRetiradaObrigatoria == "S")
                                {
                                    BloqueioRetiradaCaixa bloqueioretirada = new BloqueioRetiradaCaixa(posPrinter);
                                    bloqueioretirada.ShowDialog();
                                    saldoCaixa = verificaSaldoCaixa();
                                    if (saldoCaixa >= valorAlerta)
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        picRetirada.Visible = false;
                                    }
                                }
                            }
                            else if (saldoCaixa >= valor80)
                            {
                                DefinirCorRetirada(System.Drawing.Color.Gold);
                            }
                            else
                            {
                                picRetirada.Visible = false;
                            }
                        }
                    }
                    // An entry starting with a digit is treated as a code. Any other entry is
                    // searched by description.
                    if (char.IsDigit(txbProduto.Text[0]))
                    {
                        // A numeric entry containing a comma or a dot is refused as an invalid
                        // code before any lookup.
                        if (Regex.IsMatch(txbProduto.Text, ",|\\."))
                        {
                            MessageBox.Show("CÓDIGO INVÁLIDO", "AVISO", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return;
                        }
                        string codigodigitado = txbProduto.Text;
                        // A 13-character code starting with "2" is treated as a scale label.
                        // buscaprodutobalanca returns the product code and gives price, weight,
                        // description, unit and the value stored in sub (later used as the cost)
                        // through out parameters. A positive code marks the item as a scale item,
                        // and a lookup error is only logged.
                        if (codigodigitado.ToString().Substring(0, 1) == "2" && codigodigitado.Length == 13)
                        {
                            try
                            {

                                codigo = buscaprodutobalanca(codigodigitado, out totalBalanca, out preco, out peso, out descricao, out un, out sub);
                                if (codigo > 0)
                                {
                                    produtobalanca = true;
                                }
                            }
                            catch (Exception erro_buscabarra)
                            {
                                GravarLogErroPDV("erro ao buscar produto de balança", erro_buscabarra);
                            }
                            // When weight checking and the scale are both enabled, the whole Enter
                            // is dropped unless validouPeso is set, and focus returns to the
                            // product box.
                            if (pdUtilizaConferenciaPesoPDV == "S")
                            {
                                if (pdUtilizaBalancaPDV == "S")
                                {
                                    if (!validouPeso)
                                    {
                                        txbProduto.Focus();
                                        return;  // cancela TODO o Enter
                                    }
                                }
                            }
                        }



                        // For every numeric entry, scale labels included, the typed text is
                        // resolved again. buscaProdutoEAN maps an EAN to a product code (0 when
                        // none), otherwise the text itself is used as the code. The query below
                        // overwrites codigo only when it finds a row.
                        string CodigoFinal = txbProduto.Text;
                        int a = buscaProd.buscaProdutoEAN(txbProduto.Text);
                        if (a != 0)
                        {
                            CodigoFinal = a.ToString();
                        }

                        try
                        {
                            conn.desconectar();
                            // Confirms that the code belongs to an active product with a price row
                            // for the current company. With several rows the last one read wins,
                            // and with none codigo keeps its earlier value (0 unless the scale
                            // label set it). Errors are logged and the flow continues.
                            string sql1 = @"SELECT prd.Codigo from Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo where prd.Codigo = @codigo and Ativo = 'S' and pre.CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
                            using (SqlCommand objCmd = new SqlCommand(sql1, conn.conectar()))
                            {
                                objCmd.Parameters.AddWithValue("@codigo", CodigoFinal);
                                conn.conectar();
                                using (SqlDataReader dr = objCmd.ExecuteReader())
                                {
                                    if (dr.HasRows)
                                    {
                                        while (dr.Read())
                                        {
                                            codigo = int.Parse(dr["Codigo"].ToString());
                                        }
                                    }
                                }
                            }
                            conn.desconectar();
                        }
                        catch (Exception erro_Busca1)
                        {
                            GravarLogErroPDV("erro ao buscar produto depois do codigo ean", erro_Busca1);
                        }

                    }
                    else
                    {
                        // pdModeloBuscaProduto "I" matches descriptions that start with the text
                        // ("ARROZ%"); any other value matches the text anywhere in the description
                        // ("%ARROZ%").
                        string condicao = "";
                        if (pdModeloBuscaProduto == "I")
                            condicao = txbProduto.Text + "%";
                        else
                            condicao = "%" + txbProduto.Text + "%";
                        try
                        {
                            conn.desconectar();
                            string sql2 = @"SELECT prd.Codigo, Descricao, Unidade, REPLACE(PrecoVenda, '.', ',') as PrecoVenda, REPLACE(PrecoCusto, '.', ',') as PrecoCusto, PermiteDecimal FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE descricao like @descricao and Ativo = 'S' and pre.CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
                            using (SqlCommand cmd = new SqlCommand(sql2, conn.conectar()))
                            {
                                cmd.Parameters.AddWithValue("@descricao", condicao);
                                conn.conectar();
                                using (SqlDataReader dr = cmd.ExecuteReader())
                                {
                                    // When nothing matches, the not-found sound plays if
                                    // pdReproduzSomPDV is "S", the not-found dialog is shown, and
                                    // the box is cleared before returning.
                                    if (!dr.HasRows)
                                    {
                                        if (pdReproduzSomPDV == "S") TocarBipProdutoNaoEncontrado();

                                        MensagemProdutoNaoEncontradoPDV mnp = new MensagemProdutoNaoEncontradoPDV();
                                        mnp.ShowDialog();
                                        txbProduto.Text = "";
                                        conn.desconectar();
                                        return;
                                    }
                                    // The BuscaProdutoPDV selection dialog receives the typed text
                                    // through parametros.produtopdv and returns the chosen code in
                                    // parametros.codigo, which is reset to 0 first. A 0 on return
                                    // abandons the entry.
                                    if (dr.FieldCount != 1)
                                    {
                                        conn.desconectar();
                                        parametros.codigo = 0;
                                        parametros.produtopdv = txbProduto.Text;
                                        BuscaProdutoPDV cli = new BuscaProdutoPDV(parametros.CodEmpresa);
                                        cli.ShowDialog();
                                        if (parametros.codigo != 0)
                                            codigo = parametros.codigo;
                                        else
                                            return;
                                    }
                                    else
                                    {
                                        if (dr.Read())
                                        {
                                            codigo = int.Parse(dr["Codigo"].ToString());
                                        }

                                    }

                                }
                            }
                        }
                        catch (Exception erro_Busca2)
                        {

                            // A failed description search is only logged. codigo stays 0 and the
                            // main lookup below then reports the product as not found.
                            GravarLogErroPDV("erro ao buscar dados do produto", erro_Busca2);
                        }

                    }

                    // Set further down only for products flagged as weighed (ProdutoBal "S" with
                    // TipoBalanca "P").
                    bool produtobal = false;
                    conn.desconectar();
                    // Reads the list price into verificaprecovenda. This is later compared with
                    // the final price to decide whether a discount line is shown and, when zero,
                    // to ask for a manual price. The column follows the table named in
                    // txbPrecoPraticado: the prazo description picks PrecoVendaPrazo, and anything
                    // else picks PrecoVenda.
                    string sql3 = @"SELECT PrecoVenda, PrecoVendaPrazo, prd.ProdutoBal from Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo where prd.Codigo = '" + codigo.ToString() + "' and Ativo = 'S' and pre.CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
                    using (SqlCommand cmd3 = new SqlCommand(sql3, conn.conectar()))
                    {
                        conn.conectar();
                        using (SqlDataReader dr3 = cmd3.ExecuteReader())
                        {
                            if (dr3.HasRows)
                            {
                                while (dr3.Read())
                                {
                                    try
                                    {
                                        if (utilizaprecovistaprazo && parametro.buscaParamentrosString("DescricaoPrecoVista") == txbPrecoPraticado.Text)
                                            verificaprecovenda = decimal.Parse(dr3["PrecoVenda"].ToString());
                                        else if (utilizaprecovistaprazo && parametro.buscaParamentrosString("DescricaoPrecoPrazo") == txbPrecoPraticado.Text)
                                            verificaprecovenda = decimal.Parse(dr3["PrecoVendaPrazo"].ToString());
                                        else
                                            verificaprecovenda = decimal.Parse(dr3["PrecoVenda"].ToString());

                                    }
                                    catch (Exception erro_BuscaParamentroString)
                                    {
                                        GravarLogErroPDV("erro ao buscar parametro string", erro_BuscaParamentroString);
                                    }
                                }
                            }
                        }
                    }
                    conn.desconectar();
                    decimal valorNumerico = 0;
                    // A found product whose list price is zero opens PrecoFrente to ask for a
                    // price. The price is returned through parametros.precovenda, a float reset to
                    // 0 first. Leaving it at 0 cancels the item, and any other value becomes the
                    // item price ahead of the table price.
                    if (verificaprecovenda == 0 && codigo > 0)
                    {
                        parametros.precovenda = 0f;
                        PrecoFrente telapreco = new PrecoFrente();
                        telapreco.ShowDialog();
                        valorNumerico = decimal.Parse(parametros.precovenda.ToString());
                        if (valorNumerico == 0)
                            return;
                    }
                    conn.desconectar();

                    // Main product read. Imagem is selected first because the image check further
                    // down tests column index 0 for DBNull.
                    string sql = @"SELECT prd.Imagem, prd.Codigo, prd.ProdutoBal, Descricao, Unidade, REPLACE(PrecoVenda, '.', ',') as PrecoVenda, PrecoVendaPrazo, REPLACE(PrecoCusto, '.', ',') as PrecoCusto, prd.EAN, CodVasilhame, TipoBalanca FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo where prd.Codigo = '" + codigo.ToString() + "' and Ativo = 'S' and pre.CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
                    using (SqlCommand objCmd = new SqlCommand(sql, conn.conectar()))
                    {
                        conn.conectar();
                        using (SqlDataReader objDr = objCmd.ExecuteReader())
                        {

                            // No row here covers an inactive product, one without a price for the
                            // company, and a codigo still at 0. The else branch shows the
                            // not-found dialog.
                            if (objDr.Read())
                            {
                                int codprod = int.Parse(objDr["Codigo"].ToString());
                                string nomeprod = objDr["Descricao"].ToString();
                                // Only ProdutoBal "S" together with TipoBalanca "P" counts as a
                                // product weighed at the counter.
                                if (objDr["ProdutoBal"].ToString() == "S")
                                    if (objDr["TipoBalanca"].ToString() == "P")
                                        produtobal = true;

                                // A weighed product that was not already priced from a scale label
                                // is weighed live when pdUtilizaBalancaPDV is "S". The reading is
                                // written to txbQuantidade with three decimals and becomes the
                                // quantity just below. A zero reading cancels the entry. An
                                // exception clears balancaPDVIniciada so that the next reading
                                // rebuilds the scale.
                                if (produtobal && pdUtilizaBalancaPDV == "S" && !produtobalanca)
                                {
                                    try
                                    {
                                        decimal pesoLido = LerPesoBalanca();
                                        if (pesoLido <= 0)
                                        {
                                            MessageBox.Show("Falha no retorno do peso!", "Falha", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }

                                        // joga na caixa de quantidade/peso
                                        txbQuantidade.Text = pesoLido.ToString("N3");
                                    }
                                    catch (Exception erro_BalancaPDV)
                                    {
                                        balancaPDVIniciada = false;
                                        Trace.TraceError(erro_BalancaPDV.ToString());
                                        MessageBox.Show("Não foi possível comunicar com a balança!\n" + erro_BalancaPDV.Message, "Falha", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }

                                }

                                // The quantity is parsed from the quantity box with the current
                                // culture. After each item the box is reset to "1,000".
                                quantidade = decimal.Parse(txbQuantidade.Text);

                                decimal valor = 0;
                                // A price typed in PrecoFrente wins over the table price.
                                // Otherwise the same table rule as for the list price picks
                                // PrecoVenda or PrecoVendaPrazo.
                                if (valorNumerico > 0)
                                {
                                    valorvenda = valorNumerico;
                                    valor = valorNumerico;
                                }
                                else
                                {
                                    try
                                    {
                                        if (utilizaprecovistaprazo && parametro.buscaParamentrosString("DescricaoPrecoVista") == txbPrecoPraticado.Text)
                                        {
                                            valorvenda = decimal.Parse(objDr["PrecoVenda"].ToString());
                                            valor = decimal.Parse(objDr["PrecoVenda"].ToString());
                                        }
                                        else if (utilizaprecovistaprazo && parametro.buscaParamentrosString("DescricaoPrecoPrazo") == txbPrecoPraticado.Text)
                                        {
                                            valorvenda = decimal.Parse(objDr["PrecoVendaPrazo"].ToString());
                                            valor = decimal.Parse(objDr["PrecoVendaPrazo"].ToString());
                                        }
                                        else
                                        {
                                            valorvenda = decimal.Parse(objDr["PrecoVenda"].ToString());
                                            valor = decimal.Parse(objDr["PrecoVenda"].ToString());
                                        }
                                    }
                                    catch (Exception erro_buscaparametros)
                                    {
                                        GravarLogErroPDV("erro ao buscar parametros", erro_buscaparametros);
                                    }

                                }
                                // A non-zero promotional price from buscaPrecoPromocao replaces
                                // both valorvenda and valor and marks promocao "S". The call is
                                // repeated with the same arguments for each use, and a failure
                                // only logs and keeps the table price.
                                VerificaPrecoPromocaoProduto verificapreco = new VerificaPrecoPromocaoProduto();
                                try
                                {
                                    if (verificapreco.buscaPrecoPromocao(codigo, parametros.CodEmpresa) != 0)
                                    {
                                        valorvenda = decimal.Parse(verificapreco.buscaPrecoPromocao(codigo, parametros.CodEmpresa).ToString());
                                        valor = decimal.Parse(verificapreco.buscaPrecoPromocao(codigo, parametros.CodEmpresa).ToString());
                                        promocao = "S";
                                    }
                                }
                                catch (Exception erro_promocaoPreco)
                                {
                                    GravarLogErroPDV("erro ao buscar preço promoção", erro_promocaoPreco);
                                }
                                string un3 = objDr["Unidade"].ToString();
                                // The cost is parsed from PrecoCusto after the query has turned
                                // its dots into commas.
                                decimal custo = decimal.Parse(objDr["PrecoCusto"].ToString());
                                string cod = objDr["Codigo"].ToString();
                                string descricao3 = objDr["Descricao"].ToString();
                                string codVasilhame = objDr["CodVasilhame"].ToString();
                                // A CodVasilhame of "0" is stored as an empty string in the grid
                                // column.
                                if (codVasilhame == "0") codVasilhame = "";

                                // A non-zero buscaPrecoGelado value is a chilled surcharge.
                                // tipomensagemgelado chooses how parametros.produtogelado is set:
                                // "T" opens ProdutoGelado and then reads the flag as the dialog
                                // leaves it, "S" asks yes or no, and "F1" copies produtoGeladoF1.
                                // When the flag is true, the surcharge is added to both prices and
                                // the name gets a "[*] " prefix, so 5,00 plus 0,50 becomes 5,50.
                                if (verificapreco.buscaPrecoGelado(codigo, parametros.CodEmpresa) != 0)
                                {
                                    if (tipomensagemgelado == "T")
                                    {
                                        ProdutoGelado gelado = new ProdutoGelado();
                                        gelado.ShowDialog();
                                    }
                                    else if (tipomensagemgelado == "S")
                                    {
                                        if (MessageBox.Show("Produto Gelado?", "Gelado", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
                                        {
                                            parametros.produtogelado = true;
                                        }
                                        else
                                            parametros.produtogelado = false;
                                    }
                                    else if (tipomensagemgelado == "F1")
                                    {
                                        if (produtoGeladoF1)
                                            parametros.produtogelado = true;
                                        else
                                            parametros.produtogelado = false;
                                    }
                                    if (parametros.produtogelado == true)
                                    {
                                        try
                                        {
                                            valorvenda += verificapreco.buscaPrecoGelado(codigo, parametros.CodEmpresa);
                                            valor += verificapreco.buscaPrecoGelado(codigo, parametros.CodEmpresa);
                                            nomeprod = "[*] " + nomeprod;
                                        }
                                        catch (Exception erro_produtogelado)
                                        {
                                            GravarLogErroPDV("erro ao buscar produto gelado", erro_produtogelado);
                                        }
                                    }
                                    // produtoGeladoF1 is cleared after each chilled product so
                                    // that it applies to one item only.
                                    produtoGeladoF1 = false;
                                }
                                try
                                {
                                    // estoquenegativo "N" blocks the item when
                                    // verificaEstoqueNegativo returns "N". "A" only warns when the
                                    // call returns "A". Any other setting skips the check. The
                                    // quantity is passed as a float, and an exception here is
                                    // logged and the item still goes in.
                                    if (estoquenegativo == "N")
                                    {
                                        if (est.verificaEstoqueNegativo(codprod.ToString(), parametros.CodEmpresa, float.Parse(quantidade.ToString())) == "N")
                                        {
                                            MessageBox.Show("Produto: " + objDr["Descricao"].ToString() + " não possui estoque, sistema configurado para não permitir a venda desse produto, verifique!", "Estoque", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            txbProduto.Focus();
                                            return;
                                        }
                                    }
                                    else if (estoquenegativo == "A")
                                    {
                                        if (est.verificaEstoqueNegativo(codprod.ToString(), parametros.CodEmpresa, float.Parse(quantidade.ToString())) == "A")
                                        {
                                            MessageBox.Show("AVISO: Estoque do produto: " + objDr["Descricao"].ToString() + " zerado!", "Estoque", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }
                                catch (Exception erro_verificaestoque)
                                {
                                    GravarLogErroPDV("erro ao verificar estoque negativo", erro_verificaestoque);
                                }
                                // The subtotal is the unit price times the quantity, for example
                                // 4,50 × 2,000 = 9,00. For a scale label, the label's price,
                                // weight, description, unit and sub value replace the table
                                // values, including any promotional or chilled price, and the
                                // subtotal is recomputed from them.
                                decimal sub3 = valorvenda * quantidade;
                                if (produtobalanca)
                                {
                                    valor = preco;
                                    quantidade = peso;
                                    custo = sub;
                                    nomeprod = descricao;
                                    un3 = un;
                                    sub3 = valor * quantidade;
                                }

                                // In price-check mode the product is only shown in ConsultaPreco.
                                // Nothing is inserted, and the mode is switched off after one
                                // lookup.
                                if (panelConsultaPreco.Visible)
                                {
                                    ConsultaPreco telaConsultaPreco = new ConsultaPreco(nomeprod, valor.ToString("N2"), promocao, codigo.ToString());
                                    telaConsultaPreco.ShowDialog();
                                    txbProduto.Text = "";
                                    panelConsultaPreco.Visible = false;
                                    txbProduto.Focus();
                                    conn.desconectar();
                                    return;
                                }

                                try
                                {
                                    // Column 0 is Imagem. A stored image is loaded from its bytes
                                    // and shown zoomed on a white panel. Any failure while loading
                                    // is swallowed so that a bad image does not stop the sale.
                                    if (!objDr.IsDBNull(0))//quando o produto tem imagem cadastrada, caso seja nulo, o sistema fica preso
                                    {
                                        byte[] img = (byte[])objDr["Imagem"];
                                        using (MemoryStream ms = new MemoryStream(img))
                                        {
                                            panelImagemProduto.Visible = true;
                                            panelImagemProduto.BackgroundImage = Image.FromStream(ms);
                                            panelImagemProduto.BackgroundImageLayout = ImageLayout.Zoom;
                                            panelImagemProduto.BackColor = Color.White;
                                            panelImagemProduto.BringToFront();
                                        }
                                    }
                                    else
                                    {
                                        panelImagemProduto.Visible = false;
                                    }
                                }
                                catch { }


                                // The first item of a new sale creates the header through
                                // insereVendaC, using client code "1" when no client was chosen
                                // and fixed values such as "DIN" and "A". The returned code, "0"
                                // on failure, goes into txbVenda and links every following item to
                                // this sale.
                                if (dgvProdutoaa.RowCount == 0 && txbVenda.Text == "")
                                {
                                    string cod2 = "1";
                                    if (txbCodClienteInicioVendas.Text != "")
                                        cod2 = txbCodClienteInicioVendas.Text;

                                    string codvenda = vendas.insereVendaC(cod2, txbNomeClienteInivioVendas.Text, "DIN", "0", "0", "0", parametros.CodEmpresa.ToString(), parametros.usuario, "", "0", "", "A", txbTerminal.Text, "", "");
                                    if (codvenda == "0")
                                    {
                                        MessageBox.Show("Não foi possível inserir o pedido, verifique com o suporte!");
                                        return;
                                    }
                                    txbVenda.Text = codvenda;
                                }


                                // Takes the product's barcode from the EAN table. With several
                                // rows the last one read is kept, with none it stays empty, and
                                // errors are only logged.
                                string eanprod = "";
                                try
                                {
                                    conn.desconectar();
                                    string sql4 = @"SELECT EAN from EAN where CodProduto = '" + cod + "'";
                                    using (SqlCommand cmd4 = new SqlCommand(sql4, conn.conectar()))
                                    {
                                        conn.conectar();
                                        using (SqlDataReader dr4 = cmd4.ExecuteReader())
                                        {
                                            if (dr4.HasRows)
                                            {
                                                while (dr4.Read())
                                                {
                                                    eanprod = dr4["EAN"].ToString();
                                                }
                                            }
                                        }
                                    }
                                    conn.desconectar();
                                }
                                catch (Exception erro_buscaeanproduto)
                                {
                                    GravarLogErroPDV("erro ao buscar codigo de barras", erro_buscaeanproduto);
                                }
                                // Inserts the item with the quantity formatted as N4 and the money
                                // values as N2, the current item number iten and the comanda code.
                                // If the insert fails, the handler returns before a grid row is
                                // added.
                                bool confirma = vendas.insereVendaD(txbVenda.Text, cod, nomeprod, quantidade.ToString("N4"), valor.ToString("N2"), un3, iten.ToString(), parametros.CodEmpresa.ToString(), sub3.ToString("N2"), custo.ToString("N2"), "0", novocodigocomanda.ToString(), eanprod);
                                if (confirma == false)
                                {
                                    MessageBox.Show("Não foi possível inserir o item, verifique com o suporte!");
                                    return;
                                }

                                // When the list price is above the final price (promotion or
                                // manual price), a "Desconto: R$" line with the difference is
                                // added to the grid description only, after the database insert.
                                // List 10,00 with a promotion of 8,50 gives "Desconto: R$1,50",
                                // and the cell is set to wrap.
                                bool informadesconto = false;
                                if (verificaprecovenda > valor)
                                {
                                    decimal totaldesconto = verificaprecovenda - valor;
                                    nomeprod = nomeprod + "\nDesconto: R$" + totaldesconto.ToString("N2");
                                    informadesconto = true;
                                }
                                if (pdReproduzSomPDV == "S") TocarBipProduto();
                                // Grid columns in order: item number, code, description, unit,
                                // price, quantity, subtotal, cost, promotion flag, comanda, EAN,
                                // vasilhame, an empty cell, and the discount cell at index 13 that
                                // retiraDescontoProdutos resets.
                                int numeroLinha = dgvProdutoaa.Rows.Add(new object[] {
                                    iten,
                                    cod,
                                    nomeprod,
                                    un3,
                                    valor.ToString("N2"),
                                    quantidade.ToString("N4"),
                                    sub3.ToString("N2"),
                                    custo.ToString("N2"),
                                    promocao,
                                    novocodigocomanda,
                                    eanprod,
                                    codVasilhame,
                                    "",
                                    "0"
                                });
                                if (informadesconto == true)
                                {
                                    dgvProdutoaa.Rows[numeroLinha].Cells[2].Style.WrapMode = DataGridViewTriState.True;
                                    dgvProdutoaa.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells; // Ajustar altura automaticamente
                                }
                                dgvProdutoaa.ClearSelection();


                                // Every item discount is cleared before the totals are recomputed,
                                // so the automatic discounts below are rebuilt from zero after
                                // each new item. itenrodape feeds the item count label, iten
                                // numbers the next item, and the grid scrolls to the last row.
                                retiraDescontoProdutos(txbVenda.Text);
                                atualizaTotais();
                                produtoGeladoF1 = false;
                                itenrodape++;
                                lblQuantidade.Text = Convert.ToString(itenrodape);
                                iten++;
                                dgvProdutoaa.FirstDisplayedScrollingRowIndex = dgvProdutoaa.RowCount - 1;
                            }
                            else
                            {
                                if (pdReproduzSomPDV == "S") TocarBipProdutoNaoEncontrado();

                                MensagemProdutoNaoEncontradoPDV mnp = new MensagemProdutoNaoEncontradoPDV();
                                mnp.ShowDialog();
                                txbProduto.Text = "";
                                txbProduto.Focus();
                            }
                        }
                    }


                    // The automatic discounts run after each Enter whenever a sale code exists,
                    // including after a product not found. The Scanntech, progressive and
                    // description steps each have their own try block, so one failure does not
                    // skip the others.
                    if (pdCalculaDescontoAutomatico == "S")
                    {
                        if (txbVenda.Text != "")
                        {
                            try
                            {

                                verificaDescontoScanntech(txbVenda.Text);
                            }
                            catch (Exception erro_descontoscanntech)
                            {
                                GravarLogErroPDV("verifica desconto scanntech", erro_descontoscanntech);
                            }

                            try
                            {
                                verificaDescontoProgressivo(txbVenda.Text);
                            }
                            catch (Exception erro_descontoprogressivo)
                            {
                                GravarLogErroPDV("verifica desconto progressivo", erro_descontoprogressivo);
                            }
                            try
                            {
                                insereDescricaoDesconto();
                            }
                            catch (Exception erro_descricaodesconto)
                            {
                                GravarLogErroPDV("insere descricao desconto", erro_descricaodesconto);
                            }
                        }
                    }
                    // Leaves the screen ready for the next item: an empty product box, quantity
                    // "1,000" and focus on the product box.
                    conn.desconectar();
                    txbProduto.Text = "";
                    txbQuantidade.Text = "1,000";
                    txbProduto.Clear();
                    txbProduto.Focus();

                }
            }
            catch (Exception exc)
            {
                // Failures not caught inside the handler, such as the price queries or a quantity
                // that cannot be parsed, only show their message text.
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Rebuilds the scale connection from scratch under _balancaLock. LerPesoBalanca already
        /// holds that lock when it calls here, which works because C# lock is re-entrant on the
        /// same thread. balancaPDVIniciada becomes true only after Ativar returns, so an exception
        /// during the rebuild leaves it false and the next reading tries again.
        /// </summary>
        private void RecriarBalancaNoPDV()
        {
            lock (_balancaLock)
            {
                balancaPDVIniciada = false;

                // se tinha uma instância antiga travada, descarta
                if (bal != null)
                {
                    // Deactivation errors on the old instance are only traced, so Dispose and the
                    // reset to null still happen.
                    try { bal.Desativar(); } catch (Exception ex) { Trace.TraceError(ex.ToString()); }
                    bal.Dispose();
                    bal = null;
                }

                // cria do zero, igual ao construtor
                bal = new ACBrBAL(string.Empty, string.Empty);


                // Logs go to a Logs folder under the program directory. CreateDirectory does
                // nothing if the folder already exists.
                var logDir = Path.Combine(Application.StartupPath, "Logs");
                Directory.CreateDirectory(logDir);

                // The log level and path are written to the library's main session configuration
                // before SalvarConfig and Ativar run.
                bal.ConfigGravarValor(ACBrSessao.Principal, "LogNivel", 4);
                bal.ConfigGravarValor(ACBrSessao.Principal, "LogPath", logDir);

                SalvarConfig();
                bal.Ativar();
                balancaPDVIniciada = true;
            }
        }

        /// <summary>
        /// Returns the scale weight, or 0 when no positive reading arrives. It ensures the scale is
        /// activated once, then tries up to five reads in a round. An exception in the first round
        /// whose message contains "Communication error" triggers a rebuild and a second round. Any
        /// other exception, or one in the second round, clears balancaPDVIniciada and is rethrown
        /// to the caller.
        /// </summary>
        private decimal LerPesoBalanca()
        {
            lock (_balancaLock)
            {
                try
                {
                    // se nunca foi “ativada de verdade”, ativa agora UMA vez
                    if (bal == null || !balancaPDVIniciada)
                        RecriarBalancaNoPDV();

                    // tenta ler algumas vezes, sem ativar/desativar
                    int tentativaRecriacao = 0;

                    // At most two rounds. A round that simply reads zero five times returns 0 at
                    // once, so the second round only follows a rebuild.
                    while (tentativaRecriacao < 2)
                    {
                        try
                        {
                            // Each read passes 1000 to LePeso. The first positive weight is
                            // returned, and a 300 ms pause separates attempts: four pauses, or 1,2
                            // s of waiting, at most.
                            for (int tentativa = 0; tentativa < 5; tentativa++)
                            {
                                var peso = bal.LePeso(1000);
                                if (peso > 0) return peso;
                                if (tentativa < 4) Thread.Sleep(300);
                            }

                            return 0m;
                        }
                        catch (Exception ex) when (tentativaRecriacao == 0 &&
                                                   ex.Message.IndexOf("Communication error", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            // The error is traced before the rebuild. The counter below then makes
                            // this filter false, so the same error in the second round propagates.
                            Trace.TraceError(ex.ToString());
                            RecriarBalancaNoPDV();
                        }

                        tentativaRecriacao++;
                    }

                    return 0m;
                }
                catch
                {
                    // Marks the scale as not started so that the next call rebuilds it, then
                    // rethrows with the original stack.
                    balancaPDVIniciada = false;
                    throw;
                }
            }
        }

        /// <summary>
        /// Plays beepPDV.wav from the program directory when the file exists, otherwise the system
        /// beep. SoundPlayer.Play returns without waiting for the sound to end. Any error also
        /// falls back to the system beep.
        /// </summary>
        private void TocarBipProduto()
        {
            try
            {
                var caminho = Path.Combine(Application.StartupPath, "beepPDV.wav");

                if (File.Exists(caminho))
                {
                    var player = new System.Media.SoundPlayer(caminho);
                    player.Play();
                }
                else
                {

                    System.Media.SystemSounds.Beep.Play();
                }
            }
            catch
            {
                // fallback se der ruim
                System.Media.SystemSounds.Beep.Play();
            }
        }

        /// <summary>
        /// Same behaviour as TocarBipProduto, with beepPDVNaoEncontrado.wav as the sound for a
        /// product not found.
        /// </summary>
        private void TocarBipProdutoNaoEncontrado()
        {
            try
            {
                var caminho = Path.Combine(Application.StartupPath, "beepPDVNaoEncontrado.wav");

                if (File.Exists(caminho))
                {
                    var player = new System.Media.SoundPlayer(caminho);
                    player.Play();
                }
                else
                {

                    System.Media.SystemSounds.Beep.Play();
                }
            }
            catch
            {
                // fallback se der ruim
                System.Media.SystemSounds.Beep.Play();
            }
        }


        /// <summary>
        /// Sets DescontoTotal to '0' on every VendaD line of the given sale, using "" when the code
        /// is null, and then writes "0" to the discount cell of every grid row. If the update
        /// throws, the error is logged and the grid is left unchanged.
        /// </summary>
        private void retiraDescontoProdutos(string codigoVendaC)
        {
            try
            {
                conn.desconectar();
                conn.conectar();
                comando.CommandText = @"update VendaD set DescontoTotal = '0' where CodigoVendaC = @codigoVendaC";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@codigoVendaC", codigoVendaC ?? "");
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();
                for (int i = 0; i < dgvProdutoaa.Rows.Count; i++)
                {
                    dgvProdutoaa.Rows[i].Cells[13].Value = "0";
                }
            }
            catch (Exception retiradesconto)
            {
                GravarLogErroPDV("retira desconto produtos", retiradesconto);
            }


        }
        /// <summary>
        /// Toggles price-check mode. While the panel is visible, the next Enter in the product box
        /// only shows the product's price and inserts nothing.
        /// </summary>
        private void toolConsultaPreco_Click(object sender, EventArgs e)
        {
            if (panelConsultaPreco.Visible)
                panelConsultaPreco.Visible = false;
            else panelConsultaPreco.Visible = true;
        }

        /// <summary>
        /// Opens the cash drawer only when impressaocentralizador is not "N". If
        /// pedirsenhaabrirgaveta is "S", a user and password are collected through parametros, and
        /// both empty means the dialog was cancelled. permissaoUsuario must not return "N". When
        /// SOMENTE_USUARIO_CAIXA_ABRIR_GAVETA resolves to "S" (its default), the user typed must
        /// also be the one logged into this till.
        /// </summary>
        private void abrirGavetaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (impressaocentralizador == "N")
            {
                MessageBox.Show("Para utilizar esta opção, verifique o PD: UTILIZA_IMPRESSAO_CENTRALIZADOR");
            }
            else
            {
                if (pedirsenhaabrirgaveta == "S")
                {
                    parametros.permissaousuario = "";
                    parametros.permissaosenha = "";
                    UsuarioSenha telaSenha = new UsuarioSenha("Abrir Gaveta");
                    telaSenha.ShowDialog();
                    string usuario = parametros.permissaousuario;
                    string senha = parametros.permissaosenha;
                    if (usuario == "" && senha == "")
                        return;

                    buscaPermissaoUsuario permissao = new buscaPermissaoUsuario();
                    if (permissao.permissaoUsuario("AbrirGaveta", "PERMISSAO", "ABRIR_GAVETA", usuario, senha, "VENDAS", "PERMITE ABRIR GAVETA DE DINHEIRO") == "N")
                    {
                        MessageBox.Show("Usuário não encontrado ou sem permissão para abrir a gaveta!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        string usuariocaixa = parametrodinamico.buscaParametroDinamico("SOMENTE_USUARIO_CAIXA_ABRIR_GAVETA", parametros.CodEmpresa, "PDV", "SOMENTE USUÁRIO QUE ESTÁ LOGADO NO CAIXA (PDV) QUE PODE ABRIR A GAVETA, EXEMPLO, O USUÁRIO QUE ESTÁ NO CAIXA PDV 1 SÓ PODE ABRIR A GAVETA NESSE CAIXA, S=SIM N=NÃO PADRÃO:S", "S");
                        if (usuariocaixa == "S")
                        {
                            if (parametros.usuario != usuario)
                            {
                                MessageBox.Show("Usuário digitado está divergente do usuário de abertura do caixa! Verifique");
                                return;
                            }

                        }
                    }
                }
                // Reached without any password when pedirsenhaabrirgaveta is not "S".
                acbr.abrirGavetaPDV(posPrinter);
            }
        }

        /// <summary>
        /// Switches between the cash and term price tables, but only when utilizaprecovistaprazo is
        /// set and the sale has items. Text showing the cash description switches to the term
        /// description (cyan), and any other text switches to the cash description (navy).
        /// mudaValorTabela then reprices the items.
        /// </summary>
        private void alterarTabelaDePreçoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (utilizaprecovistaprazo)
            {
                if (dgvProdutoaa.Rows.Count > 0)
                {
                    if (txbPrecoPraticado.Text == parametro.buscaParamentrosString("DescricaoPrecoVista"))
                    {
                        txbPrecoPraticado.Text = parametro.buscaParamentrosString("DescricaoPrecoPrazo");
                        txbPrecoPraticado.BackColor = Color.Cyan;
                        txbPrecoPraticado.ForeColor = Color.Black;
                        mudaValorTabela();
                    }
                    else
                    {
                        txbPrecoPraticado.Text = parametro.buscaParamentrosString("DescricaoPrecoVista");
                        txbPrecoPraticado.BackColor = Color.Navy;
                        txbPrecoPraticado.ForeColor = Color.White;
                        mudaValorTabela();
                    }
                }
            }
        }

        #endregion
    }
}
