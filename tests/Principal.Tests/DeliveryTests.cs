using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Principal.Aplicacoes;
using Xunit;

namespace Principal.Tests
{
    public class DeliveryTests
    {
        private static object Banco(string sql, params object[] valores)
        {
            var conn = new Conexao();
            var comando = new SqlCommand(sql, conn.conectar());
            for (int i = 0; i < valores.Length; i++)
                comando.Parameters.AddWithValue("@p" + i, valores[i]);
            object retorno = comando.ExecuteScalar();
            conn.desconectar();
            return retorno;
        }

        /// <summary>
        /// Looks up the field on the runtime type only, so a private field declared in a base class
        /// is not found, unlike Apoio.Campo, which walks the base types.
        /// </summary>
        private static T Campo<T>(object form, string nome) =>
            (T)form.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Calls a private event handler as if its control raised it. Sender defaults to the form
        /// and args to EventArgs.Empty. Reflection wraps any exception in
        /// TargetInvocationException, which Executa records whole.
        /// </summary>
        private static void Aciona(object form, string handler, object sender = null, EventArgs args = null) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { sender ?? form, args ?? EventArgs.Empty });

        // O pedido chega da plataforma como o importador o grava: cabeçalho e um item.
        private static void Importa(string id, string tipo, string situacao, DateTime data, int produto)
        {
            var vendas = new Principal.Classes.Vendas();
            // Amounts go in as comma-decimal text: the panel test reads 5,00 back as Taxa and
            // 30,00 as Total, and the cash test expects TotalVenda 30.
            vendas.insereVendaIntegracaoC("Ifood", id, data.ToString(), "25,00", "5,00", "30,00", id, tipo, "CLIENTE " + id, "", "41999990000", situacao,
                "RUA A, 10", "", "CENTRO", "CURITIBA", "80000000", "PR", "", "IMMEDIATE", "", "", "1", 1, "0");
            // One item of 2 units at 12,50 makes the 25,00 of the header; the panel shows it as
            // PIZZA 2,000 and the stock movement as 2.
            vendas.insereVendaIntegracaoD("Ifood", id, produto.ToString(), "PIZZA", "12,50", "2", "25,00", "UN", "", "P" + id);
        }

        private static int Pizza()
        {
            // OUTPUT INSERTED.codigo makes the insert itself return the new product code to
            // ExecuteScalar.
            int pizza = Convert.ToInt32(Banco("INSERT INTO Produto (Descricao, Unidade, Ativo) OUTPUT INSERTED.codigo VALUES ('PIZZA', 'UN', 'S')"));
            // The price is set for company 1, the CodEmpresa that BancoTeste sets in parametros.
            Banco("INSERT INTO ProdutoPreco (CodProduto, CodEmp, PrecoVenda, PrecoCusto) VALUES (@p0, 1, 12.5, 5)", pizza);
            return pizza;
        }

        // Cada janela que se abre é respondida por um Dialogos próprio, aberto de dentro da resposta:
        // assim só um relógio está livre a cada momento e nenhuma janela é atendida duas vezes.
        private readonly List<string> avisos = new List<string>();
        /// <summary>
        /// Gets one "grid:rows" entry per grid of the import screen, then "restantes:" followed by
        /// both remaining-order labels joined together.
        /// </summary>
        private readonly List<string> grades = new List<string>();

        /// <summary>
        /// Runs acao under its own Dialogos answered by Responde. An exception is kept in avisos as
        /// text instead of escaping the handler, and the texts Dialogos collected are appended
        /// after it.
        /// </summary>
        private void Executa(Action acao) =>
            avisos.AddRange(Dialogos.Executar(() => { try { acao(); } catch (Exception e) { avisos.Add(e.ToString()); } }, Responde).Textos);

        /// <summary>
        /// Returns false for windows it does not know, so that Dialogos deals with them; known
        /// windows are worked and then closed.
        /// </summary>
        private bool Responde(Form f)
        {
            switch (f)
            {
                case ImportarPedidoPDV importar:
                    Executa(() =>
                    {
                        // One order walks the three grids in turn. Double-clicking row 0, column 2
                        // opens its OpcaoPedidoPDV, which approves it, then sends it to pending
                        // finalisation, then pays it, so each grid holds exactly one row when
                        // reached.
                        foreach (string nome in new[] { "dgvPendentes", "dgvAprovados", "dgvPendenteFinalizacao" })
                        {
                            var grade = Campo<DataGridView>(importar, nome);
                            grades.Add(nome + ":" + grade.Rows.Count);
                            if (grade.Rows.Count > 0)
                                Aciona(importar, "dgvPedidos_CellDoubleClick", grade, new DataGridViewCellEventArgs(2, 0));
                        }
                        grades.Add("restantes:" + Campo<Label>(importar, "lblQtdPendentes").Text + Campo<Label>(importar, "lblQtdPendenteFinalizacao").Text);
                    });
                    break;
                case OpcaoPedidoPDV pedido:
                    // The button is chosen from the order's current situation: P approves, A moves
                    // it to pending finalisation, and any other value pays in cash.
                    string situacao = Campo<string>(pedido, "situacaoAtual");
                    Executa(() => Aciona(pedido, situacao == "P" ? "btnAprovar_Click" : situacao == "A" ? "btnPendenteFinalizacao_Click" : "btnDinheiro_Click"));
                    break;
                case FormaPagamentoPDV pagar:
                    Executa(() =>
                    {
                        // Pays 50,00 for a 30,00 order, so the cash test expects 50 under VENDA
                        // and 20 (50 − 30) under RETIRADA.
                        Campo<Control>(pagar, "txbValorPagoDIN").Text = "50,00";
                        Aciona(pagar, "btnDIN_Click");
                    });
                    break;
                default:
                    return false;
            }
            // Closes a window the handlers left open, so its ShowDialog returns.
            if (f.Visible)
                f.Close();
            return true;
        }

        private static void Parametro(string nome, string valor, string grupo = "PDV") =>
            Banco("INSERT INTO ParametroDinamico (CodEmp, Parametro, Valor, ValorPadrao, Grupo, Descricao) VALUES (1, @p0, @p1, @p1, @p2, @p0)", nome, valor, grupo);

        [Fact]
        public void J076_PedidoAprovadoNaTelaChegaAApiDoDeliveryComASituacao()
        {
            using (new BancoTeste())
            {
                int pizza = Pizza();
                string servicos = "http://127.0.0.1:" + Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_PORT");
                Banco("UPDATE Empresa SET CNPJ = '11.222.333/0001-81'");
                Parametro("URL_API_STATUS_DELIVERY", servicos + "/delivery/status", "DELIVERY");
                Parametro("TOKEN_API_STATUS_DELIVERY", "token-da-loja", "DELIVERY");
                Importa("401", "E", "P", DateTime.Now, pizza);

                var pedido = new OpcaoPedidoPDV("Ifood", "401", "1", null, null);
                Dialogos.Executar(() => pedido.ShowDialog(), Responde);

                Assert.Contains("Pedido aprovado.", string.Join("\n", avisos));
                Newtonsoft.Json.Linq.JToken recebido = null;
                Apoio.Esperar(() => (recebido = Newtonsoft.Json.Linq.JArray.Parse(new System.Net.WebClient().DownloadString(servicos + "/_delivery/pedidos?cnpj=11222333000181"))
                    .FirstOrDefault(p => (string)p["Plataforma"] == "Ifood" && (string)p["ID"] == "401")) != null);
                // Expects situation A, status APROVADO and terminal 1, the terminal given to the
                // form.
                Assert.Equal("A APROVADO 1", recebido["Situacao"] + " " + recebido["Status"] + " " + recebido["Terminal"]);
            }
        }

        [Fact]
        public void PedidoImportadoAprovadoEFinalizadoEmDinheiroViraVendaDoCaixa()
        {
            using (new BancoTeste())
            {
                int pizza = Pizza();
                // An open caixa (status A) for terminal 1; without it, finalisation is refused, as
                // the next test shows.
                Banco("INSERT INTO CaixaC (CodEmp, Terminal, Status, data, DataHoraAbertura) VALUES (1, '1', 'A', getdate(), getdate())");
                Parametro("PERGUNTA_IMPRESSAO_PDV", "NU");
                // Sem o CNPJ da empresa o PDV só avisa que não enviou a situação à nuvem.
                Banco("UPDATE Empresa SET CNPJ = NULL");
                Importa("101", "E", "P", DateTime.Now, pizza);

                var importar = new ImportarPedidoPDV("1", null, null);
                Dialogos.Executar(() => importar.ShowDialog(), Responde);

                string textos = string.Join("\n", avisos);
                // Each grid held the order once, and both remaining counters read 0, joined as
                // "00".
                Assert.Equal(new[] { "dgvPendentes:1", "dgvAprovados:1", "dgvPendenteFinalizacao:1", "restantes:00" }, grades);
                Assert.Contains("Pedido aprovado.", textos);
                int venda = Convert.ToInt32(Banco("SELECT CodVendaC FROM VendaIntegracaoC WHERE ID = '101' AND Situacao = 'I' AND TerminalDelivery = '1'"));
                // The sale is finished (F), marked as delivery (S) and totals 30, which is 25 of
                // items plus the fee of 5.
                Assert.Equal(("F", "S", 30m), ((string)Banco("SELECT Status FROM VendaC WHERE Codigo = @p0", venda), (string)Banco("SELECT Delivery FROM VendaC WHERE Codigo = @p0", venda),
                    Convert.ToDecimal(Banco("SELECT TotalVenda FROM VendaC WHERE Codigo = @p0", venda))));
                Assert.Equal(50m, Convert.ToDecimal(Banco("SELECT DIN FROM CaixaD WHERE CodVenda = @p0 AND Tipo = 'VENDA'", venda)));
                Assert.Equal(20m, Convert.ToDecimal(Banco("SELECT DIN FROM CaixaD WHERE CodVenda = @p0 AND Tipo = 'RETIRADA'", venda)));
                Assert.Equal(2m, Convert.ToDecimal(Banco("SELECT Quantidade FROM Estoque WHERE Venda = @p0 AND CodProduto = @p1", venda, pizza)));
            }
        }

        [Fact]
        public void FinalizacaoRecusadaSemCaixaAbertoReaproveitaAVendaAoRepetir()
        {
            using (new BancoTeste())
            {
                int pizza = Pizza();
                Parametro("PERGUNTA_IMPRESSAO_PDV", "NU");
                Banco("UPDATE Empresa SET CNPJ = NULL");
                // The order is imported already in situation F and marked as sent to terminal 1,
                // so paying in cash is its only step.
                Importa("301", "E", "F", DateTime.Now, pizza);
                Banco("UPDATE VendaIntegracaoC SET TerminalDelivery = '1', DataEnvioPDVDelivery = getdate()");

                var pedido = new OpcaoPedidoPDV("Ifood", "301", "1", null, null);
                Dialogos.Executar(() => pedido.ShowDialog(), f =>
                {
                    if (f != pedido) return false;
                    // The first payment runs with no caixa open and is refused; the caixa is then
                    // opened and the same payment repeated.
                    Executa(() => Aciona(pedido, "btnDinheiro_Click"));
                    Banco("INSERT INTO CaixaC (CodEmp, Terminal, Status, data, DataHoraAbertura) VALUES (1, '1', 'A', getdate(), getdate())");
                    Executa(() => Aciona(pedido, "btnDinheiro_Click"));
                    if (pedido.Visible) pedido.Close();
                    return true;
                });

                Assert.Contains("Nao existe caixa aberto para este terminal.", string.Join("\n", avisos));
                // A single VendaC row shows that the sale started by the refused attempt is reused
                // instead of created again.
                Assert.Equal(1, Convert.ToInt32(Banco("SELECT COUNT(*) FROM VendaC")));
                Assert.Equal(Banco("SELECT Codigo FROM VendaC WHERE Status = 'F'"), Banco("SELECT CodVendaC FROM VendaIntegracaoC WHERE Situacao = 'I'"));
            }
        }

        [Fact]
        public void NovoPedidoNumaMaquinaComPontoDecimalIncluiUmaUnidade()
        {
            using (new BancoTeste())
            {
                int pizza = Pizza();
                var pedido = new OpcaoPedidoPDV("1", (ACBrLib.PosPrinter.ACBrPosPrinter)null, null);
                // Shown modeless; any window met while opening it is answered with OK.
                Dialogos.Executar(() => pedido.Show(), f => { f.DialogResult = DialogResult.OK; return true; });
                var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
                // Under en-US the decimal point is '.', and entering a product must still record a
                // quantity of 1; the culture is restored in finally.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                try
                {
                    Campo<TextBox>(pedido, "txbProduto").Text = pizza.ToString();
                    Executa(() => Aciona(pedido, "txbProduto_KeyDown", null, new KeyEventArgs(Keys.Return)));
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
                    pedido.Close();
                }

                Assert.Equal(1m, Convert.ToDecimal(Banco("SELECT Quantidade FROM VendaIntegracaoD WHERE CodProduto = @p0", pizza)));
            }
        }

        [Fact]
        public void PainelListaOsPedidosDoPeriodoFiltraPelaSituacaoEExportaOExcel()
        {
            using (var banco = new BancoTeste())
            {
                int pizza = Pizza();
                // Orders 201 (10:00) and 202 (11:00) fall on today, while 203 is at 10:00 on the
                // day before (today − 14 h) and stays out of the period.
                Importa("201", "E", "I", DateTime.Today.AddHours(10), pizza);
                Importa("202", "R", "P", DateTime.Today.AddHours(11), pizza);
                Importa("203", "E", "I", DateTime.Today.AddHours(-14), pizza);
                string csv = System.IO.Path.Combine(banco.Caminho, "delivery.csv");

                var painel = new PainelDelivery();
                Dialogos.Executar(() => painel.Show());
                try
                {
                    // A forma de pagamento dos pedidos do aplicativo é cadastrada pelo painel.
                    Dialogos.Executar(() => Campo<Button>(painel, "btnFormaPagamento").PerformClick(), f =>
                    {
                        if (!(f is CadFormaPagamentoAFV)) return false;
                        Campo<Control>(f, "txbDescricao").Text = "IFOOD ONLINE";
                        // Index 5 of the type list appears in the grid as PIX.
                        Campo<ComboBox>(f, "cmbTipoPagamento").SelectedIndex = 5;
                        Dialogos.Executar(() => Aciona(f, "toolGravar_Click"));
                        f.Close();
                        return true;
                    });
                    var pagamentos = Campo<DataGridView>(painel, "dgvPagamentos");
                    Assert.Equal("IFOOD ONLINE PIX", pagamentos.Rows[0].Cells["Descricao"].Value + " " + pagamentos.Rows[0].Cells["TipoPagamento"].Value);

                    var vendas = Campo<DataGridView>(painel, "dgvVendas");
                    Assert.Equal(2, vendas.Rows.Count);
                    // The two listed orders give 60,00 in total (2 × 30,00) and a ticket of 30,00.
                    Assert.Equal("R$ 60,00 R$ 30,00", Campo<Label>(painel, "lblTotalVendasValor").Text + " " + Campo<Label>(painel, "lblTicketMedioValor").Text);

                    Campo<ComboBox>(painel, "cmbSituacao").SelectedItem = "Finalizado";
                    // Compares the ID when exactly one row remains, and the row count otherwise,
                    // so a failure shows how many rows were left.
                    Assert.Equal("201", vendas.Rows.Count == 1 ? vendas.Rows[0].Cells["ID"].Value : vendas.Rows.Count);
                    Assert.Equal("PIZZA 2,000", Campo<DataGridView>(painel, "dgvItens").Rows[0].Cells["NomeProduto"].Value + " " + Campo<DataGridView>(painel, "dgvItens").Rows[0].Cells["Quantidade"].Value);

                    // The save dialog is answered with the CSV path in the test's own folder.
                    var exportou = Dialogos.Executar(() => Campo<Button>(painel, "btnExportarExcel").PerformClick(), Apoio.SalvarComo(csv));
                    Assert.True(exportou.Contem("Vendas exportadas com sucesso"), string.Join("\n", exportou.Textos));
                    // Semicolon-separated quoted fields; Data is taken from the grid cell so that
                    // its format matches, and Tipo E is written as Entrega.
                    Assert.Equal(new[] { "\"Plataforma\";\"ID\";\"Pedido\";\"Data\";\"Cliente\";\"Situacao\";\"Tipo\";\"Taxa\";\"Total\"",
                        "\"Ifood\";\"201\";\"201\";\"" + vendas.Rows[0].Cells["Data"].Value + "\";\"CLIENTE 201\";\"Finalizado\";\"Entrega\";\"5,00\";\"30,00\"" },
                        System.IO.File.ReadAllLines(csv));
                }
                finally
                {
                    // Closed in finally so that a failed assert does not leave the panel open.
                    painel.Close();
                }
            }
        }
    }
}
