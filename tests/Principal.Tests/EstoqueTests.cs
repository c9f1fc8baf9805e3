using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Principal.Tests
{
    public class EstoqueTests
    {
        static object Escalar(string sql, params object[] valores)
        {
            var conn = new Conexao();
            var comando = new SqlCommand(sql, conn.conectar());
            for (int i = 0; i < valores.Length; i++)
                comando.Parameters.AddWithValue("@p" + i, valores[i]);
            object r = comando.ExecuteScalar();
            conn.desconectar();
            return r;
        }

        static int NovoProduto(string descricao, string permiteDecimal = "N")
        {
            int codigo = Convert.ToInt32(Escalar("INSERT INTO Produto (Descricao, PermiteDecimal, Ativo) VALUES (@p0, @p1, 'S'); SELECT CAST(SCOPE_IDENTITY() AS int)", descricao, permiteDecimal));
            Escalar("INSERT INTO ProdutoEstoque (CodEmp, CodProduto, EstoqueAtual, EstoqueCongelado) VALUES (1, @p0, 0, 'N')", codigo);
            return codigo;
        }

        static decimal EstoqueAtual(int produto) =>
            Convert.ToDecimal(Escalar("SELECT EstoqueAtual FROM ProdutoEstoque WHERE CodProduto = @p0 AND CodEmp = 1", produto));

        static T Campo<T>(object dono, string nome) =>
            (T)dono.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(dono);

        static void Chamar(object dono, string metodo) =>
            dono.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                .Invoke(dono, new object[] { null, EventArgs.Empty });

        static void Acertar(int produto, string opcao, string quantidade)
        {
            var form = new AcertoEstoque(produto.ToString(), "PRODUTO", "ADMIN");
            form.Show();
            Campo<RadioButton>(form, opcao).Checked = true;
            Campo<TextBox>(form, "txbQuantidade").Text = quantidade;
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
                Acertar(produto, "radioAtual", "7");
                Assert.Equal(7m, EstoqueAtual(produto));
                Acertar(produto, "radioAtual", "9");
                Assert.Equal(9m, EstoqueAtual(produto));
                Assert.Equal(5, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM Estoque WHERE CodProduto = @p0 AND Usuario = 'ADMIN'", produto)));
            }
        }
    }
}
