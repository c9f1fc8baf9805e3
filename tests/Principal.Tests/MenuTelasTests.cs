using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Principal.Classes;
using Xunit;

namespace Principal.Tests
{
    /// <summary>Screens that frmPrincipal's menu opens (J022 Vendedor, J024 RelVendasPeriodo, J032 OutrasOperacoesBancarias).</summary>
    public class MenuTelasTests
    {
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

        private static T campo<T>(Form tela, string nome) =>
            (T)tela.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tela);

        private static Dialogos clica(Form tela, string botao, Func<Form, bool> responder = null) =>
            Dialogos.Executar(() => campo<ToolStripItem>(tela, botao).PerformClick(), responder);

        private static Dialogos pressiona(Form tela, string botao) =>
            Dialogos.Executar(() => campo<Button>(tela, botao).PerformClick());

        private static T abre<T>(T tela) where T : Form
        {
            Dialogos.Executar(() => { tela.Show(); Application.DoEvents(); });
            return tela;
        }

        private static bool respondeSim(Form f)
        {
            var sim = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes" || b.Text.Replace("&", "") == "Sim");
            if (sim == null) return false;
            sim.PerformClick();
            return true;
        }

        [Fact]
        public void CadastroDeVendedorRecusaNomeVazioGravaEExcluiSoQuemNaoVendeu()
        {
            using (new BancoTeste())
            {
                var tela = abre(new Vendedor());
                try
                {
                    Assert.True(clica(tela, "toolGravar").Contem("Nome Não Pode Ficar em Branco"));
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM Vendedor"));

                    campo<TextBox>(tela, "txbNome").Text = "MARIA VENDEDORA";
                    Assert.True(clica(tela, "toolGravar").Contem("Cadastro Realizado"));
                    campo<TextBox>(tela, "txbNome").Text = "MARIA VENDEDORA";
                    Assert.True(clica(tela, "toolGravar").Contem("Cadastro já existe"));
                    Assert.Equal(1, (int)escalar("SELECT COUNT(*) FROM Vendedor WHERE Nome = @p0", "MARIA VENDEDORA"));

                    // A seller who has a sale can only be made inactive.
                    int maria = (int)escalar("SELECT Codigo FROM Vendedor WHERE Nome = @p0", "MARIA VENDEDORA");
                    escalar("INSERT INTO VendaC (CodVendedor, CodEmp, Status) VALUES (@p0, 1, 'F')", maria);
                    campo<TextBox>(tela, "txbCodigo").Text = maria.ToString();
                    Dialogos.Executar(() => tela.GetType().GetMethod("txbCodigo_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, new object[] { tela, EventArgs.Empty }));
                    Assert.Equal("MARIA VENDEDORA", campo<TextBox>(tela, "txbNome").Text);
                    Assert.True(clica(tela, "toolExcluir", respondeSim).Contem("Marque como inativo"));
                    Assert.Equal(1, (int)escalar("SELECT COUNT(*) FROM Vendedor WHERE Codigo = @p0", maria));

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
                        string nome = tela.GetType().Name;
                        int antes = (int)escalar("SELECT COUNT(*) FROM " + c.tabela);
                        Assert.True(clica(tela, "toolGravar").Contem("Branco"), nome);
                        Assert.Equal(antes, (int)escalar("SELECT COUNT(*) FROM " + c.tabela));

                        c.preenche(tela);
                        var d = clica(tela, "toolGravar");
                        Assert.True(antes + 1 == (int)escalar("SELECT COUNT(*) FROM " + c.tabela), nome + ": " + string.Join("\n", d.Textos));

                        int codigo = Convert.ToInt32(escalar("SELECT MAX(Codigo) FROM " + c.tabela));
                        campo<TextBox>(tela, "txbCodigo").Text = codigo.ToString();
                        Dialogos.Executar(() => tela.GetType().GetMethod("txbCodigo_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, new object[] { tela, EventArgs.Empty }));
                        Assert.False(campo<TextBox>(tela, "txbCodigo").Enabled, nome);
                        d = clica(tela, "toolExcluir", respondeSim);
                        Assert.True(d.Contem("Excluido com Sucesso"), nome + ": " + string.Join("\n", d.Textos));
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
                int produto = Convert.ToInt32(escalar("INSERT INTO Produto (Descricao, Unidade, NomeSecao) VALUES ('ARROZ 5KG', 'UN', 'MERCEARIA'); SELECT SCOPE_IDENTITY()"));
                escalar("INSERT INTO ProdutoEstoque (CodEmp, CodProduto, EstoqueAtual) VALUES (1, @p0, 10)", produto);
                escalar("INSERT INTO ProdutoPreco (CodEmp, CodProduto, PrecoCusto) VALUES (1, @p0, 2.50)", produto);
                escalar("INSERT INTO Estoque (CodProduto, TipoMovimento, Quantidade, CodEmp, Data) VALUES (@p0, 'S', 3, 1, @p1)", produto, DateTime.Today);
                escalar("INSERT INTO Estoque (CodProduto, TipoMovimento, Quantidade, CodEmp, Data) VALUES (@p0, 'E', 5, 1, @p1)", produto, DateTime.Today.AddDays(-3));
                escalar("UPDATE ProdutoEstoque SET EstoqueAtual = 10 WHERE CodProduto = @p0", produto);

                var tela = abre(new RelEstoqueDiaEspecifico());
                try
                {
                    string[] estoqueEm(int dias)
                    {
                        campo<TextBox>(tela, "dateInicio").Text = DateTime.Today.AddDays(-dias).ToString("dd/MM/yyyy");
                        pressiona(tela, "btnPesquisar");
                        var linha = campo<DataGridView>(tela, "dgvRelatorio").Rows[0];
                        return new[] { linha.Cells[5].Value.ToString(), linha.Cells[7].Value.ToString() };
                    }
                    Assert.Equal(new[] { "13,000", "32,50" }, estoqueEm(1));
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
                parametros.senhausuario = "123";
                var permissao = new buscaPermissaoUsuario();
                permissao.permissaoUsuario("PermAcertarEstoque", "PERMISSAO", "ACERTAR_ESTOQUE", "ADMIN", "123", "ESTOQUE", "PERMITE ACERTAR ESTOQUE");
                permissao.permissaoUsuario("ReimprimirVendas", "PERMISSAO", "REIMPRIMIR_VENDAS", "ADMIN", "123", "VENDAS", "PERMITE REIMPRIMIR VENDAS");

                var tela = abre(new cadUsuario());
                try
                {
                    campo<TextBox>(tela, "txbUsuario").Text = "CAIXA";
                    campo<TextBox>(tela, "txbSenha").Text = "1";
                    campo<TextBox>(tela, "txbConfirmaSenha").Text = "2";
                    Assert.True(clica(tela, "toolGravar").Contem("confirmação não confere"));
                    Assert.Equal(0, (int)escalar("SELECT COUNT(*) FROM Usuario WHERE Usuario = 'CAIXA'"));

                    campo<TextBox>(tela, "txbConfirmaSenha").Text = "1";
                    var linha = campo<DataGridView>(tela, "dgvPermissoes").Rows.Cast<DataGridViewRow>()
                        .Single(r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == "ACERTAR_ESTOQUE" || Convert.ToString(c.Value) == "PermAcertarEstoque"));
                    linha.Cells["colValor"].Value = true;
                    var d = clica(tela, "toolGravar");
                    Assert.True(d.Contem("Cadastro Realizado"), string.Join("\n", d.Textos));
                }
                finally { tela.Close(); }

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
                var tela = abre(new frmCliente(parametros.CodEmpresa, ""));
                try
                {
                    int antes = (int)escalar("SELECT COUNT(*) FROM Cliente");
                    campo<TextBox>(tela, "txbNome").Text = "JOSE DA SILVA";
                    campo<TextBox>(tela, "txbCpf").Text = "123.456.789";
                    Assert.True(clica(tela, "toolGravar").Contem("CPF deve ter 11 dígitos"));

                    campo<TextBox>(tela, "txbCpf").Text = "123.456.789-09";
                    var d = clica(tela, "toolGravar");
                    Assert.True(antes + 1 == (int)escalar("SELECT COUNT(*) FROM Cliente"), string.Join("\n", d.Textos));

                    campo<TextBox>(tela, "txbNome").Text = "OUTRO JOSE";
                    campo<TextBox>(tela, "txbCpf").Text = "12345678909";
                    Assert.True(clica(tela, "toolGravar").Contem("mesmo CPF/CNPJ"));

                    int jose = (int)escalar("SELECT Codigo FROM Cliente WHERE Nome = 'JOSE DA SILVA'");
                    escalar("INSERT INTO ContaReceber (CodCliente, Valor, CodEmp) VALUES (@p0, 10, 1)", jose);
                    campo<TextBox>(tela, "txbCodigo").Text = jose.ToString();
                    Dialogos.Executar(() => tela.GetType().GetMethod("txbCodigo_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, new object[] { tela, EventArgs.Empty }));
                    Assert.True(clica(tela, "toolExcluir", respondeSim).Contem("Marque como inativo"));
                    Assert.Equal(1, (int)escalar("SELECT COUNT(*) FROM Cliente WHERE Codigo = @p0", jose));
                }
                finally { tela.Close(); }
            }
        }

        // J028: receivables due in the period; the open total counts only the unpaid ones.
        [Fact]
        public void ReceberPorPeriodoSeparaPagoDeAbertoNosTotais()
        {
            using (new BancoTeste())
            {
                void titulo(string tipo, decimal valor, DateTime vencimento, DateTime? pagamento, string debitoCredito) =>
                    escalar("INSERT INTO ContaReceber (CodEmp, CodCliente, NomeCliente, TipoPagamento, Parcela, TotalParcela, Valor, DataMovimento, DataVencimento, DataPagamento, ValorPago, DebitoCredito) " +
                            "VALUES (1, 1, 'ANA', @p0, 1, 1, @p1, @p2, @p2, @p3, @p4, @p5)", tipo, valor, vencimento, (object)pagamento ?? DBNull.Value, pagamento == null ? (object)DBNull.Value : valor, debitoCredito);
                titulo("CRD", 40m, DateTime.Today, DateTime.Today, "D");
                titulo("CRD", 60m, DateTime.Today.AddDays(-1), null, "D");
                titulo("CRC", 500m, DateTime.Today, null, "D");
                titulo("CRD", 700m, DateTime.Today, null, "C");
                titulo("CRD", 900m, DateTime.Today.AddDays(-20), null, "D");

                var tela = abre(new RelReceberPeriodo());
                try
                {
                    campo<TextBox>(tela, "dateInicio").Text = DateTime.Today.AddDays(-5).ToString("dd/MM/yyyy");
                    campo<ComboBox>(tela, "cmbTipo").SelectedIndex = 0;
                    campo<ComboBox>(tela, "cmbSituacao").SelectedIndex = 2;
                    pressiona(tela, "btnPesquisar");

                    var linhas = campo<DataGridView>(tela, "dgvRelatorio").Rows.Cast<DataGridViewRow>().ToList();
                    Assert.Equal(new[] { "60,00", "40,00" }, linhas.Select(r => r.Cells[6].Value.ToString()));
                    Assert.Equal(new[] { "VENCIDO", "PAGO" }, linhas.Select(r => r.Cells[9].Value.ToString()));
                    string total = campo<Label>(tela, "lblTotal").Text;
                    Assert.Contains("Valor: R$ 100,00", total);
                    Assert.Contains("Pago: R$ 40,00", total);
                    Assert.Contains("Em aberto: R$ 60,00", total);

                    campo<ComboBox>(tela, "cmbSituacao").SelectedIndex = 0;
                    pressiona(tela, "btnPesquisar");
                    Assert.Equal(1, campo<DataGridView>(tela, "dgvRelatorio").Rows.Count);
                }
                finally { tela.Close(); }
            }
        }

        [Fact]
        public void RelatorioDeVendasNoPeriodoSomaAsLinhasQueLista()
        {
            using (new BancoTeste())
            {
                void venda(DateTime data, string status, int terminal, decimal total) =>
                    escalar("INSERT INTO VendaC (NomeCliente, FormaPagamento, SubTotal, Desconto, TotalVenda, DataMovimento, DataHora, CodEmp, Status, Terminal, Usuario) " +
                            "VALUES ('CLIENTE', 'DIN', @p0, 1, @p1, @p2, @p2, 1, @p3, @p4, 'ADMIN')", total + 1, total, data, status, terminal);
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
                    Assert.Equal(new[] { "20,25", "10,50" }, linhas.Select(r => r.Cells[6].Value.ToString()));
                    Assert.Contains("Vendas: 2 ", campo<Label>(tela, "lblTotal").Text);
                    Assert.Contains("Subtotal: R$ 32,75", campo<Label>(tela, "lblTotal").Text);
                    Assert.Contains("Total: R$ 30,75", campo<Label>(tela, "lblTotal").Text);

                    campo<TextBox>(tela, "dateInicio").Text = DateTime.Today.AddDays(1).ToString("dd/MM/yyyy");
                    Assert.True(pressiona(tela, "btnPesquisar").Contem("Data1 maior que a data2"));
                }
                finally { tela.Close(); }
            }
        }

        [Fact]
        public void TransferenciaBancariaDebitaAOrigemECreditaODestino()
        {
            using (new BancoTeste())
            {
                escalar("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES ('CAIXA GERAL', 'N')");
                escalar("INSERT INTO ContaBancaria (Descricao, Inativo) VALUES ('BANCO', 'N')");
                escalar("INSERT INTO OperacaoBancaria (Descricao) VALUES ('TRANSFERENCIA')");
                int origem = (int)escalar("SELECT codigo FROM ContaBancaria WHERE Descricao = 'CAIXA GERAL'");
                int destino = (int)escalar("SELECT codigo FROM ContaBancaria WHERE Descricao = 'BANCO'");

                var tela = abre(new OutrasOperacoesBancarias());
                try
                {
                    Assert.True(pressiona(tela, "btnGravar").Contem("Valor deve ser maior que zero"));

                    campo<ComboBox>(tela, "cmbConta").SelectedValue = origem;
                    campo<ComboBox>(tela, "cmbContaDestino").SelectedValue = destino;
                    campo<TextBox>(tela, "txbValor").Text = "150,00";
                    campo<TextBox>(tela, "dateMovimento").Text = DateTime.Today.ToString("dd/MM/yyyy");
                    campo<TextBox>(tela, "txbHistorico").Text = "DEPOSITO DO CAIXA";
                    var d = pressiona(tela, "btnGravar");
                    Assert.True(d.Contem("Gravada com Sucesso"), string.Join("\n", d.Textos));

                    Assert.Equal(150m, Convert.ToDecimal(escalar("SELECT SUM(ValorMovimento) FROM MovimentacaoBancaria WHERE CodConta = @p0 AND TipoCreditoDebito = 'D'", origem)));
                    Assert.Equal(150m, Convert.ToDecimal(escalar("SELECT SUM(ValorMovimento) FROM MovimentacaoBancaria WHERE CodConta = @p0 AND TipoCreditoDebito = 'C'", destino)));
                    Assert.Equal(2, (int)escalar("SELECT COUNT(*) FROM MovimentacaoBancaria"));
                }
                finally { tela.Close(); }
            }
        }
    }
}
