/*
 * Drives the program's menu screens end to end against the database. Each test seeds rows with
 * SQL, opens a form, fills its private controls through reflection, clicks its private toolbar
 * items or buttons, and then checks two things: the dialog texts that the click produced and the
 * rows left in the tables. The helpers at the top carry that flow. escalar runs parameterised SQL,
 * campo reads a private field by name, and clica, pressiona, chama and abre wrap each UI step in
 * Dialogos.Executar, whose result is queried through Contem and Textos. Question dialogs are
 * answered by a responder such as respondeSim or login. Every test runs inside a BancoTeste scope,
 * and most close their forms in a finally block.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Principal.Classes;
using Xunit;

namespace Principal.Tests
{
    /// <summary>Screens that frmPrincipal's menu opens (area M, J017–J055), opened as its handlers open them, and the gates in those handlers.</summary>
    public class MenuTelasTests
    {
        private static object escalar(string sql, params object[] valores)
        {
            // A new Conexao is opened for each call, so seeding and checking queries never share a
            // command or a connection with the screen under test.
            var conn = new Conexao();
            var comando = new SqlCommand(sql, conn.conectar());
            // Parameter names are built from the loop index: the third value becomes @p2. An
            // unused extra value is only bound, but a name the SQL uses with no matching value
            // fails at execution.
            for (int i = 0; i < valores.Length; i++)
                comando.Parameters.AddWithValue("@p" + i, valores[i]);
            // ExecuteScalar covers UPDATE and DELETE too; for those the returned object is ignored
            // by the callers.
            object r = comando.ExecuteScalar();
            conn.desconectar();
            return r;
        }

        /// <summary>
        /// Reads a non-public instance field, by its exact name, from the form's concrete type and
        /// casts it to T. A misspelt name makes GetField return null, and the call then throws a
        /// NullReferenceException rather than an assertion failure.
        /// </summary>
        private static T campo<T>(Form tela, string nome) =>
            (T)tela.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tela);

        /// <summary>
        /// Clicks a toolbar item (a ToolStripItem field) inside Dialogos.Executar and returns what
        /// Dialogos gathered. Tests read that result with Contem or Textos. The optional responder
        /// is handed on for screens that ask a question before they act.
        /// </summary>
        private static Dialogos clica(Form tela, string botao, Func<Form, bool> responder = null) =>
            Dialogos.Executar(() => campo<ToolStripItem>(tela, botao).PerformClick(), responder);

        /// <summary>
        /// Same as clica but for a Button field, and with no responder, so it suits steps that only
        /// show messages and ask nothing.
        /// </summary>
        private static Dialogos pressiona(Form tela, string botao) =>
            Dialogos.Executar(() => campo<Button>(tela, botao).PerformClick());

        /// <summary>
        /// Shows the form and pumps the message queue once inside Dialogos.Executar, so the
        /// load-time work runs the same way as every other step. The same instance is returned,
        /// which lets a test write var tela = abre(new X()).
        /// </summary>
        private static T abre<T>(T tela) where T : Form
        {
            Dialogos.Executar(() => { tela.Show(); Application.DoEvents(); });
            return tela;
        }

        /// <summary>
        /// Responder that accepts a question dialog. It looks for a button whose DialogResult is
        /// Yes, or whose caption, with the mnemonic ampersand removed, reads Yes or Sim; so both
        /// "&amp;Sim" and "Sim" match. It returns false when the form has no such button and true
        /// after clicking it.
        /// </summary>
        private static bool respondeSim(Form f)
        {
            var sim = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes" || b.Text.Replace("&", "") == "Sim");
            if (sim == null) return false;
            sim.PerformClick();
            return true;
        }

        /// <summary>
        /// Calls a private event handler by name, passing the form itself as sender and
        /// EventArgs.Empty. This is how tests fire Leave handlers such as txbCodigo_Leave without
        /// moving focus. A handler that reads the sender as its own control would see the form
        /// instead.
        /// </summary>
        private static Dialogos chama(Form tela, string metodo, Func<Form, bool> responder = null) =>
            Dialogos.Executar(() => tela.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, new object[] { tela, EventArgs.Empty }), responder);

        /// <summary>
        /// Builds a responder for handlers that ask for credentials. When the dialog is a
        /// UsuarioSenha, it fills user and password and confirms; any other dialog is answered Yes
        /// through respondeSim, and that form's result is returned.
        /// </summary>
        private static Func<Form, bool> login(string usuario, string senha) => f =>
        {
            if (!(f is UsuarioSenha)) return respondeSim(f);
            campo<TextBox>(f, "txbUsuario").Text = usuario;
            campo<TextBox>(f, "txbSenha").Text = senha;
            campo<Button>(f, "btnConfirmar").PerformClick();
            return true;
        };

        /// <summary>
        /// Seeds a product for company 1 in three tables: the product with unit UN, its sale and
        /// cost prices, and its current stock. It returns the new product code. For example,
        /// produto("ARROZ", 10m, 4m, 10) leaves a product that sells at 10, costs 4 and has 10 in
        /// stock.
        /// </summary>
        private static int produto(string descricao, decimal preco, decimal custo, decimal estoque)
        {
            // The INSERT and the identity SELECT run in one batch, so SCOPE_IDENTITY returns this
            // insert's key.
            int codigo = Convert.ToInt32(escalar("INSERT INTO Produto (Descricao, Unidade) VALUES (@p0, 'UN'); SELECT CAST(SCOPE_IDENTITY() AS int)", descricao));
            escalar("INSERT INTO ProdutoPreco (CodEmp, CodProduto, PrecoVenda, PrecoCusto) VALUES (1, @p0, @p1, @p2)", codigo, preco, custo);
            escalar("INSERT INTO ProdutoEstoque (CodEmp, CodProduto, EstoqueAtual) VALUES (1, @p0, @p1)", codigo, estoque);
            return codigo;
        }

        /// <summary>
        /// Reads EstoqueAtual by product code with no CodEmp filter. It relies on produto writing
        /// only one stock row per product.
        /// </summary>
        private static decimal estoque(int produto) => Convert.ToDecimal(escalar("SELECT EstoqueAtual FROM ProdutoEstoque WHERE CodProduto = @p0", produto));

        /// <summary>
        /// Types a product code and a quantity into the screen, then presses its insert button. The
        /// sufixo selects a parallel set of controls: with "Devolvido" it uses txbProdutoDevolvido,
        /// txbQuantidadeDevolvido and btnInserirDevolvido. The empty default targets the plain
        /// names.
        /// </summary>
        private static Dialogos insere(Form tela, int produto, string quantidade, string sufixo = "")
        {
            campo<TextBox>(tela, "txbProduto" + sufixo).Text = produto.ToString();
            campo<TextBox>(tela, "txbQuantidade" + sufixo).Text = quantidade;
            return pressiona(tela, "btnInserir" + sufixo);
        }

        /// <summary>
        /// Seeds an active customer and returns its code. A null conta is written as DBNull.Value,
        /// so the customer has no bank account; passing 1 links it to the first ContaBancaria row.
        /// </summary>
        private static int cliente(string nome, string tipo = "NORMAL", object conta = null) =>
            Convert.ToInt32(escalar("INSERT INTO Cliente (Nome, TipoCliente, CodConta, Inativo) VALUES (@p0, @p1, @p2, 'N'); SELECT CAST(SCOPE_IDENTITY() AS int)", nome, tipo, conta ?? DBNull.Value));

        // L7 (tier 1), L9 (the support login) and the ABRIR_CAIXA permission stay in force in frmPrincipal's handlers.
        [Fact]
        public void MenuRecusaNivel1LoginDoSuporteErradoEUsuarioSemPermissao()
        {
            // The frmPrincipal instance only serves as the target of the reflected handler calls;
            // it is never shown.
            using (new BancoTeste())
            using (var principal = new frmPrincipal())
            {
                // Called first so the NIVEL_UTILIZACAO_SISTEMA row exists with value 3, which lets
                // the UPDATE that follows set it to 1.
                new BuscaParametroDinamico().buscaParametroDinamico("NIVEL_UTILIZACAO_SISTEMA", 0, "GERAL", "NIVEL", "3");
                escalar("UPDATE ParametroDinamico SET Valor = '1' WHERE Parametro = 'NIVEL_UTILIZACAO_SISTEMA'");
                // A user with no permission rows, so the cash-register handler has a valid login
                // that still lacks ABRIR_CAIXA.
                escalar("INSERT INTO Usuario (Usuario, Senha) VALUES ('CAIXA', '1')");

                // Each handler gets a login responder. ADMIN/123 is refused by the level check,
                // MILAFEN/123 by the support-login check, and CAIXA/1 by the missing permission.
                // Each refusal is recognised by a substring of its message.
                Assert.True(chama(principal, "baixaCartãoToolStripMenuItem_Click", login("ADMIN", "123")).Contem("não permitida no nível 1"));
                Assert.True(chama(principal, "parâmetroDinâmicoToolStripMenuItem_Click", login("MILAFEN", "123")).Contem("sem permissão"));
                Assert.True(chama(principal, "buscarCaixaToolStripMenuItem_Click", login("CAIXA", "1")).Contem("sem permissão para acessar o caixa"));
                // A refused handler must not leave its screen open, so none of the three form
                // types may appear in Application.OpenForms.
                Assert.Empty(Application.OpenForms.Cast<Form>().Where(f => f is BaixaCartao || f is ParametroDinamico || f is BuscaCaixa));
            }
        }

        // J021: the sale is saved with its discount spread over the items, leaves the stock and enters the open cash register; cancelling undoes it.
        [Fact]
        public void VendaRateiaODescontoBaixaOEstoqueLancaNoCaixaEOCancelamentoDesfaz()
        {
            // The variable banco is kept because its Caminho names the folder whose Parametros.ini
            // is extended.
            using (var banco = new BancoTeste())
            {
                // Terminal 7 matches the open CaixaC row inserted below. The assertions then find
                // the sale's cash entry under that register's code.
                File.AppendAllText(Path.Combine(banco.Caminho, "Parametros.ini"), "[CAIXA]\r\nTerminal=7\r\n");
                // Two products with 10 in stock each: one at a price of 10 and one at 5.
                int arroz = produto("ARROZ", 10m, 4m, 10), feijao = produto("FEIJAO", 5m, 2m, 10);
                // An open register (Status A) dated today; the sale is expected to be entered into
                // it.
                int caixa = Convert.ToInt32(escalar("INSERT INTO CaixaC (CodEmp, data, DataHoraAbertura, Status, Terminal) VALUES (1, getdate(), getdate(), 'A', 7); SELECT CAST(SCOPE_IDENTITY() AS int)"));

                var tela = abre(new Vendas(null, null));
                try
                {
                    // With no items, saving is refused before any other check.
                    Assert.True(clica(tela, "toolGravar").Contem("sem produto"));
                    insere(tela, arroz, "3");
                    insere(tela, feijao, "1");
                    // Worked example for the discount split. The subtotal is 3×10 + 1×5 = 35, and
                    // the discount of 3.50 is spread in proportion: 30/35 × 3.50 = 3.00 on the
                    // first product and 5/35 × 3.50 = 0.50 on the second. That leaves 31.50 to
                    // pay.
                    campo<TextBox>(tela, "txbDesconto").Text = "3,50";
                    // Payment index 4 requires a customer, and none is chosen, so saving is
                    // refused. Index 0, set next, is saved; the assertions below find that payment
                    // stored as DIN.
                    campo<ComboBox>(tela, "cmbFormaPagamento").SelectedIndex = 4;
                    Assert.True(clica(tela, "toolGravar").Contem("cliente deve ser informado"));
                    campo<ComboBox>(tela, "cmbFormaPagamento").SelectedIndex = 0;
                    var d = clica(tela, "toolGravar");
                    // Textos is joined into the failure message, so a failing save shows every
                    // dialog text it raised.
                    Assert.True(d.Contem("finalizada"), string.Join("\n", d.Textos));

                    // The newest VendaC code is taken as the sale just saved; the seeding in this
                    // test inserts no other sale.
                    int venda = (int)escalar("SELECT MAX(Codigo) FROM VendaC");
                    // The row must match discount 3.5 and subtotal 35 as well as the code.
                    // Otherwise the query returns null and Convert.ToDecimal yields 0, which fails
                    // the assertion against 31.50.
                    Assert.Equal(31.50m, Convert.ToDecimal(escalar("SELECT TotalVenda FROM VendaC WHERE Codigo = @p0 AND Desconto = 3.5 AND SubTotal = 35", venda)));
                    Assert.Equal(3m, Convert.ToDecimal(escalar("SELECT DescontoTotal FROM VendaD WHERE CodigoVendaC = @p0 AND CodProduto = @p1", venda, arroz)));
                    Assert.Equal(0.5m, Convert.ToDecimal(escalar("SELECT DescontoTotal FROM VendaD WHERE CodigoVendaC = @p0 AND CodProduto = @p1", venda, feijao)));
                    Assert.Equal(31.50m, Convert.ToDecimal(escalar("SELECT DIN FROM CaixaD WHERE CodCaixaC = @p0 AND CodVenda = @p1", caixa, venda)));
                    Assert.Equal(31.50m, Convert.ToDecimal(escalar("SELECT ValorPago FROM ContaReceber WHERE CodVendaC = @p0 AND TipoPagamento = 'DIN'", venda)));
                    // Stock drops by the quantities sold: 10 − 3 = 7 and 10 − 1 = 9.
                    Assert.Equal(new[] { 7m, 9m }, new[] { estoque(arroz), estoque(feijao) });

                    // Typing the code and firing the Leave handler loads the saved sale, which the
                    // delete button then cancels.
                    campo<TextBox>(tela, "txbCodigo").Text = venda.ToString();
                    chama(tela, "txbCodigo_Leave");
                    // Cancelling asks for credentials, which the login responder supplies as
                    // ADMIN/123.
                    d = clica(tela, "toolExcluir", login("ADMIN", "123"));
                    Assert.True(d.Contem("Venda Cancelada com Sucesso"), string.Join("\n", d.Textos));
                    // The three counts are summed, so one zero check proves that the sale, its
                    // receivable and its cash entry are all removed.
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM VendaC") + (int)escalar("SELECT COUNT(*) FROM ContaReceber") + (int)escalar("SELECT COUNT(*) FROM CaixaD"));
                    // Both stocks return to the seeded 10, showing that the cancellation puts back
                    // exactly what the sale took.
                    Assert.Equal(new[] { 10m, 10m }, new[] { estoque(arroz), estoque(feijao) });
                }
                finally { tela.Close(); }
            }
        }

        // J023: a quote is saved, reopened, edited (an item removed) and deleted with its items.
        [Fact]
        public void OrcamentoGravaAlteraEExcluiComOsItens()
        {
            using (new BancoTeste())
            {
                // Stock is seeded at 0, so the quote is saved without depending on stock.
                int arroz = produto("ARROZ", 10m, 4m, 0), feijao = produto("FEIJAO", 5m, 2m, 0);
                var tela = abre(new Orcamento(null));
                try
                {
                    Assert.True(clica(tela, "toolGravar").Contem("sem produto"));
                    insere(tela, arroz, "2");
                    insere(tela, feijao, "3");
                    // The total is 2×10 + 3×5 = 35; the following query finds the quote by that
                    // total.
                    Assert.True(clica(tela, "toolGravar").Contem("Gravado com Sucesso"));
                    int orcamento = (int)escalar("SELECT Codigo FROM OrcamentoC WHERE TotalOrcamento = 35");

                    // Clearing first and then loading by code proves that the reopened items come
                    // from the database and not from what is still on screen.
                    clica(tela, "toolLimpar");
                    campo<TextBox>(tela, "txbCodigo").Text = orcamento.ToString();
                    chama(tela, "txbCodigo_Leave");
                    var grade = campo<DataGridView>(tela, "dgvItens");
                    // Both items come back as two grid rows, so the grid has no blank new-row line
                    // counted here.
                    Assert.Equal(2, grade.Rows.Count);
                    // Row 0 is the first item inserted; after it is removed only the second
                    // product remains, for a total of 3×5 = 15.
                    grade.CurrentCell = grade.Rows[0].Cells[0];
                    pressiona(tela, "btnRemover");
                    Assert.True(clica(tela, "toolGravar").Contem("Alteração Realizada"));
                    Assert.Equal(15m, Convert.ToDecimal(escalar("SELECT TotalOrcamento FROM OrcamentoC WHERE Codigo = @p0", orcamento)));
                    Assert.Equal(feijao.ToString(), escalar("SELECT CodProduto FROM OrcamentoD WHERE CodOrcamentoC = @p0", orcamento).ToString());

                    // The delete asks for confirmation, and respondeSim answers Yes.
                    Assert.True(clica(tela, "toolExcluir", respondeSim).Contem("Excluido com Sucesso"));
                    // The counts are summed, so zero means the header and all its detail rows are
                    // gone.
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM OrcamentoC") + (int)escalar("SELECT COUNT(*) FROM OrcamentoD"));
                }
                finally { tela.Close(); }
            }
        }

        // J034: a tax rule needs a 4-digit CFOP; one rule replicated to every state; a tax in use by a product is kept.
        [Fact]
        public void TributacaoValidaACfopReplicaAsUFsEGuardaAEmUso()
        {
            using (new BancoTeste())
            {
                var tela = abre(new CadTributacao());
                try
                {
                    // Validation order: an empty description is refused first, then a description
                    // with no rule.
                    Assert.True(clica(tela, "toolGravar").Contem("Descrição Não Pode Ficar em Branco"));
                    campo<TextBox>(tela, "txbDescricao").Text = "TRIBUTADO 18";
                    Assert.True(clica(tela, "toolGravar").Contem("pelo menos uma regra"));

                    var grade = campo<DataGridView>(tela, "dgvRegras");
                    // Rows.Add returns the new row's index, and the cells are then filled by
                    // column name.
                    var regra = grade.Rows[grade.Rows.Add()];
                    // The CFOP starts at three digits ("510"), so the save that follows must be
                    // refused for length.
                    foreach (var c in new[] { ("colCodEmp", "1"), ("colUF", "SP"), ("colCodTipoNotaFiscal", "1"), ("colCodTipoContribuinte", "1"), ("colCFOP", "510"), ("colCSOSN", "102"), ("colICMS", "18,00") })
                        regra.Cells[c.Item1].Value = c.Item2;
                    Assert.True(clica(tela, "toolGravar").Contem("CFOP deve ter 4 dígitos"));
                    regra.Cells["colCFOP"].Value = "5102";
                    // The UF cell of the rule row is made current before replicating, so
                    // replication starts from that row.
                    grade.CurrentCell = regra.Cells["colUF"];
                    pressiona(tela, "btnReplicarUF");
                    var d = clica(tela, "toolGravar");
                    Assert.True(d.Contem("Cadastro Realizado"), string.Join("\n", d.Textos));

                    int codigo = (int)escalar("SELECT Codigo FROM TributacaoC WHERE Descricao = 'TRIBUTADO 18'");
                    // Replication must leave 27 distinct UF values for the rule with CFOP 5102.
                    // Spot-checking RJ then shows that the 18% ICMS was copied, not only the
                    // state.
                    Assert.Equal(27, (int)escalar("SELECT COUNT(DISTINCT UF) FROM TributacaoD WHERE CodTributacaoC = @p0 AND CFOP = '5102'", codigo));
                    Assert.Equal(18m, Convert.ToDecimal(escalar("SELECT ICMS FROM TributacaoD WHERE CodTributacaoC = @p0 AND UF = 'RJ'", codigo)));

                    // A product that references the tax rule blocks deletion; the 27 detail rows
                    // must still be there afterwards.
                    escalar("INSERT INTO Produto (Descricao, CodTributacao) VALUES ('ARROZ', @p0)", codigo);
                    campo<TextBox>(tela, "txbCodigo").Text = codigo.ToString();
                    chama(tela, "txbCodigo_Leave");
                    Assert.True(clica(tela, "toolExcluir", respondeSim).Contem("existe produto com ela"));
                    Assert.Equal(27, (int)escalar("SELECT COUNT(*) FROM TributacaoD WHERE CodTributacaoC = @p0", codigo));
                }
                finally { tela.Close(); }
            }
        }

        // J054, opened as the handler opens it after the support login: a parameter is edited and deleted; the licence ones are not.
        [Fact]
        public void ParametroDinamicoAlteraEExcluiMasNaoOsDoLicenciamento()
        {
            using (new BancoTeste())
            {
                var pd = new BuscaParametroDinamico();
                // Creates both parameters with their defaults: an ordinary one at S and the
                // licence-controlled one at 3.
                pd.buscaParametroDinamico("VENDA_ESTOQUE_NEGATIVO", 1, "ESTOQUE", "VENDA SEM ESTOQUE", "S");
                pd.buscaParametroDinamico("NIVEL_UTILIZACAO_SISTEMA", 0, "GERAL", "NIVEL", "3");
                var tela = abre(new ParametroDinamico());
                try
                {
                    var grade = campo<DataGridView>(tela, "dgvParametros");
                    // Selects the grid row whose colParametro matches, then types the new value.
                    // Single throws if the parameter is missing from the grid or listed twice.
                    void escolhe(string parametro, string valor)
                    {
                        grade.CurrentCell = grade.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colParametro"].Value == parametro).Cells["colParametro"];
                        campo<TextBox>(tela, "txbValor").Text = valor;
                    }
                    // The licence-controlled parameter is refused both on save and on delete.
                    escolhe("NIVEL_UTILIZACAO_SISTEMA", "9");
                    Assert.True(clica(tela, "toolGravar").Contem("controlado pelo licenciamento"));
                    Assert.True(clica(tela, "toolExcluir", respondeSim).Contem("não pode ser excluído"));
                    // Reading the parameter back through the same lookup still gives 3, so neither
                    // refused action reached the database.
                    Assert.Equal("3", pd.buscaParametroDinamico("NIVEL_UTILIZACAO_SISTEMA", 0, "GERAL", "NIVEL", "3"));

                    // The ordinary parameter goes from S to N, is read back as N, and is then
                    // deleted, leaving no row.
                    escolhe("VENDA_ESTOQUE_NEGATIVO", "N");
                    Assert.True(clica(tela, "toolGravar").Contem("Alteração Realizada"));
                    Assert.Equal("N", pd.buscaParametroDinamico("VENDA_ESTOQUE_NEGATIVO", 1, "ESTOQUE", "VENDA SEM ESTOQUE", "S"));
                    Assert.True(clica(tela, "toolExcluir", respondeSim).Contem("Excluido com Sucesso"));
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM ParametroDinamico WHERE Parametro = 'VENDA_ESTOQUE_NEGATIVO'"));
                }
                finally { tela.Close(); }
            }
        }

        /// <summary>
        /// Checks the seller register. An empty name and a duplicate name are refused. A seller
        /// referenced by a sale is kept and the user is told to mark it inactive. Once that sale is
        /// gone, deletion succeeds.
        /// </summary>
        [Fact]
        public void CadastroDeVendedorRecusaNomeVazioGravaEExcluiSoQuemNaoVendeu()
        {
            using (new BancoTeste())
            {
                var tela = abre(new Vendedor());
                try
                {
                    Assert.True(clica(tela, "toolGravar").Contem("Nome Não Pode Ficar em Branco"));
                    // The refused save must not have written a row.
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM Vendedor"));

                    campo<TextBox>(tela, "txbNome").Text = "MARIA VENDEDORA";
                    Assert.True(clica(tela, "toolGravar").Contem("Cadastro Realizado"));
                    // The same name is typed again after the first save, so the second save is
                    // recognised as a duplicate. Only one row must exist afterwards.
                    campo<TextBox>(tela, "txbNome").Text = "MARIA VENDEDORA";
                    Assert.True(clica(tela, "toolGravar").Contem("Cadastro já existe"));
                    Assert.Equal(1, (int)escalar("SELECT COUNT(*) FROM Vendedor WHERE Nome = @p0", "MARIA VENDEDORA"));

                    // A seller who has a sale can only be made inactive.
                    int maria = (int)escalar("SELECT Codigo FROM Vendedor WHERE Nome = @p0", "MARIA VENDEDORA");
                    // A finished sale that references the seller; this reference is what blocks
                    // the deletion below.
                    escalar("INSERT INTO VendaC (CodVendedor, CodEmp, Status) VALUES (@p0, 1, 'F')", maria);
                    campo<TextBox>(tela, "txbCodigo").Text = maria.ToString();
                    // Loads the seller by code through the private Leave handler. This is the
                    // chama helper without a responder, and the name check that follows proves the
                    // record was loaded.
                    Dialogos.Executar(() => tela.GetType().GetMethod("txbCodigo_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, new object[] { tela, EventArgs.Empty }));
                    Assert.Equal("MARIA VENDEDORA", campo<TextBox>(tela, "txbNome").Text);
                    Assert.True(clica(tela, "toolExcluir", respondeSim).Contem("Marque como inativo"));
                    Assert.Equal(1, (int)escalar("SELECT COUNT(*) FROM Vendedor WHERE Codigo = @p0", maria));

                    // With the referencing sale removed, the same delete now succeeds.
                    escalar("DELETE FROM VendaC WHERE CodVendedor = @p0", maria);
                    Assert.True(clica(tela, "toolExcluir", respondeSim).Contem("Excluido com Sucesso"));
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM Vendedor WHERE Codigo = @p0", maria));
                }
                finally { tela.Close(); }
            }
        }

        // J033 CadCidade, J049 CadTransportadora, J036 CadTipoContribuinte, J035 CadTipoNotaFiscal, J030 CadastroContaBancos:
        // each refuses its empty required field, saves a row, finds it by its code and deletes it.
        [Fact]
        public void CadastrosRecusamCampoVazioGravamBuscamEExcluem()
        {
            // Each entry holds a factory for the screen, the table the screen writes to, and an
            // action that fills its required fields. The factories delay creating each form until
            // its turn in the loop.
            var cadastros = new (Func<Form> tela, string tabela, Action<Form> preenche)[]
            {
                (() => new CadCidade(), "Cidade", f => { campo<TextBox>(f, "txbNome").Text = "CAMPINAS"; campo<ComboBox>(f, "cmbUF").Text = "SP"; campo<TextBox>(f, "txbIBGE").Text = "3509502"; }),
                (() => new CadTransportadora(), "Transportadora", f => { campo<TextBox>(f, "txbNome").Text = "TRANSPORTES SA"; campo<TextBox>(f, "txbCpf").Text = "11222333000181"; }),
                (() => new CadTipoContribuinte(), "TipoContribuinte", f => campo<TextBox>(f, "txbDescricao").Text = "CONTRIBUINTE TESTE"),
                (() => new CadTipoNotaFiscal(), "TipoNotaFiscal", f => campo<TextBox>(f, "txbDescricao").Text = "REMESSA TESTE"),
                (() => new CadastroContaBancos(), "ContaBancaria", f => campo<TextBox>(f, "txbDescricao").Text = "BANCO TESTE"),
            };
            using (new BancoTeste())
            {
                foreach (var c in cadastros)
                {
                    var tela = abre(c.tela());
                    try
                    {
                        // The screen's type name is added to each assertion message, so a failure
                        // names the screen that caused it.
                        string nome = tela.GetType().Name;
                        // Counting before and after, instead of expecting zero, keeps each check
                        // independent of rows already in the table.
                        int antes = (int)escalar("SELECT COUNT(*) FROM " + c.tabela);
                        // Every screen's empty-field message contains "Branco", so one substring
                        // covers all five.
                        Assert.True(clica(tela, "toolGravar").Contem("Branco"), nome);
                        Assert.Equal(antes, (int)escalar("SELECT COUNT(*) FROM " + c.tabela));

                        c.preenche(tela);
                        var d = clica(tela, "toolGravar");
                        // The count must rise by exactly one; the dialog texts are shown when it
                        // does not.
                        Assert.True(antes + 1 == (int)escalar("SELECT COUNT(*) FROM " + c.tabela), nome + ": " + string.Join("\n", d.Textos));

                        // The newest code is taken as the row just saved and is typed back to
                        // reload it.
                        int codigo = Convert.ToInt32(escalar("SELECT MAX(Codigo) FROM " + c.tabela));
                        campo<TextBox>(tela, "txbCodigo").Text = codigo.ToString();
                        Dialogos.Executar(() => tela.GetType().GetMethod("txbCodigo_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, new object[] { tela, EventArgs.Empty }));
                        // After a record is loaded the code box is disabled, which is how this
                        // test knows the record was found.
                        Assert.False(campo<TextBox>(tela, "txbCodigo").Enabled, nome);
                        d = clica(tela, "toolExcluir", respondeSim);
                        Assert.True(d.Contem("Excluido com Sucesso"), nome + ": " + string.Join("\n", d.Textos));
                        // Deletion is confirmed by the row no longer existing under its code.
                        Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM " + c.tabela + " WHERE Codigo = @p0", codigo));
                    }
                    finally { tela.Close(); }
                }
            }
        }

        // J051: the stock of a past day is today's stock minus the movements after that day.
        [Fact]
        public void EstoqueDeUmDiaDesfazOsMovimentosPosterioresESomaAsLinhas()
        {
            using (new BancoTeste())
            {
                // This batch ends with a bare SCOPE_IDENTITY(), which returns a decimal, hence
                // Convert.ToInt32 rather than a cast.
                int produto = Convert.ToInt32(escalar("INSERT INTO Produto (Descricao, Unidade, NomeSecao) VALUES ('ARROZ 5KG', 'UN', 'MERCEARIA'); SELECT SCOPE_IDENTITY()"));
                escalar("INSERT INTO ProdutoEstoque (CodEmp, CodProduto, EstoqueAtual) VALUES (1, @p0, 10)", produto);
                escalar("INSERT INTO ProdutoPreco (CodEmp, CodProduto, PrecoCusto) VALUES (1, @p0, 2.50)", produto);
                // An exit of 3 today and an entry of 5 three days ago; the report undoes whichever
                // of them falls after the chosen day.
                escalar("INSERT INTO Estoque (CodProduto, TipoMovimento, Quantidade, CodEmp, Data) VALUES (@p0, 'S', 3, 1, @p1)", produto, DateTime.Today);
                escalar("INSERT INTO Estoque (CodProduto, TipoMovimento, Quantidade, CodEmp, Data) VALUES (@p0, 'E', 5, 1, @p1)", produto, DateTime.Today.AddDays(-3));
                // Today's stock is set to 10 after the movement rows are written, so the report's
                // starting point is known.
                escalar("UPDATE ProdutoEstoque SET EstoqueAtual = 10 WHERE CodProduto = @p0", produto);

                var tela = abre(new RelEstoqueDiaEspecifico());
                try
                {
                    // Types the chosen day into dateInicio, runs the search, and returns cells 5
                    // and 7 of the first grid row as text. The asserted values show these are the
                    // quantity and its value at cost.
                    string[] estoqueEm(int dias)
                    {
                        campo<TextBox>(tela, "dateInicio").Text = DateTime.Today.AddDays(-dias).ToString("dd/MM/yyyy");
                        pressiona(tela, "btnPesquisar");
                        var linha = campo<DataGridView>(tela, "dgvRelatorio").Rows[0];
                        return new[] { linha.Cells[5].Value.ToString(), linha.Cells[7].Value.ToString() };
                    }
                    // Worked example for one day ago. Only today's exit of 3 is later, so 10 + 3 =
                    // 13, and at a cost of 2.50 that is 32.50.
                    Assert.Equal(new[] { "13,000", "32,50" }, estoqueEm(1));
                    // Worked example for five days ago. The entry of 5 three days ago is also
                    // later, so 13 − 5 = 8, and 8 × 2.50 = 20.00. The footer repeats that value.
                    Assert.Equal(new[] { "8,000", "20,00" }, estoqueEm(5));
                    Assert.Contains("Valor no dia: R$ 20,00", campo<Label>(tela, "lblTotal").Text);
                }
                finally { tela.Close(); }
            }
        }

        // J017: a user saved with a permission ticked gets it and no other; the confirmation must match.
        [Fact]
        public void CadastroDeUsuarioGravaAsPermissoesMarcadas()
        {
            using (new BancoTeste())
            {
                // Static program state set before the permission lookups; it matches the 123
                // passed with ADMIN to them.
                parametros.senhausuario = "123";
                var permissao = new buscaPermissaoUsuario();
                // Each lookup registers the permission and returns its value for the given user.
                // The ADMIN calls here make both permissions exist before the screen lists them.
                permissao.permissaoUsuario("PermAcertarEstoque", "PERMISSAO", "ACERTAR_ESTOQUE", "ADMIN", "123", "ESTOQUE", "PERMITE ACERTAR ESTOQUE");
                permissao.permissaoUsuario("ReimprimirVendas", "PERMISSAO", "REIMPRIMIR_VENDAS", "ADMIN", "123", "VENDAS", "PERMITE REIMPRIMIR VENDAS");

                var tela = abre(new cadUsuario());
                try
                {
                    campo<TextBox>(tela, "txbUsuario").Text = "CAIXA";
                    campo<TextBox>(tela, "txbSenha").Text = "1";
                    // The confirmation differs from the password, so the save is refused and no
                    // CAIXA user may exist.
                    campo<TextBox>(tela, "txbConfirmaSenha").Text = "2";
                    Assert.True(clica(tela, "toolGravar").Contem("confirmação não confere"));
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM Usuario WHERE Usuario = 'CAIXA'"));

                    campo<TextBox>(tela, "txbConfirmaSenha").Text = "1";
                    // The permission row is found by either its code or its name in any cell.
                    // Single fails if neither or both match more than one row.
                    var linha = campo<DataGridView>(tela, "dgvPermissoes").Rows.Cast<DataGridViewRow>()
                        .Single(r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == "ACERTAR_ESTOQUE" || Convert.ToString(c.Value) == "PermAcertarEstoque"));
                    linha.Cells["colValor"].Value = true;
                    var d = clica(tela, "toolGravar");
                    Assert.True(d.Contem("Cadastro Realizado"), string.Join("\n", d.Textos));
                }
                finally { tela.Close(); }

                // After the save, the lookup for the new user returns S for the ticked permission
                // and N for the one left unticked.
                Assert.Equal("S", permissao.permissaoUsuario("PermAcertarEstoque", "PERMISSAO", "ACERTAR_ESTOQUE", "CAIXA", "1", "ESTOQUE", "PERMITE ACERTAR ESTOQUE"));
                Assert.Equal("N", permissao.permissaoUsuario("ReimprimirVendas", "PERMISSAO", "REIMPRIMIR_VENDAS", "CAIXA", "1", "VENDAS", "PERMITE REIMPRIMIR VENDAS"));
            }
        }

        // J018: a CPF must have 11 digits and be unique; a customer with a receivable is kept.
        [Fact]
        public void CadastroDeClienteValidaOCpfEGuardaClienteComTitulo()
        {
            using (new BancoTeste())
            {
                // The second argument is passed empty; the screen opens for the configured
                // company.
                var tela = abre(new frmCliente(parametros.CodEmpresa, ""));
                try
                {
                    int antes = (int)escalar("SELECT COUNT(*) FROM Cliente");
                    campo<TextBox>(tela, "txbNome").Text = "JOSE DA SILVA";
                    // Nine digits are refused for length.
                    campo<TextBox>(tela, "txbCpf").Text = "123.456.789";
                    Assert.True(clica(tela, "toolGravar").Contem("CPF deve ter 11 dígitos"));

                    // The formatted form has 11 digits and is accepted. The count must rise by
                    // one.
                    campo<TextBox>(tela, "txbCpf").Text = "123.456.789-09";
                    var d = clica(tela, "toolGravar");
                    Assert.True(antes + 1 == (int)escalar("SELECT COUNT(*) FROM Cliente"), string.Join("\n", d.Textos));

                    campo<TextBox>(tela, "txbNome").Text = "OUTRO JOSE";
                    // The same 11 digits without punctuation are recognised as the same CPF, so
                    // the comparison ignores the formatting.
                    campo<TextBox>(tela, "txbCpf").Text = "12345678909";
                    Assert.True(clica(tela, "toolGravar").Contem("mesmo CPF/CNPJ"));

                    int jose = (int)escalar("SELECT Codigo FROM Cliente WHERE Nome = 'JOSE DA SILVA'");
                    // An open receivable for the customer; because of it, the delete below is
                    // answered with the inactive hint and the row stays.
                    escalar("INSERT INTO ContaReceber (CodCliente, Valor, CodEmp) VALUES (@p0, 10, 1)", jose);
                    campo<TextBox>(tela, "txbCodigo").Text = jose.ToString();
                    Dialogos.Executar(() => tela.GetType().GetMethod("txbCodigo_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, new object[] { tela, EventArgs.Empty }));
                    Assert.True(clica(tela, "toolExcluir", respondeSim).Contem("Marque como inativo"));
                    Assert.Equal(1, (int)escalar("SELECT COUNT(*) FROM Cliente WHERE Codigo = @p0", jose));
                }
                finally { tela.Close(); }
            }
        }

        // J140: the CNPJ typed for a company is looked up through ConsultaCNPJ at receitaws (the web stand-in, whose register
        // the test fills): wrong check digits are refused with the service's message and what was typed stays; a registered
        // company fills the customer register, its city chosen by name.
        [Fact]
        public void CadastroDeClienteConsultaOCnpjDaEmpresa()
        {
            using (new BancoTeste())
            {
                // The city must exist so that the lookup can choose it by name and fill its code.
                escalar("INSERT INTO Cidade (Nome, UF, IBGE) VALUES ('CAMPINAS', 'SP', '3509502')");
                // Registers a company's data under its 14-digit CNPJ at the local service on
                // PRINCIPAL_SERVICOS_PORT, which the screen's lookup then reads.
                using (var web = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                    web.UploadString("http://127.0.0.1:" + Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_PORT") + "/_receitaws/11222333000181",
                        "{\"nome\":\"ACME COMERCIO DE TINTAS LTDA\",\"fantasia\":\"ACME TINTAS\",\"logradouro\":\"RUA DAS FLORES\",\"numero\":\"120\"," +
                        "\"complemento\":\"SALA 2\",\"bairro\":\"CENTRO\",\"municipio\":\"CAMPINAS\",\"uf\":\"SP\",\"cep\":\"13.010-000\"," +
                        "\"telefone\":\"(19) 3232-1000\",\"email\":\"contato@acme.com.br\",\"situacao\":\"ATIVA\"}");
                var tela = abre(new frmCliente(parametros.CodEmpresa, ""));
                try
                {
                    // Index 1 is the mode in which leaving the document box triggers the CNPJ
                    // lookup.
                    campo<ComboBox>(tela, "cmbFisicaJuridica").SelectedIndex = 1;
                    campo<TextBox>(tela, "txbNome").Text = "DIGITADO";
                    var cnpj = campo<TextBox>(tela, "txbCpf");
                    cnpj.Text = "11.222.333/0001-82";
                    // Setting Text from code leaves Modified false, so it is set by hand, as a
                    // user's typing would set it, before the Leave handler runs.
                    cnpj.Modified = true;
                    var d = chama(tela, "txbCpf_Leave");
                    // The check digits 82 are wrong. Both the screen's own prefix and the
                    // service's message must appear, and the typed name must stay as it was.
                    Assert.True(d.Contem("Não foi possível consultar o CNPJ") && d.Contem("CNPJ inválido"), string.Join("\n", d.Textos));
                    Assert.Equal("DIGITADO", campo<TextBox>(tela, "txbNome").Text);

                    // With the correct check digits 81, the registered data fills name, trade
                    // name, address, number, e-mail and UF.
                    cnpj.Text = "11.222.333/0001-81";
                    cnpj.Modified = true;
                    d = chama(tela, "txbCpf_Leave");
                    Assert.True(campo<TextBox>(tela, "txbNome").Text == "ACME COMERCIO DE TINTAS LTDA", string.Join("\n", d.Textos));
                    Assert.Equal("ACME TINTAS", campo<TextBox>(tela, "txbApelido").Text);
                    Assert.Equal("RUA DAS FLORES", campo<TextBox>(tela, "txbEndereco").Text);
                    Assert.Equal("120", campo<TextBox>(tela, "txbNumeroEndereco").Text);
                    Assert.Equal("contato@acme.com.br", campo<TextBox>(tela, "txbEmail").Text);
                    Assert.Equal("SP", campo<TextBox>(tela, "txbUF").Text);
                    // The city code is filled by the name lookup against the seeded Cidade row;
                    // only its presence is checked.
                    Assert.NotEqual("", campo<TextBox>(tela, "txbCodCidade").Text);
                }
                finally { tela.Close(); }
            }
        }

        // J142: the Scanntech integration runs the program's Scanntech class with its log on the screen; with the platform
        // out of reach (SCANNTECH_URL names a loopback listener that drops each request) the log shows the class's own
        // error and the finalized sale stays unsent.
        [Fact]
        public void IntegracaoScanntechMostraOLogEDeixaAVendaPendenteSemAPlataforma()
        {
            using (new BancoTeste())
            {
                // Port 0 lets the operating system choose a free port, which is read back from
                // LocalEndpoint and written into SCANNTECH_URL.
                var escuta = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                escuta.Start();
                var pedidos = new System.Collections.Concurrent.ConcurrentQueue<string>();
                // Accepts connections one after another, queues the first line of each request and
                // closes it without answering. The client therefore sees a communication failure
                // rather than an HTTP status.
                new System.Threading.Thread(() =>
                {
                    try
                    {
                        // The loop ends when escuta.Stop makes AcceptTcpClient throw. The catch
                        // swallows that exception, and IsBackground keeps the thread from holding
                        // the test process open.
                        while (true)
                            using (var conexao = escuta.AcceptTcpClient())
                                pedidos.Enqueue(new StreamReader(conexao.GetStream()).ReadLine());
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                var pd = new BuscaParametroDinamico();
                pd.buscaParametroDinamico("SCANNTECH_URL", 1, "SCANNTECH", "URL", "http://127.0.0.1:" + ((System.Net.IPEndPoint)escuta.LocalEndpoint).Port);
                pd.buscaParametroDinamico("SCANNTECH_ID_EMPRESA", 1, "SCANNTECH", "EMPRESA", "77");
                // A finished sale from terminal 1, dated today, with one item; it is what the sync
                // tries to send.
                int venda = Convert.ToInt32(escalar("INSERT INTO VendaC (Status, Terminal, CodEmp, DataMovimento, DataHora, SubTotal, Desconto, TotalVenda) VALUES ('F', 1, 1, @p0, @p1, 10, 0, 10); SELECT CAST(SCOPE_IDENTITY() AS int)", DateTime.Today, DateTime.Now));
                escalar("INSERT INTO VendaD (CodigoVendaC, CodProduto, CodigoBarras, NomeProduto, Quantidade, PrecoVenda, PrecoTotal, DescontoTotal) VALUES (@p0, 1, '7891234567895', 'ARROZ', 1, 10, 10, 0)", venda);

                var tela = abre(new Principal.Aplicacoes.IntegracaoScanntech());
                try
                {
                    pressiona(tela, "btnSincronizar");
                    string log = campo<TextBox>(tela, "txbLog").Text;
                    Assert.Contains("ERRO SCANNTECH", log);
                    Assert.Contains("Falha HTTP ou de comunicacao", log);
                    // The queued request line shows the path built from company 77 and register 1,
                    // which matches the sale's terminal.
                    Assert.Contains("POST /api-minoristas/api/v2/minoristas/77/locales/1/cajas/1/movimientos/lotes HTTP/1.1", pedidos);
                    // ISNULL maps a never-set flag to N, so the check passes whether the column is
                    // null or N, as long as it is not S.
                    Assert.Equal("N", escalar("SELECT ISNULL(EnviadoScanntech, 'N') FROM VendaC WHERE Codigo = @p0", venda));
                }
                finally
                {
                    // Stopping the listener ends the accept thread before the form closes.
                    escuta.Stop();
                    tela.Close();
                }
            }
        }

        // Points SCANNTECH_* at the web stand-in's Scanntech service as company empresa (user "loja" + empresa); returns the stand-in's address.
        private static string scanntechNoServico(string empresa)
        {
            // The base address comes from PRINCIPAL_SERVICOS_PORT; the four parameters point the
            // integration at its scanntech path with a user built from the company, for example
            // loja142 for company 142.
            string servicos = "http://127.0.0.1:" + Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_PORT");
            var pd = new BuscaParametroDinamico();
            pd.buscaParametroDinamico("SCANNTECH_URL", 1, "SCANNTECH", "URL", servicos + "/scanntech");
            pd.buscaParametroDinamico("SCANNTECH_ID_EMPRESA", 1, "SCANNTECH", "EMPRESA", empresa);
            pd.buscaParametroDinamico("SCANNTECH_USUARIO", 1, "SCANNTECH", "USUARIO", "loja" + empresa);
            pd.buscaParametroDinamico("SCANNTECH_SENHA", 1, "SCANNTECH", "SENHA", "s3nha");
            return servicos;
        }

        // J142: with SCANNTECH_* pointed at the web stand-in, yesterday's finished sale goes in its register's batch and is
        // marked sent, that day's closing follows, and the accepted promotion registered at the stand-in is written with its
        // products for the PDV.
        [Fact]
        public void IntegracaoScanntechEnviaAVendaEOFechamentoELeAsPromocoes()
        {
            using (new BancoTeste())
            {
                string servicos = scanntechNoServico("142");
                // Yesterday's finished sale on terminal 3 for 12, that is 2 × 6 of one item.
                int venda = Convert.ToInt32(escalar("INSERT INTO VendaC (Status, Terminal, CodEmp, DataMovimento, DataHora, SubTotal, Desconto, TotalVenda) VALUES ('F', 3, 1, @p0, @p1, 12, 0, 12); SELECT CAST(SCOPE_IDENTITY() AS int)", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1).AddHours(10)));
                escalar("INSERT INTO VendaD (CodigoVendaC, CodProduto, CodigoBarras, NomeProduto, Quantidade, PrecoVenda, PrecoTotal, DescontoTotal) VALUES (@p0, 1, '7891234567895', 'ARROZ', 2, 6, 12, 0)", venda);
                // A payment of 20 with change of 8 nets 12, the figure the closing file must
                // report as montoVentaLiquida.
                escalar("INSERT INTO ContaReceber (CodVendaC, CodEmp, TipoPagamento, Valor, DebitoCredito, Troco) VALUES (@p0, 1, 'DIN', 20, 'D', 8)", venda);
                // Registers a take-3-pay-2 promotion for company 142, valid from today for seven
                // days, so the sync can read it back.
                using (var web = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                    web.UploadString(servicos + "/_scanntech/142/1/promociones",
                        "{\"id\":9001,\"titulo\":\"LEVE 3 PAGUE 2\",\"tipo\":\"LLEVA_PAGA\",\"limitePromocionesPorTicket\":2,\"vigenciaDesde\":\"" + DateTime.Today.ToString("yyyy-MM-dd") +
                        "\",\"vigenciaHasta\":\"" + DateTime.Today.AddDays(7).ToString("yyyy-MM-dd") + "\",\"detalles\":{\"paga\":2,\"condiciones\":{\"items\":[{\"cantidad\":3," +
                        "\"articulos\":[{\"nombre\":\"ARROZ\",\"codigoBarras\":\"7891234567895\"}]}]}}}");

                var tela = abre(new Principal.Aplicacoes.IntegracaoScanntech());
                try
                {
                    pressiona(tela, "btnSincronizar");
                    string log = campo<TextBox>(tela, "txbLog").Text;
                    Assert.True("S" == (string)escalar("SELECT EnviadoScanntech FROM VendaC WHERE Codigo = @p0", venda), log);
                    // Files the service wrote for company 142 and register 3, the sale's terminal,
                    // under PRINCIPAL_SERVICOS_DADOS.
                    string caixa = Path.Combine(Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_DADOS"), "scanntech", "142", "1", "caja3");
                    // Exactly one batch file must exist, and it must carry the sale's code as its
                    // number.
                    Assert.Contains("\"numero\":\"" + venda + "\"", File.ReadAllText(Directory.GetFiles(Path.Combine(caixa, "lotes")).Single()));
                    Assert.Contains("\"montoVentaLiquida\":12", File.ReadAllText(Path.Combine(caixa, "cierres", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + ".json")));
                    // The closing line for register 3 and yesterday's date must appear exactly
                    // once in the log.
                    Assert.True(log.Split('\n').Count(l => l.Contains("Fechamento enviado: caixa 3 em " + DateTime.Today.AddDays(-1).ToShortDateString())) == 1, log);
                    // The promotion is stored active with Paga 2, and its detail row keeps the
                    // required quantity 3 for the item's barcode.
                    Assert.Equal(2, Convert.ToInt32(escalar("SELECT Paga FROM PromocoesScanntechC WHERE ID = 9001 AND Status = 'A'")));
                    Assert.Equal(3m, (decimal)escalar("SELECT Quantidade FROM PromocoesscanntechD d JOIN PromocoesScanntechC c ON c.Codigo = d.CodPromocoesScanntechC WHERE c.ID = 9001 AND d.EAN = '7891234567895'"));
                }
                finally { tela.Close(); }
            }
        }

        // J142: a sale already sent and then cancelled on the sales screen goes to the platform as its cancellation ("-N") in
        // a batch before the closing that counts it.
        [Fact]
        public void IntegracaoScanntechEnviaOCancelamentoDaVendaJaEnviadaAntesDoFechamento()
        {
            using (new BancoTeste())
            {
                scanntechNoServico("143");
                int arroz = produto("ARROZ", 6m, 4m, 10);
                // Seeds a finished sale from yesterday on terminal 3 with one item at 6 and a DIN
                // payment of the same amount. The quantity is total / 6, so 12 gives 2 units and 6
                // gives 1.
                int venda(decimal total)
                {
                    int codigo = Convert.ToInt32(escalar("INSERT INTO VendaC (Status, Terminal, CodEmp, DataMovimento, DataHora, SubTotal, Desconto, TotalVenda, FormaPagamento) VALUES ('F', 3, 1, @p0, @p1, @p2, 0, @p2, 'DIN'); SELECT CAST(SCOPE_IDENTITY() AS int)", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1).AddHours(10), total));
                    escalar("INSERT INTO VendaD (CodigoVendaC, CodProduto, CodigoBarras, NomeProduto, Quantidade, PrecoVenda, PrecoTotal, DescontoTotal, Iten) VALUES (@p0, @p1, '7891234567895', 'ARROZ', @p2 / 6, 6, @p2, 0, 1)", codigo, arroz, total);
                    escalar("INSERT INTO ContaReceber (CodVendaC, CodEmp, TipoPagamento, Valor, DebitoCredito, Troco) VALUES (@p0, 1, 'DIN', @p1, 'D', 0)", codigo, total);
                    return codigo;
                }
                // Two sales, 12 and 6; only the first is cancelled later.
                int cancelada = venda(12m);
                venda(6m);

                var tela = abre(new Principal.Aplicacoes.IntegracaoScanntech());
                // Both screens stay open together, so the sale is cancelled on one while the
                // integration runs on the other.
                var vendas = abre(new Vendas(null, null));
                try
                {
                    // The first sync sends both sales, so the cancellation that follows is of a
                    // sale already sent.
                    pressiona(tela, "btnSincronizar");
                    campo<TextBox>(vendas, "txbCodigo").Text = cancelada.ToString();
                    chama(vendas, "txbCodigo_Leave");
                    var d = clica(vendas, "toolExcluir", login("ADMIN", "123"));
                    Assert.True(d.Contem("Venda Cancelada com Sucesso"), string.Join("\n", d.Textos));

                    // The second sync must send one cancellation for register 3, in a file named
                    // "-" plus the sale code, and the closing must count it.
                    pressiona(tela, "btnSincronizar");
                    string log = campo<TextBox>(tela, "txbLog").Text;
                    Assert.True(log.Contains("Cancelamentos enviados: caixa 3, 1 cancelamento(s)"), log);
                    string caixa = Path.Combine(Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_DADOS"), "scanntech", "143", "1", "caja3");
                    Assert.Contains("\"cancelacion\":true", File.ReadAllText(Path.Combine(caixa, "movimientos", "-" + cancelada + ".json")));
                    Assert.Contains("\"cantidadCancelationes\":1", File.ReadAllText(Path.Combine(caixa, "cierres", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + ".json")));
                }
                finally
                {
                    vendas.Close();
                    tela.Close();
                }
            }
        }

        // J028: receivables due in the period; the open total counts only the unpaid ones.
        [Fact]
        public void ReceberPorPeriodoSeparaPagoDeAbertoNosTotais()
        {
            using (new BancoTeste())
            {
                // Seeds one receivable for customer 1 that is due and moved on the same date. A
                // null pagamento leaves both the payment date and ValorPago null; otherwise
                // ValorPago equals the value.
                void titulo(string tipo, decimal valor, DateTime vencimento, DateTime? pagamento, string debitoCredito) =>
                    escalar("INSERT INTO ContaReceber (CodEmp, CodCliente, NomeCliente, TipoPagamento, Parcela, TotalParcela, Valor, DataMovimento, DataVencimento, DataPagamento, ValorPago, DebitoCredito) " +
                            "VALUES (1, 1, 'ANA', @p0, 1, 1, @p1, @p2, @p2, @p3, @p4, @p5)", tipo, valor, vencimento, (object)pagamento ?? DBNull.Value, pagamento == null ? (object)DBNull.Value : valor, debitoCredito);
                // Five receivables. Two are CRD debits in the period: 40 paid today and 60 unpaid
                // and due yesterday. A CRC 500, a credit of 700 and a debit 20 days back are the
                // ones the assertions show left out.
                titulo("CRD", 40m, DateTime.Today, DateTime.Today, "D");
                titulo("CRD", 60m, DateTime.Today.AddDays(-1), null, "D");
                titulo("CRC", 500m, DateTime.Today, null, "D");
                titulo("CRD", 700m, DateTime.Today, null, "C");
                titulo("CRD", 900m, DateTime.Today.AddDays(-20), null, "D");

                var tela = abre(new RelReceberPeriodo());
                try
                {
                    // The period starts five days back, with type index 0 and situation index 2;
                    // under these filters only the two CRD debits are listed.
                    campo<TextBox>(tela, "dateInicio").Text = DateTime.Today.AddDays(-5).ToString("dd/MM/yyyy");
                    campo<ComboBox>(tela, "cmbTipo").SelectedIndex = 0;
                    campo<ComboBox>(tela, "cmbSituacao").SelectedIndex = 2;
                    pressiona(tela, "btnPesquisar");

                    var linhas = campo<DataGridView>(tela, "dgvRelatorio").Rows.Cast<DataGridViewRow>().ToList();
                    // Older due date first: 60 due yesterday (VENCIDO), then 40 due today (PAGO).
                    Assert.Equal(new[] { "60,00", "40,00" }, linhas.Select(r => r.Cells[6].Value.ToString()));
                    Assert.Equal(new[] { "VENCIDO", "PAGO" }, linhas.Select(r => r.Cells[9].Value.ToString()));
                    string total = campo<Label>(tela, "lblTotal").Text;
                    // Worked footer: 60 + 40 = 100, of which 40 is paid and 60 is still open.
                    Assert.Contains("Valor: R$ 100,00", total);
                    Assert.Contains("Pago: R$ 40,00", total);
                    Assert.Contains("Em aberto: R$ 60,00", total);

                    // Situation index 0 narrows the same period to a single row.
                    campo<ComboBox>(tela, "cmbSituacao").SelectedIndex = 0;
                    pressiona(tela, "btnPesquisar");
                    Assert.Equal(1, campo<DataGridView>(tela, "dgvRelatorio").Rows.Count);
                }
                finally { tela.Close(); }
            }
        }

        /// <summary>
        /// Checks the sales report for a period and a terminal. Only finished sales of terminal 1
        /// inside the period are listed, the footer sums the listed rows, and a start date after
        /// the end is refused.
        /// </summary>
        [Fact]
        public void RelatorioDeVendasNoPeriodoSomaAsLinhasQueLista()
        {
            using (new BancoTeste())
            {
                // Seeds a sale whose subtotal is one more than its total, with a discount of 1,
                // moved and stamped on the given date.
                void venda(DateTime data, string status, int terminal, decimal total) =>
                    escalar("INSERT INTO VendaC (NomeCliente, FormaPagamento, SubTotal, Desconto, TotalVenda, DataMovimento, DataHora, CodEmp, Status, Terminal, Usuario) " +
                            "VALUES ('CLIENTE', 'DIN', @p0, 1, @p1, @p2, @p2, 1, @p3, @p4, 'ADMIN')", total + 1, total, data, status, terminal);
                // Of the five sales, only 10.50 today and 20.25 two days back are finished, on
                // terminal 1 and inside the period.
                venda(DateTime.Today, "F", 1, 10.50m);
                venda(DateTime.Today.AddDays(-2), "F", 1, 20.25m);
                venda(DateTime.Today, "F", 2, 5m);
                venda(DateTime.Today.AddDays(-40), "F", 1, 100m);
                venda(DateTime.Today, "A", 1, 1000m);

                var tela = abre(new RelVendasPeriodo());
                try
                {
                    campo<TextBox>(tela, "dateInicio").Text = DateTime.Today.AddDays(-5).ToString("dd/MM/yyyy");
                    campo<TextBox>(tela, "txbTerminal").Text = "1";
                    pressiona(tela, "btnPesquisar");

                    var linhas = campo<DataGridView>(tela, "dgvRelatorio").Rows.Cast<DataGridViewRow>().ToList();
                    // Listed oldest first: 20.25 and then 10.50.
                    Assert.Equal(new[] { "20,25", "10,50" }, linhas.Select(r => r.Cells[6].Value.ToString()));
                    Assert.Contains("Vendas: 2 ", campo<Label>(tela, "lblTotal").Text);
                    // Worked footer: subtotals 21.25 + 11.50 = 32.75, and totals 20.25 + 10.50 =
                    // 30.75.
                    Assert.Contains("Subtotal: R$ 32,75", campo<Label>(tela, "lblTotal").Text);
                    Assert.Contains("Total: R$ 30,75", campo<Label>(tela, "lblTotal").Text);

                    // A start date of tomorrow is after the end date, so the search is refused.
                    campo<TextBox>(tela, "dateInicio").Text = DateTime.Today.AddDays(1).ToString("dd/MM/yyyy");
                    Assert.True(pressiona(tela, "btnPesquisar").Contem("Data1 maior que a data2"));
                }
                finally { tela.Close(); }
            }
        }

        /// <summary>
        /// Checks a transfer between two bank accounts. A zero value is refused; a transfer of 150
        /// writes one debit on the origin and one credit on the destination, and nothing else.
        /// </summary>
        [Fact]
        public void TransferenciaBancariaDebitaAOrigemECreditaODestino()
        {
            using (new BancoTeste())
            {
                escalar("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES ('CAIXA GERAL', 'N')");
                escalar("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES ('BANCO', 'N')");
                // The operation row the screen offers for the movement; the test does not choose
                // it explicitly.
                escalar("INSERT INTO OperacaoBancaria (Descricao) VALUES ('TRANSFERENCIA')");
                int origem = (int)escalar("SELECT codigo FROM ContaBancaria WHERE Descricao = 'CAIXA GERAL'");
                int destino = (int)escalar("SELECT codigo FROM ContaBancaria WHERE Descricao = 'BANCO'");

                var tela = abre(new OutrasOperacoesBancarias());
                try
                {
                    // Saving with nothing filled is refused on the value first.
                    Assert.True(pressiona(tela, "btnGravar").Contem("Valor deve ser maior que zero"));

                    // Accounts are chosen by code through SelectedValue, which relies on the
                    // combos being bound with the account code as their value member.
                    campo<ComboBox>(tela, "cmbConta").SelectedValue = origem;
                    campo<ComboBox>(tela, "cmbContaDestino").SelectedValue = destino;
                    campo<TextBox>(tela, "txbValor").Text = "150,00";
                    campo<TextBox>(tela, "dateMovimento").Text = DateTime.Today.ToString("dd/MM/yyyy");
                    campo<TextBox>(tela, "txbHistorico").Text = "DEPOSITO DO CAIXA";
                    var d = pressiona(tela, "btnGravar");
                    Assert.True(d.Contem("Gravada com Sucesso"), string.Join("\n", d.Textos));

                    Assert.Equal(150m, Convert.ToDecimal(escalar("SELECT SUM(ValorMovimento) FROM MovimentacaoBancaria WHERE CodConta = @p0 AND TipoCreditoDebito = 'D'", origem)));
                    Assert.Equal(150m, Convert.ToDecimal(escalar("SELECT SUM(ValorMovimento) FROM MovimentacaoBancaria WHERE CodConta = @p0 AND TipoCreditoDebito = 'C'", destino)));
                    // Exactly two movement rows: the debit and the credit.
                    Assert.Equal(2, (int)escalar("SELECT COUNT(*) FROM MovimentacaoBancaria"));
                }
                finally { tela.Close(); }
            }
        }
        // J029: the ticked card receivables are settled and credited to the card's bank account; a card with no account stays open.
        [Fact]
        public void BaixaCartaoBaixaOsMarcadosEDeixaAbertoOCartaoSemConta()
        {
            using (new BancoTeste())
            {
                escalar("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES ('BANCO', 'N')");
                // The first card customer is linked to account 1, the BANCO row inserted just
                // above; the second has no account.
                int visa = cliente("VISA", "CARTAO", 1), elo = cliente("ELO", "CARTAO");
                // One CRC receivable per card customer, due today: 100 for the one with an account
                // and 50 for the one without.
                foreach (var (cartao, valor) in new[] { (visa, 100m), (elo, 50m) })
                    escalar("INSERT INTO ContaReceber (CodEmp, CodCliente, NomeCliente, TipoPagamento, Valor, DataMovimento, DataVencimento, CodVendaC) VALUES (1, @p0, (SELECT Nome FROM Cliente WHERE Codigo = @p0), 'CRC', @p1, @p2, @p2, 9)", cartao, valor, DateTime.Today);

                var tela = abre(new BaixaCartao());
                try
                {
                    // Settling before anything is listed or ticked is refused.
                    Assert.True(pressiona(tela, "btnBaixar").Contem("Marque os títulos"));
                    pressiona(tela, "btnPesquisar");
                    pressiona(tela, "btnMarcarTodos");
                    // Settling asks for confirmation, answered Yes. The one with no account is
                    // reported and skipped, one receivable is settled, and its row leaves the
                    // grid.
                    var d = Dialogos.Executar(() => campo<Button>(tela, "btnBaixar").PerformClick(), respondeSim);
                    Assert.True(d.Contem("ELO não tem conta bancária") && d.Contem("1 título(s) baixado(s)"), string.Join("\n", d.Textos));
                    Assert.Equal(1, campo<DataGridView>(tela, "dgvTitulos").Rows.Count);
                }
                finally { tela.Close(); }

                // The settled receivable carries today's payment date and a paid value of 100, and
                // account 1 receives a credit of the same 100.
                Assert.Equal(100m, Convert.ToDecimal(escalar("SELECT ValorPago FROM ContaReceber WHERE CodCliente = @p0 AND DataPagamento = @p1", visa, DateTime.Today)));
                Assert.Equal(100m, Convert.ToDecimal(escalar("SELECT SUM(ValorMovimento) FROM MovimentacaoBancaria WHERE CodConta = 1 AND TipoCreditoDebito = 'C'")));
                // The receivable without an account keeps a null payment date.
                Assert.Equal(DBNull.Value, escalar("SELECT DataPagamento FROM ContaReceber WHERE CodCliente = @p0", elo));
            }
        }

        // J031: movements of the period are compensated or reversed; the balances follow and are kept on the account.
        [Fact]
        public void SaldoBancarioCompensaEstornaERecalculaOsSaldos()
        {
            using (new BancoTeste())
            {
                escalar("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES ('BANCO', 'N')");
                // Three uncompensated movements today on account 1: credits of 100 and 20 and a
                // debit of 30.
                foreach (var (tipo, valor) in new[] { ("C", 100m), ("D", 30m), ("C", 20m) })
                    escalar("INSERT INTO MovimentacaoBancaria (CodConta, Historico, TipoCreditoDebito, DataMovimento, DataVencimento, Compensado, Estornado, ValorMovimento) VALUES (1, 'MOVIMENTO', @p0, @p1, @p1, 'N', 'N', @p2)", tipo, DateTime.Today, valor);

                var tela = abre(new Aplicacoes.SaldoBancario());
                try
                {
                    pressiona(tela, "btnPesquisar");
                    var grade = campo<DataGridView>(tela, "dgvMovimentos");
                    // Worked footer: credits 100 + 20 = 120, debits 30, result 120 − 30 = 90.
                    Assert.Contains("Créditos: R$ 120,00   Débitos: R$ 30,00   Resultado: R$ 90,00", campo<Label>(tela, "lblTotal").Text);

                    // Row 0 is the 100 credit. After it is compensated, 100 is reconciled and the
                    // uncompensated rest is 20 − 30 = −10.
                    grade.Rows[0].Selected = true;
                    Assert.True(pressiona(tela, "btnCompensar").Contem("1 movimento(s) compensado(s)"));
                    Assert.Equal(new[] { "100,00", "-10,00" }, new[] { campo<TextBox>(tela, "txbSaldoConciliado").Text, campo<TextBox>(tela, "txbSaldoCompensar").Text });

                    // Clears the previous selection before picking row 1, so only that row is
                    // reversed.
                    grade.ClearSelection();
                    grade.Rows[1].Selected = true;
                    // Reversal asks for confirmation, answered Yes, and afterwards two rows remain
                    // listed.
                    Assert.True(Dialogos.Executar(() => campo<Button>(tela, "btnEstornar").PerformClick(), respondeSim).Contem("1 movimento(s) estornado(s)"));
                    Assert.Equal(2, grade.Rows.Count);
                }
                finally { tela.Close(); }

                // The reversed movement is the 30 debit.
                Assert.Equal("S", escalar("SELECT Estornado FROM MovimentacaoBancaria WHERE ValorMovimento = 30"));
                // Stored balances: 100 reconciled and 120 not reconciled, while the only live
                // uncompensated movement left, the 20 credit, makes the amount to compensate 20.
                Assert.Equal(new[] { 100m, 120m, 20m }, new[] { "SaldoConciliado", "SaldoNaoConciliado", "SaldoCompensar" }.Select(c => Convert.ToDecimal(escalar("SELECT " + c + " FROM ContaBancaria"))));
            }
        }

        // J047: a return from a sale is limited to what was sold, goes back into stock and becomes the customer's credit; deleting it undoes both.
        [Fact]
        public void DevolucaoLimitadaAVendaVoltaAoEstoqueViraCreditoEAExclusaoDesfaz()
        {
            using (new BancoTeste())
            {
                // A product with 5 in stock and a customer; the sale below sold 2 units at 9.50, a
                // total of 19.
                int arroz = produto("ARROZ", 10m, 4m, 5), ana = cliente("ANA");
                int venda = Convert.ToInt32(escalar("INSERT INTO VendaC (CodCliente, NomeCliente, CodEmp, Status, TotalVenda) VALUES (@p0, 'ANA', 1, 'F', 19); SELECT CAST(SCOPE_IDENTITY() AS int)", ana));
                escalar("INSERT INTO VendaD (CodigoVendaC, CodProduto, NomeProduto, Quantidade, PrecoVenda, PrecoTotal) VALUES (@p0, @p1, 'ARROZ', 2, 9.5, 19)", venda, arroz);

                var tela = abre(new DevolucaoProdutos(parametros.CodEmpresa, null));
                try
                {
                    campo<TextBox>(tela, "txbVenda").Text = venda.ToString();
                    // Loading the sale fills its customer, checked against the seeded code.
                    chama(tela, "txbVenda_Leave");
                    Assert.Equal(ana.ToString(), campo<TextBox>(tela, "txbCodCliente").Text);
                    // Three units exceed the two sold and are refused; two are accepted.
                    Assert.True(insere(tela, arroz, "3").Contem("Quantidade maior que a vendida"));
                    insere(tela, arroz, "2");
                    Assert.True(clica(tela, "toolGravar").Contem("Gravada com Sucesso"));
                    // Stock goes from 5 to 7, and the customer gets an open credit of 2 × 9.50 =
                    // 19.
                    Assert.Equal(7m, estoque(arroz));
                    Assert.Equal(19m, Convert.ToDecimal(escalar("SELECT Valor FROM ContaReceber WHERE CodCliente = @p0 AND DebitoCredito = 'C' AND DataPagamento IS NULL", ana)));
                    Assert.Equal(19m, Convert.ToDecimal(escalar("SELECT TotalDevolucao FROM DevolucaoC WHERE CodVendaC = @p0", venda)));

                    // Reloading the same sale after the return leaves nothing to return, so even
                    // one unit is refused with 0,000 remaining.
                    clica(tela, "toolLimpar");
                    campo<TextBox>(tela, "txbVenda").Text = venda.ToString();
                    chama(tela, "txbVenda_Leave");
                    Assert.True(insere(tela, arroz, "1").Contem("restam 0,000"));
                    // The only return is loaded by its code, so the delete acts on it.
                    campo<TextBox>(tela, "txbCodigo").Text = escalar("SELECT Codigo FROM DevolucaoC").ToString();
                    chama(tela, "txbCodigo_Leave");

                    Assert.True(clica(tela, "toolExcluir", respondeSim).Contem("Excluida com Sucesso"));
                    // Deleting the return removes its header, its items and the credit, and stock
                    // goes back to 5.
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM DevolucaoC") + (int)escalar("SELECT COUNT(*) FROM DevolucaoD") + (int)escalar("SELECT COUNT(*) FROM ContaReceber"));
                    Assert.Equal(5m, estoque(arroz));
                }
                finally { tela.Close(); }
            }
        }

        // J048: returned items go back into stock, the new ones leave it; the difference to pay on credit needs the customer and stays open.
        [Fact]
        public void TrocaMovimentaOEstoqueELancaADiferencaNoCrediarioDoCliente()
        {
            using (new BancoTeste())
            {
                int arroz = produto("ARROZ", 10m, 4m, 5), feijao = produto("FEIJAO", 8m, 3m, 5), ana = cliente("ANA");
                var tela = abre(new Troca(parametros.CodEmpresa, parametros.usuario, null, ""));
                try
                {
                    // Saving with no returned item is refused first.
                    Assert.True(clica(tela, "toolGravar").Contem("Informe os produtos devolvidos"));
                    // One unit at 10 comes back in and two units at 8 go out, so the exchange owes
                    // 16 − 10 = 6.
                    insere(tela, arroz, "1", "Devolvido");
                    insere(tela, feijao, "2", "Novo");
                    // Payment index 3 requires a customer, so the save is refused until one is
                    // chosen.
                    campo<ComboBox>(tela, "cmbFormaPagamento").SelectedIndex = 3;
                    Assert.True(clica(tela, "toolGravar").Contem("Cliente Não Pode Ficar em Branco"));
                    campo<TextBox>(tela, "txbNomeCliente").Text = "ANA";
                    // Typing the name and firing the Leave handler resolves it to the seeded
                    // customer.
                    chama(tela, "txbNomeCliente_Leave");
                    Assert.True(clica(tela, "toolGravar").Contem("Gravada com Sucesso"));
                }
                finally { tela.Close(); }

                // Stock goes from 5 to 6 for the returned product and from 5 to 3 for the new one.
                Assert.Equal(new[] { 6m, 3m }, new[] { estoque(arroz), estoque(feijao) });
                Assert.Equal(6m, Convert.ToDecimal(escalar("SELECT TotalTroca FROM TrocaC WHERE CodCliente = @p0 AND TotalDevolucao = 10 AND TotalVenda = 16", ana)));
                // The difference of 6 is an open debit on the customer's credit account, due 30
                // days from today.
                Assert.Equal(6m, Convert.ToDecimal(escalar("SELECT Valor FROM ContaReceber WHERE CodCliente = @p0 AND TipoPagamento = 'CRD' AND DebitoCredito = 'D' AND DataPagamento IS NULL AND DataVencimento = @p1", ana, DateTime.Today.AddDays(30))));
            }
        }

        // J045: a PIX receiver needs its bank account, a fee needs its chart account, the static QR code its key, name and city; one with receivables is kept.
        [Fact]
        public void PixExigeContaTaxaEChaveEComTituloNaoEExcluido()
        {
            using (new BancoTeste())
            {
                escalar("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES ('BANCO PIX', 'N')");
                var tela = abre(new CadPIX());
                try
                {
                    // Validation order: name, then bank account, then the chart account when a fee
                    // is set, then the key, name and city of the static code.
                    Assert.True(clica(tela, "toolGravar").Contem("Nome Não Pode Ficar em Branco"));
                    campo<TextBox>(tela, "txbNome").Text = "PIX LOJA";
                    Assert.True(clica(tela, "toolGravar").Contem("Conta Bancária Não Pode Ficar em Branco"));
                    campo<TextBox>(tela, "txbNomeConta").Text = "BANCO";
                    // The typed name BANCO is resolved by the Leave handler to the BANCO PIX
                    // account, as the stored NomeConta shows.
                    chama(tela, "txbNomeConta_Leave");
                    campo<TextBox>(tela, "txbTaxa").Text = "1,50";
                    Assert.True(clica(tela, "toolGravar").Contem("Plano de Contas deve ser informado"));
                    // A fee of 0,00 no longer needs a chart account, so the next refusal comes
                    // from the key fields.
                    campo<TextBox>(tela, "txbTaxa").Text = "0,00";
                    Assert.True(clica(tela, "toolGravar").Contem("Chave PIX, Nome e Cidade"));
                    campo<TextBox>(tela, "txbChavePIX").Text = "loja@exemplo.com";
                    campo<TextBox>(tela, "txbNomePIX").Text = "LOJA";
                    campo<TextBox>(tela, "txbCidadePIX").Text = "CAMPINAS";
                    Assert.True(clica(tela, "toolGravar").Contem("Cadastro Realizado"));

                    // The receiver is stored as a Cliente row of type PIX, linked to account 1 and
                    // the resolved account name.
                    int pix = (int)escalar("SELECT Codigo FROM Cliente WHERE TipoCliente = 'PIX' AND CodConta = 1 AND NomeConta = 'BANCO PIX' AND ChavePIX = 'loja@exemplo.com'");
                    // An open receivable makes the delete answer with the inactive hint; once it
                    // is removed, the delete succeeds.
                    escalar("INSERT INTO ContaReceber (CodEmp, CodCliente, Valor) VALUES (1, @p0, 10)", pix);
                    campo<TextBox>(tela, "txbCodigo").Text = pix.ToString();
                    chama(tela, "txbCodigo_Leave");
                    Assert.Equal("PIX LOJA", campo<TextBox>(tela, "txbNome").Text);
                    Assert.True(clica(tela, "toolExcluir", respondeSim).Contem("Marque como inativo"));
                    escalar("DELETE FROM ContaReceber");
                    Assert.True(clica(tela, "toolExcluir", respondeSim).Contem("Excluido com Sucesso"));
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM Cliente WHERE Codigo = @p0", pix));
                }
                finally { tela.Close(); }
            }
        }
        /// <summary>
        /// Returns one string per grid row: the values of the chosen columns joined with "|". For
        /// columns 0 and 3 on a row with values 7 and 9,50, the result is "7|9,50".
        /// </summary>
        private static string[] linhas(Form tela, params int[] colunas) =>
            campo<DataGridView>(tela, "dgvRelatorio").Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", colunas.Select(c => r.Cells[c].Value))).ToArray();

        // J025: profit per product (net sale less cost) of the period's finished sales, or per sale; the footer sums the rows.
        [Fact]
        public void LucratividadePorProdutoEPorVendaSomaAsLinhas()
        {
            using (new BancoTeste())
            {
                // Seeds a sale for a customer name and status, moved the given number of days ago,
                // and returns its code.
                int venda(string cliente, string status, int dias) => Convert.ToInt32(escalar("INSERT INTO VendaC (NomeCliente, CodEmp, Status, DataMovimento) VALUES (@p0, 1, @p1, @p2); SELECT CAST(SCOPE_IDENTITY() AS int)", cliente, status, DateTime.Today.AddDays(-dias)));
                // Seeds an item with its quantity, gross total, discount and unit cost; the name
                // is built from the product code.
                void item(int v, int produto, decimal quantidade, decimal total, decimal desconto, decimal custo) =>
                    escalar("INSERT INTO VendaD (CodigoVendaC, CodProduto, NomeProduto, Quantidade, PrecoTotal, DescontoTotal, PrecoCusto) VALUES (@p0, @p1, 'PRODUTO ' + CAST(@p1 AS varchar(9)), @p2, @p3, @p4, @p5)", v, produto, quantidade, total, desconto, custo);
                // Two finished sales today. Other rows test the filters: a sale with status A
                // today and a finished sale 40 days back are left out.
                int ana = venda("ANA", "F", 0), bia = venda("BIA", "F", 0);
                item(ana, 1, 2, 20, 2, 4);
                item(ana, 2, 1, 10, 0, 6);
                item(bia, 1, 1, 10, 0, 4);
                item(venda("ANA", "A", 0), 1, 5, 50, 0, 4);
                item(venda("ANA", "F", 40), 1, 5, 50, 0, 4);

                var tela = abre(new RelVendasLucratividade(parametros.CodEmpresa));
                try
                {
                    pressiona(tela, "btnPesquisar");
                    // Worked numbers for product 1. Net sales are (20 − 2) + 10 = 28 and cost is
                    // 2×4 + 1×4 = 12, so profit is 16. That gives 16/28 = 57.14% on sales and
                    // 16/12 = 133.33% on cost. Product 2 is 10 − 6 = 4, giving 40% and 66.67%.
                    Assert.Equal(new[] { "1|28,00|12,00|16,00|57,14|133,33", "2|10,00|6,00|4,00|40,00|66,67" }, linhas(tela, 0, 3, 4, 5, 6, 7));
                    const string total = "Venda líquida: R$ 38,00   Custo: R$ 18,00   Lucro: R$ 20,00   Margem: 52,63%";
                    // Totals: 28 + 10 = 38 net and 12 + 6 = 18 cost, for a profit of 20 and a
                    // margin of 20/38 = 52.63%.
                    Assert.Equal(total, campo<Label>(tela, "lblTotal").Text);

                    campo<CheckBox>(tela, "chkPorVenda").Checked = true;
                    pressiona(tela, "btnPesquisar");
                    // Per sale, cell 3 is the net sale and cell 4 the cost: the first sale is 18 +
                    // 10 = 28 with cost 8 + 6 = 14; the second is 10 with cost 4.
                    Assert.Equal(new[] { ana + "|ANA|28,00|14,00", bia + "|BIA|10,00|4,00" }, linhas(tela, 0, 1, 3, 4));
                    // The footer is the same in both views, since they sum the same items.
                    Assert.Equal(total, campo<Label>(tela, "lblTotal").Text);
                }
                finally { tela.Close(); }
            }
        }

        // J050: the period's sales per customer (count, total, average ticket) or one customer's sales one a row; the footer sums the rows.
        [Fact]
        public void VendasPorClienteResumemPorClienteEFiltramUmCliente()
        {
            using (new BancoTeste())
            {
                int ana = cliente("ANA"), bia = cliente("BIA");
                // Five sales. Only the finished ones today count: 10 and 30 for the first customer
                // and 5 for the second.
                foreach (var (c, nome, total, status, dias) in new[] { (ana, "ANA", 10m, "F", 0), (ana, "ANA", 30m, "F", 0), (bia, "BIA", 5m, "F", 0), (ana, "ANA", 100m, "A", 0), (ana, "ANA", 50m, "F", 40) })
                    escalar("INSERT INTO VendaC (CodCliente, NomeCliente, TotalVenda, CodEmp, Status, DataMovimento, DataHora, FormaPagamento) VALUES (@p0, @p1, @p2, 1, @p3, @p4, @p4, 'DIN')", c, nome, total, status, DateTime.Today.AddDays(-dias));

                var tela = abre(new RelVendasClientePeriodo());
                try
                {
                    pressiona(tela, "btnPesquisar");
                    // The first customer has 2 sales totalling 40, an average of 20; the second
                    // has 1 sale of 5.
                    Assert.Equal(new[] { ana + "|ANA|2|40,00|20,00", bia + "|BIA|1|5,00|5,00" }, linhas(tela, 0, 1, 5, 6, 7));
                    // Footer: 3 sales, 40 + 5 = 45.
                    Assert.Equal("Vendas: 3   Total: R$ 45,00", campo<Label>(tela, "lblTotal").Text);

                    campo<TextBox>(tela, "txbNomeCliente").Text = "BIA";
                    chama(tela, "txbNomeCliente_Leave");
                    // With one customer chosen and detail ticked, each of that customer's sales
                    // becomes its own row.
                    campo<CheckBox>(tela, "chkDetalhar").Checked = true;
                    pressiona(tela, "btnPesquisar");
                    Assert.Equal(new[] { "BIA|DIN|5,00" }, linhas(tela, 1, 4, 6));
                    Assert.Equal("Vendas: 1   Total: R$ 5,00", campo<Label>(tela, "lblTotal").Text);
                }
                finally { tela.Close(); }
            }
        }

        // J040: the period's fiscal documents; cancelled ones are listed but not summed; filtered by operation.
        [Fact]
        public void RelatorioFiscalListaAsNotasESomaSoAsValidas()
        {
            using (new BancoTeste())
            {
                // Five documents. The one 40 days back is outside the period; the cancelled one is
                // listed but not summed; the one with operation E is an entry.
                foreach (var (numero, modelo, status, total, icms, operacao, dias) in new[] { (1, "NFE", "ENVIADA", 100m, 18m, "S", 0), (2, "NFCE", "ENVIADA", 50m, 0m, "S", 0),
                    (3, "NFE", "CANCELADA", 70m, 12.6m, "S", 0), (4, "NFE", "ENVIADA", 80m, 0m, "S", 40), (5, "NFE", "ENVIADA", 30m, 0m, "E", 0) })
                    escalar("INSERT INTO NotaFiscalC (NumeroNota, Serie, ModeloNota, Status, TotalProdutos, TotalNota, BaseICMS, ValorICMS, EntradaSaida, DataEmissao, CodEmp) " +
                            "VALUES (@p0, 1, @p1, @p2, @p3, @p3, CASE WHEN @p4 > 0 THEN @p3 ELSE 0 END, @p4, @p5, @p6, 1)", numero, modelo, status, total, icms, operacao, DateTime.Today.AddDays(-dias));

                var tela = abre(new RelatoriosFiscais());
                try
                {
                    pressiona(tela, "btnPesquisar");
                    // The listing shows the four documents in the period, including the cancelled
                    // one with its status.
                    Assert.Equal(new[] { "2|NFCE|50,00|ENVIADA", "1|NFE|100,00|ENVIADA", "3|NFE|70,00|CANCELADA", "5|NFE|30,00|ENVIADA" }, linhas(tela, 0, 2, 8, 11));
                    // Worked footer: valid totals 100 + 50 + 30 = 180. Only the first document has
                    // ICMS, so the base is 100 and the ICMS 18; the cancelled one's 70 and 12.60
                    // are left out.
                    Assert.Equal("Notas: 4   Total das notas válidas: R$ 180,00   Base ICMS: R$ 100,00   ICMS: R$ 18,00", campo<Label>(tela, "lblTotal").Text);

                    // Operation index 2 lists only the entry document.
                    campo<ComboBox>(tela, "cmbEntradaSaida").SelectedIndex = 2;
                    pressiona(tela, "btnPesquisar");
                    Assert.Equal(new[] { "5" }, linhas(tela, 0));
                }
                finally { tela.Close(); }
            }
        }

        // J055: a customer's open receivables and credits: what is due, overdue, the credit and the balance; paid ones only when asked.
        [Fact]
        public void CarteiraDoClienteSomaDevidoVencidoECredito()
        {
            using (new BancoTeste())
            {
                int ana = cliente("ANA"), bia = cliente("BIA");
                // The first customer has three open receivables: a debit of 100 due yesterday, a
                // debit of 50 due today and a credit of 30. Paid rows and the other customer's row
                // only appear under the filters tested below.
                foreach (var (c, tipo, dc, valor, dias, pago) in new[] { (ana, "CRD", "D", 100m, -1, false), (ana, "CRD", "D", 50m, 0, false), (ana, "CRD", "C", 30m, 0, false),
                    (ana, "CRD", "D", 20m, -5, true), (ana, "DIN", "D", 500m, 0, true), (bia, "CRD", "D", 999m, 0, false) })
                    escalar("INSERT INTO ContaReceber (CodEmp, CodCliente, TipoPagamento, DebitoCredito, Valor, DataVencimento, DataPagamento, ValorPago) VALUES (1, @p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                        c, tipo, dc, valor, DateTime.Today.AddDays(dias), pago ? (object)DateTime.Today : DBNull.Value, pago ? (object)valor : DBNull.Value);

                var tela = abre(new CarteiraCliente());
                try
                {
                    // Searching before choosing a customer is refused.
                    Assert.True(pressiona(tela, "btnPesquisar").Contem("Escolha o cliente"));
                    campo<TextBox>(tela, "txbNomeCliente").Text = "ANA";
                    chama(tela, "txbNomeCliente_Leave");
                    pressiona(tela, "btnPesquisar");
                    Assert.Equal(new[] { "D|100,00|VENCIDO", "D|50,00|A VENCER", "C|30,00|CRÉDITO" }, linhas(tela, 1, 6, 9));
                    // Worked footer: open debits 100 + 50 = 150, overdue 100, credits 30, balance
                    // 150 − 30 = 120, and nothing paid.
                    Assert.Equal("Em aberto: R$ 150,00   Vencido: R$ 100,00   Créditos: R$ 30,00   Saldo: R$ 120,00   Pago: R$ 0,00", campo<Label>(tela, "lblTotal").Text);

                    // Situation index 2 adds the paid CRD receivable, giving four rows and a paid
                    // total of 20; the paid DIN 500 is still not listed.
                    campo<ComboBox>(tela, "cmbSituacao").SelectedIndex = 2;
                    pressiona(tela, "btnPesquisar");
                    Assert.Equal(4, campo<DataGridView>(tela, "dgvRelatorio").Rows.Count);
                    Assert.EndsWith("Pago: R$ 20,00", campo<Label>(tela, "lblTotal").Text);
                }
                finally { tela.Close(); }
            }
        }

        // J039: the XML of the period's sent and cancelled documents (and the cancellation's) is written to the chosen folder.
        [Fact]
        public void ExportarXmlGravaAsNotasEnviadasECanceladasDoPeriodo()
        {
            // The variable banco is kept because its Caminho is used as the export folder.
            using (var banco = new BancoTeste())
            {
                // Four documents: a sent one and a cancelled one today, a pending one today, and a
                // sent one 40 days back.
                foreach (var (chave, modelo, status, dias) in new[] { ("CH1", "NFCE", "ENVIADA", 0), ("CH2", "NFE", "CANCELADA", 0), ("CH3", "NFE", "PENDENTE", 0), ("CH4", "NFE", "ENVIADA", 40) })
                    escalar("INSERT INTO NotaFiscalC (Chave, ModeloNota, Status, XMLNFE, XMLCancelamento, DataEmissao, CodEmp) VALUES (@p0, @p1, @p2, '<nfe>' + @p0 + '</nfe>', '<canc/>', @p3, 1)", chave, modelo, status, DateTime.Today.AddDays(-dias));

                // Both date arguments are today's date as a short date string, so only today's
                // documents are in range.
                var tela = abre(new ExportarXML(null, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortDateString(), null, parametros.CodEmpresa));
                try
                {
                    campo<TextBox>(tela, "txbPasta").Text = banco.Caminho;
                    // Three files: the sent document's XML, and for the cancelled one both its XML
                    // and its cancellation XML. The pending document and the old one are skipped.
                    Assert.True(pressiona(tela, "btnExportar").Contem("3 arquivo(s) XML exportado(s)"));
                }
                finally { tela.Close(); }

                string pasta = Path.Combine(banco.Caminho, "Documentos Eletronicos Exportados");
                // File names are sorted ordinally so the comparison does not depend on the order
                // in which the directory lists them.
                Assert.Equal(new[] { "CH1-nfce.xml", "CH2-canc.xml", "CH2-nfe.xml" }, Directory.GetFiles(pasta).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
                Assert.Equal("<nfe>CH2</nfe>", File.ReadAllText(Path.Combine(pasta, "CH2-nfe.xml")));
            }
        }

        // J043: the chosen sales of one customer become one pending NF-e taxed by the product's rule for the customer's state; the sales point to it.
        [Fact]
        public void CriarNFeJuntaAsVendasDeUmClienteNumaNotaPendente()
        {
            using (new BancoTeste())
            {
                // A tax rule for SP with CFOP 5102 and 18% ICMS, attached to the product together
                // with its NCM.
                int tributacao = Convert.ToInt32(escalar("INSERT INTO TributacaoC (Descricao) VALUES ('TRIBUTADO'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                escalar("INSERT INTO TributacaoD (CodTributacaoC, CodEmp, UF, CodTipoNotaFiscal, CodTipoContribuinte, CFOP, CSOSN, ICMS, RedICMS) VALUES (@p0, 1, 'SP', 1, 1, '5102', '102', 18, 0)", tributacao);
                int arroz = produto("ARROZ", 10m, 4m, 0);
                escalar("UPDATE Produto SET CodTributacao = @p0, NCM = '10063021' WHERE Codigo = @p1", tributacao, arroz);
                int ana = cliente("ANA"), bia = cliente("BIA");
                // Every customer gets a CPF, SP as the state and contributor type 1, so the rule
                // above applies to them.
                escalar("UPDATE Cliente SET Cpf = '12345678909', UF = 'SP', NomeCidade = 'CAMPINAS', CodTipoContribuinte = 1");
                escalar("UPDATE Empresa SET EmiteNFE = 'S'");
                // The first customer has two sales, 2 × 10 = 20 and 1 × 10 − 1 = 9; the second
                // customer has one sale of 10.
                foreach (var (c, quantidade, desconto) in new[] { (ana, 2m, 0m), (ana, 1m, 1m), (bia, 1m, 0m) })
                {
                    int venda = Convert.ToInt32(escalar("INSERT INTO VendaC (CodCliente, NomeCliente, CodEmp, Status, DataMovimento, TotalVenda) VALUES (@p0, 'CLIENTE', 1, 'F', @p1, @p2); SELECT CAST(SCOPE_IDENTITY() AS int)", c, DateTime.Today, quantidade * 10 - desconto));
                    escalar("INSERT INTO VendaD (CodigoVendaC, CodProduto, NomeProduto, Quantidade, PrecoVenda, PrecoTotal, DescontoTotal, Iten) VALUES (@p0, @p1, 'ARROZ', @p2, 10, @p3, @p4, 1)", venda, arroz, quantidade, quantidade * 10, desconto);
                }

                var tela = abre(new CriarNFeVendas());
                try
                {
                    pressiona(tela, "btnPesquisar");
                    var grade = campo<DataGridView>(tela, "dgvVendas");
                    foreach (DataGridViewRow linha in grade.Rows)
                        linha.Cells["colSelecionar"].Value = true;
                    // With every row ticked, the sales belong to two customers and the note is
                    // refused.
                    Assert.True(pressiona(tela, "btnCriarNFe").Contem("mesmo cliente"));
                    // Unticks the second customer's row, so only the first customer's two sales
                    // remain selected.
                    grade.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["colCodCliente"].Value.ToString() == bia.ToString()).Cells["colSelecionar"].Value = false;
                    var d = pressiona(tela, "btnCriarNFe");
                    Assert.True(d.Contem("criada como pendente"), string.Join("\n", d.Textos));
                    // The two sales placed on the note leave the grid, and one undisposed
                    // EmissaoNFE form is left open.
                    Assert.Equal(1, grade.Rows.Count);
                    Assert.Single(Application.OpenForms.OfType<EmissaoNFE>(), f => !f.IsDisposed);
                }
                finally
                {
                    // Closes every EmissaoNFE form, and then the screen, inside Dialogos.Executar.
                    // The list is copied first because closing a form changes
                    // Application.OpenForms.
                    Dialogos.Executar(() => { foreach (var f in Application.OpenForms.OfType<EmissaoNFE>().ToList()) f.Close(); tela.Close(); });
                }

                // Worked note: products 20 + 10 = 30, discount 1, total 29.
                int nota = (int)escalar("SELECT Codigo FROM NotaFiscalC WHERE ModeloNota = 'NFE' AND Status = 'PENDENTE' AND CodCliente = @p0 AND TotalProdutos = 30 AND Desconto = 1 AND TotalNota = 29", ana);
                // ICMS 18% of the base 30 is 5.40, with the base taken before the discount.
                Assert.Equal(5.4m, Convert.ToDecimal(escalar("SELECT ValorICMS FROM NotaFiscalC WHERE Codigo = @p0 AND BaseICMS = 30", nota)));
                // The note has two items, both carrying the rule's CFOP and the product's NCM, and
                // both sales now point to the note.
                Assert.Equal(2, (int)escalar("SELECT COUNT(*) FROM NotaFiscalD WHERE CodNotaFiscalC = @p0 AND CFOP = '5102' AND NCM = '10063021'", nota));
                Assert.Equal(2, (int)escalar("SELECT COUNT(*) FROM VendaC WHERE CodNotaFiscalC = @p0 AND CodCliente = @p1", nota, ana));
            }
        }

        // J044: an ad is saved with its products, its art drawn by AnuncioDinamico and stored on it, and deleted with its items.
        [Fact]
        public void AnuncioGravaOsProdutosGeraAArteEExclui()
        {
            using (new BancoTeste())
            {
                int picanha = produto("PICANHA KG", 59.90m, 30m, 0);
                var tela = abre(new CriarAnuncioMarketingDigital());
                try
                {
                    // Validation order: an empty title first, then an ad with no product.
                    Assert.True(clica(tela, "toolGravar").Contem("Título Não Pode Ficar em Branco"));
                    campo<TextBox>(tela, "txbTitulo").Text = "OFERTAS DA SEMANA";
                    Assert.True(clica(tela, "toolGravar").Contem("sem produto"));
                    campo<TextBox>(tela, "txbProduto").Text = picanha.ToString();
                    pressiona(tela, "btnInserir");
                    Assert.True(clica(tela, "toolGravar").Contem("Gravado com Sucesso"));
                    // The item stores the product's sale price of 59.90 at the moment it was
                    // inserted.
                    Assert.Equal(59.90m, Convert.ToDecimal(escalar("SELECT d.PrecoVenda FROM AnuncioD d JOIN AnuncioC c ON c.Codigo = d.CodAnuncioC WHERE c.Titulo = 'OFERTAS DA SEMANA' AND d.CodProduto = @p0", picanha)));

                    // Generating the art must raise no failure message and must leave a value in
                    // Arte.
                    var d = clica(tela, "toolGerarArte");
                    Assert.False(d.Contem("Não foi possível"), string.Join("\n", d.Textos));
                    Assert.NotEqual(DBNull.Value, escalar("SELECT Arte FROM AnuncioC"));

                    // Deleting the ad removes its header and its items.
                    Assert.True(clica(tela, "toolExcluir", respondeSim).Contem("Excluido com Sucesso"));
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM AnuncioC") + (int)escalar("SELECT COUNT(*) FROM AnuncioD"));
                }
                finally { tela.Close(); }
            }
        }

        // J052 CentroCusto, J053 PlanoContas (and J038 ControleMensalista, which asks the customer before going to the cloud):
        // an empty required field is refused; a record in use by a payable is kept; a deleted one is gone.
        [Fact]
        public void CentroDeCustoEPlanoDeContasRecusamVazioGuardamOEmUsoEExcluem()
        {
            using (new BancoTeste())
            {
                // With an empty customer code the search is refused before anything else happens.
                // The form is closed right away, outside any finally block.
                var mensalista = abre(new ControleMensalista());
                campo<TextBox>(mensalista, "txbCodCliente").Text = "";
                Assert.True(pressiona(mensalista, "btnPesquisar").Contem("Informe o código do cliente"));
                mensalista.Close();

                // The first element is cast to Form so the array's tuple type holds both screens.
                // Each entry carries the field whose emptiness is refused first, the table name,
                // and the ContaPagar column that references a record.
                foreach (var (tela, campoVazio, tabela, coluna) in new[] { ((Form)new CentroCusto(), "Descrição", "CentroCusto", "CodCentroCusto"), (new PlanoContas(), "Código", "PlanoContas", "CodPlanoContas") })
                {
                    abre(tela);
                    try
                    {
                        Assert.True(clica(tela, "toolGravar").Contem(campoVazio + " Não Pode Ficar em Branco"));
                        // PlanoContas takes a typed code, whereas CentroCusto's first refusal is
                        // for the description.
                        if (tela is PlanoContas)
                            campo<TextBox>(tela, "txbCodigo").Text = "3.01.01.001";
                        campo<TextBox>(tela, "txbDescricao").Text = "COMPRAS";
                        Assert.True(clica(tela, "toolGravar").Contem("gravado com sucesso"));
                        string codigo = escalar("SELECT Codigo FROM " + tabela + " WHERE Descricao = 'COMPRAS'").ToString();

                        // A payable that references the record; with it in place, the delete is
                        // refused as in use.
                        escalar("INSERT INTO ContaPagar (CodEmp, Valor, " + coluna + ") VALUES (1, 10, @p0)", codigo);
                        // Double-clicking cell (0, 0) of the list loads the record shown in its
                        // first row.
                        tela.GetType().GetMethod("dgvLista_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, new object[] { tela, new DataGridViewCellEventArgs(0, 0) });
                        Assert.True(clica(tela, "toolExcluir", respondeSim).Contem("em uso em contas a pagar"));
                        escalar("DELETE FROM ContaPagar");
                        // After the payable is removed the delete goes through; success is checked
                        // by the row being gone rather than by its message.
                        clica(tela, "toolExcluir", respondeSim);
                        Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM " + tabela + " WHERE Codigo = @p0", codigo));
                    }
                    finally { tela.Close(); }
                }
            }
        }
    }
}
