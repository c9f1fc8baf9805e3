/*
 * Drives the point-of-sale payment, exchange, product-lookup and price-lookup screens from xUnit
 * tests, each inside a BancoTeste scope. Rows are seeded through Banco and Insere, which send SQL
 * with positional @p0, @p1… parameters. Screens are opened modally through Dialogos.Executar,
 * whose callback receives each form as it appears. Campo, Texto and Aciona then reach the forms'
 * private controls and handlers by reflection. Paga wraps FormaPagamentoPDV and copies the texts
 * of dialogs raised during the fill-in into the static Avisos, which the tests read afterwards.
 * Results are checked on listaPagamento, on form fields and on the tables the screens write.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Principal.Aplicacoes;
using Xunit;

namespace Principal.Tests
{
    public class PagamentoTests
    {
        private static object Banco(string sql, params object[] valores)
        {
            var conn = new Conexao();
            var comando = new SqlCommand(sql, conn.conectar());
            // AddWithValue infers the SQL type from the runtime value, so callers pass
            // DBNull.Value, not null, for a NULL column.
            for (int i = 0; i < valores.Length; i++)
                comando.Parameters.AddWithValue("@p" + i, valores[i]);
            object retorno = comando.ExecuteScalar();
            conn.desconectar();
            return retorno;
        }

        /// <summary>
        /// Expects an INSERT with OUTPUT INSERTED.&lt;key&gt;, so the scalar is the new row's key;
        /// Convert.ToInt32 turns a null scalar into 0.
        /// </summary>
        private static int Insere(string sql, params object[] valores) => Convert.ToInt32(Banco(sql, valores));

        /// <summary>
        /// Reads a private instance field by exact name; a misspelt name makes GetField return null
        /// and the call fails with NullReferenceException before the cast.
        /// </summary>
        private static T Campo<T>(object form, string nome) =>
            (T)form.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Setting Text fires TextChanged handlers but no Leave or Click, so tests follow it with
        /// Aciona when the screen reacts on leaving the field or pressing a button.
        /// </summary>
        private static void Texto(object form, string nome, string texto) => Campo<Control>(form, nome).Text = texto;

        /// <summary>
        /// Names ending in _Click or _Leave get the usual (sender, EventArgs) pair with the form as
        /// sender; any other name, such as selecionaCliente, is invoked with no arguments. An
        /// exception inside the handler reaches the caller wrapped in TargetInvocationException.
        /// </summary>
        private static void Aciona(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, handler.EndsWith("_Click") || handler.EndsWith("_Leave") ? new object[] { form, EventArgs.Empty } : new object[0]);

        // Espera o que a tela busca em segundo plano (cartões e PIX do painel) chegar ao campo.
        private static void Aguarda(Func<bool> pronto)
        {
            // Polls for up to ten seconds, pumping the message queue so work posted back to the UI
            // thread can run; on timeout it simply returns, and the test fails at its next
            // assertion instead.
            var limite = DateTime.Now.AddSeconds(10);
            while (!pronto() && DateTime.Now < limite) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        /// <summary>
        /// Stores the same value in Valor and ValorPadrao for company 1 and reuses the name as
        /// Descricao; TEF settings pass "TEF" as the group, everything else defaults to "PDV".
        /// </summary>
        private static void Parametro(string nome, string valor, string grupo = "PDV") =>
            Banco("INSERT INTO ParametroDinamico (CodEmp, Parametro, Valor, ValorPadrao, Grupo, Descricao) VALUES (1, @p0, @p1, @p1, @p2, @p0)", nome, valor, grupo);

        /// <summary>
        /// Inserts an active customer with BloqueiaVendaCrediario 'N'; a null limit is sent as
        /// DBNull, so LimiteCredito is stored as NULL. Returns the new Codigo.
        /// </summary>
        private static int Cliente(string nome, string tipo, decimal? limite = null) =>
            Insere("INSERT INTO Cliente (Nome, TipoCliente, Inativo, BloqueiaVendaCrediario, LimiteCredito) OUTPUT INSERTED.Codigo VALUES (@p0, @p1, 'N', 'N', @p2)",
                nome, tipo, (object)limite ?? DBNull.Value);

        // Como o PDV abre a tela: forma, total em texto, terminal, empresa, usuário e venda.
        private static string Avisos = "";

        // As janelas abertas de dentro de uma resposta são respondidas por um Dialogos próprio (responde, quando dado, escolhe as que ficam).
        private static FormaPagamentoPDV Paga(string forma, string total, Func<FormaPagamentoPDV, bool> preenche, Func<Form, bool> responde = null)
        {
            // Dialogos.Executar runs ShowDialog and calls the outer callback for each form that
            // shows; preenche runs only for this payment form, and its return value becomes the
            // callback's answer. Tests return true when their last action should have closed the
            // form on its own, and false when the form is left for Dialogos to close.
            var pagar = new FormaPagamentoPDV(forma, total, "1", parametros.CodEmpresa, parametros.usuario, "10");
            // Cleared per call so that, in a test that pays twice (the crediário one), the second
            // call's Avisos holds only its own dialogs.
            Avisos = "";
            Dialogos.Executar(() => pagar.ShowDialog(), f =>
            {
                // Forms other than the payment screen that reach this outer callback are answered
                // false without being touched.
                if (f != pagar) return false;
                bool fechou = false;
                string erro = "";
                // The inner Executar catches the message boxes raised by the fill-in and joins
                // their texts with " / ". A failed Assert inside preenche is caught and its text
                // appended, leaving fechou false, so the failure shows up in Avisos and in the
                // later assertions instead of escaping ShowDialog.
                Avisos = string.Join(" / ", Dialogos.Executar(() => { try { fechou = preenche(pagar); } catch (Exception e) { erro = e.ToString(); } }, responde).Textos) + erro;
                return fechou;
            });
            return pagar;
        }

        [Fact]
        public void ChequeParcialEDinheiroDaoTrocoSobreORestante()
        {
            using (new BancoTeste())
            {
                // Total 27,50: a cheque of 10,00 leaves 27,50 − 10,00 = 17,50 in the cash field,
                // and 50,00 in cash then gives 50,00 − 17,50 = 32,50 change on the second entry.
                var pagar = Paga("CHV", "27,50", p =>
                {
                    Texto(p, "txbValorPagoCHV", "10,00");
                    Texto(p, "txbNumeroChequeVista", "000123");
                    Aciona(p, "btnCHV_Click");
                    Assert.Equal("17,50", Campo<Control>(p, "txbTotalVendaDIN").Text);
                    Texto(p, "txbValorPagoDIN", "50,00");
                    Aciona(p, "btnDIN_Click");
                    return true;
                });

                Assert.True(pagar.finalizouPagamento);
                Assert.Equal(new[] { "CHV", "DIN" }, pagar.listaPagamento.Select(p => p.tipoPagamento));
                Assert.Equal("000123", pagar.listaPagamento[0].numeroCheque);
                Assert.Equal("32,50", pagar.listaPagamento[1].troco);
            }
        }

        [Fact]
        public void CartaoLancadoAMaoLevaAutorizacaoEVencimentoDoCartao()
        {
            using (new BancoTeste())
            {
                // A CARTAO customer with Dias 30; the test expects the payment's dataVencimento to
                // be today plus those 30 days, formatted dd/MM/yyyy.
                int cartao = Insere("INSERT INTO Cliente (Nome, TipoCliente, Inativo, TipoCartao, Dias) OUTPUT INSERTED.Codigo VALUES ('VISA CREDITO', 'CARTAO', 'N', 'CRÉDITO', 30)");
                Parametro("APRESENTAR_CARTAO_DISPONIVEIS", "S");

                var pagar = Paga("CRT", "27,50", p =>
                {
                    // With APRESENTAR_CARTAO_DISPONIVEIS set to "S", the card code arrives in the
                    // background, so the test waits before confirming.
                    Aguarda(() => Campo<Control>(p, "txbCodCartao").Text != "");
                    Texto(p, "txbAutorizacao", "654321");
                    Aciona(p, "btnCRC_Click");
                    return true;
                });

                Assert.True(pagar.finalizouPagamento);
                var pago = pagar.listaPagamento.Single();
                // The card payment is stored as CRC, carries the seeded customer's key as
                // codCliente and the typed authorization, and covers the whole 27,50.
                Assert.Equal(("CRC", cartao.ToString(), "654321", "27,50"), (pago.tipoPagamento, pago.codCliente, pago.autorizacaoCartao, pago.valorPago));
                Assert.Equal(DateTime.Today.AddDays(30).ToString("dd/MM/yyyy"), pago.dataVencimento);
            }
        }

        [Fact]
        public void CartaoPelaPayGoGuardaNSUBandeiraEComprovantes()
        {
            using (new BancoTeste())
            {
                // Besides the card customer, every TEF-group parameter below is seeded before the
                // screen opens, so the card confirmation goes through the TEF screen instead of
                // manual entry.
                Insere("INSERT INTO Cliente (Nome, TipoCliente, Inativo, TipoCartao, Dias) OUTPUT INSERTED.Codigo VALUES ('MASTER CREDITO', 'CARTAO', 'N', 'CRÉDITO', 30)");
                Parametro("APRESENTAR_CARTAO_DISPONIVEIS", "S");
                Parametro("NUMERO_EMPRESA_TEF", "00000000", "TEF");
                Parametro("NUMERO_TERMINAIS_UTILIZA_TEF", "1", "TEF");
                Parametro("PAYGO_PONTO_CAPTURA", "12345", "TEF");
                Parametro("PAYGO_AMBIENTE", "127.0.0.1:17500", "TEF");
                Parametro("PAYGO_CNPJ_INSTALACAO", "11222333000181", "TEF");

                // a tela da PayGo faz a transação ao aparecer e se fecha sozinha
                var pagar = Paga("CRT", "27,50", p =>
                {
                    Aguarda(() => Campo<Control>(p, "txbCodCartao").Text != "");
                    Aciona(p, "btnCRC_Click");
                    return p.finalizouPagamento;   // recusado, a tela fica aberta e o Dialogos a fecha
                }, f => f is PagamentoPayGoTEF);

                // Avisos is passed as the failure message, so a declined transaction shows the
                // dialog texts collected during the fill-in.
                Assert.True(pagar.finalizouPagamento, Avisos);
                var pago = pagar.listaPagamento.Single();
                Assert.Equal(("CRC", "MASTERCARD", "000001"), (pago.tipoPagamento, pago.bandeira, pago.NSUTef));
                // The host NSU and the authorization are checked only by shape, nine and six
                // digits; the receipts only by the text they must contain.
                Assert.Matches("^[0-9]{9}$", pago.NSUHost);
                Assert.Matches("^[0-9]{6}$", pago.autorizacaoCartao);
                Assert.Contains("VALOR R$ 27,50", pago.comprovanteCartaoCliente);
                Assert.Contains("VIA DO ESTABELECIMENTO", pago.comprovanteCartaoEstabelecimento);
            }
        }

        [Fact]
        public void PixPelaChaveMostraOQRCodeEGuardaAConta()
        {
            using (new BancoTeste())
            {
                // The PIX customer is tied to the new bank account through CodConta, and the test
                // later expects that account's key back in codContaPIX.
                int conta = Insere("INSERT INTO ContaBancaria (Descricao, Inativo) OUTPUT INSERTED.codigo VALUES ('BANCO PIX', 'N')");
                int pix = Insere("INSERT INTO Cliente (Nome, TipoCliente, Inativo, CodConta, NomeConta, ChavePIX, NomePix, CidadePIX, DescricaoPIX, TipoPIX) OUTPUT INSERTED.Codigo " +
                    "VALUES ('PIX LOJA', 'PIX', 'N', @p0, 'BANCO PIX', 'loja@exemplo.com', 'LOJA', 'CURITIBA', 'VENDA', '')", conta);
                Parametro("APRESENTAR_PIX_DISPONIVEIS", "S");
                bool qrcode = false;

                var pagar = Paga("PIX", "27,50", p =>
                {
                    Aguarda(() => Campo<Control>(p, "txbCodPix").Text != "");
                    // Captured before confirming, since it records whether the QR image was
                    // already drawn once the PIX code had loaded.
                    qrcode = Campo<PictureBox>(p, "picPIX").Image != null;
                    Aciona(p, "btnPIX_Click");
                    return true;
                });

                Assert.True(qrcode);
                Assert.True(pagar.finalizouPagamento);
                var pago = pagar.listaPagamento.Single();
                Assert.Equal(("PIX", pix.ToString(), conta.ToString()), (pago.tipoPagamento, pago.codCliente, pago.codContaPIX));
            }
        }

        [Fact]
        public void PixPagBankEnviaACobrancaComOTelefoneDaEmpresa()
        {
            using (new BancoTeste())
            {
                // Sets the global parametros.empresa from company 1's Razao before the charge
                // screen is built; being static, the value stays set for later tests in the same
                // process.
                parametros.empresa = Convert.ToString(Banco("SELECT Razao FROM Empresa WHERE Codigo = 1"));
                int pix = Insere("INSERT INTO Cliente (Nome, TipoCliente, Inativo, ChavePIX, TipoPIX, TokenMercadoPago, EmailMercadoPago, CPFMercadoPago) OUTPUT INSERTED.Codigo " +
                    "VALUES ('PIX PAGBANK', 'PIX', 'N', 'loja@exemplo.com', 'PagBank', 'TOKEN-PAGBANK', 'loja@exemplo.com', '123.456.789-09')");

                var cobranca = new QRCodePixDinamico("27,50", pix, 1, true);
                var avisos = Dialogos.Executar(() =>
                {
                    cobranca.Show();
                    // The label starts out empty or shows "Gerando a cobrança..." while the charge
                    // is being sent; waiting for any other text means the send has finished,
                    // whether it succeeded or not.
                    Aguarda(() => Campo<Label>(cobranca, "lblSituacao").Text != "Gerando a cobrança..." && Campo<Label>(cobranca, "lblSituacao").Text != "");
                    cobranca.Close();
                });

                // sem o DDD e o telefone a cobrança era recusada antes do envio; sem o banco aqui, vale a mensagem do próprio envio
                Assert.False(avisos.Contem("DddCliente"), string.Join(" / ", avisos.Textos));
                // Read after Close, from the same label, to confirm that the screen got past the
                // sending state at all.
                Assert.NotEqual("Gerando a cobrança...", Campo<Label>(cobranca, "lblSituacao").Text);
            }
        }

        [Fact]
        public void TicketSoPagaAteOSaldoEGuardaONumero()
        {
            using (new BancoTeste())
            {
                // Sets the global user password before the ticket screen runs.
                parametros.senhausuario = "123";
                Cliente("MARIA TICKET", "NORMAL");
                // Ticket 777 holds a balance of 30 for CodCliente 1 and customer name 'MARIA
                // TICKET'.
                Banco("INSERT INTO TicketC (CodCliente, CodEmp, NomeCliente, NumeroTicket, Saldo, Status, DataHoraUltimaGravacao) VALUES (1, 1, 'MARIA TICKET', '777', 30, 'A', getdate())");

                var pagar = Paga("TKT", "27,50", p =>
                {
                    // The customer is chosen by name before the ticket number is typed; each field
                    // is followed by its Leave handler, as tabbing out would trigger.
                    Texto(p, "txbNomeClienteTicket", "MARIA TICKET");
                    Aciona(p, "txbNomeClienteTicket_Leave");
                    Texto(p, "txbTicket", "777");
                    Aciona(p, "txbTicket_Leave");
                    // 31,00 exceeds the 30 balance and must be refused; the second attempt, 27,50,
                    // fits within it and closes the payment.
                    Texto(p, "txbValorPagoTKT", "31,00");
                    Aciona(p, "btnTKT_Click");
                    Texto(p, "txbValorPagoTKT", "27,50");
                    Aciona(p, "btnTKT_Click");
                    return true;
                });

                // Escolher o cliente antes do número não acusa "Ticket não encontrado!"; só o valor acima do saldo é recusado.
                Assert.Equal(": Ticket não possui saldo suficiente para fechamento do pedido! | OK", Avisos);
                Assert.True(pagar.finalizouPagamento, Avisos);
                var pago = pagar.listaPagamento.Single();
                Assert.Equal(("TKT", "777", "27,50"), (pago.tipoPagamento, pago.numeroTicket, pago.valorPago));
            }
        }

        [Fact]
        public void TicketNaoEncontradoApagaOSaldoDoTicketAnterior()
        {
            using (new BancoTeste())
            {
                Banco("INSERT INTO TicketC (CodCliente, CodEmp, NomeCliente, NumeroTicket, Saldo, Status, DataHoraUltimaGravacao) VALUES (1, 1, 'MARIA TICKET', '777', 30, 'A', getdate())");
                bool liberado = true;

                Paga("TKT", "27,50", p =>
                {
                    // Ticket 777 loads with a balance of 30,00, then 999 matches no row; after
                    // that, the button must be disabled and the old balance cleared. Either one
                    // remaining makes liberado true.
                    Texto(p, "txbTicket", "777");
                    Aciona(p, "txbTicket_Leave");
                    Texto(p, "txbTicket", "999");
                    Aciona(p, "txbTicket_Leave");
                    liberado = Campo<Button>(p, "btnTKT").Enabled || Campo<Control>(p, "txbSaldoAtual").Text == "30,00";
                    // Returns false because nothing was paid, leaving Dialogos to close the form.
                    return false;
                });

                Assert.False(liberado, Avisos);
            }
        }

        [Fact]
        public void TicketNaoAceitaClienteBloqueadoPeloNome()
        {
            using (new BancoTeste())
            {
                // BloqueiaVendaCrediario 'S' marks the customer as blocked; leaving the name field
                // must not fill the ticket customer's code, so it stays "".
                Insere("INSERT INTO Cliente (Nome, TipoCliente, Inativo, BloqueiaVendaCrediario) OUTPUT INSERTED.Codigo VALUES ('JOAO BLOQUEADO', 'NORMAL', 'N', 'S')");
                string codigo = null;

                Paga("TKT", "27,50", p =>
                {
                    Texto(p, "txbNomeClienteTicket", "JOAO BLOQUEADO");
                    Aciona(p, "txbNomeClienteTicket_Leave");
                    codigo = Campo<Control>(p, "txbCodClienteTicket").Text;
                    return false;
                });

                Assert.Equal("", codigo);
            }
        }

        [Fact]
        public void CrediarioDentroDoLimiteFechaForaDoLimiteFicaParaLiberacao()
        {
            using (new BancoTeste())
            {
                // João's limit is 100 and he already owes 80 on an open receivable, so 27,50 more
                // brings him to 107,50, over the limit. Ana has 1000 and no debt.
                int joao = Cliente("JOAO LIMITE", "NORMAL", 100m);
                Banco("INSERT INTO ContaReceber (CodCliente, CodEmp, Valor, TipoPagamento, DataVencimento) VALUES (@p0, 1, 80, 'CRD', @p1)", joao, DateTime.Today.AddDays(10));
                int ana = Cliente("ANA FOLGA", "NORMAL", 1000m);

                // Each payment picks the customer by name, fires the Leave handler to load the
                // customer, then confirms; false hands the closing to Dialogos whether or not the
                // payment went through.
                Func<FormaPagamentoPDV, bool> escolhe(string nome) => p =>
                {
                    Texto(p, "txbNomeCliente", nome);
                    Aciona(p, "txbNomeCliente_Leave");
                    Aciona(p, "btnCRD_Click");
                    return false;
                };

                var retida = Paga("CRD", "27,50", escolhe("JOAO LIMITE"));
                Assert.Contains("Crítica de Venda: CRÍTICA DE VENDA | LIMITE DE CRÉDITO", Avisos);
                Assert.False(retida.finalizouPagamento);
                // The blocked sale must leave a 'LIMITE DE CRÉDITO' row for João with Liberado 'N'
                // in CriticaRegistro.
                Assert.Equal("N", Banco("SELECT Liberado FROM CriticaRegistro WHERE CodCliente = @p0 AND NomeCritica = 'LIMITE DE CRÉDITO'", joao));

                var aprovada = Paga("CRD", "27,50", escolhe("ANA FOLGA"));
                Assert.True(aprovada.finalizouPagamento, Avisos);
                var pago = aprovada.listaPagamento.Single();
                Assert.Equal(("CRD", ana.ToString(), "27,50"), (pago.tipoPagamento, pago.codCliente, pago.valorPago));
                Assert.Equal(DateTime.Today.AddDays(30).ToString("dd/MM/yyyy"), pago.dataVencimento);
            }
        }

        [Fact]
        public void TrocaComCreditoLancaADiferencaNoTicketDoCliente()
        {
            using (var banco = new BancoTeste())
            {
                // Appends Terminal=1 under [CAIXA] to the test's Parametros.ini and opens a till
                // row (Status 'A') for that same terminal '1', before the exchange screen starts.
                File.AppendAllText(Path.Combine(banco.Caminho, "Parametros.ini"), "[CAIXA]\r\nTerminal=1\r\n");
                Banco("INSERT INTO CaixaC (CodEmp, Terminal, Status, data, DataHoraAbertura) VALUES (1, '1', 'A', getdate(), getdate())");
                foreach (var (descricao, preco) in new[] { ("CAMISA AZUL", 30m), ("BONE PRETO", 25m) })
                {
                    int codigo = Insere("INSERT INTO Produto (Descricao, Unidade, Ativo) OUTPUT INSERTED.codigo VALUES (@p0, 'UN', 'S')", descricao);
                    Banco("INSERT INTO ProdutoPreco (CodProduto, CodEmp, PrecoVenda, PrecoCusto) VALUES (@p0, 1, @p1, 10)", codigo, preco);
                }
                int maria = Cliente("MARIA TROCA", "NORMAL");

                var troca = new TrocaPDV("ADMIN", null, null, false);
                Dialogos.Executar(() => troca.ShowDialog(), f =>
                {
                    if (f == troca)
                    {
                        // Returning 2 × 30,00 = 60,00 while buying 1 × 25,00 leaves 25,00 − 60,00
                        // = −35,00, which the customer is owed.
                        Texto(f, "txbProdutoDevolucao", "CAMISA AZUL");
                        Texto(f, "txbQuantidadeDevolucao", "2");
                        Aciona(f, "btnInserirDevolucao_Click");
                        Texto(f, "txbProdutoVenda", "BONE PRETO");
                        Texto(f, "txbQuantidadeVenda", "1");
                        Aciona(f, "btnInserirVenda_Click");
                        Assert.Equal("-35,00", Campo<Control>(f, "txbTotal").Text);
                        // Finalizing opens a customer picker from within the click; only
                        // PesquisaCliente is acted on there, and every form is answered false.
                        Dialogos.Executar(() => Aciona(f, "btnFinalizar_Click"), g =>
                        {
                            if (g is PesquisaCliente)
                            {
                                // the picker lists the seeded CONSUMIDOR too
                                var grade = Campo<DataGridView>(g, "dgvCliente");
                                // The row is found by a cell equal to the name rather than by
                                // position. CurrentCell is set to the row's first visible cell,
                                // since a DataGridView rejects a hidden cell as current.
                                grade.CurrentCell = grade.Rows.Cast<DataGridViewRow>().Single(r => r.Cells.Cast<DataGridViewCell>().Any(c => "MARIA TROCA".Equals(c.Value))).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                                Aciona(g, "selecionaCliente");
                            }
                            return false;
                        });
                    }
                    return false;
                });

                // The 35,00 owed becomes an open ticket balance for María, with a matching entry
                // ('E') in TicketD. The exchange header records 60 returned, and one returned line
                // plus one sold line gives 2.
                Assert.Equal(35m, Convert.ToDecimal(Banco("SELECT Saldo FROM TicketC WHERE CodCliente = @p0 AND Status = 'A'", maria)));
                Assert.Equal(35m, Convert.ToDecimal(Banco("SELECT Valor FROM TicketD WHERE Tipo = 'E'")));
                Assert.Equal(60m, Convert.ToDecimal(Banco("SELECT TotalDevolucao FROM TrocaC")));
                Assert.Equal(2, Convert.ToInt32(Banco("SELECT COUNT(*) FROM TrocaD")) + Convert.ToInt32(Banco("SELECT COUNT(*) FROM TrocaV")));
            }
        }
        [Fact]
        public void ProdutosSemCodigoDeBarrasListaSoOsSemEANEDevolveOEscolhido()
        {
            using (new BancoTeste())
            {
                // Only ARROZ gets an EAN row; PAO FRANCES has none, so the screen should list
                // exactly one product.
                int comEan = Insere("INSERT INTO Produto (Descricao, NomeSecao, ProdutoBal, Ativo) OUTPUT INSERTED.codigo VALUES ('ARROZ 5KG', 'MERCEARIA', 'N', 'S')");
                Banco("INSERT INTO EAN (CodProduto, EAN) VALUES (@p0, '7891234567895')", comEan);
                int semEan = Insere("INSERT INTO Produto (Descricao, NomeSecao, ProdutoBal, Ativo) OUTPUT INSERTED.codigo VALUES ('PAO FRANCES', 'PADARIA', 'N', 'S')");

                var tela = new ProdutosSemCodigoBarras();
                int linhas = -1;
                DialogResult resultado = DialogResult.None;
                Dialogos.Executar(() => resultado = tela.ShowDialog(), f =>
                {
                    linhas = Campo<DataGridView>(f, "dgvProdutos").Rows.Count;
                    // Double-clicking column 1 of row 0 picks the only listed product; the handler
                    // is expected to close the form with DialogResult.OK, hence the true answer.
                    f.GetType().GetMethod("dgvProdutos_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(f, new object[] { f, new DataGridViewCellEventArgs(1, 0) });
                    return true;
                });

                Assert.Equal(1, linhas);
                Assert.Equal(DialogResult.OK, resultado);
                Assert.Equal(semEan, tela.CodigoProdutoSelecionado);
            }
        }

        [Fact]
        public void ConsultaDePrecoPeloEANMostraOPrecoDePromocaoEOEstoque()
        {
            using (new BancoTeste())
            {
                // Regular price 30, promotion 19,9 running from yesterday to tomorrow so it
                // applies today, and stock 5 for company 1.
                int codigo = Insere("INSERT INTO Produto (Descricao, Ativo) OUTPUT INSERTED.codigo VALUES ('CAFE 500G', 'S')");
                Banco("INSERT INTO EAN (CodProduto, EAN) VALUES (@p0, '7890000000017')", codigo);
                Banco("INSERT INTO ProdutoPreco (CodProduto, CodEmp, PrecoVenda, PrecoPromocao, DataInicioPromocao, DataFimPromocao) VALUES (@p0, 1, 30, 19.9, @p1, @p2)",
                    codigo, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
                Banco("INSERT INTO ProdutoEstoque (CodProduto, CodEmp, EstoqueAtual) VALUES (@p0, 1, 5)", codigo);

                var consulta = new ConsultaPreco("", "0,00", "N", "0");
                string mostrado = null;
                Dialogos.Executar(() => consulta.ShowDialog(), f =>
                {
                    if (f == consulta)
                    {
                        Texto(f, "txbProduto", "7890000000017");
                        // Pressing Return in the product field looks up the EAN and shows a second
                        // form; the inner callback reads the name, price, promotion flag and stock
                        // from that form.
                        Dialogos.Executar(() => f.GetType().GetMethod("txbProduto_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(f, new object[] { f, new KeyEventArgs(Keys.Return) }), g =>
                        {
                            mostrado = string.Join(" ", new[] { "lblProduto", "txbPrecoVenda", "txbPromocao", "txbEstoqueAtual" }.Select(c => Campo<Control>(g, c).Text));
                            return false;
                        });
                    }
                    return false;
                });

                // The promotional 19,90 is expected in the sale-price field, with stock shown to
                // three decimals.
                Assert.Equal("CAFE 500G 19,90 SIM 5,000", mostrado);
            }
        }
    
        // The web stand-in's own calls (its ledger of charges and its pay call), straight to it.
        private static string Servicos(string metodo, string caminho)
        {
            // Proxy is cleared so the loopback request goes straight out; the port comes from the
            // PRINCIPAL_SERVICOS_PORT variable, and POST sends an empty body.
            using (var web = new System.Net.WebClient { Proxy = null })
            {
                string url = "http://127.0.0.1:" + Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_PORT") + caminho;
                return metodo == "POST" ? web.UploadString(url, "") : web.DownloadString(url);
            }
        }

        // J117: a dynamic PIX at C6 Bank (token and cob over mutual TLS with the company's certificate): the QR code screen shows the
        // charge's BR Code and keeps waiting while it is open; once the stand-in's pay call marks it paid the PIX payment closes with its txid.
        [Fact]
        public void J117_PixDinamicoC6FicaEmAbertoAteSerPagoEFechaOPagamento()
        {
            // A dynamic PIX charge whose QR screen must stay open and unpaid while it polls, then
            // close the PIX payment with the charge's txid once a pay call marks it paid.
            using (new BancoTeste())
            {
                // Element 0 of the returned pair goes to PIX_ARQUIVO_CRT and element 1 to
                // PIX_ARQUIVO_KEY.
                string[] certificado = Apoio.CertificadoBanco("LOJA TESTE LTDA");
                int conta = Insere("INSERT INTO ContaBancaria (Descricao, Inativo) OUTPUT INSERTED.codigo VALUES ('C6 BANK', 'N')");
                Insere("INSERT INTO Cliente (Nome, TipoCliente, Inativo, CodConta, NomeConta, ChavePIX, NomePix, CidadePIX, DescricaoPIX, TipoPIX) OUTPUT INSERTED.Codigo " +
                    "VALUES ('PIX C6', 'PIX', 'N', @p0, 'C6 BANK', 'loja@exemplo.com', 'LOJA', 'CURITIBA', 'VENDA', 'C6Bank')", conta);
                Parametro("APRESENTAR_PIX_DISPONIVEIS", "S");
                string[] credenciais = { "PIX_CLIENT_ID", "c6-pix-001", "PIX_CLIENT_SECRET", "segredo", "PIX_ARQUIVO_CRT", certificado[0], "PIX_ARQUIVO_KEY", certificado[1] };
                // The array holds name/value pairs, so i steps by 2 and i + 1 is the value; all
                // four go in group 'PIX'.
                for (int i = 0; i < credenciais.Length; i += 2)
                    Banco("INSERT INTO ParametroDinamico (CodEmp, Parametro, Valor, ValorPadrao, Grupo, Descricao) VALUES (1, @p0, @p1, @p1, 'PIX', @p0)", credenciais[i], credenciais[i + 1]);

                // Built directly rather than through Paga because both the payment form and the QR
                // form are driven through BeginInvoke, so each callback returns at once while the
                // dialogs keep running.
                var pagar = new FormaPagamentoPDV("PIX", "27,50", "1", parametros.CodEmpresa, parametros.usuario, "10");
                string txid = "", copiaECola = "", antes = "";
                var d = Dialogos.Executar(() => pagar.ShowDialog(), f =>
                {
                    if (f == pagar)
                        f.BeginInvoke(new Action(() =>
                        {
                            Aguarda(() => Campo<Control>(pagar, "txbCodPix").Text != "");
                            Aciona(pagar, "btnPIX_Click");
                            if (pagar.Visible) pagar.Close();
                        }));
                    else if (f is QRCodePixDinamico)
                        f.BeginInvoke(new Action(() =>
                        {
                            // Stops waiting either when the copy-and-paste code appears or when
                            // the form closes, so a failed charge does not stall the loop.
                            Aguarda(() => Campo<TextBox>(f, "txbCopiaECola").Text != "" || !f.Visible);
                            copiaECola = Campo<TextBox>(f, "txbCopiaECola").Text;
                            txid = Campo<string>(f, "idCobranca");
                            // two queries (every 3 s) see it open
                            for (var ate = DateTime.Now.AddSeconds(7); DateTime.Now < ate && f.Visible;) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                            // Snapshot taken while the charge is still unpaid; the test expects
                            // "True False Aguardando o pagamento...".
                            antes = f.Visible + " " + ((QRCodePixDinamico)f).Pago + " " + Campo<Label>(f, "lblSituacao").Text;
                            // With a txid, the pay call marks the charge paid and the screen is
                            // expected to close by itself; without one, the form is closed here so
                            // ShowDialog can return.
                            if (txid != "") Servicos("POST", "/_pagar/" + txid);
                            else f.Close();
                        }));
                    else
                        return false;
                    return true;
                });

                Assert.StartsWith("000201", copiaECola);
                Assert.Equal("True False Aguardando o pagamento...", antes);
                Assert.True(pagar.finalizouPagamento, string.Join("\n", d.Textos));
                var pago = pagar.listaPagamento.Single();
                Assert.Equal(("PIX", txid, "27,50"), (pago.tipoPagamento, pago.txIDPix, pago.valorPago));
                // Looks up the charge by txid in the list the service returns and expects its
                // status to be "PAGA".
                Assert.Equal("PAGA", (string)Newtonsoft.Json.Linq.JArray.Parse(Servicos("GET", "/_cobrancas?servico=c6")).Single(c => (string)c["id"] == txid)["status"]);
            }
        }

        [Fact]
        public void TrocaPagaComChequeMaiorSemDinheiroParaOTrocoAindaFechaATroca()
        {
            using (var banco = new BancoTeste())
            {
                File.AppendAllText(Path.Combine(banco.Caminho, "Parametros.ini"), "[CAIXA]\r\nTerminal=1\r\n");
                Banco("INSERT INTO CaixaC (CodEmp, Terminal, Status, data, DataHoraAbertura) VALUES (1, '1', 'A', getdate(), getdate())");
                foreach (var (descricao, preco) in new[] { ("CAMISA AZUL", 30m), ("BONE PRETO", 25m) })
                {
                    int codigo = Insere("INSERT INTO Produto (Descricao, Unidade, Ativo) OUTPUT INSERTED.codigo VALUES (@p0, 'UN', 'S')", descricao);
                    Banco("INSERT INTO ProdutoPreco (CodProduto, CodEmp, PrecoVenda, PrecoCusto) VALUES (@p0, 1, @p1, 10)", codigo, preco);
                }

                var troca = new TrocaPDV("ADMIN", null, null, false);
                // Starts as an empty Dialogos so the assertion on Contem still works if finalizing
                // never runs.
                var avisos = new Dialogos();
                Dialogos.Executar(() => troca.ShowDialog(), f =>
                {
                    if (f == troca)
                    {
                        Texto(f, "txbProdutoDevolucao", "CAMISA AZUL");
                        Texto(f, "txbQuantidadeDevolucao", "1");
                        Aciona(f, "btnInserirDevolucao_Click");
                        Texto(f, "txbProdutoVenda", "BONE PRETO");
                        Texto(f, "txbQuantidadeVenda", "2");
                        Aciona(f, "btnInserirVenda_Click");
                        // 20,00 to pay, with a cheque of 50,00: 30,00 change, and the till holds no cash
                        avisos = Dialogos.Executar(() => Aciona(f, "btnFinalizar_Click"), g =>
                        {
                            // Only the payment form is handled; the cheque entry is posted with
                            // BeginInvoke so it runs inside that form's modal loop.
                            if (!(g is FormaPagamentoPDV)) return false;
                            g.BeginInvoke(new Action(() =>
                            {
                                Texto(g, "txbValorPagoCHV", "50,00");
                                Texto(g, "txbNumeroChequeVista", "000123");
                                Aciona(g, "btnCHV_Click");
                            }));
                            return true;
                        });
                    }
                    return false;
                });

                // Returning 1 × 30,00 against buying 2 × 25,00 leaves 20,00 to pay, and a 50,00
                // cheque means 30,00 change that the till cannot cover; the warning must appear.
                Assert.True(avisos.Contem("Saldo insuficiente para troco"), string.Join("\n", avisos.Textos));
                // The exchange must still be saved and linked to the newest sale, whose Codigo is
                // the maximum in VendaC.
                Assert.Equal(Banco("SELECT MAX(Codigo) FROM VendaC"), Banco("SELECT CodVendaC FROM TrocaC"));
            }
        }
}
}
