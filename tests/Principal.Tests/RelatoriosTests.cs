/*
 * Drives the dashboard, the period reports, the label and ad screens and the main menu over a
 * seeded database, and checks what each one shows and writes against the rows seeded. Each test
 * opens a BancoTeste and seeds rows through Inserir and Consultar, either directly or through
 * Venda, Item, Receber and ProdutoEtiqueta. It then runs the screen's steps inside
 * Dialogos.Executar, whose result holds the texts of the dialogs raised and whose optional handler
 * answers forms such as save dialogs or print options. Controls are read and set by their field
 * names through Campo, and event handlers are called by name through Chamar. Tests that read a
 * report back through ArquivoGerado call PastaObvaNo before seeding. Each total asserted is worked
 * out from the seeded rows, and rows of another day, status or type are seeded beside them to show
 * they are left out.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Principal.Relatorios;
using Xunit;
using static Principal.Tests.Apoio;

namespace Principal.Tests
{
    /// <summary>
    /// Area A (J123–J133), the shelf labels (J106) and the ad art (J135): the dashboard and each
    /// report opened as its menu item opens it, over a period with sales seeded in it: the rows and
    /// totals on screen, then the PDF it writes. Each total is checked against the rows it sums.
    /// </summary>
    public class RelatoriosTests
    {
        /// <summary>
        /// Dia1 and Dia2 are 10 and 11 March 2025, the days the date boxes receive as "10/03/2025"
        /// and "11/03/2025". Rows dated outside them show the period filter at work, and Dia1 is a
        /// Monday, which the heat map test relies on.
        /// </summary>
        private static readonly DateTime Dia1 = new DateTime(2025, 3, 10);
        private static readonly DateTime Dia2 = new DateTime(2025, 3, 11);

        /// <summary>
        /// Tells whether the file can be read whole at the moment of the call. It is true when
        /// TextoPdf parses it and false on any exception, so it can be called from inside a dialog
        /// handler without ending the test there.
        /// </summary>
        private static bool Completo(string pdf)
        {
            try
            {
                TextoPdf(pdf);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static int Venda(DateTime movimento, decimal total, string status = "F", string forma = "DINHEIRO", object codCliente = null, object codOS = null)
        {
            return Inserir("insert into VendaC (CodEmp, Status, DataMovimento, DataHora, TotalVenda, SubTotal, FormaPagamento, CodCliente, CodOrdemServicoC, Terminal, Usuario) " +
                           "values (1, @p0, @p1, @p2, @p3, @p3, @p4, @p5, @p6, 1, 'ADMIN')",
                           status, movimento.Date, movimento, total, forma, codCliente, codOS);
        }

        private static void Item(int venda, string produto, decimal quantidade, decimal total, decimal desconto = 0, decimal acrescimo = 0)
        {
            Inserir("insert into VendaD (CodigoVendaC, CodProduto, NomeProduto, Quantidade, PrecoVenda, PrecoTotal, DescontoTotal, AcrescimoTotal, Iten, CodEmp) " +
                    "values (@p0, 1, @p1, @p2, @p3, @p3, @p4, @p5, 1, 1)", venda, produto, quantidade, total, desconto, acrescimo);
        }

        [Fact]
        public void J123_PainelMostraAsVendasDoDiaPorFormaEOsTotais()
        {
            using (new BancoTeste())
            {
                // Dated today at 10h because the dashboard takes the current day, not a period
                // chosen on screen.
                DateTime agora = DateTime.Today.AddHours(10);
                Venda(agora, 100m, forma: "DINHEIRO");
                Venda(agora, 50m, forma: "PIX");
                // Status "A" with 70: this sale must count in no figure below.
                Venda(agora, 70m, status: "A", forma: "DINHEIRO");
                // A payable of 40 due today, for the day's payables label and the result.
                Inserir("insert into ContaPagar (CodEmp, NomeFornecedor, Documento, Valor, DataVencimento) values (1, 'DISTRIBUIDORA', 'NF 10', 40, @p0)", DateTime.Today);

                var painel = new Dashboard();
                // Show runs inside Executar so any message box raised while the dashboard loads is
                // caught, and Assert.Empty then requires that none came.
                var d = Dialogos.Executar(() => painel.Show());
                try
                {
                    Assert.Empty(d.Textos);
                    // Each row is read as "form=value" and sorted, so the check does not depend on
                    // the grid's order.
                    var vendas = Campo<DataGridView>(painel, "dgvVendas").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).OrderBy(x => x).ToArray();
                    Assert.Equal(new[] { "DINHEIRO=100,00", "PIX=50,00" }, vendas);
                    // Worked figures: total 100 + 50 = 150 over 2 sales, ticket 150 / 2 = 75, and
                    // the result 150 − 40 payable = 110; the cancelled 70 is in none of them.
                    Assert.Equal("150,00", Campo<Label>(painel, "lblTotalVendas").Text);
                    Assert.Equal("2", Campo<Label>(painel, "lblQuantidadeVendas").Text);
                    Assert.Equal("75,00", Campo<Label>(painel, "lblTicketMedio").Text);
                    Assert.Equal("40,00", Campo<Label>(painel, "lblPagarDia").Text);
                    Assert.Equal("110,00", Campo<Label>(painel, "lblResultadoMensal").Text);
                }
                finally
                {
                    painel.Close();
                }
            }
        }

        [Fact]
        public void J124_GraficoDeVendasPorDiaSomaVendasEOrdensDoPeriodo()
        {
            using (new BancoTeste())
            {
                // Seeded per day: 10/03 has 100; 11/03 has 50, a cancelled 30 left out, and 20
                // from a sale tied to a closed service order.
                Venda(Dia1.AddHours(9), 100m);
                Venda(Dia2.AddHours(9), 50m);
                Venda(Dia2.AddHours(10), 30m, status: "A");
                // The service order closes at the same moment as the sale that carries it as
                // codOS, both worth 20.
                int os = Inserir("insert into OrdemServicoC (CodEmp, Status, DataFechamento, TotalOS) values (1, 'F', @p0, 20)", Dia2.AddHours(15));
                Venda(Dia2.AddHours(15), 20m, codOS: os);

                var rel = new RelVendasGrafico();
                var d = Dialogos.Executar(() =>
                {
                    rel.Show();
                    Button buscar = Campo<Button>(rel, "btnBuscar");
                    // The first wait lets the screen finish loading before the dates are typed.
                    // The wait after the click lets the search finish before the labels are read
                    // outside Executar.
                    Esperar(() => buscar.Enabled);
                    Campo<txtData>(rel, "dateInicio").Text = "10/03/2025";
                    Campo<txtData>(rel, "dateFim").Text = "11/03/2025";
                    Campo<ComboBox>(rel, "cmbAgrupamento").SelectedIndex = 1;
                    buscar.PerformClick();
                    Esperar(() => buscar.Enabled);
                });
                try
                {
                    Assert.Empty(d.Textos);
                    // Worked figures: 100 + (50 + 20) = 170 counts the service order's 20 once;
                    // the average over the two days is 170 / 2 = 85; the best day is 10/03 with
                    // 100; growth from 100 to 70 is (70 − 100) / 100 = −30,0%.
                    Assert.Equal("R$ 170,00", Campo<Label>(rel, "lblTotalValor").Text);
                    Assert.Equal("R$ 85,00", Campo<Label>(rel, "lblMediaValor").Text);
                    Assert.Equal("10/03 - R$ 100,00", Campo<Label>(rel, "lblMaiorValor").Text);
                    Assert.Equal("-30,0%", Campo<Label>(rel, "lblCrescimentoValor").Text);
                }
                finally
                {
                    rel.Close();
                }
            }
        }

        [Fact]
        public void J125_DescontosDoPeriodoNaTelaComTotalENoPdf()
        {
            using (new BancoTeste())
            {
                PastaObvaNo();
                // One client linked to both the in-period sale and the sale of the day before.
                int cliente = Inserir("insert into Cliente (Nome, Telefone, TipoCliente) values ('MARIA SILVA', '1133334444', 'NORMAL')");
                int venda = Venda(Dia1.AddHours(9), 62.5m, codCliente: cliente);
                // Net values: ARROZ 50 − 5 = 45 and FEIJAO 20 − 2,50 = 17,50. SAL has no discount
                // and must not be listed.
                Item(venda, "ARROZ 5KG", 2m, 50m, desconto: 5m);
                Item(venda, "FEIJAO 1KG", 1m, 20m, desconto: 2.5m);
                Item(venda, "SAL 1KG", 1m, 3m);
                // A discounted line on 9 March, outside the period, which must add to nothing.
                Item(Venda(Dia1.AddDays(-1), 9m, codCliente: cliente), "ACUCAR", 1m, 10m, desconto: 1m);

                var rel = new RelDescontos();
                var d = Dialogos.Executar(() =>
                {
                    rel.Show();
                    Campo<txtData>(rel, "dateInicio").Text = "10/03/2025";
                    Campo<txtData>(rel, "dateFim").Text = "10/03/2025";
                    Campo<Button>(rel, "btnBuscar").PerformClick();
                });
                try
                {
                    Assert.Empty(d.Textos);
                    var linhas = Campo<DataGridView>(rel, "dgvVendas").Rows.Cast<DataGridViewRow>().ToList();
                    // The product cell reads "code-name", and every line here has code 1, so the
                    // part after the first '-' is the name.
                    Assert.Equal(new[] { "ARROZ 5KG", "FEIJAO 1KG" }, linhas.Select(r => r.Cells["Produto"].Value.ToString().Split('-')[1]));
                    Assert.Equal(new[] { "45,00", "17,50" }, linhas.Select(r => r.Cells["TotalLiquido"].Value));
                    DataGridViewRow total = Campo<DataGridView>(rel, "dgvTotais").Rows[0];
                    // Totals come from the discounted lines only: quantity 2 + 1 = 3, sale 50 + 20
                    // = 70, discount 5 + 2,50 = 7,50, net 70 − 7,50 = 62,50.
                    Assert.Equal("3,00", total.Cells["TotalQuantidade"].Value);
                    Assert.Equal("70,00", total.Cells["TotalGeralVenda"].Value);
                    Assert.Equal("7,50", total.Cells["TotalGeralDesconto"].Value);
                    Assert.Equal("62,50", total.Cells["TotalGeralLiquido"].Value);

                    // Printing runs in its own Executar, after the search's dialogs were checked,
                    // so the texts it raises are kept apart.
                    Dialogos.Executar(() => Campo<Button>(rel, "btnImprimir").PerformClick());
                    string pdf = TextoPdf(ArquivoGerado("RelatorioDescontos.pdf"));
                    // The closing parenthesis makes "1-ARROZ 5KG" end a text piece of the PDF as
                    // read here, and "(62,50)" and "(TOTAL)" must each be a whole piece.
                    Assert.Contains("1-ARROZ 5KG)", pdf);
                    Assert.Contains("(62,50)", pdf);
                    Assert.Contains("(TOTAL)", pdf);
                }
                finally
                {
                    rel.Close();
                }
            }
        }

        [Fact]
        public void J126_AcrescimosDoPeriodoNaTelaComTotalENoPdf()
        {
            using (new BancoTeste())
            {
                PastaObvaNo();
                int cliente = Inserir("insert into Cliente (Nome, TipoCliente) values ('JOAO', 'NORMAL')");
                // The header total is 0, so the figures below can only come from the lines.
                int venda = Venda(Dia1.AddHours(9), 0m, codCliente: cliente);
                // With increase: CAFE 18 + 1,80 = 19,80 and LEITE 15 + 0,75 = 15,75. PAO has none
                // and must not be listed.
                Item(venda, "CAFE 500G", 1m, 18m, acrescimo: 1.8m);
                Item(venda, "LEITE 1L", 3m, 15m, acrescimo: 0.75m);
                Item(venda, "PAO", 1m, 5m);

                var rel = new RelVendasAcrescimo();
                var d = Dialogos.Executar(() =>
                {
                    rel.Show();
                    Campo<txtData>(rel, "dateInicio").Text = "10/03/2025";
                    Campo<txtData>(rel, "dateFim").Text = "10/03/2025";
                    Campo<Button>(rel, "btnBuscar").PerformClick();
                });
                try
                {
                    Assert.Empty(d.Textos);
                    var linhas = Campo<DataGridView>(rel, "dgvVendas").Rows.Cast<DataGridViewRow>().ToList();
                    Assert.Equal(new[] { "19,80", "15,75" }, linhas.Select(r => r.Cells["TotalComAcrescimo"].Value));
                    DataGridViewRow total = Campo<DataGridView>(rel, "dgvTotais").Rows[0];
                    // Worked totals: quantity 1 + 3 = 4, increase 1,80 + 0,75 = 2,55, with
                    // increase 19,80 + 15,75 = 35,55.
                    Assert.Equal("4,00", total.Cells["TotalQuantidade"].Value);
                    Assert.Equal("2,55", total.Cells["TotalGeralAcrescimo"].Value);
                    Assert.Equal("35,55", total.Cells["TotalGeralComAcrescimo"].Value);

                    Dialogos.Executar(() => Campo<Button>(rel, "btnImprimir").PerformClick());
                    string pdf = TextoPdf(ArquivoGerado("RelatorioVendasAcrescimo.pdf"));
                    // LEITE's line carries the product code 1 that Item always sets.
                    Assert.Contains("1-LEITE 1L)", pdf);
                    Assert.Contains("(35,55)", pdf);
                }
                finally
                {
                    rel.Close();
                }
            }
        }

        private static void Receber(int cliente, string nome, DateTime vencimento, decimal valor, object boleto)
        {
            Inserir("insert into ContaReceber (CodEmp, CodCliente, NomeCliente, DataMovimento, DataVencimento, Valor, CodBoletoBancario) values (1, @p0, @p1, @p2, @p2, @p3, @p4)",
                    cliente, nome, vencimento, valor, boleto);
        }

        /// <summary>
        /// Types the period 10 to 11 March and presses Imprimir with no search before it. The form
        /// is closed before the checks run, any dialog text holding "Verifique" fails the test, and
        /// the text of ReceberClienteBoleto.pdf is returned.
        /// </summary>
        private static string PdfReceberClienteBoleto()
        {
            var rel = new RelReceberClienteBoleto();
            var d = Dialogos.Executar(() =>
            {
                rel.Show();
                Campo<txtData>(rel, "dateInicio").Text = "10/03/2025";
                Campo<txtData>(rel, "dateFim").Text = "11/03/2025";
                Campo<Button>(rel, "btnImprimir").PerformClick();
            });
            rel.Close();
            Assert.DoesNotContain(d.Textos, t => t.Contains("Verifique"));
            return TextoPdf(ArquivoGerado("ReceberClienteBoleto.pdf"));
        }

        [Fact]
        public void J127_ReceberPorClienteComBoletoNoPdfComSubtotalETotal()
        {
            using (new BancoTeste())
            {
                PastaObvaNo();
                int boleto = Inserir("insert into BoletoBancario (Descricao, Banco) values ('BOLETO INTER', 'INTER')");
                int ana = Inserir("insert into Cliente (Nome, TipoCliente) values ('ANA', 'NORMAL')");
                // 40 and 60 fall in the period; the 99 due on 16 March is outside and must not
                // print.
                Receber(ana, "ANA", Dia1, 40m, boleto);
                Receber(ana, "ANA", Dia2, 60m, boleto);
                Receber(ana, "ANA", Dia2.AddDays(5), 99m, boleto);

                string pdf = PdfReceberClienteBoleto();
                // The client's header carries the name and the client's key.
                Assert.Contains("Cliente: ANA-" + ana, pdf);
                Assert.Contains("(40,00)", pdf);
                Assert.Contains("(60,00)", pdf);
                Assert.Contains("(BOLETO INTER)", pdf);
                Assert.DoesNotContain("(99,00)", pdf);
                // 100,00 is printed twice: once as ANA's subtotal, 40 + 60, and once as the grand
                // total, which is the same sum because ANA is the only client with a boleto.
                Assert.Equal(2, Ocorrencias(pdf, "(100,00)"));
            }
        }

        [Fact]
        public void J127_TotalGeralSaiMesmoQuandoOUltimoClienteNaoTemBoleto()
        {
            using (new BancoTeste())
            {
                PastaObvaNo();
                int boleto = Inserir("insert into BoletoBancario (Descricao, Banco) values ('BOLETO INTER', 'INTER')");
                int ana = Inserir("insert into Cliente (Nome, TipoCliente) values ('ANA', 'NORMAL')");
                int zeca = Inserir("insert into Cliente (Nome, TipoCliente) values ('ZECA', 'NORMAL')");
                Receber(ana, "ANA", Dia1, 40m, boleto);
                Receber(ana, "ANA", Dia2, 60m, boleto);
                // ZECA's account has no boleto, so he is left out. The grand total must still
                // print after ANA's group.
                Receber(zeca, "ZECA", Dia2, 15m, null);

                string pdf = PdfReceberClienteBoleto();
                Assert.DoesNotContain("ZECA", pdf);
                Assert.DoesNotContain("(15,00)", pdf);
                // the subtotal of ANA and the grand total of the report
                Assert.Equal(2, Ocorrencias(pdf, "(100,00)"));
            }
        }

        [Fact]
        public void J128_RetiradasDoPeriodoPorTipoComTotalENoPdf()
        {
            using (new BancoTeste())
            {
                PastaObvaNo();
                // A closed cashier day on Dia1 holding the movements below.
                int caixa = Inserir("insert into CaixaC (CodEmp, Data, Status, Terminal) values (1, @p0, 'F', 1)", Dia1);
                // One withdrawal split as 30 in DIN, 20 in CHV and 0 in CHP; the zero part must
                // give no row.
                Inserir("insert into CaixaD (CodCaixaC, Tipo, DIN, CHV, CHP, NomeCli, Terminal, Usuario, DataHora) values (@p0, 'RETIRADA', 30, 20, 0, 'SANGRIA', 1, 'ADMIN', @p1)", caixa, Dia1.AddHours(11));
                // A sale movement on the same day, which must not count as a withdrawal.
                Inserir("insert into CaixaD (CodCaixaC, Tipo, DIN, NomeCli, Terminal, Usuario, DataHora) values (@p0, 'VENDA', 100, 'VENDA 1', 1, 'ADMIN', @p1)", caixa, Dia1.AddHours(12));
                int outroDia = Inserir("insert into CaixaC (CodEmp, Data, Status, Terminal) values (1, @p0, 'F', 1)", Dia2);
                // A withdrawal of 7 on 11 March, outside the period.
                Inserir("insert into CaixaD (CodCaixaC, Tipo, DIN, NomeCli, Terminal, Usuario, DataHora) values (@p0, 'RETIRADA', 7, 'SANGRIA', 1, 'ADMIN', @p1)", outroDia, Dia2.AddHours(11));

                var rel = new RelRetiradasSangrias();
                var d = Dialogos.Executar(() =>
                {
                    rel.Show();
                    Campo<txtData>(rel, "dateInicio").Text = "10/03/2025";
                    Campo<txtData>(rel, "dateFim").Text = "10/03/2025";
                    Campo<Button>(rel, "btnPesquisar").PerformClick();
                });
                try
                {
                    Assert.Empty(d.Textos);
                    // Column 1 holds the payment type and column 0 the value; rows are sorted by
                    // type.
                    var linhas = Campo<DataGridView>(rel, "dgvRetiradas").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells[1].Value + "=" + r.Cells[0].Value).OrderBy(x => x).ToArray();
                    Assert.Equal(new[] { "CHV=20,00", "DIN=30,00" }, linhas);
                    // Worked total: 30 + 20 = 50, leaving out the sale's 100 and the next day's 7.
                    Assert.Equal("Total: R$ 50,00", Campo<Label>(rel, "lblTotal").Text);

                    Dialogos.Executar(() => Campo<Button>(rel, "btnImprimir").PerformClick());
                    string pdf = TextoPdf(ArquivoGerado("RelRetiradasSangrias.pdf"));
                    // The withdrawal's NomeCli text reaches the PDF.
                    Assert.Contains("(SANGRIA)", pdf);
                    Assert.Contains("(50,00)", pdf);
                }
                finally
                {
                    rel.Close();
                }
            }
        }

        [Fact]
        public void J129_CompraProgramadaListaOsClientesDaRecompraEOsDeHoje()
        {
            using (new BancoTeste())
            {
                // CARLA is alerted every 30 days, PAULO every 15 days, and RITA has no alert days
                // and must not be listed.
                int hoje = Inserir("insert into Cliente (Nome, Celular, TipoCliente, DiasAlertaRecompra) values ('CARLA', '11988887777', 'NORMAL', 30)");
                int depois = Inserir("insert into Cliente (Nome, Celular, TipoCliente, DiasAlertaRecompra) values ('PAULO', '11977776666', 'NORMAL', 15)");
                int semAlerta = Inserir("insert into Cliente (Nome, TipoCliente) values ('RITA', 'NORMAL')");
                // CARLA bought 40 and 30 days ago. Her expected notice is today, 30 days after the
                // later purchase; the earlier one would give 10 days ago.
                Venda(DateTime.Today.AddDays(-40), 10m, codCliente: hoje);
                Venda(DateTime.Today.AddDays(-30), 10m, codCliente: hoje);
                // PAULO last bought 10 days ago with a 15-day alert, so his notice is due in 15 −
                // 10 = 5 days.
                Venda(DateTime.Today.AddDays(-10), 10m, codCliente: depois);
                Venda(DateTime.Today.AddDays(-10), 10m, codCliente: semAlerta);

                var rel = new RelCompraProgramada();
                var d = Dialogos.Executar(() => rel.Show());
                try
                {
                    Assert.Empty(d.Textos);
                    // Rows are keyed by "key - name" and map to the next notice date; ToDictionary
                    // throws if a client appears twice.
                    var linhas = Campo<DataGridView>(rel, "dgvAvisos").Rows.Cast<DataGridViewRow>()
                        .ToDictionary(r => r.Cells["colCliente"].Value.ToString(), r => r.Cells["colProximoAviso"].Value.ToString());
                    // Two rows: RITA bought too but has no alert days.
                    Assert.Equal(2, linhas.Count);
                    Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), linhas[hoje + " - CARLA"]);
                    Assert.Equal(DateTime.Today.AddDays(5).ToString("dd/MM/yyyy"), linhas[depois + " - PAULO"]);
                    // Counts shown: 2 notices, 1 marked, 1 pending, and the rate 1 / 2 = 50,00%.
                    Assert.Equal("2", Campo<Label>(rel, "lblTotalAvisos").Text);
                    Assert.Equal("1", Campo<Label>(rel, "lblComprasMarcadas").Text);
                    Assert.Equal("1", Campo<Label>(rel, "lblPendentes").Text);
                    Assert.Equal("50,00%", Campo<Label>(rel, "lblTaxaConversao").Text);
                }
                finally
                {
                    rel.Close();
                }
            }
        }

        [Fact]
        public void J130_MapaDeCalorContaAsVendasPorDiaDaSemanaEHora()
        {
            using (new BancoTeste())
            {
                // On Monday 10 March, 9:15 and 9:40 both fall in hour 9 and give 2; 14h gives 1.
                // The cancelled sale at 16h must leave its cell empty.
                Venda(Dia1.AddHours(9).AddMinutes(15), 10m);
                Venda(Dia1.AddHours(9).AddMinutes(40), 20m);
                Venda(Dia1.AddHours(14), 30m);
                Venda(Dia1.AddHours(16), 99m, status: "A");

                var mapa = new Principal.Aplicacoes.MapaCalor();
                var d = Dialogos.Executar(() =>
                {
                    mapa.Show();
                    Campo<txtData>(mapa, "dateInicio").Text = "10/03/2025";
                    Campo<txtData>(mapa, "dateFim").Text = "10/03/2025";
                    Campo<Button>(mapa, "btnBuscar").PerformClick();
                });
                try
                {
                    Assert.Empty(d.Textos);
                    // Single also requires exactly one row for the day.
                    DataGridViewRow segunda = Campo<DataGridView>(mapa, "dgvMapaCalor").Rows.Cast<DataGridViewRow>()
                        .Single(r => (string)r.Cells["Dia"].Value == "Segunda-feira");
                    Assert.Equal("2", segunda.Cells["H9"].Value);
                    Assert.Equal("1", segunda.Cells["H14"].Value);
                    // An hour with no sale shows an empty string, not "0".
                    Assert.Equal("", segunda.Cells["H16"].Value);
                    // The peak cell and the strongest hour of the period are both 09h with the 2
                    // sales.
                    Assert.Equal("Pico: 2 vendas em Segunda-feira as 09h", Campo<Label>(mapa, "lblResumo").Text);
                    Assert.Equal("Horario mais forte: 09h (2 vendas no periodo)", Campo<Label>(mapa, "lblHoraPico").Text);
                }
                finally
                {
                    mapa.Close();
                }
            }
        }

        [Fact]
        public void J131_MissaoContaOsProdutosAtivosSemCustoEAtualiza()
        {
            using (new BancoTeste())
            {
                // Three active products, with their keys kept in the same order as the names.
                int[] produtos = new[] { "BISCOITO", "REFRIGERANTE", "DETERGENTE" }
                    .Select(nome => Inserir("insert into Produto (Descricao, Ativo) values (@p0, 'S')", nome)).ToArray();
                // Costs of 0, null and 2: both 0 and null count as without cost, so the count is
                // 2.
                Consultar("insert into ProdutoPreco (CodEmp, CodProduto, PrecoCusto, PrecoVenda) values (1, @p0, 0, 5)", produtos[0]);
                Consultar("insert into ProdutoPreco (CodEmp, CodProduto, PrecoCusto, PrecoVenda) values (1, @p0, null, 8)", produtos[1]);
                Consultar("insert into ProdutoPreco (CodEmp, CodProduto, PrecoCusto, PrecoVenda) values (1, @p0, 2, 4)", produtos[2]);

                var jornada = new Principal.Aplicacoes.JornadaCrescimento();
                var d = Dialogos.Executar(() => jornada.Show());
                try
                {
                    Assert.Empty(d.Textos);
                    Assert.Equal("2", Campo<Label>(jornada, "lblSemCustoValor").Text);
                    Assert.Equal(2, Campo<DataGridView>(jornada, "dgvProdutosMissao").Rows.Count);

                    // BISCOITO gets a cost of 3. After the refresh the count is 1 and REFRIGERANTE
                    // is the only row left.
                    Consultar("update ProdutoPreco set PrecoCusto = 3 where CodProduto = @p0", produtos[0]);
                    Campo<Button>(jornada, "btnAtualizarMissao").PerformClick();
                    Assert.Equal("1", Campo<Label>(jornada, "lblSemCustoValor").Text);
                    Assert.Equal("REFRIGERANTE", Campo<DataGridView>(jornada, "dgvProdutosMissao").Rows[0].Cells[1].Value);
                }
                finally
                {
                    jornada.Close();
                }
            }
        }

        [Fact]
        public void J132_LogDoPeriodoNaTelaENoPdfSalvo()
        {
            using (var banco = new BancoTeste())
            {
                // Two log entries dated 10 March, at 8h and 9h; the third is dated 11 March and is
                // outside the period.
                Inserir("insert into Log (Cliente, Tabela, Usuario, Operacao, Data, DataSemHora, Observacao) values ('15', 'PRODUTO', 'ADMIN', 'UPDATE', @p0, @p1, 'PRECO ALTERADO')", Dia1.AddHours(8), Dia1);
                Inserir("insert into Log (Cliente, Tabela, Usuario, Operacao, Data, DataSemHora, Observacao) values ('3', 'CLIENTE', 'ADMIN', 'DELETE', @p0, @p1, 'CLIENTE EXCLUIDO')", Dia1.AddHours(9), Dia1);
                Inserir("insert into Log (Cliente, Tabela, Usuario, Operacao, Data, DataSemHora, Observacao) values ('4', 'CLIENTE', 'ADMIN', 'INSERT', @p0, @p1, 'FORA DO PERIODO')", Dia2.AddHours(9), Dia2);

                var log = new Log();
                var d = Dialogos.Executar(() =>
                {
                    log.Show();
                    Campo<txtData>(log, "dateInicio").Text = "10/03/2025";
                    Campo<txtData>(log, "dateFim").Text = "10/03/2025";
                    Campo<Button>(log, "btnBuscar").PerformClick();
                });
                try
                {
                    Assert.Empty(d.Textos);
                    var linhas = Campo<DataGridView>(log, "dgvTipo").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Observacao"].Value).ToArray();
                    // The 9h entry is listed before the 8h one.
                    Assert.Equal(new object[] { "CLIENTE EXCLUIDO", "PRECO ALTERADO" }, linhas);
                    Assert.Equal("2 registros encontrados", Campo<ToolStripStatusLabel>(log, "lblStatus").Text);

                    string arquivo = System.IO.Path.Combine(banco.Caminho, "log.pdf");
                    // salvar answers the save dialog with arquivo and reports whether it took the
                    // form.
                    Func<Form, bool> salvar = SalvarComo(arquivo);
                    // Stays null if the warning never appears; otherwise it holds whether the file
                    // read whole at that moment.
                    bool? completoAoAbrir = null;
                    Dialogos.Executar(() => Campo<Button>(log, "btnImpressao").PerformClick(), f =>
                    {
                        if (salvar(f))
                            return true;
                        // with no PDF viewer here, opening the file ends in this warning: the file is handed over by then
                        if (f.Text == "Aviso")
                            completoAoAbrir = Completo(arquivo);
                        return false;
                    });
                    // Passes on null or true, and fails only when the warning came before the file
                    // could be read whole.
                    Assert.NotEqual(false, completoAoAbrir);
                    // The file is read again after the dialogs end, for its text.
                    string pdf = TextoPdf(arquivo);
                    Assert.Contains("CLIENTE EXCLUIDO", pdf);
                    Assert.Contains("PRECO ALTERADO", pdf);
                }
                finally
                {
                    log.Close();
                }
            }
        }

        [Fact]
        public void J133_VendaEmA4VaiParaOPdfComItensETotal()
        {
            using (new BancoTeste())
            {
                PastaObvaNo();
                int cliente = Inserir("insert into Cliente (Nome, cpf) values ('MARCOS', '12345678909')");
                int venda = Venda(Dia1.AddHours(10), 150m, codCliente: cliente);
                // Venda sets no NomeCliente, so the name the PDF shows is written here.
                Consultar("update VendaC set NomeCliente = 'MARCOS' where Codigo = @p0", venda);
                // Lines of 120 and 30 add to the header's 150, the total the PDF must print.
                Item(venda, "CADEIRA", 2m, 120m);
                Item(venda, "ALMOFADA", 1m, 30m);
                // A receivable of 150 in DIN due Dia1, tied to both the sale and the client.
                Inserir("insert into ContaReceber (CodEmp, CodVendaC, CodCliente, NomeCliente, TipoPagamento, Valor, DataVencimento) values (1, @p0, @p1, 'MARCOS', 'DIN', 150, @p2)", venda, cliente, Dia1);

                // Called directly with the sale key as text; no screen is opened.
                new Principal.Classes.ImpressaoACBR().GerarPDFImpressaoVenda(venda.ToString());

                string pdf = TextoPdf(ArquivoGerado("VendaA4.pdf"));
                Assert.Contains("(CADEIRA)", pdf);
                Assert.Contains("(ALMOFADA)", pdf);
                Assert.Contains("TOTAL: R$ 150,00", pdf);
                Assert.Contains("MARCOS", pdf);
            }
        }

        [Fact]
        public void J135_AnuncioRenderizadoNoFormatoEscolhidoEGravadoNoBanco()
        {
            using (new BancoTeste())
            {
                // A row with no art yet; its key, passed as text to the ad, is where
                // SalvarArteBanco writes.
                int codigo = Inserir("insert into AnuncioC (Arte) values (null)");
                var produtos = new System.Collections.Generic.List<Principal.Anuncios.produtos_anuncio>
                {
                    new Principal.Anuncios.produtos_anuncio { Descricao = "CERVEJA LATA", Preco = "3,99", Unidade = "UN", Imagem = "" },
                    new Principal.Anuncios.produtos_anuncio { Descricao = "PICANHA", Preco = "69,90", Unidade = "KG", Imagem = "" }
                };
                // The format travels in the "PROFISSIONAL|Formato=Stories 1080x1920" argument; the
                // stored image must have that size.
                var anuncio = new Principal.Anuncios.AnuncioDinamico("OFERTAS DA SEMANA", "So ate domingo", "MERCADO TESTE", "Rua A, 1", "1133334444",
                    produtos, "PADRAO", "Branco", "Amarelo", "Preto", "Vermelho", "Amarelo", "Preto", "Branco", codigo.ToString(),
                    new System.Drawing.Font("DejaVu Sans", 40, System.Drawing.FontStyle.Bold), new System.Drawing.Font("DejaVu Sans", 20),
                    "PROFISSIONAL|Formato=Stories 1080x1920", "");
                var d = Dialogos.Executar(() =>
                {
                    anuncio.Show();
                    // Rendering and saving run inside Executar so their dialog texts are
                    // collected.
                    anuncio.SalvarArteBanco();
                });
                anuncio.Close();

                Assert.Empty(d.Textos);
                // The stored art is read back as bytes and opened as an image.
                var arte = (byte[])Consultar("select Arte from AnuncioC where Codigo = @p0", codigo);
                using (var imagem = new System.Drawing.Bitmap(new System.IO.MemoryStream(arte)))
                {
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Png.Guid, imagem.RawFormat.Guid);
                    Assert.Equal(new System.Drawing.Size(1080, 1920), imagem.Size);
                    var cores = new System.Collections.Generic.HashSet<int>();
                    // A 40-pixel grid over 1080 × 1920 samples 27 × 48 = 1296 points. More than 10
                    // distinct colours shows something was drawn, where a blank canvas gives one.
                    for (int y = 0; y < imagem.Height; y += 40)
                        for (int x = 0; x < imagem.Width; x += 40)
                            cores.Add(imagem.GetPixel(x, y).ToArgb());
                    Assert.True(cores.Count > 10, "a arte não tem desenho");
                }
            }
        }

        [Fact]
        public void MenuDaJanelaPrincipalAbreCadaRelatorioEFerramentaDentroDela()
        {
            using (new BancoTeste())
            {
                // Each menu item's field name paired with the form type it must open.
                var telas = new (string item, Type tela)[]
                {
                    ("gráficoDeVendasToolStripMenuItem", typeof(RelVendasGrafico)),
                    ("descontosToolStripMenuItem", typeof(RelDescontos)),
                    ("acréscimosToolStripMenuItem", typeof(RelVendasAcrescimo)),
                    ("receberComBoletoToolStripMenuItem", typeof(RelReceberClienteBoleto)),
                    ("retiradasESangriasToolStripMenuItem", typeof(RelRetiradasSangrias)),
                    ("compraProgramadaToolStripMenuItem", typeof(RelCompraProgramada)),
                    ("mapaDeCalorToolStripMenuItem", typeof(Principal.Aplicacoes.MapaCalor)),
                    ("jornadaDeCrescimentoToolStripMenuItem", typeof(Principal.Aplicacoes.JornadaCrescimento)),
                    ("logsToolStripMenuItem", typeof(Log)),
                    ("emissãoDeEtiquetaToolStripMenuItem", typeof(EmissaoEtiqueta)),
                    ("backupToolStripMenuItem", typeof(Backup)),
                    ("reindexarToolStripMenuItem", typeof(Principal.Aplicacoes.Reindexar)),
                    ("exportarDadosToolStripMenuItem", typeof(Principal.Aplicacoes.ExportarDados))
                };
                // the main window is not shown (its Load runs the start-up checks): each screen is
                // created inside it as its menu item creates it
                var principal = new frmPrincipal();
                try
                {
                    foreach (var (item, tela) in telas)
                    {
                        // Each click must add a child of the expected type. Children opened by
                        // earlier items stay open and do not affect the check.
                        Campo<ToolStripMenuItem>(principal, item).PerformClick();
                        Assert.True(principal.MdiChildren.Any(f => f.GetType() == tela), item);
                    }
                }
                finally
                {
                    // Dispose rather than Close, since the window was never shown.
                    principal.Dispose();
                }
            }
        }

        private static int ProdutoEtiqueta(string descricao, string resumida, decimal preco)
        {
            // Every product gets the same EAN, so the barcode checks later prove the labels carry
            // the product key instead.
            int codigo = Inserir("insert into Produto (Descricao, DescricaoResumida, Unidade, EAN, Ativo) values (@p0, @p1, 'UN', '7891000100103', 'S')", descricao, resumida);
            // Sale price preco and cost 1 for company 1.
            Consultar("insert into ProdutoPreco (CodEmp, CodProduto, PrecoVenda, PrecoCusto) values (1, @p0, @p1, 1)", codigo, preco);
            return codigo;
        }

        /// <summary>
        /// Opens the label screen, adds one label of each product and prints them with the model:
        /// the print settings answered with the sale price, each sheet the model opens handed to
        /// folha (then its PDF saved in pdf and the sheet closed).
        /// </summary>
        private static Dialogos ImprimirEtiquetas(string modelo, int[] produtos, Action<EmissaoEtiqueta> preparar, Action<FolhaImpressao> folha = null, string pdf = null)
        {
            // Enables each of the three models only when it is absent, so a second call does not
            // duplicate it. TERMICA_3COLUNAS is not among them; its test inserts it.
            foreach (string nome in new[] { "TERMICA_1COLUNA", "PIMACO-A4351", "CARTAZ_OFERTA_A4_FOLHA_INTEIRA" })
                if (Convert.ToInt32(Consultar("select count(*) from ModeloEtiquetaHabilitado where NomeModelo = @p0", nome)) == 0)
                    Consultar("insert into ModeloEtiquetaHabilitado (NomeModelo, Ativo, DataCadastro, CodEmp) values (@p0, 'S', getdate(), 1)", nome);

            var tela = new EmissaoEtiqueta();
            // With no pdf path the handler answers no save dialog.
            Func<Form, bool> salvar = pdf == null ? null : SalvarComo(pdf);
            // An exception from folha is held here and thrown only after the label screen is
            // closed, so a failing check does not stop the sheet from being saved and closed.
            Exception erro = null;
            var d = Dialogos.Executar(() =>
            {
                tela.Show();
                foreach (int produto in produtos)
                {
                    // Each product is added with quantity 1, so the label count equals the number
                    // of products.
                    Campo<TextBox>(tela, "txbCodProduto").Text = produto.ToString();
                    Campo<TextBox>(tela, "txbQuantidade").Text = "1";
                    Campo<Button>(tela, "btnInserir").PerformClick();
                }
                // The model is set after the items and before preparar, so preparar can still
                // change the port or the printer model.
                Campo<ComboBox>(tela, "cmbModeloEtiqueta").SelectedItem = modelo;
                preparar(tela);
                Campo<Button>(tela, "btnImprimir").PerformClick();
            }, f =>
            {
                // The print settings are answered with the sale price and saved.
                if (f is Principal.Etiquetas.ConfiguracaoEtiqueta)
                {
                    Campo<ComboBox>(f, "cmbTipoPreco").SelectedItem = "VENDA";
                    Campo<Button>(f, "btnGravar").PerformClick();
                    return true;
                }
                if (f is FolhaImpressao sheet)
                {
                    try
                    {
                        folha?.Invoke(sheet);
                    }
                    catch (Exception ex)
                    {
                        erro = ex;
                    }
                    // pressed after the tick returns, so the save dialog it opens is answered too
                    f.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            Campo<ToolStripButton>(f, "btnPdf").PerformClick();
                        }
                        finally
                        {
                            f.Close();
                        }
                    }));
                    return true;
                }
                // Any other form is handled only as the save dialog, and only when a pdf path was
                // given.
                return salvar != null && salvar(f);
            });
            tela.Close();
            if (erro != null)
                throw erro;
            return d;
        }

        [Fact]
        public void J106_EtiquetasTermicasDeDoisProdutosVaoParaOArquivoDaImpressora()
        {
            using (var banco = new BancoTeste())
            {
                int arroz = ProdutoEtiqueta("ARROZ TIPO 1 5KG", "ARROZ 5KG", 24.9m);
                int cafe = ProdutoEtiqueta("CAFE TORRADO 500G", "CAFE 500G", 17.5m);
                // The file is typed as the printer port, so the printer commands are written to
                // it.
                string arquivo = System.IO.Path.Combine(banco.Caminho, "etq.txt");

                var d = ImprimirEtiquetas("TERMICA_1COLUNA", new[] { arroz, cafe }, tela =>
                {
                    // Two labels listed, one per product, before printing.
                    Assert.Equal("2", Campo<Label>(tela, "lblQuantidade").Text);
                    Campo<ComboBox>(tela, "cbbPortas").Text = arquivo;
                });

                // Only dialogs whose text starts with "Configura" are allowed.
                Assert.DoesNotContain(d.Textos, t => !t.StartsWith("Configura"));
                string[] comandos = System.IO.File.ReadAllLines(arquivo);
                // One IMPRIMIR command per label, 2 in all.
                Assert.Equal(2, comandos.Count(l => l.StartsWith("IMPRIMIR")));
                Assert.Contains(comandos, l => l.StartsWith("TEXTO") && l.EndsWith("texto=\"ARROZ 5KG\""));
                // The price 17.5 is printed as "R$ 17,50".
                Assert.Contains(comandos, l => l.StartsWith("TEXTO") && l.EndsWith("texto=\"R$ 17,50\""));
                // the barcode carries the product code, four digits, as the PDV reads it back
                Assert.Equal(new[] { arroz.ToString("0000"), cafe.ToString("0000") },
                    comandos.Where(l => l.StartsWith("BARRAS")).Select(l => l.Substring(l.IndexOf("codigo=\"") + 8).TrimEnd('"')));
            }
        }

        [Fact]
        public void J106_EtiquetasTermicasNaArgoxLevamOsProdutosDaGrade()
        {
            using (var banco = new BancoTeste())
            {
                int arroz = ProdutoEtiqueta("ARROZ TIPO 1 5KG", "ARROZ 5KG", 24.9m);
                int cafe = ProdutoEtiqueta("CAFE TORRADO 500G", "CAFE 500G", 17.5m);
                string arquivo = System.IO.Path.Combine(banco.Caminho, "etq.txt");
                // Enabled here because ImprimirEtiquetas only enables its own three models.
                Consultar("insert into ModeloEtiquetaHabilitado (NomeModelo, Ativo, DataCadastro, CodEmp) values ('TERMICA_3COLUNAS', 'S', getdate(), 1)");

                var d = ImprimirEtiquetas("TERMICA_3COLUNAS", new[] { arroz, cafe }, tela =>
                {
                    Campo<ComboBox>(tela, "cbbPortas").Text = arquivo;
                    // Selects the second entry of the printer model list after the port is set.
                    Campo<ComboBox>(tela, "comboBoxModelo").SelectedIndex = 1;
                });

                // Barcodes are read from each BARRAS line by taking the text after codigo=" (8
                // characters) and trimming the closing quote. For key 7, codigo="0007" gives
                // "0007", matching 7.ToString("0000").
                Assert.DoesNotContain(d.Textos, t => !t.StartsWith("Configura"));
                string[] comandos = System.IO.File.ReadAllLines(arquivo);
                Assert.Contains(comandos, l => l.StartsWith("TEXTO") && l.EndsWith("texto=\"ARROZ 5KG\""));
                Assert.Contains(comandos, l => l.StartsWith("TEXTO") && l.EndsWith("texto=\"CAFE 500G\""));
                Assert.Equal(new[] { arroz.ToString("0000"), cafe.ToString("0000") },
                    comandos.Where(l => l.StartsWith("BARRAS")).Select(l => l.Substring(l.IndexOf("codigo=\"") + 8).TrimEnd('"')));
            }
        }

        [Fact]
        public void J106_EtiquetasPimacoA4ECartazNoPdfComOCodigoDeBarrasDoProduto()
        {
            using (var banco = new BancoTeste())
            {
                int arroz = ProdutoEtiqueta("ARROZ TIPO 1 5KG", "ARROZ 5KG", 24.9m);
                int cafe = ProdutoEtiqueta("CAFE TORRADO 500G", "CAFE 500G", 17.5m);
                string pimaco = System.IO.Path.Combine(banco.Caminho, "pimaco.pdf");
                string cartaz = System.IO.Path.Combine(banco.Caminho, "cartaz.pdf");

                // Stays null if no sheet opens, which fails the comparison below.
                string[] barras = null;
                var d = ImprimirEtiquetas("PIMACO-A4351", new[] { arroz, cafe }, tela => { }, folha =>
                {
                    // the first row of labels of the page, as the sheet draws and prints it
                    using (var pagina = folha.RenderizarPagina(0, 200f))
                    using (var linha = pagina.Clone(new System.Drawing.Rectangle(0, 0, pagina.Width, pagina.Height / 8), pagina.PixelFormat))
                    {
                        // Only CODE_128 is searched, with no rotation tried, since the labels are
                        // drawn upright.
                        var leitor = new ZXing.BarcodeReader { AutoRotate = false };
                        leitor.Options.PossibleFormats = new[] { ZXing.BarcodeFormat.CODE_128 };
                        // DecodeMultiple gives null when it finds nothing, so an empty array is
                        // used; the codes are sorted to compare with the keys in order.
                        barras = (leitor.DecodeMultiple(linha) ?? new ZXing.Result[0]).Select(r => r.Text).OrderBy(x => x).ToArray();
                    }
                }, pimaco);
                // On failure the message lists every dialog text raised.
                Assert.True(d.Contem("PDF gerado com sucesso"), string.Join("\n", d.Textos));
                Assert.Equal(new[] { arroz.ToString("0000"), cafe.ToString("0000") }, barras);
                // Both labels fit on a single Pimaco page.
                Assert.Equal(1, new iTextSharp.text.pdf.PdfReader(pimaco).NumberOfPages);

                // The poster model with no sheet check: one page per product, so 2 pages.
                d = ImprimirEtiquetas("CARTAZ_OFERTA_A4_FOLHA_INTEIRA", new[] { arroz, cafe }, tela => { }, null, cartaz);
                Assert.True(d.Contem("PDF gerado com sucesso"), string.Join("\n", d.Textos));
                Assert.Equal(2, new iTextSharp.text.pdf.PdfReader(cartaz).NumberOfPages);
            }
        }
    

        // J133 (quote): the quote screen's print, CUPOM chosen in ImpressaoOrcamento, goes to the PDV printer with its items and total.
        [Fact]
        public void J133_OrcamentoEmCupomVaiParaAImpressoraComItensETotal()
        {
            using (var banco = new BancoTeste())
            {
                // The PDV port in Centralizador.ini points at a file, and the printer settings are
                // saved after it so the coupon is written there.
                string spool = System.IO.Path.Combine(banco.Caminho, "posprinter.txt");
                new IniFile(System.IO.Path.Combine(banco.Caminho, "Centralizador.ini")).IniWriteValue("PDV", "PORTA", spool);
                var posPrinter = new ACBrLib.PosPrinter.ACBrPosPrinter("", "");
                new Principal.Classes.ImpressaoACBR().salvarConfiguracaoImpressora(posPrinter);
                int cliente = Inserir("insert into Cliente (Nome, cpf) values ('JOANA', '12345678909')");
                // Quote total 47,50 = 40 for the paint + 3 × 2,50 for the brushes.
                int orcamento = Inserir("insert into OrcamentoC (CodEmp, CodCliente, DataMovimento, Status, TotalOrcamento, Usuario) values (1, @p0, @p1, 'A', 47.5, 'ADMIN')", cliente, Dia1);
                Consultar("insert into OrcamentoD (CodOrcamentoC, CodProduto, NomeProduto, Quantidade, PrecoVenda, PrecoTotal) values (@p0, 8, 'TINTA BRANCA', 1, 40, 40)", orcamento);
                Consultar("insert into OrcamentoD (CodOrcamentoC, CodProduto, NomeProduto, Quantidade, PrecoVenda, PrecoTotal) values (@p0, 9, 'PINCEL', 3, 2.5, 7.5)", orcamento);

                // The quote screen is built with the printer configured above.
                var tela = new Orcamento(posPrinter);
                Principal.Aplicacoes.ImpressaoOrcamento opcao = null;
                try
                {
                    Dialogos.Executar(() => tela.Show());
                    Campo<TextBox>(tela, "txbCodigo").Text = orcamento.ToString();
                    // The print handler is called directly. The handler records the print options
                    // form, picks CUPOM and prints; every other form is left to Executar.
                    var d = Dialogos.Executar(() => Chamar(tela, "toolImprimir_Click", tela, EventArgs.Empty), f =>
                    {
                        if (!(f is Principal.Aplicacoes.ImpressaoOrcamento o))
                            return false;
                        opcao = o;
                        Campo<ComboBox>(f, "cbTipodeImpressao").SelectedItem = "CUPOM";
                        Campo<Button>(f, "btnImprimir").PerformClick();
                        return true;
                    });
                    // Fails, listing the dialog texts, if the options form never appeared or no
                    // file was written.
                    Assert.True(opcao != null && System.IO.File.Exists(spool), string.Join("\n", d.Textos));
                    string texto = System.IO.File.ReadAllText(spool);
                    Assert.Contains("Código: " + orcamento, texto);
                    Assert.Contains("8-TINTA BRANCA", texto);
                    Assert.Contains("9-PINCEL", texto);
                    Assert.Contains("Total Orçamento: R$ 47,50", texto);
                    // The client is printed as "key - name".
                    Assert.Contains(cliente + " - JOANA", texto);
                }
                finally { tela.Close(); }
            }
        }

        // J134 (L8 only): with the day's 20 questions used, the AI chat refuses the next one before asking the AI, and the count stays.
        [Fact]
        public void J134_ChatIARecusaAPerguntaDepoisDoLimiteDoDia()
        {
            using (new BancoTeste())
            {
                // The parameter row is created first so the update below finds it and sets it to
                // 'N'.
                new Principal.Classes.BuscaParametroDinamico().buscaParametroDinamico("BUSCA_INFORMACOES_IA", 1, "GERAL", "", "S");
                Consultar("update ParametroDinamico set Valor = 'N' where Parametro = 'BUSCA_INFORMACOES_IA'");
                // 20 questions counted for today puts the company at the limit before the chat
                // opens.
                Consultar("update Empresa set QtdInteracoesIAHoje = 20, DataUltimaInteracaoIA = getdate() where Codigo = 1");
                Principal.Aplicacoes.ChatIAVendas chat = null;
                // The chat is built and shown inside Executar, so dialogs raised while it loads
                // are answered too.
                Dialogos.Executar(() => { chat = new Principal.Aplicacoes.ChatIAVendas(); chat.Show(); });
                try
                {
                    Campo<TextBox>(chat, "txtMensagem").Text = "QUAL PRODUTO MAIS VENDEU?";
                    // The send handler is called directly with the question typed above.
                    var d = Dialogos.Executar(() => Chamar(chat, "btnEnviar_Click", chat, EventArgs.Empty));
                    // The refusal must mention the limit of 20, the question must not reach the
                    // conversation, and the day's count must stay at 20.
                    Assert.True(d.Contem("limite de 20"), string.Join("\n", d.Textos));
                    Assert.DoesNotContain("QUAL PRODUTO", Campo<RichTextBox>(chat, "rtbConversa").Text);
                    Assert.Equal(20, Convert.ToInt32(Consultar("select QtdInteracoesIAHoje from Empresa where Codigo = 1")));
                }
                finally { chat.Close(); }
            }
        }
}
}
