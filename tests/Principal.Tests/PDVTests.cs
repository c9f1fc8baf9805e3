/*
 * Drives the PDV form as an operator would, through reflection, against a throwaway BancoTeste
 * database. AbrePDV opens the cash with 100,00 and shows the form; Digita types into the product
 * box and presses a key; Menu calls a menu handler; Fecha closes a sale through a payment screen
 * and checks Status 'F'. Each step runs inside Dialogos.Executar with a callback built by
 * Responde, which answers the login prompt and whichever dialog the test expects. Results are read
 * back with Escalar from the sale, cash, receivable, ticket and bank tables. Products must be
 * inserted before AbrePDV, and tests type their codes in insertion order from 1.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACBrLib.BAL;
using ACBrLib.PosPrinter;
using Xunit;

namespace Principal.Tests
{
    /// <summary>
    /// The PDV jobs (J057–J070) through the PDV form opened as frmPrincipal's abrepdv opens it:
    /// the cash opened by AberturaCaixa, then new PDV(abriuCaixaAgora, posPrinter, bal, balancaPDVIniciada).
    /// </summary>
    public class PDVTests
    {
        /// <summary>
        /// Covers public and non-public instance members, so private controls and event handlers of
        /// the forms are reachable by name.
        /// </summary>
        private const BindingFlags Todos = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Reads a field declared on the object's runtime type, public or not. A field private to a
        /// base class, or a wrong name, gives a null FieldInfo, and GetValue then throws
        /// NullReferenceException.
        /// </summary>
        private static T Campo<T>(object o, string nome) => (T)o.GetType().GetField(nome, Todos).GetValue(o);

        /// <summary>
        /// Invokes a method by name with the given arguments. An exception raised inside it arrives
        /// wrapped in TargetInvocationException.
        /// </summary>
        private static void Chama(object o, string metodo, params object[] args) => o.GetType().GetMethod(metodo, Todos).Invoke(o, args);

        private static string Texto(object o, string nome) => Campo<Control>(o, nome).Text;

        /// <summary>Fills the dialog's fields and clicks its button once the tick that found it has ended,
        /// so the windows the click opens are answered too.</summary>
        private static bool Preenche(Form f, string botao, params string[] campos)
        {
            // Names are read in pairs of field name then text. With an odd count, the last name
            // has no text and is skipped.
            for (int i = 0; i + 1 < campos.Length; i += 2)
                Campo<Control>(f, campos[i]).Text = campos[i + 1];
            // Posted with BeginInvoke, so it runs after the current callback returns. The handler
            // gets a null sender and empty args.
            f.BeginInvoke(new Action(() => Chama(f, botao, null, EventArgs.Empty)));
            return true;
        }

        /// <summary>Answers the login prompts with ADMIN/123 and the dialogs named in respostas.</summary>
        private static Func<Form, bool> Responde(Func<Form, bool> respostas = null) => f =>
        {
            // Login prompts are answered first. Any other form goes to respostas, and with none it
            // is left unanswered (false).
            if (f is UsuarioSenha) return Preenche(f, "btnConfirmar_Click", "txbUsuario", "ADMIN", "txbSenha", "123");
            return respostas != null && respostas(f);
        };

        private static object Escalar(string sql, params object[] valores)
        {
            // Each call opens its own connection through Conexao and closes it after the query.
            var conn = new Conexao();
            var comando = new SqlCommand(sql, conn.conectar());
            // Values are bound in order as @p0, @p1 and so on, matching the placeholders the SQL
            // strings use.
            for (int i = 0; i < valores.Length; i++)
                comando.Parameters.AddWithValue("@p" + i, valores[i]);
            // ExecuteScalar returns the first column of the first row, or null when no row comes
            // back.
            object r = comando.ExecuteScalar();
            conn.desconectar();
            return r;
        }

        /// <summary>
        /// Convert.ToDecimal turns a null result (no row) into 0. A DBNull, as from SUM over no
        /// rows, throws InvalidCastException and fails the test.
        /// </summary>
        private static decimal Decimal(string sql, params object[] valores) => Convert.ToDecimal(Escalar(sql, valores));

        private static int Produto(string descricao, decimal preco, string ean = null, int codigoBalanca = 0)
        {
            // A scale code above 0 makes a weighed product in KG with ProdutoBal 'S'. Otherwise
            // the product is 'UN' with 'N'; the cheese with codigoBalanca 10 is the weighed case
            // below.
            Escalar("INSERT INTO Produto (Descricao, Unidade, Ativo, ProdutoBal, CodigoBalanca, TipoBalanca, CodVasilhame) VALUES (@p0, @p1, 'S', @p2, @p3, 'P', 0)",
                descricao, codigoBalanca > 0 ? "KG" : "UN", codigoBalanca > 0 ? "S" : "N", codigoBalanca);
            // The new code is read back as the highest one, which relies on no other product being
            // inserted in between.
            int codigo = Convert.ToInt32(Escalar("SELECT MAX(codigo) FROM Produto"));
            // The cash and term prices are both preco, and the cost is half; for example, 25.90
            // costs 12.95.
            Escalar("INSERT INTO ProdutoPreco (CodEmp, CodProduto, PrecoVenda, PrecoVendaPrazo, PrecoCusto, PrecoPromocao, DiferencaGelado) VALUES (1, @p0, @p1, @p2, @p3, 0, 0)", codigo, preco, preco, preco / 2);
            Escalar("INSERT INTO ProdutoEstoque (CodEmp, CodProduto, EstoqueAtual) VALUES (1, @p0, 100)", codigo);
            // A barcode row is written only when ean is given. Products without one are found by
            // typing their code.
            if (ean != null)
                Escalar("INSERT INTO EAN (CodProduto, EAN) VALUES (@p0, @p1)", codigo, ean);
            return codigo;
        }

        /// <summary>Opens the cash (AberturaCaixa, 100,00) and then the PDV, as abrepdv does on a terminal with no open cash.</summary>
        private static PDV AbrePDV(BancoTeste banco)
        {
            // Appended before AberturaCaixa is built, so the cash opens for terminal 1.
            File.AppendAllText(Path.Combine(banco.Caminho, "Parametros.ini"), "[CAIXA]\r\nTerminal=1\r\n");
            var impressora = new ACBrPosPrinter("", "");
            var abertura = new AberturaCaixa(parametros.CodEmpresa, impressora, true);
            // The opening form is answered with 100,00, the amount later cash totals start from,
            // such as 100,00 − 30,00 = 70,00 when the cash is closed.
            Dialogos.Executar(() => abertura.ShowDialog(), Responde(f => f is AberturaCaixa && Preenche(f, "btnAbrir_Click", "txbValorAbertura", "100,00")));
            Assert.True(abertura.abriucaixa);
            var pdv = new PDV(abertura.abriucaixa, impressora, new ACBrBAL("", ""), false);
            // Show runs inside Executar with one DoEvents, so logins raised while opening are
            // answered.
            Dialogos.Executar(() => { pdv.Show(); Application.DoEvents(); }, Responde());
            // An empty terminal box means the Shown handling did not run, so PDV_Shown is called
            // by hand before anything is typed.
            if (Texto(pdv, "txbTerminal") == "")
                Chama(pdv, "PDV_Shown", pdv, EventArgs.Empty);
            return pdv;
        }

        private static Dialogos Digita(PDV pdv, string texto, Keys tecla = Keys.Enter, Func<Form, bool> respostas = null)
        {
            // Replaces the product box text and sends the key to the form's txbProduto_KeyDown.
            // Enter adds the item, while F12, Multiply and Escape are used below for quantity and
            // for putting a sale on hold.
            var produto = Campo<TextBox>(pdv, "txbProduto");
            produto.Text = texto;
            return Dialogos.Executar(() => Chama(pdv, "txbProduto_KeyDown", produto, new KeyEventArgs(tecla)), Responde(respostas));
        }

        private static Dialogos Menu(PDV pdv, string item, Func<Form, bool> respostas = null)
        {
            // Calls a menu Click handler by its method name with a null sender. The returned
            // Dialogos lists the texts shown meanwhile.
            return Dialogos.Executar(() => Chama(pdv, item, null, EventArgs.Empty), Responde(respostas));
        }

        /// <summary>
        /// decimal.Parse uses the current culture, so the test culture must read the comma format
        /// the screen shows, as in 46,90.
        /// </summary>
        private static decimal Total(PDV pdv) => decimal.Parse(Texto(pdv, "txbValorTotalVenda"));

        /// <summary>
        /// Answers the discount dialog with the value and clicks Confirmar. Other forms are
        /// declined.
        /// </summary>
        private static Func<Form, bool> Desconto(string valor) => f => f is DescontoPDV && Preenche(f, "btnConfirmar_Click", "txbValor", valor);

        /// <summary>
        /// Types the cash amount on the payment screen and clicks the cash button.
        /// </summary>
        private static Func<Form, bool> PagaDinheiro(string valor) => f => f is Principal.Aplicacoes.FormaPagamentoPDV && Preenche(f, "btnDIN_Click", "txbValorPagoDIN", valor);

        /// <summary>Fills the payment screen once the tick that found it has ended and clicks the method's button;
        /// a screen the click left open is closed, so a refused payment ends the test instead of hanging it.</summary>
        private static Func<Form, bool> Paga(string botao, Action<Form> preenche) => f =>
        {
            // Declines other forms, so Responde's login answer or a wrapping callback can handle
            // them.
            if (!(f is Principal.Aplicacoes.FormaPagamentoPDV)) return false;
            f.BeginInvoke(new Action(() =>
            {
                preenche(f);
                Chama(f, botao, null, EventArgs.Empty);
                // Once the click has run, a payment screen still visible, for example after a
                // refusal, is closed.
                if (!f.IsDisposed && f.Visible) f.Close();
            }));
            return true;
        };

        /// <summary>Waits for what the payment screen fetches in the background (cards, PIX keys) to reach the field.</summary>
        private static void Aguarda(Form f, string campo)
        {
            // The wait is capped at ten seconds, and the method returns either way. A field still
            // empty then makes the click that follows fail its checks.
            var limite = DateTime.Now.AddSeconds(10);
            // DoEvents lets the background results reach the UI thread, and the 20 ms sleep keeps
            // the loop from spinning.
            while (Campo<Control>(f, campo).Text == "" && DateTime.Now < limite) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        private static void Parametro(string nome, string grupo, string valor) =>
            Escalar("INSERT INTO ParametroDinamico (CodEmp, Parametro, Grupo, Valor, ValorPadrao) VALUES (1, @p0, @p1, @p2, @p2)", nome, grupo, valor);

        /// <summary>Closes the sale on the screen through the menu item and checks it was recorded; returns the sale's code.</summary>
        private static string Fecha(PDV pdv, string item, Func<Form, bool> paga)
        {
            // The code is read before paying, because closing the sale clears the screen's sale
            // box.
            string venda = Texto(pdv, "txbVenda");
            var d = Menu(pdv, item, paga);
            // Compared with Equals against the raw scalar, so a missing sale (null) also fails,
            // printing the dialog texts.
            Assert.True("F".Equals(Escalar("SELECT Status FROM VendaC WHERE Codigo = @p0", venda)), string.Join("\n", d.Textos));
            return venda;
        }

        /// <summary>
        /// coluna is pasted into the SQL, so callers can pass an expression such as CAST(Codigo AS
        /// varchar(10)). When a sale has several titles, the first row returned is used.
        /// </summary>
        private static object Receber(string coluna, string venda) => Escalar("SELECT " + coluna + " FROM ContaReceber WHERE CodVendaC = @p0", venda);

        [Fact]
        public void J057_RegistraDoisProdutosPorCodigoEUmPorEtiquetaDeBalanca()
        {
            using (var banco = new BancoTeste())
            {
                int arroz = Produto("ARROZ 5KG", 25.90m, "7891000000011");
                int feijao = Produto("FEIJAO 1KG", 8.50m);
                int queijo = Produto("QUEIJO PRATO", 40.00m, codigoBalanca: 10);
                using (var pdv = AbrePDV(banco))
                {
                    // AbrePDV left exactly one open cash for terminal 1.
                    Assert.Equal(1, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM CaixaC WHERE Status = 'A' AND Terminal = 1")));
                    // Rice by its barcode, beans by product code, and cheese through a scale
                    // label.
                    Digita(pdv, "7891000000011");
                    Digita(pdv, feijao.ToString());
                    Digita(pdv, "2001000012500");
                    string venda = Texto(pdv, "txbVenda");
                    string sql = "SELECT PrecoTotal FROM VendaD WHERE CodigoVendaC = @p0 AND CodProduto = @p1";
                    Assert.Equal(25.90m, Decimal(sql, venda, arroz));
                    Assert.Equal(8.50m, Decimal(sql, venda, feijao));
                    // The label line is expected at 12,50 with quantity 0,3125, which is 12,50
                    // divided by the 40,00 kilo price.
                    Assert.Equal(12.50m, Decimal(sql, venda, queijo));
                    Assert.Equal(0.3125m, Decimal("SELECT Quantidade FROM VendaD WHERE CodigoVendaC = @p0 AND CodProduto = @p1", venda, queijo));
                    // The screen total is 25,90 + 8,50 + 12,50 = 46,90.
                    Assert.Equal(46.90m, Total(pdv));
                }
            }
        }

        [Fact]
        public void J060_CancelaUmItemDaVenda()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                int feijao = Produto("FEIJAO 1KG", 8.50m);
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    Digita(pdv, feijao.ToString());
                    // Item 1, the rice line, is cancelled, leaving only the beans at 8,50 on
                    // screen and in VendaD.
                    Menu(pdv, "cancelaItenToolStripMenuItem_Click", f => f is CancelaIten && Preenche(f, "btnConfirmar_Click", "txbIten", "1"));
                    Assert.Equal(8.50m, Total(pdv));
                    Assert.Equal(8.50m, Decimal("SELECT SUM(PrecoTotal) FROM VendaD WHERE CodigoVendaC = @p0", Texto(pdv, "txbVenda")));
                }
            }
        }

        [Fact]
        public void J060_CancelaItemQueDeixaODescontoMaiorQueAVendaTiraALinhaEODesconto()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                Produto("BALA", 1.00m);
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    Digita(pdv, "2");
                    // A 2,00 discount on 26,90. Cancelling the 25,90 line then leaves 1,00.
                    Menu(pdv, "descontoNaVendaToolStripMenuItem_Click", Desconto("2,00"));
                    Menu(pdv, "cancelaItenToolStripMenuItem_Click", f => f is CancelaIten && Preenche(f, "btnConfirmar_Click", "txbIten", "1"));
                    // the item left the sale, so its line leaves the screen; the 2,00 discount no longer fits the 1,00 left
                    Assert.Equal(1, Campo<DataGridView>(pdv, "dgvProdutoaa").Rows.Count);
                    Assert.Equal(1.00m, Total(pdv));
                    Assert.Equal(1.00m, Decimal("SELECT SUM(PrecoTotal) FROM VendaD WHERE CodigoVendaC = @p0", Texto(pdv, "txbVenda")));
                }
            }
        }

        [Fact]
        public void CabecalhoDaVendaQueNaoGravaNaoDeixaAVendaZeroParaOsItens()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                using (var pdv = AbrePDV(banco))
                {
                    // Dropping VendaC after the PDV is open makes the header insert fail on the
                    // first item.
                    Escalar("DROP TABLE VendaC");
                    var d = Digita(pdv, "1");
                    Assert.True(d.Contem("Não foi possível inserir o pedido"), string.Join("\n", d.Textos));
                    // After the failure the sale box stays empty rather than showing a code.
                    Assert.Equal("", Texto(pdv, "txbVenda"));
                    Digita(pdv, "1");
                    // A second try must not write items under a missing or zero sale, so VendaD
                    // stays empty.
                    Assert.Equal(0, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM VendaD")));
                }
            }
        }

        [Fact]
        public void J061_DescontoDentroDoLimiteSemAutorizacao()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    // 2,00 is within the 10% limit of 25,90 (2,59), so no login is asked for and
                    // the total becomes 23,90.
                    Menu(pdv, "descontoNaVendaToolStripMenuItem_Click", Desconto("2,00"));
                    Assert.Equal(23.90m, Total(pdv));
                    Assert.Equal("2,00", Texto(pdv, "lblDesconto"));
                }
            }
        }

        [Fact]
        public void J058_FechaVendaEmDinheiroComTroco()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                Produto("FEIJAO 1KG", 8.50m);
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    Digita(pdv, "2");
                    string venda = Texto(pdv, "txbVenda");
                    // Paying 50,00 on 25,90 + 8,50 = 34,40 leaves 15,60 of change.
                    Menu(pdv, "toolStripMenuItem2_Click", PagaDinheiro("50,00"));
                    Assert.Equal("F", Escalar("SELECT Status FROM VendaC WHERE Codigo = @p0", venda));
                    Assert.Equal(34.40m, Decimal("SELECT TotalVenda FROM VendaC WHERE Codigo = @p0", venda));
                    Assert.Equal(15.60m, Decimal("SELECT Troco FROM VendaC WHERE Codigo = @p0", venda));
                    // The drawer takes in 50,00 as VENDA, and the 15,60 change goes out as a
                    // RETIRADA tied to the same sale.
                    Assert.Equal(50m, Decimal("SELECT SUM(DIN) FROM CaixaD WHERE CodVenda = @p0 AND Tipo = 'VENDA'", venda));
                    Assert.Equal(15.60m, Decimal("SELECT SUM(DIN) FROM CaixaD WHERE CodVenda = @p0 AND Tipo = 'RETIRADA'", venda));
                }
            }
        }

        [Fact]
        public void DuasViasNaPreviaDoCupomDesenhamCadaUmaOCupomUmaVez()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                // With VISUALIZA=Sim the coupon is shown in PrintPreviewDialog windows, which the
                // callback below handles.
                File.AppendAllText(Path.Combine(banco.Caminho, "Parametros.ini"), "[IMPRESSORA]\r\nVISUALIZA=Sim\r\n");
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    // how many times the coupon's page handler runs for each page of each copy's preview
                    var desenhos = new System.Collections.Generic.List<int>();
                    // PrintDocument keeps its PrintPage handlers in a private
                    // PrintPageEventHandler field, found here by type. The length of its
                    // invocation list is how many handlers draw each page.
                    var pagina = typeof(System.Drawing.Printing.PrintDocument).GetFields(Todos).First(c => c.FieldType == typeof(System.Drawing.Printing.PrintPageEventHandler));
                    Fecha(pdv, "toolStripMenuItem2_Click", f =>
                    {
                        // The print choice screen is set to two copies and Imprimir is clicked.
                        if (f is ImpressaoPDV)
                        {
                            Campo<NumericUpDown>(f, "numCopias").Value = 2;
                            return Preenche(f, "btnImprimir_Click");
                        }
                        // Any form that is not a preview goes to the cash answer, paying 30,00.
                        if (!(f is PrintPreviewDialog previa)) return PagaDinheiro("30,00")(f);
                        // Counts handlers each time the preview becomes visible, then closes it by
                        // a posted call so the next copy can open.
                        EventHandler mostrada = (s, e) =>
                        {
                            if (!previa.Visible) return;
                            desenhos.Add(((Delegate)pagina.GetValue(previa.Document)).GetInvocationList().Length);
                            previa.BeginInvoke(new Action(previa.Close));
                        };
                        previa.VisibleChanged += mostrada;
                        // Run once at once too, because the preview may already be visible when
                        // the callback first sees it.
                        mostrada(previa, EventArgs.Empty);
                        return true;
                    });
                    // Exactly one drawing handler per preview. A second copy must not attach it
                    // twice.
                    Assert.Equal(new[] { 1, 1 }, desenhos);
                }
            }
        }

        [Fact]
        public void J058_FechaVendaEmTicketDebitaOSaldoDoTicketPeloNumero()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                Escalar("INSERT INTO Cliente (Nome, TipoCliente, Inativo, BloqueiaVendaCrediario) VALUES ('MARIA TICKET', 'NORMAL', 'N', 'N')");
                // Ticket 777 of the first customer with a balance of 30, matched by an entry ('E')
                // of 30.
                Escalar("INSERT INTO TicketC (CodCliente, CodEmp, NomeCliente, NumeroTicket, Saldo, Status, DataHoraUltimaGravacao) VALUES (1, 1, 'MARIA TICKET', '777', 30, 'A', getdate())");
                Escalar("INSERT INTO TicketD (CodTicketC, Tipo, Valor, DataHora, CodEmp, CodVendaC, Data, Observacao) VALUES (1, 'E', 30, getdate(), 1, 0, getdate(), 'RECARGA')");
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    string venda = Texto(pdv, "txbVenda");
                    Menu(pdv, "ticketToolStripMenuItem_Click", f =>
                    {
                        if (!(f is Principal.Aplicacoes.FormaPagamentoPDV)) return false;
                        // Customer and ticket number are set and their Leave handlers run, as
                        // tabbing out would, before 25,90 is paid by ticket.
                        Campo<Control>(f, "txbNomeClienteTicket").Text = "MARIA TICKET";
                        Chama(f, "txbNomeClienteTicket_Leave", null, EventArgs.Empty);
                        Campo<Control>(f, "txbTicket").Text = "777";
                        Chama(f, "txbTicket_Leave", null, EventArgs.Empty);
                        return Preenche(f, "btnTKT_Click", "txbValorPagoTKT", "25,90");
                    });
                    // the payment screen keeps the ticket's number; the sale finds the ticket by it
                    Assert.Equal("F", Escalar("SELECT Status FROM VendaC WHERE Codigo = @p0", venda));
                    // A debit line ('S') of 25,90 for this sale, found by joining on the ticket
                    // number.
                    Assert.Equal(25.90m, Decimal("SELECT SUM(d.Valor) FROM TicketD d JOIN TicketC c ON c.Codigo = d.CodTicketC WHERE c.NumeroTicket = '777' AND d.Tipo = 'S' AND d.CodVendaC = @p0", venda));
                    // The balance left is 30,00 − 25,90 = 4,10.
                    Assert.Equal(4.10m, Decimal("SELECT Saldo FROM TicketC WHERE NumeroTicket = '777'"));
                }
            }
        }

        [Fact]
        public void J058_FechaVendasEmChequeAVistaBaixadoEAPrazoEmAberto()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    string vista = Fecha(pdv, "toolStripMenuItem3_Click", Paga("btnCHV_Click", f =>
                    {
                        Campo<Control>(f, "txbValorPagoCHV").Text = "25,90";
                        Campo<Control>(f, "txbNumeroChequeVista").Text = "000123";
                    }));
                    // BAIXA_CHEQUE_VISTA_AUTOMATICO is S by default: the check is settled with the sale
                    Assert.Equal(25.90m, Convert.ToDecimal(Receber("ValorPago", vista)));
                    // Type and cheque number are compared as one tuple, so a failure shows both.
                    Assert.Equal(("CHV", "000123"), ((string)Receber("TipoPagamento", vista), (string)Receber("NumeroCheque", vista)));
                    Assert.Equal(25.90m, Decimal("SELECT SUM(CHV) FROM CaixaD WHERE CodVenda = @p0 AND Tipo = 'VENDA'", vista));

                    Digita(pdv, "1");
                    string prazo = Fecha(pdv, "toolStripMenuItem4_Click", Paga("btnCHP_Click", f =>
                    {
                        Campo<Control>(f, "txbValorPagoCHP").Text = "25,90";
                        Campo<Control>(f, "txbNumeroChequePrazo").Text = "000124";
                        Campo<Control>(f, "txbDiasChequePrazo").Text = "20";
                        // Leave runs after 20 days is typed. The title's due date is then checked
                        // as today plus 20.
                        Chama(f, "txbDiasChequePrazo_Leave", null, EventArgs.Empty);
                    }));
                    // ValorPago stays NULL on the term cheque, so the title is still open.
                    Assert.Equal(DBNull.Value, Receber("ValorPago", prazo));
                    Assert.Equal(DateTime.Today.AddDays(20), Convert.ToDateTime(Receber("DataVencimento", prazo)));
                    Assert.Equal(25.90m, Decimal("SELECT SUM(CHP) FROM CaixaD WHERE CodVenda = @p0 AND Tipo = 'VENDA'", prazo));
                }
            }
        }

        [Fact]
        public void J058_FechaVendaNoCartaoLancadoAMaoComAutorizacaoEVencimento()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                // OUTPUT INSERTED.Codigo returns the new key from the insert itself. The card
                // customer has 30 days and type CRÉDITO.
                int cartao = Convert.ToInt32(Escalar("INSERT INTO Cliente (Nome, TipoCliente, Inativo, TipoCartao, Dias) OUTPUT INSERTED.Codigo VALUES ('VISA CREDITO', 'CARTAO', 'N', 'CRÉDITO', 30)"));
                // With this parameter on, the payment screen lists the cards, and Aguarda waits
                // until txbCodCartao is filled.
                Parametro("APRESENTAR_CARTAO_DISPONIVEIS", "PDV", "S");
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    string venda = Fecha(pdv, "toolStripMenuItem5_Click", Paga("btnCRC_Click", f =>
                    {
                        Aguarda(f, "txbCodCartao");
                        Campo<Control>(f, "txbAutorizacao").Text = "654321";
                    }));
                    // The title's customer is the card customer, with the authorisation typed and
                    // the card type stored as DebitoCredito.
                    Assert.Equal(("CRC", cartao, "654321", "CRÉDITO"), ((string)Receber("TipoPagamento", venda), Convert.ToInt32(Receber("CodCliente", venda)),
                        (string)Receber("AutorizacaoCartao", venda), (string)Receber("DebitoCredito", venda)));
                    Assert.Equal(DateTime.Today.AddDays(30), Convert.ToDateTime(Receber("DataVencimento", venda)));
                    // without BaixaCartaoAutomatico the card title stays open until the operator settles it
                    Assert.Equal(DBNull.Value, Receber("ValorPago", venda));
                    Assert.Equal(25.90m, Decimal("SELECT SUM(CRC) FROM CaixaD WHERE CodVenda = @p0 AND Tipo = 'VENDA'", venda));
                }
            }
        }

        [Fact]
        public void J058_CartaoComBaixaAutomaticaCreditaAContaDoCartaoEPagaATaxa()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 200.00m);
                // Turns on automatic settlement of card titles for this test only.
                Escalar("UPDATE Parametros_tb SET BaixaCartaoAutomatico = 'S'");
                int conta = Convert.ToInt32(Escalar("INSERT INTO ContaBancaria (Descricao, Inativo) OUTPUT INSERTED.codigo VALUES ('BANCO CARTAO', 'N')"));
                int adquirente = Convert.ToInt32(Escalar("INSERT INTO Fornecedor (Nome) OUTPUT INSERTED.codigo VALUES ('ADQUIRENTE')"));
                // The debit card pays out after 1 day into the new account, with a 2,5 fee owed to
                // the new supplier.
                Escalar("INSERT INTO Cliente (Nome, TipoCliente, Inativo, TipoCartao, Dias, CodConta, TaxaCartao, CodFornecedor) VALUES ('MASTER DEBITO', 'CARTAO', 'N', 'DÉBITO', 1, @p0, 2.5, @p1)", conta, adquirente);
                Parametro("APRESENTAR_CARTAO_DISPONIVEIS", "PDV", "S");
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    string venda = Fecha(pdv, "toolStripMenuItem5_Click", Paga("btnCRC_Click", f => Aguarda(f, "txbCodCartao")));
                    // The title code as text, because MovimentacaoBancaria.TitulosBaixa is matched
                    // as a string.
                    string titulo = Receber("CAST(Codigo AS varchar(10))", venda).ToString();
                    Assert.Equal(200m, Convert.ToDecimal(Receber("ValorPago", venda)));
                    string movimento = "SELECT ValorMovimento FROM MovimentacaoBancaria WHERE CodConta = @p0 AND TipoCreditoDebito = @p1 AND TitulosBaixa = @p2 AND DataVencimento = @p3";
                    // A 200,00 credit on the account, dated one day ahead, the card's Dias.
                    Assert.Equal(200m, Decimal(movimento, conta, "C", titulo, DateTime.Today.AddDays(1)));
                    // 2,5% of 200,00, paid to the card's supplier on the day the money arrives
                    Assert.Equal(5m, Decimal(movimento, conta, "D", titulo, DateTime.Today.AddDays(1)));
                    Assert.Equal(5m, Decimal("SELECT ValorPago FROM ContaPagar WHERE CodFornecedor = @p0 AND DataPagamento = @p1", adquirente, DateTime.Today.AddDays(1)));
                }
            }
        }

        [Fact]
        public void J058_FechaVendasNoCrediarioComTituloAbertoPara30DiasEAcrescimoDoCliente()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                string cliente = "INSERT INTO Cliente (Nome, TipoCliente, Inativo, BloqueiaVendaCrediario, LimiteCredito, AcrescimoCRD) OUTPUT INSERTED.Codigo VALUES (@p0, 'NORMAL', 'N', 'N', 1000, @p1)";
                // Both customers can buy on credit with a limit of 1000; only the second has
                // AcrescimoCRD 'S'.
                int ana = Convert.ToInt32(Escalar(cliente, "ANA FOLGA", "N"));
                int beto = Convert.ToInt32(Escalar(cliente, "BETO ACRESCIMO", "S"));
                // The credit surcharge rate, applied only to customers flagged for it.
                Parametro("PECENTUAL_ACRESCIMO_VENDA_CREDIARIO", "PDV", "3");
                // Builds a credit-payment answer for a given customer name. Running the Leave
                // handler loads that customer on the payment screen.
                Func<Form, bool> crediario(string nome) => Paga("btnCRD_Click", f =>
                {
                    Campo<Control>(f, "txbNomeCliente").Text = nome;
                    Chama(f, "txbNomeCliente_Leave", null, EventArgs.Empty);
                });
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    string venda = Fecha(pdv, "toolStripMenuItem6_Click", crediario("ANA FOLGA"));
                    Assert.Equal(ana, Convert.ToInt32(Escalar("SELECT CodCliente FROM VendaC WHERE Codigo = @p0", venda)));
                    // A credit title of 25,90 with no surcharge for the first customer, due in 30
                    // days and unpaid.
                    Assert.Equal(("CRD", ana, 25.90m), ((string)Receber("TipoPagamento", venda), Convert.ToInt32(Receber("CodCliente", venda)), Convert.ToDecimal(Receber("Valor", venda))));
                    Assert.Equal(DBNull.Value, Receber("ValorPago", venda));
                    Assert.Equal(DateTime.Today.AddDays(30), Convert.ToDateTime(Receber("DataVencimento", venda)));
                    Assert.Equal(25.90m, Decimal("SELECT SUM(CRD) FROM CaixaD WHERE CodVenda = @p0 AND Tipo = 'VENDA'", venda));

                    // 3% on the customer's title: 25,90 becomes 26,68
                    Digita(pdv, "1");
                    venda = Fecha(pdv, "toolStripMenuItem6_Click", crediario("BETO ACRESCIMO"));
                    // 25,90 × 1,03 = 26,677, stored as 26,68 both on the title and in the cash
                    // entry.
                    Assert.Equal((beto, 26.68m), (Convert.ToInt32(Receber("CodCliente", venda)), Convert.ToDecimal(Receber("Valor", venda))));
                    Assert.Equal(26.68m, Decimal("SELECT SUM(CRD) FROM CaixaD WHERE CodVenda = @p0 AND Tipo = 'VENDA'", venda));
                }
            }
        }

        [Fact]
        public void J058_CrediarioParcialComORestanteEmDinheiroFicaNoClienteDoCrediario()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                int ana = Convert.ToInt32(Escalar("INSERT INTO Cliente (Nome, TipoCliente, Inativo, BloqueiaVendaCrediario, LimiteCredito) OUTPUT INSERTED.Codigo VALUES ('ANA FOLGA', 'NORMAL', 'N', 'N', 1000)"));
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    string venda = Fecha(pdv, "toolStripMenuItem6_Click", Paga("btnDIN_Click", f =>
                    {
                        Campo<Control>(f, "txbNomeCliente").Text = "ANA FOLGA";
                        Chama(f, "txbNomeCliente_Leave", null, EventArgs.Empty);
                        Campo<Control>(f, "txbValorPagoCRD").Text = "10,00";
                        // 10,00 is booked as credit inside the fill. Cash of 20,00 is then typed,
                        // and Paga clicks the cash button.
                        Chama(f, "btnCRD_Click", null, EventArgs.Empty);
                        Campo<Control>(f, "txbValorPagoDIN").Text = "20,00";
                    }));
                    // the customer of the CRD payment is the sale's customer; the change comes out of the drawer
                    Assert.Equal(ana, Convert.ToInt32(Escalar("SELECT CodCliente FROM VendaC WHERE Codigo = @p0", venda)));
                    Assert.Equal(10m, Decimal("SELECT Valor FROM ContaReceber WHERE CodVendaC = @p0 AND TipoPagamento = 'CRD' AND ValorPago IS NULL AND CodCliente = @p1", venda, ana));
                    // The cash title's net is Valor − Troco = 20,00 − 4,10 = 15,90.
                    Assert.Equal(15.90m, Decimal("SELECT Valor - Troco FROM ContaReceber WHERE CodVendaC = @p0 AND TipoPagamento = 'DIN' AND ValorPago IS NOT NULL", venda));
                    // 10,00 + 20,00 = 30,00 on 25,90 gives 4,10 change, which leaves the drawer as
                    // a RETIRADA.
                    Assert.Equal((10m, 20m, 4.10m), (Decimal("SELECT SUM(CRD) FROM CaixaD WHERE CodVenda = @p0 AND Tipo = 'VENDA'", venda),
                        Decimal("SELECT SUM(DIN) FROM CaixaD WHERE CodVenda = @p0 AND Tipo = 'VENDA'", venda), Decimal("SELECT SUM(DIN) FROM CaixaD WHERE CodVenda = @p0 AND Tipo = 'RETIRADA'", venda)));
                }
            }
        }

        [Fact]
        public void VendaSemClienteFicaNoClienteConsumidor()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                // A registered customer exists, yet a sale with none chosen must still join to
                // CONSUMIDOR.
                Escalar("INSERT INTO Cliente (Nome, TipoCliente, Inativo) VALUES ('MARIA PRIMEIRA', 'NORMAL', 'N')");
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    string venda = Fecha(pdv, "toolStripMenuItem6_Click", PagaDinheiro("30,00"));
                    Assert.Equal("CONSUMIDOR", Escalar("SELECT c.Nome FROM VendaC v INNER JOIN Cliente c ON c.Codigo = v.CodCliente WHERE v.Codigo = @p0", venda));
                }
            }
        }

        [Fact]
        public void ClienteCadastradoNoPDVEEncontradoNoCrediarioENoTicket()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                using (var pdv = AbrePDV(banco))
                {
                    // parametros.senhausuario is set to the password the login answers use.
                    parametros.senhausuario = "123";
                    // The basic customer form is answered with a name and Gravar, and its success
                    // message is checked.
                    var cadastro = Menu(pdv, "cadastroDeClienteToolStripMenuItem_Click", f => f is CadClienteBasico && Preenche(f, "btnGravar_Click", "txbNome", "JOSE DO PDV"));
                    Assert.True(cadastro.Contem("cadastrado com sucesso"), string.Join("\n", cadastro.Textos));
                    int jose = Convert.ToInt32(Escalar("SELECT Codigo FROM Cliente WHERE Nome = 'JOSE DO PDV'"));
                    Digita(pdv, "1");
                    string codigo = null;
                    // The payment screen is used only to look customers up. It is closed without
                    // paying, so no sale is written.
                    var d = Menu(pdv, "toolStripMenuItem6_Click", f =>
                    {
                        if (!(f is Principal.Aplicacoes.FormaPagamentoPDV)) return false;
                        f.BeginInvoke(new Action(() =>
                        {
                            Campo<Control>(f, "txbNomeCliente").Text = "JOSE DO PDV";
                            Chama(f, "txbNomeCliente_Leave", null, EventArgs.Empty);
                            codigo = Texto(f, "txbCodCliente");
                            // the ticket's customer, by code
                            Campo<Control>(f, "txbNomeClienteTicket").Text = jose.ToString();
                            Chama(f, "txbNomeClienteTicket_Leave", null, EventArgs.Empty);
                            codigo += "/" + Texto(f, "txbCodClienteTicket");
                            f.Close();
                        }));
                        return true;
                    });
                    // Both lookups must return the new customer's code, joined as code/code.
                    Assert.True(jose + "/" + jose == codigo, string.Join("\n", d.Textos));
                }
            }
        }

        [Fact]
        public void J058_CrediarioDeClienteInadimplenteSoFechaComALiberacao()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                int caio = Convert.ToInt32(Escalar("INSERT INTO Cliente (Nome, TipoCliente, Inativo, BloqueiaVendaCrediario, LimiteCredito) OUTPUT INSERTED.Codigo VALUES ('CAIO DEVEDOR', 'NORMAL', 'N', 'N', 1000)"));
                // An open CRD title due ten days ago makes the customer overdue.
                Escalar("INSERT INTO ContaReceber (CodCliente, CodEmp, Valor, TipoPagamento, DataVencimento) VALUES (@p0, 1, 50, 'CRD', @p1)", caio, DateTime.Today.AddDays(-10));
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    string venda = Texto(pdv, "txbVenda");
                    Func<Form, bool> paga = Paga("btnCRD_Click", f =>
                    {
                        Campo<Control>(f, "txbNomeCliente").Text = "CAIO DEVEDOR";
                        Chama(f, "txbNomeCliente_Leave", null, EventArgs.Empty);
                    });
                    // the overdue-customer screen closed without release: the sale stays on screen, unrecorded
                    bool avisou = false;
                    // avisou records whether the overdue screen appeared. paga declines that
                    // screen, so it is not released.
                    Menu(pdv, "toolStripMenuItem6_Click", f => { avisou |= f is Principal.Aplicacoes.InadiplenciaCliente; return paga(f); });
                    Assert.True(avisou);
                    // Without release the sale is not closed, and no title exists for it.
                    Assert.NotEqual("F", Escalar("SELECT Status FROM VendaC WHERE Codigo = @p0", venda));
                    Assert.Equal(0, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM ContaReceber WHERE CodVendaC = @p0", venda)));

                    // The second try releases the overdue screen, then pays on credit.
                    Fecha(pdv, "toolStripMenuItem6_Click", f => f is Principal.Aplicacoes.InadiplenciaCliente ? Preenche(f, "btnLiberar_Click") : paga(f));
                    Assert.Equal(25.90m, Decimal("SELECT Valor FROM ContaReceber WHERE CodVendaC = @p0 AND CodCliente = @p1 AND DataPagamento IS NULL", venda, caio));
                }
            }
        }

        [Fact]
        public void J058_FechaVendaNoPixLancaOCreditoEATaxaNaContaDoPix()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                int conta = Convert.ToInt32(Escalar("INSERT INTO ContaBancaria (Descricao, Inativo) OUTPUT INSERTED.codigo VALUES ('BANCO PIX', 'N')"));
                int pixBanco = Convert.ToInt32(Escalar("INSERT INTO Fornecedor (Nome) OUTPUT INSERTED.codigo VALUES ('BANCO PIX')"));
                // The PIX account is tied to the new bank account and supplier with a fee of 2.
                Escalar("INSERT INTO Cliente (Nome, TipoCliente, Inativo, CodConta, NomeConta, ChavePIX, NomePix, CidadePIX, DescricaoPIX, TipoPIX, TaxaCartao, CodFornecedor) " +
                    "VALUES ('PIX LOJA', 'PIX', 'N', @p0, 'BANCO PIX', 'loja@exemplo.com', 'LOJA', 'CURITIBA', 'VENDA', '', 2, @p1)", conta, pixBanco);
                Parametro("APRESENTAR_PIX_DISPONIVEIS", "PDV", "S");
                // The group name is written as the program's parameter table uses it.
                Parametro("INSERE_MOVIMENTACAO_BANCARIA_PIX", "FINANEIRO", "S");
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    // The PIX list loads in the background, so Aguarda waits for txbCodPix.
                    string venda = Fecha(pdv, "pIXToolStripMenuItem_Click", Paga("btnPIX_Click", f => Aguarda(f, "txbCodPix")));
                    Assert.Equal(25.90m, Convert.ToDecimal(Receber("ValorPago", venda)));
                    Assert.Equal(25.90m, Decimal("SELECT SUM(PIX) FROM CaixaD WHERE CodVenda = @p0 AND Tipo = 'VENDA'", venda));
                    string titulo = Receber("CAST(Codigo AS varchar(10))", venda).ToString();
                    string movimento = "SELECT ValorMovimento FROM MovimentacaoBancaria WHERE CodConta = @p0 AND TipoCreditoDebito = @p1 AND TitulosBaixa = @p2";
                    // A 25,90 credit on the account, referring to this sale's title.
                    Assert.Equal(25.90m, Decimal(movimento, conta, "C", titulo));
                    // the PIX fee (2% of 25,90) is a paid payable to the bank and a debit on the same account
                    Assert.Equal(0.52m, Decimal(movimento, conta, "D", titulo));
                    Assert.Equal(0.52m, Decimal("SELECT ValorPago FROM ContaPagar WHERE CodFornecedor = @p0", pixBanco));
                }
            }
        }

        // J117: a conta PIX do Mercado Pago cobra pelo QR dinâmico; a venda só fecha depois que o pagamento é confirmado (a chamada de pagamento do serviço).
        [Fact]
        public void J117_PixDinamicoMercadoPagoFechaAVendaSoDepoisDePago()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                int conta = Convert.ToInt32(Escalar("INSERT INTO ContaBancaria (Descricao, Inativo) OUTPUT INSERTED.codigo VALUES ('MERCADO PAGO', 'N')"));
                // TipoPIX selects the dynamic QR flow, and the account's token, e-mail and CPF
                // columns are filled for it.
                Escalar("INSERT INTO Cliente (Nome, TipoCliente, Inativo, CodConta, NomeConta, ChavePIX, NomePix, CidadePIX, DescricaoPIX, TipoPIX, TokenMercadoPago, EmailMercadoPago, CPFMercadoPago) " +
                    "VALUES ('PIX MP', 'PIX', 'N', @p0, 'MERCADO PAGO', 'loja@exemplo.com', 'LOJA', 'CURITIBA', 'VENDA', 'MercadoPago', @p1, 'cliente@exemplo.com', '12345678909')",
                    conta, "APP_USR-1234567890123456-123456-0123456789abcdef0123456789abcdef-123456789");
                Parametro("APRESENTAR_PIX_DISPONIVEIS", "PDV", "S");
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    string venda = Texto(pdv, "txbVenda");
                    // These are filled by the timer below and checked after Fecha returns.
                    string copiaECola = "", statusAntes = "";
                    bool abertaAntes = false;
                    Func<Form, bool> qrCode = f =>
                    {
                        if (!(f is Principal.Aplicacoes.QRCodePixDinamico)) return false;
                        // A WinForms Timer ticks on the UI thread, so it keeps running while the
                        // QR dialog is shown modally.
                        var espera = new Timer { Interval = 100 };
                        DateTime inicio = DateTime.Now, aguardando = DateTime.MinValue;
                        espera.Tick += (s, e) =>
                        {
                            // After 40 seconds, or if the dialog is gone, the timer stops and
                            // closes what is left, so the test cannot hang.
                            if (f.IsDisposed || DateTime.Now > inicio.AddSeconds(40)) { espera.Dispose(); if (!f.IsDisposed) f.Close(); return; }
                            // Nothing is checked until the dialog reports it is waiting for
                            // payment.
                            if (Texto(f, "lblSituacao") != "Aguardando o pagamento...") return;
                            if (aguardando == DateTime.MinValue) aguardando = DateTime.Now;
                            // passada uma consulta (3 s) a cobrança segue em aberto e a venda também
                            if (DateTime.Now < aguardando.AddSeconds(4)) return;
                            // State is captured while still unpaid, then the local payment service
                            // on PRINCIPAL_SERVICOS_PORT is told to mark the charge paid.
                            espera.Dispose();
                            copiaECola = Texto(f, "txbCopiaECola");
                            abertaAntes = f.Visible && !Campo<bool>(f, "Pago");
                            // The sale's status just before payment. It must not yet be 'F'.
                            statusAntes = Escalar("SELECT Status FROM VendaC WHERE Codigo = @p0", venda).ToString();
                            // Proxy = null sends the request straight to 127.0.0.1.
                            using (var servico = new System.Net.WebClient { Proxy = null })
                                servico.UploadString("http://127.0.0.1:" + Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_PORT") + "/_pagar/" + parametros.idmercadopago, "");
                        };
                        espera.Start();
                        return true;
                    };
                    var paga = Paga("btnPIX_Click", f => Aguarda(f, "txbCodPix"));
                    // The QR dialog and the payment screen are answered by the same callback.
                    Fecha(pdv, "pIXToolStripMenuItem_Click", f => qrCode(f) || paga(f));
                    Assert.True(abertaAntes);
                    Assert.NotEqual("F", statusAntes);
                    // The copy-and-paste code read from the dialog must start with this fixed
                    // prefix.
                    Assert.StartsWith("000201010212", copiaECola);
                    Assert.Equal(25.90m, Decimal("SELECT SUM(PIX) FROM CaixaD WHERE CodVenda = @p0 AND Tipo = 'VENDA'", venda));
                }
            }
        }

        [Fact]
        public void J058_CartaoPeloSiTefFechaComONSUEImprimeAsDuasVias()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                Escalar("INSERT INTO Cliente (Nome, TipoCliente, Inativo, TipoCartao, Dias) VALUES ('MASTER CREDITO', 'CARTAO', 'N', 'CRÉDITO', 30)");
                Parametro("APRESENTAR_CARTAO_DISPONIVEIS", "PDV", "S");
                Parametro("IP_TEF", "TEF", "127.0.0.1");
                Parametro("NUMERO_EMPRESA_TEF", "TEF", "00000000");
                Parametro("NUMERO_TERMINAIS_UTILIZA_TEF", "TEF", "1");
                Parametro("UTILIZA_IMPRESSAO_CENTRALIZADOR", "PDV", "S");
                Parametro("IMPRIME_VIA_ESTABELECIMENTO_TEF", "PDV", "S");
                string spool = Path.Combine(banco.Caminho, "posprinter.txt");
                // The printer port written to Centralizador.ini is a file path, so printed text
                // lands in posprinter.txt.
                new IniFile(Path.Combine(banco.Caminho, "Centralizador.ini")).IniWriteValue("PDV", "PORTA", spool);
                using (var pdv = AbrePDV(banco))
                {
                    // The PDV's printer settings are saved so the receipt goes to that spool file.
                    new Principal.Classes.ImpressaoACBR().salvarConfiguracaoImpressora(Campo<ACBrPosPrinter>(pdv, "posPrinter"));
                    Digita(pdv, "1");
                    string venda = Fecha(pdv, "toolStripMenuItem5_Click", Paga("btnCRC_Click", f => Aguarda(f, "txbCodCartao")));
                    string nsu = (string)Receber("NSUHost", venda);
                    // The host NSU is nine digits, and it must appear in the printed receipt.
                    Assert.Matches("^[0-9]{9}$", nsu);
                    Assert.Equal(("MASTERCARD", "000001"), ((string)Receber("Bandeira", venda), (string)Receber("NSUPos", venda)));
                    // Both copies are printed with the NSU and the amount 25,90.
                    string impresso = File.ReadAllText(spool);
                    Assert.Contains("VIA DO CLIENTE", impresso);
                    Assert.Contains("VIA DO ESTABELECIMENTO", impresso);
                    Assert.Contains("NSU HOST " + nsu, impresso);
                    Assert.Contains("VALOR R$ 25,90", impresso);
                }
            }
        }

        [Fact]
        public void J062_RetiraDinheiroEFechaOCaixa()
        {
            using (var banco = new BancoTeste())
            {
                using (var pdv = AbrePDV(banco))
                {
                    // Withdraws 30,00 with a reason, recorded as a RETIRADA.
                    Menu(pdv, "retiradaDoCaixaToolStripMenuItem_Click", f => f is RetiradaCaixa && Preenche(f, "btnConfirmar_Click", "txbValor", "30,00", "txbMotivo", "DEPOSITO"));
                    Assert.Equal(30m, Decimal("SELECT SUM(DIN) FROM CaixaD WHERE Tipo = 'RETIRADA'"));

                    decimal sistema = 0;
                    Menu(pdv, "fecharCaixaToolStripMenuItem_Click", f =>
                    {
                        if (f is Caixa)
                        {
                            // The closing screen's first total row is read before closing: 100,00
                            // opening − 30,00 withdrawn = 70,00.
                            sistema = decimal.Parse(Campo<DataGridView>(f, "dgvTotais").Rows[0].Cells[1].Value.ToString());
                            return Preenche(f, "btnFecharCaixa_Click");
                        }
                        // The confirmation box is found by its type name and caption, and answered
                        // Yes by setting its DialogResult.
                        if (f.GetType().Name == "MessageBoxForm" && f.Text == "Fechamento de Caixa") { f.DialogResult = DialogResult.Yes; return true; }
                        return false;
                    });
                    Assert.Equal(70m, sistema);
                    Assert.Equal("F", Escalar("SELECT Status FROM CaixaC WHERE Terminal = 1"));
                }
            }
        }

        [Fact]
        public void ProdutoNaoEncontradoERecusado()
        {
            using (var banco = new BancoTeste())
            {
                using (var pdv = AbrePDV(banco))
                {
                    bool avisou = false;
                    // The not-found message is only recorded. Returning false leaves it to close
                    // on its own terms.
                    Digita(pdv, "999", respostas: f => { avisou |= f is MensagemProdutoNaoEncontradoPDV; return false; });
                    Assert.True(avisou);
                    // No sale is started, and nothing reaches VendaD.
                    Assert.Equal("", Texto(pdv, "txbVenda"));
                    Assert.Equal(0, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM VendaD")));
                }
            }
        }

        [Fact]
        public void QuantidadeDigitadaComF12OuAsteriscoMultiplicaOItem()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                Produto("FEIJAO 1KG", 8.50m);
                using (var pdv = AbrePDV(banco))
                {
                    // F12 after "3" sets the quantity for the next item: 3 × 25,90 = 77,70. "2*"
                    // with Multiply then gives 2 × 8,50 = 17,00.
                    Digita(pdv, "3", Keys.F12);
                    Digita(pdv, "1");
                    Digita(pdv, "2*", Keys.Multiply);
                    Digita(pdv, "2");
                    string venda = Texto(pdv, "txbVenda");
                    Assert.Equal(77.70m, Decimal("SELECT PrecoTotal FROM VendaD WHERE CodigoVendaC = @p0 AND CodProduto = 1", venda));
                    Assert.Equal(17.00m, Decimal("SELECT PrecoTotal FROM VendaD WHERE CodigoVendaC = @p0 AND CodProduto = 2", venda));
                }
            }
        }

        [Fact]
        public void DescontoAcimaDoLimitePedeAutorizacao()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    bool pediu = false;
                    // 5,00 is above the 10% default limit (2,59); the login prompt is closed unanswered.
                    Dialogos.Executar(() => Chama(pdv, "descontoNaVendaToolStripMenuItem_Click", null, EventArgs.Empty), f =>
                    {
                        if (f is UsuarioSenha)
                        {
                            pediu = true;
                            // The discount dialog is still open under the login prompt. Both are
                            // closed, the discount one by a posted call.
                            var desconto = Application.OpenForms.OfType<DescontoPDV>().Single();
                            f.Close();
                            desconto.BeginInvoke(new Action(desconto.Close));
                            return true;
                        }
                        return Desconto("5,00")(f);
                    });
                    Assert.True(pediu);
                    // With authorisation refused, no discount is applied.
                    Assert.Equal(25.90m, Total(pdv));
                }
            }
        }

        [Fact]
        public void TotaisDaVendaCBatemComAsLinhasDaVendaD()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                Produto("FEIJAO 1KG", 8.50m);
                Produto("QUEIJO PRATO", 40.00m, codigoBalanca: 10);
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    Digita(pdv, "2");
                    Digita(pdv, "2001000012500");
                    string venda = Texto(pdv, "txbVenda");
                    // A 1,90 discount before paying 50,00 in cash.
                    Menu(pdv, "descontoNaVendaToolStripMenuItem_Click", Desconto("1,90"));
                    Menu(pdv, "toolStripMenuItem2_Click", PagaDinheiro("50,00"));
                    decimal linhas = Decimal("SELECT SUM(PrecoTotal) FROM VendaD WHERE CodigoVendaC = @p0", venda);
                    // The lines add up to 25,90 + 8,50 + 12,50 = 46,90. The header keeps that as
                    // SubTotal, with TotalVenda at 46,90 − 1,90 = 45,00.
                    Assert.Equal(46.90m, linhas);
                    Assert.Equal(linhas, Decimal("SELECT SubTotal FROM VendaC WHERE Codigo = @p0", venda));
                    Assert.Equal(linhas - 1.90m, Decimal("SELECT TotalVenda FROM VendaC WHERE Codigo = @p0", venda));
                    Assert.Equal(1.90m, Decimal("SELECT Desconto FROM VendaC WHERE Codigo = @p0", venda));
                }
            }
        }

        [Fact]
        public void J060_CancelaAVendaInteiraCopiaParaOCancelamentoELimpaATela()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    string venda = Texto(pdv, "txbVenda");
                    // The cancel needs no answer beyond the login.
                    Menu(pdv, "cancelaVendaToolStripMenuItem_Click");
                    Assert.Equal("", Texto(pdv, "txbVenda"));
                    Assert.Equal(0, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM VendaC WHERE Codigo = @p0", venda)));
                    Assert.Equal(0, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM VendaD WHERE CodigoVendaC = @p0", venda)));
                    // The sale leaves VendaC and VendaD and is copied to VendaCancelamentoC under
                    // ADMIN.
                    Assert.Equal(1, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM VendaCancelamentoC WHERE CodVendaC = @p0 AND UsuarioCancelamento = 'ADMIN'", venda)));
                }
            }
        }

        [Fact]
        public void J062_TransferenciaTiraDoCaixaDoTerminalEPoeNoOutroCaixaAberto()
        {
            using (var banco = new BancoTeste())
            {
                using (var pdv = AbrePDV(banco))
                {
                    // A second open cash on terminal 2. SCOPE_IDENTITY returns its key from the
                    // same batch.
                    int outro = Convert.ToInt32(Escalar("INSERT INTO CaixaC (CodEmp, data, DataHoraAbertura, Status, Terminal) VALUES (1, @p0, @p0, 'A', 2); SELECT CAST(SCOPE_IDENTITY() AS int)", DateTime.Now));
                    var d = Menu(pdv, "transferênciaToolStripMenuItem_Click", f => f is Principal.Aplicacoes.TransferenciaCaixa && Preenche(f, "btnConfirmar_Click", "txbValor", "40,00"));
                    Assert.True(d.Contem("Transferência realizada"), string.Join("\n", d.Textos));
                    // The 40,00 leaves terminal 1 as a RETIRADA and arrives at the other cash as
                    // ACRESCIMO.
                    Assert.Equal(40m, Decimal("SELECT SUM(D.DIN) FROM CaixaD D JOIN CaixaC C ON C.Codigo = D.CodCaixaC WHERE C.Terminal = 1 AND D.Tipo = 'RETIRADA'"));
                    Assert.Equal(40m, Decimal("SELECT SUM(DIN) FROM CaixaD WHERE CodCaixaC = @p0 AND Tipo = 'ACRESCIMO'", outro));
                }
            }
        }

        [Fact]
        public void J063_CPFNaNotaTrazOClienteParaAVenda()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                Escalar("INSERT INTO Cliente (Nome, cpf) VALUES ('MARIA SILVA', '123.456.789-09')");
                int cliente = Convert.ToInt32(Escalar("SELECT MAX(Codigo) FROM Cliente"));
                using (var pdv = AbrePDV(banco))
                {
                    // The CPF is typed as digits only while the customer's cpf is stored
                    // formatted, and the sale must still find the customer.
                    Menu(pdv, "toolInserirClienteCPF_Click", f => f is CPFFinalVendaPDV && Preenche(f, "btnConfirmar_Click", "txbCPF", "12345678909"));
                    Assert.Equal("12345678909", parametros.cpfnanota);
                    Digita(pdv, "1");
                    Assert.Equal(cliente, Convert.ToInt32(Escalar("SELECT CodCliente FROM VendaC WHERE Codigo = @p0", Texto(pdv, "txbVenda"))));
                    Assert.Equal("MARIA SILVA", Escalar("SELECT RTRIM(NomeCliente) FROM VendaC WHERE Codigo = @p0", Texto(pdv, "txbVenda")));
                }
            }
        }

        [Fact]
        public void J064_VendaDeixadaEmEsperaComEscVoltaPelaLista()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                // Valor 'S' turns on sales on hold, while ValorPadrao stays 'N'.
                Escalar("INSERT INTO ParametroDinamico (CodEmp, Parametro, Grupo, Valor, ValorPadrao) VALUES (1, 'UTILIZA_VENDA_ESPERA', 'PDV', 'S', 'N')");
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    string venda = Texto(pdv, "txbVenda");
                    // Esc with an empty box puts the current sale on hold and clears the screen.
                    Digita(pdv, "", Keys.Escape);
                    Assert.Equal("", Texto(pdv, "txbVenda"));
                    Assert.True(Campo<Control>(pdv, "btnVendaEspera").Visible);

                    int listadas = 0;
                    Menu(pdv, "vendasEmEsperaToolStripMenuItem_Click", f =>
                    {
                        if (!(f is Principal.Aplicacoes.VendaEspera)) return false;
                        listadas = Campo<DataGridView>(f, "dgvLista").Rows.Count;
                        // The single listed sale is opened by a posted double-click on its first
                        // cell.
                        f.BeginInvoke(new Action(() => Chama(f, "dgvLista_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0))));
                        return true;
                    });
                    Assert.Equal(1, listadas);
                    Assert.Equal(venda, Texto(pdv, "txbVenda"));
                    Assert.Equal(25.90m, Total(pdv));
                }
            }
        }

        [Fact]
        public void EscQueDeixaAVendaEmEsperaNaoPerguntaASaidaDoPDV()
        {
            using (var banco = new BancoTeste())
            {
                Produto("ARROZ 5KG", 25.90m);
                Escalar("INSERT INTO ParametroDinamico (CodEmp, Parametro, Grupo, Valor, ValorPadrao) VALUES (1, 'UTILIZA_VENDA_ESPERA', 'PDV', 'S', 'N')");
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    // Esc pressed in the product box, as the window receives it: the form's KeyDown first (KeyPreview), then the box's.
                    var produto = Campo<TextBox>(pdv, "txbProduto");
                    // WM_KEYDOWN for Escape, delivered through the box's WndProc, so the form's
                    // KeyDown runs before the box's.
                    var tecla = Message.Create(produto.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
                    var d = Dialogos.Executar(() => typeof(Control).GetMethod("WndProc", Todos).Invoke(produto, new object[] { tecla }), Responde());
                    Assert.Equal("", Texto(pdv, "txbVenda"));
                    // No window may appear, neither an exit question nor anything else, and the
                    // PDV stays open.
                    Assert.Empty(d.Textos);
                    Assert.False(pdv.IsDisposed);
                }
            }
        }

        [Fact]
        public void J065_ComandaPendenteEscolhidaVaiParaOCampoDoProduto()
        {
            using (var banco = new BancoTeste())
            {
                // Comanda 12 is open ('O') and 13 is closed ('F'), so only 12 is listed.
                foreach (var (numero, situacao) in new[] { ("12", "O"), ("13", "F") })
                {
                    Escalar("INSERT INTO ComandaC (NumeroComanda, Situacao, CodEmp) VALUES (@p0, @p1, 1)", numero, situacao);
                    Escalar("INSERT INTO ComandaD (CodComandaC, Iten, PrecoTotal) VALUES ((SELECT MAX(Codigo) FROM ComandaC), 1, 9.90)");
                }
                using (var pdv = AbrePDV(banco))
                {
                    int listadas = 0;
                    Menu(pdv, "consultaComandasPendentesToolStripMenuItem_Click", f =>
                    {
                        if (!(f is Principal.Aplic_Busca.PesquisaComandaPendente)) return false;
                        listadas = Campo<DataGridView>(f, "dgvLista").Rows.Count;
                        f.BeginInvoke(new Action(() => Chama(f, "dgvLista_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0))));
                        return true;
                    });
                    Assert.Equal(1, listadas);
                    // The chosen comanda goes to the product box as its number prefixed with $.
                    Assert.Equal("$12", Texto(pdv, "txbProduto"));
                }
            }
        }

        [Fact]
        public void J066_AdministracaoPayGoInstalaOPontoDeCapturaDoTerminal()
        {
            using (var banco = new BancoTeste())
            {
                // Capture point, environment address and installation CNPJ for the terminal setup.
                Parametro("PAYGO_PONTO_CAPTURA", "TEF", "12345");
                Parametro("PAYGO_AMBIENTE", "TEF", "127.0.0.1:17500");
                Parametro("PAYGO_CNPJ_INSTALACAO", "TEF", "11222333000181");
                using (var pdv = AbrePDV(banco))
                {
                    var d = Menu(pdv, "configuraTEFPayGoToolStripMenuItem_Click");
                    Assert.True(d.Contem("PayGo configurado com sucesso"), string.Join("\n", d.Textos));
                    // The setup writes the capture point into PayGo/instalacao.txt under the test
                    // folder.
                    Assert.Contains("POSID=12345", File.ReadAllText(Path.Combine(banco.Caminho, "PayGo", "instalacao.txt")));
                }
            }
        }

        [Fact]
        public void J067_RecargaDeTicketNovoAtivaOTicketComOSaldo()
        {
            using (var banco = new BancoTeste())
            {
                // parametros.senhausuario is set to the password the login answers use.
                parametros.senhausuario = "123";
                using (var pdv = AbrePDV(banco))
                {
                    var d = Menu(pdv, "ticketToolStripMenuItem1_Click", f =>
                    {
                        if (!(f is Principal.Aplicacoes.Ticket)) return false;
                        f.BeginInvoke(new Action(() =>
                        {
                            Campo<Control>(f, "txbTicket").Text = "555";
                            // Searching for an unknown ticket number first, then naming the
                            // customer and recharging 50,00.
                            Chama(f, "btnBuscar_Click", null, EventArgs.Empty);
                            Campo<Control>(f, "txbNomeCliente").Text = "JOAO";
                            Campo<Control>(f, "txbValor").Text = "50,00";
                            Chama(f, "btnRecarregar_Click", null, EventArgs.Empty);
                            f.Close();
                        }));
                        return true;
                    });
                    Assert.True(d.Contem("Recarga realizada"), string.Join("\n", d.Textos));
                    // The ticket is active under that customer with a balance of 50, matched by
                    // one entry ('E') of 50.
                    Assert.Equal(50m, Decimal("SELECT Saldo FROM TicketC WHERE NumeroTicket = '555' AND Status = 'A' AND NomeCliente = 'JOAO'"));
                    Assert.Equal(50m, Decimal("SELECT SUM(Valor) FROM TicketD WHERE Tipo = 'E'"));
                }
            }
        }

        [Fact]
        public void J068_BaixaAReceberAbertaPeloPDVListaOsTitulosDoCliente()
        {
            using (var banco = new BancoTeste())
            {
                parametros.senhausuario = "123";
                Escalar("INSERT INTO Cliente (Nome, cpf) VALUES ('MARIA SILVA', '12345678909')");
                Escalar("INSERT INTO ContaReceber (CodCliente, NomeCliente, CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, Valor, Parcela, TotalParcela, TipoPagamento, CodEmp) " +
                        "VALUES (1, 'MARIA SILVA', 1, 'VENDA', @p0, @p0, 80, 1, 1, 'CRD', 1)", DateTime.Today);
                using (var pdv = AbrePDV(banco))
                {
                    int titulos = -1;
                    Menu(pdv, "baixaReceberToolStripMenuItem_Click", f =>
                    {
                        if (!(f is BaixaReceber)) return false;
                        f.BeginInvoke(new Action(() =>
                        {
                            Campo<Control>(f, "txbCodCliente").Text = "1";
                            Chama(f, "txbCodCliente_Leave", null, EventArgs.Empty);
                            // After the customer code is loaded, the customer view lists that
                            // customer's titles, and only the open one of 80 is expected.
                            Chama(f, "clienteToolStripMenuItem_Click", null, EventArgs.Empty);
                            titulos = Campo<DataGridView>(f, "dgvCliente").Rows.Count;
                            f.Close();
                        }));
                        return true;
                    });
                    Assert.Equal(1, titulos);
                }
            }
        }

        [Fact]
        public void J069_TabelaAPrazoReprecificaOsItensEDeliveryAlternaOIndicador()
        {
            using (var banco = new BancoTeste())
            {
                int arroz = Produto("ARROZ 5KG", 25.90m);
                // The term price 28,00 differs from the cash price, so a switch of table shows in
                // the line and the total.
                Escalar("UPDATE ProdutoPreco SET PrecoVendaPrazo = 28.00 WHERE CodProduto = @p0", arroz);
                Escalar("UPDATE Parametros_tb SET PrecoPrazoVendas = 'S', DescricaoPrecoVista = 'A VISTA', DescricaoPrecoPrazo = 'A PRAZO'");
                using (var pdv = AbrePDV(banco))
                {
                    Digita(pdv, "1");
                    Menu(pdv, "alterarTabelaDePreçoToolStripMenuItem_Click");
                    Assert.Equal("A PRAZO", Texto(pdv, "txbPrecoPraticado"));
                    Assert.Equal(28.00m, Decimal("SELECT PrecoTotal FROM VendaD WHERE CodigoVendaC = @p0", Texto(pdv, "txbVenda")));
                    Assert.Equal(28.00m, Total(pdv));

                    // The delivery indicator changes on each call, and the label is visible only
                    // when it was 1 before.
                    int antes = Campo<int>(pdv, "indicadorDelivery");
                    Menu(pdv, "deliveryToolStripMenuItem_Click");
                    Assert.NotEqual(antes, Campo<int>(pdv, "indicadorDelivery"));
                    Assert.Equal(antes == 1, Campo<Control>(pdv, "lblDelivery").Visible);
                }
            }
        }

        [Fact]
        public void J064_ComAAPIDoBalcaoConfiguradaOPDVMostraOsPedidosPendentesDoApp()
        {
            using (var banco = new BancoTeste())
            {
                // A API do app (stand-in, /balcao/) lê os pedidos pendentes do banco desta loja.
                string balcao = Path.Combine(Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_DADOS"), "balcao");
                Directory.CreateDirectory(balcao);
                File.WriteAllText(Path.Combine(balcao, "conexao.txt"), "Server=127.0.0.1," + Environment.GetEnvironmentVariable("PRINCIPAL_SQL_PORT") + ";Database=" + banco.Banco + ";User Id=sa;Password=x;Encrypt=False");
                Parametro("ENDPOINT_BALCAO", "INTEGRACAO", "http://127.0.0.1:" + Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_PORT") + "/balcao/");
                // One pending ('P') and one finished ('F') order, so the button counts 1.
                Escalar("INSERT INTO VendaIntegracaoC (ID, Plataforma, Cliente, Total, Situacao, CodEmp, Data) VALUES ('APP-1', 'BALCAO', 'MARIA', 12.50, 'P', 1, GETDATE()), ('APP-2', 'BALCAO', 'JOSE', 8.00, 'F', 1, GETDATE())");
                // The private static buscaEmpresa is run so that the new endpoint parameter is
                // loaded before the PDV opens.
                typeof(Program).GetMethod("buscaEmpresa", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                try
                {
                    using (var pdv = AbrePDV(banco))
                    {
                        var botao = Campo<Button>(pdv, "btnIntegracao");
                        // The PDV polls in the background, so the button is waited for up to 20
                        // seconds.
                        Apoio.Esperar(() => botao.Visible, 20000);
                        Assert.Equal("(1) PEDIDOS NO APP", botao.Text);
                        Assert.True(Campo<Timer>(pdv, "timerIntegracao").Enabled);
                    }
                }
                finally
                {
                    // parametros is static and shared, so the endpoint is cleared for the tests
                    // that follow.
                    parametros.EndpointBalcao = "";
                }
            }
        }

        [Fact]
        public void J064_SemAAPIDoBalcaoOPDVContaNoBancoOsPedidosDeIntegracaoPendentes()
        {
            using (var banco = new BancoTeste())
            {
                Parametro("AVISO_PEDIDOS_INTEGRACAO_PDV", "PDV", "S");
                Escalar("INSERT INTO VendaIntegracaoC (ID, Plataforma, Cliente, Total, Situacao, CodEmp, Data) VALUES ('APP-1', 'BALCAO', 'MARIA', 12.50, 'P', 1, GETDATE())");
                using (var pdv = AbrePDV(banco))
                {
                    var botao = Campo<Button>(pdv, "btnIntegracao");
                    Apoio.Esperar(() => botao.Visible, 20000);
                    // Without an endpoint, the count comes from the database, shown as "Delivery
                    // (1)".
                    Assert.Equal("Delivery (1)", botao.Text);
                }
            }
        }

        [Fact]
        public void J070_FuncaoNoveDoMenuDeFuncoesLancaOAcrescimoNoCaixa()
        {
            using (var banco = new BancoTeste())
            {
                using (var pdv = AbrePDV(banco))
                {
                    Menu(pdv, "funçõesToolStripMenuItem_Click", f =>
                    {
                        if (f is Principal.Aplicacoes.FuncoesPDV)
                        {
                            var lista = Campo<ListBox>(f, "lstFuncoes");
                            f.BeginInvoke(new Action(() =>
                            {
                                // Keys 0, 9 and Enter are sent to the list, as typed there, to
                                // pick function 9.
                                foreach (var tecla in new[] { Keys.D0, Keys.D9, Keys.Enter })
                                    Chama(f, "lstFuncoes_KeyDown", lista, new KeyEventArgs(tecla));
                            }));
                            return true;
                        }
                        return f is AcrescimoCaixa && Preenche(f, "btnConfirmar_Click", "txbValor", "20,00", "txbMotivo", "TROCO");
                    });
                    // The 20,00 opens as an ACRESCIMO authorised by ADMIN.
                    Assert.Equal(20m, Decimal("SELECT SUM(DIN) FROM CaixaD WHERE Tipo = 'ACRESCIMO' AND UsuarioAutorizacao = 'ADMIN'"));
                }
            }
        }

        [Fact]
        public void LevaTresPagaDoisDaScanntechDescontaUmaUnidadeInteira()
        {
            using (var banco = new BancoTeste())
            {
                using (var pdv = AbrePDV(banco))
                {
                    // three lines of R$ 10,00 in a "take 3, pay 2" promotion: one unit, 10,00, comes off in all
                    var itens = Enumerable.Range(1, 3).Select(i => new PDV.produtosVenda
                    {
                        item = i.ToString(), qtd = 1, precounitario = 10m, precototal = 10m, codigoBarras = "7891000000028", codigoPromocaoScanntechC = "1"
                    }).ToList();
                    // The promotion's barcode list and the quantity 3 are passed, and the discount
                    // is written into each item's desconto.
                    pdv.AplicarDescontoLevaPaga(itens, new System.Collections.Generic.List<string> { "7891000000028" }, 3, 0);
                    // Each line's discount is rounded to cents before summing, so the split must
                    // add back to exactly one unit of 10,00.
                    Assert.Equal(10.00m, itens.Sum(p => Math.Round(p.desconto, 2, MidpointRounding.AwayFromZero)));
                }
            }
        }
    }
}
