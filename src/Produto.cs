/*
 * Loads, saves and deletes one product record for the company in codigoempresa: it fills the
 * form's fields and grids from the database, rewrites prices and per-payment surcharge/discount
 * rows, appends supplier links, and removes a product from every related table. Every database
 * step closes and reopens the shared connection through conn and mostly reuses the single comando
 * object, clearing its parameters before and after each statement. Grid and text values that hold
 * money or quantities are shown in comma-decimal form (N2/N3) and turned back into '.'-decimal
 * strings before being sent as parameters. Keyboard handlers make Enter move between fields and
 * Escape either close the form or clear it.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Principal;

public partial class Produto : Form
{
    /// <summary>
    /// Replaces every surcharge/discount row of the product for one company with the rows now in
    /// dgvDescontoAcrescimo: it deletes first, then inserts one row per grid line, so an empty grid
    /// leaves the product with no rows. Each grid row needs both cells filled, because
    /// Value.ToString() on an empty cell throws, and with no catch here the exception reaches the
    /// caller after the delete has already run.
    /// </summary>
    private void gravaAcrescimoDesconto(string codigoProduto, int codigoEmpresa)
    {
        // The disconnect-then-connect pair makes sure the statement runs on a freshly opened
        // connection whatever state earlier code left it in.
        conn.desconectar();
        conn.conectar();
        comando.CommandText = "DELETE FROM ProdutoAcrescimoDesconto where CodProduto = @CodProduto and CodEmp = @CodEmp";
        comando.Parameters.Clear();
        // A null product code is sent as an empty string, so the delete then matches only rows
        // whose code is empty.
        comando.Parameters.AddWithValue("@CodProduto", codigoProduto ?? "");
        comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
        comando.ExecuteNonQuery();
        comando.Parameters.Clear();
        conn.desconectar();

        // Column 0 holds the payment form and column 1 holds the value as the user sees it, in the
        // N2 text format that BuscaProduto writes.
        for (var c = 0; c < dgvDescontoAcrescimo.RowCount; c++)
        {
            var preco = dgvDescontoAcrescimo.Rows[c].Cells[1].Value.ToString();
            // The thousands dots are removed and the decimal comma becomes a point, e.g.
            // "1.234,56" becomes "1234,56" and then "1234.56", which is sent as a string
            // parameter.
            preco = preco.Replace(".", "");
            preco = preco.Replace(',', '.');

            // The connection is cycled once per row, so each insert runs on its own opened
            // connection.
            conn.desconectar();

            conn.conectar();
            comando.CommandText =
                "insert into ProdutoAcrescimoDesconto (FormaPagamento, CodProduto, Valor, CodEmp) values (@FormaPagamento, @CodProduto, @Valor, @CodEmp)";
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@FormaPagamento", dgvDescontoAcrescimo.Rows[c].Cells[0].Value.ToString());
            comando.Parameters.AddWithValue("@CodProduto", codigoProduto ?? "");
            comando.Parameters.AddWithValue("@Valor", preco);
            comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
            comando.ExecuteNonQuery();
            comando.Parameters.Clear();
            conn.desconectar();
        }
    }

    /// <summary>
    /// Writes all price and promotion columns of ProdutoPreco for one product and company in a
    /// single update; every value arrives as a string, and a null one is sent as an empty string.
    /// Failures are reported in a message box and not thrown, so the caller carries on as if the
    /// update had run.
    /// </summary>
    private void atualizaPreco(string custo, string precovenda, string precoprazo, string precopromocao,
        string datainiciopromocao, string datafimpromocao, string diferencagelado, string codigopromocao,
        int codigoproduto, int codigoempresa)
    {
        try
        {
            // The text stored in the session has the form "<user>|CADASTRO_PRODUTO", e.g.
            // "maria|CADASTRO_PRODUTO" for parametros.usuario = "maria".
            var contexto = parametros.usuario + "|CADASTRO_PRODUTO";

            conn.desconectar();
            conn.conectar();

            // CONTEXT_INFO is scoped to the SQL Server session, so this batch is bound to
            // comando.Connection and has to run before the update on that same open connection for
            // any database code fired by the update to read it with CONTEXT_INFO().
            using (var ctx = new SqlCommand(@"
                    DECLARE @bin VARBINARY(128);
                    SET @bin = CONVERT(VARBINARY(128), @contexto);
                    SET CONTEXT_INFO @bin;
                ", comando.Connection))
            {
                // Declaring the parameter as VarChar(128) matches the VARBINARY(128) limit of
                // CONTEXT_INFO; longer text would not fit.
                ctx.Parameters.Add("@contexto", SqlDbType.VarChar, 128).Value = contexto;
                ctx.ExecuteNonQuery();
            }

            // The WHERE filters on both product and company, so only that company's price row
            // changes; if no row matches, nothing is updated and no error is raised.
            comando.CommandText = "update ProdutoPreco set  PrecoCusto = @PrecoCusto, PrecoVenda = @PrecoVenda" +
                                  ", PrecoVendaPrazo = @PrecoVendaPrazo, PrecoPromocao = @PrecoPromocao" +
                                  ", DataInicioPromocao = @DataInicioPromocao, DataFimPromocao = @DataFimPromocao" +
                                  ", DiferencaGelado = @DiferencaGelado, CodPromocaoC = @CodPromocaoC" +
                                  " where CodProduto = @CodProduto and CodEmp = @CodEmp";
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@PrecoCusto", custo ?? "");
            comando.Parameters.AddWithValue("@PrecoVenda", precovenda ?? "");
            comando.Parameters.AddWithValue("@PrecoVendaPrazo", precoprazo ?? "");
            comando.Parameters.AddWithValue("@PrecoPromocao", precopromocao ?? "");
            comando.Parameters.AddWithValue("@DataInicioPromocao", datainiciopromocao ?? "");
            comando.Parameters.AddWithValue("@DataFimPromocao", datafimpromocao ?? "");
            comando.Parameters.AddWithValue("@DiferencaGelado", diferencagelado ?? "");
            comando.Parameters.AddWithValue("@CodPromocaoC", codigopromocao ?? "");
            comando.Parameters.AddWithValue("@CodProduto", codigoproduto);
            comando.Parameters.AddWithValue("@CodEmp", codigoempresa);
            comando.ExecuteNonQuery();
            comando.Parameters.Clear();
            // When any statement throws, control jumps to the catch and this disconnect is
            // skipped.
            conn.desconectar();
        }
        catch (Exception x)
        {
            MessageBox.Show("Não atualizou preço! " + x.Message);
        }
    }

    /// <summary>
    /// Inserts one ProdutoFornecedor row per line of dgvProdutoFornecedor without deleting existing
    /// rows first, so calling it twice for the same product adds the lines twice. Column 0 (the
    /// row's own Codigo) is not written; columns 1 to 4 give the supplier's product code, supplier
    /// code, supplier name and package quantity.
    /// </summary>
    public void insereProdutoFornecedor(string codigoProduto)
    {
        conn.desconectar();


        var insereFornecedorProduto =
            "insert into ProdutoFornecedor(CodProduto, CodProdutoFornecedor, CodFornecedor, NomeFornecedor, QuantidadeEmbalagem) values (@CodProduto, @CodProdutoFornecedor, @CodFornecedor, @NomeFornecedor, @QuantidadeEmbalagem)";
        try
        {
            conn.conectar();
            // A new SqlCommand is built for each row on the connection conectar returns, so
            // parameters never carry over between rows.
            for (var i = 0; i < dgvProdutoFornecedor.RowCount; i++)
            {
                var insere2 = new SqlCommand(insereFornecedorProduto, conn.conectar());
                // Convert.ToString turns a null cell into an empty string instead of throwing, and
                // the same dot/comma swap as the surcharge grid turns "1.000,500" into "1000.500".
                var qtdEmb = Convert.ToString(dgvProdutoFornecedor.Rows[i].Cells[4].Value);
                qtdEmb = qtdEmb.Replace(".", "");
                qtdEmb = qtdEmb.Replace(',', '.');
                insere2.Parameters.AddWithValue("@CodProduto", codigoProduto);
                insere2.Parameters.AddWithValue("@CodProdutoFornecedor", dgvProdutoFornecedor.Rows[i].Cells[1].Value);
                insere2.Parameters.AddWithValue("@CodFornecedor", dgvProdutoFornecedor.Rows[i].Cells[2].Value);
                insere2.Parameters.AddWithValue("@NomeFornecedor", dgvProdutoFornecedor.Rows[i].Cells[3].Value);
                insere2.Parameters.AddWithValue("@QuantidadeEmbalagem", qtdEmb);
                insere2.CommandText = insereFornecedorProduto;
                insere2.ExecuteNonQuery();
            }
        }
        catch (Exception x)
        {
            // The first failing row ends the loop; rows inserted before it stay in the table.
            MessageBox.Show(x.Message, "Erro");
        }
    }

    /// <summary>
    /// Returns the number of rows in Empresa as read from the single COUNT row; if the reader has
    /// no rows the result stays 0.
    /// </summary>
    private int buscaQuantidadeEmpresa()
    {
        conn.desconectar();
        var comand = "select count(Codigo) as Codigo from Empresa";
        var con = new SqlCommand(comand, conn.conectar());
        conn.conectar();
        var rdr = con.ExecuteReader();
        var quantidadeEmpresa = 0;

        // The loop keeps the value of the last row read, which for a COUNT query is its only row.
        if (rdr.HasRows)
            while (rdr.Read())
                quantidadeEmpresa = Convert.ToInt32(rdr[0]);

        return quantidadeEmpresa;
    }

    /// <summary>
    /// Escape (key value 27) tries to move focus to the code box: Focus() returns true only when
    /// the box can take focus, so on a form where BuscaProduto has disabled txbCodigo the key
    /// clears the screen instead of closing the form.
    /// </summary>
    private void Produto_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyValue.Equals(27))
        {
            if (txbCodigo.Focus())
                Close();
            else
                limpatela();
        }

        if (e.KeyCode == Keys.Return)
        {
            // Enter is turned into Tab, and Shift+Enter into Shift+Tab, so the user moves forward
            // or backward through the fields with the Enter key.
            SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
        }
    }

    /// <summary>
    /// Deletes the product in txbCodigo after confirmation, but only when it is not found in any of
    /// the seven movement tables checked below; the first table that holds it stops the process
    /// with the same error message.
    /// </summary>
    private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // DialogResult.Yes.ToString() gives "Yes", so upper-casing and comparing to "YES" is true
        // only when the user answers Yes.
        if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
        {
            var excProd = new VericaRegistro();
            // Each check asks VericaRegistro.buscaRegistro about CodProduto in one table; a true
            // result blocks the delete.
            if (excProd.buscaRegistro("CodProduto", "VendaD", txbCodigo.Text, ""))
            {
                MessageBox.Show("Produto não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else if (excProd.buscaRegistro("CodProduto", "OrcamentoD", txbCodigo.Text, ""))
            {
                MessageBox.Show("Produto não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else if (excProd.buscaRegistro("CodProduto", "CondicionalD", txbCodigo.Text, ""))
            {
                MessageBox.Show("Produto não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else if (excProd.buscaRegistro("CodProduto", "EntradaD", txbCodigo.Text, ""))
            {
                MessageBox.Show("Produto não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else if (excProd.buscaRegistro("CodProduto", "NotaFiscalD", txbCodigo.Text, ""))
            {
                MessageBox.Show("Produto não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else if (excProd.buscaRegistro("CodProduto", "DevolucaoD", txbCodigo.Text, ""))
            {
                MessageBox.Show("Produto não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else if (excProd.buscaRegistro("CodProduto", "CRMProdutos", txbCodigo.Text, ""))
            {
                MessageBox.Show("Produto não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else
            {
                // The related rows are removed one table at a time, each statement on its own
                // freshly opened connection and not inside a shared transaction, so an exception
                // partway leaves the earlier tables already cleared.
                conn.desconectar();
                conn.conectar();
                comando.CommandText = "delete from Estoque where CodProduto = @CodProduto";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodProduto", txbCodigo.Text);
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();

                conn.desconectar();
                conn.conectar();
                comando.CommandText = "delete from ProdutoComponentes where CodProdutoBase = @CodProduto";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodProduto", txbCodigo.Text);
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();


                conn.desconectar();
                conn.conectar();
                comando.CommandText = "delete from ProdutoPreco where CodProduto = @CodProduto";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodProduto", txbCodigo.Text);
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();

                conn.desconectar();
                conn.conectar();
                comando.CommandText = "delete from EtiquetaD where CodProduto = @CodProduto";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodProduto", txbCodigo.Text);
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();

                conn.conectar();
                comando.CommandText = "delete from ProdutoFornecedor where CodProduto = @CodProduto";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodProduto", txbCodigo.Text);
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();

                conn.conectar();
                // Produto is keyed on Codigo, while the other tables here use CodProduto or, for
                // components, CodProdutoBase.
                comando.CommandText = "delete from Produto where Codigo = @CodProduto";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodProduto", txbCodigo.Text);
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();

                conn.desconectar();
                conn.conectar();
                comando.CommandText = "DELETE FROM EAN where CodProduto = @CodProduto";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodProduto", txbCodigo.Text);
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();

                conn.desconectar();
                conn.conectar();
                comando.CommandText = "DELETE FROM ProdutoAcrescimoDesconto where CodProduto = @CodProduto";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodProduto", txbCodigo.Text);
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();


                // The log entry uses the description still in txbDescricao, so it has to be
                // written before limpatela empties the screen.
                var log = new Variaveis.InsereLog();
                log.insereLog(txbDescricao.Text, "PRODUTO", "DELETE", txbDescricao.Text);

                limpatela();

                MessageBox.Show("Cadastro Excluido com Sucesso!", "Cadastro", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }
        else
        {
            // Answering No lands here and only shows a warning; nothing is deleted.
            MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Opens the product search dialog for the current company and reads the chosen code back from
    /// parametros.codigo, which the dialog is expected to set.
    /// </summary>
    private void clienteToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Resetting to 0 first lets a dialog closed without a choice be told apart from a real
        // selection; 0 means no product was picked.
        parametros.codigo = 0;
        var busacProd = new BuscaProduto(codigoempresa);
        busacProd.ShowDialog();
        if (parametros.codigo != 0)
        {
            limpatela();
            // The screen is cleared before the code is written, so no field from the previous
            // product stays behind.
            txbCodigo.Text = parametros.codigo.ToString();
        }
    }

    /// <summary>
    /// Marking '\r' as handled stops the Enter key, already turned into Tab by Produto_KeyDown,
    /// from also reaching the focused control as a character.
    /// </summary>
    private void Produto_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r')
            e.Handled = true;
    }

    /// <summary>
    /// Loads one product for codigoempresa into the form: the main query fills the fields, then
    /// separate queries refill the supplier grid, the EAN grid, the last purchase entry, the
    /// surcharge/discount grid and the tax classification name. An empty result clears the screen
    /// and returns; any exception in the outer block also clears it and returns focus to the code
    /// box.
    /// </summary>
    private void BuscaProduto(string codigoprod)
    {
        try
        {
            // The promotion fields are emptied before the query so that a failed or empty load
            // does not leave the previous product's promotion values behind.
            txbEstoque.Enabled = false;
            precopromocao = "";
            datainiciopromocao = "";
            datafimpromocao = "";
            conn.desconectar();
            // Prices come back with '.' replaced by ',' and NULL as 0, so float.Parse reads them
            // as comma-decimal numbers; style 103 gives dd/mm/yyyy and style 14 cut to 8
            // characters gives hh:mi:ss. The inner joins return a row only when the product has
            // both a price row and a stock row for the company.
            var sqlProduto =
                "select prd.Codigo, prd.Imagem, Descricao, CodSecao, NomeSecao, Unidade, Estoque, REPLACE(isnull(PrecoCusto,0), '.', ',') as PrecoCusto, REPLACE(isnull(PrecoVenda,0), '.', ',') as PrecoVenda,  NCM, DescricaoNCM, ProdutoBal, TipoBalanca, CodigoBalanca, Ativo, CONVERT(VARCHAR(10), DataHoraUltimaGravacao, 103) + ' '  + convert(VARCHAR(8), DataHoraUltimaGravacao, 14) as DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodTributacao, NomeTributacao, DescricaoBalanca, PermiteDecimal, convert(varchar, DataInicioPromocao, 103) as DataInicioPromocao, convert(varchar, DataFimPromocao, 103) as DataFimPromocao, isnull(REPLACE(isnull(PrecoPromocao,0), '.', ','),0) as PrecoPromocao, REPLACE(isnull(PrecoVendaPrazo,0), '.', ',') as PrecoVendaPrazo, DescricaoResumida, isnull(REPLACE(DiferencaGelado, '.', ','),0) as DiferencaGelado, BotaoConsumer, DescricaoConsumer, isnull(est.EstoqueAtual,0) EstoqueAtual, isnull(est.EstoqueMinimo,0) as EstoqueMinimo, isnull(est.EstoqueMaximo,0) as EstoqueMaximo, CodFabricante, UtilizaComponentes, UtilizaUsoContinuo, DiasUsoContinuo, CodFamilia, CodPromocaoC, DescricaoCompleta, CSTPisCofins, CodPontoImpressao, CodVasilhame, isnull(prd.QuantidadeEmbalagem,0) QuantidadeEmbalagem, isnull(EnviaForcaVendas, 'N') EnviaForcaVendas, isnull(est.MediaVendas,0) as MediaVendas, est.EstoqueCongelado, CodProdutoANP, DescricaoProdutoANP, TipoProduto, isnull(ValidadeBalanca, 0) ValidadeBalanca, isnull(pre.Multiplo,2) Multiplo, isnull(pre.ValorDescontoMultiplo,0) ValorDescontoMultiplo, Corredor, Prateleira, prd.CodCSTIBSCBC, prd.CodClassificacaoTributaria, isnull(ImprimirFicha,'N') ImprimirFicha, prd.CEST FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo inner join ProdutoEstoque as est on prd.Codigo = est.CodProduto WHERE prd.codigo = @CodProduto and pre.CodEmp = @CodEmp and est.CodEmp = @CodEmp";


            var procurarProd = new SqlCommand(sqlProduto, conn.conectar());
            procurarProd.Parameters.AddWithValue("@CodProduto", codigoprod ?? "");
            procurarProd.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
            conn.conectar();


            //aqui verifica se existe algum registro
            var buscarProduto = new SqlCommand(sqlProduto, conn.conectar());
            buscarProduto.Parameters.AddWithValue("@CodProduto", codigoprod ?? "");
            buscarProduto.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
            conn.conectar();
            var verificar = buscarProduto.ExecuteReader();
            // HasRows lets the method stop before touching any field when the product, its price
            // or its stock row for this company is missing.
            if (!verificar.HasRows)
            {
                limpatela();
                MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                conn.desconectar();
                return;
            }

            //fim verificação


            try
            {
                // The same reader that was checked for rows is read here, so the query runs once
                // for this step.
                var rdrProduto = verificar;
                if (rdrProduto.HasRows)
                {
                    while (rdrProduto.Read())
                    {
                        txbCodigo.Text = rdrProduto["Codigo"].ToString();
                        txbCEST.Text = rdrProduto["CEST"].ToString();
                        txbDescricao.Text = rdrProduto["Descricao"].ToString();
                        txbProd.Text = rdrProduto["Descricao"].ToString();
                        txbCodSecao.Text = rdrProduto["CodSecao"].ToString();
                        txbCodFabricante.Text = rdrProduto["CodFabricante"].ToString();
                        txbCodFamilia.Text = rdrProduto["CodFamilia"].ToString();
                        // Names for the family, section, print point, packaging and tax codes come
                        // from campo.buscaCampoTabela, which is called with the code just placed
                        // in the matching text box.
                        txbNomeFamilia.Text = campo.buscaCampoTabela("Descricao", "Familia", txbCodFamilia.Text);
                        txbSecao.Text = campo.buscaCampoTabela("Descricao", "Secao", txbCodSecao.Text);
                        txbUnidade.Text = rdrProduto["Unidade"].ToString();
                        // This raw stock value is overwritten further down by EstoqueAtual
                        // formatted with N3, so the box ends up showing the stock row's value.
                        txbEstoque.Text = rdrProduto["Estoque"].ToString();
                        var estoque = float.Parse(rdrProduto["PrecoCusto"].ToString());
                        var preco = float.Parse(rdrProduto["PrecoVenda"].ToString());
                        txbPrecoCusto.Text = estoque.ToString("N2");
                        txbPrecoVenda.Text = preco.ToString("N2");
                        txbNCM.Text = rdrProduto["NCM"].ToString();
                        // ncmAtual, cstPisCofinsAtual and codTributacaoAtual keep a copy of the
                        // loaded value apart from the editable box.
                        ncmAtual = rdrProduto["NCM"].ToString();
                        txbDescricaoNCM.Text = rdrProduto["DescricaoNCM"].ToString();
                        cmbCSTPISCOFINS.Text = rdrProduto["CSTPisCofins"].ToString();
                        cstPisCofinsAtual = rdrProduto["CSTPisCofins"].ToString();
                        txbDescricaoCompleta.Text = rdrProduto["DescricaoCompleta"].ToString();
                        txbCodPontoImpressao.Text = rdrProduto["CodPontoImpressao"].ToString();
                        txbNomePontoImpressao.Text =
                            campo.buscaCampoTabela("Descricao", "PontoImpressao", txbCodPontoImpressao.Text);
                        txbCodVasilhame.Text = rdrProduto["CodVasilhame"].ToString();
                        txbNomeVasilhame.Text = campo.buscaCampoTabela("Descricao", "Vasilhame", txbCodVasilhame.Text);
                        var quantidade = float.Parse(rdrProduto["QuantidadeEmbalagem"].ToString());
                        txbQuantidadeEmbalagem.Text = quantidade.ToString("N3");
                        txbCodProdutoANP.Text = rdrProduto["CodProdutoANP"].ToString();
                        txbDescricaoProdutoANP.Text = rdrProduto["DescricaoProdutoANP"].ToString();
                        txbDiasValidade.Text = rdrProduto["ValidadeBalanca"].ToString();
                        // Only codes "1" to "4" have a label; any other value leaves
                        // cmbTipoProduto with whatever text it already had.
                        if (rdrProduto["TipoProduto"].ToString() == "1")
                            cmbTipoProduto.Text = "1-FINAL";
                        else if (rdrProduto["TipoProduto"].ToString() == "2")
                            cmbTipoProduto.Text = "2-MATERIA PRIMA";
                        else if (rdrProduto["TipoProduto"].ToString() == "3")
                            cmbTipoProduto.Text = "3-RECEITA";
                        else if (rdrProduto["TipoProduto"].ToString() == "4")
                            cmbTipoProduto.Text = "4-DESMEMBRAMENTO";
                        var media = float.Parse(rdrProduto["MediaVendas"].ToString());
                        txbMediaVendas.Text = media.ToString("N3");

                        // Flag columns store "S" for yes; any other value, including NULL read as
                        // an empty string, leaves the box unchecked.
                        if (rdrProduto["ProdutoBal"].ToString() == "S")
                            chkProdutoBalanca.Checked = true;
                        else
                            chkProdutoBalanca.Checked = false;

                        if (rdrProduto["ImprimirFicha"].ToString() == "S")
                            chkImprimirFicha.Checked = true;
                        else
                            chkImprimirFicha.Checked = false;

                        if (rdrProduto["EnviaForcaVendas"].ToString() == "S")
                            chkEnviaForcaVendas.Checked = true;
                        else
                            chkEnviaForcaVendas.Checked = false;


                        // "P" selects weight-based scale sale; every other value selects sale by
                        // unit.
                        if (rdrProduto["TipoBalanca"].ToString() == "P")
                            radioPeso.Checked = true;
                        else
                            radioUnidade.Checked = true;

                        txbCodigoBal.Text = rdrProduto["CodigoBalanca"].ToString();

                        // Ativo is tested for "N", so the inactive box is checked only when the
                        // product is marked as not active, and a NULL Ativo counts as active.
                        if (rdrProduto["Ativo"].ToString() == "N")
                            chkInativo.Checked = true;
                        else
                            chkInativo.Checked = false;

                        toolUsuariodata.Text = rdrProduto["UsuarioUltimaGravacao"] + " " +
                                               rdrProduto["DataHoraUltimaGravacao"];

                        txbCodTributacao.Text = rdrProduto["CodTributacao"].ToString();
                        codTributacaoAtual = rdrProduto["CodTributacao"].ToString();
                        txbNomeTributacao.Text =
                            campo.buscaCampoTabela("Descricao", "TributacaoC", txbCodTributacao.Text);

                        txbDescricaoBalanca.Text = rdrProduto["DescricaoBalanca"].ToString();

                        if (rdrProduto["PermiteDecimal"].ToString() == "S")
                            chkPermiteDecimal.Checked = true;
                        else
                            chkPermiteDecimal.Checked = false;

                        if (rdrProduto["BotaoConsumer"].ToString() == "S")
                            chkBotaoConsumer.Checked = true;
                        else
                            chkBotaoConsumer.Checked = false;

                        // DBNull.ToString() returns an empty string, so a NULL image column skips
                        // this block and the picture box keeps its current image.
                        if (rdrProduto["Imagem"].ToString() != "")
                        {
                            byte[] bytemImagem = null;
                            bytemImagem = (byte[])rdrProduto["Imagem"];
                            Image cImagemProduto = null;
                            if (bytemImagem != null)
                                cImagemProduto = edit.ByteParaImagem(bytemImagem);
                            picImagemProduto.Image = cImagemProduto;
                        }

                        txbDataInicialPromocao.Text = rdrProduto["DataInicioPromocao"].ToString();
                        datainiciopromocao = rdrProduto["DataInicioPromocao"].ToString();
                        txbDataFinalPromocao.Text = rdrProduto["DataFimPromocao"].ToString();
                        datafimpromocao = rdrProduto["DataFimPromocao"].ToString();
                        // Promotion markup is (promo - cost) / cost * 100 and real margin is
                        // (promo - cost) / promo * 100; e.g. cost 10 and promo 12 give 20,00 % and
                        // 16,67 %. A zero cost or price divides a float by zero, which yields
                        // Infinity or NaN in the text box rather than an exception.
                        var precoprod = float.Parse(rdrProduto["PrecoPromocao"].ToString());
                        var custo = float.Parse(rdrProduto["PrecoCusto"].ToString());
                        var result = precoprod - custo;
                        var porcento = result / custo * 100;
                        var porcentopromo = result / precoprod * 100;
                        txbMargemMarkupPromocao.Text = porcento.ToString("N2") + " %";
                        txbMargemRealPromocao.Text = porcentopromo.ToString("N2") + " %";
                        var precoprazo = float.Parse(rdrProduto["PrecoVendaPrazo"].ToString());
                        txbPrecoPromocao.Text = precoprod.ToString("N2");
                        // precopromocao, datainiciopromocao and datafimpromocao keep the loaded
                        // promotion values as text, the price in N2 form.
                        precopromocao = precoprod.ToString("N2");
                        txbPrecoPrazo.Text = precoprazo.ToString("N2");
                        txbDescricaoResumida.Text = rdrProduto["DescricaoResumida"].ToString();
                        txbDescricaoConsumer.Text = rdrProduto["DescricaoConsumer"].ToString();

                        // A positive DiferencaGelado turns the option on and enables the price box
                        // with the value as returned; zero or a negative value switches it off and
                        // shows "0,00".
                        if (float.Parse(rdrProduto["DiferencaGelado"].ToString()) > 0)
                        {
                            chkDiferenciaGelado.Checked = true;
                            txbPrecoDiferenciaGelado.Text = rdrProduto["DiferencaGelado"].ToString();
                            txbPrecoDiferenciaGelado.Enabled = true;
                        }
                        else
                        {
                            chkDiferenciaGelado.Checked = false;
                            txbPrecoDiferenciaGelado.Text = "0,00";
                            txbPrecoDiferenciaGelado.Enabled = false;
                        }

                        // Same markup and real-margin formulas for cash and term prices; e.g. cost
                        // 10 and sale 15 give 50,00 and 33,33 %. The cash markup box gets no " %"
                        // suffix, unlike the other margin boxes.
                        var cust = float.Parse(rdrProduto["PrecoCusto"].ToString());
                        var venda = float.Parse(rdrProduto["PrecoVenda"].ToString());
                        var resultmar = venda - cust;
                        var porcentomar = resultmar / cust * 100;
                        var porcentomarkup = resultmar / venda * 100;
                        txbMargem.Text = porcentomar.ToString("N2");
                        txbMargemRealVenda.Text = porcentomarkup.ToString("N2") + " %";
                        var custos = float.Parse(rdrProduto["PrecoCusto"].ToString());
                        var vendaprazo = float.Parse(rdrProduto["PrecoVendaPrazo"].ToString());
                        var resultados = vendaprazo - custos;
                        var porcentomarp = resultados / custos * 100;
                        var porcentomarkupp = resultados / vendaprazo * 100;
                        txbMargemPrazo.Text = porcentomarp.ToString("N2");
                        txbMargemRealVendaPrazo.Text = porcentomarkupp.ToString("N2") + " %";

                        var eatual = float.Parse(rdrProduto["EstoqueAtual"].ToString());
                        txbEstoque.Text = eatual.ToString("N3");

                        if (rdrProduto["UtilizaUsoContinuo"].ToString() == "S")
                            chkUsoContinuo.Checked = true;

                        txbDiasUsoContinuo.Text = rdrProduto["DiasUsoContinuo"].ToString();

                        txbCodPromocao.Text = rdrProduto["CodPromocaoC"].ToString();

                        var emin = float.Parse(rdrProduto["EstoqueMinimo"].ToString());
                        var emax = float.Parse(rdrProduto["EstoqueMaximo"].ToString());
                        txbEstoqueMinimo.Text = emin.ToString("N3");
                        txbEstoqueMaximo.Text = emax.ToString("N3");

                        // The frozen-stock label is shown only when EstoqueCongelado is "S".
                        if (rdrProduto["EstoqueCongelado"].ToString() == "S")
                            lblEstoqueCongelado.Visible = true;
                        else
                            lblEstoqueCongelado.Visible = false;

                        txbCorredor.Text = rdrProduto["Corredor"].ToString();
                        txbPrateleira.Text = rdrProduto["Prateleira"].ToString();

                        txbCodCSTIBSCBS.Text = rdrProduto["CodCSTIBSCBC"].ToString();
                        txbDescricaoCSTIBSCBS.Text =
                            campo.buscaCampoTabela("Descricao", "CSTIBSCBS", txbCodCSTIBSCBS.Text);
                        txbCodClassTrib.Text = rdrProduto["CodClassificacaoTributaria"].ToString();
                    }


                    conn.desconectar();
                    // Clearing DataSource before Rows.Clear lets the grid's rows be added by hand
                    // below; each reload starts from an empty grid.
                    dgvProdutoFornecedor.DataSource = null;
                    dgvProdutoFornecedor.Rows.Clear();
                    dgvProdutoFornecedor.Refresh();
                    conn.desconectar();
                    var buscarFornecedor =
                        "select Codigo, CodProdutoFornecedor, CodFornecedor, NomeFornecedor, QuantidadeEmbalagem from ProdutoFornecedor where CodProduto = @CodProduto";
                    var buscaFornecedor = new SqlCommand(buscarFornecedor, conn.conectar());
                    // From here on the code typed in txbCodigo, now set from the loaded row, is
                    // used as the product key for the related queries.
                    buscaFornecedor.Parameters.AddWithValue("@CodProduto", txbCodigo.Text);
                    conn.conectar();
                    var rdrFornecedor = buscaFornecedor.ExecuteReader();

                    if (rdrFornecedor.HasRows)
                        while (rdrFornecedor.Read())
                        {
                            // The package quantity is shown with N3. insereProdutoFornecedor
                            // strips '.' and swaps ',' for '.', so this format round-trips on
                            // save.
                            var qtdEmb = float.Parse(rdrFornecedor["QuantidadeEmbalagem"].ToString());

                            dgvProdutoFornecedor.Rows.Add(rdrFornecedor["Codigo"].ToString(),
                                rdrFornecedor["CodProdutoFornecedor"].ToString(),
                                Convert.ToInt32(rdrFornecedor["CodFornecedor"]),
                                rdrFornecedor["NomeFornecedor"].ToString(),
                                qtdEmb.ToString("N3"));
                            dgvProdutoFornecedor.ClearSelection();
                        }


                    conn.desconectar();
                    dgvEAN.DataSource = null;
                    dgvEAN.Rows.Clear();
                    dgvEAN.Refresh();
                    conn.desconectar();
                    var buscarEAN = "select EAN from EAN where CodProduto = @CodProduto";
                    var buscaEAN = new SqlCommand(buscarEAN, conn.conectar());
                    buscaEAN.Parameters.AddWithValue("@CodProduto", txbCodigo.Text);
                    conn.conectar();
                    var rdrEAN = buscaEAN.ExecuteReader();

                    if (rdrEAN.HasRows)
                        while (rdrEAN.Read())
                        {
                            dgvEAN.Rows.Add(rdrEAN["EAN"].ToString());
                            dgvEAN.ClearSelection();
                        }

                    conn.desconectar();

                    conn.desconectar();
                    // Finds the purchase entries of this product on its latest entry date for the
                    // company; if several suppliers, users or costs share that date, each row is
                    // read and the boxes keep the last one.
                    var buscaUltimaEntrada =
                        "select distinct max(c.DataEntrada), convert(varchar, DataEntrada, 103) as DataEntrada , convert(varchar(5), c.CodFornecedor) + ' - ' + c.NomeFornecedor as Fornecedor, c.Usuario, d.PrecoCusto from EntradaC c inner join EntradaD d on c.Codigo = d.CodigoEntradaC where d.CodProduto = @CodProduto" +
                        " and c.DataEntrada = (select MAX(c.DataEntrada) from EntradaC c inner join EntradaD d on d.CodigoEntradaC = c.Codigo where CodProduto = @CodProduto" +
                        " and c.CodEmp = @CodEmp) and c.CodEmp = @CodEmp" +
                        " group by c.CodFornecedor, c.NomeFornecedor, c.DataEntrada, c.Usuario, d.PrecoCusto";
                    var ultimaEntrada = new SqlCommand(buscaUltimaEntrada, conn.conectar());
                    ultimaEntrada.Parameters.AddWithValue("@CodProduto", txbCodigo.Text);
                    // This query takes the company from parametros.CodEmpresa, while the main
                    // query and the surcharge/discount query use codigoempresa.
                    ultimaEntrada.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                    conn.conectar();
                    var rdrUltimaEntrada = ultimaEntrada.ExecuteReader();

                    if (rdrUltimaEntrada.HasRows)
                        while (rdrUltimaEntrada.Read())
                        {
                            var custoUltimaEntrada = float.Parse(rdrUltimaEntrada["PrecoCusto"].ToString());
                            txbDataUltimaEntrada.Text = rdrUltimaEntrada["DataEntrada"].ToString();
                            txbFornecedorUltimaEntrada.Text = rdrUltimaEntrada["Fornecedor"].ToString();
                            txbUsuarioUltimaEntrada.Text = rdrUltimaEntrada["Usuario"].ToString();
                            txbCustoUltimaEntrada.Text = custoUltimaEntrada.ToString("N2");
                        }

                    conn.desconectar();
                    // The surcharge/discount grid is refilled for codigoempresa, with values in N2
                    // so that gravaAcrescimoDesconto can turn them back into '.'-decimal strings
                    // on save.
                    dgvDescontoAcrescimo.DataSource = null;
                    dgvDescontoAcrescimo.Rows.Clear();
                    dgvDescontoAcrescimo.Refresh();
                    conn.desconectar();
                    var buscarAcrEsc =
                        "select FormaPagamento, Valor from ProdutoAcrescimoDesconto where CodProduto = @CodProduto and CodEmp = @CodEmp";
                    var buscaAcrEsc = new SqlCommand(buscarAcrEsc, conn.conectar());
                    buscaAcrEsc.Parameters.AddWithValue("@CodProduto", txbCodigo.Text);
                    buscaAcrEsc.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
                    conn.conectar();
                    var rdrAcrEsc = buscaAcrEsc.ExecuteReader();

                    if (rdrAcrEsc.HasRows)
                        while (rdrAcrEsc.Read())
                        {
                            var preco = float.Parse(rdrAcrEsc["Valor"].ToString());

                            dgvDescontoAcrescimo.Rows.Add(rdrAcrEsc["FormaPagamento"].ToString(),
                                preco.ToString("N2"));

                            dgvDescontoAcrescimo.ClearSelection();
                        }
                    conn.desconectar();

                    //linha de captura da descricao do codClassTrib
                    if (txbCodClassTrib.Text != "")
                    {
                        // The classification name is looked up only when the loaded product has a
                        // classification code; otherwise txbDescricaoClassTrib keeps its current
                        // text.
                        conn.desconectar();
                        var sqlclassTrib = "select Nome_cClassTrib from ClassTributacao where cClassTrib = @cClassTrib";
                        var cmdclassTrib = new SqlCommand(sqlclassTrib, conn.conectar());
                        cmdclassTrib.Parameters.AddWithValue("@cClassTrib", txbCodClassTrib.Text);
                        conn.conectar();
                        var rsclassTrib = cmdclassTrib.ExecuteReader();

                        if (rsclassTrib.HasRows)
                            while (rsclassTrib.Read())
                            {
                                txbDescricaoClassTrib.Text = rsclassTrib["Nome_cClassTrib"].ToString();
                            }

                        conn.desconectar();
                    }
                }
            }
            catch (Exception x)
            {
                // An error while filling the form is only shown; the fields already filled stay on
                // screen and the code box is still disabled below.
                MessageBox.Show(x.Message);
            }

            // Disabling the code box locks the key of the loaded product and also makes Escape
            // clear the screen instead of closing the form.
            txbCodigo.Enabled = false;
        }
        catch (Exception f)
        {
            // Errors from building or running the main query clear the whole form and return focus
            // to the code box so another code can be typed.
            limpatela();
            MessageBox.Show(f.Message + "Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
            txbCodigo.Focus();
        }

        // Runs on every path except the early return for a missing product, which has already
        // disconnected.
        conn.desconectar();
    }
}
