/*
 * Records manual stock adjustments for one product and writes them as rows in the Estoque table.
 * The user picks a product in txbProduto, which is resolved by barcode or code, by a "/"
 * manufacturer code, or by part of the description. The user then chooses Entrada, Saída or Atual
 * and types a quantity. Saving validates the input, checks the product's PermiteDecimal flag and
 * inserts one movement row. Atual is turned into an entry or exit of the difference from the
 * current stock. The preferred movement type is kept under ACERTOESTOQUE/OPCAO_PADRAO in
 * Parametros.ini and reapplied on load and after each save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal
{
    public partial class AcertoEstoque : Form
    {
        /// <summary>
        /// Source of connections for every query; each query calls desconectar and then conectar,
        /// so each one opens on a fresh connection.
        /// </summary>
        private Conexao conn = new Conexao();

        /// <summary>
        /// Shared command for the Estoque inserts; its connection is first set in
        /// AcertoEstoque_Load, and its parameters are cleared before each insert.
        /// </summary>
        private SqlCommand comando = new SqlCommand();

        private VerificaComponentes componentes = new VerificaComponentes();

        /// <summary>
        /// Settings file in the process's current directory that holds the default movement type.
        /// </summary>
        IniFile ini = new IniFile(System.Environment.CurrentDirectory.ToString() + @"\Parametros.ini");

        /// <summary>
        /// Name written to the Usuario column of every inserted movement.
        /// </summary>
        private string usuario = "";

        /// <summary>
        /// A non-empty codigoProduto opens the form already bound to that product. The product box
        /// is locked, and the stock is loaded at once, before Load runs.
        /// </summary>
        public AcertoEstoque(string codigoProduto, string nomeProduto, string usuario)
        {
            InitializeComponent();
            this.usuario = usuario;
            if (codigoProduto != "")
            {
                txbCodProduto.Text = codigoProduto;
                txbProduto.Text = nomeProduto;
                txbProduto.Enabled = false;
                txbQuantidade.Focus();
                buscaEstoquProduto();
            }
        }

        /// <summary>
        /// Entrada is selected first, so it stays the choice when no default is stored. A stored
        /// value other than ENTRADA or SAIDA selects Atual.
        /// </summary>
        private void AcertoEstoque_Load(object sender, EventArgs e)
        {
            txbProduto.Focus();

            comando.Connection = conn.conectar();

            radioEntrada.Checked = true;
            string checkPadrao = ini.IniReadValue("ACERTOESTOQUE", "OPCAO_PADRAO");
            if (checkPadrao != "")
            {
                chkOpcaoPadrao.Checked = true;
                if (checkPadrao == "ENTRADA")
                    radioEntrada.Checked = true;
                else if (checkPadrao == "SAIDA")
                    radioSaida.Checked = true;
                else
                    radioAtual.Checked = true;
            }
        }

        private void txbProduto_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void AcertoEstoque_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 27 is Escape. KeyPreview is set on the form, so Escape closes it from any
            // control.
            if (e.KeyValue.Equals(27))
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter acts as Tab and moves to the next control; Shift+Enter sends Shift+Tab and
                // moves back.
                System.Windows.Forms.SendKeys.Send((e.Shift == true ? "+" : "") + "{TAB}");
            }
        }


        private void AcertoEstoque_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks the Enter character as handled, so it is not passed on as typed input once
            // KeyDown has already moved focus.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Save handler, also wired to btnGravar and the F3 menu item. Each check stops at the
        /// first failure with a message; only input that passes all of them reaches the insert.
        /// </summary>
        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbProduto.Text == "" || txbCodProduto.Text == "")
            {
                MessageBox.Show("Produto Não Podem Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (componentes.verificaSeComponentes(int.Parse(txbCodProduto.Text)) == "S")
            {
                MessageBox.Show("Produto possui componentes vinculados, o acerto deve ser realizado pelo componente!!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbProduto.Focus();
            }
            else if (txbQuantidade.Text == "")
            {
                MessageBox.Show("Quantidade não pode ficar vazia", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbQuantidade.Focus();
            }
            else if (float.Parse(txbQuantidade.Text) < 0)
            {
                MessageBox.Show("Quantidade não pode ficar zerado", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbQuantidade.Focus();
            }
            else
            {
                // With the box checked, saving also stores the current radio choice as the
                // default, in the same way as chkOpcaoPadrao_MouseClick.
                if (chkOpcaoPadrao.Checked)
                {
                    if (radioEntrada.Checked)
                    {
                        ini.IniWriteValue("ACERTOESTOQUE", "OPCAO_PADRAO", "ENTRADA");
                    }
                    else if (radioSaida.Checked)
                    {
                        ini.IniWriteValue("ACERTOESTOQUE", "OPCAO_PADRAO", "SAIDA");
                    }
                    else if(radioAtual.Checked)
                        ini.IniWriteValue("ACERTOESTOQUE", "OPCAO_PADRAO", "ATUAL");
                }

                string estoqueDecimal = "";
                conn.desconectar();
                string queryLimite = @"SELECT PermiteDecimal " +
                                  "FROM Produto WHERE " +
                                  "codigo = @codigo";
                SqlCommand comandoLimite = new SqlCommand(queryLimite, conn.conectar());
                comandoLimite.Parameters.AddWithValue("@codigo", txbCodProduto.Text);
                conn.conectar();
                // Reads the product's PermiteDecimal flag from the first row returned for the
                // code.
                using (IDataReader dr = comandoLimite.ExecuteReader())
                {
                    dr.Read();
                    estoqueDecimal = dr["PermiteDecimal"].ToString();
                }
                float quantidade = float.Parse(txbQuantidade.Text);
                // When the flag is "N", a fractional quantity is refused. For example, 2.5 % 1 is
                // 0.5, so it is blocked, while 3 % 1 is 0, so it passes.
                if (estoqueDecimal == "N" && quantidade % 1 != 0)
                {
                    MessageBox.Show("Produto não permite decimal, verifique no cadastro!");
                    txbProduto.Focus();
                }
                else
                {
                    string tipo = "";
                    // Entrada maps to E and Saída to S. Atual is marked N and never stored as
                    // such: the branch below turns it into an E or S row.
                    if (radioEntrada.Checked)
                        tipo = "E";
                    else if (radioSaida.Checked)
                        tipo = "S";
                    else
                        tipo = "N";

                    if (tipo == "N")
                    {
                        // Atual means the typed value becomes the new stock, so only the gap is
                        // posted. With stock 10 and typed 4, 6 is posted as 'S'. Equal values post
                        // an 'S' of 0.
                        if (float.Parse(txbEstoqueAtual.Text) >= float.Parse(txbQuantidade.Text))
                        {
                            float valorFinal = float.Parse(txbEstoqueAtual.Text) - float.Parse(txbQuantidade.Text);
                            // N2 rounds to two decimals, and the two replaces change the group and
                            // decimal marks into plain SQL-style text. Under a culture such as
                            // pt-BR, 1234.5 becomes "1.234,50" and then "1234.50".
                            string valor = valorFinal.ToString("N2");
                            valor = valor.Replace(".", "");
                            valor = valor.Replace(',', '.');
                            conn.desconectar();
                            conn.conectar();
                            comando.CommandText = "INSERT INTO Estoque(CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, DataHora, Usuario)" +
                                       "VALUES (@codProduto,'S', @quantidade, 0, 0, @codEmp, getdate(), 'ENTRADA / SAIDA DE ACERTO', getdate(), @usuario)";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@codProduto", txbCodProduto.Text);
                            comando.Parameters.AddWithValue("@quantidade", valor);
                            comando.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                            comando.Parameters.AddWithValue("@usuario", usuario);
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        }
                        else
                        {
                            // Typed value above the stock: with stock 3 and typed 8, 5 is posted
                            // as 'E'.
                            float valorFinal = float.Parse(txbQuantidade.Text) - float.Parse(txbEstoqueAtual.Text);
                            string valor = valorFinal.ToString("N2");
                            valor = valor.Replace(".", "");
                            valor = valor.Replace(',', '.');
                            conn.desconectar();
                            conn.conectar();
                            comando.CommandText = "INSERT INTO Estoque(CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, DataHora, Usuario)" +
                                       "VALUES (@codProduto,'E', @quantidade, 0, 0, @codEmp, getdate(), 'ENTRADA / SAIDA DE ACERTO', getdate(), @usuario)";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@codProduto", txbCodProduto.Text);
                            comando.Parameters.AddWithValue("@quantidade", valor);
                            comando.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                            comando.Parameters.AddWithValue("@usuario", usuario);
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        }
                    }
                    else
                    {
                        // Entrada and Saída post the typed text itself, with its marks changed the
                        // same way: "1.234,5" becomes "1234.5". The E or S letter is placed into
                        // the SQL text, and the other values go in as parameters.
                        string valor = txbQuantidade.Text;
                        valor = valor.Replace(".", "");
                        valor = valor.Replace(',', '.');
                        conn.desconectar();
                        conn.conectar();
                        comando.CommandText = "INSERT INTO Estoque(CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, DataHora, Usuario)" +
                                       "VALUES (@codProduto,'" + tipo + "', @quantidade, 0, 0, @codEmp, getdate(), 'ENTRADA / SAIDA DE ACERTO', getdate(), @usuario)";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@codProduto", txbCodProduto.Text);
                        comando.Parameters.AddWithValue("@quantidade", valor);
                        comando.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                        comando.Parameters.AddWithValue("@usuario", usuario);
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }
                    // The form is cleared before the success message, so the next product can be
                    // entered right after it is closed.
                    limpaTela();
                    MessageBox.Show("Lançamento Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);



                }

                return;
            }

        }

        /// <summary>
        /// Returns the form to its starting state. Only the ini default is reapplied; the checkbox
        /// is set only when a default is stored and is never unchecked here.
        /// </summary>
        private void limpaTela()
        {
            txbCodProduto.Text = "";
            lblEstoqueCongelado.Visible = false;
            txbProduto.Text = "";
            txbQuantidade.Text = "";
            radioEntrada.Checked = true;
            string checkPadrao = ini.IniReadValue("ACERTOESTOQUE", "OPCAO_PADRAO");
            if (checkPadrao != "")
            {
                chkOpcaoPadrao.Checked = true;
                if (checkPadrao == "ENTRADA")
                    radioEntrada.Checked = true;
                else if (checkPadrao == "SAIDA")
                    radioSaida.Checked = true;
                else
                    radioAtual.Checked = true;
            }
            lblTipo.Text = "ENTRADA";
            txbEstoqueAtual.Text = "";
            txbProduto.Focus();
        }

        /// <summary>
        /// These three handlers keep lblTipo's text in step with the chosen radio. lblTipo is
        /// created hidden.
        /// </summary>
        private void radioEntrada_Click(object sender, EventArgs e)
        {
            lblTipo.Text = "ENTRADA";
        }

        private void radioSaida_Click(object sender, EventArgs e)
        {
            lblTipo.Text = "SAÍDA";
        }

        private void radioAtual_Click(object sender, EventArgs e)
        {
            lblTipo.Text = "ATUAL";
        }

        /// <summary>
        /// Resolves whatever was typed into a product code and description, then reloads its stock.
        /// The first character picks the lookup: a digit, a "/", or anything else.
        /// </summary>
        private void txbProduto_Leave(object sender, EventArgs e)
        {
            try
            {
                BuscaProdutoCadastro buscaProd = new BuscaProdutoCadastro();
                // An empty box clears the product and its stock and returns early, before the
                // stock lookup at the end.
                if (txbProduto.Text == "")
                {
                    txbProduto.Text = "";
                    txbCodProduto.Text = "";
                    txbEstoqueAtual.Text = "";
                    lblEstoqueCongelado.Visible = false;
                    return;
                }
                else if (Char.IsDigit(txbProduto.Text[0]))
                {
                    try
                    {
                        string strValor = txbProduto.Text;
                        // Leading digit: the text is first tried as a barcode. When
                        // buscaProdutoEAN returns 0, the text itself is used as the product code.
                        int codigoProduto = buscaProd.buscaProdutoEAN(txbProduto.Text);
                        if (codigoProduto != 0)
                            strValor = codigoProduto.ToString();
                        conn.desconectar();
                        string queryLimite = @"SELECT Codigo, Descricao " +
                                              "FROM Produto WHERE " +
                                              "codigo = @codigo";
                        SqlCommand comandoLimite = new SqlCommand(queryLimite, conn.conectar());
                        comandoLimite.Parameters.AddWithValue("@codigo", strValor);
                        conn.conectar();
                        using (IDataReader dr = comandoLimite.ExecuteReader())
                        {
                            // No match leaves Read false, so reading a column throws. The inner
                            // catch then clears the fields and shows "not found", and the stock
                            // lookup below skips the empty code.
                            dr.Read();
                            txbCodProduto.Text = dr[0].ToString();
                            txbProduto.Text = dr[1].ToString();
                        }
                    }
                    catch (System.Exception)
                    {

                        txbProduto.Focus();
                        txbCodProduto.Text = "";
                        txbProduto.Text = "";
                        txbEstoqueAtual.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txbProduto.Focus();
                    }
                    
                }
                else if (txbProduto.Text.ToCharArray()[0].ToString() == "/")
                {
                    // A leading "/" searches by manufacturer code with the slash removed. Only
                    // active products with a price row for the current company are matched, and at
                    // most 3 rows are fetched.
                    string strValor = txbProduto.Text;
                    strValor = strValor.Remove(0, 1);
                    conn.desconectar();
                    string queryLimite = @"SELECT top 3 prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ',') as PrecoVenda, NCM FROM Produto as prd " +
                                      "inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE CodFabricante = @codFabricante and Ativo = 'S' " +
                                      "and pre.CodEmp = @codEmp ";
                    SqlCommand comandoLimite = new SqlCommand(queryLimite, conn.conectar());
                    comandoLimite.Parameters.AddWithValue("@codFabricante", strValor);
                    comandoLimite.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                    conn.conectar();

                    SqlDataReader dataReader = comandoLimite.ExecuteReader();

                    if (!dataReader.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txbCodProduto.Text = "";
                        txbProduto.Text = "";
                        conn.desconectar();
                        txbProduto.Focus();
                        return;
                    }
                    int cont = 0;
                    int cod = 0;
                    string des = "";
                    string custo = "";
                    string venda = "";
                    // Counts the rows and keeps the last one read; the kept values are used only
                    // when exactly one row came back.
                    while (dataReader.Read())
                    {
                        cod = Convert.ToInt32(dataReader[0].ToString());
                        des = dataReader[1].ToString();
                        custo = dataReader[2].ToString();
                        venda = dataReader[3].ToString();
                        cont++;
                    }

                    // Two or three matches open PesquisaProduto with the search text in
                    // parametros.pesquisa. The pick comes back through parametros.codigo and
                    // parametros.pesquisa; codigo stays 0 when nothing is chosen.
                    if (cont != 1)
                    {
                        conn.desconectar();
                        parametros.codigo = 0;
                        parametros.pesquisa = strValor;
                        PesquisaProduto tela = new PesquisaProduto(parametros.CodEmpresa, true);
                        tela.ShowDialog();
                        if (parametros.codigo != 0)
                        {
                            txbProduto.Text = parametros.pesquisa;
                            txbCodProduto.Text = parametros.codigo.ToString();
                        }
                        else
                            txbProduto.Focus();
                    }
                    else
                    {
                        txbProduto.Text = des;
                        txbCodProduto.Text = cod.ToString();
                    }


                }
                else
                {
                    conn.desconectar();
                    // Any other text is searched as a substring of the description; one match
                    // fills the fields, and several open the same picker.
                    string queryLimite = @"SELECT Codigo, Descricao " +
                                        "FROM Produto WHERE " +
                                        "descricao like  @descricao";
                    SqlCommand comandoLimite = new SqlCommand(queryLimite, conn.conectar());
                    comandoLimite.Parameters.AddWithValue("@descricao", "%" + txbProduto.Text + "%");
                    conn.conectar();

                    SqlDataReader dataReader = comandoLimite.ExecuteReader();

                    if (!dataReader.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txbProduto.Text = "";
                        txbCodProduto.Text = "";
                        txbEstoqueAtual.Text = "";
                        conn.desconectar();
                        txbProduto.Focus();
                        return;
                    }
                    int cont = 0;
                    int cod = 0;
                    string des = "";
                    while (dataReader.Read())
                    {
                        cod = Convert.ToInt32(dataReader[0].ToString());
                        des = dataReader[1].ToString();
                        cont++;
                    }

                    if (cont != 1)
                    {
                        conn.desconectar();
                        parametros.codigo = 0;
                        parametros.pesquisa = txbProduto.Text;
                        PesquisaProduto tela = new PesquisaProduto(parametros.CodEmpresa, false);
                        tela.ShowDialog();
                        if (parametros.codigo != 0)
                        {
                            txbProduto.Text = parametros.pesquisa;
                            txbCodProduto.Text = parametros.codigo.ToString();
                        }
                        else
                            txbProduto.Focus();
                    }
                    else
                    {
                        txbProduto.Text = des;
                        txbCodProduto.Text = cod.ToString();
                    }


                }

                // Runs for every path that did not return early, so the stock shown always follows
                // the code now in txbCodProduto.
                buscaEstoquProduto();

                conn.desconectar();

            }
            catch (Exception ex)
            {
                // Errors not caught above, such as a failed connection, are shown with their
                // message rather than ending the form.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Loads the product's stock for the current company. An empty code does nothing.
        /// </summary>
        private void buscaEstoquProduto()
        {
            if (txbCodProduto.Text != "")
            {
                conn.desconectar();
                string queryLimite = @"SELECT EstoqueAtual, EstoqueCongelado "
                                + "FROM ProdutoEstoque "
                                + "WHERE CodProduto = @codProduto and CodEmp = @codEmp";

                SqlCommand comandoLimite = new SqlCommand(queryLimite, conn.conectar());
                comandoLimite.Parameters.AddWithValue("@codProduto", txbCodProduto.Text);
                comandoLimite.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                conn.conectar();
                using (IDataReader dr = comandoLimite.ExecuteReader())
                {

                    bool temLinha = dr.Read();
                    // A product with no ProdutoEstoque row is shown with 0 stock and without the
                    // frozen badge.
                    float estoque = temLinha ? float.Parse(dr["EstoqueAtual"].ToString()) : 0;

                    // N3 shows three decimals, so the Atual calculation in the save handler parses
                    // the value in this format.
                    txbEstoqueAtual.Text = estoque.ToString("N3");
                    // The CONGELADO badge appears only when EstoqueCongelado is "S".
                    if (temLinha && dr["EstoqueCongelado"].ToString() == "S")
                        lblEstoqueCongelado.Visible = true;
                    else
                        lblEstoqueCongelado.Visible = false;
                }
                conn.desconectar();
            }
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Keeps the ini in step with the checkbox: checked stores the current radio choice.
        /// Unchecked stores an empty value, which Load and limpaTela treat as no default.
        /// </summary>
        private void chkOpcaoPadrao_MouseClick(object sender, MouseEventArgs e)
        {
            if (chkOpcaoPadrao.Checked)
            {
                if (radioEntrada.Checked)
                {
                    ini.IniWriteValue("ACERTOESTOQUE", "OPCAO_PADRAO", "ENTRADA");
                }
                else if (radioSaida.Checked)
                {
                    ini.IniWriteValue("ACERTOESTOQUE", "OPCAO_PADRAO", "SAIDA");
                }
                else if (radioAtual.Checked)
                    ini.IniWriteValue("ACERTOESTOQUE", "OPCAO_PADRAO", "ATUAL");
            }
            else
                ini.IniWriteValue("ACERTOESTOQUE", "OPCAO_PADRAO", "");
        }
    }
}
