/*
 * Handles the lookups and price calculations of a goods-entry form. The supplier, product, NCM and
 * tax-classification boxes each turn typed input into a database record: text that begins with a
 * digit is looked up as an exact code, and other text is searched as part of a description. When a
 * search returns exactly one row, the boxes are filled directly. When it returns none, the boxes
 * are cleared and a message is shown. When it returns several, a search dialog opens, and the
 * choice comes back through the shared parametros fields (for NCM, through properties of the
 * dialog). Choosing a product runs a second query for its prices, NCM and tax code. The freight,
 * substitution, IPI and other-expense amounts are then spread over the grid rows by quantity in
 * calculaValores.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Forms;
using MetroFramework.Components;

namespace Principal
{
    public partial class EntradaMercadoria : Form
    {
        #region Metodos para o controle dos dados dos fornecedores
        /// <summary>
        /// On leaving the supplier box, turns what was typed into a supplier code and name, looking
        /// only at rows with Inativo = 'N'. Any error not handled by the inner branches reaches the
        /// outer catch, which shows the exception message.
        /// </summary>
        private void txbFornecedor_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty box also clears the code, so no code is left beside a cleared name.
                // Returning here also keeps Text[0] below from ever reading an empty string.
                if (txbFornecedor.Text == "")
                {
                    txbCodFornecedor.Text = "";
                    return;
                }

                // Only the first character picks the branch: "12" and "1abc" both go to the exact
                // code query, while "abc1" goes to the partial search.
                if (char.IsDigit(txbFornecedor.Text[0]))
                {
                    try
                    {
                        conn.desconectar();

                        string strSQL = "SELECT Codigo, Nome FROM Fornecedor WHERE Inativo = 'N' and codigo = @codigo";
                        SqlCommand com;
                        com = new SqlCommand(strSQL, conn.conectar());
                        com.Parameters.AddWithValue("@codigo", txbFornecedor.Text);

                        var dr = conn.conectar();

                        // When no active supplier has that code, Read returns false and reading
                        // data[0] throws, so the catch below is what handles the not-found case.
                        using (var data = com.ExecuteReader())
                        {
                            data.Read();
                            txbCodFornecedor.Text = data[0].ToString();
                            txbFornecedor.Text = data[1].ToString();
                        }
                    }
                    catch (Exception)
                    {
                        // Focus is set both before and after the message box, so the cursor is
                        // back in the supplier box once the message is dismissed.
                        txbFornecedor.Focus();
                        txbCodFornecedor.Text = "";
                        txbFornecedor.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbFornecedor.Focus();
                    }
                }
                else
                {
                    conn.desconectar();

                    // The wildcards are added inside the SQL while the typed text is still passed
                    // as a parameter, so "silva" matches any Nome or Apelido that contains it.
                    string strSQ = "SELECT Codigo, Nome FROM Fornecedor WHERE Inativo = 'N' and (nome like  '%' + @pesquisa + '%' or Apelido like  '%' + @pesquisa + '%')";
                    SqlCommand com = new SqlCommand(strSQ, conn.conectar());
                    com.Parameters.AddWithValue("@pesquisa", txbFornecedor.Text);
                    var dr = conn.conectar();
                    SqlDataReader result = com.ExecuteReader();

                    // Zero matches clear both boxes and return early, without opening the search
                    // dialog.
                    if (!result.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbFornecedor.Text = "";
                        txbCodFornecedor.Text = "";
                        conn.desconectar();
                        txbFornecedor.Focus();
                        return;
                    }

                    int valor = 0;
                    int codigo = 0;
                    string nome = "";
                    // Every matching row is read only to count them. codigo and nome end up
                    // holding the last row, and they are used only when the count is exactly one.
                    while (result.Read())
                    {
                        codigo = Convert.ToInt32(result[0].ToString());
                        nome = result[1].ToString();
                        valor = valor + 1;
                    }

                    // Several matches open PesquisaFornecedor with the typed text in
                    // parametros.pesquisa. parametros.codigo is reset to 0 first, so after the
                    // modal dialog closes a non-zero value means a supplier was picked and 0 means
                    // none was.
                    if ((valor != 1))
                    {
                        conn.desconectar();
                        parametros.codigo = 0;
                        parametros.pesquisa = txbFornecedor.Text;
                        PesquisaFornecedor lookUp = new PesquisaFornecedor();
                        lookUp.ShowDialog();
                        if ((parametros.codigo != 0))
                        {
                            // The dialog reports its choice through the same shared fields, and
                            // parametros.pesquisa now holds the chosen name instead of the search
                            // text.
                            txbFornecedor.Text = parametros.pesquisa;
                            txbCodFornecedor.Text = parametros.codigo.ToString();
                        }
                        else
                        {
                            txbFornecedor.Focus();
                        }
                    }
                    else
                    {
                        txbFornecedor.Text = nome;
                        txbCodFornecedor.Text = codigo.ToString();
                    }
                }

                conn.desconectar();
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region

        private void txbNomeProduto_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Looks up a product when Enter is pressed in the search box. First the typed text is
        /// resolved to one product code, then a second query loads that product's prices, NCM and
        /// tax code.
        /// </summary>
        private void txbBuscaProduto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // An empty search sets every price box to "0,00" and clears the product, NCM,
                    // tax, lot and expiry boxes, then returns before any query runs.
                    if (txbBuscaProduto.Text == "")
                    {
                        txbCodProduto.Text = "";
                        txbPrecoVenda.Text = "0,00";
                        txbPrecoCustoTotal.Text = "0,00";
                        txbNovoPrecoCusto.Text = "0,00";
                        txbPrecoVendaVista.Text = "0,00";
                        txbMargem.Text = "0,00";
                        txbPrecoCusto.Text = "0,00";
                        txbPrecoVendaPrazo.Text = "0,00";
                        txbNCM.Text = "";
                        txbDescricaoNCM.Text = "";
                        txbCodTributacao.Text = "";
                        txbNomeTributacao.Text = "";
                        txbLote.Text = "";
                        txbDataValidade.Text = "";
                        txbBuscaProduto.Text = "";
                        return;
                    }


                    string textopesquisa = "";
                    if (char.IsDigit(txbBuscaProduto.Text[0]))
                    {
                        try
                        {
                            textopesquisa = txbBuscaProduto.Text;

                            // The text is tried as a barcode first. A non-zero result from
                            // buscaProd.buscaProdutoEAN replaces it as the code, and 0 keeps the
                            // typed text as the product code. Example: a barcode that maps to
                            // product 42 queries code 42, and typing "42" with no barcode match
                            // also queries code 42.
                            int codigoEan = buscaProd.buscaProdutoEAN(txbBuscaProduto.Text);
                            if (codigoEan != 0)
                                textopesquisa = codigoEan.ToString();

                            conn.desconectar();

                            // Prices come from ProdutoPreco for the current company,
                            // parametros.CodEmpresa, and only for products with Ativo = 'S'.
                            // REPLACE turns the decimal point into a comma, so the texts match the
                            // "0,00" form used on the rest of the form.
                            string strSQL = "SELECT prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ','), NCM FROM Produto as prd " +
                                "inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo  " +
                                "WHERE prd.codigo = @codigo and Ativo = 'S' and pre.CodEmp = @codEmp";

                            SqlCommand com;
                            com = new SqlCommand(strSQL, conn.conectar());
                            com.Parameters.AddWithValue("@codigo", textopesquisa);
                            com.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());

                            var dr = conn.conectar();

                            /*OBS: como esta na chamada da pesquisa pelo UC, eu nao sei como passar pesquisa exata,
                             * logo criei uma nova query pesquisando exato pelas info. */
                            using (var data = com.ExecuteReader())
                            {
                                // As with suppliers, a code with no active priced row for this
                                // company makes the column read throw, and the catch turns that
                                // into the not-found message.
                                data.Read();
                                txbCodProduto.Text = data[0].ToString();
                                txbNomeProduto.Text = data[1].ToString();
                                // The cost fills both txbPrecoCusto and txbPrecoCustoTotal. The
                                // quantity starts at 1 and the search box is emptied for the next
                                // entry.
                                txbPrecoCusto.Text = data[2].ToString();
                                txbPrecoVenda.Text = data[3].ToString();
                                txbPrecoCustoTotal.Text = data[2].ToString();

                                txbBuscaProduto.Text = "";
                                txbQuantidade.Text = "1";
                            }
                        }
                        catch (Exception)
                        {
                            // Clears the product, NCM, tax, lot and expiry boxes but leaves the
                            // price boxes as they were. Focus ends on the product name box after
                            // the message.
                            txbBuscaProduto.Focus();
                            txbBuscaProduto.Text = "";
                            txbCodProduto.Text = "";
                            txbNomeProduto.Text = "";
                            txbNCM.Text = "";
                            txbDescricaoNCM.Text = "";
                            txbCodTributacao.Text = "";
                            txbNomeTributacao.Text = "";
                            txbLote.Text = "";
                            txbDataValidade.Text = "";
                            MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txbNomeProduto.Focus();
                        }
                    }
                    else
                    {

                        conn.desconectar();

                        // The partial search matches only Descricao and uses the same company and
                        // Ativo filters as the exact query.
                        string strSQ = "SELECT prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ','), NCM FROM Produto as prd " +
                            "inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo " +
                                "WHERE Descricao like  '%' + @pesquisa + '%' and Ativo = 'S' and pre.CodEmp = @codEmp ";

                        SqlCommand com = new SqlCommand(strSQ, conn.conectar());
                        com.Parameters.AddWithValue("@pesquisa", txbBuscaProduto.Text);
                        com.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());

                        var dr = conn.conectar();
                        SqlDataReader result = com.ExecuteReader();

                        if (!result.HasRows)
                        {
                            MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txbCodProduto.Text = "";
                            txbNomeProduto.Text = "";
                            txbBuscaProduto.Text = "";
                            txbNCM.Text = "";
                            txbDescricaoNCM.Text = "";
                            txbCodTributacao.Text = "";
                            txbNomeTributacao.Text = "";
                            txbLote.Text = "";
                            txbDataValidade.Text = "";
                            conn.desconectar();
                            txbBuscaProduto.Focus();
                            return;
                        }

                        int valor = 0;
                        int codigo = 0;
                        string nome = "";
                        string precoCusto = "";
                        string precoVenda = "";
                        // Counts the matches while keeping the last row's code, name and both
                        // prices, which are used only for a single match.
                        while (result.Read())
                        {
                            codigo = Convert.ToInt32(result[0].ToString());
                            nome = result[1].ToString();
                            precoCusto = result[2].ToString();
                            precoVenda = result[3].ToString();
                            valor = valor + 1;
                        }

                        // Several matches open PesquisaProduto for the current company. On a
                        // choice the dialog fills parametros.codigo, pesquisa, precovendanota and
                        // precocusto, which are copied into the boxes below.
                        if ((valor != 1))
                        {
                            conn.desconectar();
                            parametros.codigo = 0;
                            parametros.pesquisa = txbBuscaProduto.Text;
                            PesquisaProduto lookUp = new PesquisaProduto(parametros.CodEmpresa, false);
                            lookUp.ShowDialog();
                            if ((parametros.codigo != 0))
                            {
                                txbNomeProduto.Text = parametros.pesquisa;
                                txbCodProduto.Text = parametros.codigo.ToString();
                                txbPrecoVenda.Text = parametros.precovendanota;
                                txbPrecoCustoTotal.Text = parametros.precocusto;
                                txbPrecoCusto.Text = parametros.precocusto;
                                txbBuscaProduto.Text = "";
                                txbQuantidade.Text = "1";

                                // Sends Tab, or Shift+Tab when Shift was held with Enter, so focus
                                // moves on after a dialog choice just as the user's own Tab would.
                                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
                            }
                            else
                            {
                                txbBuscaProduto.Focus();
                            }
                        }
                        else
                        {
                            txbNomeProduto.Text = nome;
                            txbCodProduto.Text = codigo.ToString();
                            txbPrecoVenda.Text = precoVenda;
                            txbPrecoCustoTotal.Text = precoCusto;
                            txbPrecoCusto.Text = precoCusto;
                            txbQuantidade.Text = "1";
                            txbBuscaProduto.Text = "";
                        }
                    }
                    conn.desconectar();

                    // Runs whenever a product code is in txbCodProduto after the branches above.
                    // An empty code leaves the detail boxes untouched.
                    if (txbCodProduto.Text != "")
                    {
                        conn.desconectar();

                        // Columns are read by alias below, so these aliases must keep their names.
                        // Prices again get '.' replaced by ','.
                        string strSQL = "SELECT REPLACE(PrecoVenda, '.', ',') as PrecoVenda, REPLACE(PrecoVendaPrazo, '.', ',') as PrecoVendaPrazo, REPLACE(PrecoCusto, '.', ',') as PrecoCusto, prd.NCM, prd.DescricaoNCM, prd.CodTributacao FROM Produto as prd " +
                                    "inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo  " +
                                    "WHERE prd.codigo = @codigo and Ativo = 'S' and pre.CodEmp = @codEmp";

                        SqlCommand com;
                        com = new SqlCommand(strSQL, conn.conectar());
                        com.Parameters.AddWithValue("@codigo", txbCodProduto.Text);
                        com.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());

                        var dr = conn.conectar();

                        using (var data = com.ExecuteReader())
                        {
                            data.Read();
                            // The cost goes to txbNovoPrecoCusto and the cash price to
                            // txbPrecoVendaVista, which are the two values calculaVendaMargem
                            // reads.
                            txbNovoPrecoCusto.Text = data["PrecoCusto"].ToString();
                            txbPrecoVendaVista.Text = data["PrecoVenda"].ToString();
                            txbPrecoVendaPrazo.Text = data["PrecoVendaPrazo"].ToString();
                            txbNCM.Text = data["NCM"].ToString();
                            txbDescricaoNCM.Text = data["DescricaoNCM"].ToString();
                            txbCodTributacao.Text = data["CodTributacao"].ToString();

                            // The tax name is not in this query. It is fetched from TributacaoC by
                            // the code just loaded, through campo.buscaCampoTabela.
                            txbNomeTributacao.Text = campo.buscaCampoTabela("Descricao", "TributacaoC", txbCodTributacao.Text);

                            // margemLucro is called only after every price box has been filled
                            // from this row.
                            margemLucro();
                        }
                    }
                }
                catch (Exception erro)
                {
                    MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void txbPrecoCusto_TextChanged(object sender, EventArgs e)
        {
        }

        private void txbMargem_Leave(object sender, EventArgs e)
        {
            calculaVendaMargem();
        }

        /// <summary>
        /// Works out the cash price from the new cost and the margin percentage as custo + custo ×
        /// margem / 100. Example: cost 10,00 and margin 30 give 10 + 300 / 100 = 13, formatted with
        /// two decimals by N2.
        /// </summary>
        private void calculaVendaMargem()
        {
            // Blank boxes become "0,00" so decimal.Parse has a value. decimal.Parse uses the
            // current culture, so "0,00" reads as zero under a culture whose decimal separator is
            // a comma.
            if (txbNovoPrecoCusto.Text == "")
                txbNovoPrecoCusto.Text = "0,00";

            if (txbPrecoVendaVista.Text == "")
                txbPrecoVendaVista.Text = "0,00";

            if (txbMargem.Text == "")
                txbMargem.Text = "0,00";

            // validapreco is applied to the cash price and cost boxes before parsing. The margin
            // box is parsed as typed.
            validapreco(txbPrecoVendaVista.Text, txbPrecoVendaVista);
            validapreco(txbNovoPrecoCusto.Text, txbNovoPrecoCusto);

            decimal custo = decimal.Parse(txbNovoPrecoCusto.Text);
            decimal margem = decimal.Parse(txbMargem.Text);

            // The margin is a markup on cost, not a share of the selling price: 50 means cost plus
            // half of cost, so 10,00 becomes 15,00.
            decimal vendaVista = custo + (custo * margem) / 100;

            txbPrecoVendaVista.Text = vendaVista.ToString("N2");
        }
        #endregion

        #region Metodos do NCM
        /// <summary>
        /// Resolves an NCM when Enter is pressed. Text starting with a digit is an exact NCM code,
        /// and other text searches the descriptions.
        /// </summary>
        private void txbNCM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (txbNCM.Text == "")
                    {
                        txbDescricaoNCM.Text = "";
                        return;
                    }
                    if (char.IsDigit(txbNCM.Text[0]))
                    {
                        try
                        {
                            conn.desconectar();

                            string strSQL = "SELECT NCM, Descricao FROM NCM WHERE NCM = @ncm";
                            SqlCommand com;
                            com = new SqlCommand(strSQL, conn.conectar());
                            com.Parameters.AddWithValue("@ncm", txbNCM.Text);

                            var dr = conn.conectar();

                            // An NCM with no row makes the column read throw, and the catch clears
                            // both boxes.
                            using (var data = com.ExecuteReader())
                            {
                                data.Read();
                                txbNCM.Text = data[0].ToString();
                                txbDescricaoNCM.Text = data[1].ToString();
                            }
                        }
                        catch (Exception erro)
                        {
                            txbNCM.Focus();
                            txbNCM.Text = "";
                            txbDescricaoNCM.Text = "";
                            // The exception message is put in front of the not-found text, so the
                            // user also sees the underlying error.
                            MessageBox.Show(erro.Message + "Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        conn.desconectar();

                        // Partial match on the NCM description only; unlike the product queries,
                        // there is no company filter.
                        string strSQ = "SELECT NCM, Descricao FROM NCM WHERE descricao like  '%' + @pesquisa + '%'";
                        SqlCommand com = new SqlCommand(strSQ, conn.conectar());
                        com.Parameters.AddWithValue("@pesquisa", txbNCM.Text);
                        var dr = conn.conectar();
                        SqlDataReader result = com.ExecuteReader();

                        if (!result.HasRows)
                        {
                            MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txbDescricaoNCM.Text = "";
                            txbNCM.Text = "";
                            conn.desconectar();
                            return;
                        }

                        if ((result.FieldCount != 1))
                        {
                            conn.desconectar();
                            // The search text goes in through parametros.pesquisa, but PesquisaNCM
                            // returns its choice through its own codigoncmretornado and
                            // descricaoncmretornado properties. An empty code means nothing was
                            // chosen.
                            parametros.pesquisa = txbNCM.Text;
                            PesquisaNCM lookUp = new PesquisaNCM();
                            lookUp.ShowDialog();
                            if ((lookUp.codigoncmretornado != ""))
                            {
                                txbDescricaoNCM.Text = lookUp.descricaoncmretornado;
                                txbNCM.Text = lookUp.codigoncmretornado;

                                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
                            }
                        }
                        else
                        {
                            txbDescricaoNCM.Text = result[1].ToString();
                            txbNCM.Text = Convert.ToString(result[0]);
                        }
                    }
                }
                catch (Exception erro)
                {
                    MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region Metodos da tributacao
        /// <summary>
        /// Resolves a tax classification when Enter is pressed. Text starting with a digit is first
        /// matched exactly against Descricao and then against Codigo, so a description that starts
        /// with a digit can still be found. Example: "10" first looks for a description equal to
        /// "10", and only if there is none does it look for code 10.
        /// </summary>
        private void txbNomeTributacao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (txbNomeTributacao.Text == "")
                    {
                        txbCodTributacao.Text = "";
                        return;
                    }

                    if (char.IsDigit(txbNomeTributacao.Text[0]))
                    {
                        // codigoEncontrado records whether the description query found a row. The
                        // empty catch discards that query's not-found failure so the code query
                        // can run next.
                        bool codigoEncontrado = false;
                        try
                        {
                            conn.desconectar();

                            string strSQL = "SELECT Codigo, Descricao FROM TributacaoC WHERE Descricao = @descricao ";
                            SqlCommand com;
                            com = new SqlCommand(strSQL, conn.conectar());
                            com.Parameters.AddWithValue("@descricao", txbNomeTributacao.Text);

                            var dr = conn.conectar();

                            using (var data = com.ExecuteReader())
                            {
                                data.Read();
                                txbCodTributacao.Text = data[0].ToString();
                                txbNomeTributacao.Text = data[1].ToString();
                                codigoEncontrado = true;
                            }
                        }
                        catch (Exception)
                        {
                        }

                        if (!codigoEncontrado)
                        {
                            // Fallback by code, reached only when the description match failed. If
                            // this also finds nothing, its catch clears both boxes and shows the
                            // not-found message.
                            try
                            {
                                conn.desconectar();

                                string strSQL = "SELECT Codigo, Descricao FROM TributacaoC WHERE codigo = @codigo ";
                                SqlCommand com;
                                com = new SqlCommand(strSQL, conn.conectar());
                                com.Parameters.AddWithValue("@codigo", txbNomeTributacao.Text);

                                var dr = conn.conectar();

                                using (var data = com.ExecuteReader())
                                {
                                    data.Read();
                                    txbCodTributacao.Text = data[0].ToString();
                                    txbNomeTributacao.Text = data[1].ToString();
                                }
                            }
                            catch (Exception)
                            {
                                txbNomeTributacao.Focus();
                                txbCodTributacao.Text = "";
                                txbNomeTributacao.Text = "";
                                MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else
                    {
                        string strSQL;
                        // Other text is a partial match on Descricao, handled like the supplier
                        // and product searches: no rows clears the boxes, one row fills them,
                        // several open a dialog.
                        strSQL = "SELECT Codigo, Descricao FROM TributacaoC WHERE Descricao like  '%' + @pesquisa + '%' ";

                        SqlCommand com = new SqlCommand(strSQL, conn.conectar());
                        com.Parameters.AddWithValue("@pesquisa", txbNomeTributacao.Text);

                        var dr = conn.conectar();
                        SqlDataReader result = com.ExecuteReader();

                        if (!result.HasRows)
                        {
                            MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txbNomeTributacao.Text = "";
                            txbCodTributacao.Text = "";
                            conn.desconectar();
                            return;
                        }


                        int valor = 0;
                        int codigo = 0;
                        string nome = "";
                        while (result.Read())
                        {
                            codigo = Convert.ToInt32(result[0].ToString());
                            nome = result[1].ToString();
                            valor = valor + 1;
                        }

                        if ((valor != 1))
                        {
                            conn.desconectar();
                            // parametros.codigo is reset to 0 so that a non-zero value after
                            // PesquisaTributacao closes means a classification was picked. The
                            // chosen name comes back in parametros.pesquisa.
                            parametros.codigo = 0;
                            parametros.pesquisa = txbNomeTributacao.Text;
                            PesquisaTributacao lookUp = new PesquisaTributacao();
                            lookUp.ShowDialog();
                            if ((parametros.codigo != 0))
                            {
                                txbNomeTributacao.Text = parametros.pesquisa;
                                txbCodTributacao.Text = parametros.codigo.ToString();
                                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
                            }
                        }
                        else
                        {
                            txbNomeTributacao.Text = nome;
                            txbCodTributacao.Text = codigo.ToString();
                        }
                    }
                    // Disconnects after both branches, including after the readers of the digit
                    // branch.
                    conn.desconectar();
                }
                catch (Exception erro)
                {
                    MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region Calcular bases de impostos
        private void imprimirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Printing is handed to imprimirEntrada.
            imprimirEntrada();
        }


        #endregion

        /// <summary>
        /// Spreads freight, substitution, other expenses and IPI over the grid rows per unit of
        /// quantity and takes off the discount the same way. It writes the adjusted unit cost and
        /// line total into each row, then calls atualizaTotais.
        /// </summary>
        private void calculaValores()
        {
            // Blank amount boxes become "0,00" so every decimal.Parse below has a value.
            if (txbFrete.Text == "")
                txbFrete.Text = "0,00";

            if (txbSubstituicao.Text == "")
                txbSubstituicao.Text = "0,00";

            if (txbOutrasDespesas.Text == "")
                txbOutrasDespesas.Text = "0,00";

            if (txbIPI.Text == "")
                txbIPI.Text = "0,00";

            if (txbDesconto.Text == "")
                txbDesconto.Text = "0,00";

            // Rewrites each row from the base cost in cell 12: cells 4 and 7 get the unit cost,
            // and cell 6 gets cost × quantity from cell 5. Cell 12 is never written here, so each
            // recalculation starts from the same base instead of adding the shares on top of
            // earlier ones.
            for (int i = 0; i < dgvProduto.Rows.Count; i++)
            {
                decimal qtd = decimal.Parse(dgvProduto.Rows[i].Cells[5].Value.ToString());
                decimal precoCusto = decimal.Parse(dgvProduto.Rows[i].Cells[12].Value.ToString());

                dgvProduto.Rows[i].Cells[4].Value = precoCusto.ToString("N2");
                dgvProduto.Rows[i].Cells[6].Value = (precoCusto * qtd).ToString("N2");
                dgvProduto.Rows[i].Cells[7].Value = precoCusto.ToString("N2");
            }

            // totalRateio is the sum of all row quantities, and each extra amount is divided by it
            // to get an amount per unit. Example: freight 10,00 over rows with quantities 2 and 3
            // gives 10 / 5 = 2,00 per unit.
            decimal totalRateio = 0;
            for (int i = 0; i < dgvProduto.Rows.Count; i++)
            {
                totalRateio += decimal.Parse(dgvProduto.Rows[i].Cells[5].Value.ToString());
            }

            decimal totalFrete = 0;
            decimal totalSubs = 0;
            decimal totalDespesas = 0;
            decimal totalIPI = 0;
            decimal totalDesconto = 0;

            // With no rows or a total quantity of zero, every share stays 0, so there is no
            // division by zero. Only positive amounts are spread.
            if (totalRateio > 0)
            {
                if (decimal.Parse(txbFrete.Text) > 0)
                    totalFrete = decimal.Parse(txbFrete.Text) / totalRateio;

                if (decimal.Parse(txbSubstituicao.Text) > 0)
                    totalSubs = decimal.Parse(txbSubstituicao.Text) / totalRateio;

                if (decimal.Parse(txbOutrasDespesas.Text) > 0)
                    totalDespesas = decimal.Parse(txbOutrasDespesas.Text) / totalRateio;

                if (decimal.Parse(txbIPI.Text) > 0)
                    totalIPI = decimal.Parse(txbIPI.Text) / totalRateio;

                if (decimal.Parse(txbDesconto.Text) > 0)
                    totalDesconto = decimal.Parse(txbDesconto.Text) / totalRateio;
            }

            for (int i = 0; i < dgvProduto.Rows.Count; i++)
            {
                decimal qtd = decimal.Parse(dgvProduto.Rows[i].Cells[5].Value.ToString());
                decimal precoCusto = decimal.Parse(dgvProduto.Rows[i].Cells[12].Value.ToString());

                // Multiplying by qtd and dividing by it again gives back the per-unit share. When
                // qtd is 0 the division is skipped and the per-unit sum is used directly, so every
                // unit's cost rises by the same amount whatever its price.
                decimal rateio = (totalFrete + totalSubs + totalDespesas + totalIPI) * qtd;
                rateio = qtd != 0 ? rateio / qtd : (totalFrete + totalSubs + totalDespesas + totalIPI);

                decimal novoPreco = precoCusto + rateio;
                dgvProduto.Rows[i].Cells[4].Value = novoPreco.ToString("N2");
                dgvProduto.Rows[i].Cells[6].Value = (novoPreco * qtd).ToString("N2");
                dgvProduto.Rows[i].Cells[7].Value = novoPreco.ToString("N2");
            }

            for (int i = 0; i < dgvProduto.Rows.Count; i++)
            {
                decimal qtd = decimal.Parse(dgvProduto.Rows[i].Cells[5].Value.ToString());
                decimal precoCusto = decimal.Parse(dgvProduto.Rows[i].Cells[12].Value.ToString());

                // Repeats the calculation with the per-unit discount subtracted, and these are the
                // values left in the grid. Example: freight 10,00 and discount 5,00 over
                // quantities 2 and 3 give 2,00 − 1,00 = 1,00 per unit, so a row with base cost
                // 4,00 and quantity 2 ends with unit 5,00 and total 10,00.
                decimal rateio = (totalFrete + totalSubs + totalDespesas + totalIPI - totalDesconto) * qtd;
                rateio = qtd != 0 ? rateio / qtd : (totalFrete + totalSubs + totalDespesas + totalIPI - totalDesconto);

                decimal novoPreco = precoCusto + rateio;
                dgvProduto.Rows[i].Cells[4].Value = novoPreco.ToString("N2");
                dgvProduto.Rows[i].Cells[6].Value = (novoPreco * qtd).ToString("N2");
                dgvProduto.Rows[i].Cells[7].Value = novoPreco.ToString("N2");
            }

            // The totals are refreshed only after every row holds its final values.
            atualizaTotais();
        }

        /// <summary>
        /// Leaving the freight, substitution, IPI or other-expense box recalculates the whole grid,
        /// since a change to one amount alters every row's share.
        /// </summary>
        private void txbFrete_Leave(object sender, EventArgs e)
        {
            calculaValores();
        }

        private void txbSubstituicao_Leave(object sender, EventArgs e)
        {
            calculaValores();
        }

        private void txbIPI_Leave(object sender, EventArgs e)
        {
            calculaValores();
        }

        private void txbOutrasDespesas_Leave(object sender, EventArgs e)
        {
            calculaValores();
        }

        private void testeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
    }
}
