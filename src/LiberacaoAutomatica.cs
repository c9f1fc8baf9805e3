using System;
using System.Data.SqlClient;

namespace Principal
{
    /// <summary>
    /// Pedidos de liberação feitos pelo caixa (limite de crédito, crítica, inadimplência) que um
    /// usuário com permissão libera ou nega em outro terminal (tela Liberacao). Tabela
    /// LiberacaoAutomatica; Situacao: A = aguardando, L = liberado, N = negado, C = cancelado no caixa.
    /// </summary>
    public class LiberacaoAutomatica
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// Grava o pedido de liberação e devolve o seu código ("" quando não gravou).
        /// </summary>
        public string insereLiberacaoAutomatica(string tipo, int codigoEmpresa, string descricao, string terminal, string usuario)
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("insert into LiberacaoAutomatica (Tipo, CodEmp, Descricao, Terminal, Usuario, DataHoraSolicitacao, Situacao) " +
                    "output inserted.Codigo values (@Tipo, @CodEmp, @Descricao, @Terminal, @Usuario, getdate(), 'A')", conn.conectar());
                comando.Parameters.AddWithValue("@Tipo", tipo ?? "");
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                comando.Parameters.AddWithValue("@Descricao", descricao ?? "");
                comando.Parameters.AddWithValue("@Terminal", terminal ?? "");
                comando.Parameters.AddWithValue("@Usuario", usuario ?? "");
                object retorno = comando.ExecuteScalar();
                return retorno == null || retorno == DBNull.Value ? "" : retorno.ToString();
            }
            catch
            {
                return "";
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Situação atual do pedido (A, L, N, C) e quem respondeu. Devolve "" quando não achou.
        /// </summary>
        public string buscaSituacaoLiberacao(string codigo, out string usuarioLiberacao, out string motivo)
        {
            usuarioLiberacao = "";
            motivo = "";
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("select Situacao, UsuarioLiberacao, Motivo from LiberacaoAutomatica where Codigo = @Codigo", conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", codigo);
                using (SqlDataReader leitor = comando.ExecuteReader())
                {
                    if (!leitor.Read()) return "";
                    usuarioLiberacao = leitor["UsuarioLiberacao"].ToString();
                    motivo = leitor["Motivo"].ToString();
                    return leitor["Situacao"].ToString();
                }
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Responde ao pedido ainda aguardando: L = liberado, N = negado, C = cancelado pelo caixa.
        /// Só muda pedidos na situação A, então a primeira resposta é a que vale.
        /// </summary>
        public bool respondeLiberacao(string codigo, string situacao, string usuario, string motivo)
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("update LiberacaoAutomatica set Situacao = @Situacao, UsuarioLiberacao = @Usuario, Motivo = @Motivo, " +
                    "DataHoraLiberacao = getdate() where Codigo = @Codigo and Situacao = 'A'", conn.conectar());
                comando.Parameters.AddWithValue("@Situacao", situacao);
                comando.Parameters.AddWithValue("@Usuario", usuario ?? "");
                comando.Parameters.AddWithValue("@Motivo", motivo ?? "");
                comando.Parameters.AddWithValue("@Codigo", codigo);
                return comando.ExecuteNonQuery() > 0;
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
