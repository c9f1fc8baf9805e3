/*
 * Drives the program's financial screens and classes against a per-test database opened by a using
 * BancoTeste scope, or only a PastaTeste folder for the OFX reader tests. The helpers seed rows
 * with parameterized SQL, open a form, fill its private controls and call its private handlers by
 * reflection. Each step that may open a modal window runs inside Dialogos.Executar, whose
 * responder fills and confirms the window or lets it be closed. Tests then check database rows,
 * grid cells and files the code wrote: the printer spool, PDFs, the WhatsGW JSON outbox and .eml
 * mails. Several tests reach local services through the PRINCIPAL_SERVICOS_PORT,
 * PRINCIPAL_SMTP_PORT and PRINCIPAL_SERVICOS_DADOS environment variables.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Principal.Aplicacoes;
using Principal.Classes;
using Xunit;

namespace Principal.Tests
{
    /// <summary>
    /// Tests are grouped by the J codes in their section headings. The baixa tests repeat one
    /// order: seed titles, open BaixaReceber, mark rows, then pick a payment menu with a responder.
    /// </summary>
    public class FinanceiroTests
    {
        // ---------- ajudantes ----------

        private static SqlCommand Comando(Conexao conn, string sql, object[] pares)
        {
            // The command is built on the connection that conectar() returns, so the caller must
            // keep the Conexao to call desconectar() once the command has run.
            var comando = new SqlCommand(sql, conn.conectar());
            // pares alternates parameter name and value, for example "@nome", "MARIA DA SILVA". An
            // odd count makes pares[i + 1] throw IndexOutOfRangeException before any SQL runs.
            for (int i = 0; i < pares.Length; i += 2)
                comando.Parameters.AddWithValue((string)pares[i], pares[i + 1]);
            return comando;
        }

        /// <summary>
        /// Runs one statement on its own connection. Used for seeding and for the UPDATEs that bend
        /// seeded rows into the case under test.
        /// </summary>
        private static void Executar(string sql, params object[] pares)
        {
            var conn = new Conexao();
            Comando(conn, sql, pares).ExecuteNonQuery();
            conn.desconectar();
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query finds nothing. Tests
        /// use that null to show a row with the asked values does not exist. INSERTs ending in
        /// SCOPE_IDENTITY() or OUTPUT INSERTED.Codigo return the new code through this helper.
        /// </summary>
        private static object Valor(string sql, params object[] pares)
        {
            var conn = new Conexao();
            object valor = Comando(conn, sql, pares).ExecuteScalar();
            conn.desconectar();
            return valor;
        }

        /// <summary>
        /// Reads a control or field of a form by name, public or not. A wrong name makes GetField
        /// return null, so GetValue throws NullReferenceException. A wrong T throws
        /// InvalidCastException.
        /// </summary>
        private static T Campo<T>(object alvo, string nome)
        {
            return (T)alvo.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(alvo);
        }

        /// <summary>
        /// Calls an event handler by name with a null sender and EventArgs.Empty, as if the user
        /// had clicked or left the field. Exceptions from the handler come out wrapped in
        /// TargetInvocationException, which is why the PDF test filters on InnerException. The
        /// method must take exactly two parameters.
        /// </summary>
        private static void Invocar(object alvo, string metodo)
        {
            alvo.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(alvo, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Depth-first walk: each control is yielded before its own children, so a button nested in
        /// a panel is still found.
        /// </summary>
        private static IEnumerable<Control> Controles(Control c)
        {
            foreach (Control filho in c.Controls)
            {
                yield return filho;
                foreach (Control neto in Controles(filho))
                    yield return neto;
            }
        }

        /// <summary>Clica o botão cujo texto (sem o '&amp;') é um dos dados.</summary>
        private static bool Clicar(Form f, params string[] textos)
        {
            // Mnemonic ampersands are stripped before comparing, so "&Sim" matches "Sim". When
            // several buttons match, the first in walk order is clicked. Returns false, and clicks
            // nothing, when no button matches.
            Button botao = Controles(f).OfType<Button>().FirstOrDefault(b => textos.Contains(b.Text.Replace("&", "")));
            if (botao == null)
                return false;
            botao.PerformClick();
            return true;
        }

        /// <summary>
        /// tabela and condicao are concatenated into the SQL as written. Only values go through
        /// parameters, as in Conta("TicketD", "Tipo = 'S' AND Valor = 100").
        /// </summary>
        private static int Conta(string tabela, string condicao, params object[] pares)
        {
            return Convert.ToInt32(Valor("SELECT COUNT(*) FROM " + tabela + " WHERE " + condicao, pares));
        }

        // Cliente 1 (o CONSUMIDOR do banco novo, aqui MARIA DA SILVA) com um título a receber de 100,00 vencido há diasVencido dias (negativo: a vencer).
        private static int SemeiaTitulo(int diasVencido, decimal valor = 100m)
        {
            // Turns customer 1 into a named CLIENTE on every call. Tests that seed several titles
            // therefore rewrite the same row with the same values.
            Executar("UPDATE Cliente SET Nome = @nome, cpf = @cpf, TipoCliente = 'CLIENTE' WHERE Codigo = 1", "@nome", "MARIA DA SILVA", "@cpf", "12345678909");
            // DataMovimento is always 40 days back. DataVencimento is today minus diasVencido:
            // SemeiaTitulo(10) is ten days overdue and SemeiaTitulo(-5) falls due in five days.
            // Each title is a single instalment (1 of 1) of type CRD for company 1.
            Executar("INSERT INTO ContaReceber (CodCliente, NomeCliente, CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, Valor, Parcela, TotalParcela, TipoPagamento, CodEmp) " +
                     "VALUES (1, @nome, 1, 'VENDA', @movimento, @vencimento, @valor, 1, 1, 'CRD', 1)",
                     "@nome", "MARIA DA SILVA", "@movimento", DateTime.Today.AddDays(-40), "@vencimento", DateTime.Today.AddDays(-diasVencido), "@valor", valor);
            // Returns the newest ContaReceber code, which is the title just inserted as long as
            // nothing else inserts between the two statements.
            return Convert.ToInt32(Valor("SELECT MAX(Codigo) FROM ContaReceber"));
        }

        private static void AbreCaixa()
        {
            // Opens a cash session (Status 'A') for terminal 1 today. Tests that pay by cash,
            // cheque, ticket or card call it first; AbreBaixaReceber writes the matching
            // Terminal=1 into Parametros.ini.
            Executar("INSERT INTO CaixaC (CodEmp, data, DataHoraAbertura, Status, Terminal) VALUES (1, @hoje, @hoje, 'A', 1)", "@hoje", DateTime.Today);
        }

        private static void Parametro(string parametro, string grupo, string valor)
        {
            // Stores the same text as both Valor and ValorPadrao, so the screen reads the value
            // whichever column it uses.
            Executar("INSERT INTO ParametroDinamico (CodEmp, Parametro, Grupo, Valor, ValorPadrao) VALUES (1, @parametro, @grupo, @valor, @valor)",
                     "@parametro", parametro, "@grupo", grupo, "@valor", valor);
        }

        // Abre a baixa a receber como o menu a abre, busca o cliente 1 e lista os títulos em aberto.
        private static BaixaReceber AbreBaixaReceber(BancoTeste banco, ACBrLib.PosPrinter.ACBrPosPrinter impressora = null)
        {
            // Appended to the ini in the test's folder before the form is created, so the form
            // sees terminal 1 when it opens.
            File.AppendAllText(Path.Combine(banco.Caminho, "Parametros.ini"), "[CAIXA]\r\nTerminal=1\r\n");
            // 1 is the same company code the seeding helpers use; impressora is null except in the
            // TEF card test, which needs the receipt printed.
            var tela = new BaixaReceber(1, impressora);
            // Show comes before filling, so the form's Load has run and its controls exist when
            // the code is typed and the handlers run.
            tela.Show();
            Campo<TextBox>(tela, "txbCodCliente").Text = "1";
            // Leaving the code box loads customer 1. Listing the open titles through the customer
            // menu needs that customer already loaded.
            Invocar(tela, "txbCodCliente_Leave");
            Invocar(tela, "clienteToolStripMenuItem_Click");
            return tela;
        }

        /// <summary>
        /// The grid of open titles; row order is the order in which the form lists them, and tests
        /// mark rows by that index.
        /// </summary>
        private static DataGridView Grade(BaixaReceber tela) => Campo<DataGridView>(tela, "dgvCliente");

        private static void Marca(BaixaReceber tela, int linha)
        {
            // Column 0 is the mark checkbox. Setting Value does not raise the click event, so the
            // public handler is called right after with the same column and row.
            Grade(tela).Rows[linha].Cells[0].Value = true;
            tela.dgvCliente_CellContentClick(null, new DataGridViewCellEventArgs(0, linha));
        }

        // Responde a forma de pagamento (preenche valor pago e mais o que a forma pede) e a escolha de
        // impressão do recibo ("GRÁFICA" ou sair); guarda os tipos das janelas vistas.
        private static Func<Form, bool> Responder(List<string> vistas, string valorPago, Action<Form> preenche = null, string recibo = null)
        {
            // The returned responder records every modal form's type name before deciding, so
            // vistas also lists windows it does not answer.
            return f =>
            {
                vistas.Add(f.GetType().Name);
                // preenche runs first; then a non-null valorPago overwrites txbValorPago. With
                // null the form keeps the amount it proposes, which is how the full-value tests
                // pay 100,00 or 103,00.
                if (f is FormaPagamentoBaixaReceber)
                {
                    preenche?.Invoke(f);
                    if (valorPago != null)
                        Campo<TextBox>(f, "txbValorPago").Text = valorPago;
                    Campo<Button>(f, "btnConfirmar").PerformClick();
                    return true;
                }
                // Answers No to the bank compensation question so the payment goes on without it.
                if (f is MensagemCompensarBanco)
                {
                    Campo<Button>(f, "btnNao").PerformClick();
                    return true;
                }
                // With recibo null the receipt print choice is dismissed; otherwise the named
                // print type is picked and printed.
                if (f is ImpressaoVendas)
                {
                    if (recibo == null)
                        Campo<Button>(f, "btnSair").PerformClick();
                    else
                    {
                        Campo<ComboBox>(f, "cbTipodeImpressao").SelectedItem = recibo;
                        Campo<Button>(f, "btnImprimir").PerformClick();
                    }
                    return true;
                }
                // Any other modal window returns false, so Dialogos closes it after keeping its
                // text.
                return false;
            };
        }

        // ---------- J113: baixa a receber ----------

        [Fact]
        public void JurosEMultaSoDepoisDoVencimento()
        {
            // Both titles belong to the same customer, one overdue and one not, so a single
            // listing shows both cases.
            using (var banco = new BancoTeste())
            {
                Parametro("PERCENTUAL_JUROS_BAIXA_RECEBER", "FINANCEIRO", "3");
                Parametro("PERCENTUAL_MULTA_BAIXA_RECEBER", "FINANCEIRO", "2");
                SemeiaTitulo(10);
                SemeiaTitulo(-5);

                BaixaReceber tela = null;
                // Opening runs inside Dialogos.Executar so any message shown while loading is
                // answered. The form is captured through the closure because Executar returns only
                // the texts.
                Dialogos.Executar(() => tela = AbreBaixaReceber(banco));
                // The rows are copied to a list before Close, so the asserts read the values
                // loaded while the form was open.
                var linhas = Grade(tela).Rows.Cast<DataGridViewRow>().ToList();
                tela.Close();

                // Vencido há 10 dias: 3% ao mês = 1,00 de juros, mais 2% de multa = 103,00.
                Assert.Equal(new[] { "ATZ", "100,00", "103,00", "3,00" }, new[] { 1, 6, 7, 12 }.Select(c => linhas[0].Cells[c].Value.ToString()));
                // A vencer: sem juros nem multa.
                Assert.Equal(new[] { "DIA", "100,00", "100,00", "0,00" }, new[] { 1, 6, 7, 12 }.Select(c => linhas[1].Cells[c].Value.ToString()));
            }
        }

        /// <summary>
        /// Pays one overdue title in cash into a bank account: 100,00 plus 3% interest and 2% fine
        /// gives 103,00.
        /// </summary>
        [Fact]
        public void BaixaEmDinheiroNoBancoComJurosEMultaGeraMovimentoERecibo()
        {
            using (var banco = new BancoTeste())
            {
                Parametro("PERCENTUAL_JUROS_BAIXA_RECEBER", "FINANCEIRO", "3");
                Parametro("PERCENTUAL_MULTA_BAIXA_RECEBER", "FINANCEIRO", "2");
                // Inserted before the title so this account takes code 1, which the asserts below
                // look for as CodConta and CodContaBancaria.
                Executar("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES (@descricao, 'N')", "@descricao", "BANCO TESTE");
                int titulo = SemeiaTitulo(10);

                BaixaReceber tela = null;
                Dialogos.Executar(() => tela = AbreBaixaReceber(banco));
                Marca(tela, 0);
                var vistas = new List<string>();
                // The payment form gets the bank account by name, and its Leave handler resolves
                // the name. valorPago is null, so the proposed 103,00 stays. "GRÁFICA" makes the
                // receipt print.
                Dialogos.Executar(() => Invocar(tela, "dinheiroToolStripMenuItem_Click"), Responder(vistas, null, f =>
                {
                    Campo<TextBox>(f, "txbNomeConta").Text = "BANCO TESTE";
                    Invocar(f, "txbNomeConta_Leave");
                }, "GRÁFICA"));
                tela.Close();

                Assert.Equal(103m, Valor("SELECT ValorPago FROM ContaReceber WHERE Codigo = @c AND DataPagamento IS NOT NULL", "@c", titulo));
                // The credit movement carries the title code as text in TitulosBaixa, hence
                // titulo.ToString() for the parameter.
                Assert.Equal(1, Conta("MovimentacaoBancaria", "CodConta = 1 AND TipoCreditoDebito = 'C' AND ValorMovimento = 103 AND TitulosBaixa = @t", "@t", titulo.ToString()));
                // Acrescimo 3 is the 1,00 interest plus the 2,00 fine, kept apart from ValorBaixa.
                Assert.Equal(1, Conta("BaixaReceber", "FormaPagamento = 'DIN' AND ValorBaixa = 103 AND Acrescimo = 3 AND CodContaBancaria = 1"));
                // frmComprovanteBaixa shows up among the seen windows only because "GRÁFICA" was
                // chosen for the receipt.
                Assert.Contains("frmComprovanteBaixa", vistas);
            }
        }

        /// <summary>
        /// Pays 40,00 of a 100,00 title in cash and checks the split, then checks that the paid
        /// part cannot be listed again.
        /// </summary>
        [Fact]
        public void BaixaParcialDeixaORestanteEmAbertoEOTituloBaixadoNaoVoltaABaixar()
        {
            using (var banco = new BancoTeste())
            {
                AbreCaixa();
                int titulo = SemeiaTitulo(-5);

                BaixaReceber tela = null;
                Dialogos.Executar(() => tela = AbreBaixaReceber(banco));
                Marca(tela, 0);
                Dialogos.Executar(() => Invocar(tela, "dinheiroToolStripMenuItem_Click"), Responder(new List<string>(), "40,00"));

                // The paid title is cut down to the 40,00 actually paid. The remaining 60,00 lives
                // on as a new open title of the same customer, the only one with DataPagamento
                // null.
                Assert.Equal(40m, Valor("SELECT ValorPago FROM ContaReceber WHERE Codigo = @c AND Valor = 40 AND DataPagamento IS NOT NULL", "@c", titulo));
                Assert.Equal(60m, Valor("SELECT Valor FROM ContaReceber WHERE CodCliente = 1 AND DataPagamento IS NULL"));
                Assert.Equal(1, Conta("CAIXAD", "Tipo = 'RECEBIMENTO' AND DIN = 40"));
                // A grade volta só com o restante.
                Assert.Equal("60,00", Grade(tela).Rows.Cast<DataGridViewRow>().Single().Cells[6].Value.ToString());

                // Buscar o título já baixado pelo número não o traz de volta.
                Campo<CheckBox>(tela, "chkTitulo").Checked = true;
                // With chkTitulo checked, button1_Click asks for a title number through
                // TituloBaixa. The paid title's code is typed there, and the form's own message is
                // expected to say it is already paid.
                var dialogos = Dialogos.Executar(() => Invocar(tela, "button1_Click"), f =>
                {
                    if (!(f is TituloBaixa)) return false;
                    Campo<TextBox>(f, "txbTitulo").Text = titulo.ToString();
                    Campo<Button>(f, "btnConfirmar").PerformClick();
                    return true;
                });
                // The form is closed before the asserts; the check reads the grid's row count as
                // the form left it.
                tela.Close();
                Assert.True(dialogos.Contem("já baixado"), string.Join("\n", dialogos.Textos));
                Assert.Equal(0, Grade(tela).Rows.Count);
            }
        }

        /// <summary>
        /// Pays a title by cash-date cheque: the whole 100,00 because valorPago is null, with only
        /// the cheque number typed in.
        /// </summary>
        [Fact]
        public void BaixaEmChequeAVistaGeraTituloDoCheque()
        {
            using (var banco = new BancoTeste())
            {
                AbreCaixa();
                int titulo = SemeiaTitulo(-5);

                BaixaReceber tela = null;
                Dialogos.Executar(() => tela = AbreBaixaReceber(banco));
                Marca(tela, 0);
                Dialogos.Executar(() => Invocar(tela, "chequeAVistaToolStripMenuItem_Click"), Responder(new List<string>(), null,
                    f => Campo<TextBox>(f, "txbNumeroCheque").Text = "000123"));
                tela.Close();

                Assert.Equal(100m, Valor("SELECT ValorPago FROM ContaReceber WHERE Codigo = @c AND DataPagamento IS NOT NULL", "@c", titulo));
                // The cheque becomes a new receivable title of type CHV that carries the number
                // and the customer's name.
                object cheque = Valor("SELECT Codigo FROM ContaReceber WHERE TipoPagamento = 'CHV' AND NumeroCheque = '000123' AND Valor = 100 AND NomeCheque = 'MARIA DA SILVA'");
                Assert.NotNull(cheque);
                // TituloCHVGerado keeps that cheque title's code as text, so the two are compared
                // as strings.
                Assert.Equal(cheque.ToString(), Valor("SELECT TituloCHVGerado FROM BaixaReceber WHERE FormaPagamento = 'CHV'"));
                Assert.Equal(1, Conta("CAIXAD", "Tipo = 'RECEBIMENTO' AND CHV = 100"));
            }
        }

        /// <summary>
        /// A ticket (customer voucher) of balance 500 pays the 100,00 title. The ticket is the
        /// first TicketC row, which the TicketD check reads as code 1.
        /// </summary>
        [Fact]
        public void BaixaEmTicketDebitaOTicketDoCliente()
        {
            using (var banco = new BancoTeste())
            {
                AbreCaixa();
                int titulo = SemeiaTitulo(-5);
                Executar("INSERT INTO TicketC (CodCliente, CodEmp, Saldo, Status) VALUES (1, 1, 500, 'A')");

                BaixaReceber tela = null;
                Dialogos.Executar(() => tela = AbreBaixaReceber(banco));
                Marca(tela, 0);
                Dialogos.Executar(() => Invocar(tela, "ticketToolStripMenuItem_Click"), Responder(new List<string>(), null));
                tela.Close();

                Assert.Equal(100m, Valor("SELECT ValorPago FROM ContaReceber WHERE Codigo = @c AND DataPagamento IS NOT NULL", "@c", titulo));
                // Tipo 'S' is the debit row written against the ticket for the amount paid.
                Assert.Equal(1, Conta("TicketD", "CodTicketC = 1 AND Tipo = 'S' AND Valor = 100"));
                Assert.Equal(1, Conta("BaixaReceber", "FormaPagamento = 'TKT' AND ValorBaixa = 100"));
                Assert.Equal(1, Conta("CAIXAD", "Tipo = 'RECEBIMENTO' AND TKT = 100"));
            }
        }

        /// <summary>
        /// Pays by credit card through TEF and checks the NSUs stored on the card title and the two
        /// receipt copies printed to a file.
        /// </summary>
        [Fact]
        public void BaixaNoCartaoPeloTEFGravaONSUEImprimeAsDuasVias()
        {
            using (var banco = new BancoTeste())
            {
                AbreCaixa();
                int titulo = SemeiaTitulo(-5);
                // The card is a Cliente row of type CARTAO. Its TipoCartao is what tells the TEF
                // exchange it is a credit card.
                Executar("INSERT INTO Cliente (Nome, TipoCliente, Inativo, TipoCartao, Dias) VALUES ('MASTER CREDITO', 'CARTAO', 'N', 'CRÉDITO', 30)");
                Parametro("IP_TEF", "TEF", "127.0.0.1");
                Parametro("NUMERO_EMPRESA_TEF", "TEF", "00000000");
                Parametro("NUMERO_TERMINAIS_UTILIZA_TEF", "TEF", "1");
                // With printing through the centralizer, receipts go to the port written in
                // Centralizador.ini. Here that port is a plain file in the test folder, so the
                // asserts can read the printed text.
                Parametro("UTILIZA_IMPRESSAO_CENTRALIZADOR", "PDV", "S");
                string spool = Path.Combine(banco.Caminho, "posprinter.txt");
                new IniFile(Path.Combine(banco.Caminho, "Centralizador.ini")).IniWriteValue("PDV", "PORTA", spool);
                var impressora = new ACBrLib.PosPrinter.ACBrPosPrinter("", "");
                // Saves the printer configuration before BaixaReceber receives impressora, so the
                // receipt goes to the spool file.
                new ImpressaoACBR().salvarConfiguracaoImpressora(impressora);

                BaixaReceber tela = null;
                Dialogos.Executar(() => tela = AbreBaixaReceber(banco, impressora));
                Marca(tela, 0);
                // Selects the first card in cmbCartao, which is the only card row seeded, and
                // types the full 100,00.
                var responder = Responder(new List<string>(), "100,00", f => Campo<ComboBox>(f, "cmbCartao").SelectedIndex = 0);
                // o cartão de crédito chega ao TEF pelo tipo do cadastro; o menu do SiTef pergunta a modalidade (2 = crédito)
                var d = Dialogos.Executar(() => Invocar(tela, "cartãoToolStripMenuItem_Click"), f =>
                {
                    // Windows whose caption starts with "TEF" and that hold a TextBox directly are
                    // the TEF menus. The rest, including TEF windows without a box, go to the
                    // payment responder.
                    if (!f.Text.StartsWith("TEF") || !f.Controls.OfType<TextBox>().Any()) return responder(f);
                    f.Controls.OfType<TextBox>().First().Text = "2";
                    Clicar(f, "OK");
                    return true;
                });
                tela.Close();

                Assert.Equal(100m, Valor("SELECT ValorPago FROM ContaReceber WHERE Codigo = @c AND DataPagamento IS NOT NULL", "@c", titulo));
                // The test expects the TEF exchange to fill the brand and the POS NSU, and NSUHost
                // to come back as text. The host NSU is then looked for in the printed receipt.
                object nsu = Valor("SELECT NSUHost FROM ContaReceber WHERE TipoPagamento = 'CRC' AND Bandeira = 'MASTERCARD' AND NSUPos = '000001' AND Valor = 100");
                // If the title is missing, Valor returns null and the check fails with every
                // window text Dialogos collected.
                Assert.True(nsu is string, string.Join("\n", d.Textos));
                // Read after the form is closed, so both receipt copies have already been written
                // to the spool.
                string impresso = File.ReadAllText(spool);
                Assert.Contains("VIA DO CLIENTE", impresso);
                Assert.Contains("VIA DO ESTABELECIMENTO", impresso);
                Assert.Contains("NSU HOST " + nsu, impresso);
                Assert.Contains("VALOR R$ 100,00", impresso);
            }
        }

        // ---------- J114: fatura em PDF ----------

        [Fact]
        public void FaturaEmPdfGravaOArquivoEscolhido()
        {
            using (var banco = new BancoTeste())
            {
                // One title still to fall due; no cash session is needed because nothing is paid,
                // only printed.
                SemeiaTitulo(-5);
                string arquivo = Path.Combine(banco.Caminho, "fatura.pdf");

                BaixaReceber tela = null;
                Dialogos.Executar(() => tela = AbreBaixaReceber(banco));
                Dialogos.Executar(() =>
                {
                    try { Invocar(tela, "imprimirFaturaToolStripMenuItem_Click"); }
                    // Sem visualizador de PDF na máquina de teste, abrir o arquivo gerado falha.
                    catch (TargetInvocationException e) when (e.InnerException is System.ComponentModel.Win32Exception) { }
                }, f =>
                {
                    if (f is ImpressaoVendas)
                    {
                        // GRÁFICA_PDF turns the invoice print into a PDF, whose path is asked in a
                        // save dialog.
                        Campo<ComboBox>(f, "cbTipodeImpressao").SelectedItem = "GRÁFICA_PDF";
                        Campo<Button>(f, "btnImprimir").PerformClick();
                        return true;
                    }
                    // Every other modal window, the save dialog included, goes to the responder
                    // Apoio.SalvarComo builds for arquivo.
                    return Apoio.SalvarComo(arquivo)(f);
                });
                tela.Close();

                Assert.True(File.Exists(arquivo));
                // The first four characters of the file must be the PDF signature.
                Assert.Equal("%PDF", File.ReadAllText(arquivo).Substring(0, 4));
            }
        }

        // ---------- J119: débito importado vira conta paga ----------

        [Fact]
        public void DebitoImportadoViraContaPagaComMovimentoBancario()
        {
            // An imported bank debit, saved through ContaPagarImportacaoArquivo, becomes a paid
            // payable with a matching bank debit.
            using (new BancoTeste())
            {
                Executar("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES ('BANCO TESTE', 'N')");
                Executar("INSERT INTO PlanoContas (Codigo, Descricao) VALUES (@c, 'TARIFAS')", "@c", "2.01.001.001");
                Executar("INSERT INTO CentroCusto (Descricao) VALUES ('ADMINISTRATIVO')");
                // The supplier carries the account plan and cost centre, which the saved payable
                // is expected to copy.
                Executar("INSERT INTO Fornecedor (Nome, Inativo, CodPlanoContas, CodCentroCustos) VALUES ('BANCO FORNECEDOR', 'N', @p, 1)", "@p", "2.01.001.001");

                // The amount is passed with a decimal point and the last argument is the
                // statement's transaction id, which reappears as HistoricoID on the bank debit.
                var tela = new ContaPagarImportacaoArquivo("10/03/2026", "250.40", "1", "TARIFA PACOTE", "FIT123");
                Campo<TextBox>(tela, "txbFornecedor").Text = "1";
                // Leave loads supplier 1 before saving; both run in one Executar so any message
                // either shows is answered.
                var dialogos = Dialogos.Executar(() =>
                {
                    Invocar(tela, "txbFornecedor_Leave");
                    Invocar(tela, "btnGravar_Click");
                });

                // On failure the message shows every window text seen while saving.
                Assert.True(tela.lancouContaPagar, string.Join("\n", dialogos.Textos));
                object pagar = Valor("SELECT Codigo FROM ContaPagar WHERE Valor = 250.40 AND ValorPago = 250.40 AND DataPagamento = '2026-03-10' AND CodConta = 1 AND NomeConta = 'BANCO TESTE' AND CodPlanoContas = '2.01.001.001' AND CodCentroCusto = 1");
                Assert.NotNull(pagar);
                // The debit points back to the payable through CodContaPagar, and pagar is passed
                // as the parameter just as Valor returned it.
                Assert.Equal(1, Conta("MovimentacaoBancaria", "CodContaPagar = @p AND CodConta = 1 AND TipoCreditoDebito = 'D' AND ValorMovimento = 250.40 AND HistoricoID = 'FIT123'", "@p", pagar));
            }
        }

        // ---------- J120: cadastro de cartão ----------

        [Fact]
        public void CartaoGravaEExclui()
        {
            // Saves a new card, checks the stored row, then deletes the card through the same
            // screen.
            using (new BancoTeste())
            {
                Executar("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES ('BANCO TESTE', 'N')");
                var tela = new Cartao();
                tela.Show();
                Campo<TextBox>(tela, "txbDescricao").Text = "VISA CREDITO";
                Campo<TextBox>(tela, "txbDiasVencimento").Text = "30";
                Campo<TextBox>(tela, "txbTaxa").Text = "0,00";
                // The account field takes the account code; the Leave handler in the next step
                // resolves it to the bank account inserted above.
                Campo<TextBox>(tela, "txbNomeConta").Text = "1";
                var gravar = Dialogos.Executar(() =>
                {
                    Invocar(tela, "txbNomeConta_Leave");
                    Invocar(tela, "salvarToolStripMenuItem_Click");
                });
                Assert.True(gravar.Contem("Cadastro Realizado com Sucesso"), string.Join("\n", gravar.Textos));
                // TipoCartao is asserted as 'C', the code the seeded credit card rows in this file
                // also use.
                object codigo = Valor("SELECT Codigo FROM Cliente WHERE Nome = 'VISA CREDITO' AND TipoCliente = 'CARTAO' AND TipoCartao = 'C' AND Dias = 30 AND CodConta = 1");
                Assert.NotNull(codigo);

                // Typing the saved code and leaving the box reloads the card, so the delete acts
                // on that record.
                Campo<TextBox>(tela, "txbCodigo").Text = codigo.ToString();
                Dialogos.Executar(() =>
                {
                    Invocar(tela, "txbCodigo_Leave");
                    Invocar(tela, "excluirToolStripMenuItem_Click");
                }, f => Clicar(f, "Yes", "Sim"));
                tela.Close();
                Assert.Equal(0, Conta("Cliente", "Codigo = @c", "@c", codigo));
            }
        }

        // ---------- J121: movimentação bancária e baixa automática de cartão ----------

        [Fact]
        public void MovimentoBancarioInseridoEEstornado()
        {
            // Inserts a bank movement through MovimentacaoBancaria and then reverses it.
            using (new BancoTeste())
            {
                // The operation row gets code 1, which is one of the arguments below; its
                // description is expected on the movement.
                Executar("INSERT INTO OperacaoBancaria (Descricao) VALUES ('ENTRADA RECEBIMENTO')");
                var movimentacao = new MovimentacaoBancaria();
                // Amounts and dates go in as invariant text; the asserts expect 150.75 as
                // ValorMovimento and '7' as TitulosBaixa.
                int codigo = movimentacao.insereMovimentacaoBancaria("1", "RECEBIMENTO TESTE", "-1", "1", "C", "2026-03-10", "2026-03-10", "S", "N", "2026-03-10", "150.75", "", "", "S", "", "1", "7", "FIT9");

                Assert.True(codigo > 0);
                Assert.Equal(1, Conta("MovimentacaoBancaria", "Codigo = @c AND ValorMovimento = 150.75 AND DescricaoOperacao = 'ENTRADA RECEBIMENTO' AND Estornado = 'N' AND TitulosBaixa = '7'", "@c", codigo));
                // Reversing marks the movement instead of deleting it: the same code is read back
                // with Estornado 'S'.
                Assert.True(movimentacao.estornaMovimentacaoBancaria(codigo));
                Assert.Equal("S", Valor("SELECT Estornado FROM MovimentacaoBancaria WHERE Codigo = @c", "@c", codigo));
            }
        }

        /// <summary>
        /// Card settlement without a screen: the sale is credited to the card's account and the
        /// card fee is paid to the card's supplier.
        /// </summary>
        [Fact]
        public void BaixaAutomaticaDeCartaoCreditaAVendaEPagaATaxa()
        {
            using (new BancoTeste())
            {
                Executar("INSERT INTO Fornecedor (Nome, Inativo) VALUES ('OPERADORA', 'N')");
                // Card with a 2,5% fee, 30 days to credit, account 1, supplier 1 and its own cost
                // centre and account plan.
                object visa = Valor("INSERT INTO Cliente (Nome, TipoCliente, TipoCartao, TaxaCartao, CodConta, Dias, CodFornecedor, CodCentroCusto, CodPlanoContas) VALUES ('VISA', 'CARTAO', 'C', 2.5, 1, 30, 1, 1, '2.01.001.001'); SELECT CAST(SCOPE_IDENTITY() AS int)");

                // The sale amount is given as pt-BR text; the first argument is the card's code as
                // returned by SCOPE_IDENTITY.
                new Financeiro().baixaCartaoAutomatico(visa.ToString(), "55", "1.234,56", 1, "ADMIN", "7");

                // Credit date is today plus the card's Dias of 30.
                DateTime credito = DateTime.Today.AddDays(30);
                Assert.Equal(1, Conta("MovimentacaoBancaria", "CodConta = 1 AND TipoCreditoDebito = 'C' AND ValorMovimento = 1234.56 AND DataVencimento = @d AND TitulosBaixa = '7'", "@d", credito));
                // Fee: 1234,56 × 2,5% = 30,864, stored as 30,86 and paid on the credit date.
                object pagar = Valor("SELECT Codigo FROM ContaPagar WHERE Valor = 30.86 AND ValorPago = 30.86 AND CodFornecedor = 1 AND NomeFornecedor = 'OPERADORA' AND DataPagamento = @d", "@d", credito);
                Assert.NotNull(pagar);
                // The fee payment also leaves a debit movement linked to the payable.
                Assert.Equal(1, Conta("MovimentacaoBancaria", "CodContaPagar = @p AND TipoCreditoDebito = 'D' AND ValorMovimento = 30.86", "@p", pagar));
            }
        }

        // ---------- J118: extrato OFX ----------

        private const string OfxSgml =
            "OFXHEADER:100\r\nDATA:OFXSGML\r\nVERSION:102\r\n\r\n<OFX>\r\n<SIGNONMSGSRSV1>\r\n<SONRS>\r\n<STATUS>\r\n<CODE>0\r\n<SEVERITY>INFO\r\n</STATUS>\r\n" +
            "<DTSERVER>20260315120000[-3:BRT]\r\n<LANGUAGE>POR\r\n</SONRS>\r\n</SIGNONMSGSRSV1>\r\n<BANKMSGSRSV1>\r\n<STMTTRNRS>\r\n<STMTRS>\r\n<CURDEF>BRL\r\n" +
            "<BANKACCTFROM>\r\n<BANKID>341\r\n<BRANCHID>0123\r\n<ACCTID>45678-9\r\n<ACCTTYPE>CHECKING\r\n</BANKACCTFROM>\r\n<BANKTRANLIST>\r\n" +
            "<DTSTART>20260301\r\n<DTEND>20260315\r\n" +
            "<STMTTRN>\r\n<TRNTYPE>DEBIT\r\n<DTPOSTED>20260305100000[-3:BRT]\r\n<TRNAMT>-10.50\r\n<FITID>A1\r\n<CHECKNUM>000777\r\n<MEMO>TARIFA & PACOTE\r\n</STMTTRN>\r\n" +
            "<STMTTRN>\r\n<TRNTYPE>credit\r\n<DTPOSTED>20260310\r\n<TRNAMT>1234.56\r\n<FITID>A2\r\n<MEMO>PIX RECEBIDO\r\n</STMTTRN>\r\n" +
            "</BANKTRANLIST>\r\n<LEDGERBAL>\r\n<BALAMT>999.99\r\n<DTASOF>20260315\r\n</LEDGERBAL>\r\n</STMTRS>\r\n</STMTTRNRS>\r\n</BANKMSGSRSV1>\r\n</OFX>\r\n";

        /// <summary>
        /// Reads the SGML statement: two transactions in file order and the account summary.
        /// </summary>
        [Fact]
        public void OfxLidoEmTransacoesEResumo()
        {
            using (var pasta = new PastaTeste())
            {
                string arquivo = Path.Combine(pasta.Caminho, "extrato.ofx");
                File.WriteAllText(arquivo, OfxSgml);
                var ofx = new ImportacaoOFX();

                var transacoes = ofx.LerArquivoOFX(arquivo);
                var resumo = ofx.ObterResumoOFX(arquivo);

                // STMTTRN blocks become transactions; the opening and closing tags around them add
                // no entries.
                Assert.Equal(2, transacoes.Count);
                // The second block's lowercase "credit" is expected back in upper case.
                Assert.Equal(new[] { "DEBIT", "CREDIT" }, transacoes.Select(t => t.TipoTransacao));
                // Historico holds FITID and Documento holds CHECKNUM.
                Assert.Equal(new[] { "A1", "A2" }, transacoes.Select(t => t.Historico));
                Assert.Equal("000777", transacoes[0].Documento);
                // The ampersand in MEMO is replaced by a space, so the two spaces around it become
                // three in a row.
                Assert.Equal("TARIFA   PACOTE", transacoes[0].Descricao);
                // SaldoInicial is taken from BALAMT and DataSaldo from DTASOF inside LEDGERBAL.
                Assert.Equal(999.99m, resumo["SaldoInicial"]);
                Assert.Equal(new DateTime(2026, 3, 15), resumo["DataSaldo"]);
                // Bank, branch and account come from BANKACCTFROM.
                Assert.Equal(new[] { "341", "0123", "45678-9" }, new[] { resumo["CodigoBanco"], resumo["Agencia"], resumo["NumeroConta"] });
            }
        }

        /// <summary>
        /// The same reader on the XML form of OFX, checking what it does with odd values.
        /// </summary>
        [Fact]
        public void OfxValoresEDatasLidosSemDependerDaCulturaEFormatoXml()
        {
            // The second transaction has a day that does not exist in its year and a TRNAMT that
            // is not a number; the types are PAYMENT and IN.
            string xml = "<?xml version=\"1.0\"?>\r\n<OFX><SIGNONMSGSRSV1><SONRS><STATUS><CODE>0</CODE></STATUS></SONRS></SIGNONMSGSRSV1>" +
                         "<BANKMSGSRSV1><STMTTRNRS><STMTRS><BANKTRANLIST>" +
                         "<STMTTRN><TRNTYPE>PAYMENT</TRNTYPE><DTPOSTED>20261231235959.000[-3:BRT]</DTPOSTED><TRNAMT>-1234.5</TRNAMT><FITID>X</FITID></STMTTRN>" +
                         "<STMTTRN><TRNTYPE>IN</TRNTYPE><DTPOSTED>20260229</DTPOSTED><TRNAMT>abc</TRNAMT><FITID>Y</FITID></STMTTRN>" +
                         "</BANKTRANLIST></STMTRS></STMTTRNRS></BANKMSGSRSV1></OFX>";
            // The file lives in a PastaTeste folder; no database is used.
            using (var pasta = new PastaTeste())
            {
                string arquivo = Path.Combine(pasta.Caminho, "extrato.ofx");
                File.WriteAllText(arquivo, xml);

                var transacoes = new ImportacaoOFX().LerArquivoOFX(arquivo);

                // Ponto decimal mesmo em pt-BR; a hora e o fuso caem; data inválida e valor ilegível viram mínimo e zero.
                Assert.Equal(-1234.5m, transacoes[0].Valor);
                // Time and zone are dropped, so the date is compared with no time of day.
                Assert.Equal(new DateTime(2026, 12, 31), transacoes[0].Data);
                // PAYMENT is expected as DEBIT, and IN as CREDIT below.
                Assert.Equal("DEBIT", transacoes[0].TipoTransacao);
                // The amount that cannot be read becomes 0 and the invalid date becomes
                // DateTime.MinValue, instead of an exception.
                Assert.Equal(0m, transacoes[1].Valor);
                Assert.Equal(DateTime.MinValue, transacoes[1].Data);
                Assert.Equal("CREDIT", transacoes[1].TipoTransacao);
            }
        }
    

        // J118/J119: a conciliação bancária lê o OFX para a conta escolhida; o débito vira conta paga com o próprio valor, conta e FITID, e o crédito não.
        [Fact]
        public void ConciliacaoListaOOfxEODebitoViraContaPagaNaContaEscolhida()
        {
            // Two accounts are seeded so that using the chosen one, code 2, can be told apart from
            // using the first.
            using (var banco = new BancoTeste())
            {
                Executar("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES ('BANCO A', 'N')");
                Executar("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES ('BANCO B', 'N')");
                Executar("INSERT INTO PlanoContas (Codigo, Descricao) VALUES (@c, 'TARIFAS')", "@c", "2.01.001.001");
                Executar("INSERT INTO CentroCusto (Descricao) VALUES ('ADMINISTRATIVO')");
                Executar("INSERT INTO Fornecedor (Nome, Inativo, CodPlanoContas, CodCentroCustos) VALUES ('BANCO FORNECEDOR', 'N', @p, 1)", "@p", "2.01.001.001");
                string arquivo = Path.Combine(banco.Caminho, "extrato.ofx");
                File.WriteAllText(arquivo, OfxSgml);

                var tela = new ConciliacaoBancaria();
                // Shown inside Executar with DoEvents, so messages raised while the screen loads
                // are answered.
                Dialogos.Executar(() => { tela.Show(); Application.DoEvents(); });
                var conta = Campo<ComboBox>(tela, "cmbConta");
                // FindStringExact gives the index of the account named BANCO B.
                conta.SelectedIndex = conta.FindStringExact("BANCO B");
                // The import asks for the file through a dialog; the SalvarComo responder answers
                // it with the statement's path.
                var importacao = Dialogos.Executar(() => Invocar(tela, "btnImportarOFX_Click"), Apoio.SalvarComo(arquivo));
                var grade = Campo<DataGridView>(tela, "dgvTransacoes");
                // If the grid has not two rows, the message shows the texts from the import.
                Assert.True(grade.Rows.Count == 2, string.Join("\n", importacao.Textos));
                // The summary label must show the account number from the file.
                Assert.Contains("45678-9", Campo<Label>(tela, "lblResumo").Text);

                // Row 0 is the DEBIT of 10,50 with FITID A1.
                grade.CurrentCell = grade.Rows[0].Cells[0];
                var dialogos = Dialogos.Executar(() => Invocar(tela, "btnLancarPagar_Click"), f =>
                {
                    // Only the payable form is answered. The fill and save are queued with
                    // BeginInvoke, so they run on the UI thread once the timer's tick has
                    // returned. Returning true keeps Dialogos from closing the form.
                    if (!(f is ContaPagarImportacaoArquivo)) return false;
                    f.BeginInvoke(new Action(() =>
                    {
                        Campo<TextBox>(f, "txbFornecedor").Text = "1";
                        Invocar(f, "txbFornecedor_Leave");
                        Invocar(f, "btnGravar_Click");
                    }));
                    return true;
                });

                // The payable uses the file's amount and date and the account chosen on screen,
                // not the first one.
                object pagar = Valor("SELECT Codigo FROM ContaPagar WHERE Valor = 10.50 AND ValorPago = 10.50 AND DataPagamento = '2026-03-05' AND CodConta = 2 AND NomeConta = 'BANCO B'");
                Assert.True(pagar != null, string.Join("\n", dialogos.Textos));
                Assert.Equal(1, Conta("MovimentacaoBancaria", "CodContaPagar = @p AND CodConta = 2 AND TipoCreditoDebito = 'D' AND ValorMovimento = 10.50 AND HistoricoID = 'A1'", "@p", pagar));
                // The row's status turns CONCILIADA after the payable is saved.
                Assert.Equal("CONCILIADA", grade.Rows[0].Cells["colSituacao"].Value);

                // Row 1 is the credit; the screen refuses it and no second payable is written.
                grade.CurrentCell = grade.Rows[1].Cells[0];
                Assert.True(Dialogos.Executar(() => Invocar(tela, "btnLancarPagar_Click")).Contem("Somente débitos"));
                Assert.Equal(1, Conta("ContaPagar", "1 = 1"));
                tela.Close();
            }
        }

        // J118: o período do Mercado Pago lista, na conta do cadastro PIX Mercado Pago, os pagamentos aprovados (o pago pela chamada de pagamento do serviço, não o que segue pendente).
        [Fact]
        public void ConciliacaoMercadoPagoListaOPagamentoPagoDoPeriodo()
        {
            // Issues two Mercado Pago PIX charges, pays one of them and lists the period in the
            // conciliation.
            using (new BancoTeste())
            {
                Executar("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES ('MERCADO PAGO', 'N')");
                // The PIX register links the charges to bank account 1 and carries the token the
                // QR screen uses to create them.
                object pix = Valor("INSERT INTO Cliente (Nome, TipoCliente, Inativo, CodConta, NomeConta, ChavePIX, TipoPIX, TokenMercadoPago, EmailMercadoPago, CPFMercadoPago) OUTPUT INSERTED.Codigo " +
                    "VALUES ('PIX MP', 'PIX', 'N', 1, 'MERCADO PAGO', 'loja@exemplo.com', 'MercadoPago', @t, 'cliente@exemplo.com', '12345678909')",
                    "@t", "APP_USR-6543210987654321-654321-fedcba9876543210fedcba9876543210-987654321");
                // duas cobranças PIX geradas pelo QR dinâmico do programa; só a primeira é paga
                Func<string, string> cobra = valor =>
                {
                    // Cleared before each charge so the check below only passes when this charge
                    // set a new id.
                    parametros.idmercadopago = "";
                    var qr = new QRCodePixDinamico(valor, Convert.ToInt32(pix), 1, false);
                    // Waits until the status label reads "Aguardando" or a text starting "Não",
                    // then closes the QR screen.
                    var d = Dialogos.Executar(() => { qr.Show(); Apoio.Esperar(() => Campo<Label>(qr, "lblSituacao").Text.StartsWith("Aguardando") || Campo<Label>(qr, "lblSituacao").Text.StartsWith("Não")); qr.Close(); });
                    Assert.True(parametros.idmercadopago != "", string.Join("\n", d.Textos));
                    return parametros.idmercadopago;
                };
                string pago = cobra("27,50");
                cobra("13,00");
                // The POST to /_pagar/ with the first charge's id marks that charge paid at the
                // local service; the 13,00 charge stays pending.
                using (var servico = new System.Net.WebClient { Proxy = null })
                    servico.UploadString("http://127.0.0.1:" + Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_PORT") + "/_pagar/" + pago, "");

                var tela = new ConciliacaoBancaria();
                try
                {
                    Dialogos.Executar(() => { tela.Show(); Application.DoEvents(); });
                    // Only the paid charge is listed, with today's date, its id as the document,
                    // CREDIT and 27,50; PENDENTE is the row's conciliation status.
                    var leitura = Dialogos.Executar(() => Invocar(tela, "btnMercadoPago_Click"));
                    var grade = Campo<DataGridView>(tela, "dgvTransacoes");
                    Assert.True(grade.Rows.Count == 1, string.Join("\n", leitura.Textos));
                    Assert.Equal(new object[] { DateTime.Today.ToShortDateString(), pago, "CREDIT", "27,50", "PENDENTE" },
                        new[] { "colData", "colDocumento", "colTipo", "colValor", "colSituacao" }.Select(c => grade.Rows[0].Cells[c].Value));
                }
                finally { tela.Close(); }
            }
        }

        // ---------- J115: boletos (a parte local; a emissão é na API do banco) ----------

        // Lists the day's open credit titles without a boleto of customers who take boletos, with the total; the chosen sale's titles go to EmissaoBoleto.
        [Fact]
        public void BoletosListaOsTitulosSemBoletoEAbreAEmissaoDaVendaEscolhida()
        {
            using (new BancoTeste())
            {
                // ANA takes boletos through the column default; the second customer is seeded with
                // EmiteBoleto 'N'.
                object ana = Valor("INSERT INTO Cliente (Nome, cpf) VALUES ('ANA', '12345678909'); SELECT CAST(SCOPE_IDENTITY() AS int)");
                object semBoleto = Valor("INSERT INTO Cliente (Nome, cpf, EmiteBoleto) VALUES ('SEM BOLETO', '98765432100', 'N'); SELECT CAST(SCOPE_IDENTITY() AS int)");
                string titulo = "INSERT INTO ContaReceber (CodCliente, CodVendaC, DataMovimento, DataVencimento, Valor, TipoPagamento, CodEmp, CodBoletoBancario, ValorPago) VALUES (@c, @v, @h, @h, @valor, 'CRD', 1, @b, @pago)";
                // Of four titles only sale 501 qualifies: 502 already has boleto 7, 503 is paid
                // and 504 belongs to the customer without boletos.
                Executar(titulo, "@c", ana, "@v", 501, "@h", DateTime.Today, "@valor", 100m, "@b", DBNull.Value, "@pago", DBNull.Value);
                Executar(titulo, "@c", ana, "@v", 502, "@h", DateTime.Today, "@valor", 50m, "@b", 7, "@pago", DBNull.Value);
                Executar(titulo, "@c", ana, "@v", 503, "@h", DateTime.Today, "@valor", 30m, "@b", DBNull.Value, "@pago", 30m);
                Executar(titulo, "@c", semBoleto, "@v", 504, "@h", DateTime.Today, "@valor", 20m, "@b", DBNull.Value, "@pago", DBNull.Value);

                var tela = new CriarBoletos();
                try
                {
                    Dialogos.Executar(() => tela.Show());
                    Dialogos.Executar(() => Invocar(tela, "btnBuscar_Click"));
                    var grade = Campo<DataGridView>(tela, "dgvVendas");
                    // Exactly one sale row, and the total adds only its 100,00.
                    Assert.Equal(1, grade.RowCount);
                    Assert.Equal("501", grade.Rows[0].Cells[1].Value);
                    Assert.Equal("100,00", Campo<TextBox>(tela, "txtTotal").Text);

                    // dgvVendas_CellClick is found with NonPublic only and called with the grid as
                    // sender, selecting the first listed sale.
                    tela.GetType().GetMethod("dgvVendas_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, new object[] { grade, new DataGridViewCellEventArgs(0, 0) });
                    int titulos = -1;
                    var d = Dialogos.Executar(() => Invocar(tela, "btnEmitirBoleto_Click"), f =>
                    {
                        if (!(f is EmissaoBoleto))
                            return false;
                        // seen while its Load still shows the message; closed once shown
                        f.Shown += (s, e) => { titulos = Campo<DataGridView>(f, "dgvTitulos").RowCount; f.BeginInvoke(new Action(f.Close)); };
                        return true;
                    });
                    Assert.True(titulos == 1, string.Join("\n", d.Textos));
                    // No BoletoBancario row is seeded, so the emission screen reports that no
                    // boleto configuration exists.
                    Assert.True(d.Contem("Nenhuma configuração de boleto"), string.Join("\n", d.Textos));
                }
                finally { tela.Close(); }
            }
        }

        // J115 (the boleto by WhatsApp): with the WhatsGW key set, an already registered boleto's PDF goes to the customer's mobile
        // through WhatsGW (the web stand-in), which keeps the message and its attachment in its outbox.
        [Fact]
        public void BoletoRegistradoEnviadoPeloWhatsGwComOPdf()
        {
            using (new BancoTeste())
            {
                // Called before the send; the registered boleto's PDF is drawn on the local side
                // for this bank.
                Apoio.PastaObvaNo();
                string saida = WhatsGw();
                // The mobile is stored with area code and punctuation; the JSON expects only
                // digits, the leading zero dropped and 55 in front.
                int cliente = Convert.ToInt32(Valor("INSERT INTO Cliente (Nome, cpf, Celular) VALUES ('ANA SOUZA', '12345678909', '(019) 99876-5432'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                Executar("INSERT INTO BoletoBancario (Descricao, Instrucao, Multa, Mora) VALUES ('CARTEIRA PROPRIA', 'NAO RECEBER APOS 30 DIAS', 2, '1')");
                int venda = Convert.ToInt32(Valor("INSERT INTO VendaC (CodCliente, Status, CodEmp, DataMovimento, TotalVenda) VALUES (@c, 'F', 1, @h, 100); SELECT CAST(SCOPE_IDENTITY() AS int)", "@c", cliente, "@h", DateTime.Today));
                Executar("INSERT INTO ContaReceber (CodCliente, CodVendaC, DataMovimento, DataVencimento, Valor, TipoPagamento, CodEmp, CodBoletoBancario, NossoNumero, CodigoBarras, LinhaDigitavel) " +
                    "VALUES (@c, @v, @h, @h, 100, 'CRD', 1, 1, '12345670000000123', '00194165900000100000000001234567000000012317', '00190000090123456700400000123174416590000010000')", "@c", cliente, "@v", venda, "@h", DateTime.Today);

                // The button runs with the boleto already registered, because the title already
                // carries NossoNumero, barcode and typed line.
                var d = BotaoDoBoleto("btnBoletoWhatsApp_Click");
                Assert.True(d.Contem("Boleto enviado com sucesso pelo WhatsApp"), string.Join("\n", d.Textos));
                // Finds the outbox message of this sale by the BOLETO_ sale code text; Single
                // fails if two messages carry it.
                string mensagem = Directory.GetFiles(saida, "*.json").Select(File.ReadAllText).Single(m => m.Contains("BOLETO_" + venda + "_"));
                var campos = Newtonsoft.Json.Linq.JObject.Parse(mensagem);
                Assert.Equal("5519998765432", (string)campos["contact_phone_number"]);
                Assert.Equal("5511900000000", (string)campos["phone_number"]);
                Assert.Contains("Olá, ANA SOUZA", (string)campos["message_caption"]);
                Assert.Equal("ANA SOUZA.pdf", (string)campos["message_body_filename"]);
                // The "arquivo" field names the attachment file saved in the outbox folder; its
                // first four bytes must be the PDF signature.
                byte[] pdf = File.ReadAllBytes(Path.Combine(saida, (string)campos["arquivo"]));
                Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
            }
        }

        // A Safra (Mercado Pago) boleto has no PDF here: with the WhatsGW key set, its link goes to the customer's mobile as a text message.
        [Fact]
        public void BoletoSafraEnviadoPeloWhatsGwComOLink()
        {
            using (new BancoTeste())
            {
                var saida = new DirectoryInfo(WhatsGw());
                // Outbox files already there are kept aside so the single new message can be told
                // apart.
                var antes = new HashSet<string>(saida.GetFiles("*.json").Select(f => f.FullName));
                int cliente = Convert.ToInt32(Valor("INSERT INTO Cliente (Nome, cpf, Celular) VALUES ('ANA SOUZA', '12345678909', '(019) 99876-5432'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                int conta = Apoio.Inserir("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES ('MERCADO PAGO', 'N')");
                // The boleto configuration points to the MERCADO PAGO account with bank code
                // cobBancoSafra.
                int boleto = Apoio.Inserir("INSERT INTO BoletoBancario (Descricao, Banco, CodConta) VALUES ('MERCADO PAGO', 'cobBancoSafra', @p0)", conta);
                int venda = Convert.ToInt32(Valor("INSERT INTO VendaC (CodCliente, Status, CodEmp, DataMovimento, TotalVenda) VALUES (@c, 'F', 1, @h, 100); SELECT CAST(SCOPE_IDENTITY() AS int)", "@c", cliente, "@h", DateTime.Today));
                string link = "https://www.mercadopago.com.br/payments/12345678901/ticket";
                // The link is kept in PixCopiaECola; the message is expected to carry it as text
                // instead of a PDF.
                Executar("INSERT INTO ContaReceber (CodCliente, CodVendaC, DataMovimento, DataVencimento, Valor, TipoPagamento, CodEmp, CodBoletoBancario, NossoNumero, PixCopiaECola) " +
                    "VALUES (@c, @v, @h, @h, 100, 'CRD', 1, @b, '12345678901', @l)", "@c", cliente, "@v", venda, "@h", DateTime.Today, "@b", boleto, "@l", link);

                var d = BotaoDoBoleto("btnBoletoWhatsApp_Click");
                Assert.True(d.Contem("Boleto enviado com sucesso pelo WhatsApp"), string.Join("\n", d.Textos));

                FileInfo enviada = saida.GetFiles("*.json").Single(f => !antes.Contains(f.FullName));
                var campos = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(enviada.FullName));
                // the other WhatsGW test finds its message by the sale code, the same in every new database
                enviada.Delete();
                Assert.Equal("5519998765432", (string)campos["contact_phone_number"]);
                Assert.Equal("text", (string)campos["message_type"]);
                Assert.Contains(link, (string)campos["message_body"]);
            }
        }

        // An Inter boleto whose PDF the bank does not give: the error is shown and nothing is sent, not the customer's earlier PDF left in C:\ObvaNo.
        [Fact]
        public void BoletoInterSemPdfNaoEnviaOPdfAnteriorPeloWhatsGw()
        {
            using (new BancoTeste())
            {
                var saida = new DirectoryInfo(WhatsGw());
                var antes = new HashSet<string>(saida.GetFiles("*.json").Select(f => f.FullName));
                // Seeds an Inter sale, then links sale and title to that boleto configuration with
                // a random NossoNumero.
                string venda = VendaComBoleto("cobBancoInter", "1234567-inter");
                Executar("UPDATE Cliente SET Celular = '(019) 99876-5432' WHERE Nome = 'ANA'");
                Executar("UPDATE VendaC SET CodBoletoBancario = (SELECT MAX(Codigo) FROM BoletoBancario) WHERE Codigo = @v", "@v", venda);
                Executar("UPDATE ContaReceber SET CodBoletoBancario = (SELECT MAX(Codigo) FROM BoletoBancario), NossoNumero = @n WHERE CodVendaC = @v", "@n", Guid.NewGuid().ToString(), "@v", venda);
                // An older PDF with the customer's name sits in the folder; it must not be sent in
                // place of the bank's PDF.
                File.WriteAllText(Path.Combine(Apoio.PastaObvaNo(), "ANA.pdf"), "%PDF-1.4 boleto anterior");

                var d = BotaoDoBoleto("btnBoletoWhatsApp_Click");
                Assert.False(d.Contem("Boleto enviado com sucesso"), string.Join("\n", d.Textos));
                // No new outbox file means nothing was sent.
                Assert.Empty(saida.GetFiles("*.json").Where(f => !antes.Contains(f.FullName)));
            }
        }

        // J116: a C6 boleto the bank already registered is drawn here and e-mailed to the customer through the company's SMTP (the stand-in's), PDF attached.
        [Fact]
        public void BoletoRegistradoEnviadoPorEmailAoClienteComOPdf()
        {
            using (new BancoTeste())
            {
                // This customer has an e-mail; the title carries a barcode and typed line, so the
                // boleto is already registered.
                object ana = Valor("INSERT INTO Cliente (Nome, cpf, Email) VALUES ('ANA BOLETO', '12345678909', 'ana@cliente.example'); SELECT CAST(SCOPE_IDENTITY() AS int)");
                object venda = Valor("INSERT INTO VendaC (CodCliente, NomeCliente, CodEmp, Status) VALUES (@c, 'ANA BOLETO', 1, 'F'); SELECT CAST(SCOPE_IDENTITY() AS int)", "@c", ana);
                object boleto = Valor("INSERT INTO BoletoBancario (Descricao, Banco) VALUES ('C6', 'cobBancoC6'); SELECT CAST(SCOPE_IDENTITY() AS int)");
                Executar("INSERT INTO ContaReceber (CodCliente, CodVendaC, DataMovimento, DataVencimento, Valor, TipoPagamento, CodEmp, CodBoletoBancario, NossoNumero, CodigoBarras, LinhaDigitavel) " +
                    "VALUES (@c, @v, @h, @h, 50, 'CRD', 1, @b, '123', '33691999900000050000000000000000000000000001', '33690.00000 00000.000000 00000.000001 1 99990000005000')",
                    "@c", ana, "@v", venda, "@h", DateTime.Today, "@b", boleto);
                Apoio.PastaObvaNo();

                // Null emissao: no emission step runs before the e-mail, so only the send's texts
                // are shown on failure.
                EnviaBoletoPorEmail(null, "Email enviado com sucesso!", "ana@cliente.example", "\"ANA BOLETO.pdf\"");
            }
        }
        // J116: o título da venda registrado como boleto no Sicredi (token pela x-api-key e código de acesso da configuração): guarda o nosso número do banco e o PDF do banco é baixado.
        [Fact]
        public void SicrediRegistraOBoletoDoTituloDaVendaEBaixaOPdf()
        {
            using (new BancoTeste())
            {
                // VendaSicredi seeds the sale and returns the boleto configuration code through
                // the out parameter.
                object venda = VendaSicredi(out object boleto);

                var tela = new EmissaoBoleto(venda.ToString(), 1, "");
                try
                {
                    Dialogos.Executar(() => { tela.Show(); Application.DoEvents(); });
                    // depois do PDF baixado a emissão o abre (Process.Start), o que o Mono não faz: a mensagem é respondida e a tela relista o título
                    var emissao = Dialogos.Executar(() => Invocar(tela, "btnEmitir_Click"));
                    object nossoNumero = Valor("SELECT NossoNumero FROM ContaReceber WHERE CodVendaC = @v AND CodBoletoBancario = @b", "@v", venda, "@b", boleto);
                    // The bank's nosso número is expected as text of 9 characters; on failure the
                    // texts from the emission are shown.
                    Assert.True(nossoNumero is string n && n.Length == 9, string.Join("\n", emissao.Textos));
                    // Column 3 of the title grid shows the nosso número after the screen lists the
                    // title again.
                    Assert.Equal(nossoNumero, Campo<DataGridView>(tela, "dgvTitulos").Rows[0].Cells[3].Value);
                    // The downloaded PDF is saved under the customer's name and its text must
                    // contain the nosso número.
                    Assert.Contains((string)nossoNumero, Apoio.TextoPdf(Apoio.ArquivoGerado("ANA SILVA.pdf")));
                }
                finally { tela.Close(); }
            }
        }

        // A venda de ANA SILVA (ana@exemplo.com) com um título de 100,00 a prazo e a configuração de boleto Sicredi (boleto); devolve a venda.
        private static object VendaSicredi(out object boleto)
        {
            // OUTPUT INSERTED.Codigo makes Valor return the new code from the same statement.
            object ana = Valor("INSERT INTO Cliente (Nome, cpf, Endereco, NomeCidade, UF, CEP, Email) OUTPUT INSERTED.Codigo VALUES ('ANA SILVA', '12345678909', 'RUA DAS FLORES 10', 'CURITIBA', 'PR', '80000-000', 'ana@exemplo.com')");
            object venda = Valor("INSERT INTO VendaC (CodCliente, NomeCliente, Status, TotalVenda, CodEmp) OUTPUT INSERTED.Codigo VALUES (@c, 'ANA SILVA', 'F', 100, 1)", "@c", ana);
            // One 100,00 credit title falling due 30 days ahead, so BotaoDoBoleto's search range
            // covers it.
            Executar("INSERT INTO ContaReceber (CodCliente, CodVendaC, DataMovimento, DataVencimento, Valor, TipoPagamento, CodEmp) VALUES (@c, @v, @h, @d, 100, 'CRD', 1)",
                "@c", ana, "@v", venda, "@h", DateTime.Today, "@d", DateTime.Today.AddDays(30));
            Executar("INSERT INTO ContaBancaria (Descricao, Agencia, DigitoAgencia, Conta, Inativo) VALUES ('SICREDI', '0714', '03', '12345', 'N')");
            // ClienteID and ClienteSecret are filled from the values given here; ContaBancaria
            // code 1 is the account just inserted.
            boleto = Valor("INSERT INTO BoletoBancario (Descricao, Banco, ClienteID, ClienteSecret, CodConta) OUTPUT INSERTED.Codigo VALUES ('SICREDI', 'cobSicred', @chave, 'ACESSO-0714-12345', 1)",
                "@chave", "6f1c2a4e-3b5d-4c7e-9f80-1a2b3c4d5e6f");
            // Called once the rows are in place, before any emission.
            Apoio.PastaObvaNo();
            return venda;
        }

        // J115 (the boleto by e-mail): the Inter and the Sicredi boleto of a sale, registered at the bank, go from Criar Boletos to the
        // customer through the company's SMTP (the stand-in's) with the bank's PDF, which both save in C:\ObvaNo under the customer's name.
        [Fact]
        public void J115_BoletoInterEnviadoPorEmailComOPdf()
        {
            // Emits the Inter boleto first; its texts are kept for the failure message. The
            // attachment name has no space, so it is expected without quotes.
            using (new BancoTeste())
                EnviaBoletoPorEmail(EmiteBoleto(VendaComBoleto("cobBancoInter", "1234567-inter")), "Boleto enviado por e-mail com sucesso!", "ana@exemplo.com", "ANA.pdf");
        }

        [Fact]
        public void J115_BoletoSicrediEnviadoPorEmailComOPdf()
        {
            // The Sicredi path reports a different success text, and its attachment name has a
            // space, so quotes are expected.
            using (new BancoTeste())
                EnviaBoletoPorEmail(EmiteBoleto(VendaSicredi(out _).ToString()), "Email enviado com sucesso!", "ana@exemplo.com", "\"ANA SILVA.pdf\"");
        }

        // Criar Boletos with the issued boletos of titles due up to 30 days ahead: the first listed sale's boleto and the button botao
        // pressed; what it showed (a WhatsApp send is awaited behind the wait window, closed just before its message).
        private static Dialogos BotaoDoBoleto(string botao)
        {
            // The form is closed in finally, so a failed step does not leave it open for the next
            // test.
            var tela = new CriarBoletos();
            try
            {
                Dialogos.Executar(() => tela.Show());
                // EMITIDOS lists sales whose boleto was already issued; the end date covers titles
                // falling due within 30 days.
                Campo<ComboBox>(tela, "cmbStatus").Text = "EMITIDOS";
                Campo<TextBox>(tela, "dateFim").Text = DateTime.Today.AddDays(30).ToShortDateString();
                Dialogos.Executar(() => Invocar(tela, "btnBuscar_Click"));
                var grade = Campo<DataGridView>(tela, "dgvVendas");
                // Selects the first listed sale the same way the boleto listing test does.
                tela.GetType().GetMethod("dgvVendas_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, new object[] { grade, new DataGridViewCellEventArgs(0, 0) });
                // The wait runs inside the same Executar, so messages shown after the wait window
                // closes are still collected.
                return Dialogos.Executar(() => { Invocar(tela, botao); Apoio.Esperar(() => !Application.OpenForms.OfType<AguardeCarregando>().Any()); });
            }
            finally { tela.Close(); }
        }

        // The WhatsGW key (the stand-in's) and the company's sending number set; returns the stand-in's outbox folder.
        private static string WhatsGw()
        {
            // The folder shared with the local services; the WhatsGW key and outbox live under it.
            string dados = Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_DADOS");
            var pd = new BuscaParametroDinamico();
            // The company's parameter is set with the key read from chave.txt, trimmed of the line
            // break.
            pd.buscaParametroDinamico("CHAVE_TOKEN_WHATS_GW", 1, "API_WHATSGW", "", File.ReadAllText(Path.Combine(dados, "whatsgw", "chave.txt")).Trim());
            pd.buscaParametroDinamico("NUMERO_TELEFONE_WHATS_GW", 1, "API_WHATSGW", "", "5511900000000");
            // Creates the outbox folder if missing and returns its full path.
            return Directory.CreateDirectory(Path.Combine(dados, "whatsgw", "saida")).FullName;
        }

        // Criar Boletos sends the issued boleto of the listed sale (titles due up to 30 days ahead) by e-mail through the company's SMTP (the
        // stand-in's): shows mensagem and the new mail goes to destinatario with the PDF attached as anexo (Mono quotes a name with a space).
        private static void EnviaBoletoPorEmail(Dialogos emissao, string mensagem, string destinatario, string anexo)
        {
            // Points the company's mail settings at localhost on the port from
            // PRINCIPAL_SMTP_PORT, without SSL.
            Executar("UPDATE Empresa SET SMTPEmail = 'localhost', PortaEmail = @p, SSLEmail = 'N', UsuarioEmail = 'cobranca@empresa.example', SenhaEmail = 'senha' WHERE Codigo = 1",
                "@p", Environment.GetEnvironmentVariable("PRINCIPAL_SMTP_PORT"));
            // Mails received are kept as .eml files; those already present are set aside to find
            // the single new one.
            var pasta = Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_DADOS"), "smtp"));
            var antes = new HashSet<string>(pasta.GetFiles("*.eml").Select(f => f.FullName));
            var d = BotaoDoBoleto("btnEnviarBoletoEmail_Click");
            // On failure, the emission's texts come before the send's texts in the message.
            Assert.True(d.Contem(mensagem), string.Join("\n", (emissao?.Textos ?? Enumerable.Empty<string>()).Concat(d.Textos)));
            string eml = File.ReadAllText(pasta.GetFiles("*.eml").Single(f => !antes.Contains(f.FullName)).FullName);
            // Checks the recipient header and the attachment's filename parameter, quoted or not
            // as anexo says.
            Assert.Contains("To: " + destinatario, eml);
            Assert.Contains("filename=" + anexo, eml);
        }

        // ---------- J116: boleto registrado na API do banco (Inter e C6, TLS mútuo) ----------

        // A sale of ANA with one 100,00 credit title, and the bank's boleto configuration with the company's certificate; returns the sale.
        private static string VendaComBoleto(string banco, string clienteId)
        {
            // Returns the certificate and key text as two entries, stored in ArquivoCRT and
            // ArquivoKEY.
            string[] certificado = Apoio.CertificadoBanco("LOJA TESTE LTDA");
            int ana = Apoio.Inserir("INSERT INTO Cliente (Nome, cpf, Email, Endereco, NumeroEndereco, Bairro, NomeCidade, UF, CEP) VALUES ('ANA', '12345678909', 'ana@exemplo.com', 'RUA A', '10', 'CENTRO', 'CURITIBA', 'PR', '80010000')");
            // Apoio.Inserir binds the values to @p0, @p1 in order and returns the new code.
            int venda = Apoio.Inserir("INSERT INTO VendaC (CodCliente, NomeCliente, CodEmp, Status, DataMovimento, FormaPagamento, TotalVenda) VALUES (@p0, 'ANA', 1, 'F', @p1, 'CRD', 100)", ana, DateTime.Today);
            Executar("INSERT INTO ContaReceber (CodCliente, NomeCliente, CodVendaC, DataMovimento, DataVencimento, Valor, TipoPagamento, CodEmp) VALUES (@c, 'ANA', @v, @h, @vence, 100, 'CRD', 1)",
                     "@c", ana, "@v", venda, "@h", DateTime.Today, "@vence", DateTime.Today.AddDays(30));
            int conta = Apoio.Inserir("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES ('BANCO', 'N')");
            // banco is the bank code the boleto code switches on, such as cobBancoInter or
            // cobBancoC6.
            Executar("INSERT INTO BoletoBancario (Banco, Descricao, ClienteID, ClienteSecret, ArquivoCRT, ArquivoKEY, CodConta, Instrucao, Multa, Mora) VALUES (@b, 'BOLETO', @id, 'segredo', @crt, @key, @conta, 'NAO RECEBER APOS 30 DIAS', 2, '1')",
                     "@b", banco, "@id", clienteId, "@crt", certificado[0], "@key", certificado[1], "@conta", conta);
            // Returned as text because the emission screen and the SQL parameters take it that
            // way.
            return venda.ToString();
        }

        // EmissaoBoleto emits the sale's titles with its only configuration and answers the success message; returns what it showed.
        private static Dialogos EmiteBoleto(string venda)
        {
            var tela = new EmissaoBoleto(venda, 1, "");
            // Show and Emitir share one Executar so messages from loading and from issuing are all
            // kept.
            try { return Dialogos.Executar(() => { tela.Show(); Invocar(tela, "btnEmitir_Click"); }); }
            finally { tela.Close(); }
        }

        // J116: the Inter boleto of a sale's title, registered through the bank's API (token and charge over mutual TLS with the
        // company's certificate, converted by C:\ObvaNo\OpenSSL): the title gets the charge's code and PIX code and the PDF is saved.
        [Fact]
        public void J116_BoletoInterDaVendaRegistraOTituloEGuardaOPdf()
        {
            using (new BancoTeste())
            {
                string venda = VendaComBoleto("cobBancoInter", "1234567-inter");
                var d = EmiteBoleto(venda);
                Assert.True(d.Contem("Boleto emitido com sucesso"), string.Join("\n", d.Textos));
                // The title's NossoNumero is expected to be 36 characters long.
                Assert.True(Valor("SELECT NossoNumero FROM ContaReceber WHERE CodVendaC = @v", "@v", venda).ToString().Length == 36);
                Assert.StartsWith("000201", Valor("SELECT PixCopiaECola FROM ContaReceber WHERE CodVendaC = @v", "@v", venda).ToString());
                // The sale now points to boleto configuration 1, the only one seeded.
                Assert.Equal(1, Conta("VendaC", "Codigo = @v AND CodBoletoBancario = 1", "@v", venda));
                // The saved PDF text shows the payer line and a typed line starting with 0779.
                string pdf = Apoio.TextoPdf(Apoio.ArquivoGerado("ANA.pdf"));
                Assert.Contains("Pagador: ANA - CPF/CNPJ 12345678909", pdf);
                Assert.Contains("Linha digitavel: 0779", pdf);
            }
        }

        // J116: the C6 boleto of a sale's title: the title gets its nosso número, barcode and typed line and the returned PDF is saved.
        [Fact]
        public void J116_BoletoC6DaVendaRegistraOTituloEGuardaOPdf()
        {
            using (new BancoTeste())
            {
                string venda = VendaComBoleto("cobBancoC6", "7654321-c6");
                var d = EmiteBoleto(venda);
                Assert.True(d.Contem("Boleto emitido com sucesso"), string.Join("\n", d.Textos));
                // The stored typed line must be 47 characters long and appear as-is in the PDF
                // text.
                string linha = Valor("SELECT LinhaDigitavel FROM ContaReceber WHERE CodVendaC = @v", "@v", venda).ToString();
                Assert.Equal(47, linha.Length);
                // The barcode is expected to start with 3369.
                Assert.StartsWith("3369", Valor("SELECT CodigoBarras FROM ContaReceber WHERE CodVendaC = @v", "@v", venda).ToString());
                string pdf = Apoio.TextoPdf(Apoio.ArquivoGerado("ANA.pdf"));
                Assert.Contains("Linha digitavel: " + linha, pdf);
            }
        }

        // Dois títulos de 100,00 pagos com 150,00 em dinheiro: um fica pago, o outro só com os 50,00 que sobram e o resto em aberto.
        [Fact]
        public void BaixaEmDinheiroDeDoisTitulosPagaOSegundoSoComOQueSobra()
        {
            // Two 100,00 titles paid with 150,00 in cash: the whole amount spreads over the marked
            // rows in order.
            using (var banco = new BancoTeste())
            {
                AbreCaixa();
                SemeiaTitulo(-5);
                SemeiaTitulo(-6);

                BaixaReceber tela = null;
                Dialogos.Executar(() => tela = AbreBaixaReceber(banco));
                Marca(tela, 0);
                Marca(tela, 1);
                Dialogos.Executar(() => Invocar(tela, "dinheiroToolStripMenuItem_Click"), Responder(new List<string>(), "150,00"));
                tela.Close();

                // The first title is fully paid; the second is cut to 50,00 paid and a new 50,00
                // title stays open.
                Assert.Equal(1, Conta("ContaReceber", "Valor = 100 AND ValorPago = 100 AND DataPagamento IS NOT NULL"));
                Assert.Equal(1, Conta("ContaReceber", "Valor = 50 AND ValorPago = 50 AND DataPagamento IS NOT NULL"));
                Assert.Equal(50m, Valor("SELECT Valor FROM ContaReceber WHERE CodCliente = 1 AND DataPagamento IS NULL"));
            }
        }

        // Dois títulos de 100,00 com 20,00 de desconto pagos com 100,00 em ticket: um fica pago com 90,00, o outro com os 10,00 que sobram e restam 80,00.
        [Fact]
        public void BaixaEmTicketComDescontoLevaOQueSobraAoSegundoTitulo()
        {
            using (var banco = new BancoTeste())
            {
                // Both titles are marked before paying; 100,00 from the ticket with 20,00
                // discount.
                AbreCaixa();
                SemeiaTitulo(-5);
                SemeiaTitulo(-6);
                Executar("INSERT INTO TicketC (CodCliente, CodEmp, Saldo, Status) VALUES (1, 1, 500, 'A')");

                BaixaReceber tela = null;
                Dialogos.Executar(() => tela = AbreBaixaReceber(banco));
                Marca(tela, 0);
                Marca(tela, 1);
                Dialogos.Executar(() => Invocar(tela, "ticketToolStripMenuItem_Click"), Responder(new List<string>(), "100,00",
                    f => Campo<TextBox>(f, "txbDesconto").Text = "20,00"));
                tela.Close();

                // The first takes 90,00 with the discount; the 10,00 left pays part of the second
                // and 80,00 stays open.
                Assert.Equal(1, Conta("ContaReceber", "Valor = 100 AND ValorPago = 90 AND DataPagamento IS NOT NULL"));
                Assert.Equal(1, Conta("ContaReceber", "Valor = 10 AND ValorPago = 10 AND DataPagamento IS NOT NULL"));
                Assert.Equal(80m, Valor("SELECT Valor FROM ContaReceber WHERE CodCliente = 1 AND DataPagamento IS NULL"));
            }
        }

        // Três títulos marcados e pago em cheque o valor exato dos dois primeiros (12,34 + 56,78): o terceiro fica em aberto, inteiro.
        [Fact]
        public void BaixaEmChequeDoValorExatoDeDoisTitulosNaoTocaOTerceiro()
        {
            using (var banco = new BancoTeste())
            {
                // 12,34 + 56,78 = 69,12 exactly, so the third 100,00 title is never reached.
                AbreCaixa();
                SemeiaTitulo(-5, 12.34m);
                SemeiaTitulo(-6, 56.78m);
                int terceiro = SemeiaTitulo(-7);

                BaixaReceber tela = null;
                Dialogos.Executar(() => tela = AbreBaixaReceber(banco));
                Marca(tela, 0);
                Marca(tela, 1);
                Marca(tela, 2);
                Dialogos.Executar(() => Invocar(tela, "chequeAVistaToolStripMenuItem_Click"), Responder(new List<string>(), "69,12",
                    f => Campo<TextBox>(f, "txbNumeroCheque").Text = "000123"));
                tela.Close();

                // Only two CRD titles are paid; no RESTANTE title is created because nothing was
                // paid in part.
                Assert.Equal(2, Conta("ContaReceber", "TipoPagamento = 'CRD' AND DataPagamento IS NOT NULL"));
                Assert.Equal(100m, Valor("SELECT Valor FROM ContaReceber WHERE Codigo = @c AND DataPagamento IS NULL", "@c", terceiro));
                Assert.Equal(0, Conta("ContaReceber", "Observacao LIKE 'RESTANTE%'"));
            }
        }

        // Um crédito de 30,00 abatido num débito de 100,00 sem tipo de conta: o título do restante não se grava, e nada fica baixado.
        [Fact]
        public void AbaterCreditoQueFalhaNoMeioNaoBaixaNada()
        {
            using (var banco = new BancoTeste())
            {
                // The debit loses its account type; the 30,00 credit is marked 'C' to be offset
                // against it.
                int debito = SemeiaTitulo(-5);
                Executar("UPDATE ContaReceber SET CodTipoConta = NULL WHERE Codigo = @c", "@c", debito);
                int credito = SemeiaTitulo(-6, 30m);
                Executar("UPDATE ContaReceber SET DebitoCredito = 'C' WHERE Codigo = @c", "@c", credito);

                BaixaReceber tela = null;
                Dialogos.Executar(() => tela = AbreBaixaReceber(banco));
                // Login as ADMIN is asked before offsetting; the expected exception passes out of
                // Dialogos.Executar wrapped by the reflected call.
                Assert.ThrowsAny<Exception>(() => Dialogos.Executar(() => Invocar(tela, "btnAbaterCredito_Click"), f =>
                {
                    if (!(f is UsuarioSenha)) return false;
                    Campo<TextBox>(f, "txbUsuario").Text = "ADMIN";
                    Campo<TextBox>(f, "txbSenha").Text = "123";
                    Campo<Button>(f, "btnConfirmar").PerformClick();
                    return true;
                }));
                tela.Close();

                // Nothing is left half done: both titles are still open with no payment recorded,
                // and the debit is still 100,00.
                Assert.Equal(2, Conta("ContaReceber", "DataPagamento IS NULL AND ValorPago IS NULL"));
                Assert.Equal(100m, Valor("SELECT Valor FROM ContaReceber WHERE Codigo = @c", "@c", debito));
            }
        }

        // Um crédito de 36,51 abatido em débitos de 19,51 e 17,00, que somam o mesmo: os dois ficam pagos inteiros e nada fica em aberto.
        [Fact]
        public void AbaterCreditoIgualASomaDosDebitosPagaTodosSemRestante()
        {
            // 19,51 + 17,00 = 36,51, the credit's amount, so both debits close with no remainder.
            using (var banco = new BancoTeste())
            {
                SemeiaTitulo(-5, 19.51m);
                SemeiaTitulo(-6, 17m);
                int credito = SemeiaTitulo(-7, 36.51m);
                Executar("UPDATE ContaReceber SET DebitoCredito = 'C' WHERE Codigo = @c", "@c", credito);

                BaixaReceber tela = null;
                Dialogos.Executar(() => tela = AbreBaixaReceber(banco));
                Dialogos.Executar(() => Invocar(tela, "btnAbaterCredito_Click"), f =>
                {
                    if (!(f is UsuarioSenha)) return false;
                    Campo<TextBox>(f, "txbUsuario").Text = "ADMIN";
                    Campo<TextBox>(f, "txbSenha").Text = "123";
                    Campo<Button>(f, "btnConfirmar").PerformClick();
                    return true;
                });
                tela.Close();

                // Both debits show ValorPago equal to Valor; one BaixaReceber row records the
                // 36,51 offset.
                Assert.Equal(2, Conta("ContaReceber", "TipoPagamento = 'CRD' AND Valor = ValorPago AND DataPagamento IS NOT NULL"));
                Assert.Equal(0, Conta("ContaReceber", "DataPagamento IS NULL"));
                Assert.Equal(1, Conta("BaixaReceber", "ValorBaixa = 36.51"));
            }
        }

        // OFX em SGML com a tag de fechamento na mesma linha do valor.
        [Fact]
        public void OfxComTagDeFechamentoNaLinhaLido()
        {
            using (var pasta = new PastaTeste())
            {
                string arquivo = Path.Combine(pasta.Caminho, "extrato.ofx");
                // Only the first transaction's amount gets the closing tag; both amounts must
                // still read the same as before.
                File.WriteAllText(arquivo, OfxSgml.Replace("<TRNAMT>-10.50\r\n", "<TRNAMT>-10.50</TRNAMT>\r\n"));

                var transacoes = new ImportacaoOFX().LerArquivoOFX(arquivo);

                Assert.Equal(new[] { -10.50m, 1234.56m }, transacoes.Select(t => t.Valor));
            }
        }

        // Um cartão de alimentação alterado continua de alimentação.
        [Fact]
        public void CartaoDeAlimentacaoAlteradoMantemOTipo()
        {
            using (new BancoTeste())
            {
                // A meal card, TipoCartao 'A', saved directly in the database.
                object codigo = Valor("INSERT INTO Cliente (Nome, TipoCliente, TipoCartao, TaxaCartao, Dias, Inativo) VALUES ('VR ALIMENTACAO', 'CARTAO', 'A', 0, 30, 'N'); SELECT CAST(SCOPE_IDENTITY() AS int)");
                var tela = new Cartao();
                tela.Show();
                Campo<TextBox>(tela, "txbCodigo").Text = codigo.ToString();
                var gravar = Dialogos.Executar(() =>
                {
                    // Leaving the code box loads the card before Dias is changed to 15 and saved.
                    Invocar(tela, "txbCodigo_Leave");
                    Campo<TextBox>(tela, "txbDiasVencimento").Text = "15";
                    Invocar(tela, "salvarToolStripMenuItem_Click");
                });
                tela.Close();
                Assert.True(gravar.Contem("Atualização Realizada com Sucesso"), string.Join("\n", gravar.Textos));
                // Reading by code and Dias 15 proves the save ran; the type must still be 'A'.
                Assert.Equal("A", Valor("SELECT TipoCartao FROM Cliente WHERE Codigo = @c AND Dias = 15", "@c", codigo));
            }
        }

        // Payables at the end of a goods entry, its supplier since made inactive: 100,05 in two instalments gives
        // 50,03 + 50,02, which add up to the entry total, so they are saved.
        [Fact]
        public void ContaPagarDaEntradaDivideOTotalEmParcelasQueSomamOTotal()
        {
            using (new BancoTeste())
            {
                // The supplier is inactive when the payables are made.
                object fornecedor = Valor("INSERT INTO Fornecedor (Nome, Inativo) VALUES ('DISTRIBUIDORA ANTIGA', 'S'); SELECT CAST(SCOPE_IDENTITY() AS int)");
                ContaPagarEntradaMercadoria tela = null;
                // The form is created inside Executar, so messages from its constructor, load or
                // save are also caught.
                var d = Dialogos.Executar(() =>
                {
                    tela = new ContaPagarEntradaMercadoria("100,05", fornecedor.ToString(), new List<parametros.contasPagar>(), "77");
                    tela.Show();
                    // First due date 30 days ahead in dd/MM/yyyy, split into two instalments.
                    Campo<TextBox>(tela, "txbVencimentoEntrada").Text = DateTime.Today.AddDays(30).ToString("dd/MM/yyyy");
                    Campo<TextBox>(tela, "txbParcela").Text = "2";
                    Invocar(tela, "btnGerar_Click");
                    Invocar(tela, "btnGravar_Click");
                });

                // No modal window at all: neither the inactive supplier nor the split raised a
                // message.
                Assert.Empty(d.Textos);
                // fechouTela stays false after saving.
                Assert.False(tela.fechouTela);
                Assert.Equal(new[] { "50,03", "50,02" }, tela.FormasPagamentos.Select(p => p.valorparcela));
            }
        }
    }
}
