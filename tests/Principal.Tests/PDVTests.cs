using System;
using System.Data.SqlClient;
using System.IO;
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
        private const BindingFlags Todos = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Campo<T>(object o, string nome) => (T)o.GetType().GetField(nome, Todos).GetValue(o);

        private static void Chama(object o, string metodo, params object[] args) => o.GetType().GetMethod(metodo, Todos).Invoke(o, args);

        private static object Escalar(string sql, params object[] valores)
        {
            var conn = new Conexao();
            var comando = new SqlCommand(sql, conn.conectar());
            for (int i = 0; i < valores.Length; i++)
                comando.Parameters.AddWithValue("@p" + i, valores[i]);
            object r = comando.ExecuteScalar();
            conn.desconectar();
            return r;
        }

        private static int Produto(string descricao, decimal preco, string ean = null, int codigoBalanca = 0)
        {
            int codigo = Convert.ToInt32(Escalar("INSERT INTO Produto (Descricao, Unidade, Ativo, ProdutoBal, CodigoBalanca, TipoBalanca, CodVasilhame) VALUES (@p0, @p1, 'S', @p2, @p3, 'P', 0); SELECT CAST(SCOPE_IDENTITY() AS int);",
                descricao, codigoBalanca > 0 ? "KG" : "UN", codigoBalanca > 0 ? "S" : "N", codigoBalanca));
            Escalar("INSERT INTO ProdutoPreco (CodEmp, CodProduto, PrecoVenda, PrecoVendaPrazo, PrecoCusto, PrecoPromocao, DiferencaGelado) VALUES (1, @p0, @p1, @p1, @p2, 0, 0)", codigo, preco, preco / 2);
            Escalar("INSERT INTO ProdutoEstoque (CodEmp, CodProduto, EstoqueAtual) VALUES (1, @p0, 100)", codigo);
            if (ean != null)
                Escalar("INSERT INTO EAN (CodProduto, EAN) VALUES (@p0, @p1)", codigo, ean);
            return codigo;
        }

        /// <summary>Opens the cash (AberturaCaixa) and then the PDV, as abrepdv does on a terminal with no open cash.</summary>
        private static PDV AbrePDV(BancoTeste banco)
        {
            File.AppendAllText(Path.Combine(banco.Caminho, "Parametros.ini"), "[CAIXA]\r\nTerminal=1\r\n");
            var impressora = new ACBrPosPrinter("", "");
            var abertura = new AberturaCaixa(parametros.CodEmpresa, impressora, true);
            Dialogos.Executar(() => abertura.ShowDialog(), f =>
            {
                if (!(f is AberturaCaixa)) return false;
                Campo<TextBox>(f, "txbValorAbertura").Text = "100,00";
                Chama(f, "btnAbrir_Click", null, EventArgs.Empty);
                return true;
            });
            Assert.True(abertura.abriucaixa);
            var pdv = new PDV(abertura.abriucaixa, impressora, new ACBrBAL("", ""), false);
            Dialogos.Executar(() => { pdv.Show(); Application.DoEvents(); });
            if (Campo<TextBox>(pdv, "txbTerminal").Text == "")
                Chama(pdv, "PDV_Shown", pdv, EventArgs.Empty);
            return pdv;
        }

        private static Dialogos Digita(PDV pdv, string texto, Keys tecla = Keys.Enter, Func<Form, bool> responder = null)
        {
            var produto = Campo<TextBox>(pdv, "txbProduto");
            produto.Text = texto;
            return Dialogos.Executar(() => Chama(pdv, "txbProduto_KeyDown", produto, new KeyEventArgs(tecla)), responder);
        }

        [Fact]
        public void AbreCaixaERegistraDoisProdutosPorCodigoEUmPorEtiquetaDeBalanca()
        {
            using (var banco = new BancoTeste())
            {
                int arroz = Produto("ARROZ 5KG", 25.90m, "7891000000011");
                int feijao = Produto("FEIJAO 1KG", 8.50m);
                int queijo = Produto("QUEIJO PRATO", 40.00m, codigoBalanca: 10);
                var pdv = AbrePDV(banco);
                try
                {
                    Assert.Equal(1, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM CaixaC WHERE Status = 'A' AND Terminal = 1")));
                    Digita(pdv, "7891000000011");
                    Digita(pdv, feijao.ToString());
                    var d = Digita(pdv, "2001000012500");
                    string venda = Campo<TextBox>(pdv, "txbVenda").Text;
                    Assert.True(venda != "", string.Join("\n", d.Textos));
                    Assert.Equal(25.90m, Convert.ToDecimal(Escalar("SELECT PrecoTotal FROM VendaD WHERE CodigoVendaC = @p0 AND CodProduto = @p1", venda, arroz)));
                    Assert.Equal(8.50m, Convert.ToDecimal(Escalar("SELECT PrecoTotal FROM VendaD WHERE CodigoVendaC = @p0 AND CodProduto = @p1", venda, feijao)));
                    Assert.Equal(1.25m, Convert.ToDecimal(Escalar("SELECT Quantidade FROM VendaD WHERE CodigoVendaC = @p0 AND CodProduto = @p1", venda, queijo)));
                    Assert.Equal(12.50m, Convert.ToDecimal(Escalar("SELECT PrecoTotal FROM VendaD WHERE CodigoVendaC = @p0 AND CodProduto = @p1", venda, queijo)));
                }
                finally { pdv.Dispose(); }
            }
        }
    }
}
