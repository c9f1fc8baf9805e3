/*
 * Integration tests for the stock, product, service and goods-entry screens, run against a
 * database scope opened by BancoTeste in each test. Every test seeds rows through Escalar, then
 * drives a real form: it writes into the form's private controls by reflection (Campo) and invokes
 * its event handlers directly (Chamar, Tecla). Any action that may open a modal window runs inside
 * Dialogos.Executar, which closes those windows or hands them to a responder lambda, and keeps
 * their texts for the assertions. Results are then read back with SQL. Some tests also touch
 * process-wide state: the static parametros fields, Console.Out, and local HTTP listeners on ports
 * reserved just before use.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Principal.Tests
{
    /// <summary>
    /// Seeding helpers hard-code company 1 in ProdutoEstoque and ProdutoPreco, and the SQL checks
    /// filter on CodEmp = 1 to match.
    /// </summary>
    public class EstoqueTests
    {
        /// <summary>
        /// Runs one SQL batch and returns ExecuteScalar's value: the first column of the first row,
        /// or null when nothing is selected. That is why a batch ending in SELECT
        /// CAST(SCOPE_IDENTITY() AS int) yields the new key, while a plain INSERT or UPDATE yields
        /// nothing useful.
        /// </summary>
        static object Escalar(string sql, params object[] valores)
        {
            var conn = new Conexao();
            var comando = new SqlCommand(sql, conn.conectar());
            // Parameters are named by position, so the first value is @p0, the second @p1, and so
            // on. A value may appear more than once in the SQL, as @p1 does in the price insert.
            for (int i = 0; i < valores.Length; i++)
                comando.Parameters.AddWithValue("@p" + i, valores[i]);
            // The connection is released only after the scalar has been read.
            object r = comando.ExecuteScalar();
            conn.desconectar();
            return r;
        }

        /// <summary>
        /// Creates an active product and its stock row for company 1, starting at 0 and not frozen.
        /// Every product in these tests starts from a known stock of zero.
        /// </summary>
        static int NovoProduto(string descricao, string permiteDecimal = "N")
        {
            // The INSERT and the identity SELECT share one batch, so SCOPE_IDENTITY returns this
            // insert's key.
            int codigo = Convert.ToInt32(Escalar("INSERT INTO Produto (Descricao, PermiteDecimal, Ativo) VALUES (@p0, @p1, 'S'); SELECT CAST(SCOPE_IDENTITY() AS int)", descricao, permiteDecimal));
            Escalar("INSERT INTO ProdutoEstoque (CodEmp, CodProduto, EstoqueAtual, EstoqueCongelado) VALUES (1, @p0, 0, 'N')", codigo);
            return codigo;
        }

        /// <summary>
        /// Reads current stock for company 1 only; a product with no row for that company gives an
        /// empty scalar.
        /// </summary>
        static decimal EstoqueAtual(int produto) =>
            Convert.ToDecimal(Escalar("SELECT EstoqueAtual FROM ProdutoEstoque WHERE CodProduto = @p0 AND CodEmp = 1", produto));

        /// <summary>
        /// GetField is searched on the object's runtime type. A name that does not exist there
        /// gives null, and the call then fails with a NullReferenceException rather than a clear
        /// message.
        /// </summary>
        static T Campo<T>(object dono, string nome) =>
            (T)dono.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(dono);

        /// <summary>
        /// Calls an event handler with a null sender and EventArgs.Empty. Handlers declared with a
        /// more specific EventArgs type cannot be called this way; key handlers go through Tecla.
        /// </summary>
        static void Chamar(object dono, string metodo) =>
            dono.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                .Invoke(dono, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// One stock adjustment through the AcertoEstoque screen for user ADMIN. opcao is the name
        /// of the radio button that chooses the kind of movement. The save must show a text
        /// containing "Sucesso", or the assertion fails and lists every dialog text seen.
        /// </summary>
        static void Acertar(int produto, string opcao, string quantidade)
        {
            // The code is passed as a string, together with what it refers to (PRODUTO) and the
            // user that is stored with the movement.
            var form = new AcertoEstoque(produto.ToString(), "PRODUTO", "ADMIN");
            form.Show();
            Campo<RadioButton>(form, opcao).Checked = true;
            Campo<TextBox>(form, "txbQuantidade").Text = quantidade;
            // The save handler shows its confirmation as a modal MessageBox. Running it under
            // Dialogos records that text and closes the box, so the call returns.
            var d = Dialogos.Executar(() => Chamar(form, "salvarToolStripMenuItem_Click"));
            Assert.True(d.Contem("Sucesso"), string.Join("\n", d.Textos));
            form.Close();
        }

        [Fact]
        public void AcertoEstoque_EntradaSomaSaidaSubtraiAtualSubstitui()
        {
            using (new BancoTeste())
            {
                int produto = NovoProduto("ARROZ 5KG");
                Acertar(produto, "radioEntrada", "10");
                Assert.Equal(10m, EstoqueAtual(produto));
                Acertar(produto, "radioEntrada", "5");
                Assert.Equal(15m, EstoqueAtual(produto));
                Acertar(produto, "radioSaida", "3");
                Assert.Equal(12m, EstoqueAtual(produto));
                // The second "Atual" (9) ignores the 7 before it, which shows it replaces the
                // stock rather than adding to it.
                Acertar(produto, "radioAtual", "7");
                Assert.Equal(7m, EstoqueAtual(produto));
                Acertar(produto, "radioAtual", "9");
                Assert.Equal(9m, EstoqueAtual(produto));
                Assert.Equal(5, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM Estoque WHERE CodProduto = @p0 AND Usuario = 'ADMIN'", produto)));
            }
        }
    
        /// <summary>
        /// Builds a scale product: a new FRIOS section each call, a zero-stock product, scale
        /// fields (code, type, scale description, optional validity), and a company-1 price row.
        /// The price row has cost 1, cash and term prices equal to preco, and no promotion.
        /// </summary>
        static int ProdutoBalanca(string descricao, int codigoBalanca, string tipo, string descricaoBalanca, decimal preco, object validade)
        {
            object secao = Escalar("INSERT INTO Secao (Descricao) VALUES ('FRIOS'); SELECT CAST(SCOPE_IDENTITY() AS int)");
            int codigo = NovoProduto(descricao);
            // A null validity is stored as DBNull.Value, because AddWithValue cannot take a bare
            // null.
            Escalar("UPDATE Produto SET ProdutoBal = 'S', CodigoBalanca = @p1, TipoBalanca = @p2, DescricaoBalanca = @p3, ValidadeBalanca = @p4, CodSecao = @p5 WHERE Codigo = @p0",
                codigo, codigoBalanca, tipo, descricaoBalanca, validade ?? DBNull.Value, secao);
            // @p1 is used for both PrecoVenda and PrecoVendaPrazo, so cash and term prices are the
            // same.
            Escalar("INSERT INTO ProdutoPreco (CodEmp, CodProduto, PrecoCusto, PrecoVenda, PrecoVendaPrazo, PrecoPromocao) VALUES (1, @p0, 1, @p1, @p1, 0)", codigo, preco);
            return codigo;
        }

        [Fact]
        public void CargaBalanca_FilizolaEToledoGravamOsCamposDeLarguraFixa()
        {
            using (var banco = new BancoTeste())
            {
                ProdutoBalanca("QUEIJO MUSSARELA", 123, "P", "QUEIJO MUSSARELA FATIADO KG", 12.5m, 15);
                ProdutoBalanca("PAO FRANCES", 7, "U", "PAO", 0.9m, null);
                string pasta = Path.Combine(banco.Caminho, "carga");
                Directory.CreateDirectory(pasta);

                var form = new CargaBalanca();
                // Showing the form may itself raise dialogs, so Show runs under Dialogos as well.
                Dialogos.Executar(() => form.Show());
                Campo<TextBox>(form, "txbCaminhoCarga").Text = pasta;
                Campo<RadioButton>(form, "radioFilizola").Checked = true;
                Assert.True(Dialogos.Executar(() => Chamar(form, "btnGerarCarga_Click")).Contem("sucesso"));
                // Filizola CADTXT: a six-digit zero-padded code, the scale type, and the scale
                // description cut or padded to 22 characters. "QUEIJO MUSSARELA FATIA" is exactly
                // 22, and "PAO" gets 19 spaces. Price and validity digits follow.
                Assert.Equal(new[] { "000007UPAO" + new string(' ', 19) + "0000090000", "000123PQUEIJO MUSSARELA FATIA0001250015" },
                    File.ReadAllLines(Path.Combine(pasta, "CADTXT.txt")));
                // SETORTXT has one line per scale product, each starting with the sector name
                // GERAL padded to 12 characters.
                Assert.Equal(new[] { "GERAL       0000070007000", "GERAL       0001230123000" }, File.ReadAllLines(Path.Combine(pasta, "SETORTXT.txt")));

                // The same form and folder are reused; only the radio button changes, so the
                // second run must write the Toledo file.
                Campo<RadioButton>(form, "radioToledo").Checked = true;
                Assert.True(Dialogos.Executar(() => Chamar(form, "btnGerarCarga_Click")).Contem("sucesso"));
                // Toledo TxItens keeps the full description. Traced for PAO: "01", a digit that is
                // 1 for type U and 0 for P, code 000007, price 000090 (0,90 in cents), validity
                // 000. QUEIJO has 001250 and 015.
                Assert.Equal(new[] { "01001000007000090000PAO", "01000000123001250015QUEIJO MUSSARELA FATIADO KG" },
                    File.ReadAllLines(Path.Combine(pasta, "TxItens.txt")));
                // The chosen scale model is persisted in Parametros.ini under the database folder,
                // section BALANCA, key TIPO.
                Assert.Equal("TOLEDO", new IniFile(Path.Combine(banco.Caminho, "Parametros.ini")).IniReadValue("BALANCA", "TIPO"));
                form.Close();
            }
        }

        [Fact]
        public void ExportarEPrice_GravaEanOuCodigoDescricaoEPreco()
        {
            using (var banco = new BancoTeste())
            {
                int queijo = ProdutoBalanca("QUEIJO", 1, "P", "QUEIJO", 12.5m, 10);
                int pao = ProdutoBalanca("PAO", 2, "U", "PAO", 0.9m, 1);
                Escalar("INSERT INTO EAN (CodProduto, EAN) VALUES (@p0, '7891234567895')", queijo);
                string arquivo = Path.Combine(banco.Caminho, "eprice.txt");

                var form = new Principal.Aplicacoes.ExportarEPrice();
                form.Show();
                // The responder from Apoio.SalvarComo is built with the target path, so the file
                // lands at arquivo.
                var d = Dialogos.Executar(() => Chamar(form, "btnExportar_Click"), Apoio.SalvarComo(arquivo));
                Assert.True(d.Contem("sucesso"), string.Join("\n", d.Textos));
                // Line order in the file is not fixed by the test; sorting by length puts the
                // shorter PAO line first. Prices are written with a comma and two decimals (0,90
                // and 12,50).
                Assert.Equal(new[] { pao + "|PAO|0,90|", "7891234567895|QUEIJO|12,50|" }, File.ReadAllLines(arquivo).OrderBy(l => l.Length));
                form.Close();
            }
        }

        [Fact]
        public void CadServico_GravaPrecoEmCadaEmpresaAlteraPorEmpresaERecusaDuplicado()
        {
            using (new BancoTeste())
            {
                Escalar("INSERT INTO Empresa (Razao, Fantasia) VALUES ('FILIAL LTDA', 'FILIAL')");
                var form = new CadServico();
                form.Show();
                Campo<TextBox>(form, "txbDescricao").Text = "INSTALACAO DE ANTENA";
                Campo<TextBox>(form, "txbPrecoCusto").Text = "10,00";
                Campo<TextBox>(form, "txbPrecoVenda").Text = "25,00";
                Campo<TextBox>(form, "txbMargem").Text = "150,00";
                Assert.True(Dialogos.Executar(() => Chamar(form, "salvarToolStripMenuItem_Click")).Contem("Sucesso"));
                int servico = Convert.ToInt32(Escalar("SELECT Codigo FROM Servico WHERE Descricao = 'INSTALACAO DE ANTENA'"));
                Assert.Equal(2, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM ServicoPreco WHERE CodServico = @p0 AND PrecoVenda = 25", servico)));

                Campo<TextBox>(form, "txbCodigo").Text = servico.ToString();
                // The per-company price editor opens as a modal. The responder edits company 2's
                // cell and returns true, so Dialogos does not close the window; the queued save
                // does.
                Dialogos.Executar(() => Chamar(form, "btnPrecosEmpresas_Click"), f =>
                {
                    if (!(f is PrecoServicoEmpresa))
                        return false;
                    var grade = Campo<DataGridView>(f, "dgvPrecos");
                    // First throws if no row has CodEmp "2". The value is typed as text with a
                    // comma, the way a user would enter it.
                    grade.Rows.Cast<DataGridViewRow>().First(r => r.Cells["CodEmp"].Value.ToString() == "2").Cells["PrecoVenda"].Value = "30,00";
                    // BeginInvoke posts the save to the message loop, so it runs after the timer
                    // tick that called the responder has returned, not inside it.
                    f.BeginInvoke((Action)(() => Chamar(f, "btnGravar_Click")));
                    return true;
                });
                // Only company 2 changes, to 30; company 1 keeps 25.
                Assert.Equal(30m, Convert.ToDecimal(Escalar("SELECT PrecoVenda FROM ServicoPreco WHERE CodServico = @p0 AND CodEmp = 2", servico)));
                Assert.Equal(25m, Convert.ToDecimal(Escalar("SELECT PrecoVenda FROM ServicoPreco WHERE CodServico = @p0 AND CodEmp = 1", servico)));

                // Clearing the code makes the next save an insert of the same description. It must
                // be refused with "já existe", and the table must still hold one service.
                Campo<TextBox>(form, "txbCodigo").Text = "";
                Campo<TextBox>(form, "txbDescricao").Text = "INSTALACAO DE ANTENA";
                Campo<TextBox>(form, "txbPrecoCusto").Text = "10,00";
                Campo<TextBox>(form, "txbPrecoVenda").Text = "25,00";
                Assert.True(Dialogos.Executar(() => Chamar(form, "salvarToolStripMenuItem_Click")).Contem("já existe"));
                Assert.Equal(1, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM Servico")));
                form.Close();
            }
        }

        /// <summary>
        /// Calls a private KeyDown handler with the given key. Unlike Chamar, only non-public
        /// methods are searched.
        /// </summary>
        static void Tecla(object dono, string metodo, Keys tecla) =>
            dono.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dono, new object[] { null, new KeyEventArgs(tecla) });

        [Fact]
        public void TransformacaoMateriaPrima_RetiraProdutoEntraMateriaPrimaPeloFatorERecalculaCusto()
        {
            using (new BancoTeste())
            {
                int peca = ProdutoBalanca("PECA DE PRESUNTO", 1, "P", "PECA", 50m, 10);
                int fatiado = ProdutoBalanca("PRESUNTO FATIADO", 2, "P", "FATIADO", 40m, 5);
                // The sliced product gets TipoProduto '2' before it is looked up in the
                // raw-material box.
                Escalar("UPDATE Produto SET TipoProduto = '2' WHERE Codigo = @p0", fatiado);
                Escalar("UPDATE ProdutoPreco SET PrecoCusto = 10 WHERE CodProduto = @p0", peca);
                var form = new Principal.Aplicacoes.TransformacaoProdutoMateriaPrima();
                form.Show();
                Campo<TextBox>(form, "txbBuscaProdutoMP").Text = fatiado.ToString();
                // Return in each search box runs its lookup. The assertion after the second one
                // checks that the code box was filled from it.
                Tecla(form, "txbBuscaProdutoMP_KeyDown", Keys.Return);
                Campo<TextBox>(form, "txbBuscaProduto").Text = peca.ToString();
                Tecla(form, "txbBuscaProduto_KeyDown", Keys.Return);
                Assert.Equal(peca.ToString(), Campo<TextBox>(form, "txbCodProduto").Text);
                Campo<TextBox>(form, "txbFatoraConversao").Text = "3";
                Campo<TextBox>(form, "txbQuantidade").Text = "2";
                var d = Dialogos.Executar(() => Chamar(form, "btnGravar_Click"));
                // The save must finish without any modal window at all.
                Assert.Empty(d.Textos);
                Assert.Equal(-2m, EstoqueAtual(peca));
                Assert.Equal(6m, EstoqueAtual(fatiado));
                Assert.Equal(3.33m, Convert.ToDecimal(Escalar("SELECT PrecoCusto FROM ProdutoPreco WHERE CodProduto = @p0", fatiado)));
                form.Close();
            }
        }

        /// <summary>
        /// Fills every field the product save reads, writing both codes and display names for
        /// section and taxation because no lookup handler runs. Prices use a comma decimal, and the
        /// EAN is taken as given.
        /// </summary>
        static void PreencheProduto(Produto form, string descricao, string ean, int secao, int tributacao)
        {
            Campo<TextBox>(form, "txbDescricao").Text = descricao;
            Campo<TextBox>(form, "txbCodSecao").Text = secao.ToString();
            Campo<TextBox>(form, "txbSecao").Text = "FRIOS";
            Campo<TextBox>(form, "txbUnidade").Text = "KG";
            Campo<TextBox>(form, "txbNCM").Text = "04061010";
            Campo<TextBox>(form, "txbCodTributacao").Text = tributacao.ToString();
            Campo<TextBox>(form, "txbNomeTributacao").Text = "TRIBUTADO 18";
            Campo<TextBox>(form, "txbPrecoCusto").Text = "10,00";
            Campo<TextBox>(form, "txbPrecoVenda").Text = "15,50";
            Campo<TextBox>(form, "txbEAN").Text = ean;
        }

        [Fact]
        public void Produto_CadastraComEanPrecoETributacaoEncontraDeNovoERecusaEanDuplicado()
        {
            using (new BancoTeste())
            {
                Escalar("UPDATE Empresa SET EmiteNFE = 'S'");
                int secao = Convert.ToInt32(Escalar("INSERT INTO Secao (Descricao) VALUES ('FRIOS'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                int tributacao = Convert.ToInt32(Escalar("INSERT INTO TributacaoC (Descricao) VALUES ('TRIBUTADO 18'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                Escalar("INSERT INTO NCM (NCM, Descricao) VALUES ('04061010', 'QUEIJO MUSSARELA')");
                var form = new Produto();
                Dialogos.Executar(() => form.Show());
                PreencheProduto(form, "QUEIJO MINAS", "7891234567895", secao, tributacao);
                Campo<TextBox>(form, "txbEstoque").Text = "4";
                var d = Dialogos.Executar(() => Chamar(form, "salvarToolStripMenuItem_Click"));
                // A clean save shows nothing. The new product is then found through its EAN row,
                // and the price, taxation code and typed stock of 4 are checked.
                Assert.Empty(d.Textos);
                int codigo = Convert.ToInt32(Escalar("SELECT CodProduto FROM EAN WHERE EAN = '7891234567895'"));
                Assert.Equal(15.5m, Convert.ToDecimal(Escalar("SELECT PrecoVenda FROM ProdutoPreco WHERE CodProduto = @p0 AND CodEmp = 1", codigo)));
                Assert.Equal(tributacao.ToString(), Escalar("SELECT CodTributacao FROM Produto WHERE Codigo = @p0", codigo).ToString());
                Assert.Equal(4m, EstoqueAtual(codigo));

                // The search window opens modally. The responder selects the first row and fires
                // its double-click, which sends the code back to txbCodigo; returning false then
                // lets Dialogos close the window.
                Dialogos.Executar(() => Chamar(form, "clienteToolStripMenuItem_Click"), f =>
                {
                    if (!(f is BuscaProduto))
                        return false;
                    var grade = Campo<DataGridView>(f, "dgvDados");
                    grade.CurrentCell = grade.Rows[0].Cells[0];
                    Chamar(f, "dgvDados_DoubleClick");
                    return false;
                });
                Assert.Equal(codigo.ToString(), Campo<TextBox>(form, "txbCodigo").Text);
                // Leaving the code box loads the saved product back into the form.
                Dialogos.Executar(() => Chamar(form, "txbCodigo_Leave"));
                Assert.Equal("QUEIJO MINAS", Campo<TextBox>(form, "txbDescricao").Text);
                Assert.Equal("04061010", Campo<TextBox>(form, "txbNCM").Text);
                Assert.Contains("15,50", Campo<TextBox>(form, "txbPrecoVenda").Text);

                // Clear and refill with a different description but the same EAN. The save must be
                // refused with a message naming the product that owns the EAN, and Produto must
                // still have one row.
                Dialogos.Executar(() => Chamar(form, "toolLimpar_Click"));
                PreencheProduto(form, "QUEIJO PRATO", "7891234567895", secao, tributacao);
                d = Dialogos.Executar(() => Chamar(form, "salvarToolStripMenuItem_Click"));
                Assert.True(d.Contem("EAN já existente para o produto " + codigo), string.Join("\n", d.Textos));
                Assert.Equal(1, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM Produto")));
                form.Close();
            }
        }

        // URL_API_IA aponta para esta escuta: ela guarda o caminho e o corpo do pedido e responde 503 (serviço fora do ar).
        static System.Threading.Tasks.Task<string> PedidoIA()
        {
            // Port 0 makes the OS pick a free loopback port. It is read and released, then reused
            // for the HttpListener prefix, which must end with "/".
            var porta = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            porta.Start();
            string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)porta.LocalEndpoint).Port + "/v1/";
            porta.Stop();
            var servidor = new System.Net.HttpListener();
            servidor.Prefixes.Add(url);
            servidor.Start();
            // URL_API_IA is stored for company 0 and points at this listener's /v1/ prefix.
            Escalar("INSERT INTO ParametroDinamico (CodEmp, Parametro, Grupo, Descricao, Valor, ValorPadrao) VALUES (0, 'URL_API_IA', 'IA', 'URL', @p0, '')", url);
            // Only the first request is served. The task yields its path and body, replies 503,
            // and shuts the listener down.
            return servidor.GetContextAsync().ContinueWith(t =>
            {
                string pedido = t.Result.Request.Url.AbsolutePath + " " + new StreamReader(t.Result.Request.InputStream).ReadToEnd();
                t.Result.Response.StatusCode = 503;
                t.Result.Response.Close();
                servidor.Close();
                return pedido;
            });
        }

        [Fact]
        public void Produto_BotaoDaAbaImagemPedeAImagemPromocionalDoProduto()
        {
            using (new BancoTeste())
            {
                // The listener is started and registered before the form opens.
                var pedido = PedidoIA();
                var saida = new StringWriter();
                TextWriter console = Console.Out;
                Console.SetOut(saida);
                try
                {
                    var form = new Produto();
                    Dialogos.Executar(() => form.Show());
                    Campo<TextBox>(form, "txbDescricao").Text = "QUEIJO COALHO";
                    Campo<TabControl>(form, "tabProduto").SelectedTab = Campo<TabPage>(form, "tabImagem");
                    // The click and the wait share one Dialogos scope, so dialogs raised during
                    // the request are closed while the test waits up to 15000 ms for "Erro: ".
                    Dialogos.Executar(() =>
                    {
                        Campo<Button>(form, "btnImagemPromocional").PerformClick();
                        Apoio.Esperar(() => saida.ToString().Contains("Erro: "), 15000);
                    });
                    // Result blocks until the request has arrived. It must go to the
                    // images/generations path and carry the product description in its body.
                    Assert.StartsWith("/v1/images/generations", pedido.Result);
                    Assert.Contains("Produto: QUEIJO COALHO", pedido.Result);
                    Assert.Contains("Erro: Serviço de IA respondeu 503", saida.ToString());
                    form.Close();
                }
                finally { Console.SetOut(console); }
            }
        }

        [Fact]
        public void Produto_SemMovimentoEExcluido()
        {
            using (new BancoTeste())
            {
                int codigo = NovoProduto("QUEIJO MINAS");
                Escalar("INSERT INTO ProdutoPreco (CodEmp, CodProduto, PrecoCusto, PrecoVenda, PrecoVendaPrazo, PrecoPromocao) VALUES (1, @p0, 1, 5, 5, 0)", codigo);
                var form = new Produto();
                Dialogos.Executar(() => form.Show());
                Campo<TextBox>(form, "txbCodigo").Text = codigo.ToString();
                Dialogos.Executar(() => Chamar(form, "txbCodigo_Leave"));
                Assert.Equal("QUEIJO MINAS", Campo<TextBox>(form, "txbDescricao").Text);
                var d = Dialogos.Executar(() => Chamar(form, "excluirToolStripMenuItem_Click"), Apoio.ResponderSim);
                form.Close();
                Assert.True(d.Contem("Cadastro Excluido com Sucesso"), string.Join("\n", d.Textos));
                Assert.Equal(0, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM Produto WHERE Codigo = @p0", codigo)));
            }
        }

        /// <summary>
        /// Seeds a chart-of-accounts entry, a cost centre and an active supplier with the given
        /// CNPJ, and returns the supplier's key. The account code is fixed at "2.01", so it is
        /// meant to be called once per database.
        /// </summary>
        static int Fornecedor(string cnpj)
        {
            object plano = "2.01";
            Escalar("INSERT INTO PlanoContas (Codigo, Descricao) VALUES (@p0, 'COMPRAS')", plano);
            object centro = Escalar("INSERT INTO CentroCusto (Descricao) VALUES ('LOJA'); SELECT CAST(SCOPE_IDENTITY() AS int)");
            return Convert.ToInt32(Escalar("INSERT INTO Fornecedor (Nome, Cnpj, Inativo, CodPlanoContas, CodCentroCustos) VALUES ('DISTRIBUIDORA SUL', @p0, 'N', @p1, @p2); SELECT CAST(SCOPE_IDENTITY() AS int)", cnpj, plano, centro));
        }

        // Answers the payables dialog of the entry: two instalments, the first in 30 days.
        static bool DuasParcelas(Form f)
        {
            if (!(f is Principal.Aplicacoes.ContaPagarEntradaMercadoria))
                return false;
            // The first due date is typed in dd/MM/yyyy; the 30-day gap and two instalments
            // follow. btnGerar_Click builds the instalments before the queued save runs.
            Campo<TextBox>(f, "txbVencimentoEntrada").Text = DateTime.Today.AddDays(30).ToString("dd/MM/yyyy");
            Campo<TextBox>(f, "txbDias").Text = "30";
            Campo<TextBox>(f, "txbParcela").Text = "2";
            Chamar(f, "btnGerar_Click");
            // Returning true keeps Dialogos from closing the payables window, so the posted save
            // closes it.
            f.BeginInvoke((Action)(() => Chamar(f, "btnGravar_Click")));
            return true;
        }

        [Fact]
        public void EntradaManual_AumentaEstoqueAtualizaCustoEPrecoEGeraContasAPagar()
        {
            using (new BancoTeste())
            {
                new Principal.Classes.BuscaParametroDinamico().buscaParametroDinamico("LANCA_CONTA_PAGAR_FINAL_ENTRADA", 1, "ENTRADA_MERCADORIA", "CONTA A PAGAR NO FINAL DA ENTRADA", "S");
                int fornecedor = Fornecedor("22333444000155");
                int produto = ProdutoBalanca("LEITE INTEGRAL 1L", 1, "U", "LEITE", 6m, 0);
                Acertar(produto, "radioEntrada", "3");
                var form = new EntradaMercadoria(false, "");
                Dialogos.Executar(() => form.Show());
                Campo<TextBox>(form, "txbCodFornecedor").Text = fornecedor.ToString();
                Campo<TextBox>(form, "txbFornecedor").Text = "DISTRIBUIDORA SUL";
                Campo<TextBox>(form, "txbNumeroNota").Text = "1234";
                Campo<TextBox>(form, "txbCodProduto").Text = produto.ToString();
                Campo<TextBox>(form, "txbQuantidade").Text = "10";
                Campo<TextBox>(form, "txbPrecoCusto").Text = "4,50";
                Campo<TextBox>(form, "txbPrecoCustoTotal").Text = "45,00";
                Campo<TextBox>(form, "txbNovoPrecoCusto").Text = "4,50";
                Campo<TextBox>(form, "txbPrecoVendaVista").Text = "7,00";
                Campo<TextBox>(form, "txbPrecoVendaPrazo").Text = "7,00";
                // 55,56 is the markup from 4,50 to 7,00: 7 / 4,5 − 1 ≈ 0,5556.
                Campo<TextBox>(form, "txbMargem").Text = "55,56";
                // Inserting the item into the grid must raise no dialog.
                var d = Dialogos.Executar(() => Chamar(form, "btnInserir_Click"));
                Assert.Empty(d.Textos);
                d = Dialogos.Executar(() => Chamar(form, "salvarToolStripMenuItem_Click"), DuasParcelas);
                // Any dialog text containing "rro", as in "Erro" or "erro", fails the test and
                // lists all texts.
                Assert.False(d.Contem("rro"), string.Join("\n", d.Textos));

                Assert.Equal(13m, EstoqueAtual(produto));
                Assert.Equal(4.5m, Convert.ToDecimal(Escalar("SELECT PrecoCusto FROM ProdutoPreco WHERE CodProduto = @p0 AND CodEmp = 1", produto)));
                Assert.Equal(7m, Convert.ToDecimal(Escalar("SELECT PrecoVenda FROM ProdutoPreco WHERE CodProduto = @p0 AND CodEmp = 1", produto)));
                int entrada = Convert.ToInt32(Escalar("SELECT Codigo FROM EntradaC WHERE CodFornecedor = @p0 AND NumeroNota = 1234", fornecedor));
                // The payables are matched to this entry through CodigoEntradaC, and the
                // instalments must add up to the note total of 45.
                Assert.Equal(45m, Convert.ToDecimal(Escalar("SELECT SUM(Valor) FROM ContaPagar WHERE CodFornecedor = @p0 AND CodigoEntradaC = @p1", fornecedor, entrada)));
                Assert.Equal(2, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM ContaPagar WHERE CodigoEntradaC = @p0", entrada)));
                form.Dispose();
            }
        }

        /// <summary>
        /// The 44-character access key is used as the infNFe Id, the protocol's chNFe, the XML file
        /// name, and the ChaveXML value checked after import.
        /// </summary>
        const string Chave = "35260122333444000155550010000045671000045678";

        /// <summary>
        /// Default ICMS block for the item, with no ST.
        /// </summary>
        const string Icms102 = "<ICMSSN102><orig>0</orig><CSOSN>102</CSOSN></ICMSSN102>";

        /// <summary>
        /// Builds a processed NF-e XML with one item: supplier code A77, 2 boxes (CX) at 60,00,
        /// total 120,00. vencimento is the single duplicate's due date. The ST and FCP-ST totals
        /// and vNF can be overridden, and vNF is also the duplicate's value.
        /// </summary>
        static string NotaFornecedor(string vencimento, string icms = Icms102, string st = "0.00", string fcpSt = "0.00", string vNF = "120.00") =>
            "<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><NFe><infNFe Id=\"NFe" + Chave + "\" versao=\"4.00\">" +
            "<ide><cUF>35</cUF><natOp>VENDA DE MERCADORIA</natOp><mod>55</mod><serie>1</serie><nNF>4567</nNF><dhEmi>2026-01-10T10:00:00-03:00</dhEmi></ide>" +
            "<emit><CNPJ>22333444000155</CNPJ><xNome>DISTRIBUIDORA SUL</xNome><enderEmit><xLgr>RUA A</xLgr><nro>1</nro><xBairro>CENTRO</xBairro><xMun>SANTOS</xMun><UF>SP</UF><CEP>11000000</CEP></enderEmit><IE>123</IE></emit>" +
            "<det nItem=\"1\"><prod><cProd>A77</cProd><cEAN>SEM GTIN</cEAN><xProd>LEITE INTEGRAL CX 12</xProd><NCM>04012010</NCM><CFOP>5102</CFOP><uCom>CX</uCom>" +
            "<qCom>2.0000</qCom><vUnCom>60.00</vUnCom><vProd>120.00</vProd></prod><imposto><ICMS>" + icms + "</ICMS></imposto></det>" +
            "<total><ICMSTot><vBC>0.00</vBC><vICMS>0.00</vICMS><vST>" + st + "</vST><vFCPST>" + fcpSt + "</vFCPST><vProd>120.00</vProd><vFrete>0.00</vFrete><vDesc>0.00</vDesc><vIPI>0.00</vIPI><vOutro>0.00</vOutro><vNF>" + vNF + "</vNF></ICMSTot></total>" +
            "<cobr><dup><nDup>001</nDup><dVenc>" + vencimento + "</dVenc><vDup>" + vNF + "</vDup></dup></cobr></infNFe></NFe>" +
            "<protNFe><infProt><tpAmb>2</tpAmb><chNFe>" + Chave + "</chNFe><nProt>135260000000001</nProt><cStat>100</cStat></infProt></protNFe></nfeProc>";

        [Fact]
        public void EntradaPorXml_EstoqueSobeQuantidadeVezesEmbalagemCustoPorUnidadeEPagarDasDuplicatas()
        {
            using (var banco = new BancoTeste())
            {
                new Principal.Classes.BuscaParametroDinamico().buscaParametroDinamico("LANCA_CONTA_PAGAR_FINAL_ENTRADA", 1, "ENTRADA_MERCADORIA", "CONTA A PAGAR NO FINAL DA ENTRADA", "S");
                // The CNPJ is stored formatted and copied into Cpf as well, which is how the XML's
                // unformatted CNPJ is expected to find this supplier.
                int fornecedor = Fornecedor("22.333.444/0001-55");
                Escalar("UPDATE Fornecedor SET Cpf = Cnpj WHERE Codigo = @p0", fornecedor);
                int produto = ProdutoBalanca("LEITE INTEGRAL 1L", 1, "U", "LEITE", 6m, 0);
                // Links supplier code A77 to the product with a pack of 12; this row turns boxes
                // into units.
                Escalar("INSERT INTO ProdutoFornecedor (CodFornecedor, CodProduto, CodProdutoFornecedor, NomeFornecedor, QuantidadeEmbalagem) VALUES (@p0, @p1, 'A77', 'DISTRIBUIDORA SUL', 12)", fornecedor, produto);
                Acertar(produto, "radioEntrada", "5");
                string pasta = Path.Combine(banco.Caminho, "C:", "ObvaNo", "Documentos Eletronicos", "XML Fornecedor");
                Directory.CreateDirectory(pasta);
                // The file name is the key followed by -procNFe.xml, and the due date is written
                // in the XML's yyyy-MM-dd form.
                File.WriteAllText(Path.Combine(pasta, Chave + "-procNFe.xml"), NotaFornecedor(DateTime.Today.AddDays(28).ToString("yyyy-MM-dd")));

                EntradaMercadoria form = AbreEntradaPorXml();
                Assert.Equal(fornecedor.ToString(), Campo<TextBox>(form, "txbCodFornecedor").Text);
                // This responder only saves the payables window as generated from the XML
                // duplicates, without editing it.
                var d = Dialogos.Executar(() => Chamar(form, "salvarToolStripMenuItem_Click"), f =>
                {
                    if (!(f is Principal.Aplicacoes.ContaPagarEntradaMercadoria))
                        return false;
                    f.BeginInvoke((Action)(() => Chamar(f, "btnGravar_Click")));
                    return true;
                });
                Assert.False(d.Contem("rro"), string.Join("\n", d.Textos));

                Assert.Equal(29m, EstoqueAtual(produto));
                Assert.Equal(24m, Convert.ToDecimal(Escalar("SELECT Quantidade FROM EntradaD WHERE CodProduto = @p0", produto)));
                Assert.Equal(60m, Convert.ToDecimal(Escalar("SELECT CustoUnitarioNota FROM EntradaD WHERE CodProduto = @p0", produto)));
                Assert.Equal(5m, Convert.ToDecimal(Escalar("SELECT PrecoCusto FROM ProdutoPreco WHERE CodProduto = @p0 AND CodEmp = 1", produto)));
                Assert.Equal(9m, Convert.ToDecimal(Escalar("SELECT PrecoVenda FROM ProdutoPreco WHERE CodProduto = @p0 AND CodEmp = 1", produto)));
                Assert.Equal(Chave, Escalar("SELECT ChaveXML FROM EntradaC WHERE NumeroNota = 4567"));
                Assert.Equal(120m, Convert.ToDecimal(Escalar("SELECT SUM(Valor) FROM ContaPagar WHERE CodFornecedor = @p0", fornecedor)));
                // The due date comes from the duplicate's dVenc, not from a typed value.
                Assert.Equal(DateTime.Today.AddDays(28), Convert.ToDateTime(Escalar("SELECT DataVencimento FROM ContaPagar WHERE CodFornecedor = @p0", fornecedor)));
                form.Dispose();
            }
        }

        // Opens the entry of the supplier's XML Chave as the XML import does, answering the sale price dialog with 9,00; returns it with its one item in the grid.
        private static EntradaMercadoria AbreEntradaPorXml()
        {
            // Assigned inside the action, which runs synchronously within Executar, so form is set
            // before it is used below.
            EntradaMercadoria form = null;
            var d = Dialogos.Executar(() =>
            {
                form = EntradaMercadoria.Abrir(true, Chave);
                var grade = Campo<DataGridView>(form, "dgvProduto");
                // Pumps messages while waiting: at most 400 passes of 50 ms, about 20 s, until the
                // grid gets a row. DoEvents lets the Dialogos timer and the form's loading run.
                for (int i = 0; i < 400 && grade.RowCount == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            }, f =>
            {
                if (!(f is AlteraPrecoEntradaMercadoria))
                    return false;
                Campo<TextBox>(f, "txbPrecoVenda").Text = "9,00";
                // The posted confirm lets the price dialog close itself, so the typed 9,00 is what
                // is applied.
                f.BeginInvoke((Action)(() => Chamar(f, "btnConfirmar_Click")));
                return true;
            });
            // Exactly one grid row is expected. On failure, the dialog texts gathered while
            // loading are shown.
            Assert.True(Campo<DataGridView>(form, "dgvProduto").RowCount == 1, string.Join("\n", d.Textos));
            return form;
        }

        // An ICMS10 item (CST 10, ICMS with ST): its ST and FCP-ST come into the grid's columns 22/23, are added to the
        // cost and are recorded with the entry's item.
        [Fact]
        public void EntradaPorXml_ItemIcms10GravaIcmsStEFcpSomadosAoCusto()
        {
            using (var banco = new BancoTeste())
            {
                int fornecedor = Fornecedor("22.333.444/0001-55");
                Escalar("UPDATE Fornecedor SET Cpf = Cnpj WHERE Codigo = @p0", fornecedor);
                int produto = ProdutoBalanca("LEITE INTEGRAL 1L", 1, "U", "LEITE", 6m, 0);
                Escalar("INSERT INTO ProdutoFornecedor (CodFornecedor, CodProduto, CodProdutoFornecedor, NomeFornecedor, QuantidadeEmbalagem) VALUES (@p0, @p1, 'A77', 'DISTRIBUIDORA SUL', 12)", fornecedor, produto);
                string pasta = Path.Combine(banco.Caminho, "C:", "ObvaNo", "Documentos Eletronicos", "XML Fornecedor");
                Directory.CreateDirectory(pasta);
                File.WriteAllText(Path.Combine(pasta, Chave + "-procNFe.xml"), NotaFornecedor(DateTime.Today.AddDays(28).ToString("yyyy-MM-dd"),
                    "<ICMS10><orig>0</orig><CST>10</CST><modBC>3</modBC><vBC>120.00</vBC><pICMS>18.00</pICMS><vICMS>21.60</vICMS>" +
                    "<modBCST>4</modBCST><pMVAST>40.00</pMVAST><vBCST>168.00</vBCST><pICMSST>18.00</pICMSST><vICMSST>8.64</vICMSST>" +
                    "<vBCFCPST>168.00</vBCFCPST><pFCPST>2.00</pFCPST><vFCPST>3.36</vFCPST></ICMS10>", "8.64", "3.36", "132.00"));

                EntradaMercadoria form = AbreEntradaPorXml();
                // No responder is given here, and the payables parameter is not set in this test.
                var d = Dialogos.Executar(() => Chamar(form, "salvarToolStripMenuItem_Click"));
                Assert.False(d.Contem("rro"), string.Join("\n", d.Textos));

                Assert.Equal(8.64m, Convert.ToDecimal(Escalar("SELECT ValorICMSST FROM EntradaD WHERE CodProduto = @p0", produto)));
                Assert.Equal(3.36m, Convert.ToDecimal(Escalar("SELECT ValorFCP FROM EntradaD WHERE CodProduto = @p0", produto)));
                Assert.Equal(21.6m, Convert.ToDecimal(Escalar("SELECT ValorICMS FROM EntradaD WHERE CodProduto = @p0", produto)));
                Assert.Equal("10", Escalar("SELECT CST FROM EntradaD WHERE CodProduto = @p0", produto));
                // 5,5 rather than 5 shows that ST and FCP-ST were added into the unit cost.
                Assert.Equal(5.5m, Convert.ToDecimal(Escalar("SELECT PrecoCusto FROM ProdutoPreco WHERE CodProduto = @p0 AND CodEmp = 1", produto)));
                form.Dispose();
            }
        }

        // J102: a pending pre-entry item ticked in PreEntradaMercadoria comes into the entry; saving the entry stocks it and closes the pre-entry.
        [Fact]
        public void PreEntrada_ItemImportadoEntraNoEstoqueEAPreEntradaFica_F()
        {
            using (new BancoTeste())
            {
                int fornecedor = Fornecedor("22333444000155");
                int produto = ProdutoBalanca("FEIJAO 1KG", 2, "U", "FEIJAO", 8m, 0);
                int pre = Convert.ToInt32(Escalar("INSERT INTO PreEntradaMercadoriaD (CodEmp, CodProduto, DataHoraInclusao, Quantidade, Status, Usuario) VALUES (1, @p0, GETDATE(), 6, 'P', 'ADMIN'); SELECT CAST(SCOPE_IDENTITY() AS int)", produto));
                var form = new EntradaMercadoria(false, "");
                Dialogos.Executar(() => form.Show());
                Campo<TextBox>(form, "txbCodFornecedor").Text = fornecedor.ToString();
                Campo<TextBox>(form, "txbFornecedor").Text = "DISTRIBUIDORA SUL";
                Campo<TextBox>(form, "txbNumeroNota").Text = "777";
                // The pre-entry picker opens modally. The responder ticks the first row's check
                // cell and posts the import, so the picker closes through its own button.
                var d = Dialogos.Executar(() => Chamar(form, "importarPréEntradaToolStripMenuItem_Click"), f =>
                {
                    if (!(f is Principal.Aplicacoes.PreEntradaMercadoria))
                        return false;
                    var grade = Campo<DataGridView>(f, "dgvCondicional");
                    grade.Rows[0].Cells[0].Value = true;
                    f.BeginInvoke((Action)(() => Chamar(f, "btnImportar_Click")));
                    return true;
                });
                Assert.True(Campo<DataGridView>(form, "dgvProduto").RowCount == 1, string.Join("\n", d.Textos));
                d = Dialogos.Executar(() => Chamar(form, "salvarToolStripMenuItem_Click"));
                Assert.False(d.Contem("rro"), string.Join("\n", d.Textos));

                Assert.Equal(6m, EstoqueAtual(produto));
                Assert.Equal("F", Escalar("SELECT Status FROM PreEntradaMercadoriaD WHERE Codigo = @p0", pre));
                // The entry item keeps the key of the pre-entry it came from.
                Assert.Equal(pre, Convert.ToInt32(Escalar("SELECT CodPreEntradaMercadoria FROM EntradaD WHERE CodProduto = @p0", produto)));
                form.Dispose();
            }
        }

        // J111: the product picker lists only active products matching the text, with the price of a running promotion, the stock and the last entry; the pick goes back through parametros.
        [Fact]
        public void PesquisaProduto_ListaOsAtivosComPromocaoEstoqueEUltimaEntradaEDevolveOEscolhido()
        {
            using (new BancoTeste())
            {
                int arroz = ProdutoBalanca("ARROZ BRANCO", 3, "U", "ARROZ", 6m, 0);
                Escalar("UPDATE ProdutoPreco SET PrecoPromocao = 5, DataInicioPromocao = @p1, DataFimPromocao = @p2 WHERE CodProduto = @p0", arroz, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
                Escalar("UPDATE ProdutoEstoque SET EstoqueAtual = 12 WHERE CodProduto = @p0", arroz);
                int entrada = Convert.ToInt32(Escalar("INSERT INTO EntradaC (DataEntrada, CodEmp) VALUES (@p0, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", DateTime.Today.AddDays(-10)));
                Escalar("INSERT INTO EntradaD (CodigoEntradaC, CodProduto, Quantidade, CodEmp) VALUES (@p0, @p1, 12, 1)", entrada, arroz);
                int inativo = ProdutoBalanca("ARROZ PARBOILIZADO", 4, "U", "ARROZ", 7m, 0);
                Escalar("UPDATE Produto SET Ativo = 'N' WHERE Codigo = @p0", inativo);
                ProdutoBalanca("FEIJAO PRETO", 5, "U", "FEIJAO", 9m, 0);

                // parametros is static and shared: codigo and pesquisa are set before the picker
                // opens, and the chosen product is read back from them afterwards.
                parametros.codigo = 0;
                parametros.pesquisa = "ARROZ";
                DataGridViewRow linha = null;
                int linhas = -1;
                // ShowDialog runs inside the action. The responder returns true, so the modal ends
                // only through the picker's own double-click handler.
                var d = Dialogos.Executar(() => new PesquisaProduto(parametros.CodEmpresa, false).ShowDialog(), f =>
                {
                    if (!(f is PesquisaProduto))
                        return false;
                    var grade = Campo<DataGridView>(f, "dgvTipo");
                    linhas = grade.RowCount;
                    linha = grade.Rows[0];
                    grade.CurrentCell = linha.Cells[0];
                    Chamar(f, "dgvTipo_DoubleClick");
                    return true;
                });
                Assert.True(linhas == 1, string.Join("\n", d.Textos));
                // Stock is shown as text with a comma and two decimals. The row's back colour is
                // also asserted.
                Assert.Equal("12,00", linha.Cells["Estoque"].Value);
                Assert.Equal(System.Drawing.Color.LightGreen, linha.DefaultCellStyle.BackColor);
                Assert.Equal(arroz, parametros.codigo);
                Assert.Equal("ARROZ BRANCO", parametros.pesquisa);
                // The price returned is the running promotion's 5,00, not the regular 6.
                Assert.Equal("5,00", parametros.precovendanota);
            }
        }

        // J099 (the image download; its AI helpers need the AI host): the image at the typed link is shown and saved with the product.
        [Fact]
        public void Produto_ImagemBaixadaDoLinkGravadaComOProduto()
        {
            using (new BancoTeste())
            {
                // An 8×6 PNG is built in memory; width 8 and height 6 are checked later, after
                // display and after the database round trip.
                byte[] png;
                using (var bmp = new System.Drawing.Bitmap(8, 6))
                using (var ms = new MemoryStream())
                {
                    bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    png = ms.ToArray();
                }
                var porta = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                porta.Start();
                string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)porta.LocalEndpoint).Port + "/";
                porta.Stop();
                var servidor = new System.Net.HttpListener();
                servidor.Prefixes.Add(url);
                servidor.Start();
                // The listener answers its first request, on any path, with the PNG bytes; it is
                // closed in finally.
                servidor.GetContextAsync().ContinueWith(t => { t.Result.Response.OutputStream.Write(png, 0, png.Length); t.Result.Response.Close(); });
                try
                {
                    int secao = Convert.ToInt32(Escalar("INSERT INTO Secao (Descricao) VALUES ('FRIOS'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                    int tributacao = Convert.ToInt32(Escalar("INSERT INTO TributacaoC (Descricao) VALUES ('TRIBUTADO 18'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                    Escalar("INSERT INTO NCM (NCM, Descricao) VALUES ('04061010', 'QUEIJO')");
                    var form = new Produto();
                    Dialogos.Executar(() => form.Show());
                    PreencheProduto(form, "QUEIJO COALHO", "7891234567895", secao, tributacao);
                    Campo<TextBox>(form, "txbLinkImagem").Text = url + "queijo.png";
                    var imagem = Campo<PictureBox>(form, "picImagemProduto");
                    // The download finishes in the background, so the wait for the PictureBox
                    // image (up to 15000 ms) runs inside the same Dialogos scope.
                    var d = Dialogos.Executar(() => { Chamar(form, "btnBaixarImagem_Click"); Apoio.Esperar(() => imagem.Image != null, 15000); });
                    Assert.Equal(8, imagem.Image.Width);
                    d = Dialogos.Executar(() => Chamar(form, "salvarToolStripMenuItem_Click"));
                    Assert.Empty(d.Textos);
                    // The stored bytes are decoded again; a height of 6 shows that a valid image
                    // was saved.
                    var gravada = (byte[])Escalar("SELECT Imagem FROM Produto WHERE Descricao = 'QUEIJO COALHO'");
                    using (var lida = System.Drawing.Image.FromStream(new MemoryStream(gravada)))
                        Assert.Equal(6, lida.Height);
                    form.Close();
                }
                finally { servidor.Close(); }
            }
        }

        // J099 (the AI tax suggestion): the product's description goes to the AI service of URL_API_IA (the web stand-in's /ia/),
        // its suggestion is shown and, applied, fills the NCM (registered when new) and the taxation whose name holds its CFOP.
        [Fact]
        public void Produto_SugestaoFiscalDaIAPreencheNcmETributacao()
        {
            using (new BancoTeste())
            {
                // The suggestion is switched on for company 1, while the AI URL and key are stored
                // for company 0. The port and the key file come from the PRINCIPAL_SERVICOS_PORT
                // and PRINCIPAL_SERVICOS_DADOS environment variables, and the key is trimmed.
                var pd = new Principal.Classes.BuscaParametroDinamico();
                pd.buscaParametroDinamico("BUSCA_SUGESTAO_FISCAL_IA_CADASTRO_PRODUTO", 1, "PRODUTO", "", "S");
                pd.buscaParametroDinamico("URL_API_IA", 0, "IA", "", "http://127.0.0.1:" + Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_PORT") + "/ia/v1/");
                pd.buscaParametroDinamico("CHAVE_API_IA", 0, "IA", "", File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_DADOS"), "ia", "chave.txt")).Trim());
                // The taxation's name holds 5102, so the test can check that it was picked.
                int tributacao = Convert.ToInt32(Escalar("INSERT INTO TributacaoC (Descricao) VALUES ('VENDA 5102 TRIBUTADO 18'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                var form = new Produto();
                Dialogos.Executar(() => form.Show());
                try
                {
                    Campo<TextBox>(form, "txbDescricao").Text = "ARROZ BRANCO TIPO 1 5KG";
                    string sugestao = null;
                    // Leaving the description box asks for the suggestion. The responder copies
                    // the dialog's text and clicks Aplicar synchronously, then returns true so
                    // Dialogos does not close the window.
                    var d = Dialogos.Executar(() => Chamar(form, "txbDescricao_Leave"), f =>
                    {
                        if (!(f is Principal.Aplicacoes.SugestaoProduto)) return false;
                        sugestao = Campo<RichTextBox>(f, "rtbSugestao").Text;
                        Campo<Button>(f, "btnAplicar").PerformClick();
                        return true;
                    });
                    // A null sugestao means the suggestion window never opened; the failure then
                    // lists the dialog texts seen instead.
                    Assert.True(sugestao != null, string.Join("\n", d.Textos));
                    Assert.Contains("NCM: 10063021", sugestao);
                    Assert.Equal("10063021", Campo<TextBox>(form, "txbNCM").Text);
                    Assert.StartsWith("Arroz", Campo<TextBox>(form, "txbDescricaoNCM").Text);
                    Assert.Equal(tributacao.ToString(), Campo<TextBox>(form, "txbCodTributacao").Text);
                    // An NCM that did not exist before is inserted into the NCM table with the
                    // service's description.
                    Assert.StartsWith("Arroz", (string)Escalar("SELECT Descricao FROM NCM WHERE NCM = '10063021'"));
                }
                finally { form.Close(); }
            }
        }

        // A service with no cost and a sale price loads with the 100% margin the screen computes for it, not 0.
        [Fact]
        public void CadServico_SemCustoCarregaMargemDeCem()
        {
            using (new BancoTeste())
            {
                var form = new CadServico();
                form.Show();
                Campo<TextBox>(form, "txbDescricao").Text = "LAVAGEM";
                Campo<TextBox>(form, "txbPrecoCusto").Text = "0,00";
                Campo<TextBox>(form, "txbPrecoVenda").Text = "50,00";
                Campo<TextBox>(form, "txbMargem").Text = "100,00";
                Assert.True(Dialogos.Executar(() => Chamar(form, "salvarToolStripMenuItem_Click")).Contem("Sucesso"));
                Campo<TextBox>(form, "txbCodigo").Text = Escalar("SELECT Codigo FROM Servico WHERE Descricao = 'LAVAGEM'").ToString();
                Assert.Empty(Dialogos.Executar(() => Chamar(form, "txbCodigo_Leave")).Textos);
                Assert.Equal("100,00", Campo<TextBox>(form, "txbMargem").Text);
                form.Close();
            }
        }
    }
}
