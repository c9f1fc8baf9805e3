using System;
using System.Data.SqlClient;

namespace Principal.Classes
{
    /// <summary>
    /// Críticas de venda: regras que seguram uma venda até que um usuário com permissão a libere.
    /// Uma crítica pode estar ligada a um cliente (Cliente.CodCritica) ou a uma forma de pagamento
    /// (Critica.TipoPagamento). Cada ocorrência é gravada em CriticaRegistro.
    /// </summary>
    public class CriticaVendas
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// Devolve o nome da crítica ativa ligada ao cliente, ou "" quando ele não tem crítica.
        /// </summary>
        public string verificaCriticaCliente(int codigoCliente)
        {
            string nome = "";
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("select c.Nome from Cliente cli inner join Critica c on c.Codigo = cli.CodCritica " +
                    "where cli.Codigo = @CodCliente and isnull(c.Inativo,'N') = 'N'", conn.conectar());
                comando.Parameters.AddWithValue("@CodCliente", codigoCliente);
                object retorno = comando.ExecuteScalar();
                if (retorno != null && retorno != DBNull.Value) nome = retorno.ToString();
            }
            finally
            {
                conn.desconectar();
            }
            return nome;
        }

        /// <summary>
        /// Devolve o nome da crítica ativa ligada à forma de pagamento (DIN, CRD, PIX, TKT...), ou "".
        /// </summary>
        public string verificaCriticaPagamento(string tipoPagamento)
        {
            string nome = "";
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("select top 1 Nome from Critica where TipoPagamento = @TipoPagamento and isnull(Inativo,'N') = 'N' order by Codigo", conn.conectar());
                comando.Parameters.AddWithValue("@TipoPagamento", tipoPagamento);
                object retorno = comando.ExecuteScalar();
                if (retorno != null && retorno != DBNull.Value) nome = retorno.ToString();
            }
            finally
            {
                conn.desconectar();
            }
            return nome;
        }

        /// <summary>
        /// Diz se a crítica pode ser liberada no próprio caixa (Critica.Libera = 'S').
        /// </summary>
        public bool verificaCriticaLibera(string nomeCritica)
        {
            string libera = "N";
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("select top 1 isnull(Libera,'N') from Critica where Nome = @Nome", conn.conectar());
                comando.Parameters.AddWithValue("@Nome", nomeCritica);
                object retorno = comando.ExecuteScalar();
                if (retorno != null && retorno != DBNull.Value) libera = retorno.ToString();
            }
            finally
            {
                conn.desconectar();
            }
            return libera == "S";
        }

        /// <summary>
        /// Grava a ocorrência da crítica e devolve o seu código ("" quando não gravou).
        /// </summary>
        public string gravaCritica(string nomeCritica, string usuario, string liberado, string codigoCliente, string codigoEmpresa)
        {
            string codigo = "";
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("insert into CriticaRegistro (NomeCritica, Usuario, Liberado, CodCliente, CodEmp, DataHora) " +
                    "output inserted.Codigo values (@NomeCritica, @Usuario, @Liberado, @CodCliente, @CodEmp, getdate())", conn.conectar());
                comando.Parameters.AddWithValue("@NomeCritica", nomeCritica ?? "");
                comando.Parameters.AddWithValue("@Usuario", usuario ?? "");
                comando.Parameters.AddWithValue("@Liberado", liberado ?? "N");
                comando.Parameters.AddWithValue("@CodCliente", codigoCliente ?? "");
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa ?? "");
                object retorno = comando.ExecuteScalar();
                if (retorno != null && retorno != DBNull.Value) codigo = retorno.ToString();
            }
            catch (Exception erro)
            {
                System.Windows.Forms.MessageBox.Show("Não foi possível gravar a crítica: " + erro.Message);
            }
            finally
            {
                conn.desconectar();
            }
            return codigo;
        }

        /// <summary>
        /// Marca a ocorrência como liberada pelo usuário informado.
        /// </summary>
        public bool liberaCritica(string codigoCritica, string usuarioLiberacao)
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("update CriticaRegistro set Liberado = 'S', UsuarioLiberacao = @UsuarioLiberacao, DataHoraLiberacao = getdate() where Codigo = @Codigo", conn.conectar());
                comando.Parameters.AddWithValue("@UsuarioLiberacao", usuarioLiberacao ?? "");
                comando.Parameters.AddWithValue("@Codigo", codigoCritica ?? "");
                return comando.ExecuteNonQuery() > 0;
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
