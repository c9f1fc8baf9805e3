/*
 * Tests the WinForms application's start-up, main window, version update and cash-register screens
 * against a test database. Each test works inside a BancoTeste or PastaTeste scope, or shares one
 * PrincipalAberto fixture, and seeds its rows with Tela.Executa. It then runs the code under test
 * inside Dialogos.Executar, whose optional callback receives each form that appears and returns
 * true when it has handled it; the returned object is then queried with Contem and Textos. Private
 * members of Program and of the forms are reached by reflection through Tela and the Chama
 * helpers. Results are read from form fields, database rows and files written under the scope's
 * Caminho folder.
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
    /// <summary>
    /// Reflection and UI helpers shared by every test class here; all members are static and keep
    /// no state between calls.
    /// </summary>
    static class Tela
    {
        /// <summary>
        /// Looks the field up among public and non-public instance fields of the object's runtime
        /// type, so private designer fields are reachable. A wrong name makes GetField return null
        /// and GetValue throw NullReferenceException, and a wrong T throws InvalidCastException. T
        /// must be a reference type, so bool fields are read directly with GetField instead.
        /// </summary>
        public static T Campo<T>(object form, string nome) where T : class
        {
            return (T)form.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
        }

        /// <summary>
        /// Controls.Find with true searches every nested container, and [0] throws
        /// IndexOutOfRangeException when no control has that name.
        /// </summary>
        public static void Clica(Form form, string botao)
        {
            ((Button)form.Controls.Find(botao, true)[0]).PerformClick();
        }

        public static void Preenche(Form form, string campo, string texto)
        {
            // Sets Text directly rather than typing keys, so TextChanged fires but no key events
            // do.
            form.Controls.Find(campo, true)[0].Text = texto;
        }

        public static object Executa(string sql, params (string nome, object valor)[] valores)
        {
            // A new Conexao is made per call, so every statement runs on its own connection and
            // nothing is shared between calls.
            var conn = new Conexao();
            var comando = new SqlCommand(sql, conn.conectar());
            foreach (var v in valores)
                comando.Parameters.AddWithValue(v.nome, v.valor);
            // ExecuteScalar returns the first column of the first row of the first result set, or
            // null when there is none. In a batch such as "INSERT ...; SELECT
            // CAST(SCOPE_IDENTITY() AS int)", the INSERT yields no result set, so the new identity
            // comes back as a boxed int.
            object retorno = comando.ExecuteScalar();
            conn.desconectar();
            return retorno;
        }

        // Program's own static members (private), as Main calls them.
        public static object Programa(string metodo)
        {
            // Invokes a parameterless private static method of Program with a null target, which
            // is how the tests run login, buscaEmpresa and selecionaConexao; the returned object
            // is the boxed result, or null for a void method.
            return typeof(Program).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }
    }

    public class LoginTests
    {
        [Fact]
        public void LoginRecusaSenhaErradaEAceitaOUsuarioCadastrado()
        {
            using (new BancoTeste())
            {
                // Looked up in upper case, a wrong password yields an empty string, not null.
                Assert.Equal("", Program.buscaUsuario("ADMIN", "errada"));

                // pedidos counts how often the login form is shown. On the first showing the
                // password is "errada", on the second "123". Reaching 2 shows that a rejected
                // attempt brings the form back after the "inválidos" message.
                int pedidos = 0;
                bool entrou = false;
                var dialogos = Dialogos.Executar(() => entrou = (bool)Tela.Programa("login"), f =>
                {
                    // Any other form, such as the message box, is left to Dialogos by returning
                    // false.
                    if (!(f is UsuarioSenha))
                        return false;
                    pedidos++;
                    Tela.Preenche(f, "txbUsuario", "admin");
                    Tela.Preenche(f, "txbSenha", pedidos == 1 ? "errada" : "123");
                    Tela.Clica(f, "btnConfirmar");
                    return true;
                });

                Assert.True(entrou);
                Assert.Equal(2, pedidos);
                Assert.True(dialogos.Contem("inválidos"));
                // The name was typed as "admin", yet parametros.usuario holds "ADMIN", which is
                // the form the lookup at the top returns.
                Assert.Equal("ADMIN", parametros.usuario);
                Assert.Equal("123", parametros.senhausuario);
            }
        }

        [Fact]
        public void LoginCanceladoEncerra()
        {
            using (new BancoTeste())
            {
                bool entrou = true;
                // With no callback nothing fills the login form, and the assert expects login to
                // report false.
                Dialogos.Executar(() => entrou = (bool)Tela.Programa("login"));
                Assert.False(entrou);
            }
        }
    }

    /// <summary>
    /// frmPrincipal opened once, as Main opens it after the login and the licence check: parametros
    /// filled by Program's own buscaEmpresa/buscaUsuario, user CAIXA (password 1) with the modules
    /// Produtos and Cidade only, the company's segment still empty and the per-user register on.
    /// </summary>
    public sealed class PrincipalAberto : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so the database exists before
        /// the seeds below. xUnit builds one fixture per test class that asks for it and disposes
        /// it after that class's last test.
        /// </summary>
        public BancoTeste Banco = new BancoTeste();
        public frmPrincipal Form;
        public Dialogos Dialogos;
        public string Terminal;

        public PrincipalAberto()
        {
            // Only the Produtos and Cidade columns are set to 'S';
            // UsuarioSemOModuloNaoRecebeOItemDoMenu relies on this. VersaoNovidade is set to the
            // running version.
            Tela.Executa("INSERT INTO Usuario (Usuario, Senha, VersaoNovidade, Produtos, Cidade) VALUES ('CAIXA', '1', @versao, 'S', 'S')", ("@versao", Variaveis.Versao.versao.ToString()));
            // A null Segmento makes the opening show SegmentoEmpresa, which the callback further
            // down answers.
            Tela.Executa("UPDATE Empresa SET Segmento = NULL; UPDATE Parametros_tb SET BoasVindasTrial = 'S'");
            // This call comes first so that the parameter row exists; the UPDATE after it changes
            // only existing rows and would set nothing otherwise.
            new BuscaParametroDinamico().buscaParametroDinamico("UTILIZA_CONTROLE_ABERTURA_CAIXA_POR_USUARIO", 1, "CAIXA", "CAIXA POR USUARIO", "N");
            Tela.Executa("UPDATE ParametroDinamico SET Valor = 'S' WHERE Parametro = 'UTILIZA_CONTROLE_ABERTURA_CAIXA_POR_USUARIO'");

            // The same version values that Main fills before the main window opens.
            parametros.versaoatual = Variaveis.Versao.versao;
            parametros.versaobanco = new VerificaAtualizacaoVersao().buscaVersaoBanco();
            Tela.Programa("buscaEmpresa");
            // The lowercase name is looked up and the returned name is stored, as after a real
            // login.
            parametros.usuario = Program.buscaUsuario("caixa", "1");
            parametros.senhausuario = "1";

            Form = new frmPrincipal();
            // Show is not modal, so DoEvents pumps the pending messages and Load, with its
            // dialogs, runs inside Executar. The segment form is matched by type name and filled
            // through its combo box text.
            Dialogos = Dialogos.Executar(() => { Form.Show(); Application.DoEvents(); }, f =>
            {
                if (f.GetType().Name != "SegmentoEmpresa")
                    return false;
                ((ComboBox)f.Controls.Find("cmbSegmento", true)[0]).Text = "Artigos para bebês";
                Tela.Clica(f, "btnGravar");
                return true;
            });
            // Read after opening, because the window records the user's terminal in
            // Parametros.ini. AberturaGravaOSegmentoEscolhidoEOTerminalDoUsuario compares it with
            // the user's Codigo.
            Terminal = new IniFile(Path.Combine(Banco.Caminho, "Parametros.ini")).IniReadValue("CAIXA", "Terminal");
        }

        public void Dispose()
        {
            // Closing runs inside Executar so that any dialog raised while closing is answered.
            // Banco is disposed last, after the window that was opened over it.
            Dialogos.Executar(() => Form.Close());
            Form.Dispose();
            Banco.Dispose();
        }
    }

    /// <summary>
    /// All tests here share one window and one database. A test that changes shared state restores
    /// it, as EmiteNFE is reset below, and closes the windows it opens.
    /// </summary>
    public class PrincipalTests : IClassFixture<PrincipalAberto>
    {
        private readonly PrincipalAberto aberto;

        public PrincipalTests(PrincipalAberto aberto)
        {
            this.aberto = aberto;
        }

        [Fact]
        public void AberturaMostraEmpresaEUsuarioSemErro()
        {
            // On failure the message lists every dialog text collected during the opening.
            Assert.False(aberto.Dialogos.Contem("Erro ao carregar"), string.Join("\n", aberto.Dialogos.Textos));
            // The labels are private fields, so they are read through Tela.Campo.
            Assert.Equal("EMPRESA DEMONSTRACAO LTDA", Tela.Campo<Control>(aberto.Form, "lbEmpresa").Text);
            Assert.Equal("EMPRESA DEMONSTRACAO", Tela.Campo<Control>(aberto.Form, "lblEmpresaReduzido").Text);
            Assert.Equal("CAIXA", Tela.Campo<Control>(aberto.Form, "lbUsuario").Text);
        }

        [Fact]
        public void AberturaGravaOSegmentoEscolhidoEOTerminalDoUsuario()
        {
            Assert.Equal("Artigos para bebês", Tela.Executa("SELECT Segmento FROM Empresa WHERE Codigo = 1"));
            // Codigo comes back as a boxed int and is compared as text with the ini value.
            Assert.Equal(Tela.Executa("SELECT Codigo FROM Usuario WHERE Usuario = 'CAIXA'").ToString(), aberto.Terminal);
        }

        [Fact]
        public void ItemDoMenuAbreATelaComoFilhaMDI()
        {
            // Single fails if no CadCidade or more than one is open, which is why the window is
            // closed at the end of the test.
            Dialogos.Executar(() => Tela.Campo<ToolStripMenuItem>(aberto.Form, "cidadeToolStripMenuItem").PerformClick());
            Form cidade = aberto.Form.MdiChildren.Single(f => f is CadCidade);
            Assert.Same(aberto.Form, cidade.MdiParent);
            cidade.Close();
        }

        [Fact]
        public void UsuarioSemOModuloNaoRecebeOItemDoMenu()
        {
            // ToolStripItem.Visible is also false when the item's drop-down is not shown, so
            // Available, the item's own setting, is what is checked.
            Assert.False(Tela.Campo<ToolStripMenuItem>(aberto.Form, "clientesToolStripMenuItem").Available);
            Assert.False(Tela.Campo<ToolStripMenuItem>(aberto.Form, "pDVToolStripMenuItem").Available);
            Assert.False(Tela.Campo<Button>(aberto.Form, "btnCliente").Visible);
            Assert.True(Tela.Campo<ToolStripMenuItem>(aberto.Form, "cidadeToolStripMenuItem").Available);
            Assert.True(Tela.Campo<ToolStripMenuItem>(aberto.Form, "produtoToolStripMenuItem").Available);
        }

        /// <summary>
        /// Calls a private instance method by name with the given arguments; passing null,
        /// EventArgs.Empty gives an event handler a null sender. GetMethod throws
        /// AmbiguousMatchException if the name is overloaded.
        /// </summary>
        private static void Chama(object form, string metodo, params object[] args) =>
            form.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        [Fact]
        public void TelaQueSeFechouAoAbrirAbreDeNovoPeloMenu()
        {
            // With EmiteNFE 'N' the first call shows the warning, and the window it opens does not
            // stay among the children; Single after the second call would fail otherwise.
            Tela.Executa("UPDATE Empresa SET EmiteNFE = 'N'");
            var dialogos = Dialogos.Executar(() => Chama(aberto.Form, "emissãoDeNFeToolStripMenuItem_Click", null, EventArgs.Empty));
            Assert.True(dialogos.Contem("não configurado para emissão de NFe"), string.Join("\n", dialogos.Textos));
            Tela.Executa("UPDATE Empresa SET EmiteNFE = 'S'");
            Dialogos.Executar(() => Chama(aberto.Form, "emissãoDeNFeToolStripMenuItem_Click", null, EventArgs.Empty));
            Form nfe = aberto.Form.MdiChildren.Single(f => f is EmissaoNFE);
            Assert.True(nfe.Visible);
            Dialogos.Executar(() => nfe.Close());
            // Puts the company back to 'N' for the other tests sharing this database.
            Tela.Executa("UPDATE Empresa SET EmiteNFE = 'N'");
        }

        [Fact]
        public void J005_CargaAutomaticaDaBalancaGravaOArquivoNaPastaDoIni()
        {
            // The CAST makes the new section code a boxed int, passed on as @secao.
            object secao = Tela.Executa("INSERT INTO Secao (Descricao) VALUES ('FRIOS'); SELECT CAST(SCOPE_IDENTITY() AS int)");
            Tela.Executa("INSERT INTO Produto (Descricao, Unidade, Ativo, ProdutoBal, CodigoBalanca, TipoBalanca, DescricaoBalanca, ValidadeBalanca, CodSecao) VALUES ('QUEIJO', 'KG', 'S', 'S', 123, 'P', 'QUEIJO PRATO KG', 15, @secao)", ("@secao", secao));
            // MAX(Codigo) picks the product just inserted, because identity codes grow.
            Tela.Executa("INSERT INTO ProdutoPreco (CodEmp, CodProduto, PrecoCusto, PrecoVenda, PrecoVendaPrazo, PrecoPromocao) VALUES (1, (SELECT MAX(Codigo) FROM Produto), 1, 12.5, 12.5, 0)");
            string pasta = Path.Combine(aberto.Banco.Caminho, "carga");
            Directory.CreateDirectory(pasta);
            var ini = new IniFile(Path.Combine(aberto.Banco.Caminho, "Parametros.ini"));
            // The three BALANCA keys send the load to the new folder with the TOLEDO MGV5
            // settings.
            ini.IniWriteValue("BALANCA", "CAMINHOCARGA", pasta);
            ini.IniWriteValue("BALANCA", "TIPO", "TOLEDO");
            ini.IniWriteValue("BALANCA", "MODELO", "MGV5");

            // The 20-minute timer's tick, as frmPrincipal runs it.
            var dialogos = Dialogos.Executar(() => Chama(aberto.Form, "GerarCargaBalancaAutomatica"));
            Assert.Empty(dialogos.Textos);
            // TxItens.txt must hold exactly this one line, built from the product's scale fields
            // and price seeded above.
            Assert.Equal(new[] { "01000000123001250015QUEIJO PRATO KG" }, File.ReadAllLines(Path.Combine(pasta, "TxItens.txt")));
        }

        [Fact]
        public void J007_LiberacaoAutomaticaDoUsuarioLogadoLiberaOPedidoDoPDVComAJanelaPrincipalUsavel()
        {
            // parametros is static and shared by every test, so the logged user is set again here.
            parametros.usuario = "CAIXA";
            parametros.senhausuario = "1";
            // The permission name is used exactly as stored; it is granted to CAIXA so that the
            // logged user may release the request.
            Tela.Executa("INSERT INTO UsuarioPermissao (CodUsuario, Permissao, Valor) SELECT Codigo, 'LiberaInadiplencia', 'S' FROM Usuario WHERE Usuario = 'CAIXA'");
            // Creates a pending request and returns its code as text, used in the queries at the
            // end.
            string pedido = new LiberacaoAutomatica().insereLiberacaoAutomatica("INADIMPLÊNCIA", parametros.CodEmpresa, "CLIENTE EM ATRASO", "1", "OPERADOR");
            int listados = -1;
            // Off the window's thread, as abreMenu starts it (there on an STA thread of its own).
            var tarefa = System.Threading.Tasks.Task.Run(() => Chama(aberto.Form, "LiberacaoAutomaticaAsync"));
            Liberacao liberacao = null;
            // the waits don't pump this thread's windows, so only Liberacao's thread runs a message loop meanwhile (Mono's X11
            // driver, driven by two loops at once, has crashed this test host)
            Assert.True(System.Threading.SpinWait.SpinUntil(() => (liberacao = Application.OpenForms.OfType<Liberacao>().FirstOrDefault()) != null && liberacao.Visible, 30000));
            // Read while Liberacao is still open, to check that the main window stays enabled
            // during the release.
            bool principalUsavel = aberto.Form.Enabled;
            // BeginInvoke runs the block on the thread that owns Liberacao. Closing it there ends
            // that thread's loop, so the task can finish. listados stays -1 if the block never
            // runs.
            liberacao.BeginInvoke(new Action(() =>
            {
                listados = Tela.Campo<DataGridView>(liberacao, "dgvLiberacoes").Rows.Count;
                Chama(liberacao, "btnLiberar_Click", null, EventArgs.Empty);
                liberacao.Close();
            }));
            // Wait returns false on a 30-second timeout instead of throwing.
            Assert.True(tarefa.Wait(30000));
            Assert.True(principalUsavel);
            Assert.True(aberto.Form.Enabled);
            Assert.Equal(1, listados);
            Assert.Equal("L", Tela.Executa("SELECT Status FROM LiberacaoAutomatica WHERE Codigo = @c", ("@c", pedido)));
            Assert.Equal("CAIXA", Tela.Executa("SELECT UsuarioLiberacao FROM LiberacaoAutomatica WHERE Codigo = @c", ("@c", pedido)));
        }

        [Fact]
        public void J008_BalancaDoCheckoutIniciaNaPortaDoCentralizadorELePeso()
        {
            string porta = Path.Combine(aberto.Banco.Caminho, "peso.txt");
            // The text "1,250" uses a comma as the decimal separator; the last assert expects it
            // to be read as 1.25.
            File.WriteAllText(porta, "1,250");
            new IniFile(Path.Combine(aberto.Banco.Caminho, "Centralizador.ini")).IniWriteValue("BALANCA", "PORTA", porta);
            var dialogos = Dialogos.Executar(() => Chama(aberto.Form, "configuraBalanca"));
            Assert.Empty(dialogos.Textos);
            // Tela.Campo only takes reference types, so this bool field is read with GetField
            // directly.
            Assert.True((bool)aberto.Form.GetType().GetField("balancaPDVIniciada", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aberto.Form));
            Assert.Equal(1.25m, Tela.Campo<ACBrLib.BAL.ACBrBAL>(aberto.Form, "bal").LePeso());
        }

        [Fact]
        public void J009_AlertasDaAberturaContamProdutosEmFaltaESemGiro()
        {
            // SCOPE_IDENTITY in the same batch links each stock row to its product. 'EM FALTA' has
            // stock 0 with average sales 10, and 'SEM GIRO' has stock 5 with average sales 0, so
            // each count below expects one product.
            Tela.Executa("INSERT INTO Produto (Descricao, Unidade, Ativo) VALUES ('EM FALTA', 'UN', 'S'); INSERT INTO ProdutoEstoque (CodEmp, CodProduto, EstoqueAtual, MediaVendas) VALUES (1, SCOPE_IDENTITY(), 0, 10)");
            Tela.Executa("INSERT INTO Produto (Descricao, Unidade, Ativo) VALUES ('SEM GIRO', 'UN', 'S'); INSERT INTO ProdutoEstoque (CodEmp, CodProduto, EstoqueAtual, MediaVendas) VALUES (1, SCOPE_IDENTITY(), 5, 0)");
            // The boxed 30 is passed as the method's only argument.
            Dialogos.Executar(() => { Chama(aberto.Form, "buscaSugestaoCompra"); Chama(aberto.Form, "buscaProdutosSemGiro", 30); });
            Assert.Equal("1 produtos em falta!", Tela.Campo<Button>(aberto.Form, "btnSugestaoCompra").Text);
            Assert.Equal("1 produtos sem giro!", Tela.Campo<Button>(aberto.Form, "btnProdutoSemGiro").Text);
            // The notice panel is expected to be visible once a count is above zero.
            Assert.True(Tela.Campo<Control>(aberto.Form, "panelNotificacoes").Visible);
        }
    }

    /// <summary>
    /// J009/J056: each notice button of the main window opens the list it counts; J118/J142: Bancos opens the
    /// bank reconciliation, Utilitários the Scanntech integration. A window of its own, so the rows seeded here don't reach PrincipalTests' counts.
    /// </summary>
    public class AvisosPrincipalTests : IClassFixture<PrincipalAberto>
    {
        private readonly PrincipalAberto aberto;

        public AvisosPrincipalTests(PrincipalAberto aberto)
        {
            this.aberto = aberto;
        }

        private static void Chama(object form, string metodo, params object[] args) =>
            form.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        /// <summary>
        /// Clicks a main-window button inside Executar. The optional callback answers forms opened
        /// by the click; with null none are answered.
        /// </summary>
        private void Clica(string botao, Func<Form, bool> responder = null) =>
            Dialogos.Executar(() => Tela.Campo<Button>(aberto.Form, botao).PerformClick(), responder);

        [Fact]
        public void J009_AvisosAbremAListaQueContam()
        {
            // LEITE has stock 2 against a minimum of 5, so it is the product the purchase
            // suggestion should list.
            Tela.Executa("INSERT INTO Produto (Descricao, Unidade, Ativo) VALUES ('LEITE', 'UN', 'S'); INSERT INTO ProdutoEstoque (CodEmp, CodProduto, EstoqueAtual, EstoqueMinimo, EstoqueMaximo, MediaVendas) VALUES (1, SCOPE_IDENTITY(), 2, 5, 20, 10)");
            object iogurte = Tela.Executa("INSERT INTO Produto (Descricao, Unidade, Ativo) VALUES ('IOGURTE', 'UN', 'S'); SELECT CAST(SCOPE_IDENTITY() AS int)");
            // The batch expires in two days, inside the five-day alert window set below.
            Tela.Executa("INSERT INTO ValidadeProduto (CodProduto, Lote, DataValidade, CodEmp) VALUES (@p, 'L1', @d, 1)", ("@p", iogurte), ("@d", DateTime.Today.AddDays(2)));
            object os = Tela.Executa("INSERT INTO OrdemServicoC (Status, CodEmp, NomeCliente) VALUES ('F', 1, 'MARIA'); SELECT CAST(SCOPE_IDENTITY() AS int)");
            // DataAlerta of today puts the service order among the alerts.
            Tela.Executa("INSERT INTO OrdemServicoS (CodOrdemServicoC, DiasAlerta, DataAlerta) VALUES (@o, 30, @d)", ("@o", os), ("@d", DateTime.Today));
            // Creates the parameter row first, so the UPDATE after it has a row to change.
            new BuscaParametroDinamico().buscaParametroDinamico("DIAS_ALERTA_PRODUTO_PROXIMO_VENCIMENTO", 1, "PRODUTO", "DIAS", "0");
            Tela.Executa("UPDATE ParametroDinamico SET Valor = '5' WHERE Parametro = 'DIAS_ALERTA_PRODUTO_PROXIMO_VENCIMENTO'");
            // The counts of the start-up, as Load runs them.
            Dialogos.Executar(() =>
            {
                Chama(aberto.Form, "buscaSugestaoCompra");
                Chama(aberto.Form, "buscaProdutosSemGiro", 30);
                // This method takes the number of days as the string "5".
                Chama(aberto.Form, "buscaAlertaProdutoProximoVencimento", "5");
                Chama(aberto.Form, "buscaAlertaOS");
            });

            Clica("btnSugestaoCompra");
            // The Dashboard opened by the suggestion button. The second button's tab is read on
            // this same object.
            Dashboard painel = aberto.Form.MdiChildren.OfType<Dashboard>().First();
            Assert.Equal("tabSugestao", Tela.Campo<TabControl>(painel, "tabProdutos").SelectedTab.Name);
            // The product column is Cells[1]; its text is expected to end with the description.
            Assert.Contains(Tela.Campo<DataGridView>(painel, "dgvSugestaoEstoque").Rows.Cast<DataGridViewRow>(), r => r.Cells[1].Value.ToString().EndsWith("LEITE"));
            Clica("btnProdutoSemGiro");
            Assert.Equal("tabSemGiro", Tela.Campo<TabControl>(painel, "tabProdutos").SelectedTab.Name);

            string produto = null;
            Clica("btnAlertaValidade", f =>
            {
                // Any other form is left to Dialogos; the validity window is read and closed here.
                if (!(f is Principal.Aplicacoes.ValidadeProduto)) return false;
                produto = Tela.Campo<Label>(f, "lblProduto").Text;
                f.Close();
                return true;
            });
            // iogurte is a boxed int, so concatenation gives, for code 7, "7 - IOGURTE".
            Assert.Equal(iogurte + " - IOGURTE", produto);

            Clica("btnAlertaOS");
            // The order is looked up in OpenForms rather than MdiChildren, and Single requires
            // exactly one open.
            OrdemServico ordem = Application.OpenForms.OfType<OrdemServico>().Single();
            Assert.Equal(os.ToString(), Tela.Campo<TextBox>(ordem, "txbCodigo").Text);
            ordem.Close();
            painel.Close();
        }

        [Fact]
        public void J118_J142_BancosAbreAConciliacaoEUtilitariosAIntegracaoScanntech()
        {
            var conciliacao = Tela.Campo<ToolStripMenuItem>(aberto.Form, "conciliaçãoBancáriaToolStripMenuItem");
            // Checks that the item sits in the Bancos drop-down, not only that it exists.
            Assert.Contains(conciliacao, Tela.Campo<ToolStripMenuItem>(aberto.Form, "bancosToolStripMenuItem").DropDownItems.Cast<ToolStripItem>());
            var scanntech = Tela.Campo<ToolStripMenuItem>(aberto.Form, "integraçãoScanntechToolStripMenuItem");
            Assert.Contains(scanntech, Tela.Campo<ToolStripMenuItem>(aberto.Form, "utilitáriosToolStripMenuItem").DropDownItems.Cast<ToolStripItem>());
            Dialogos.Executar(() =>
            {
                // The handlers receive their own menu item as sender.
                Chama(aberto.Form, "conciliaçãoBancáriaToolStripMenuItem_Click", conciliacao, EventArgs.Empty);
                Chama(aberto.Form, "integraçãoScanntechToolStripMenuItem_Click", scanntech, EventArgs.Empty);
            });
            aberto.Form.MdiChildren.Single(f => f is Principal.Aplicacoes.ConciliacaoBancaria).Close();
            aberto.Form.MdiChildren.Single(f => f is Principal.Aplicacoes.IntegracaoScanntech).Close();
        }
    }

    public class SelecionaConexaoTests
    {
        [Fact]
        public void J014_ConexaoEscolhidaPassaASerAUsada()
        {
            // The ini lists two connections numbered 1 and 2; choosing index 1 selects the second.
            using (var pasta = new PastaTeste("[CONEXAO]\r\nServidor1=srv-a\r\nBanco1=LojaA\r\nNomeEmpresa1=LOJA A\r\nServidor2=srv-b\r\nBanco2=LojaB\r\nNomeEmpresa2=LOJA B\r\n"))
            {
                bool seguiu = false;
                Dialogos.Executar(() => seguiu = (bool)Tela.Programa("selecionaConexao"), f =>
                {
                    if (!(f is Principal.Aplicacoes.SelecionaConexao)) return false;
                    var lista = Tela.Campo<ComboBox>(f, "cbConexoes");
                    Assert.Equal(2, lista.Items.Count);
                    lista.SelectedIndex = 1;
                    Tela.Campo<Button>(f, "btnEntrar").PerformClick();
                    return true;
                });
                Assert.True(seguiu);
                var ini = new IniFile(Path.Combine(pasta.Caminho, "Parametros.ini"));
                // The chosen numbered entries are written back under the plain Servidor and Banco
                // keys.
                Assert.Equal("srv-b", ini.IniReadValue("CONEXAO", "Servidor"));
                Assert.Equal("LojaB", ini.IniReadValue("CONEXAO", "Banco"));
            }
        }
    }

    public class AtualizacaoVersaoTests
    {
        [Fact]
        public void VersaoAtualNaoRodaPassoPendenteEFechaATela()
        {
            using (new BancoTeste())
            {
                // Both versions are equal here, so no update step is pending.
                parametros.versaoatual = Variaveis.Versao.versao;
                parametros.versaobanco = new VerificaAtualizacaoVersao().buscaVersaoBanco();
                Assert.Equal(parametros.versaoatual, parametros.versaobanco);

                var tela = new AtualizacaoVersao();
                bool fechouSozinha = true;
                // Timer resolves to the WinForms timer, which ticks on the loop Application.Run
                // pumps. If it fires after 15 seconds it clears fechouSozinha and closes the form,
                // so a true flag means the form closed by itself.
                var limite = new Timer { Interval = 15000 };
                limite.Tick += (s, e) => { limite.Stop(); fechouSozinha = false; tela.Close(); };
                limite.Start();
                var dialogos = Dialogos.Executar(() => Application.Run(tela));
                limite.Stop();

                Assert.True(fechouSozinha);
                Assert.Empty(dialogos.Textos);
                Assert.Equal(Variaveis.Versao.versao, Convert.ToInt32(Tela.Executa("SELECT Versao FROM Parametros_tb")));
            }
        }

        [Fact]
        public void J013_PassoPendenteRodaOScriptDaPastaSqlEGravaAVersao()
        {
            using (var banco = new BancoTeste())
            {
                // Sets the database one version behind the script written next.
                Tela.Executa("UPDATE Parametros_tb SET Versao = 261005");
                Directory.CreateDirectory(Path.Combine(banco.Caminho, "Sql"));
                // The script file is named after the version it brings the database to.
                File.WriteAllText(Path.Combine(banco.Caminho, "Sql", "Versao261006.sql"), "CREATE TABLE PassoVersao261006 (Codigo int)");
                parametros.versaoatual = Variaveis.Versao.versao;
                parametros.versaobanco = new VerificaAtualizacaoVersao().buscaVersaoBanco();
                Assert.Equal(261005, parametros.versaobanco);

                var tela = new AtualizacaoVersao();
                var limite = new Timer { Interval = 15000 };
                // This timer only limits the run; the result is judged by the version and the
                // table.
                limite.Tick += (s, e) => { limite.Stop(); tela.Close(); };
                limite.Start();
                var dialogos = Dialogos.Executar(() => Application.Run(tela));
                limite.Stop();

                Assert.Empty(dialogos.Textos);
                Assert.Equal(261006, Convert.ToInt32(Tela.Executa("SELECT Versao FROM Parametros_tb")));
                // The COUNT query would throw if the table were missing, so it also proves the
                // script ran; the new table has no rows.
                Assert.Equal(0, Tela.Executa("SELECT COUNT(*) FROM PassoVersao261006"));
            }
        }
    }

    public class CaixaTests
    {
        [Fact]
        public void AberturaDeCaixaGravaOCaixaAbertoEOValorInicial()
        {
            using (var banco = new BancoTeste())
            {
                // Terminal 3 is what the query below expects on the opened register.
                new IniFile(Path.Combine(banco.Caminho, "Parametros.ini")).IniWriteValue("CAIXA", "Terminal", "3");
                var ac = new AberturaCaixa(parametros.CodEmpresa, null, false);
                // The callback returns before ShowDialog's loop handles input, so the click is
                // posted with BeginInvoke and runs inside the modal loop. "150,50" uses a comma
                // decimal, read as 150.50.
                Dialogos.Executar(() => ac.ShowDialog(), f =>
                {
                    if (!(f is AberturaCaixa))
                        return false;
                    Tela.Preenche(f, "txbValorAbertura", "150,50");
                    f.BeginInvoke((Action)(() => Tela.Clica(f, "btnAbrir")));
                    return true;
                });

                Assert.True(ac.abriucaixa);
                Assert.Equal(1, Tela.Executa("SELECT COUNT(*) FROM CaixaC WHERE Status = 'A' AND Terminal = 3 AND CodEmp = 1"));
                // The opening amount is looked up on the row recorded for user ADMIN.
                Assert.Equal(150.50m, Convert.ToDecimal(Tela.Executa("SELECT D.DIN FROM CaixaD D JOIN CaixaC C ON C.Codigo = D.CodCaixaC WHERE D.Tipo = 'ABERTURA' AND D.Usuario = 'ADMIN'")));
            }
        }

        [Fact]
        public void AberturaDeCaixaSemTerminalNaoGrava()
        {
            using (new BancoTeste())
            {
                var ac = new AberturaCaixa(parametros.CodEmpresa, null, false);
                var dialogos = Dialogos.Executar(() => ac.ShowDialog(), f =>
                {
                    if (!(f is AberturaCaixa))
                        return false;
                    // After a refused click the dialog is closed explicitly, so ShowDialog returns
                    // in either case.
                    f.BeginInvoke((Action)(() => { Tela.Clica(f, "btnAbrir"); f.Close(); }));
                    return true;
                });

                Assert.False(ac.abriucaixa);
                Assert.True(dialogos.Contem("Terminal não informado"));
                Assert.Equal(0, Tela.Executa("SELECT COUNT(*) FROM CaixaC"));
            }
        }

        /// <summary>
        /// Selects the grid row whose Codigo column equals the code by making its first cell
        /// current, then clicks Reabrir. Single throws unless the code is listed exactly once.
        /// </summary>
        private static void Reabre(BuscaCaixa bc, int codigo)
        {
            var grade = Tela.Campo<DataGridView>(bc, "dgvCaixas");
            grade.CurrentCell = grade.Rows.Cast<DataGridViewRow>().Single(l => Convert.ToInt32(l.Cells["Codigo"].Value) == codigo).Cells[0];
            Tela.Clica(bc, "btnReabrir");
        }

        [Fact]
        public void BuscaCaixaReabreOCaixaFechadoSoSeOTerminalNaoTemOutroAberto()
        {
            using (new BancoTeste())
            {
                // Both registers are on terminal 3; only @status differs between them.
                const string insere = "INSERT INTO CaixaC (CodEmp, data, DataHoraAbertura, DataHoraFechamento, Status, Terminal) VALUES (1, getdate(), getdate(), getdate(), @status, 3); SELECT CAST(SCOPE_IDENTITY() AS int)";
                int fechado = (int)Tela.Executa(insere, ("@status", "F"));
                int aberto = (int)Tela.Executa(insere, ("@status", "A"));
                var bc = new BuscaCaixa(null);
                var dialogos = Dialogos.Executar(() => bc.ShowDialog(), f =>
                {
                    // Forms other than the search window are confirmation dialogs, answered with
                    // Yes.
                    if (f != bc)
                        return RespondeSim(f);
                    bc.BeginInvoke((Action)(() =>
                    {
                        // The first reopening is refused because the other register of terminal 3
                        // is still open. After that one is closed in the database, the second
                        // reopening succeeds, leaving the first register with status 'A'.
                        Reabre(bc, fechado);
                        Tela.Executa("UPDATE CaixaC SET Status = 'F' WHERE Codigo = @c", ("@c", aberto));
                        Reabre(bc, fechado);
                        bc.Close();
                    }));
                    return true;
                });

                Assert.True(dialogos.Contem("Já existe um caixa aberto para esse terminal"), string.Join("\n", dialogos.Textos));
                Assert.Equal("A", Tela.Executa("SELECT Status FROM CaixaC WHERE Codigo = @c", ("@c", fechado)));
            }
        }

        private static bool RespondeSim(Form f)
        {
            // Searches only the form's direct child controls. It accepts a button whose
            // DialogResult is Yes or whose text, with '&' mnemonics removed, is "Yes" or "Sim", so
            // "&Sim" matches.
            Button sim = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes" || b.Text.Replace("&", "") == "Sim");
            // Returns false when no such button exists, leaving the form to Dialogos.
            if (sim == null)
                return false;
            sim.PerformClick();
            return true;
        }

        [Fact]
        public void FechamentoCegoImprimeComVendaEmDinheiroDeValorZero()
        {
            using (var banco = new BancoTeste())
            {
                string spool = Path.Combine(banco.Caminho, "posprinter.txt");
                // The PDV printer port is pointed at a file, so the printed text can be read back.
                new IniFile(Path.Combine(banco.Caminho, "Centralizador.ini")).IniWriteValue("PDV", "PORTA", spool);
                var posPrinter = new ACBrLib.PosPrinter.ACBrPosPrinter("", "");
                new ImpressaoACBR().salvarConfiguracaoImpressora(posPrinter);
                // A closed register on terminal 1, with a 50 opening and the zero sale below.
                int caixa = (int)Tela.Executa("INSERT INTO CaixaC (CodEmp, data, DataHoraAbertura, DataHoraFechamento, Status, Terminal) VALUES (1, getdate(), getdate(), getdate(), 'F', 1); SELECT CAST(SCOPE_IDENTITY() AS int)");
                Tela.Executa("INSERT INTO CaixaD (CodCaixaC, Tipo, DIN, Terminal, DataHora) VALUES (@c, 'ABERTURA', 50, 1, getdate())", ("@c", caixa));
                // a cash sale of 0,00 (an even exchange) is the only cash sale of the register
                Tela.Executa("INSERT INTO CaixaD (CodCaixaC, Tipo, DIN, Terminal, CodVenda, DataHora) VALUES (@c, 'VENDA', 0, 1, 1, getdate())", ("@c", caixa));

                var d = Dialogos.Executar(() => new ImpressaoACBR().impressaoCaixaCego(caixa.ToString(), posPrinter, "1", parametros.CodEmpresa));

                Assert.True(File.Exists(spool), string.Join("\n", d.Textos));
                string texto = File.ReadAllText(spool);
                // The opening 50 plus the zero sale gives 50,00 in cash, and the zero sale still
                // counts as one sale.
                Assert.Contains("Real :                 50,00", texto);
                Assert.Contains("Qtd Vendas:            1", texto);
            }
        }
    }
}
