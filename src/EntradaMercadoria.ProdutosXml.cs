/*
 * Turns the items of an imported invoice XML into rows of the stock-entry grid, one item at a
 * time. ProcessarProximoItemXml takes items from the head of itensPendentesXml and hands each to
 * geraprodutosNovo. That method finds the matching product in three stages: first by the
 * supplier's product code, then by EAN barcode, and finally through a dialog where the user links
 * or registers the product. It works out the per-unit entry cost and the new sale price, then
 * calls insereitemgrid, which confirms prices in a dialog, appends the row and refreshes totals.
 * The shared flag continuaimportando is cleared by any cancel and stops the queue, and the
 * remaining handlers colour rows by cost change and load a row back for editing.
 */
using System;
using System.IO.Compression;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;
using System.Drawing;

using Principal.Classes;
using Principal.Aplicacoes;
using Unimake.Security.Platform;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Xml.NFe;
using System.Threading.Tasks;
using System.Numerics;

namespace Principal
{
    public partial class EntradaMercadoria : Form
    {
        /// <summary>
        /// Returns Concluido when the item was handled, Adiado when the user skipped it in the
        /// link/register dialog, and Cancelado when the user cancelled or an exception was caught.
        /// On Cancelado, continuaimportando has already been set to false. Numeric strings are
        /// parsed with InvariantCulture, so they must use a dot as the decimal separator.
        /// </summary>
        private ResultadoProcessamentoProduto geraprodutosNovo(string custoNota, string quantidadeNota, string descontoNota, 
            string unidadeNota, string nomeprodutoNota, string codigoprodutoNota, string codigodebarraNota, string ncmNota, 
            string codigonovofornecedor, string novonomefornecedor, string outrasdepesas, string cfop, string icmsST, decimal quantidadeCompradaItens, string ncmXML,
            string ipi, string outrasDespesas, string icmsSTItem, string ipiItem, decimal baseIPI, decimal valorIPI, decimal baseICMS, decimal valorICMS, string cst, string totalProduto, string fundoCombatePobresa, bool permitirPular)
        {
            try
            {
                string custoBruto = custoNota;
                Decimal custoEntradaProduto = Convert.ToDecimal(custoBruto, CultureInfo.InvariantCulture);

                decimal qtdCompradaItens = Convert.ToDecimal(quantidadeNota, CultureInfo.InvariantCulture);

                decimal icmsSTItemValor = Convert.ToDecimal(icmsSTItem, CultureInfo.InvariantCulture);

                decimal fcp = Convert.ToDecimal(fundoCombatePobresa, CultureInfo.InvariantCulture);

                decimal ipiValor = Convert.ToDecimal(ipiItem, CultureInfo.InvariantCulture);

                decimal valorProduto = Convert.ToDecimal(totalProduto, CultureInfo.InvariantCulture);

                string descontoItem = descontoNota;

                decimal descontoItens = Convert.ToDecimal(descontoItem, CultureInfo.InvariantCulture);

                // Item total after taxes and discount, e.g. 100 + ST 10 + IPI 5 - discount 3 =
                // 112.
                if(icmsSTItemValor > 0)
                {
                    valorProduto += icmsSTItemValor;
                }
                if(ipiValor > 0)
                {
                    valorProduto += ipiValor;
                }
                if (descontoItens > 0)
                {
                    valorProduto = valorProduto - descontoItens;
                }

                // FCP is folded into the ST amount before the per-unit split, so both end up in
                // the cost.
                icmsSTItemValor = icmsSTItemValor + fcp;

                // Per invoice unit, e.g. (ST 12 + FCP 3) / 10 units = 1.5 added to the unit cost.
                // An invoice quantity of zero throws DivideByZeroException, which the outer catch
                // turns into Cancelado.
                decimal icmsStItNFe = icmsSTItemValor / qtdCompradaItens;

                if (icmsStItNFe > 0)
                    custoEntradaProduto = custoEntradaProduto + icmsStItNFe;

                // IPI is spread the same way, e.g. IPI 5 over 10 units adds 0.5 per unit.
                decimal ipiItNFe = ipiValor / qtdCompradaItens;

                if (ipiItNFe > 0)
                    custoEntradaProduto = custoEntradaProduto + ipiItNFe;
                                
                string outrasDepesaNota = outrasdepesas;
                decimal outrasDespesasTotal = Convert.ToDecimal(outrasDepesaNota, CultureInfo.InvariantCulture);

                decimal ipiNota = decimal.Parse(ipi);

                bool temproduto = false;
                conn.desconectar();
                string buscaproduto = "select prd.Codigo, prd.Descricao, prd.Unidade, PermiteDecimal, pre.PrecoVenda, pre.PrecoCusto, pre.PrecoVendaPrazo, fo.QuantidadeEmbalagem, est.EstoqueAtual, prd.NCM, prd.CodTributacao from ";
                buscaproduto = buscaproduto + "Produto as prd inner join ProdutoFornecedor as fo on prd.Codigo = fo.CodProduto ";
                buscaproduto = buscaproduto + "inner join ProdutoPreco as pre on prd.Codigo = pre.CodProduto ";
                buscaproduto = buscaproduto + "inner join ProdutoEstoque est on est.CodProduto = prd.Codigo ";
                // First stage: matches the supplier's own product code and supplier code. Price
                // and stock rows are restricted to the current company, so a product with no price
                // or stock row for that company is not found here.
                buscaproduto = buscaproduto + "where fo.CodProdutoFornecedor = @CodProdutoFornecedor and fo.CodFornecedor = @CodFornecedor and pre.CodEmp = '" + parametros.CodEmpresa.ToString() + "' and est.CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(buscaproduto, conn.conectar());
                cmd.Parameters.AddWithValue("@CodProdutoFornecedor", codigoprodutoNota ?? "");
                cmd.Parameters.AddWithValue("@CodFornecedor", codigonovofornecedor ?? "");
                conn.conectar();
                var ret = cmd.ExecuteReader();
                if (ret.HasRows)
                {
                    // Each matching link row produces its own grid row, so a supplier code linked
                    // to two products adds two rows.
                    while (ret.Read())
                    {
                        decimal qtdEstoqueAtual = decimal.Parse(ret["EstoqueAtual"].ToString());
                        decimal qtdEmbProdutoConsulta = decimal.Parse(ret["QuantidadeEmbalagem"].ToString());
                        // Stock units entering = pack size from the link × invoice quantity, e.g.
                        // 12 per box × 5 boxes = 60.
                        decimal quantidadeEmbalagem = qtdEmbProdutoConsulta * qtdCompradaItens;

                        // Invoice unit cost is divided by the pack size, then other expenses and
                        // the discount are spread over the stock units. Example: 24/12 = 2, + 6/60
                        // = 0.1, - 3/60 = 0.05, giving 2.05 per unit. A pack size of zero throws
                        // and ends in Cancelado.
                        decimal novoprecocustounitario = custoEntradaProduto / qtdEmbProdutoConsulta + (outrasDespesasTotal / quantidadeEmbalagem) - (descontoItens / quantidadeEmbalagem);
                        // Line total at the new cost, e.g. 2.05 × 60 = 123.
                        decimal novoprecocusto = novoprecocustounitario * quantidadeEmbalagem;

                        string codigoproduto = ret["Codigo"].ToString();
                        decimal precocustoatual = decimal.Parse(ret["PrecoCusto"].ToString());
                        decimal precovendaatual = decimal.Parse(ret["PrecoVenda"].ToString());
                        decimal precovendaprazo = decimal.Parse(ret["PrecoVendaPrazo"].ToString());
                        // Current markup over cost as a percentage, e.g. sale 15, cost 10 gives
                        // 50. A zero or negative cost leaves the margin at 0 instead of dividing.
                        decimal diferenca = decimal.Parse(precovendaatual.ToString()) - decimal.Parse(precocustoatual.ToString());
                        decimal margematual = 0;
                        if (precocustoatual > 0) margematual = (diferenca / precocustoatual) * 100;
                        decimal margemacrescimo = 0;
                        decimal novoprecovendavista = 0;
                        // "M" keeps the markup percentage on the new cost, e.g. 2.05 + 50% =
                        // 3.075. "V" keeps the current sale price. Any other value leaves the
                        // suggested price at 0.
                        if (mantemvalormargem == "M")
                        {
                            margemacrescimo = (novoprecocustounitario * margematual) / 100;
                            novoprecovendavista = novoprecocustounitario + margemacrescimo;
                        }
                        else if (mantemvalormargem == "V")
                        {
                            novoprecovendavista = precovendaatual;
                        }
                        temproduto = true;
                        // insereitemgrid can stop the import by clearing continuaimportando
                        // without returning a result, so this method still returns Concluido. The
                        // queue loop then stops through its continuaimportando check.
                        insereitemgrid(ret["PermiteDecimal"].ToString(), quantidadeEmbalagem, unidadeNota, ret["Descricao"].ToString(), ret["Codigo"].ToString(), novoprecocustounitario, novoprecocusto, novoprecocustounitario,
                            novoprecovendavista, margematual, descontoItens, qtdEstoqueAtual, ret["NCM"].ToString(), ret["CodTributacao"].ToString(), ncmXML, precovendaprazo, baseIPI, valorIPI, baseICMS, valorICMS, cfop, cst, icmsSTItem, fundoCombatePobresa, custoNota,
                            precocustoatual);
                        // The form's XML discount and expense fields are set back to "0" after
                        // each inserted row.
                        descontoimportaxml = "0";
                        outrasdespesasimportaxml = "0";
                    }
                }
                if(!temproduto)
                {
                    //USAR O EAN
                    conn.desconectar();
                    int codigoparapesquisaestoque = 0;
                    string buscaproduto2 = "select prd.Codigo, prd.Descricao, prd.Unidade, PermiteDecimal, prc.PrecoVenda, prc.PrecoVendaPrazo, prc.PrecoCusto, est.EstoqueAtual, prd.NCM, prd.CodTributacao from ";
                    buscaproduto2 = buscaproduto2 + "Produto as prd inner join ProdutoPreco as prc on prd.Codigo = prc.CodProduto ";
                    buscaproduto2 = buscaproduto2 + "inner join ProdutoEstoque est on est.CodProduto = prd.Codigo ";
                    buscaproduto2 = buscaproduto2 + "inner join EAN as en on en.CodProduto = prd.Codigo ";
                    buscaproduto2 = buscaproduto2 + "where en.EAN = @EAN and prc.CodEmp = '" + parametros.CodEmpresa.ToString() + "' and est.CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
                    System.Data.SqlClient.SqlCommand cmd2 = new System.Data.SqlClient.SqlCommand(buscaproduto2, conn.conectar());
                    cmd2.Parameters.AddWithValue("@EAN", codigodebarraNota ?? "");
                    conn.conectar();
                    var ret2 = cmd2.ExecuteReader();
                    if (ret2.HasRows)
                    {
                        // Only the first row is used when the EAN matches more than one product.
                        ret2.Read();
                        decimal estoqueatual = decimal.Parse(ret2["EstoqueAtual"].ToString());
                        codigoparapesquisaestoque = int.Parse(ret2["Codigo"].ToString());
                        // Zeroed before the pack-size dialog so that a value from an earlier item
                        // is not reused. If it is still 0 afterwards, the cost division throws and
                        // the item ends as Cancelado.
                        parametros.quantidadeembalagementrada = 0;
                        EmbalagemEntradaMercadoria frmEmbalagemEntradaMercadoria = new EmbalagemEntradaMercadoria(ret2["Codigo"].ToString(),
                            ret2["Descricao"].ToString(), codigonovofornecedor, novonomefornecedor, codigoprodutoNota, qtdCompradaItens);
                        frmEmbalagemEntradaMercadoria.ShowDialog();

                        if (frmEmbalagemEntradaMercadoria.cancelou)
                        {
                            MessageBox.Show("Entrada de mercadoria cancelada!");
                            limpatela();
                            txbCodigo.Focus();
                            continuaimportando = false;
                            return ResultadoProcessamentoProduto.Cancelado;
                        }

                        // Restarts the whole lookup from the supplier-code stage with the same
                        // arguments and passes its result straight back.
                        if (frmEmbalagemEntradaMercadoria.vinculouOutroProduto)
                        {
                            return geraprodutosNovo(custoNota, quantidadeNota, descontoNota, unidadeNota, nomeprodutoNota,
                                codigoprodutoNota, codigodebarraNota, ncmNota, codigonovofornecedor, novonomefornecedor,
                                outrasdepesas, cfop, icmsST, quantidadeCompradaItens, ncmXML, ipi, outrasDespesas, icmsSTItem, ipiItem, baseIPI, valorIPI, baseICMS, valorICMS, cst, totalProduto, fundoCombatePobresa, permitirPular);
                        }

                        // Pack size read from the shared parameter after the dialog closes, not
                        // from the database row.
                        decimal qtdEmbalagemQueEstaNoCadastroSistema = decimal.Parse(parametros.quantidadeembalagementrada.ToString());

                        decimal quantidadeEmbalagem = qtdEmbalagemQueEstaNoCadastroSistema * qtdCompradaItens;

                        decimal novoprecocustounitario = custoEntradaProduto / qtdEmbalagemQueEstaNoCadastroSistema + (outrasDespesasTotal / quantidadeEmbalagem) - (descontoItens / quantidadeEmbalagem);
                        decimal novoprecocusto = novoprecocustounitario * quantidadeEmbalagem;

                        decimal precocustoatual = decimal.Parse(ret2["PrecoCusto"].ToString());
                        decimal precovendaatual = decimal.Parse(ret2["PrecoVenda"].ToString());
                        decimal precovendaprazo = decimal.Parse(ret2["PrecoVendaPrazo"].ToString());
                        decimal diferenca = decimal.Parse(precovendaatual.ToString()) - decimal.Parse(precocustoatual.ToString());
                        decimal margematual = 0;
                        if (precocustoatual > 0) margematual = diferenca / precocustoatual * 100;
                        decimal margemacrescimo = 0;
                        decimal novoprecovendavista = 0;
                        if (mantemvalormargem == "M")
                        {
                            margemacrescimo = novoprecocustounitario * margematual / 100;
                            novoprecovendavista = novoprecocustounitario + margemacrescimo;
                        }
                        else if (mantemvalormargem == "V")
                        {
                            novoprecovendavista =  precovendaatual;
                        }
                        temproduto = true;

                        insereitemgrid(ret2["PermiteDecimal"].ToString(), quantidadeEmbalagem, unidadeNota, ret2["Descricao"].ToString(), ret2["Codigo"].ToString(), novoprecocustounitario,
                            novoprecocusto, novoprecocustounitario, novoprecovendavista, margematual, descontoItens, estoqueatual, ret2["NCM"].ToString(), ret2["CodTributacao"].ToString(), ncmXML, precovendaprazo, baseIPI, valorIPI, baseICMS, valorICMS, cfop, cst, icmsSTItem, fundoCombatePobresa, custoNota, precocustoatual);

                        descontoimportaxml = "0";
                        outrasdespesasimportaxml = "0";

                        // Formats with the current culture and converts to a SQL-style literal,
                        // e.g. 1234 → "1.234,00" → "1234,00" → "1234.00". This works only when the
                        // culture uses a comma for decimals and a dot for grouping.
                        string tiraponto = parametros.quantidadeembalagementrada.ToString("N2");
                        tiraponto = tiraponto.Replace(".", "");
                        tiraponto = tiraponto.Replace(',', '.');
                        // A failed insert only shows the message; the grid row already added stays
                        // and the method goes on to return Concluido.
                        try
                        {
                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            // Stores the supplier link with the chosen pack size, so the next
                            // import of the same supplier code is found by the first stage.
                            comando.CommandText = "INSERT INTO ProdutoFornecedor(CodProduto, CodProdutoFornecedor, CodFornecedor, NomeFornecedor, QuantidadeEmbalagem) " +
                                "VALUES ('" + codigoparapesquisaestoque.ToString() + "', " +
                                    "@CodProdutoFornecedor, " +
                                    "@CodFornecedor," +
                                    "@NomeFornecedor, " +
                                    "'" + tiraponto + "')";
                            comando.Parameters.AddWithValue("@CodProdutoFornecedor", codigoprodutoNota ?? "");
                            comando.Parameters.AddWithValue("@CodFornecedor", codigonovofornecedor ?? "");
                            comando.Parameters.AddWithValue("@NomeFornecedor", novonomefornecedor ?? "");
                            comando.ExecuteNonQuery();
                            comando.Parameters.Clear();
                            conn.desconectar();

                            parametros.cadastrouproduto = true;
                        }
                        catch (Exception erro)
                        {
                            comando.Parameters.Clear();
                            MessageBox.Show(erro.Message);
                        }
                    }
                }

                // Third stage: neither the supplier code nor the EAN matched. Both shared flags
                // are reset first, so only the dialogs below can set them.
                if (!temproduto)
                {

                    parametros.cadastrouproduto = false;
                    parametros.produtoconsumo = false;

                    // permitirPular comes from the queue and decides whether the dialog may offer
                    // skipping this item.
                    VincularCadastrarProdutoEntradaMercadoria mit = new VincularCadastrarProdutoEntradaMercadoria(codigoprodutoNota,
                        nomeprodutoNota, codigodebarraNota, ncmNota, unidadeNota, custoEntradaProduto, quantidadeNota, codigonovofornecedor, novonomefornecedor,
                        qtdCompradaItens, cfop, permitirPular);

                    mit.ShowDialog();

                    // Skipping returns Adiado; the queue then moves the item to its end.
                    if (mit.pulou)
                    {
                        conn.desconectar();
                        return ResultadoProcessamentoProduto.Adiado;
                    }

                    if (!mit.cancelou)
                    {
                        if (mit.cadastrar)
                        {
                            decimal qtdEmbalagem = decimal.Parse(mit.quantidadeEmbalagem.ToString());
                            decimal quantidadeEmbalagem = qtdEmbalagem * qtdCompradaItens;

                            // Cost per stock unit using the pack size typed in the dialog,
                            // computed as in the first stage. It is handed to the product
                            // registration form as its suggested cost.
                            decimal novoprecocustounitario = custoEntradaProduto / qtdEmbalagem + (outrasDespesasTotal / quantidadeEmbalagem) - (descontoItens / quantidadeEmbalagem);

                            // Reset right before the product form opens, so a true value
                            // afterwards can only come from that form.
                            parametros.cadastrouproduto = false;

                            //Buscar o codigo do produto que foi cadastrado
                            Produto cadastrarProd = new Produto(codigodebarraNota, nomeprodutoNota, ncmNota, unidadeNota,
                                novoprecocustounitario, cfop, parametros.CodEmpresa, true);
                            cadastrarProd.ShowDialog();

                            if (parametros.cadastrouproduto)
                            {

                                // The new product's code is the one the product form's insert returned.
                                int codprod = cadastrarProd.codigoproduto;

                                // Same culture-based conversion as in the EAN path, e.g. 6 →
                                // "6,00" → "6.00".
                                string tiraponto = qtdEmbalagem.ToString("N2");
                                tiraponto = tiraponto.Replace(".", "");
                                tiraponto = tiraponto.Replace(',', '.');
                                conn.desconectar();
                                conn.conectar();
                                comando.Parameters.Clear();
                                // This path takes the supplier code from txbCodFornecedor and the
                                // name from txbFornecedor. Non-numeric code text makes
                                // Convert.ToInt32 throw, which the outer catch turns into
                                // Cancelado. The re-query below finds the new link only if this
                                // code equals codigonovofornecedor.
                                comando.CommandText = "INSERT INTO ProdutoFornecedor(CodProduto, CodProdutoFornecedor, CodFornecedor, NomeFornecedor, QuantidadeEmbalagem) " +
                                    "VALUES ('" + codprod.ToString() + "', " +
                                        "@CodProdutoFornecedor, " +
                                        "'" + Convert.ToInt32(txbCodFornecedor.Text).ToString() + "'," +
                                        "@NomeFornecedor, " +
                                        "'" + tiraponto + "')";
                                comando.Parameters.AddWithValue("@CodProdutoFornecedor", codigoprodutoNota ?? "");
                                comando.Parameters.AddWithValue("@NomeFornecedor", txbFornecedor.Text ?? "");
                                comando.ExecuteNonQuery();
                                comando.Parameters.Clear();
                                conn.desconectar();
                            }
                            else
                            {
                                parametros.cadastrouproduto = false;
                            }
                        }
                    }
                    // Checked after the registration branch, so a cancel from the link/register
                    // dialog stops the import here.
                    if (mit.cancelou)
                    {
                        MessageBox.Show("Entrada de mercadoria cancelada!");
                        limpatela();
                        txbCodigo.Focus();
                        continuaimportando = false;
                        return ResultadoProcessamentoProduto.Cancelado;
                    }

                    // After a registration or link, the supplier-code query is run again so the
                    // grid row is built from the stored link and its pack size, as in the first
                    // stage.
                    if (parametros.cadastrouproduto)
                    {
                        conn.desconectar();
                        string buscaproduto1 = "select prd.Codigo, prd.Descricao, prd.Unidade, PermiteDecimal, pre.PrecoVenda, pre.PrecoVendaPrazo, pre.PrecoCusto, fo.QuantidadeEmbalagem, est.EstoqueAtual, prd.NCM, prd.CodTributacao from ";
                        buscaproduto1 = buscaproduto1 + "Produto as prd inner join ProdutoFornecedor as fo on prd.Codigo = fo.CodProduto ";
                        buscaproduto1 = buscaproduto1 + "inner join ProdutoPreco as pre on prd.Codigo = pre.CodProduto ";
                        buscaproduto1 = buscaproduto1 + "inner join ProdutoEstoque est on est.CodProduto = prd.Codigo ";
                        buscaproduto1 = buscaproduto1 + "where fo.CodProdutoFornecedor = @CodProdutoFornecedor and fo.CodFornecedor = @CodFornecedor and pre.CodEmp = '" + parametros.CodEmpresa.ToString() + "' and est.CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
                        System.Data.SqlClient.SqlCommand cmd1 = new System.Data.SqlClient.SqlCommand(buscaproduto1, conn.conectar());
                        cmd1.Parameters.AddWithValue("@CodProdutoFornecedor", codigoprodutoNota ?? "");
                        cmd1.Parameters.AddWithValue("@CodFornecedor", codigonovofornecedor ?? "");
                        conn.conectar();
                        var ret1 = cmd1.ExecuteReader();
                        if (ret1.HasRows)
                        {
                            while (ret1.Read())
                            {
                                decimal estoqueatual = decimal.Parse(ret1["EstoqueAtual"].ToString());
                                // Holds the QuantidadeEmbalagem column, i.e. the pack size,
                                // despite the name.
                                decimal valorvenda = decimal.Parse(ret1["QuantidadeEmbalagem"].ToString());
                                decimal qtdembalagem = valorvenda * qtdCompradaItens;

                                decimal novoprecocustounitario = custoEntradaProduto / valorvenda + (outrasDespesasTotal / qtdembalagem) - (descontoItens / qtdembalagem);
                                decimal novoprecocusto = novoprecocustounitario * qtdembalagem;

                                decimal precocustoatual = decimal.Parse(ret1["PrecoCusto"].ToString());
                                decimal precovendaatual = decimal.Parse(ret1["PrecoVenda"].ToString());
                                decimal precovendaprazo = decimal.Parse(ret1["PrecoVendaPrazo"].ToString());
                                decimal diferenca = decimal.Parse(precovendaatual.ToString()) - decimal.Parse(precocustoatual.ToString());
                                decimal margematual = 0;
                                if (precocustoatual > 0) margematual = (diferenca / precocustoatual) * 100;
                                decimal margemacrescimo = 0;
                                decimal novoprecovendavista = 0;
                                if (mantemvalormargem == "M")
                                {
                                    margemacrescimo = (novoprecocustounitario * margematual) / 100;
                                    novoprecovendavista = novoprecocustounitario + margemacrescimo;
                                }
                                else if (mantemvalormargem == "V")
                                {
                                    novoprecovendavista =  precovendaatual ;
                                }

                                insereitemgrid(ret1["PermiteDecimal"].ToString(), qtdembalagem, unidadeNota, ret1["Descricao"].ToString(), ret1["Codigo"].ToString(), novoprecocustounitario, novoprecocusto,
                                    novoprecocustounitario, novoprecovendavista, margematual, descontoItens, estoqueatual, ret1["NCM"].ToString(), ret1["CodTributacao"].ToString(), ncmXML, precovendaprazo, baseIPI, valorIPI, baseICMS, valorICMS, cfop, cst, icmsSTItem, fundoCombatePobresa, custoNota,
                                    precocustoatual);

                                descontoimportaxml = "0";
                                outrasdespesasimportaxml = "0";
                            }
                        }
                    }
                    else
                    {
                        // Without a registered product, the item is accepted only when the dialog
                        // marked it as a consumption product. The form is then flagged with "S"
                        // and no grid row is added; otherwise the whole entry is refused and
                        // cancelled.
                        if (parametros.produtoconsumo)
                        {
                            lblProdutoConsumo.Visible = true;
                            produtoconsumo = "S";
                        }
                        else
                        {
                            MessageBox.Show("Entrada de Mercadoria não permitida");
                            limpatela();
                            txbCodigo.Focus();
                            continuaimportando = false;
                            return ResultadoProcessamentoProduto.Cancelado;
                        }
                    }
                }
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message);
                continuaimportando = false;
                limpatela();
                return ResultadoProcessamentoProduto.Cancelado;
            }

            // Also reached for consumption items, which add no grid row.
            return ResultadoProcessamentoProduto.Concluido;
        }

        /// <summary>
        /// Drains the pending-item queue. processandoFilaXml makes a call that arrives while the
        /// loop is running return at once, and continuaimportando lets any cancel stop the loop
        /// between items.
        /// </summary>
        private async void ProcessarProximoItemXml()
        {
            if (processandoFilaXml || !continuaimportando)
                return;

            processandoFilaXml = true;

            try
            {
                while (itensPendentesXml.Count > 0 && continuaimportando)
                {
                    // Gives the Windows Forms message loop a turn before each item, so the form
                    // can repaint. Execution resumes on the UI thread through its synchronization
                    // context.
                    await Task.Yield();

                    // Always works on the head of the list; deferred items are re-added at the
                    // end.
                    ItemEntradaXml produto = itensPendentesXml[0];
                    // Skipping is offered only while other items remain and this item has not been
                    // skipped before. Each item can therefore be postponed once, and the last
                    // remaining one never. Example with A, B, C: skipping A gives B, C, A, and A
                    // comes back with skipping disabled.
                    ResultadoProcessamentoProduto resultado = geraprodutosNovo(
                        produto.CustoNota,
                        produto.QuantidadeNota,
                        produto.DescontoNota,
                        produto.UnidadeNota,
                        produto.NomeProdutoNota,
                        produto.CodigoProdutoNota,
                        produto.CodigoBarraNota,
                        produto.NcmNota,
                        produto.CodigoFornecedor,
                        produto.NomeFornecedor,
                        produto.OutrasDespesasItem,
                        produto.Cfop,
                        produto.IcmsStNota,
                        produto.QuantidadeItensNota,
                        produto.NcmXml,
                        produto.IpiNota,
                        produto.OutrasDespesasNota,
                        produto.IcmsStItem,
                        produto.IpiItem,
                        produto.BaseIpi,
                        produto.ValorIpi,
                        produto.BaseIcms,
                        produto.ValorIcms,
                        produto.Cst,
                        produto.TotalProduto,
                        produto.FundoCombatePobreza,
                        itensPendentesXml.Count > 1 && !produto.FoiAdiado);

                    if (resultado == ResultadoProcessamentoProduto.Concluido)
                    {
                        itensPendentesXml.RemoveAt(0);
                    }
                    else if (resultado == ResultadoProcessamentoProduto.Adiado)
                    {
                        // Rotates the item to the end and marks it, so its next pass cannot be
                        // skipped again.
                        itensPendentesXml.RemoveAt(0);
                        produto.FoiAdiado = true;
                        itensPendentesXml.Add(produto);
                    }
                    else
                    {
                        // Cancelado drops every pending item; a later call starts from an empty
                        // queue.
                        itensPendentesXml.Clear();
                        return;
                    }
                }

                // The title changes only when the queue emptied without a cancel.
                if (continuaimportando && itensPendentesXml.Count == 0)
                    Text = "Entrada de Mercadoria - XML processado";
            }
            finally
            {
                // Runs even if geraprodutosNovo throws, so the guard never stays set and later
                // calls are not blocked.
                processandoFilaXml = false;
            }
        }


        /// <summary>
        /// Maps a two-letter state code to UFBrasil. The match is exact and case-sensitive, so
        /// "sp", an unknown code or "" returns default(UFBrasil), the enum's zero value.
        /// </summary>
        private UFBrasil UFEmitente(string uf)
        {
            UFBrasil ufEmitente = default(UFBrasil);

            if(uf != "")
            {
                if (uf == "RO") ufEmitente = UFBrasil.RO;
                if (uf == "AC") ufEmitente = UFBrasil.AC;
                if (uf == "AM") ufEmitente = UFBrasil.AM;
                if (uf == "RR") ufEmitente = UFBrasil.RR;
                if (uf == "PA") ufEmitente = UFBrasil.PA;
                if (uf == "AP") ufEmitente = UFBrasil.AP;
                if (uf == "TO") ufEmitente = UFBrasil.TO;
                if (uf == "MA") ufEmitente = UFBrasil.MA;
                if (uf == "PI") ufEmitente = UFBrasil.PI;
                if (uf == "CE") ufEmitente = UFBrasil.CE;
                if (uf == "RN") ufEmitente = UFBrasil.RN;
                if (uf == "PB") ufEmitente = UFBrasil.PB;
                if (uf == "PE") ufEmitente = UFBrasil.PE;
                if (uf == "AL") ufEmitente = UFBrasil.AL;
                if (uf == "SE") ufEmitente = UFBrasil.SE;
                if (uf == "BA") ufEmitente = UFBrasil.BA;
                if (uf == "MG") ufEmitente = UFBrasil.MG;
                if (uf == "ES") ufEmitente = UFBrasil.ES;
                if (uf == "RJ") ufEmitente = UFBrasil.RJ;
                if (uf == "SP") ufEmitente = UFBrasil.SP;
                if (uf == "PR") ufEmitente = UFBrasil.PR;
                if (uf == "SC") ufEmitente = UFBrasil.SC;
                if (uf == "RS") ufEmitente = UFBrasil.RS;
                if (uf == "MS") ufEmitente = UFBrasil.MS;
                if (uf == "MT") ufEmitente = UFBrasil.MT;
                if (uf == "GO") ufEmitente = UFBrasil.GO;
                if (uf == "DF") ufEmitente = UFBrasil.DF;
            }
            return ufEmitente;
        }

        /// <summary>
        /// Only the exact text "HOMOLOGAÇÃO", upper case with accents, selects Homologacao. Any
        /// other value, including empty or lower case, selects Producao.
        /// </summary>
        private TipoAmbiente buscaAmbiente()
        {
            TipoAmbiente tp = TipoAmbiente.Homologacao;
            if (ambienteemitente == "HOMOLOGAÇÃO")
                tp = TipoAmbiente.Homologacao;
            else
                tp = TipoAmbiente.Producao;
            return tp;
        }

        private void toolImportaXML_Click (object sender, EventArgs e)
        {
            // Compares the DialogResult name in upper case, so only the Yes button starts the
            // entry.
            if (MessageBox.Show("Deseja realizar entrada por XML?", "Entrada de Mercadoria", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper() ==
                                    "YES")
            {
                entradaporxml();
            }
        }

        /// <summary>
        /// Confirms one item and appends it to the grid. It may show a decimal-permission dialog
        /// and always shows the price dialog; a refusal or cancel clears continuaimportando and
        /// returns without adding a row.
        /// </summary>
        private void insereitemgrid(string permitedecimal, decimal qtd, string unidade, string descricaoproduto, string codigoproduto, decimal precocusto, decimal precocustototal,
            decimal novoprecocusto, decimal novoprecovenda, decimal novamargem, decimal desconto, decimal estoqueAtual, string ncm, string codTributacao, string ncmXML, 
            decimal precoVendaPrazo, decimal baseIPI, decimal valorIPI, decimal baseICMS, decimal valorICMS, string cfop, string cst, string valorICMSST, string valorFCP, 
            string custoUnitarioNota, decimal custoAtual)
        {
            // A non-zero remainder means a fractional quantity, e.g. 2.5 % 1 = 0.5. A product
            // flagged "N" then needs explicit permission from the dialog.
            if (permitedecimal == "N" && ((qtd % 1) != 0))
            {
                ProdutoPermiteDecimal frmProdutoPermiteDecimal = new ProdutoPermiteDecimal(codigoproduto, descricaoproduto);
                frmProdutoPermiteDecimal.ShowDialog();
                if(!frmProdutoPermiteDecimal.permitiuDecimal)
                {
                    MessageBox.Show("Produto não permite decimal, verifique no cadastro do produto: " + codigoproduto);
                    txbNomeProduto.Focus();
                    // Stops the import without clearing the screen, so rows already added stay in
                    // the grid.
                    continuaimportando = false;
                    return;
                }
            }

            // Reset before the price dialog so that a true value afterwards means this dialog
            // changed the prices.
            parametros.alterouprecoentrada = false;
            AlteraPrecoEntradaMercadoria frmAlteraPrecoEntradaMercadoria = new AlteraPrecoEntradaMercadoria(int.Parse(codigoproduto), descricaoproduto, precocusto, novoprecovenda,
                novamargem, qtd.ToString("N3"), ncm, codTributacao, ncmXML, precoVendaPrazo);
            frmAlteraPrecoEntradaMercadoria.ShowDialog();
            if (frmAlteraPrecoEntradaMercadoria.cancelou)
            {
                MessageBox.Show("Entrada de mercadoria cancelada!");
                limpatela();
                txbCodigo.Focus();
                continuaimportando = false;
                return;
            }

            string lote = frmAlteraPrecoEntradaMercadoria.lote;
            string datavalidade = frmAlteraPrecoEntradaMercadoria.datavalidade;

            // With "S", the cost returned by the dialog replaces both the unit cost and the new
            // cost, and the total is recomputed, e.g. 2.10 × 60 = 126.
            if (pdAlteraCusto == "S")
            {
                precocusto = frmAlteraPrecoEntradaMercadoria.custoRetornado;
                precocustototal = precocusto * qtd;
                novoprecocusto = frmAlteraPrecoEntradaMercadoria.custoRetornado;
            }

            // Sale prices and margin changed in the dialog are read from the shared parameters,
            // not from the dialog's fields.
            if (parametros.alterouprecoentrada)
            {
                novoprecovenda = parametros.precodevendaentradamercadoria;
                novamargem = parametros.margementradamercadoria;
                precoVendaPrazo = parametros.precodevendaprazoentradamercadoria;
            }

            decimal estoqueAtualGrid = estoqueAtual;
            // The grid shows the stock after this entry, e.g. 40 + 60 = 100, while
            // estoqueAtualGrid keeps the 40 before it for the last column.
            estoqueAtual = estoqueAtual + decimal.Parse(qtd.ToString());
            // Running quantity of the whole entry; button1_Click zeroes it before an XML import.
            qtdentrada += decimal.Parse(qtd.ToString());

            // Column positions matter: dgvProduto_CellFormatting reads cells 4, 7, 12 and 26, and
            // dgvProduto_DoubleClick reads cells 0 to 15. Cell 12 repeats the unit cost with two
            // decimals, and cell 26 holds the cost stored before the entry.
            dgvProduto.Rows.Add(new Object[] {iten, codigoproduto, descricaoproduto, unidade, precocusto.ToString("N3"), qtd.ToString("N3"), precocustototal.ToString("N3"),
                        novoprecocusto.ToString("N2"), novoprecovenda.ToString("N2"), novamargem.ToString("N2"), estoqueAtual.ToString("N2"), desconto.ToString("N2"),
                        precocusto.ToString("N2"), lote, datavalidade, precoVendaPrazo.ToString("N2"), baseIPI.ToString("N2"), valorIPI.ToString("N2"), baseICMS.ToString("N2"),
                        valorICMS.ToString("N2"), cfop, cst, Convert.ToDecimal(valorICMSST, CultureInfo.InvariantCulture).ToString("N2"), Convert.ToDecimal(valorFCP, CultureInfo.InvariantCulture).ToString("N2"), Convert.ToDecimal(custoUnitarioNota, CultureInfo.InvariantCulture).ToString("N2"), "0", custoAtual.ToString("N2"), estoqueAtualGrid.ToString("N3") });
            dgvProduto.ClearSelection();
            itenrodape += 1;
            iten += 1;
            // Scrolls so the newly added row is visible.
            dgvProduto.FirstDisplayedScrollingRowIndex = dgvProduto.RowCount - 1;
            atualizaTotais();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The level parameter defaults to "3"; only level "1" blocks XML entry.
            string niveldeutilizacao = pd.buscaParametroDinamico("NIVEL_UTILIZACAO_SISTEMA", 0,
            "GERAL", "NIVEL DE UTILIZACAO DO SISTEMA (AQUI SERÁ LIMITADO ALGUMAS USABILIDADES) 1=NÍVEL 1, 2=NÍVEL 2, 3=NÍVEL 3", "3");
            if (niveldeutilizacao == "1")
            {
                MessageBox.Show("Funcionalidade não permitida no nível 1");
                return;
            }

                if (entradaxml == "S")
            {
                // Footer item count and entered quantity are zeroed before the XML entry starts.
                itenrodape = 0;
                qtdentrada = 0;

                entradaporxml();
            }
            else
            {
                MessageBox.Show("Sistema não configurado para entrada de mercadoria utilizando XML, verifique!");
            }
        }

        private void selecionarCertificadoDigitalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CertificadoDigital certificado = new CertificadoDigital();
            // A null result, such as a cancelled selection, leaves the stored thumbprint
            // unchanged.
            System.Security.Cryptography.X509Certificates.X509Certificate2 cert = certificado.AbrirTelaSelecao();
            if (cert == null)
                return;
            string resultado = cert.Thumbprint;
            try
            {
                conn.conectar();
                // Saves the selected certificate's thumbprint on the current company's record. A
                // failure only shows the message.
                comando.CommandText = "update Empresa set CertificadoDigital = '" + resultado + "' where Codigo = '" + parametros.CodEmpresa.ToString() + "'";
                comando.ExecuteNonQuery();
                conn.desconectar();
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message);
            }
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Colours each cell of a row by comparing the entry cost with the cost before the entry.
        /// Higher is reddish, lower is greenish and equal is grey. A zero in cell 7 falls back to
        /// cell 4, and a zero in cell 26 falls back to cell 12.
        /// </summary>
        private void dgvProduto_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Skips header cells (row index -1) and any index outside the row collection.
            if (e.RowIndex < 0 || e.RowIndex >= dgvProduto.Rows.Count)
                return;

            DataGridViewRow linha = dgvProduto.Rows[e.RowIndex];

            decimal custoEntrada = ObterDecimalGrid(linha, 7);
            if (custoEntrada == 0m)
                custoEntrada = ObterDecimalGrid(linha, 4);

            decimal custoAtual = ObterDecimalGrid(linha, 26);
            if (custoAtual == 0m)
                custoAtual = ObterDecimalGrid(linha, 12);

            if (custoEntrada > custoAtual)
            {
                e.CellStyle.BackColor = Color.FromArgb(248, 215, 218);
                e.CellStyle.SelectionBackColor = Color.FromArgb(241, 182, 188);
            }
            else if (custoEntrada < custoAtual)
            {
                e.CellStyle.BackColor = Color.FromArgb(212, 237, 218);
                e.CellStyle.SelectionBackColor = Color.FromArgb(177, 223, 187);
            }
            else
            {
                e.CellStyle.BackColor = Color.FromArgb(233, 236, 239);
                e.CellStyle.SelectionBackColor = Color.FromArgb(210, 215, 220);
            }

            e.CellStyle.ForeColor = Color.Black;
            e.CellStyle.SelectionForeColor = Color.Black;
        }

        private void dgvProduto_DoubleClick(object sender, EventArgs e)
        {
            // Editing from the grid is allowed only while txbCodigo is empty.
            if(txbCodigo.Text == "")
            {
                if (dgvProduto.SelectedRows.Count > 0)
                {
                    btnInserir.Text = "Alterar";
                    panelAlterandoItem.Visible = true;
                    // Cell indexes follow the column order written by insereitemgrid: item, code,
                    // description, quantity, costs, prices, margin, lot, expiry date and credit
                    // price.
                    lblItem.Text = dgvProduto.SelectedRows[0].Cells[0].Value.ToString();
                    lblProdutoAlterando.Text = dgvProduto.SelectedRows[0].Cells[2].Value.ToString();
                    txbCodProduto.Text = dgvProduto.SelectedRows[0].Cells[1].Value.ToString();
                    txbNomeProduto.Text = dgvProduto.SelectedRows[0].Cells[2].Value.ToString();
                    txbQuantidade.Text = dgvProduto.SelectedRows[0].Cells[5].Value.ToString();
                    txbPrecoCusto.Text = dgvProduto.SelectedRows[0].Cells[4].Value.ToString();
                    txbPrecoCustoTotal.Text = dgvProduto.SelectedRows[0].Cells[6].Value.ToString();
                    txbNovoPrecoCusto.Text = dgvProduto.SelectedRows[0].Cells[7].Value.ToString();
                    txbPrecoVendaVista.Text = dgvProduto.SelectedRows[0].Cells[8].Value.ToString();
                    txbMargem.Text = dgvProduto.SelectedRows[0].Cells[9].Value.ToString();
                    txbLote.Text = dgvProduto.SelectedRows[0].Cells[13].Value.ToString();
                    txbDataValidade.Text = dgvProduto.SelectedRows[0].Cells[14].Value.ToString();
                    txbPrecoVendaPrazo.Text = dgvProduto.SelectedRows[0].Cells[15].Value.ToString();
                    // The grid and the product name are locked while one row is being edited.
                    txbNomeProduto.Enabled = false;
                    dgvProduto.Enabled = false;
                    txbQuantidade.Focus();
                }
            }
        }

        private void dgvProduto_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Totals are recomputed whenever rows are removed, just as insereitemgrid does after
            // adding one.
            atualizaTotais();
        }
    }
}
