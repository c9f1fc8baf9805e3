/*
 * Converts stock of a finished product into a raw material: the user picks a product and a raw
 * material through two search boxes, enters a quantity and a conversion factor, and saving moves
 * stock and reprices the raw material. Both search handlers query Produto joined to ProdutoPreco
 * for the current company and fill a read-only code and description pair, and the save handler
 * reads only those code boxes. Searches with more than one match open a selection dialog that
 * hands its choice back through the shared parametros values. Saving records a product outflow,
 * then a raw material inflow, then overwrites the raw material's cost, each through a separate
 * call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    public partial class TransformacaoProdutoMateriaPrima : Form
    {
        /// <summary>
        /// Shared connection helper: conectar returns the SqlConnection a query runs on, and
        /// desconectar is called before and after each query, so every handler reconnects for its
        /// own work.
        /// </summary>
        private Conexao conn = new Conexao();
        private SqlCommand comando = new SqlCommand();
        /// <summary>
        /// Resolves typed text to a product code by barcode in the product search; a result of 0 or
        /// an empty result leaves the typed text as the code.
        /// </summary>
        private BuscaProdutoCadastro buscaProd = new BuscaProdutoCadastro();
        /// <summary>
        /// Records stock movements; insereEstoque returns false when a movement is not registered,
        /// and the save handler stops at that point.
        /// </summary>
        private Estoque est = new Estoque();

        public TransformacaoProdutoMateriaPrima()
        {
            InitializeComponent();
        }

        private void TransformacaoProdutoMateriaPrima_Load(object sender, EventArgs e)
        {
            // Both fields start at 1, the same defaults limpaTela restores, so saving without
            // edits converts one unit at a factor of one.
            txbFatoraConversao.Text = "1";
            txbQuantidade.Text = "1";
            comando.Connection = conn.conectar();
        }

        private void txbBuscaProdutoMP_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resolves the raw material search box on Enter. Text starting with a digit is treated as
        /// an exact product code, anything else as a partial description match. Both queries accept
        /// only active products priced for the current company with TipoProduto '2', unlike the
        /// product search, which has no type filter.
        /// </summary>
        private void txbBuscaProdutoMP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }

            try
            {
                // An empty search clears only the code box; the description keeps its previous
                // text, and this early return also skips clearing the search box at the end.
                if (txbBuscaProdutoMP.Text == "")
                {
                    txbCodProdutoMP.Text = "";
                    return;
                }

                string fim_1 = "";
                string fim_2 = "";
                float fim_3 = 0;
                float fim_4 = 0;
                // Only the first character decides the path, so "A12" becomes a description search
                // while "12ABC" is sent as a code and ends in the not-found message.
                if (char.IsDigit(txbBuscaProdutoMP.Text[0]))
                {
                    try
                    {
                        fim_1 = txbBuscaProdutoMP.Text;

                        conn.desconectar();
                        string comand = "SELECT prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ','), NCM, REPLACE(PrecoVendaPrazo, '.', ',')as PrecoVendaPrazo FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE prd.codigo = @codigo and Ativo = 'S' and pre.CodEmp = @empresa and TipoProduto = '2'";
                        SqlCommand comandoc = new SqlCommand(comand, conn.conectar());
                        comandoc.Parameters.AddWithValue("@codigo", fim_1);
                        comandoc.Parameters.AddWithValue("@empresa", parametros.CodEmpresa.ToString());
                        conn.conectar();
                        using (IDataReader dados = comandoc.ExecuteReader())
                        {
                            // Read's result is not checked: when no row matches, reading dados[0]
                            // throws, and the catch below turns that into the not-found message
                            // and puts focus back on the search box.
                            dados.Read();
                            fim_1 = dados[0].ToString();
                            fim_2 = dados[1].ToString();
                            float.TryParse(dados[3].ToString(), out fim_3);
                            float.TryParse(dados[2].ToString(), out fim_4);
                        }
                    }
                    catch (Exception)
                    {
                        txbDescricaoProdutoMP.Focus();
                        txbCodProdutoMP.Text = "";
                        txbDescricaoProdutoMP.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbBuscaProdutoMP.Focus();
                        return;
                    }

                    txbDescricaoProdutoMP.Text = fim_2;
                    txbCodProdutoMP.Text = fim_1.ToString();
                }
                else
                {
                    conn.desconectar();
                    string comand = "SELECT top 3 prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ','), NCM,  REPLACE(PrecoVendaPrazo, '.', ',')as PrecoVendaPrazo FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE Descricao like  '%' + @busca + '%' and Ativo = 'S' and pre.CodEmp = @empresa and TipoProduto = '2'";
                    SqlCommand comandoc = new SqlCommand(comand, conn.conectar());
                    comandoc.Parameters.AddWithValue("@busca", txbBuscaProdutoMP.Text);
                    comandoc.Parameters.AddWithValue("@empresa", parametros.CodEmpresa.ToString());
                    conn.conectar();
                    SqlDataReader dados = comandoc.ExecuteReader();
                    // Zero matches are handled here, before counting, so the count below is 1, 2
                    // or 3 because of the top 3 limit.
                    if (!dados.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbCodProdutoMP.Text = "";
                        txbDescricaoProdutoMP.Text = "";
                        conn.desconectar();
                        txbDescricaoProdutoMP.Focus();
                        return;
                    }

                    int fim = 0;
                    int fim_3_1 = 0;
                    string fim_4_1 = "";
                    string fim_5 = "";
                    string fim_6 = "";
                    // Counts the rows while keeping the last row's code and description; those
                    // values are used only when exactly one row came back.
                    while (dados.Read())
                    {
                        fim_3_1 = Convert.ToInt32(dados[0].ToString());
                        fim_4_1 = dados[1].ToString();
                        fim_5 = dados[2].ToString();
                        fim_6 = dados[3].ToString();
                        fim++;
                    }

                    // Two or three matches are ambiguous, so the selection dialog opens with the
                    // typed text as its starting search. Resetting parametros.codigo to 0 first
                    // means a nonzero value afterwards shows the user chose a row, whose
                    // description the dialog leaves in parametros.pesquisa.
                    if (fim != 1)
                    {
                        conn.desconectar();
                        parametros.codigo = 0;
                        parametros.pesquisa = txbBuscaProdutoMP.Text;

                        Aplic_Busca.PesquisaProdutoMateriaPrima TI = new Aplic_Busca.PesquisaProdutoMateriaPrima(parametros.CodEmpresa, false);

                        TI.ShowDialog();

                        if (parametros.codigo != 0)
                        {
                            txbDescricaoProdutoMP.Text = parametros.pesquisa;
                            txbCodProdutoMP.Text = parametros.codigo.ToString();
                            // Moves focus to the next control, or backwards when Shift was held,
                            // matching the form's Enter-as-Tab handling.
                            SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
                        }
                        else
                            txbBuscaProdutoMP.Focus();
                    }
                    else
                    {
                        txbDescricaoProdutoMP.Text = fim_4_1;
                        txbCodProdutoMP.Text = fim_3_1.ToString();
                    }
                }

                conn.desconectar();
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Clears the search text after a resolved search or a reported error; the early
            // returns above skip this, so a not-found search keeps its text.
            txbBuscaProdutoMP.Text = "";
        }

        /// <summary>
        /// Same flow as the raw material search, for the product being transformed, with two extra
        /// cases: a leading digit first tries the text as a barcode, and a leading '/' searches by
        /// manufacturer code. None of these queries filter by TipoProduto.
        /// </summary>
        private void txbBuscaProduto_KeyDown(object sender, KeyEventArgs e)
        {
            string fim_verProm = "";

            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (txbBuscaProduto.Text == "")
                    {
                        txbCodProduto.Text = "";
                        return;
                    }
                    string fim_1 = "";
                    string fim_2 = "";
                    float fim_3 = 0;
                    float fim_4 = 0;
                    if (char.IsDigit(txbBuscaProduto.Text[0]))
                    {
                        try
                        {
                            fim_1 = txbBuscaProduto.Text;

                            // If the barcode lookup returns a nonzero code, that code replaces the
                            // typed text; otherwise the text itself is used as the product code. A
                            // non-numeric result makes int.Parse throw, which lands in the
                            // not-found catch.
                            string codProd = buscaProd.buscaProdutoEAN(txbBuscaProduto.Text).ToString();
                            if (codProd != "")
                                if (int.Parse(codProd) != 0)
                                    fim_1 = codProd;

                            conn.desconectar();
                            string comand = "SELECT prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ','), NCM, REPLACE(PrecoVendaPrazo, '.', ',')as PrecoVendaPrazo FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE prd.codigo = @codigo and Ativo = 'S' and pre.CodEmp = @empresa";
                            SqlCommand comandoc = new SqlCommand(comand, conn.conectar());
                            comandoc.Parameters.AddWithValue("@codigo", fim_1);
                            comandoc.Parameters.AddWithValue("@empresa", parametros.CodEmpresa.ToString());
                            conn.conectar();
                            using (IDataReader dados = comandoc.ExecuteReader())
                            {
                                dados.Read();
                                fim_1 = dados[0].ToString();
                                fim_2 = dados[1].ToString();
                                float.TryParse(dados[3].ToString(), out fim_3);
                                float.TryParse(dados[2].ToString(), out fim_4);
                            }
                        }
                        catch (Exception)
                        {
                            txbNomeProduto.Focus();
                            txbCodProduto.Text = "";
                            txbNomeProduto.Text = "";
                            MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txbBuscaProduto.Focus();
                            return;
                        }

                        txbNomeProduto.Text = fim_2;
                        txbCodProduto.Text = fim_1.ToString();
                    }
                    else
                    {
                        // A leading '/' marks a manufacturer code search; the slash is stripped,
                        // so "/X10" looks up CodFabricante "X10" by equality rather than with
                        // LIKE.
                        bool fim_rel = (System.Convert.ToChar(txbBuscaProduto.Text.ToCharArray()[0]).ToString()) == "/";

                        if (fim_rel)
                        {
                            String fim_cf = txbBuscaProduto.Text;
                            fim_cf = fim_cf.Remove(0, 1);
                            conn.desconectar();

                            string comand = "SELECT top 3 prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ',') as PrecoVenda, NCM FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE CodFabricante = @codFabricante and Ativo = 'S' and pre.CodEmp = @empresa ";
                            SqlCommand comandoc = new SqlCommand(comand, conn.conectar());
                            comandoc.Parameters.AddWithValue("@codFabricante", fim_cf);
                            comandoc.Parameters.AddWithValue("@empresa", parametros.CodEmpresa.ToString());
                            conn.conectar();
                            SqlDataReader dados = comandoc.ExecuteReader();
                            if (!dados.HasRows)
                            {
                                MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                txbCodProduto.Text = "";
                                txbNomeProduto.Text = "";
                                conn.desconectar();
                                txbNomeProduto.Focus();
                                return;
                            }

                            int fim = 0;
                            int fim_3_1 = 0;
                            string fim_4_1 = "";
                            string fim_5 = "";
                            string fim_6 = "";
                            while (dados.Read())
                            {
                                fim_3_1 = Convert.ToInt32(dados[0].ToString());
                                fim_4_1 = dados[1].ToString();
                                fim_5 = dados[2].ToString();
                                fim_6 = dados[3].ToString();
                                fim++;
                            }

                            // As in the description search, more than one match opens
                            // PesquisaProduto, here with true as its second argument where the
                            // description path passes false, and with the stripped code as the
                            // starting search text.
                            if (fim != 1)
                            {
                                conn.desconectar();
                                parametros.codigo = 0;
                                parametros.pesquisa = fim_cf;

                                PesquisaProduto PE = new PesquisaProduto(parametros.CodEmpresa, true);

                                PE.ShowDialog();

                                if (parametros.codigo != 0)
                                {


                                    VerificaPrecoPromocaoProduto verProm = new VerificaPrecoPromocaoProduto();

                                    // When the chosen product has a nonzero promotion price, that
                                    // price is copied into parametros.precovendanota and
                                    // parametros.precocusto, formatted with N2 here, while the
                                    // description path below uses the default decimal format.
                                    if (verProm.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa) != (decimal)0)
                                    {
                                        parametros.precovendanota = verProm.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa).ToString("N2");
                                        parametros.precocusto = verProm.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa).ToString("N2");
                                        fim_verProm = "S";
                                    }

                                    txbNomeProduto.Text = parametros.pesquisa;
                                    txbCodProduto.Text = parametros.codigo.ToString();
                                    SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
                                }
                                else
                                    txbBuscaProduto.Focus();
                            }
                            else
                            {
                                txbNomeProduto.Text = fim_4_1;
                                txbCodProduto.Text = fim_3_1.ToString();
                            }
                        }
                        else
                        {
                            conn.desconectar();
                            string comand = "SELECT top 3 prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ','), NCM,  REPLACE(PrecoVendaPrazo, '.', ',')as PrecoVendaPrazo FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE Descricao like  '%' + @busca + '%' and Ativo = 'S' and pre.CodEmp = @empresa";
                            SqlCommand comandoc = new SqlCommand(comand, conn.conectar());
                            comandoc.Parameters.AddWithValue("@busca", txbBuscaProduto.Text);
                            comandoc.Parameters.AddWithValue("@empresa", parametros.CodEmpresa.ToString());
                            conn.conectar();
                            SqlDataReader dados = comandoc.ExecuteReader();
                            if (!dados.HasRows)
                            {
                                MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                txbCodProduto.Text = "";
                                txbNomeProduto.Text = "";
                                conn.desconectar();
                                txbNomeProduto.Focus();
                                return;
                            }

                            int fim = 0;
                            int fim_3_1 = 0;
                            string fim_4_1 = "";
                            string fim_5 = "";
                            string fim_6 = "";
                            while (dados.Read())
                            {
                                fim_3_1 = Convert.ToInt32(dados[0].ToString());
                                fim_4_1 = dados[1].ToString();
                                fim_5 = dados[2].ToString();
                                fim_6 = dados[3].ToString();
                                fim++;
                            }

                            if (fim != 1)
                            {
                                conn.desconectar();
                                parametros.codigo = 0;
                                parametros.pesquisa = txbBuscaProduto.Text;

                                PesquisaProduto TI = new PesquisaProduto(parametros.CodEmpresa, false);

                                TI.ShowDialog();

                                if (parametros.codigo != 0)
                                {

                                    VerificaPrecoPromocaoProduto verProm = new VerificaPrecoPromocaoProduto();

                                    if (verProm.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa) != (decimal)0)
                                    {
                                        parametros.precovendanota = verProm.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa).ToString();
                                        parametros.precocusto = verProm.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa).ToString();
                                        fim_verProm = "S";
                                    }

                                    txbNomeProduto.Text = parametros.pesquisa;
                                    txbCodProduto.Text = parametros.codigo.ToString();
                                    SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
                                }
                                else
                                    txbBuscaProduto.Focus();
                            }
                            else
                            {
                                txbNomeProduto.Text = fim_4_1;
                                txbCodProduto.Text = fim_3_1.ToString();
                            }
                        }
                    }

                    conn.desconectar();
                }
                catch (Exception erro)
                {
                    MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // As in the raw material search, the box is cleared only when no early return was
                // taken.
                txbBuscaProduto.Text = "";
            }
        }

        /// <summary>
        /// Saves a transformation; the designer wires it to the Gravar button, the toolbar button
        /// and the Salvar menu item. Validation runs first and returns without touching the
        /// database on any failure, and the finally block disconnects on every path, early returns
        /// included.
        /// </summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {
            try
            {
                // Both numbers are parsed with pt-BR rules, where the comma is the decimal
                // separator, so "1,5" reads as 1.5.
                CultureInfo culturaBr = CultureInfo.GetCultureInfo("pt-BR");

                if (string.IsNullOrWhiteSpace(txbCodProdutoMP.Text))
                {
                    MessageBox.Show("Produto matéria prima não pode ficar em branco!");
                    txbBuscaProdutoMP.Focus();
                    return;
                }

                if (string.IsNullOrWhiteSpace(txbCodProduto.Text))
                {
                    MessageBox.Show("Produto não pode ficar em branco!");
                    txbBuscaProduto.Focus();
                    return;
                }

                decimal fatorConversao;
                // Zero or negative factors are rejected, which also keeps the division by the
                // factor below from dividing by zero.
                if (!decimal.TryParse(txbFatoraConversao.Text, NumberStyles.Number, culturaBr, out fatorConversao) || fatorConversao <= 0)
                {
                    MessageBox.Show("Informe um fator de conversão válido e maior que zero!");
                    txbFatoraConversao.Focus();
                    return;
                }

                decimal quantidade;
                if (!decimal.TryParse(txbQuantidade.Text, NumberStyles.Number, culturaBr, out quantidade) || quantidade <= 0)
                {
                    MessageBox.Show("Informe uma quantidade válida e maior que zero!");
                    txbQuantidade.Focus();
                    return;
                }

                string codigoProduto = txbCodProduto.Text.Trim();
                string codigoProdutoMP = txbCodProdutoMP.Text.Trim();

                // Codes are compared as trimmed text, so turning a product into itself is refused
                // before any stock moves.
                if (codigoProduto == codigoProdutoMP)
                {
                    MessageBox.Show("O produto e a matéria prima devem ser diferentes!");
                    return;
                }

                conn.desconectar();

                // Reads the source product's unit cost for the current company. ISNULL turns a
                // null price into 0, so the null check below fires when no ProdutoPreco row exists
                // and ExecuteScalar returns null.
                string sqlPrecoCusto = @"
            SELECT ISNULL(PrecoCusto, 0)
            FROM ProdutoPreco
            WHERE CodProduto = @produto AND CodEmp = @empresa;";

                decimal custoAtual;

                SqlConnection cn = conn.conectar();
                using (SqlCommand cmdCusto = new SqlCommand(sqlPrecoCusto, cn))
                {
                    cmdCusto.Parameters.AddWithValue("@produto", codigoProduto);
                    cmdCusto.Parameters.AddWithValue("@empresa", parametros.CodEmpresa);

                    object resultadoCusto = cmdCusto.ExecuteScalar();

                    if (resultadoCusto == null || resultadoCusto == DBNull.Value)
                    {
                        MessageBox.Show("Preço de custo do produto não encontrado!");
                        return;
                    }

                    custoAtual = Convert.ToDecimal(resultadoCusto);
                }

                conn.desconectar();

                // One product unit becomes fatorConversao units of raw material. Example:
                // quantidade 2 and factor 3 take 2 units out of the product and put 6 into the raw
                // material; a product cost of 10.00 gives 10 / 3 = 3.333..., stored as 3.33.
                // AwayFromZero rounds midpoints up, so 10.01 / 2 = 5.005 becomes 5.01.
                decimal quantidadeConvertida = quantidade * fatorConversao;
                decimal novoCustoMateriaPrima = decimal.Round(custoAtual / fatorConversao, 2, MidpointRounding.AwayFromZero);

                // The product outflow goes first, tagged with the raw material code, then the raw
                // material inflow, tagged with the product code. They are separate calls, so a
                // failure in the second leaves the first recorded, as the message there tells the
                // user. The casts narrow the decimal quantities to the float insereEstoque takes.
                if (!est.insereEstoque(codigoProduto, "Saida", (float)quantidade, parametros.CodEmpresa, "TRANSFORM. MP: " + codigoProdutoMP, parametros.usuario))
                {
                    MessageBox.Show("Não foi retirado o estoque do produto.");
                    return;
                }

                if (!est.insereEstoque(codigoProdutoMP, "Entrada", (float)quantidadeConvertida, parametros.CodEmpresa, "TRANSFORM. DO PRODUTO: " + codigoProduto, parametros.usuario))
                {
                    MessageBox.Show("Não foi inserido o estoque da matéria prima. A saída do produto já foi registrada; confira o estoque.");
                    return;
                }

                // CONTEXT_INFO is set in the same batch as the UPDATE so it applies to the session
                // that runs it; anything reading CONTEXT_INFO during the update sees the user name
                // plus the operation tag. The raw material's PrecoCusto is replaced by the new
                // cost outright, whatever stock and cost it had before.
                string sqlAtualizaCusto = @"
            DECLARE @bin VARBINARY(128);
            SET @bin = CONVERT(VARBINARY(128), @contexto);
            SET CONTEXT_INFO @bin;

            UPDATE ProdutoPreco
            SET PrecoCusto = @custo
            WHERE CodProduto = @produto AND CodEmp = @empresa;";

                cn = conn.conectar();
                using (SqlCommand cmdAtualiza = new SqlCommand(sqlAtualizaCusto, cn))
                {
                    // Declared as VarChar(128) to match the VARBINARY(128) conversion inside the
                    // batch.
                    cmdAtualiza.Parameters.Add("@contexto", SqlDbType.VarChar, 128).Value = parametros.usuario + "|TRASNF_MATERIA_PRIMA";
                    // Precision 18 and scale 2 fit the value already rounded to two decimals
                    // above.
                    cmdAtualiza.Parameters.Add("@custo", SqlDbType.Decimal).Precision = 18;
                    cmdAtualiza.Parameters["@custo"].Scale = 2;
                    cmdAtualiza.Parameters["@custo"].Value = novoCustoMateriaPrima;

                    cmdAtualiza.Parameters.AddWithValue("@produto", codigoProdutoMP);
                    cmdAtualiza.Parameters.AddWithValue("@empresa", parametros.CodEmpresa);

                    cmdAtualiza.ExecuteNonQuery();
                }

                // The form is reset only after both stock movements and the cost update have run.
                limpaTela();
            }
            catch (Exception erro)
            {
                // An exception after the first stock movement can leave part of the transformation
                // recorded, which is why the message asks for a stock check before retrying.
                MessageBox.Show("Erro ao gravar a transformação: " + erro.Message +
                                "\nCaso alguma movimentação já tenha sido registrada, confira o estoque antes de tentar novamente.");
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Because the designer sets KeyPreview, this runs for keys pressed anywhere on the form,
        /// before the focused control's own KeyDown. Key value 27 is Escape: with no raw material
        /// chosen it closes the form, otherwise it clears the screen.
        /// </summary>
        private void TransformacaoProdutoMateriaPrima_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
                if (txbCodProdutoMP.Text == "")
                {
                    this.Close();
                }
                else
                {
                    limpaTela();
                }

            }

            // Enter is turned into Tab, or Shift+Tab when Shift is held, so the user can move
            // through the fields with Enter.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        private void TransformacaoProdutoMateriaPrima_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking character 13, Enter, as handled keeps it from reaching the focused control
            // as a typed character, alongside the Tab substitution in KeyDown.
            if (e.KeyChar == 13)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Restores the screen to its load state, defaults of 1 included, and returns focus to the
        /// raw material search, where the next transformation starts.
        /// </summary>
        private void limpaTela()
        {
            txbBuscaProdutoMP.Text = "";
            txbCodProdutoMP.Text = "";
            txbDescricaoProdutoMP.Text = "";
            txbBuscaProduto.Text = "";
            txbCodProduto.Text = "";
            txbNomeProduto.Text = "";
            txbFatoraConversao.Text = "1";
            txbQuantidade.Text = "1";
            txbBuscaProdutoMP.Focus();
        }
    }
}
