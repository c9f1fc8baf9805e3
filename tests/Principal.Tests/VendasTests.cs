/*
 * Drives the sales search screen BuscaVendas through its real controls against a test database.
 * Each test seeds sales through Classes.Vendas or raw SQL, opens the screen, reaches its private
 * controls and handlers by reflection, clicks buttons or menu items, and then checks the tables,
 * the printer spool file or the texts collected by Dialogos. The reprint, SAT and cancel actions
 * work on the selected sale, so a search must fill the grid and the cell-click handler must select
 * a row before any of them runs. Every test runs inside a BancoTeste scope, and tests that open
 * the screen close it in finally.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACBrLib.PosPrinter;
using Principal.Classes;
using Xunit;

namespace Principal.Tests
{
    /// <summary>BuscaVendas (J071 search and reprint, J074 cancel) over sales written by Classes.Vendas (J079).</summary>
    public class VendasTests
    {
        // A cash sale of one item on terminal 1, as the PDV writes it; returns its code.
        private static string criaVenda(string codigoCliente, string nomeCliente, string total, int produto)
        {
            var vendas = new Principal.Classes.Vendas();
            // The sale code comes back as a string. A non-numeric return makes int.Parse throw,
            // and that fails the test just as the assertion would.
            string codigo = vendas.insereVendaC(codigoCliente, nomeCliente, "DIN", total, total, "0", "1", "ADMIN", "", "0", "N", "F", "1", "0", "0");
            Assert.True(int.Parse(codigo) > 0);
            // One line of quantity "2,000" at "5,00", using comma decimals. The cancellation tests
            // expect exactly these 2 units to come back to stock.
            Assert.True(vendas.insereVendaD(codigo, produto.ToString(), "PRODUTO " + produto, "2,000", "5,00", "UN", "1", "1", total, "3,00", "0", "0", ""));
            // This records the payment. The tests that follow find it as a ContaReceber row keyed
            // by CodVendaC. codigoCliente must be numeric here because it is parsed to int.
            Assert.True(vendas.insereVendaPagamento(codigo, "DIN", DateTime.Now, DateTime.Now, total, 1, "ADMIN", int.Parse(codigoCliente), nomeCliente, ""));
            return codigo;
        }

        private static object escalar(string sql, params object[] valores)
        {
            var conn = new Conexao();
            var comando = new SqlCommand(sql, conn.conectar());
            for (int i = 0; i < valores.Length; i++)
                comando.Parameters.AddWithValue("@p" + i, valores[i]);
            object r = comando.ExecuteScalar();
            conn.desconectar();
            return r;
        }

        /// <summary>
        /// The company, company name and user come from the static parametros. posPrinter stays
        /// null for tests that print nothing.
        /// </summary>
        private static BuscaVendas abreBusca(ACBrPosPrinter posPrinter = null)
        {
            // As frmPrincipal's "Busca Vendas" menu item opens it.
            var tela = new BuscaVendas("vendas", parametros.CodEmpresa, parametros.empresa, parametros.usuario, false, posPrinter);
            // Shown inside Dialogos.Executar and followed by DoEvents, so pending window messages
            // from loading are processed and any dialog the load raises is answered or collected
            // instead of blocking the test.
            Dialogos.Executar(() => { tela.Show(); Application.DoEvents(); });
            return tela;
        }

        /// <summary>
        /// Reads a private instance field such as a designer control by name. A wrong name makes
        /// GetField return null and the call throw; a wrong T throws InvalidCastException.
        /// </summary>
        private static T campo<T>(Form tela, string nome) =>
            (T)tela.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tela);

        /// <summary>
        /// Invokes a private instance method, so tests can raise event handlers directly. Callers
        /// pass the form itself as the sender.
        /// </summary>
        private static void chama(Form tela, string metodo, params object[] args) =>
            tela.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, args);

        /// <summary>
        /// The start date is written as text in dd/MM/yyyy form. The click runs inside
        /// Dialogos.Executar, so messages such as a date-range error come back in the returned
        /// Dialogos.
        /// </summary>
        private static Dialogos busca(BuscaVendas tela, string cliente, DateTime inicio)
        {
            campo<TextBox>(tela, "txbCodCliente").Text = cliente;
            campo<TextBox>(tela, "dateInicio").Text = inicio.ToString("dd/MM/yyyy");
            return Dialogos.Executar(() => campo<Button>(tela, "btnBuscar").PerformClick());
        }

        /// <summary>
        /// Takes the sale code from the first cell of every grid row. A row whose first cell is
        /// null or non-numeric makes this throw.
        /// </summary>
        private static int[] codigosNaGrade(BuscaVendas tela) =>
            campo<DataGridView>(tela, "dgvVendas").Rows.Cast<DataGridViewRow>().Select(r => int.Parse(r.Cells[0].Value.ToString())).ToArray();

        /// <summary>
        /// Answers the user/password prompt with ADMIN and 123, the password some tests also put in
        /// parametros.senhausuario. It returns false for any other form so the next responder can
        /// try it.
        /// </summary>
        private static bool respondeUsuarioSenha(Form f)
        {
            if (!(f is UsuarioSenha)) return false;
            campo<TextBox>(f, "txbUsuario").Text = "ADMIN";
            campo<TextBox>(f, "txbSenha").Text = "123";
            campo<Button>(f, "btnConfirmar").PerformClick();
            return true;
        }

        private static bool respondeSim(Form f)
        {
            // Matches the confirm button by DialogResult.Yes or by its text with & mnemonics
            // removed. This way both an English "&Yes" and a Portuguese "Sim" box are accepted.
            var sim = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes" || b.Text.Replace("&", "") == "Sim");
            // No Yes button means this is not a confirmation; returning false leaves the form to
            // other handling.
            if (sim == null) return false;
            sim.PerformClick();
            return true;
        }

        // Cancels the selected sale as the menu item does, answering the user/password and the confirmation.
        private static Dialogos cancelaVendaSelecionada(BuscaVendas tela) =>
            Dialogos.Executar(() => chama(tela, "excluirVendaSelecionadaToolStripMenuItem_Click", tela, EventArgs.Empty),
                f => respondeUsuarioSenha(f) || respondeSim(f));

        // Lists customer 1's sales of today, selects the first and cancels it.
        private static Dialogos cancelaPrimeiraVenda(BuscaVendas tela)
        {
            busca(tela, "1", DateTime.Today);
            // DataGridViewCellEventArgs takes the column first and then the row, so this clicks
            // column 0 of row 0. That selects the first listed sale, and the grid must hold at
            // least one row.
            chama(tela, "dgvVendas_CellClick", tela, new DataGridViewCellEventArgs(0, 0));
            return cancelaVendaSelecionada(tela);
        }

        [Fact]
        public void BuscaPorDataEClienteEstreitaAsLinhas()
        {
            using (new BancoTeste())
            {
                string a = criaVenda("1", "ANA", "10,00", 1);
                string b = criaVenda("2", "BRUNO", "20,00", 2);
                string antiga = criaVenda("1", "ANA", "30,00", 3);
                // The third sale is moved ten days back on both date columns, so only a wider date
                // range can find it.
                escalar("UPDATE VendaC SET DataMovimento = @p0, DataHora = @p0 WHERE Codigo = @p1", DateTime.Today.AddDays(-10), int.Parse(antiga));

                var tela = abreBusca();
                try
                {
                    // An empty client code lists every client for today. The result is sorted
                    // because the test does not rely on the grid's order.
                    busca(tela, "", DateTime.Today);
                    Assert.Equal(new[] { int.Parse(a), int.Parse(b) }, codigosNaGrade(tela).OrderBy(c => c));

                    // Client 1 for today leaves out b, which belongs to client 2, and leaves out
                    // the older sale.
                    busca(tela, "1", DateTime.Today);
                    Assert.Equal(new[] { int.Parse(a) }, codigosNaGrade(tela));

                    // Starting 30 days back brings the ten-day-old sale of client 1 into the list.
                    busca(tela, "1", DateTime.Today.AddDays(-30));
                    Assert.Equal(new[] { int.Parse(a), int.Parse(antiga) }, codigosNaGrade(tela).OrderBy(c => c));

                    // A start date of tomorrow makes the search report that the first date is
                    // later than the second instead of listing sales.
                    var d = busca(tela, "", DateTime.Today.AddDays(1));
                    Assert.True(d.Contem("Data1 maior que a data2"));
                }
                finally { tela.Close(); }
            }
        }

        [Fact]
        public void ReimpressaoDaVendaVaiParaOArquivoDaImpressora()
        {
            using (var banco = new BancoTeste())
            {
                string venda = criaVenda("1", "CLIENTE REIMPRESSAO", "10,00", 7);
                // The parameter is first read with default N, and the UPDATE then forces it to S,
                // so printing goes through the centralizer configuration.
                new BuscaParametroDinamico().buscaParametroDinamico("UTILIZA_IMPRESSAO_CENTRALIZADOR", 1, "PDV", "", "N");
                escalar("UPDATE ParametroDinamico SET Valor = 'S' WHERE Parametro = 'UTILIZA_IMPRESSAO_CENTRALIZADOR'");
                string spool = Path.Combine(banco.Caminho, "posprinter.txt");
                // Pointing the PDV port in Centralizador.ini at a plain file sends printer output
                // to a spool the test can read back.
                new IniFile(Path.Combine(banco.Caminho, "Centralizador.ini")).IniWriteValue("PDV", "PORTA", spool);
                var posPrinter = new ACBrPosPrinter("", "");
                // Applies the saved printer configuration to the ACBrPosPrinter instance that is
                // then handed to the screen.
                new ImpressaoACBR().salvarConfiguracaoImpressora(posPrinter);
                parametros.senhausuario = "123";

                var tela = abreBusca(posPrinter);
                try
                {
                    busca(tela, "1", DateTime.Today);
                    chama(tela, "dgvVendas_CellClick", tela, new DataGridViewCellEventArgs(0, 0));
                    // The reprint opens ImpressaoVendas. The responder chooses the CUPOM layout
                    // with one copy and prints; any other form gets false.
                    var d = Dialogos.Executar(() => campo<ToolStripMenuItem>(tela, "reimprimirToolStripMenuItem").PerformClick(), f =>
                    {
                        if (!(f is ImpressaoVendas)) return false;
                        campo<ComboBox>(f, "cbTipodeImpressao").Text = "CUPOM";
                        campo<TextBox>(f, "txbCopias").Text = "1";
                        campo<Button>(f, "btnImprimir").PerformClick();
                        return true;
                    });
                    // If nothing was printed, the failure message lists every dialog text seen
                    // during the reprint.
                    Assert.True(File.Exists(spool), string.Join("\n", d.Textos));
                    string texto = File.ReadAllText(spool);
                    Assert.Contains("CLIENTE REIMPRESSAO", texto);
                    Assert.Contains("Venda: " + venda, texto);
                    Assert.Contains("PRODUTO 7", texto);
                }
                finally { tela.Close(); }
            }
        }

        [Fact]
        public void ReimpressaoDoTEFPedeONSUETrazAsDuasViasDaTransacao()
        {
            using (var banco = new BancoTeste())
            {
                // Terminal 1 in Parametros.ini ties the TEF, the register and the sale to the same
                // terminal.
                new IniFile(Path.Combine(banco.Caminho, "Parametros.ini")).IniWriteValue("CAIXA", "Terminal", "1");
                var pd = new BuscaParametroDinamico();
                pd.buscaParametroDinamico("IP_TEF", 1, "TEF", "", "127.0.0.1");
                pd.buscaParametroDinamico("NUMERO_EMPRESA_TEF", 1, "TEF", "", "00000000");
                pd.buscaParametroDinamico("UTILIZA_IMPRESSAO_CENTRALIZADOR", 1, "PDV", "", "S");
                string spool = Path.Combine(banco.Caminho, "posprinter.txt");
                new IniFile(Path.Combine(banco.Caminho, "Centralizador.ini")).IniWriteValue("PDV", "PORTA", spool);
                var posPrinter = new ACBrPosPrinter("", "");
                new ImpressaoACBR().salvarConfiguracaoImpressora(posPrinter);

                // a venda paga no cartão pelo TEF, com o NSU gravado no título como o PDV o grava
                var tef = new TEF();
                // A 10.00 credit transaction through TEF gives the bandeira, NSUs and
                // authorization that the later assertions look for.
                Dialogos.Executar(() => Assert.True(tef.geraTEF("00000000", "00000001", "127.0.0.1", "1", "", 10.00, "C", "MASTER CREDITO", 1)));
                string venda = criaVenda("1", "CLIENTE TEF", "10,00", 7);
                // Marks the sale's receivable as a card payment carrying the TEF NSUs, which is
                // where the reprint looks the transaction up.
                escalar("UPDATE ContaReceber SET TipoPagamento = 'CRC', Bandeira = @p0, NSUHost = @p1, NSUPos = @p2, DebitoCredito = 'CRÉDITO' WHERE CodVendaC = @p3",
                    tef.bandeira, tef.nsuHost, tef.nsuTEF, venda);
                // The spool is removed after the transaction, so a file that exists afterwards can
                // only have been written by the reprint.
                File.Delete(spool);

                var tela = abreBusca(posPrinter);
                try
                {
                    busca(tela, "1", DateTime.Today);
                    chama(tela, "dgvVendas_CellClick", tela, new DataGridViewCellEventArgs(0, 0));
                    // o SiTef pede o NSU da transação a reimprimir
                    var d = Dialogos.Executar(() => campo<ToolStripMenuItem>(tela, "reimprimirTEFToolStripMenuItem").PerformClick(), f =>
                    {
                        // PagamentoTEF windows are counted as handled without acting on them.
                        if (f is Principal.Aplicacoes.PagamentoTEF) return true;
                        // Any other window with a text box is taken as the NSU prompt. It gets the
                        // host NSU and then its OK button is clicked.
                        var nsu = f.Controls.OfType<TextBox>().FirstOrDefault();
                        if (nsu == null) return false;
                        nsu.Text = tef.nsuHost;
                        f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                        return true;
                    });
                    Assert.True(File.Exists(spool), string.Join("\n", d.Textos));
                    string texto = File.ReadAllText(spool);
                    // The receipt must be marked as a reprint and must carry both copies, the
                    // authorization code and the value of the transaction.
                    Assert.Contains("REIMPRESSAO", texto);
                    Assert.Contains("VIA DO CLIENTE", texto);
                    Assert.Contains("VIA DO ESTABELECIMENTO", texto);
                    Assert.Contains("AUTORIZACAO " + tef.autorizacao, texto);
                    Assert.Contains("VALOR R$ 10,00", texto);
                }
                finally { tela.Close(); }
            }
        }

        [Fact]
        public void CancelamentoDaVendaNoCartaoPelaPayGoCancelaATransacaoEImprimeOComprovante()
        {
            using (var banco = new BancoTeste())
            {
                new IniFile(Path.Combine(banco.Caminho, "Parametros.ini")).IniWriteValue("CAIXA", "Terminal", "1");
                var pd = new BuscaParametroDinamico();
                pd.buscaParametroDinamico("PAYGO_PONTO_CAPTURA", 1, "TEF", "", "12345");
                pd.buscaParametroDinamico("PAYGO_AMBIENTE", 1, "TEF", "", "127.0.0.1:17500");
                pd.buscaParametroDinamico("PAYGO_CNPJ_INSTALACAO", 1, "TEF", "", "11222333000181");
                pd.buscaParametroDinamico("UTILIZA_IMPRESSAO_CENTRALIZADOR", 1, "PDV", "", "S");
                string spool = Path.Combine(banco.Caminho, "posprinter.txt");
                new IniFile(Path.Combine(banco.Caminho, "Centralizador.ini")).IniWriteValue("PDV", "PORTA", spool);
                var posPrinter = new ACBrPosPrinter("", "");
                new ImpressaoACBR().salvarConfiguracaoImpressora(posPrinter);
                parametros.senhausuario = "123";

                // a venda paga no cartão pela tela da PayGo, com o NSU gravado no título como o PDV o grava
                string venda = criaVenda("1", "CLIENTE PAYGO", "10,00", 7);
                // The constructor gets the same capture point, address and CNPJ as the dynamic
                // parameters above, plus the sale code and its 10.00 total.
                var paygo = new Principal.Aplicacoes.PagamentoPayGoTEF("12345", "1", "127.0.0.1:17500", "11222333000181", venda, 10.00, "C", "MASTER CREDITO", 1);
                Dialogos.Executar(() => paygo.ShowDialog());
                // Without an approved payment there is no NSU to record or cancel, so the test
                // stops here.
                Assert.True(paygo.aprovada);
                escalar("UPDATE ContaReceber SET TipoPagamento = 'CRC', Bandeira = @p0, NSUHost = @p1, NSUPos = @p2, DebitoCredito = 'CRÉDITO' WHERE CodVendaC = @p3",
                    paygo.bandeira, paygo.nsuHost, paygo.nsuTEF, venda);

                var tela = abreBusca(posPrinter);
                try
                {
                    var d = cancelaPrimeiraVenda(tela);

                    // The cancellation must leave exactly one VendaCancelamentoC row for the sale,
                    // and the VendaC row must be gone.
                    Assert.True(1 == (int)escalar("SELECT COUNT(*) FROM VendaCancelamentoC WHERE CodVendaC = @p0", int.Parse(venda)), string.Join("\n", d.Textos));
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM VendaC WHERE Codigo = @p0", int.Parse(venda)));
                    // The PayGo transaction log must hold exactly one line ending in ";X;0", and
                    // that line must start with "1;" followed by the card transaction's NSU.
                    Assert.StartsWith("1;" + paygo.nsuTEF + ";", File.ReadAllLines(Path.Combine(banco.Caminho, "PayGo", "transacoes.txt")).Single(l => l.EndsWith(";X;0")));
                    string texto = File.ReadAllText(spool);
                    Assert.Contains("CANCELAMENTO DE VENDA", texto);
                    // o comprovante do cancelamento traz o cliente, os itens e o total da venda cancelada
                    Assert.Contains("Cliente: CLIENTE PAYGO", texto);
                    // Items are printed as code-description, so product 7 appears as "7-PRODUTO
                    // 7".
                    Assert.Contains("7-PRODUTO 7", texto);
                    Assert.Contains("Total Cancelado: R$ 10,00", texto);
                    // Besides the cancellation slip, the spool must hold the card receipt for the
                    // cancelled 10,00.
                    Assert.Contains("VIA DO ESTABELECIMENTO", texto);
                    Assert.Contains("VALOR R$ 10,00", texto);
                }
                finally { tela.Close(); }
            }
        }

        [Fact]
        public void EnviarSATGravaONumeroEAChaveDoCupomEAVendaFicaEnviada()
        {
            using (var banco = new BancoTeste())
            {
                new IniFile(Path.Combine(banco.Caminho, "Parametros.ini")).IniWriteValue("CAIXA", "Terminal", "1");
                // Sets the company's CNPJ, IE, regime and software-house signature that SAT
                // submission reads.
                escalar("UPDATE Empresa SET Cnpj = '11.222.333/0001-81', IE = '111.222.333.444', RegimeEmpresa = 'SN', CNPJSoftwareHouse = '16716114000172', AssinaturaSoftwareHouse = 'SGR-SAT SISTEMA DE GESTAO E RETAGUARDA DO SAT' WHERE Codigo = 1");
                new BuscaParametroDinamico().buscaParametroDinamico("CODIGO_ATIVACAO_SAT", 1, "SAT", "", "12345678");
                string venda = criaVenda("1", "CLIENTE SAT", "10,00", 7);

                var tela = abreBusca();
                try
                {
                    busca(tela, "1", DateTime.Today);
                    chama(tela, "dgvVendas_CellClick", tela, new DataGridViewCellEventArgs(0, 0));
                    // No responder is given, so any dialog the submission raises is only collected
                    // for the failure message.
                    var d = Dialogos.Executar(() => campo<ToolStripMenuItem>(tela, "enviarSATToolStripMenuItem").PerformClick());

                    Assert.True("ENVIADA".Equals(escalar("SELECT StatusSAT FROM VendaC WHERE Codigo = @p0", int.Parse(venda))), string.Join("\n", d.Textos));
                    string chave = (string)escalar("SELECT Chave FROM NotaFiscalC WHERE CodVendaC = @p0 AND ModeloNota = 'SAT' AND Status = 'ENVIADA'", venda);
                    // The key must be 44 digits. The company CNPJ set above, without punctuation,
                    // must sit right after the first six digits.
                    Assert.Matches("^35[0-9]{4}1122233300018159[0-9]{22}$", chave);
                    // The six characters from index 31 must equal the stored note number. For
                    // example, a key with "000123" there must have NumeroNota 123.
                    Assert.Equal(int.Parse(chave.Substring(31, 6)), Convert.ToInt32(escalar("SELECT NumeroNota FROM NotaFiscalC WHERE Chave = @p0", chave)));
                    // The stored XML writes the total with a dot decimal, unlike the comma used on
                    // the sales side.
                    Assert.Contains("<vCFe>10.00</vCFe>", (string)escalar("SELECT XMLNFE FROM NotaFiscalC WHERE Chave = @p0", chave));
                }
                finally { tela.Close(); }
            }
        }

        [Fact]
        public void CancelamentoDevolveEstoqueEstornaCaixaENaoCancelaDuasVezes()
        {
            using (var banco = new BancoTeste())
            {
                new IniFile(Path.Combine(banco.Caminho, "Parametros.ini")).IniWriteValue("CAIXA", "Terminal", "1");
                string venda = criaVenda("1", "CLIENTE CANCELA", "10,00", 9);
                // Opens register 'A' on terminal 1. SCOPE_IDENTITY comes back as a decimal, so it
                // is converted to int.
                int caixa = Convert.ToInt32(escalar("INSERT INTO CaixaC (CodEmp, data, DataHoraAbertura, Status, Terminal) VALUES (1, @p0, @p0, 'A', 1); SELECT SCOPE_IDENTITY()", DateTime.Now));
                // A 10 cash entry for the sale in the open register, which the cancellation must
                // remove.
                escalar("INSERT INTO CaixaD (CodCaixaC, CodVenda, DIN, Tipo, Terminal, DataHora) VALUES (@p0, @p1, 10, 'VENDA', 1, @p2)", caixa, int.Parse(venda), DateTime.Now);

                var tela = abreBusca();
                try
                {
                    var d = cancelaPrimeiraVenda(tela);

                    // The sale, its items, its receivable and its register entry must all be
                    // deleted.
                    Assert.True(0 == (int)escalar("SELECT COUNT(*) FROM VendaC WHERE Codigo = @p0", int.Parse(venda)), string.Join("\n", d.Textos));
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM VendaD WHERE CodigoVendaC = @p0", int.Parse(venda)));
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM ContaReceber WHERE CodVendaC = @p0", int.Parse(venda)));
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM CaixaD WHERE CodVenda = @p0", int.Parse(venda)));
                    Assert.Equal(1, (int)escalar("SELECT COUNT(*) FROM VendaCancelamentoC"));
                    // Quantity "2,000" from criaVenda returns to stock as one entry movement of 2,
                    // tagged with the sale code.
                    Assert.Equal(2m, Convert.ToDecimal(escalar("SELECT SUM(Quantidade) FROM Estoque WHERE CodProduto = 9 AND TipoMovimento = 'E' AND Observacao = @p0", "EXCLUSÃO VENDA: " + venda)));
                    // After cancelling, the screen's grid no longer lists the sale.
                    Assert.Empty(codigosNaGrade(tela));

                    // A second cancel of the same sale finds no sale selected and changes nothing.
                    var segunda = cancelaVendaSelecionada(tela);
                    // With the grid emptied, a second cancel finds no selection and only asks the
                    // user to select a sale.
                    Assert.True(segunda.Contem("Selecione uma venda"));
                    // This counts every entry for product 9 whatever its note, so a second stock
                    // return would show up here as 2.
                    Assert.Equal(1, (int)escalar("SELECT COUNT(*) FROM Estoque WHERE CodProduto = 9 AND TipoMovimento = 'E'"));
                    Assert.Equal(1, (int)escalar("SELECT COUNT(*) FROM VendaCancelamentoC"));
                }
                finally { tela.Close(); }
            }
        }

        [Fact]
        public void PagamentoPixSemContaBancariaGravaUmRecebimentoEDaCerto()
        {
            using (new BancoTeste())
            {
                // the PIX client has no bank account, and no bank movement is asked for (INSERE_MOVIMENTACAO_BANCARIA_PIX = N)
                escalar("INSERT INTO Cliente (Nome, TipoCliente, Inativo) VALUES ('PIX LOJA', 'PIX', 'N')");
                var vendas = new Principal.Classes.Vendas();
                string codigo = vendas.insereVendaC("1", "ANA", "PIX", "30,00", "30,00", "0", "1", "ADMIN", "", "0", "N", "F", "1", "0", "0");
                // Recording a PIX payment must succeed even with no bank account for the PIX
                // client.
                Assert.True(vendas.insereVendaPagamento(codigo, "PIX", DateTime.Now, DateTime.Now, "30,00", 1, "ADMIN", 1, "ANA", ""));
                // Exactly one PIX receivable must be recorded for the sale.
                Assert.Equal(1, Convert.ToInt32(escalar("SELECT COUNT(*) FROM ContaReceber WHERE CodVendaC = @p0 AND TipoPagamento = 'PIX'", codigo)));
            }
        }

        [Fact]
        public void CancelamentoDaVendaSemContasAReceberExcluiAVendaEDevolveOEstoque()
        {
            using (var banco = new BancoTeste())
            {
                new IniFile(Path.Combine(banco.Caminho, "Parametros.ini")).IniWriteValue("CAIXA", "Terminal", "1");
                var vendas = new Principal.Classes.Vendas();
                // This sale gets items but no payment, so it has no ContaReceber rows or register
                // entries.
                string venda = vendas.insereVendaC("1", "CLIENTE SEM RECEBER", "DIN", "10,00", "10,00", "0", "1", "ADMIN", "", "0", "N", "F", "1", "0", "0");
                Assert.True(vendas.insereVendaD(venda, "9", "PRODUTO 9", "2,000", "5,00", "UN", "1", "1", "10,00", "3,00", "0", "0", ""));

                var tela = abreBusca();
                try
                {
                    var d = cancelaPrimeiraVenda(tela);

                    Assert.True(0 == (int)escalar("SELECT COUNT(*) FROM VendaC WHERE Codigo = @p0", int.Parse(venda)), string.Join("\n", d.Textos));
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM VendaD WHERE CodigoVendaC = @p0", int.Parse(venda)));
                    // Stock still comes back even though no receivable existed.
                    Assert.Equal(2m, Convert.ToDecimal(escalar("SELECT SUM(Quantidade) FROM Estoque WHERE CodProduto = 9 AND TipoMovimento = 'E' AND Observacao = @p0", "EXCLUSÃO VENDA: " + venda)));
                }
                finally { tela.Close(); }
            }
        }

        [Fact]
        public void CancelamentoDaVendaDaOSComCaixaFechadoRetiraODinheiroDoCaixaAberto()
        {
            using (var banco = new BancoTeste())
            {
                new IniFile(Path.Combine(banco.Caminho, "Parametros.ini")).IniWriteValue("CAIXA", "Terminal", "1");
                string venda = criaVenda("1", "CLIENTE OS", "10,00", 9);
                // Links both the sale and its receivable to service order 77, the same number the
                // register entry below uses.
                escalar("UPDATE VendaC SET CodOrdemServicoC = 77 WHERE Codigo = @p0", int.Parse(venda));
                escalar("UPDATE ContaReceber SET CodOrdemServicoC = 77 WHERE CodVendaC = @p0", int.Parse(venda));
                // the OS was paid in cash in a register already closed; another register is open on this terminal
                int fechado = Convert.ToInt32(escalar("INSERT INTO CaixaC (CodEmp, data, DataHoraAbertura, DataHoraFechamento, Status, Terminal) VALUES (1, @p0, @p0, @p0, 'F', 1); SELECT SCOPE_IDENTITY()", DateTime.Now.AddDays(-1)));
                // The service order's 10 in cash sits in yesterday's register, which is already
                // closed.
                escalar("INSERT INTO CaixaD (CodCaixaC, CodOrdemServicoC, DIN, Tipo, Terminal, DataHora) VALUES (@p0, 77, 10, 'VENDA', 1, @p1)", fechado, DateTime.Now.AddDays(-1));
                // A second register is open on terminal 1. This is where the cancellation has to
                // put the withdrawal.
                int aberto = Convert.ToInt32(escalar("INSERT INTO CaixaC (CodEmp, data, DataHoraAbertura, Status, Terminal) VALUES (1, @p0, @p0, 'A', 1); SELECT SCOPE_IDENTITY()", DateTime.Now));

                var tela = abreBusca();
                try
                {
                    var d = cancelaPrimeiraVenda(tela);

                    Assert.True(0 == (int)escalar("SELECT COUNT(*) FROM VendaC WHERE Codigo = @p0", int.Parse(venda)), string.Join("\n", d.Textos));
                    // The money leaves the open register as a RETIRADA of 10, because the closed
                    // register cannot be changed.
                    Assert.Equal(10m, Convert.ToDecimal(escalar("SELECT SUM(DIN) FROM CaixaD WHERE CodCaixaC = @p0 AND Tipo = 'RETIRADA'", aberto)));
                    // The cancellation must not add an ACRESCIMO entry to the open register.
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM CaixaD WHERE CodCaixaC = @p0 AND Tipo = 'ACRESCIMO'", aberto));
                }
                finally { tela.Close(); }
            }
        }

        [Fact]
        public void ListaDeNFCePendentesMostraAVendaSemDesconto()
        {
            using (new BancoTeste())
            {
                string venda = criaVenda("1", "CLIENTE PENDENTE", "10,00", 7);
                // A NULL discount, together with pending status and the NFCE fiscal type, makes
                // this sale a pending NFC-e.
                escalar("UPDATE VendaC SET Desconto = NULL, StatusSAT = 'PENDENTE', TipoFiscal = 'NFCE' WHERE Codigo = @p0", int.Parse(venda));

                var tela = abreBusca();
                try
                {
                    var d = Dialogos.Executar(() => campo<Button>(tela, "btnNFCEPendente").PerformClick());
                    // The pending list must show exactly this sale, so a NULL discount must not
                    // drop it from the list.
                    Assert.True(codigosNaGrade(tela).SequenceEqual(new[] { int.Parse(venda) }), string.Join("\n", d.Textos));
                }
                finally { tela.Close(); }
            }
        }
    }
}
