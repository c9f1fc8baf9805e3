/*
 * Checks three basics of the database layer, each on a fresh database: a dynamic parameter created
 * with its default and then read back after a change, the permission lookup per user and password,
 * and a row written through one Conexao that is read through another.
 */
using System.Data.SqlClient;
using Principal.Classes;
using Xunit;

namespace Principal.Tests
{
    public class CoreBancoTests
    {
        [Fact]
        public void ParametroDinamicoAusenteECriadoComOPadraoELidoDeNovo()
        {
            using (new BancoTeste())
            {
                var busca = new BuscaParametroDinamico();
                // The parameter is missing, so it is created with "7" and that value is returned.
                Assert.Equal("7", busca.buscaParametroDinamico("DIAS_TESTE", 1, "TESTE", "PARAMETRO DE TESTE", "7"));

                var conn = new Conexao();
                var comando = new SqlCommand("UPDATE ParametroDinamico SET Valor = '9' WHERE Parametro = 'DIAS_TESTE'", conn.conectar());
                // One row updated shows that the previous call created the row.
                Assert.Equal(1, comando.ExecuteNonQuery());
                conn.desconectar();

                // The stored "9" is returned, not the default, so the default applies only when
                // the row is created.
                Assert.Equal("9", busca.buscaParametroDinamico("DIAS_TESTE", 1, "TESTE", "PARAMETRO DE TESTE", "7"));
            }
        }

        [Fact]
        public void PermissaoConcedidaAoUsuarioComPermissaoENegadaAOutro()
        {
            using (new BancoTeste())
            {
                var conn = new Conexao();
                var comando = new SqlCommand("INSERT INTO Usuario (Usuario, Senha, PermAcertarEstoque) VALUES ('CAIXA', '1', 'N')", conn.conectar());
                comando.ExecuteNonQuery();
                conn.desconectar();

                var permissao = new buscaPermissaoUsuario();
                // ADMIN with the right password is expected to get "S"; CAIXA, whose column holds
                // 'N', and ADMIN with a wrong password get "N".
                Assert.Equal("S", permissao.permissaoUsuario("PermAcertarEstoque", "PERMISSAO", "ACERTAR_ESTOQUE", "ADMIN", "123", "ESTOQUE", "PERMITE ACERTAR ESTOQUE"));
                Assert.Equal("N", permissao.permissaoUsuario("PermAcertarEstoque", "PERMISSAO", "ACERTAR_ESTOQUE", "CAIXA", "1", "ESTOQUE", "PERMITE ACERTAR ESTOQUE"));
                Assert.Equal("N", permissao.permissaoUsuario("PermAcertarEstoque", "PERMISSAO", "ACERTAR_ESTOQUE", "ADMIN", "errada", "ESTOQUE", "PERMITE ACERTAR ESTOQUE"));
            }
        }

        [Fact]
        public void ValorGravadoPorUmaConexaoELidoPorOutra()
        {
            using (new BancoTeste())
            {
                var gravacao = new Conexao();
                var comando = new SqlCommand("INSERT INTO Secao (Descricao) VALUES (@descricao)", gravacao.conectar());
                comando.Parameters.AddWithValue("@descricao", "Bebidas Geladas");
                comando.ExecuteNonQuery();
                gravacao.desconectar();

                var leitura = new Conexao();
                var consulta = new SqlCommand("SELECT COUNT(*) FROM Secao WHERE Descricao = @descricao", leitura.conectar());
                consulta.Parameters.AddWithValue("@descricao", "bebidas geladas");
                // The search in lower case still counts the row, so the test relies on the
                // database comparing text without regard to case.
                Assert.Equal(1, (int)consulta.ExecuteScalar());
                leitura.desconectar();
            }
        }
    }
}
